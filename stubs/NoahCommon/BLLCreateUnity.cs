// Stand-in for the host's business-layer factory: a Unity container (the Unity package) that
// holds the language handler stand-in.
using LanguageHandler;
using Unity;

namespace Noah.Common
{
    public static class BLLCreateUnity
    {
        private static readonly IUnityContainer Container =
            new UnityContainer().RegisterInstance<ILanguageHandler>(Privevex.Shared.LanguageHandler.GetLanguageHandler);

        /// <summary> The registered instance of <typeparamref name="T"/>. </summary>
        public static T Resolve<T>()
        {
            return Container.Resolve<T>();
        }
    }
}

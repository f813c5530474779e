using System.Text.Json;

namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary> Deep copies of objects made of public properties. </summary>
    public static class ObjectCopier
    {
        /// <summary> A copy of <paramref name="source"/> that shares no object with it. </summary>
        public static T Clone<T>(T source)
        {
            return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(source));
        }
    }
}

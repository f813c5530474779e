namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary> Data of an event that asks its subscribers to do something. </summary>
    public class DoParam
    {
    }

    /// <summary> <see cref="DoParam"/> with data. </summary>
    public class DoParam<T> : DoParam
    {
        public T Data { get; set; }
    }

    /// <summary> Data of an event that tells its subscribers that something was done. </summary>
    public class DidParam
    {
    }

    /// <summary> <see cref="DidParam"/> with data. </summary>
    public class DidParam<T> : DidParam
    {
        public T Data { get; set; }
    }

    /// <summary> Data of an event that asks its subscribers whether something may be done. </summary>
    public class CanParam
    {
    }

    /// <summary> Asks whether <see cref="Action"/> may be set; subscribers answer in <see cref="CanSet"/>. </summary>
    public class CanSetActionParam : CanParam
    {
        public Business.NoahAction Action { get; set; }

        public bool CanSet { get; set; }
    }

    /// <summary>
    /// Asks the subscribers to get ready for a step, such as switching to the view named in
    /// <see cref="To"/>; a subscriber that is ready sets <see cref="IsReady"/>.
    /// </summary>
    public class PrepareParam : DoParam
    {
        public object To { get; set; }

        public bool IsReady { get; set; }
    }

    /// <summary> Asks the subscribers to fill <see cref="Data"/>. </summary>
    public class FillParam<T>
    {
        public T Data { get; set; }
    }

    /// <summary> Asks for the message box on unsaved settings. </summary>
    public class DoMessageBoxParam : DoParam
    {
    }
}

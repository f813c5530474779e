namespace Privevex.Noah.ModuleJournalModulePrismStyle.Interfaces
{
    using Privevex.Noah.JournalModule.Infrastructure;

    /// <summary> View of the patient banner. </summary>
    public interface IPatientBannerView : IView
    {
    }
}

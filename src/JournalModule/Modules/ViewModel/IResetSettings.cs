/*
 * Contract with two parameterless void methods, Reset and ResetToDefault, whose behaviour each
 * implementer defines.
 */
namespace JournalModule.Modules.ViewModel
{
    public interface IResetSettings
    {
        void Reset();
        void ResetToDefault();
    }
}

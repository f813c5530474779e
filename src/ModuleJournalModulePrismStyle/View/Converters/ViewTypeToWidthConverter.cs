/*
 * Declares a class in the converters namespace that has no members and implements no interface.
 */
namespace ModuleJournalModulePrismStyle.View.Converters
{
    public class ViewTypeToWidthConverter
    {
    }
}

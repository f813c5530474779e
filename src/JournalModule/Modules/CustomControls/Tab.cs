namespace JournalModule.Modules.CustomControls
{
    /// <summary> The pages of the journal settings window. </summary>
    public enum Tab
    {
        ArchiveSettings,
        PrintConfiguration,
        TemplateManagement
    }
}

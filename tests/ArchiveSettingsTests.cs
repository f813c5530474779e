/*
 * Tests the archive settings page against Settings.Default. OK saves the show-archived box to the
 * store and closes the page, and Cancel puts the stored value back and closes it. Reset clears the
 * box, and saving without closing raises SettingsSaved only when the page is dirty.
 */
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.ViewModel;
using Xunit;

namespace JournalPrismstyle.Tests
{
    /// <summary> The archive page of the settings window; its language and page-switch handlers load WPF types. </summary>
    public class ArchiveSettingsTests
    {
        [Fact]
        public void Save_StoresAndPersistsTheBoxAndClosesThePage()
        {
            ArchiveSettingsViewModel page = new ArchiveSettingsViewModel();
            Settings.Default.Filters_ShowArchived = false;
            Settings.Default.Save();
            bool closed = false;
            page.CloseSettingsView += (s, e) => closed = true;
            page.IsShowArchivedChecked = true;

            page.OkCommand.Execute(null);
            // Reload rereads the saved settings, so the assertion checks what OK persisted, not
            // only what it set in memory.
            Settings.Default.Reload();

            Assert.True(Settings.Default.Filters_ShowArchived);
            Assert.True(closed);
        }

        [Fact]
        public void Close_PutsTheStoredValueBackAndClosesThePage()
        {
            // Both stored values are tried, so Cancel is shown to restore whichever value was
            // stored, not a fixed one.
            foreach (bool stored in new[] { true, false })
            {
                Settings.Default.Filters_ShowArchived = stored;
                ArchiveSettingsViewModel page = new ArchiveSettingsViewModel();
                bool closed = false;
                page.CloseSettingsView += (s, e) => closed = true;
                Assert.Equal(stored, page.IsShowArchivedChecked);
                page.IsShowArchivedChecked = !stored;

                page.CancelCommand.Execute(null);

                Assert.Equal(stored, page.IsShowArchivedChecked);
                Assert.True(closed);
            }
        }

        [Fact]
        public void ResetToDefault_ClearsTheBox()
        {
            ArchiveSettingsViewModel page = new ArchiveSettingsViewModel { IsShowArchivedChecked = true };

            page.ResetToDefault();

            Assert.False(page.IsShowArchivedChecked);
        }

        [Fact]
        public void SaveSettingsWithoutClose_RaisesSettingsSavedOnlyWhenDirtyAndClearsTheFlag()
        {
            ArchiveSettingsViewModel page = new ArchiveSettingsViewModel();
            int saved = 0;
            page.SettingsSaved += (s, e) => saved++;

            // The first call on a clean page raises nothing, and only the dirty call raises. That
            // call clears IsDirty, so the third raises nothing either, which gives a count of 1.
            page.SaveSettingsWithoutClose();
            page.IsDirty = true;
            page.SaveSettingsWithoutClose();
            page.SaveSettingsWithoutClose();

            Assert.Equal(1, saved);
            Assert.False(page.IsDirty);
        }
    }
}

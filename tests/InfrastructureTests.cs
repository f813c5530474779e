using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using JournalModule.Modules.ResourceProvider;
using LanguageHandler;
using Noah.Common;
using Privevex.Noah.JournalModule.Infrastructure;
using Xunit;

namespace JournalPrismstyle.Tests
{
    public class InfrastructureTests
    {
        private readonly List<string> _received = new List<string>();

        private void First(DoParam<string> param) { _received.Add("first " + param.Data); }

        private void Second(DoParam<string> param) { _received.Add("second " + param.Data); }

        [Fact]
        public void Publish_HandsTheDataToEverySubscriberInOrder()
        {
            PubSubEvent<DoParam<string>> pubSubEvent = new PubSubEvent<DoParam<string>>();
            pubSubEvent.Subscribe(First);
            pubSubEvent.Subscribe(Second);

            pubSubEvent.Publish(new DoParam<string> { Data = "a" });

            Assert.Equal(new[] { "first a", "second a" }, _received);
        }

        [Fact]
        public void Publish_SkipsASubscriberThatIsGone()
        {
            PubSubEvent<DoParam<string>> pubSubEvent = new PubSubEvent<DoParam<string>>();
            SubscribeGoneObject(pubSubEvent);
            pubSubEvent.Subscribe(First);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            pubSubEvent.Publish(new DoParam<string> { Data = "a" });

            Assert.Equal(new[] { "first a" }, _received);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubscribeGoneObject(PubSubEvent<DoParam<string>> pubSubEvent)
        {
            pubSubEvent.Subscribe(new Recorder(_received).Record);
        }

        private class Recorder
        {
            private readonly List<string> _received;

            public Recorder(List<string> received) { _received = received; }

            public void Record(DoParam<string> param) { _received.Add("gone " + param.Data); }
        }

        [Fact]
        public void MarkerImagePath_GivesTheMarkersNameBack()
        {
            string path = ModuleJournalModulePrismStyle.Utilities.Misc.GetImagePath("Circle");

            Assert.Equal("pack://application:,,,/JournalPrismstyle;component/Resources/Images/Circle.png", path);
            Assert.Equal("Circle", ModuleJournalModulePrismStyle.Utilities.Misc.GetImageName(path));
        }

        [Fact]
        public void ModuleStrings_AreReadFromTheStringTable()
        {
            Assert.Equal("Journal settings", JournalResourceProvider.Instance.GetResource("JournalSettingsWindow_Title", this));
            Assert.Equal("Attached files", Language.Get(Language.AttachedFilesView, "AttachedFilesHeader"));
            Assert.Null(JournalResourceProvider.Instance.GetResource("NoSuchKey", this));
        }

        [Fact]
        public void LanguageHandler_TranslatesByLanguageIdAndGivesTheKeyBackWhenItHasNoText()
        {
            ILanguageHandler languageHandler = BLLCreateUnity.Resolve<ILanguageHandler>();

            Assert.Equal("Diktat", languageHandler.TranslateTextObject("SpeechType.Value", 2));
            Assert.Equal("Dictation", languageHandler.TranslateText("SpeechType.Value"));
            Assert.Equal("NoSuchKey", languageHandler.TranslateTextObject("NoSuchKey", 2));
        }

        [Fact]
        public void LanguageHandler_FormatsDatesInTheConfiguredLanguage()
        {
            ILanguageHandler languageHandler = BLLCreateUnity.Resolve<ILanguageHandler>();
            DateTime date = new DateTime(2026, 12, 14, 9, 30, 0);

            Assert.Equal("12/14/2026", languageHandler.FormatDateString(date, DateMonthYearPrint.YES));
            Assert.StartsWith("12/14/2026 9:30", languageHandler.FormatDateString(date));
        }

        [Fact]
        public void GetTextForCurrentCulture_UsesTheLanguageOfTheUICulture()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                Assert.Equal("Weiblich", Privevex.Shared.LanguageHandler.GetLanguageHandler.LanguageXmlData.GetTextForCurrentCulture("Female", Shared.Interfaces.LanguageHandler.OutputForm.ShortText));
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
            }
        }
    }
}

/*
 * Tests the journal's infrastructure. PubSubEvent hands each published value to its subscribers in
 * subscription order and skips one whose target has been collected. The marker image path and name
 * round-trip, and module strings come from the string table, with null for an unknown key. Each
 * handler writes into _received, so the list shows who was called and with what.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using JournalModule.Modules.ResourceProvider;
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
            // The recorder is made in its own non-inlined method, so no local of this test keeps
            // it alive; after the collection, only First is left to receive the value.
            SubscribeGoneObject(pubSubEvent);
            pubSubEvent.Subscribe(First);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            pubSubEvent.Publish(new DoParam<string> { Data = "a" });

            // No gone entry appears, so the event does not keep its subscriber's target alive.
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
            // GetImageName takes the pack URI that GetImagePath built and gives the bare name
            // back.
            Assert.Equal("Circle", ModuleJournalModulePrismStyle.Utilities.Misc.GetImageName(path));
        }

        [Fact]
        public void ModuleStrings_AreReadFromTheStringTable()
        {
            Assert.Equal("Journal settings", JournalResourceProvider.Instance.GetResource("JournalSettingsWindow_Title", this));
            Assert.Equal("Attached files", Language.Get(Language.AttachedFilesView, "AttachedFilesHeader"));
            // An unknown key gives null rather than the key itself.
            Assert.Null(JournalResourceProvider.Instance.GetResource("NoSuchKey", this));
        }
    }
}

/*
 * Tests the date and subject view model by publishing on the same static event channels the host
 * uses, then reading its properties, its validation indexer and its close event. Each test builds
 * a fresh view model in the constructor. SetAction publishes the do event and then the did event
 * with one shared action object. Any view model still subscribed to those channels reacts to them.
 */
using System;
using Privevex.Noah.JournalModule.Business;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.ViewModel;
using Xunit;

namespace JournalPrismstyle.Tests
{
    /// <summary> The date and subject control's view model, driven by the journal's events as the host publishes them. </summary>
    public class DatePickerSubjectTests
    {
        /// <summary>
        /// Created and Missed are one day apart, so an assertion on DateTextValue shows which of
        /// the two dates was chosen.
        /// </summary>
        private static readonly DateTime Created = new DateTime(2026, 12, 1);

        private static readonly DateTime Missed = new DateTime(2026, 11, 30);

        private readonly DatePickerSubjectViewModel _viewModel;

        public DatePickerSubjectTests()
        {
            // View models of earlier tests are gone, so they no longer get the events.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            _viewModel = new DatePickerSubjectViewModel();
        }

        /// <summary>
        /// Returns the published instance, so a test can change it afterwards and check that the
        /// view model sees the change.
        /// </summary>
        private static NoahAction SetAction(ActionEnum state, int? missedDoses = null)
        {
            NoahAction action = new NoahAction
            {
                Action = state,
                CreatedDateTime = Created,
                MissedDateTime = Missed,
                MissedDoses = missedDoses,
                SubjectDescriptionShort = "Checkup"
            };
            ActionEvents.DoSetAction.Publish(new DoParam<NoahAction> { Data = action });
            ActionEvents.DidSetAction.Publish(new DidParam<NoahAction> { Data = action });
            return action;
        }

        [Fact]
        public void SetAction_ShowsTheCreatedDateAndSubjectAndEnablesACreatedAction()
        {
            SetAction(ActionEnum.Created);

            Assert.Equal(Created, _viewModel.DateTextValue);
            Assert.Equal("Checkup", _viewModel.Subject);
            Assert.True(_viewModel.IsDateEnabled);
            Assert.False(_viewModel.IsSubjectReadOnly);
        }

        [Fact]
        public void SetAction_ShowsTheMissedDateOfAMissedDoseEntry()
        {
            // Two missed doses make this a missed-dose entry: the date shown switches from Created
            // to Missed, and the date is disabled.
            SetAction(ActionEnum.Created, 2);

            Assert.Equal(Missed, _viewModel.DateTextValue);
            Assert.False(_viewModel.IsDateEnabled);
        }

        [Fact]
        public void SetAction_DisablesTheDateOfAnEditedAction()
        {
            SetAction(ActionEnum.Created);
            // The second publish replaces the first action; an Edited state disables the date and
            // makes the subject read-only.
            SetAction(ActionEnum.Edited);

            Assert.False(_viewModel.IsDateEnabled);
            Assert.True(_viewModel.IsSubjectReadOnly);
        }

        [Fact]
        public void InsertJournalTemplate_TakesTheSubjectBeforeTheFirstBar()
        {
            // The subject is the text before the first bar, so "Hearing test|left|right" gives
            // "Hearing test". A payload with no bar gives the whole payload.
            TemplateEvents.DoInsertJournalTemplate.Publish(new DoParam<JournalTemplate> { Data = new JournalTemplate { Payload = "Hearing test|left|right" } });
            Assert.Equal("Hearing test", _viewModel.Subject);

            TemplateEvents.DoInsertJournalTemplate.Publish(new DoParam<JournalTemplate> { Data = new JournalTemplate { Payload = "Checkup" } });
            Assert.Equal("Checkup", _viewModel.Subject);
        }

        [Fact]
        public void Validation_GivesAMessageForABlankSubjectOnly()
        {
            // A subject of only whitespace counts as blank and gets the message, while the date is
            // not flagged.
            _viewModel.Subject = " ";
            Assert.Equal("This field must not be empty.", _viewModel["Subject"]);
            Assert.Null(_viewModel["DateTextValue"]);

            _viewModel.Subject = "Checkup";
            Assert.Null(_viewModel["Subject"]);
        }

        [Fact]
        public void PrepareSaveAction_ClosesTheViewOnlyWhenTheDetailsChanged()
        {
            NoahAction action = SetAction(ActionEnum.Edited);
            object closed = null;
            _viewModel.CloseViewRequested += (s, e) => closed = s;

            ActionEvents.PrepareSaveAction.Publish(new PrepareParam());
            Assert.Null(closed);

            // The first prepare-save did not close the view because the details were unchanged.
            // Setting the flag on the instance the view model received makes the next prepare-save
            // raise CloseViewRequested, with the view model as sender.
            action.DetailsChanged = true;
            ActionEvents.PrepareSaveAction.Publish(new PrepareParam());
            Assert.Same(_viewModel, closed);
        }
    }
}

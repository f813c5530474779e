using Privevex.Noah.JournalModule.Business;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.View.Controls;
using Microsoft.Practices.Prism.Commands;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    /// <summary>
    /// View model for an entry's date and subject; it also reports validation errors to WPF
    /// bindings through IDataErrorInfo.
    /// </summary>
    public class DatePickerSubjectViewModel : ViewModelBase, IDatePickerSubjectViewModel, IViewModel, IDataErrorInfo
    {
        #region [ Commands ]

        /// <summary> Command to close this view. </summary>
        public DelegateCommand CloseCommand { get; set; }

        #endregion

        #region [ Constructors ]

        /// <summary> Creates the command and joins the journal's events. </summary>
        public DatePickerSubjectViewModel()
        {
            CloseCommand = new DelegateCommand(() => CloseView(this));

            LanguageEvents.DoChangeLanguage.Subscribe(DoChangeLanguage);
            ActionEvents.CanSetAction.Subscribe(CanSetAction);
            ActionEvents.DoSetAction.Subscribe(DoSetAction);
            ActionEvents.DidSetAction.Subscribe(DidSetAction);
            TemplateEvents.DoInsertJournalTemplate.Subscribe(DoInsertJournalTemplate);
            ActionEvents.PrepareSaveAction.Subscribe(PrepareSaveAction);
        }

        #endregion

        #region [ Methods ]

        /// <summary> Do when language has been changed. </summary>
        /// <param name="obj"><see cref="Infrastructure.PubSubEvent"/> data.</param>
        void DoChangeLanguage(DoParam<int> obj)
        {
            DateText = GetResource("SimpleMessageViewDateLabel");
        }

        /// <summary>
        /// Moves the caret to end and focus.
        /// </summary>
        void MoveCaretToEndAndFocus()
        {
            // The caret is only moved for a non-blank subject, and ViewItem must be a TextBox or
            // the cast throws.
            if (!string.IsNullOrWhiteSpace(this.Subject))
            {
                if (ViewItem != null)
                {
                    ((TextBox)ViewItem).CaretIndex = Subject.Length;
                }
            }

            // Focus is only taken back when the user was editing, so loading the view does not
            // take focus away from other controls.
            if (TextBoxIsFocused && ViewItem != null)
            {
                ((TextBox)ViewItem).Focus();
            }
        }

        /// <summary> Invoked after <see cref="DatePickerSubjectView.TBoxSubject"/> loaded. </summary>
        internal void tBox_Loaded(object sender, RoutedEventArgs e)
        {
            MoveCaretToEndAndFocus();
        }

        /// <summary> Invoked after <see cref="DatePickerSubjectView.TBoxSubject"/> textbox value has been changed. </summary>
        internal void tBox_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary> Set <see cref="IDatePickerSubjectView"/> states. </summary>
        void CanSetAction(CanSetActionParam obj) { }

        /// <summary> Setter when <see cref="ActionEvents.DoSetAction"/> published. </summary>
        void DoSetAction(DoParam<NoahAction> obj)
        {
            Action = obj.Data;
        }

        /// <summary> Setter after <see cref="ActionEvents.DoSetAction"/> published. </summary>
        void DidSetAction(DidParam<NoahAction> obj)
        {
            if (obj.Data != null)
            {
                // A null MissedDoses means an ordinary entry, which shows its creation time;
                // otherwise the missed time is shown.
                if (obj.Data.MissedDoses == null)
                {
                    this.DateTextValue = obj.Data.CreatedDateTime;
                }
                else
                {
                    this.DateTextValue = obj.Data.MissedDateTime;
                }

                this.SubjectText = obj.Data.SubjectDescriptionShort;
                this.Subject = obj.Data.SubjectDescriptionShort;

                // The date is only enabled for an ordinary entry that is being created and is
                // allowed; for missed-dose entries IsDateEnabled keeps its earlier value.
                if (obj.Data.MissedDoses == null)
                {
                    IsDateEnabled = (Action.Action == ActionEnum.Created && JournalActionControl.IsCreateAllowed(Action)) ? true : false;
                }

                // Action is the instance set by DoSetAction, so that event must run before this
                // one or this line throws.
                IsSubjectReadOnly = !(Action.Action == ActionEnum.Created && JournalActionControl.IsCreateAllowed(Action));
            }
        }

        /// <summary> Invoked when template modal closes. Insert selected journal here. </summary>
        void DoInsertJournalTemplate(DoParam<JournalTemplate> obj)
        {
            if (obj.Data != null)
            {
                // The subject is the text before the first '|'. The loop pads the array to at
                // least two parts, so a payload without '|', such as "Checkup", still gives
                // "Checkup" as the subject.
                var payloadArray = obj.Data.Payload.Split('|');

                while (payloadArray.Length < 2)
                {
                    payloadArray = payloadArray.Concat(new string[] { string.Empty }).ToArray();
                }

                this.SubjectText = payloadArray[0];
                this.Subject = payloadArray[0];
            }
        }

        /// <summary> Save action states for <see cref="IJournalActionPresenter"/>. </summary>
        void PrepareSaveAction(PrepareParam obj)
        {
            CloseActions();
        }

        /// <summary> Close this view when <see cref="NoahAction.DetailsChanged"/> is true. </summary>
        void CloseActions()
        {
            // Close this view.
            if (Action.DetailsChanged)
            {
                CloseView(this);
            }

        }

        string GetResource(string value)
        {
            return Language.Get(typeof(DatePickerSubjectView).Name, value);
        }
        #endregion

        #region [ Properties ]

        public NoahAction Action { get; set; }

        public DateTime DateTextValue { get; set; }

        /// <summary> False only when <see cref="Action"/> is Create and
        /// allowed by <see cref="JournalActionControl.IsCreateAllowed"/>. </summary>
        public bool IsSubjectReadOnly { get; set; }

        /// <summary> Textblock value in <see cref="DatePickerSubjectView.LblSubject"/>. </summary>
        public string SubjectText { get; set; }

        /// <summary> Enable/ disable <see cref="DatePickerSubjectView.DGridDate"/>. </summary>
        public bool IsDateEnabled { get; set; }

        /// <summary> Textblock value in <see cref="DatePickerSubjectView.LblDate"/>. </summary>
        public string DateText { get; set; }

        /// <summary> Textbox value in <see cref="DatePickerSubjectView.TBoxSubject"/>. </summary>
        public string Subject { get; set; }

        /// <summary> User is currently editing <see cref="DatePickerSubjectView.TBoxSubject"/> when true.
        /// This is to help re-initialize the focus to the correct textbox. </summary>
        public bool TextBoxIsFocused { get; set; }

        #endregion

        #region [ IDataErrorInfo ]

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error { get; private set; }
        #endregion
    }
}

using System;
using Privevex.Noah.JournalModule.Business;
using ModuleConfiguration = global::JournalModule.Infrastructure.ModuleConfiguration;

namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary> Events on the language of the journal. </summary>
    public static class LanguageEvents
    {
        /// <summary> Published when the language changes; the data is the language id. </summary>
        public static readonly PubSubEvent<DoParam<int>> DoChangeLanguage = new PubSubEvent<DoParam<int>>();
    }

    /// <summary> Events on the journal action that is shown. </summary>
    public static class ActionEvents
    {
        /// <summary> Asks each part whether the action may be set, and sets its states by the action. </summary>
        public static readonly PubSubEvent<CanSetActionParam> CanSetAction = new PubSubEvent<CanSetActionParam>();

        /// <summary> Sets the action that the parts show. </summary>
        public static readonly PubSubEvent<DoParam<NoahAction>> DoSetAction = new PubSubEvent<DoParam<NoahAction>>();

        /// <summary> Published after <see cref="DoSetAction"/>, when every part holds the action. </summary>
        public static readonly PubSubEvent<DidParam<NoahAction>> DidSetAction = new PubSubEvent<DidParam<NoahAction>>();

        /// <summary> Asks each part to put its edits into the action before it is saved. </summary>
        public static readonly PubSubEvent<PrepareParam> PrepareSaveAction = new PubSubEvent<PrepareParam>();

        public static readonly PubSubEvent<PrepareParam> PrepareCreateNewAction = new PubSubEvent<PrepareParam>();

        public static readonly PubSubEvent<DidParam> DidCreateNewAction = new PubSubEvent<DidParam>();

        public static readonly PubSubEvent<CanParam> CanAttachFiles = new PubSubEvent<CanParam>();

        public static readonly PubSubEvent<CanParam> CanDetachFiles = new PubSubEvent<CanParam>();

        public static readonly PubSubEvent<DoParam> DoSetTextInBlob = new PubSubEvent<DoParam>();

        public static readonly PubSubEvent<DoParam<string>> DoUpdateSubject = new PubSubEvent<DoParam<string>>();
    }

    /// <summary> Events on journal templates. </summary>
    public static class TemplateEvents
    {
        public static readonly PubSubEvent<CanParam> CanInsertJournalTemplate = new PubSubEvent<CanParam>();

        /// <summary> Inserts the chosen template into the entry. </summary>
        public static readonly PubSubEvent<DoParam<JournalTemplate>> DoInsertJournalTemplate = new PubSubEvent<DoParam<JournalTemplate>>();

        /// <summary> Published when templates were added, updated or deleted; the host may hand on its templates as <c>DoParam&lt;List&lt;JournalTemplate&gt;&gt;</c>. </summary>
        public static readonly PubSubEvent<DoParam> DidAddUpdateOrDeleteJournalTemplate = new PubSubEvent<DoParam>();
    }

    /// <summary> Events of the journal settings window. </summary>
    public static class SettingsEvents
    {
        /// <summary> Closes the settings window. </summary>
        public static readonly PubSubEvent<DoParam> DoCloseSettingsWindow = new PubSubEvent<DoParam>();

        public static readonly PubSubEvent<DoMessageBoxParam> DoShowUnsavedSettingsMessageBox = new PubSubEvent<DoMessageBoxParam>();

        /// <summary> Asks the shown settings page whether it is ready to switch to the page named in <see cref="PrepareParam.To"/>. </summary>
        public static readonly PubSubEvent<PrepareParam> PrepareSwitchSettingsType = new PubSubEvent<PrepareParam>();
    }

    /// <summary> Events on the module's configuration. </summary>
    public static class ModuleEvents
    {
        /// <summary> The host sets the module's configuration. </summary>
        public static readonly PubSubEvent<DoParam<ModuleConfiguration>> DoSetModuleConfiguration = new PubSubEvent<DoParam<ModuleConfiguration>>();

        /// <summary> The host asks the module to fill its part of the configuration. </summary>
        public static readonly PubSubEvent<FillParam<ModuleConfiguration>> FillModuleConfiguration = new PubSubEvent<FillParam<ModuleConfiguration>>();
    }

    /// <summary> Events of the journal view. </summary>
    public static class JournalEvents
    {
        /// <summary> Raised when the journal view must show the changed action again. </summary>
        public static event EventHandler UpdateJournalActionView;

        public static void OnUpdateJournalActionView(EventArgs e)
        {
            EventHandler handler = UpdateJournalActionView;
            if (handler != null)
                handler(null, e);
        }
    }
}

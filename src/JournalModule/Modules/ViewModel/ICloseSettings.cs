/*
 * Contract exposing one EventHandler event, CloseSettingsView, which implementers raise and
 * listeners subscribe to.
 */
using System;

namespace JournalModule.Modules.ViewModel
{
    public interface ICloseSettings
    {
        event EventHandler CloseSettingsView;
    }
}

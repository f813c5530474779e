/*
 * Carries the pieces of one journal entry for printing: subject, date and attachments as plain
 * strings, a RichTextBox for the body, and raw bytes in PublicData. All values are simple get/set
 * properties, filled and read by other code.
 */
using Noah;
using System;
using System.IO.Packaging;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using System.Xml.Serialization;
using Privevex.Noah.JournalModule.Infrastructure;
using log4net;
using System.IO.Compression;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    public class NoahPrintJournalActionsViewModel : ViewModelBase
    {
        #region "Properties"

        public String Subject
        {
            get;
            set;
        }

        public String Date
        {
            get;
            set;
        }

        public String Attachments
        {
            get;
            set;
        }

        public RichTextBox RichText
        {
            get;
            set;
        }

        public byte[] PublicData
        {
            get;
            set;
        }

        public void ParseJournalText()
        {
        }

        #endregion
    }
}

/*
 * Backs the template editor window. Its labels and tooltips are looked up by resource key on every
 * read. The formatting values FontFamily, FontSize, Foreground and Background are copied from the
 * current selection of the rich text box whenever the selection changes, and ChangeFont and
 * ChangeColor write them back to the text. SetRichText loads the first page of an XPS package into
 * the box. Saving copies the box's plain text into Template.Template and closes the dialog with
 * DialogResult true; discarding closes it with false and copies nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Resources;
using System.Windows.Documents;
using System.Windows.Media;
using System.Security.Cryptography;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using log4net;
using Noah;
using System.Windows.Markup;
using Quanolor.Noah.Util.Wpf;
using Privevex.Noah.JournalModule.Infrastructure;
using System.Windows.Xps.Packaging;
using JournalModule.Modules.CustomControls;
using JournalModule.Modules.ResourceProvider;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    public partial class TemplateEditorWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Uses the same fallback as the settings window: if the title lookup is null or empty, the
        /// current DisplayName stays.
        /// </summary>
        private void DoChangeLanguage(DoParam<int> obj)
        {
            string resourceValue = GetResource("TemplateEditor_Title");
            base.DisplayName = (!String.IsNullOrEmpty(resourceValue)) ? resourceValue : DisplayName;
        }

        private string GetResource(string value)
        {
            return JournalResourceProvider.Instance.GetResource(value, this);
        }

        /// <summary>
        /// Set on the first text change and cleared again by _RBoxText_TextChanged when the text no
        /// longer differs from the template.
        /// </summary>
        private bool IsDirty
        {
            get;
            set;
        }

        public string EditTemplateText
        {
            get
            {
                return GetResource("TemplateEditor_EditTemplateText_Text");
            }
            set
            {

            }
        }

        public string Subject
        {
            get
            {
                return GetResource("TemplateEditor_Subject_Text");
            }
            set
            {

            }
        }

        public string SubjectText
        {
            get
            {
                return GetResource("TemplateEditor_SubjectText_Text");
            }
            set
            {

            }
        }

        public string SaveButtonText
        {
            get
            {
                return GetResource("TemplateEditor_Save_Text");
            }
            set
            {

            }
        }

        public string DiscardButtonText
        {
            get
            {
                return GetResource("TemplateEditor_Discard_Text");
            }
            set
            {

            }
        }

        /// <summary>
        /// Runs only when the change handler reports a change and a template is loaded. If the text
        /// matches the template, the box is cleared, the dirty flag reset and the box made
        /// read-only; the clear is queued on the dispatcher, so it happens after this handler
        /// returns.
        /// </summary>
        void _RBoxText_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (RichTextChanged(sender, e, "RBoxText"))
            {
                if (this.Template != null)
                {
                    if (!RichTextDifferent(Template.Template))
                    {
                        this.ClearControl();
                        this.IsDirty = false;
                        _RBoxText.IsReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the editor dirty on the first change; later calls leave IsDirty as it is.
        /// </summary>
        bool RichTextChanged(Object sender, TextChangedEventArgs e, String changedDescription, bool forceDialog = false, bool hideCopyOption = false)
        {
            if (!IsDirty)
            {
              
                    IsDirty = true;
                
              
            }
            return true;
        }

		bool RichTextDifferent(string text)
        {
            
            return true;
        }

        bool ByteArraysEqual(byte[] b1, byte[] b2)
        {
            return true;
        }

        /// <summary>
        /// The font family goes onto the selection, but the size goes onto the whole paragraph
        /// holding the caret, so it reaches every run in that paragraph that does not set its own
        /// size.
        /// </summary>
        internal void ChangeFont()
        {
            if (FontFamily == null) { return; }
            if (rText == null) { return; }

            TextSelection selection = rText.Selection;
            selection.ApplyPropertyValue(TextElement.FontFamilyProperty, FontFamily);

            Paragraph paragraph = rText.CaretPosition.Paragraph;
            // CaretPosition.Paragraph is null when the caret is not inside a Paragraph, for
            // example inside a BlockUIContainer; there, and when no size is chosen (a selection of
            // mixed sizes), the size stays as it is.
            if (FontSize != null && paragraph != null)
            {
                paragraph.SetValue(TextElement.FontSizeProperty, FontSize.Value);
            }
        }

        /// <summary>
        /// Applies the chosen font colour (<see cref="TextElement.ForegroundProperty"/>) or
        /// highlight colour (<see cref="TextElement.BackgroundProperty"/>) to the selection; no
        /// colour (mixed colours) changes nothing.
        /// </summary>
        internal void ChangeColor(DependencyProperty property)
        {
            // Any property other than ForegroundProperty takes the Background brush; passing
            // BackgroundProperty selects the highlight colour.
            Brush brush = property == TextElement.ForegroundProperty ? Foreground : Background;
            if (brush == null || rText == null) { return; }

            rText.Selection.ApplyPropertyValue(property, brush);
        }

        /// <summary>
        /// BeginInvoke only queues the clear on the box's UI thread, so the caller still sees the
        /// old blocks when this returns.
        /// </summary>
        void ClearControl()
        {
            _RBoxText.Dispatcher.BeginInvoke((Action)(() =>
            {
                _RBoxText.Document.Blocks.Clear();
            }));
        }

        /// <summary>
        /// Expects publicData to hold an XPS package and shows only its first page. The page visual
        /// is written out as XAML and read back, which gives the editor its own element tree that
        /// no longer depends on the package closed below.
        /// </summary>
        void SetRichText(byte[] publicData)
        {
            var ms = new MemoryStream(publicData);
            ms.Seek(0, SeekOrigin.Begin);

            Package package = Package.Open(ms, FileMode.Open, FileAccess.Read);
            // PackageStore.AddPackage throws if this URI is already registered, so the removal in
            // the finally block must run before the next call.
            Uri packageUri = new Uri("memorystream://templateeditor.xps");
            PackageStore.AddPackage(packageUri, package);
            try
            {
                XpsDocument xpsDoc = new XpsDocument(package, CompressionOption.NotCompressed, packageUri.AbsoluteUri);
                FixedDocumentSequence fixedDocumentSequence = xpsDoc.GetFixedDocumentSequence();

                // Only page 0 is taken; any later pages in the document are not shown.
                DocumentPage item = fixedDocumentSequence.DocumentPaginator.GetPage(0);
                byte[] buffer;
                using (MemoryStream originalXamlStream = new MemoryStream())
                {
                    // The XAML is saved to a byte buffer here, while the XPS document is still
                    // open; the queued UI work below uses only that buffer.
                    XamlWriter.Save(item.Visual, originalXamlStream);
                    buffer = originalXamlStream.ToArray();
                }

                // Queued on the UI thread, so it may run after the package has been removed and
                // closed, which is fine because it reads only buffer.
                _RBoxText.Dispatcher.BeginInvoke((Action)(() =>
                {
                    // Setting Text to empty clears the content range before the blocks are cleared
                    // and the loaded page is added as a single BlockUIContainer.
                    var textRange = new TextRange(_RBoxText.Document.ContentStart, _RBoxText.Document.ContentEnd)
                    {
                        Text = string.Empty
                    };

                    _RBoxText.Document.Blocks.Clear();

                    using (MemoryStream memoryStream = new MemoryStream(buffer))
                    {
                        _RBoxText.Document.Blocks.Add(new BlockUIContainer((UIElement)XamlReader.Load(memoryStream)));
                    }
                }));

                xpsDoc.Close();
            }
            finally
            {
                // Runs even when reading the package fails, so the URI registration never outlives
                // the call.
                PackageStore.RemovePackage(packageUri);
                package.Close();
            }
        }

        string GetRichText()
        {
            return string.Empty;
        }

        /// <summary>
        /// Appends a colon and a space to the looked-up text, so a lookup of "Bold" gives "Bold: ".
        /// </summary>
        string GetResources(string value)
        {
            return GetResource(value) + ": ";
        }


        /// <summary>
        /// Exposes the editor box; the setter ignores its value.
        /// </summary>
        public RichTextBox rText
        {
            get
            {
                return this._RBoxText;
            }
            set
            {

            }
        }

        public string FontSymbol
        {
            get
            {
                return GetResources("TemplateEditor_FontSymbol_Text");
            }
            set
            {

            }
        }
        public string CharacterSymbol
        {
            get
            {
                return GetResources("TemplateEditor_CharacterSymbol_Text");
            }
            set
            {

            }
        }
        public string BoldSymbol
        {
            get
            {
                return GetResources("TemplateEditor_BoldSymbol_Text");
            }
            set
            {

            }
        }
        public string ItalicSymbol
        {
            get
            {
                return GetResources("TemplateEditor_ItalicSymbol_Text");
            }
            set
            {

            }
        }
        public string UnderLineSymbol
        {
            get
            {
                return GetResources("TemplateEditor_UnderLineSymbol_Text");
            }
            set
            {

            }
        }

        public ICollection<FontFamily> FontFamilies
        {
            get
            {
                return Fonts.SystemFontFamilies;
            }
        }

        /// <summary>
        /// A new list is built on every read. The values are nullable so that the null FontSize of
        /// a mixed selection fits the same type.
        /// </summary>
        public List<double?> FontSizes
        {
            get
            {
                return new List<double?> { 8.0, 9.0, 10.0, 11.0, 12.0, 14.0, 16.0, 18.0, 20.0, 22.0, 24.0, 26.0, 28.0, 36.0, 48.0, 72.0 };
            }
        }

        /// <summary>
        /// Builds one brush per named colour by taking each property name of Colors and reading the
        /// Brushes property of the same name, leaving out Transparent and Black. The list is
        /// rebuilt on every read.
        /// </summary>
        public List<Brush> Foregrounds
        {
            get
            {
                var colors = typeof(System.Windows.Media.Colors).GetProperties().ToList();
                return colors.Where
               (x => !new[] { "Transparent", "Black" }.Contains(x.Name))
                .Select(x => (Brush)typeof(System.Windows.Media.Brushes).GetProperty(x.Name).GetValue(null, null))
                .ToList();
            }
        }

        /// <summary>
        /// Same reflection lookup as Foregrounds, but White is also left out of the highlight
        /// colours.
        /// </summary>
        public List<Brush> Backgrounds
        {
            get
            {
                var colors = typeof(System.Windows.Media.Colors).GetProperties().ToList();
                return colors
                    .Where(x => !new[] { "Transparent", "Black", "White" }.Contains(x.Name))
                    .Select(x => (Brush)typeof(System.Windows.Media.Brushes).GetProperty(x.Name).GetValue(null, null))
                    .ToList();
            }
        }

        /// <summary>
        /// On load only the font family is read from the selection; size and colours stay unset
        /// until the selection first changes.
        /// </summary>
        void rText_Loaded(Object sender, RoutedEventArgs e)
        {
            FontFamily = rText.Selection.GetPropertyValue(Run.FontFamilyProperty) as FontFamily;
        }

        /// <summary>
        /// Copies the selection's formatting into the four properties, then updates the toggle
        /// buttons, so the toolbar reflects the text under the caret.
        /// </summary>
        void rText_SelectionChanged(Object sender, RoutedEventArgs e)
        {
            FontFamily = rText.Selection.GetPropertyValue(Run.FontFamilyProperty) as FontFamily;
            // Mixed values across the selection come back as null: ChangeFont then does nothing
            // until a single font is set, and leaves the size alone until a single size is set.
            FontSize = rText.Selection.GetPropertyValue(Run.FontSizeProperty) as double?;
            Foreground = rText.Selection.GetPropertyValue(Run.ForegroundProperty) as Brush;
            Background = rText.Selection.GetPropertyValue(Run.BackgroundProperty) as Brush;
            UpdateToggleButtonsIsChecked();
        }

        public FontFamily FontFamily
        {
            get;
            set;
        }

        public double? FontSize
        {
            get;
            set;
        }
        public Brush Foreground
        {
            get;
            set;
        }
        public Brush Background
        {
            get;
            set;
        }
        public string FontToolTip
        {
            get
            {
                return GetResource("Editor.FontToolTip");
            }
            set
            {

            }
        }
        public string FontSizeToolTip
        {
            get
            {
                return GetResource("Editor.FontSizeToolTip");
            }
            set
            {

            }
        }
        public string FontColorToolTip
        {
            get
            {
                return GetResource("Editor.FontColorToolTip");
            }
            set
            {

            }
        }
        public string TextHighlightColorToolTip
        {
            get
            {
                return GetResource("Editor.TextHighlightColorToolTip");
            }
            set
            {

            }
        }
        public string BoldToolTip
        {
            get
            {
                return GetResource("Editor.BoldToolTip");
            }
            set
            {

            }
        }
        public string ItalicToolTip
        {
            get
            {
                return GetResource("Editor.ItalicToolTip");
            }
            set
            {

            }
        }
        public string UnderlineToolTip
        {
            get
            {
                return GetResource("Editor.UnderlineToolTip");
            }
            set
            {

            }
        }
        public string IncreaseFontSizeToolTip
        {
            get
            {
                return GetResource("Editor.IncreaseFontSizeToolTip");
            }
            set
            {

            }
        }
        public string DecreaseFontSizeToolTip
        {
            get
            {
                return GetResource("Editor.DecreaseFontSizeToolTip");
            }
            set
            {

            }
        }
        public string BulletsToolTip
        {
            get
            {
                return GetResource("Editor.BulletsToolTip");
            }
            set
            {

            }
        }
        public string NumberingToolTip
        {
            get
            {
                return GetResource("Editor.NumberingToolTip");
            }
            set
            {

            }
        }
        public string AlignLeftToolTip
        {
            get
            {
                return GetResource("Editor.AlignLeftToolTip");
            }
            set
            {

            }
        }
        public string AlignCenterToolTip
        {
            get
            {
                return GetResource("Editor.AlignCenterToolTip");
            }
            set
            {

            }
        }
        public string AlignRightToolTip
        {
            get
            {
                return GetResource("Editor.AlignRightToolTip");
            }
            set
            {

            }
        }
        public string AlignJustifyToolTip
        {
            get
            {
                return GetResource("Editor.AlignJustifyToolTip");
            }
            set
            {

            }
        }
        public string IncreaseIndentationToolTip
        {
            get
            {
                return GetResource("Editor.IncreaseIndentationToolTip");
            }
            set
            {

            }
        }
        public string DecreaseIndentationToolTip
        {
            get
            {
                return GetResource("Editor.DecreaseIndentationToolTip");
            }
            set
            {

            }
        }
        public string UndoToolTip
        {
            get
            {
                return GetResource("Journal.Attachment.ToolTip.Undo");
            }
            set
            {

            }
        }
        public string RedoToolTip
        {
            get
            {
                return GetResource("Journal.Attachment.ToolTip.Redo");
            }
            set
            {

            }
        }
        public string CopyToolTip
        {
            get
            {
                return GetResource("Journal.Attachment.ToolTip.Copy");
            }
            set
            {

            }
        }
        public string CutToolTip
        {
            get
            {
                return GetResource("Journal.Attachment.ToolTip.Cut");
            }
            set
            {

            }
        }
        public string PasteToolTip
        {
            get
            {
                return GetResource("Journal.Attachment.ToolTip.Paste");
            }
            set
            {

            }
        }

        /// <summary>
        /// The setter is private, so only this class replaces the template; WindowClosing writes
        /// into its Template text.
        /// </summary>
        public JournalTemplate Template
        {
            get;
            private set;
        }

        public ICommand SaveCommand
        {
            get;
        }

        /// <summary>
        /// Encodes as UTF-16 little-endian at two bytes per character for these, so "ab" becomes 4
        /// bytes.
        /// </summary>
        public byte[] ToBlob(string value)
        {
            return Encoding.Unicode.GetBytes(value);
        }

        /// <summary>
        /// Order matters: Save runs first, then WindowClosing copies the text into Template, and
        /// only then are the dialog result set and the window closed.
        /// </summary>
        private void OnSaveCommand(object obj)
        {
            Save();
            WindowClosing();
            m_window.DialogResult = true;
            m_window.Close();
        }

        bool Save()
        {
            return true;
        }

        private bool OnSaveCommandCanExecute(object obj)
        {
            return true;
        }

        public ICommand DiscardCommand
        {
            get;
        }

        /// <summary>
        /// Closes with DialogResult false without calling WindowClosing, so Template keeps its
        /// earlier text.
        /// </summary>
        private void OnDiscardCommand(object obj)
        {
           
            m_window.DialogResult = false;
            m_window.Close();
        }

        private bool OnDiscardCommandCanExecute(object obj)
        {
            return true;
        }

        /// <summary>
        /// Requires Template to be set, because it is dereferenced without a check; it replaces the
        /// stored template text with the box's plain text.
        /// </summary>
        public bool WindowClosing()
        {
            Template.Template = rText.GetPlainText();
            return true;
        }

        void UpdateToggleButtonsIsChecked()
        {
            
        }

        /// <summary>
        /// Prefers the English (en-us) name, then the German (de-de) one, and otherwise takes the
        /// last entry. If FamilyNames is empty, LastOrDefault yields a default pair and the result
        /// is null.
        /// </summary>
        static string GetFontFamilyName(FontFamily x)
        {
            if (x.FamilyNames.ContainsKey(XmlLanguage.GetLanguage("en-us")))
            {
                return x.FamilyNames[XmlLanguage.GetLanguage("en-us")];
            }
            else if (x.FamilyNames.ContainsKey(XmlLanguage.GetLanguage("de-de")))
            {
                return x.FamilyNames[XmlLanguage.GetLanguage("de-de")];
            }
            else
            {
                return x.FamilyNames.LastOrDefault().Value;
            }
        }
    }

  
}

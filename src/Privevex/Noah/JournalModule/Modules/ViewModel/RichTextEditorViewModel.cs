/*
 * Backs a WPF rich-text journal editor: it answers host events passed as DoParam, CanParam and
 * FillParam objects, keeps the current action, module configuration and template list, and acts on
 * the RichTextBox held in rText. When the selection changes, its font family, size and colours are
 * read into FontFamily, FontSize, Foreground and Background, and ChangeFont and ChangeColor later
 * write those values back to the selection. The rText property must be set before any formatting
 * or template insertion runs, since those methods act on it directly. ToBlob turns plain text into
 * XAML bytes using its own throwaway RichTextBox.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using Privevex.Noah.JournalModule.Business;
using Privevex.Noah.JournalModule.Infrastructure;
using Reports;

using Microsoft.Practices.Prism.Commands;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    internal partial class RichTextEditorViewModel : ViewModelBase, IRichTextEditorViewModel
    {
        #region Commands

        public DelegateCommand FontChangeCommand { get; set; }

        public DelegateCommand CloseCommand { get; set; }
        #endregion
        #region Command Actions

        private void DoChangeLanguage(DoParam<int> obj)
        {

        }

        private void DoSetTextInBlob(DoParam obj)
        {

        }

        private void DoUpdateSubject(DoParam<string> obj)
        {

        }

        private void CanAttachFiles(CanParam obj)
        {

        }

        private void CanDetachFiles(CanParam obj)
        {

        }
        private void PrepareCreateNewAction(PrepareParam obj)
        {
        }

        private void DidCreateNewAction(DidParam obj)
        {

        }
        private void CanSetAction(CanSetActionParam obj)
        {
            // Every set-action query is answered yes, so any action offered is accepted.
            obj.CanSet = true;
        }
        private void DoSetAction(DoParam<NoahAction> obj)
        {
            // There is no null check, so a payload whose Data is null clears Action.
            Action = obj.Data;
        }

        private void DoSetModuleConfiguration(DoParam<global::JournalModule.Infrastructure.ModuleConfiguration> obj)
        {
            // Kept so FillModuleConfiguration can hand the same object back later.
            moduleConfig = obj.Data;
        }

        private void FillModuleConfiguration(FillParam<global::JournalModule.Infrastructure.ModuleConfiguration> obj)
        {
            // The value stored is whatever DoSetModuleConfiguration last kept.
            obj.Data.Data.Add("JournalModuleConfiguration", moduleConfig);
            // Marks the fill request as answered.
            obj.Data.Filled = true;
        }
        private void CanInsertJournalTemplate(CanParam obj)
        {
        }

        /// <summary> Puts the template's text into the editor, in place of the selection. </summary>
        private void DoInsertJournalTemplate(DoParam<JournalTemplate> obj)
        {
            // A null payload leaves both Template and the editor text unchanged.
            if (obj.Data != null)
            {
                Template = obj.Data;
                // Setting Selection.Text replaces the selected content, or inserts at the caret
                // when nothing is selected, as plain text; a null template string becomes empty,
                // which just removes the selection.
                rText.Selection.Text = Template.Template ?? string.Empty;
            }
        }

        /// <summary> Refreshes the template list, from the host's templates when the event carries them. </summary>
        private void DidAddUpdateOrDeleteJournalTemplate(DoParam obj)
        {
            // The event may carry any DoParam; when it is not a template list, the cast gives null
            // and the current list is kept.
            var templates = obj as DoParam<List<JournalTemplate>>;
            if (templates != null && templates.Data != null)
            {
                Templates = templates.Data;
            }

            // Filtering runs in both cases, on whichever list Templates now holds, and its result
            // replaces that list.
            Templates = FilterJournalTemplate();
        }

        
        #endregion
        #region Properties
        /// <summary>
        /// Starts read-only until something sets it otherwise.
        /// </summary>
        public bool IsRichTextReadOnly { get; set; } = true;

        private void _RBoxText_TextChanged(object sender, TextChangedEventArgs e)
        {
            RichTextChanged(sender, e, "Change");
        }

        private bool RichTextChanged(object sender, TextChangedEventArgs e, string changedDescription, bool forceDialog = false, bool hideCopyOption = false)
        {
            return true;
        }
        private bool RichTextDifferent(string text)
        {
            return true;
        }
        /// <summary>
        /// Public entry point that returns exactly what ToBlob produces for the same text.
        /// </summary>
        public byte[] SetpublicBlob(string value)
        {
            return ToBlob(value);
        }
        private bool ByteArraysEqual(byte[] b1, byte[] b2)
        {
            return true;
        }

        /// <summary>
        /// Applies the chosen font family to the selection and the chosen size to the paragraph at
        /// the caret; a choice left empty changes nothing.
        /// </summary>
        private void ChangeFont()
        {
            if (rText == null) { return; }

            // A null family means no choice was made, or the selection held mixed families.
            if (FontFamily != null)
            {
                rText.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, FontFamily);
            }

            // The size goes on the whole paragraph at the caret rather than on the selection, so
            // selecting one word in a paragraph still resizes all of it; Paragraph is null when
            // the caret is not inside a paragraph.
            Paragraph paragraph = rText.CaretPosition.Paragraph;
            if (FontSize != null && paragraph != null)
            {
                // For example, choosing 14 sets the paragraph's FontSize to 14 device-independent
                // units.
                paragraph.SetValue(TextElement.FontSizeProperty, FontSize.Value);
            }
        }

        /// <summary>
        /// Applies the chosen font colour (<see cref="TextElement.ForegroundProperty"/>) or
        /// highlight colour (<see cref="TextElement.BackgroundProperty"/>) to the selection; the
        /// leading null entry (mixed colours) changes nothing.
        /// </summary>
        internal void ChangeColor(DependencyProperty property)
        {
            // Any property other than ForegroundProperty reads the Background brush.
            Brush brush = property == TextElement.ForegroundProperty ? Foreground : Background;
            if (brush == null || rText == null) { return; }

            rText.Selection.ApplyPropertyValue(property, brush);
        }

        private void ClearControl()
        {

        }

        private void ParseJournalText()
        {

        }

        private string GetRichText()
        {
            return null;
        }

        private string GetResources(string value)
        {
            return null;
        }
        public void ChangePatient(bool value)
        {
        }

        /// <summary>
        /// The live editor control; formatting, template insertion and selection reading all work
        /// on it.
        /// </summary>
        public RichTextBox rText { get; set; }

        public NoahAction Action { get; set; }

        public string HeaderText { get; set; }

        
        public string FontSymbol { get; set; }

        public string CharacterSymbol { get; set; }

        
        public string BoldSymbol { get; set; }

        public string ItalicSymbol { get; set; }

        public string UnderLineSymbol { get; set; }

        /// <summary>
        /// Sorted by family source name and built once per view model instance.
        /// </summary>
        public ICollection<FontFamily> FontFamilies { get; } = Fonts.SystemFontFamilies.OrderBy(x => x.Source).ToArray();

        /// <summary>
        /// The leading null stands for no size, matching the null that a mixed-size selection
        /// produces, and ChangeFont skips it.
        /// </summary>
        public List<double?> FontSizes { get; } = new List<double?>()
        {
            null, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72,
        };

        /// <summary>
        /// The order here is the order shown in the colour list; the leading null matches a
        /// mixed-colour selection.
        /// </summary>
        public List<Brush> Foregrounds { get; } = new List<Brush>()
        {
            null,
            new SolidColorBrush(Colors.Black),
            new SolidColorBrush(Colors.Gray),
            new SolidColorBrush(Colors.Silver),
            new SolidColorBrush(Colors.White),
            new SolidColorBrush(Colors.Maroon),
            new SolidColorBrush(Colors.Red),
            new SolidColorBrush(Colors.Purple),
            new SolidColorBrush(Colors.Fuchsia),
            new SolidColorBrush(Colors.Green),
            new SolidColorBrush(Colors.Lime),
            new SolidColorBrush(Colors.Olive),
            new SolidColorBrush(Colors.Yellow),
            new SolidColorBrush(Colors.Navy),
            new SolidColorBrush(Colors.Blue),
            new SolidColorBrush(Colors.Teal),
            new SolidColorBrush(Colors.Aqua),
        };

        /// <summary>
        /// Same colours as Foregrounds, but with white placed first so that the usual highlight
        /// colour leads the list.
        /// </summary>
        public List<Brush> Backgrounds { get; } = new List<Brush>()
        {
            null,
            new SolidColorBrush(Colors.White),
            new SolidColorBrush(Colors.Black),
            new SolidColorBrush(Colors.Gray),
            new SolidColorBrush(Colors.Silver),
            new SolidColorBrush(Colors.Maroon),
            new SolidColorBrush(Colors.Red),
            new SolidColorBrush(Colors.Purple),
            new SolidColorBrush(Colors.Fuchsia),
            new SolidColorBrush(Colors.Green),
            new SolidColorBrush(Colors.Lime),
            new SolidColorBrush(Colors.Olive),
            new SolidColorBrush(Colors.Yellow),
            new SolidColorBrush(Colors.Navy),
            new SolidColorBrush(Colors.Blue),
            new SolidColorBrush(Colors.Teal),
            new SolidColorBrush(Colors.Aqua),
        };

        public JournalTemplate Template { get; set; }

        public JournalTemplate DummyTemplate { get; set; }

        public List<JournalTemplate> DummyTemplates { get; set; }

        /// <summary>
        /// Creates a WPF control, so this must run on an STA thread; a null value throws in
        /// Encoding.UTF8.GetBytes. For example, "Hi" becomes a XAML section holding one paragraph
        /// with the run "Hi".
        /// </summary>
        public byte[] ToBlob(string value)
        {
            var richTextBox = new RichTextBox();

            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(value));
            var range = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
            // Loading as DataFormats.Text brings in no formatting, only the characters.
            range.Load(stream, DataFormats.Text);
            stream.Flush();
            stream.Close();

            // The document is saved as XAML; these are the bytes of the blob.
            MemoryStream output = new MemoryStream();
            range.Save(output, DataFormats.Xaml);
            // ToArray returns the whole written buffer, whatever the stream position is.
            return output.ToArray();
        }
        /// <summary>
        /// Starts empty and is replaced when template-change events arrive.
        /// </summary>
        public List<JournalTemplate> Templates { get; set; } = new List<JournalTemplate>();

        private void rText_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void rText_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Mixed values across the selection come back as null, so the combos show no choice.
            FontFamily = rText.Selection.GetPropertyValue(TextElement.FontFamilyProperty) as FontFamily;
            FontSize = rText.Selection.GetPropertyValue(TextElement.FontSizeProperty) as double?;
            Foreground = rText.Selection.GetPropertyValue(TextElement.ForegroundProperty) as Brush;
            Background = rText.Selection.GetPropertyValue(TextElement.BackgroundProperty) as Brush;
        }

       
        /// <summary>
        /// Written by rText_SelectionChanged and read by ChangeFont.
        /// </summary>
        public FontFamily FontFamily { get; set; }

        /// <summary>
        /// A null value means no size is chosen, and ChangeFont then leaves the size alone.
        /// </summary>
        public double? FontSize { get; set; }

        /// <summary>
        /// Read by ChangeColor when it is asked for ForegroundProperty.
        /// </summary>
        public Brush Foreground { get; set; }

        /// <summary>
        /// Read by ChangeColor for any other property, including BackgroundProperty.
        /// </summary>
        public Brush Background { get; set; }

        /// <summary>
        /// Tooltip texts for the toolbar, with one property per button from font through paste.
        /// </summary>
        public string FontToolTip { get; set; }

        public string FontSizeToolTip { get; set; }

        public string FontColorToolTip { get; set; }

        public string TextHighlightColorToolTip { get; set; }

        public string BoldToolTip { get; set; }

        public string ItalicToolTip { get; set; }

        public string UnderlineToolTip { get; set; }

        public string IncreaseFontSizeToolTip { get; set; }

        public string DecreaseFontSizeToolTip { get; set; }

        public string BulletsToolTip { get; set; }

        public string NumberingToolTip { get; set; }

        public string AlignLeftToolTip { get; set; }

        public string AlignCenterToolTip { get; set; }

        public string AlignRightToolTip { get; set; }

        public string AlignJustifyToolTip { get; set; }

        public string IncreaseIndentationToolTip { get; set; }

        public string DecreaseIndentationToolTip { get; set; }

        public string UndoToolTip { get; set; }

        public string RedoToolTip { get; set; }

        public string CopyToolTip { get; set; }

        public string CutToolTip { get; set; }

        public string PasteToolTip { get; set; }

        #endregion
    }
}

// Stand-in for Infragistics.Win.FormattedLinkLabel, written from the callers: UltraFormattedTextEditor is a
// RichTextBox whose Value is the formatted text as markup (<span style="...">, <b>, <i>, <u>, <br/>,
// <p style="text-align:...">), and whose EditInfo applies and reads CSS-like styles on the selection.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum LineAlignment { Default, Left, Center, Right, Justified }
    public enum FormattedLinkEditorAction { BoldToggle, ItalicToggle, UnderlineToggle, StrikeoutToggle, Paste, Copy, Cut, Undo, Redo, SelectAll, Delete }

    public class EditStateChangedEventArgs : EventArgs { }
    public delegate void EditStateChangedEventHandler(object sender, EditStateChangedEventArgs e);

    /// <summary>Style at the caret: font, colours and paragraph alignment; ToString gives it as CSS.</summary>
    public class StyleInfo
    {
        public Appearance Appearance { get; } = new Appearance();
        public LineAlignment LineAlignment { get; set; }
        /// <summary>The attributes this style sets (what ClearStyleAttributes takes away).</summary>
        public List<string> GetSetAttributes()
        {
            var set = new List<string> { "color", "font-family", "font-weight", "font-size" };
            if (Appearance.FontData.Italic == DefaultableBoolean.True) set.Add("font-style");
            if (Appearance.FontData.Underline == DefaultableBoolean.True) set.Add("text-decoration");
            return set;
        }
        public override string ToString()
        {
            var text = new StringBuilder();
            text.Append("color:").Append(ColorTranslator.ToHtml(Appearance.ForeColor)).Append("; font-family:").Append(Appearance.FontData.Name);
            text.Append("; font-weight:").Append(Appearance.FontData.Bold == DefaultableBoolean.True ? "bold" : "normal").Append(';');
            if (Appearance.FontData.Italic == DefaultableBoolean.True) text.Append(" font-style:italic;");
            if (Appearance.FontData.Underline == DefaultableBoolean.True) text.Append(" text-decoration:underline;");
            text.Append(" font-size:").Append(Appearance.FontData.SizeInPoints.ToString(CultureInfo.InvariantCulture)).Append("pt;");
            return text.ToString();
        }
    }

    /// <summary>Editing operations of the formatted editor on its current selection.</summary>
    public class FormattedTextEditInfo
    {
        readonly UltraFormattedTextEditor box;
        internal FormattedTextEditInfo(UltraFormattedTextEditor box) { this.box = box; }
        public UltraFormattedTextEditor Editor => box;
        public int SelectionStart => box.SelectionStart;
        public int SelectionLength => box.SelectionLength;
        public StyleInfo GetCurrentStyle()
        {
            var style = new StyleInfo(); Font font = box.SelectionFont ?? box.Font;
            style.Appearance.ForeColor = box.SelectionColor; style.Appearance.FontData.Name = font.Name; style.Appearance.FontData.SizeInPoints = font.SizeInPoints;
            style.Appearance.FontData.Bold = font.Bold ? DefaultableBoolean.True : DefaultableBoolean.False;
            style.Appearance.FontData.Italic = font.Italic ? DefaultableBoolean.True : DefaultableBoolean.False;
            style.Appearance.FontData.Underline = font.Underline ? DefaultableBoolean.True : DefaultableBoolean.False;
            // Only Left, Center and Right can come back from the RichTextBox, so Justified and
            // Default are never reported here, although the Infragistics enum offers Justified.
            style.LineAlignment = box.SelectionAlignment == HorizontalAlignment.Center ? LineAlignment.Center : box.SelectionAlignment == HorizontalAlignment.Right ? LineAlignment.Right : LineAlignment.Left;
            return style;
        }
        /// <summary>Applies "attribute: value; ..." to the selection (or the typing style when nothing is selected).</summary>
        public void ApplyStyle(string style, bool collapsed) => box.Apply(style);
        public void ClearStyleAttributes(List<string> attributes, bool collapsed)
        {
            foreach (var attribute in attributes)
                box.Apply(attribute == "color" ? "color:" + ColorTranslator.ToHtml(box.ForeColor) : attribute == "font-family" ? "font-family:" + box.Font.Name :
                          attribute == "font-size" ? "font-size:" + box.Font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt" : attribute + ":normal");
        }
        public void ClearAllStyleAttributes() { box.SelectionFont = box.Font; box.SelectionColor = box.ForeColor; box.SelectionAlignment = HorizontalAlignment.Left; }
        public void PerformAction(FormattedLinkEditorAction action)
        {
            Font font = box.SelectionFont ?? box.Font;
            switch (action)
            {
                case FormattedLinkEditorAction.BoldToggle: box.SelectionFont = new Font(font, font.Style ^ FontStyle.Bold); break;
                case FormattedLinkEditorAction.ItalicToggle: box.SelectionFont = new Font(font, font.Style ^ FontStyle.Italic); break;
                case FormattedLinkEditorAction.UnderlineToggle: box.SelectionFont = new Font(font, font.Style ^ FontStyle.Underline); break;
                // Strikeout set here is not written back by ToMarkup, whose style text holds no
                // line-through, so reading Value drops it again; Infragistics keeps struck-out
                // text in its markup.
                case FormattedLinkEditorAction.StrikeoutToggle: box.SelectionFont = new Font(font, font.Style ^ FontStyle.Strikeout); break;
                case FormattedLinkEditorAction.Paste: box.Paste(); break;
                case FormattedLinkEditorAction.Copy: box.Copy(); break;
                case FormattedLinkEditorAction.Cut: box.Cut(); break;
                case FormattedLinkEditorAction.Undo: box.Undo(); break;
                case FormattedLinkEditorAction.Redo: box.Redo(); break;
                case FormattedLinkEditorAction.SelectAll: box.SelectAll(); break;
                case FormattedLinkEditorAction.Delete: box.SelectedText = string.Empty; break;
            }
            box.RaiseEditStateChanged();
        }
    }

    /// <summary>Rich text editor whose Value is markup (see the file comment).</summary>
    public class UltraFormattedTextEditor : RichTextBox
    {
        Appearance appearance;
        public UltraFormattedTextEditor() { EditInfo = new FormattedTextEditInfo(this); }
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public FormattedTextEditInfo EditInfo { get; }
        /// <summary>
        /// Border style and scroll bar look are only stored in this stub and change nothing on
        /// screen (the RichTextBox keeps its own border); in Infragistics they set how the editor's
        /// border and scroll bars are drawn.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public ScrollBarLook ScrollBarLook { get; set; }
        public event EditStateChangedEventHandler EditStateChanged;
        bool quiet;
        internal void RaiseEditStateChanged() { if (!quiet) EditStateChanged?.Invoke(this, new EditStateChangedEventArgs()); }
        protected override void OnSelectionChanged(EventArgs e) { base.OnSelectionChanged(e); RaiseEditStateChanged(); }

        /// <summary>The text as markup; setting it shows the text with its styles.</summary>
        public object Value { get => pending ?? ToMarkup(); set { pending = IsHandleCreated ? null : Convert.ToString(value); FromMarkup(Convert.ToString(value)); } }
        string pending;
        /// <summary>The styles of text set before the editor is shown are laid on again once its window exists.</summary>
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (pending != null) FromMarkup(pending); pending = null; }

        internal void Apply(string style)
        {
            foreach (string part in style.Split(';'))
            {
                int colon = part.IndexOf(':'); if (colon < 0) continue;
                string name = part.Substring(0, colon).Trim().ToLowerInvariant(), value = part.Substring(colon + 1).Trim();
                Font font = SelectionFont ?? Font;
                switch (name)
                {
                    case "color": SelectionColor = ColorTranslator.FromHtml(value); break;
                    case "background-color": SelectionBackColor = ColorTranslator.FromHtml(value); break;
                    case "font-family": SelectionFont = new Font(value, font.SizeInPoints, font.Style, GraphicsUnit.Point); break;
                    case "font-size": SelectionFont = new Font(font.FontFamily, float.Parse(value.ToLowerInvariant().Replace("pt", ""), CultureInfo.InvariantCulture), font.Style, GraphicsUnit.Point); break;
                    case "font-weight": SelectionFont = new Font(font, value.ToLowerInvariant() == "bold" ? font.Style | FontStyle.Bold : font.Style & ~FontStyle.Bold); break;
                    case "font-style": SelectionFont = new Font(font, value.ToLowerInvariant() == "italic" ? font.Style | FontStyle.Italic : font.Style & ~FontStyle.Italic); break;
                    case "text-decoration": SelectionFont = new Font(font, value.ToLowerInvariant() == "underline" ? font.Style | FontStyle.Underline : font.Style & ~FontStyle.Underline); break;
                    case "text-align":
                        string align = value.ToLowerInvariant();
                        // Any other value, justify included, gives Left here, since the
                        // RichTextBox behind this stub has only Left, Center and Right.
                        SelectionAlignment = align == "center" ? HorizontalAlignment.Center : align == "right" ? HorizontalAlignment.Right : HorizontalAlignment.Left; break;
                }
            }
            RaiseEditStateChanged();
        }

        void FromMarkup(string markup)
        {
            quiet = true; Clear(); var styles = new Stack<string>(); styles.Push(string.Empty);
            foreach (Match token in Regex.Matches(markup ?? string.Empty, @"<(/?)(\w+)([^>]*?)(/?)>|[^<]+"))
            {
                if (!token.Value.StartsWith("<"))
                {
                    int start = TextLength; string text = WebUtility.HtmlDecode(token.Value);
                    SelectionStart = start; SelectedText = text;
                    Select(start, text.Length); SelectionFont = Font; SelectionColor = ForeColor; Apply(styles.Peek());
                    continue;
                }
                string tag = token.Groups[2].Value.ToLowerInvariant();
                if (tag == "br") { SelectionStart = TextLength; SelectedText = "\n"; continue; }
                if (token.Groups[1].Value == "/") { if (styles.Count > 1) styles.Pop(); if (tag == "p") { SelectionStart = TextLength; SelectedText = "\n"; } continue; }
                if (token.Groups[4].Value == "/") continue;
                Match css = Regex.Match(token.Groups[3].Value, "style\\s*=\\s*[\"']([^\"']*)[\"']", RegexOptions.IgnoreCase);
                string added = tag == "b" || tag == "strong" ? "font-weight:bold" : tag == "i" || tag == "em" ? "font-style:italic" : tag == "u" ? "text-decoration:underline" : css.Groups[1].Value;
                styles.Push(styles.Peek() + ";" + added);
            }
            quiet = false;
        }

        string ToMarkup()
        {
            var markup = new StringBuilder(); var run = new StringBuilder(); string runStyle = null, text = Text;
            int keepStart = SelectionStart, keepLength = SelectionLength; quiet = true;
            void Flush() { if (run.Length > 0) markup.Append("<span style=\"").Append(runStyle).Append("\">").Append(WebUtility.HtmlEncode(run.ToString())).Append("</span>"); run.Clear(); }
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\n') { Flush(); markup.Append("<br/>"); continue; }
                Select(i, 1);
                string style = EditInfo.GetCurrentStyle().ToString() + (SelectionAlignment == HorizontalAlignment.Left ? "" : " text-align:" + SelectionAlignment + ";");
                if (style != runStyle) { Flush(); runStyle = style; }
                run.Append(text[i]);
            }
            Flush(); Select(keepStart, keepLength); quiet = false;
            return markup.ToString();
        }
    }
}

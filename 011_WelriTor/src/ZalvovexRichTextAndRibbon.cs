/*
 * A user control that pairs a formatted-text editor with a ribbon toolbar manager. Ribbon clicks
 * and value changes become style strings such as "Font-size: 14pt", which are applied to the
 * editor's selection. Editor state changes flow back, checking the ribbon's bold, italic,
 * underline and alignment buttons to match the style at the caret. The shared sStyle field
 * coordinates the preset gallery: hovering a preset records the pre-preview style once, clearing
 * the hover restores it, and clicking a preset discards it. Handlers that set tool state from code
 * switch toolbar events off and back on around those assignments.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinToolbars;

namespace WelriTor
{
    public partial class ZalvovexRichTextAndRibbon :UserControl
    {
        #region "Form members"
        /// <summary>
        /// Style string captured before the first gallery preview; null means no preview is in
        /// progress. While it is non-null, EditStateChanged leaves the gallery selection alone.
        /// </summary>
        string sStyle;
        #endregion

		#region "FORM EVENTS/METHODS"

        public ZalvovexRichTextAndRibbon()
        {
            InitializeComponent();


        }

        /// <summary>
        /// The string goes into the editor's Text after InitializeComponent has created the editor.
        /// </summary>
        public ZalvovexRichTextAndRibbon(string Texto)
        {
            InitializeComponent();
            objZalvovexUltraFormattedTextEditor.Text = Texto;

        }

        /// <summary>
        /// Fields are read in order PlainText, Formatted, FormattedText, and each blank or
        /// whitespace-only field is skipped. Formatted and FormattedText both write Value, so when
        /// both are non-blank FormattedText wins. Trim is called on every field, so none may be
        /// null.
        /// </summary>
        public ZalvovexRichTextAndRibbon(TextObject objTextObject)
        {
            InitializeComponent();
            if (!objTextObject.PlainText.Trim().Equals(String.Empty))
            {
                objZalvovexUltraFormattedTextEditor.Text = objTextObject.PlainText;
            }
            if (!objTextObject.Formatted.Trim().Equals(String.Empty))
            {
                objZalvovexUltraFormattedTextEditor.Value = objTextObject.Formatted;
            }
            if (!objTextObject.FormattedText.Trim().Equals(String.Empty))
            {
                objZalvovexUltraFormattedTextEditor.Value = objTextObject.FormattedText;
            }
        }


        private void objZalvovexUltraFormattedTextEditor_EditStateChanged(object sender, EditStateChangedEventArgs e)
        {
            // Style at the current caret or selection; every tool state below is derived from it.
            StyleInfo si = this.objZalvovexUltraFormattedTextEditor.EditInfo.GetCurrentStyle();

            // ToolValueChanged is off while the Checked flags are set, so these programmatic
            // updates are not handled as user edits; it is switched back on at the end.
            objultraToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.ToolValueChanged, false);

            ((StateButtonTool)objultraToolbarsManager.Tools["Bold"]).Checked = (si.Appearance.FontData.Bold == DefaultableBoolean.True);
            ((StateButtonTool)objultraToolbarsManager.Tools["Italic"]).Checked = (si.Appearance.FontData.Italic == DefaultableBoolean.True);
            ((StateButtonTool)objultraToolbarsManager.Tools["Underline"]).Checked = (si.Appearance.FontData.Underline == DefaultableBoolean.True);
            ((StateButtonTool)objultraToolbarsManager.Tools["Left"]).Checked = (si.LineAlignment == LineAlignment.Left || si.LineAlignment == LineAlignment.Default);
            ((StateButtonTool)objultraToolbarsManager.Tools["Center"]).Checked = (si.LineAlignment == LineAlignment.Center);
            ((StateButtonTool)objultraToolbarsManager.Tools["Right"]).Checked = (si.LineAlignment == LineAlignment.Right);
            ((StateButtonTool)objultraToolbarsManager.Tools["Justify"]).Checked = (si.LineAlignment == LineAlignment.Justified);



            PopupGalleryTool galleryTool = (PopupGalleryTool)objultraToolbarsManager.Tools["PresetsGallery"];

            // During a hover preview the editor shows the previewed style, so matching it against
            // presets would select the wrong item; syncing happens only when no preview is active.
            if (sStyle == null)
            {
                string presetGroupKey;
                if (this.IsPresetStyle(si, out presetGroupKey))
                    galleryTool.SelectedItemKey = presetGroupKey;
                else
                    galleryTool.SelectedItem = null;
            }




            int selectedTextLength = this.objZalvovexUltraFormattedTextEditor.EditInfo.Editor.SelectedText.Length;


            objultraToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.ToolValueChanged, true);
        }

        /// <summary>
        /// Lowercases and strips spaces from both the current style text and each gallery item's
        /// Tag, then compares them exactly. For example, the Tag "color:Black; font-family:Arial;
        /// font-weight:normal; font-size:12pt;" becomes
        /// "color:black;font-family:arial;font-weight:normal;font-size:12pt;". A match therefore
        /// needs the same attributes in the same order. The first matching item's key is returned;
        /// with no match the key is empty and the result is false.
        /// </summary>
        private bool IsPresetStyle(StyleInfo styleInfo, out string presetGroupKey)
        {
            PopupGalleryTool galleryTool = (PopupGalleryTool)objultraToolbarsManager.Tools["PresetsGallery"];
            string currentStyle = styleInfo.ToString().ToLower().Replace(" ", string.Empty);
            foreach (GalleryToolItem item in galleryTool.Items)
            {
                string test = item.Tag.ToString().ToLower().Replace(" ", string.Empty);
                if (string.Equals(test, currentStyle))
                {
                    presetGroupKey = item.Key;
                    return true;
                }
            }

            presetGroupKey = string.Empty;
            return false;
        }

        /// <summary>
        /// Dispatches on the clicked tool's key; keys not listed here, such as Exit or
        /// InsertPicture, do nothing in this handler.
        /// </summary>
        private void objultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Bold":
                    this.objZalvovexUltraFormattedTextEditor.EditInfo.PerformAction(
                        FormattedLinkEditorAction.BoldToggle);
                    break;
                case "Italic":
                    this.objZalvovexUltraFormattedTextEditor.EditInfo.PerformAction(
                        FormattedLinkEditorAction.ItalicToggle);
                    break;
                case "Underline":
                    this.objZalvovexUltraFormattedTextEditor.EditInfo.PerformAction(
                        FormattedLinkEditorAction.UnderlineToggle);
                    break;
                case "Left":
                case "Center":
                case "Right":
                case "Justify":
                    // The key itself becomes the alignment value, e.g. "Center" gives "Text-align:
                    // Center".
                    this.objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle(
                        "Text-align: " + e.Tool.Key, true);
                    break;
                case "ColorSchemeList":
                    ListToolItem selectedItem =
                        ((ListTool)e.Tool).SelectedItem;
                    if (selectedItem != null)
                    {
                        // The list item's Value is cast to Office2007ColorScheme and assigned to a
                        // static color-table setting, not to this control alone.
                        Office2007ColorTable.ColorScheme =
                            (Office2007ColorScheme)selectedItem.Value;
                    }
                    break;
                case "Paste":
                    this.objZalvovexUltraFormattedTextEditor.EditInfo.PerformAction(FormattedLinkEditorAction.Paste);
                    break;
                case "FontHighlight":
                    // When the picker is checked, its selected color is used. Otherwise the
                    // editor's own background color is used, or White if that is empty, so the
                    // highlight is visually removed.
                    PopupColorPickerTool colorPickerTool = (PopupColorPickerTool)e.Tool;
                    System.Drawing.Color color = System.Drawing.Color.White;
                    if (colorPickerTool.Checked)
                    {
                        color = colorPickerTool.SelectedColor;
                    }
                    else
                    {
                       if(!this.objZalvovexUltraFormattedTextEditor.Appearance.BackColor.IsEmpty)
                           color = this.objZalvovexUltraFormattedTextEditor.Appearance.BackColor;
                    }

                    // ColorTranslator.ToHtml gives a name for known colors (Color.Yellow gives
                    // "Yellow") and "#RRGGBB" for others.
                    string strColor = System.Drawing.ColorTranslator.ToHtml(color);

                    this.objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle(
                        "Background-color: " + strColor, false);
                    break;
                case "FontColor":
                    this.ColorFuente();
                    break;
                case "Reset":
                    this.Reset();
                    break;
                case "Enable MiniToolbar on ContextMenu":
                    MiniToolbar miniToolbar = this.objultraToolbarsManager.MiniToolbar;
                    miniToolbar.AutoShow = ((StateButtonTool)e.Tool).Checked ?
                        MiniToolbarAutoShow.Default : MiniToolbarAutoShow.Disabled;
                    break;

            }

        }

        /// <summary>
        /// Applies the FontColor picker's selected color to the selection as both Color and
        /// Border-color.
        /// </summary>
        private void ColorFuente()
        {
            System.Drawing.Color SelectColor = ((PopupColorPickerTool)this.objultraToolbarsManager.Tools["FontColor"]).SelectedColor;
            string strColor = System.Drawing.ColorTranslator.ToHtml(SelectColor);

            objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle("Color: " + strColor, false);
            objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle("Border-color: " + strColor, false);
        }

        /// <summary>
        /// Works on the ribbon tools rather than directly on the editor text. FontSize index 2 is
        /// "12pt" in the designer list, which starts 10pt, 11pt, 12pt; FontName goes to its first
        /// entry, and alignment to Left.
        /// </summary>
        private void Reset()
        {
            ((ComboBoxTool)this.objultraToolbarsManager.Tools["FontSize"]).SelectedIndex = 2;
            ((FontListTool)this.objultraToolbarsManager.Tools["FontName"]).SelectedIndex = 0;
            ((StateButtonTool)this.objultraToolbarsManager.Tools["Left"]).Checked = true;
            ((StateButtonTool)this.objultraToolbarsManager.Tools["Bold"]).Checked = false;
            ((StateButtonTool)this.objultraToolbarsManager.Tools["Italic"]).Checked = false;
            ((StateButtonTool)this.objultraToolbarsManager.Tools["Underline"]).Checked = false;
        }


        /// <summary>
        /// Formatted holds only the style at the caret or selection, not the whole document;
        /// FormattedText holds the editor's Value, the full formatted content.
        /// </summary>
        public TextObject getTexto()
        {

            TextObject objTextObject = new TextObject();
            objTextObject.PlainText = objZalvovexUltraFormattedTextEditor.Text ;
            objTextObject.Formatted = objZalvovexUltraFormattedTextEditor.EditInfo.GetCurrentStyle().ToString();
            objTextObject.FormattedText = objZalvovexUltraFormattedTextEditor.Value.ToString();
            return objTextObject;
        }

        /// <summary>
        /// Live preview while hovering gallery items: a non-null item applies its Tag style, and a
        /// null item means the hover ended.
        /// </summary>
        private void objultraToolbarsManager_GalleryToolActiveItemChange(object sender, GalleryToolItemEventArgs e)
        {
            // An empty selection counts as collapsed; the flag is passed to every style call in
            // this handler.
            bool isEditorCollapsed = objZalvovexUltraFormattedTextEditor.EditInfo.SelectionLength == 0;

            if (e.Item == null)
            {
                // This indicates that the active item has been cleared, so revert to the original text settings 
                // (which were recorded during the ActiveItemChange event) 
                if (this.sStyle != null)
                {
                    // Get the set properies that match the ones we're about to apply in the next 2 lines
                    // so that we do not apply a redundant format operation to the editor.
                    var currentStyleAttributes =
                        objZalvovexUltraFormattedTextEditor.EditInfo.GetCurrentStyle().GetSetAttributes();
                    
                    // The saved style was captured before any preview, so attributes the preview
                    // set are cleared before it is re-applied.
                    objZalvovexUltraFormattedTextEditor.EditInfo.ClearStyleAttributes(
                        currentStyleAttributes, isEditorCollapsed);
                    objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle(this.sStyle, isEditorCollapsed);
                    this.sStyle = null;
                }
            }
            else
            {
                // Only record the current settings once, no matter how many times the selection in the gallery changes 
                if (this.sStyle == null)
                {
                    this.sStyle = objZalvovexUltraFormattedTextEditor.EditInfo.GetCurrentStyle().ToString();
                }

                // Apply the gallery item's style 
                objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle((string)e.Item.Tag, isEditorCollapsed);
            }

        }

        private void objultraToolbarsManager_GalleryToolItemClick(object sender, GalleryToolItemEventArgs e)
        {
            // Clicking commits the preset: all formatting at the selection is cleared first, so
            // attributes the preset lacks do not survive.
            if (e.GalleryTool.Key == "PresetsGallery")
            {
                // Make sure we clear any existing formatting
                objZalvovexUltraFormattedTextEditor.EditInfo.ClearAllStyleAttributes();
                
                string newStyle = (string)e.Item.Tag;
                this.objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle(newStyle, false);

                // The recorded style is dropped once a preset is clicked.
                this.sStyle = null;

                // The sender is the toolbars manager whose tools are updated below.
                UltraToolbarsManager form = sender as UltraToolbarsManager;

                // Setting FontSize and FontName text below would otherwise re-apply those styles
                // through ToolValueChanged or start a new preview through
                // GalleryToolActiveItemChange.
                form.EventManager.SetEnabled(ToolbarEventIds.ToolValueChanged, false);
                form.EventManager.SetEnabled(ToolbarEventIds.GalleryToolActiveItemChange, false);

                // Parses the Tag into name:value pairs. For example, "font-size:18pt" sets the
                // FontSize text to "18pt" and "font-family:Arial" sets FontName to "Arial". The
                // empty piece after the final ';' matches no case and is ignored.
                string[] styles = newStyle.Split(';');

                foreach (string style in styles)
                {
                    string[] subStyle = style.Split(':');
                    switch (subStyle[0].Trim().ToLower())
                    {
                        case "font-size":
                            ((ComboBoxTool)form.Tools["FontSize"]).Text = subStyle[1];
                            break;
                        case "font-family":
                            ((FontListTool)form.Tools["FontName"]).Text = subStyle[1];
                            break;
                    }
                }
                form.EventManager.SetEnabled(ToolbarEventIds.ToolValueChanged, true);
                form.EventManager.SetEnabled(ToolbarEventIds.GalleryToolActiveItemChange, true);
            }
        }

        /// <summary>
        /// Turns each value change into one style attribute on the selection. Focus returns to the
        /// editor after every call, handled key or not.
        /// </summary>
        private void objultraToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "FontName":
                    string fname = ((FontListTool)e.Tool).Text;


                    objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle("Font-family: " + fname, false);
                    break;
                case "FontColor":
                    this.ColorFuente();
                    break;
                case "FontHighlight":
                    PopupColorPickerTool colorPickerTool = (PopupColorPickerTool)e.Tool;
                    System.Drawing.Color color = System.Drawing.Color.White;
                    // Same color choice as the FontHighlight click case: the picker's color when
                    // checked, otherwise the editor's background or White.
                    if (colorPickerTool.Checked)
                    {
                        color = colorPickerTool.SelectedColor;
                    }
                    else
                    {
                        if (!this.objZalvovexUltraFormattedTextEditor.Appearance.BackColor.IsEmpty)
                            color = this.objZalvovexUltraFormattedTextEditor.Appearance.BackColor;
                    }

                    string strColor = System.Drawing.ColorTranslator.ToHtml(color);

                    this.objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle(
                        "Background-color: " + strColor, false);
                    break;
                case "FontSize":
                    // The combo's Value is used as-is, so "14pt" becomes "Font-size: 14pt".
                    string fsize = ((ComboBoxTool)e.Tool).Value.ToString();

                    objZalvovexUltraFormattedTextEditor.EditInfo.ApplyStyle("Font-size: " + fsize, false);
                    break;
            }
            objZalvovexUltraFormattedTextEditor.Focus();
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// Exposes the inner editor so callers can work with it directly.
        /// </summary>
        public UltraFormattedTextEditor TextEditor
        {
            get { return objZalvovexUltraFormattedTextEditor; }
        }


        /// <summary>
        /// Passes straight through to the ribbon's minimized state.
        /// </summary>
        public Boolean ToolBarRibbonMinimized
        {
            get { return objultraToolbarsManager.Ribbon.IsMinimized; }
            set { objultraToolbarsManager.Ribbon.IsMinimized = value; }
        }
        #endregion
    }
}

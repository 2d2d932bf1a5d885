using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Orathor.Reports.Interfaz
{
    /// <summary>
    /// Property grid editor of a font property by its name: a drop-down list of the installed font
    /// families; the chosen one gives a font of the same size and style as the current value.
    /// </summary>
    public class EditorFontName : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc == null)
                return value;
            Font font = value as Font;
            ListBox lista = new ListBox();
            foreach (FontFamily family in FontFamily.Families)
                lista.Items.Add(family.Name);
            if (font != null)
                lista.SelectedItem = font.Name;
            lista.Click += delegate { edSvc.CloseDropDown(); };
            edSvc.DropDownControl(lista);
            if (lista.SelectedItem == null)
                return value;
            return font == null ? new Font((string)lista.SelectedItem, 8.25f) : new Font((string)lista.SelectedItem, font.Size, font.Style);
        }
    }
}

using System;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.SysConfiguration;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.Comunes.Configuraciones
{
    /// <summary>
    /// Idiomas: lists the program's languages whose code or name holds the search text, with
    /// their date format and separators, and deletes the selected one. Languages have no edit
    /// screen, so new and modify do nothing.
    /// </summary>
    public class IdiomaInitialForm : Zalvovex.WinForms.Util.InitialForm
    {
        private ICore coreFactory = CoreFactory.createCore();

        public IdiomaInitialForm()
            : base("Idioma")
        {
        }

        protected override string[][] search(int rows)
        {
            string[][] result = null;
            try
            {
                // A null search text is sent as empty. rows caps how many languages are read.
                BusinessContainer<Idioma> idiomas = coreFactory.readIdioma(searchTextBox.Text ?? "", rows);
                result = new string[idiomas.getSize()][];
                for (int i = 0; i < idiomas.getSize(); i++)
                {
                    Idioma idioma = idiomas.getAt(i);
                    // The order must match getColumns.
                    result[i] = new string[] { idioma.Codigo, idioma.Nombre, idioma.FormatoFecha, idioma.PuntoDecimal, idioma.PuntoMillar };
                }
            }
            catch (Exception e)
            {
                new Zalvovex.WinForms.Util.FormException(e).ShowDialog();
            }
            // Null when the read failed, after the error has been shown.
            return result;
        }

        protected override string[][] getColumns()
        {
            // Each entry is a heading and its column width.
            return new string[][] {
                new string[] { "Código", "80" },
                new string[] { "Nombre", "200" },
                new string[] { "Formato fecha", "100" },
                new string[] { "Punto decimal", "90" },
                new string[] { "Punto millar", "90" }
            };
        }

        protected override DialogResult deleteRecord()
        {
            // The first column holds the language code, which is the key for the delete.
            string[] selected = getSelected();
            if (ZalvovexMessageBox.Show("¿Desea eliminar el item seleccionado?", "Confirmación",
                    ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.No)
            {
                // Answering No returns Cancel, and nothing is deleted.
                return DialogResult.Cancel;
            }
            try
            {
                coreFactory.deleteIdioma(selected[0]);
            }
            catch (Exception ex)
            {
                new Zalvovex.WinForms.Util.FormException(ex).ShowDialog();
            }
            // OK is returned once the user confirmed, whether or not the delete succeeded. Any
            // failure has already been shown.
            return DialogResult.OK;
        }

        protected override void setInitialScreenId()
        {
            this.Text = this.Text + new VelvoRia.WinForms.Util.ScreenId("02", "0200135");
        }
    }
}

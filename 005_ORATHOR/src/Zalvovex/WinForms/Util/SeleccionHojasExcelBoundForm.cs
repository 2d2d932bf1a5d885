/*
 * Lets the user pick one sheet of an Excel workbook and returns its name through Hoja along with
 * the dialog result. The constructor stores the file path and fills the combo with the table names
 * that the ACE OLE DB provider reports from the workbook schema. Accepting first shows a notice
 * that the data must be a table starting at A1. Only after OK does F2 close the form with OK and
 * copy the chosen name. Cancelling closes with Cancel and leaves Hoja empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex;
using Zalvovex.Interfaces;
using WelriTor;
using Zalvovex.Interfaces.Util;
using System.IO;
using System.Data.OleDb;

namespace Zalvovex.WinForms.Util
{
    public partial class SeleccionHojasExcelBoundForm : FormKey
    {
        /// <summary>
        /// Path to the workbook, set by the constructor before the combo is filled.
        /// </summary>
        private string ruta = string.Empty;
        /// <summary>
        /// Stays empty unless F2 finds a non-empty combo value, so callers should check it even
        /// after an OK result.
        /// </summary>
        private string hoja = string.Empty;

        public string Hoja
        {
            get { return hoja; }
            set { hoja = value; }
        }

        /// <summary>
        /// DialogResult becomes OK even when nothing is selected, so OK can come back with an empty
        /// Hoja.
        /// </summary>
        protected override bool F2()
        {
            this.DialogResult = DialogResult.OK;
            if (objZalvovexComboEditorHojas.Value != null && objZalvovexComboEditorHojas.Value.ToString().Equals(string.Empty)==false)
            {
                Hoja = objZalvovexComboEditorHojas.Value.ToString();
            }
            return true;
        }

        public SeleccionHojasExcelBoundForm(string rutaFichero)
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this);
            ruta = rutaFichero;
            // Must run after ruta is assigned, because CargarHojasCombo reads it.
            CargarHojasCombo();
        }

        private void CargarHojasCombo()
        {
            DataTable Schema = new DataTable();

            OleDbConnection conn = new OleDbConnection();
            OleDbCommand cmd = new OleDbCommand();
            OleDbDataAdapter adp = new OleDbDataAdapter();

            try
            {
                // A missing file leaves the combo empty and shows no error.
                if (File.Exists(ruta))
                {
                    conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="+ruta+";Extended Properties=\"Excel 12.0;HDR=YES\"";
                    conn.Open();

                    // Each row is one table the provider reports, and its Table_Name serves as
                    // both the item value and its display text.
                    Schema = conn.GetSchema("Tables");
                    foreach (DataRow rowTable in Schema.Rows)
                    {
                        objZalvovexComboEditorHojas.Items.Add(rowTable["Table_Name"].ToString(), rowTable["Table_Name"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // The error appears in a separate window, and this form stays open with any names
                // added so far.
                FormException fex = new FormException(ex);
                fex.Show();
            }
            finally
            {
                Schema.Dispose();
                adp.Dispose();
                cmd.Dispose();
                // Close also runs when Open never ran or failed, and closing an unopened
                // connection does nothing.
                conn.Close();
                conn.Dispose();
                conn = null;
            }
        }

        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            String texto = "Los datos a importar deberán tener formato de tabla (información columnas y filas, sin columnas ni filas intermedias en blanco) y la posición inicial de la tabla deberá ser la celda A1 de la hoja seleccionada. Además se deberá respetar la especificación del formato en lo que respecta a tipos de datos a incluir en cada columna";
            DialogResult objDialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto(texto), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            if (objDialogResult == DialogResult.OK)
            {
                F2();
            }
        }

        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Escape();
        }
    }
}

// Written for the gap FormPresupuesto names (FormHojaFinalPresupuesto; no file held it): the dialog that
// prints the final sheet of the budget open on the screen (chapter totals and the closing lines of the
// chosen "POHojaFinal" Word template) through the core's HojaFinalPresupuestoConPrecios, and opens the
// document written, as the certification screen does with its final sheet.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VelvoRia.Core.Comunes;
using VelvoRia.LogicaNegocio;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// A modal dialog where the user picks a final-sheet template and an output format. Aceptar has
    /// the core write the document to a fixed temporary path and then opens it. Cancelar or Escape
    /// closes the dialog with DialogResult.Cancel.
    /// </summary>
    public class FormHojaFinalPresupuesto : Form
    {
        /// <summary>
        /// The work and budget codes. They are passed to the core call and also form the window
        /// title and the output file name.
        /// </summary>
        private readonly string sCodigoObra, sCodigoPresupuesto;
        private readonly int iDigitosPVenta;
        private readonly ComboBox objComboBoxPlantilla = new ComboBox();
        private readonly ComboBox objComboBoxFormato = new ComboBox();
        private readonly Button objButtonAceptar = new Button();
        private readonly Button objButtonCancelar = new Button();
        /// <summary>
        /// Filled by the Load handler. Combo items are added in the same order as these rows, so a
        /// combo index is also a row index, which the Aceptar handler relies on.
        /// </summary>
        private DataTable dtPlantillas;

        /// <summary>iDigitosPVenta: the sale-price decimals of the budget screen, kept for the totals the template rounds.</summary>
        public FormHojaFinalPresupuesto(string sCodigoObra, string sCodigoPresupuesto, int iDigitosPVenta)
        {
            this.sCodigoObra = sCodigoObra;
            this.sCodigoPresupuesto = sCodigoPresupuesto;
            this.iDigitosPVenta = iDigitosPVenta;
            this.Text = "Hoja final del presupuesto " + sCodigoObra + " / " + sCodigoPresupuesto;
            this.ClientSize = new Size(420, 120);
            this.StartPosition = FormStartPosition.CenterParent;
            Label objLabelPlantilla = new Label { Text = "Plantilla", Bounds = new Rectangle(12, 16, 80, 20) };
            Label objLabelFormato = new Label { Text = "Formato", Bounds = new Rectangle(12, 46, 80, 20) };
            this.objComboBoxPlantilla.SetBounds(100, 12, 308, 21);
            this.objComboBoxPlantilla.DropDownStyle = ComboBoxStyle.DropDownList;
            this.objComboBoxFormato.SetBounds(100, 42, 150, 21);
            this.objComboBoxFormato.DropDownStyle = ComboBoxStyle.DropDownList;
            // The enum value itself is stored as the item, so on Aceptar it can be cast straight
            // back to ConvertFileFormat.
            foreach (ConvertFileFormat eFormato in Enum.GetValues(typeof(ConvertFileFormat))) this.objComboBoxFormato.Items.Add(eFormato);
            // With DOC preselected and the DropDownList style, the format combo always has a valid
            // selection.
            this.objComboBoxFormato.SelectedItem = ConvertFileFormat.DOC;
            this.objButtonAceptar.SetBounds(252, 84, 75, 25);
            this.objButtonAceptar.Text = "Aceptar";
            this.objButtonAceptar.Click += new EventHandler(this.objButtonAceptar_Click);
            this.objButtonCancelar.SetBounds(333, 84, 75, 25);
            this.objButtonCancelar.Text = "Cancelar";
            // In a modal dialog this button closes it without a handler, and setting CancelButton
            // below makes Escape do the same.
            this.objButtonCancelar.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { objLabelPlantilla, objLabelFormato, this.objComboBoxPlantilla, this.objComboBoxFormato, this.objButtonAceptar, this.objButtonCancelar });
            this.CancelButton = this.objButtonCancelar;
            this.Load += delegate
            {
                // Reads only templates of type POHojaFinal over the main connection, from the
                // first table of the returned data set. This query runs when the form is shown,
                // not when it is constructed.
                this.dtPlantillas = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.dsGetPlantillasTipo(Enumerados.TipoPlantilla.POHojaFinal, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()).Tables[0];
                foreach (DataRow dr in this.dtPlantillas.Rows) this.objComboBoxPlantilla.Items.Add(Convert.ToString(dr["Descripcion"]));
                // With no template rows, SelectedIndex stays -1, which the Aceptar handler checks.
                if (this.objComboBoxPlantilla.Items.Count > 0) this.objComboBoxPlantilla.SelectedIndex = 0;
            };
        }

        private void objButtonAceptar_Click(object sender, EventArgs e)
        {
            // A value of -1 means the Load handler found no templates.
            if (this.objComboBoxPlantilla.SelectedIndex < 0)
            {
                ZalvovexMessageBox.Show("No existe ninguna plantilla de hoja final de presupuesto", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                return;
            }
            // The row index equals the combo index because both were filled in the same order.
            int iCodPlantilla = Convert.ToInt32(this.dtPlantillas.Rows[this.objComboBoxPlantilla.SelectedIndex]["Codigo"]);
            ConvertFileFormat eFormato = (ConvertFileFormat)this.objComboBoxFormato.SelectedItem;
            DirectoryInfo appDataPath = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            // The path is built under the parent of the ApplicationData folder, and the extension
            // is the enum name. For example, work 0012, budget 03 and DOC give
            // ...\ZALVOVEX\Temp\HojaFinal_0012_03.DOC. The name repeats for the same work and
            // budget, so a copy left open can block the write.
            string sNombre = appDataPath.Parent.FullName + "\\ZALVOVEX\\Temp\\HojaFinal_" + this.sCodigoObra + "_" + this.sCodigoPresupuesto + "." + eFormato;
            try
            {
                // Creates any missing folders of the path and does nothing if they already exist.
                Directory.CreateDirectory(Path.GetDirectoryName(sNombre));
                VelvoRia.Core.CoreFactory.createCore().HojaFinalPresupuestoConPrecios(this.sCodigoObra, this.sCodigoPresupuesto, eFormato, ActionOnReturnReport.Ver, 0, iCodPlantilla, sNombre);
                // Opens the file with the program the shell associates with its extension, only if
                // the core actually wrote it.
                if (File.Exists(sNombre)) System.Diagnostics.Process.Start(sNombre);
                // The dialog returns OK and closes only on success. After an IOException it stays
                // open, so pressing Aceptar again retries. Other exceptions are not caught here.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (IOException)
            {
                ZalvovexMessageBox.Show("Existe un documento abierto con el mismo nombre.\nPor favor ciérrelo y haga click en Aceptar para intentarlo nuevamente", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
            }
        }
    }
}

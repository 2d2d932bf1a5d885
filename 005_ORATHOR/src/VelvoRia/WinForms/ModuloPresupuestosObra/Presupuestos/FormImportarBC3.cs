// Written for the gap FormPresupuesto names (FormImportarBC3; no file held it): the dialog importing a
// BC3 (FIEBDC) file into the budget open on the screen, or into the price database shown, at cost or at
// sale prices, through the module's LogicaBC3 in one transaction (as FormImportacionBC3 does).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// Two public constructors choose the import target: a budget or a price database. Both chain
    /// to the private constructor, which builds the controls. The target fields left unset stay
    /// null, and the Aceptar handler uses that to choose.
    /// </summary>
    public class FormImportarBC3 : Form
    {
        /// <summary>
        /// Either sObra and sPresupuesto are set, or sIdBaseDatos is set, depending on the
        /// constructor used.
        /// </summary>
        private readonly string sObra, sPresupuesto, sIdBaseDatos, sUsuario, sEmpresa;
        private readonly TextBox objTextBoxFichero = new TextBox();
        private readonly Button objButtonBuscar = new Button();
        private readonly RadioButton objRadioButtonCosto = new RadioButton();
        private readonly RadioButton objRadioButtonVenta = new RadioButton();
        private readonly Button objButtonAceptar = new Button();
        private readonly Button objButtonCancelar = new Button();

        /// <summary>Imports into the budget sPresupuesto of the work sObra.</summary>
        public FormImportarBC3(string sObra, string sPresupuesto, string sUsuario, string sEmpresa) : this(sUsuario, sEmpresa)
        {
            // sIdBaseDatos stays null, which sends the import to the budget.
            this.sObra = sObra;
            this.sPresupuesto = sPresupuesto;
            this.Text = "Importar BC3 al presupuesto " + sObra + " / " + sPresupuesto;
        }

        /// <summary>Imports into the price database sIdBaseDatos.</summary>
        public FormImportarBC3(string sIdBaseDatos, string sUsuario, string sEmpresa) : this(sUsuario, sEmpresa)
        {
            // sObra and sPresupuesto stay null and become empty strings when LogicaBC3 is built.
            this.sIdBaseDatos = sIdBaseDatos;
            this.Text = "Importar BC3 a la base de datos de precios " + sIdBaseDatos;
        }

        /// <summary>
        /// Runs before either public constructor body, so their titles are set after the layout is
        /// built.
        /// </summary>
        private FormImportarBC3(string sUsuario, string sEmpresa)
        {
            this.sUsuario = sUsuario;
            this.sEmpresa = sEmpresa;
            this.ClientSize = new Size(460, 130);
            this.StartPosition = FormStartPosition.CenterParent;
            this.objTextBoxFichero.SetBounds(12, 14, 350, 21);
            this.objButtonBuscar.SetBounds(370, 12, 78, 25);
            this.objButtonBuscar.Text = "Buscar...";
            this.objButtonBuscar.Click += delegate
            {
                // The dialog is disposed after use, and the path is copied only on OK. The path
                // can also be typed by hand.
                using (OpenFileDialog objDialog = new OpenFileDialog { Filter = "Ficheros BC3 (*.bc3)|*.bc3|Todos (*.*)|*.*" })
                    if (objDialog.ShowDialog(this) == DialogResult.OK) this.objTextBoxFichero.Text = objDialog.FileName;
            };
            this.objRadioButtonCosto.SetBounds(12, 48, 140, 20);
            this.objRadioButtonCosto.Text = "Precios de costo";
            // Cost prices are the default. Both radio buttons sit directly on the form, so
            // checking one unchecks the other.
            this.objRadioButtonCosto.Checked = true;
            this.objRadioButtonVenta.SetBounds(160, 48, 140, 20);
            this.objRadioButtonVenta.Text = "Precios de venta";
            this.objButtonAceptar.SetBounds(292, 92, 75, 25);
            this.objButtonAceptar.Text = "Aceptar";
            this.objButtonAceptar.Click += new EventHandler(this.objButtonAceptar_Click);
            this.objButtonCancelar.SetBounds(373, 92, 75, 25);
            this.objButtonCancelar.Text = "Cancelar";
            this.objButtonCancelar.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.objTextBoxFichero, this.objButtonBuscar, this.objRadioButtonCosto, this.objRadioButtonVenta, this.objButtonAceptar, this.objButtonCancelar });
            this.CancelButton = this.objButtonCancelar;
        }

        private void objButtonAceptar_Click(object sender, EventArgs e)
        {
            // An empty or mistyped path also fails this check.
            if (!System.IO.File.Exists(this.objTextBoxFichero.Text))
            {
                ZalvovexMessageBox.Show("Debe seleccionar un fichero BC3 existente", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                return;
            }
            // 'C' stands for the cost option and 'V' for the sale option, and LogicaBC3 receives
            // the letter.
            char cOpcion = this.objRadioButtonCosto.Checked ? 'C' : 'V';
            BBDD objConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            // The transaction opens before the file is read, so every write LogicaBC3 makes
            // through objConexion belongs to it.
            objConexion.beginTransaction();
            try
            {
                Log.LogFormateado("Importación BC3 iniciada a las " + DateTime.Now + " por " + this.sUsuario + " (" + this.sEmpresa + ")", "Fichero: " + this.objTextBoxFichero.Text);
                // The null codes of the price-database case are passed as empty strings.
                ORATHOR.ModuloPresupuestosObra.LogicaBC3 objLogicaBC3 = new ORATHOR.ModuloPresupuestosObra.LogicaBC3(this.sObra ?? string.Empty, this.sPresupuesto ?? string.Empty, objConexion);
                DataSet dsObras = objLogicaBC3.LeerFichero(this.objTextBoxFichero.Text);
                // A null sIdBaseDatos selects the budget import.
                if (this.sIdBaseDatos == null)
                    objLogicaBC3.EscrituraBC3Presupuestos(dsObras, cOpcion);
                else
                {
                    // The database code is set before writing to the price database.
                    objLogicaBC3.SetCodBBDD(this.sIdBaseDatos);
                    objLogicaBC3.EscrituraBC3BDD(dsObras, cOpcion);
                }
                // Committed only after all writes succeed.
                objConexion.commitTransaction();
                Log.LogFormateado("Importación BC3 finalizada correctamente a las " + DateTime.Now);
                ZalvovexMessageBox.Show("Proceso de importación BC3 finalizado correctamente", "Información");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure in reading or writing undoes the whole import, and the dialog stays
                // open.
                objConexion.rollbackTransaction();
                Log.LogFormateado("Importación BC3 finalizada ERRÓNEAMENTE a las " + DateTime.Now, ex.Message);
                // The caption is the exception's full type name.
                ZalvovexMessageBox.Show("Error en el fichero BC3\r\n" + ex.Message, Convert.ToString(ex.GetType()));
            }
        }
    }
}

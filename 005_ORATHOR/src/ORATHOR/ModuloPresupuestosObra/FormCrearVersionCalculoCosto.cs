// Written for the gap the getter ModuloInformesObra.getFormCrearVersionCalculoCosto and
// FormConfiguracionCalculoCostoVersiones.NuevaVersion name (no file held it): the dialog that
// creates a new cost version of a work, empty or copied from an existing version, and opens it
// in FormConfiguracionVersion for its settings.
namespace Orathor.ModuloPresupuestosObra
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using VelvoRia.SQLOrathor.Tablas;
    using Zalvovex.Interfaces.Util;

    public class FormCrearVersionCalculoCosto : Form
    {
        protected string obra;
        protected string descripcion;
        private readonly Label objLabelObra = new Label();
        private readonly RadioButton objRadioButtonVacia = new RadioButton();
        private readonly RadioButton objRadioButtonBase = new RadioButton();
        private readonly ComboBox objComboBoxVersionBase = new ComboBox();
        private readonly Button objButtonAceptar = new Button();
        private readonly Button objButtonCancelar = new Button();

        public FormCrearVersionCalculoCosto()
        {
            this.Name = "FormCrearVersionCalculoCosto";
            this.Text = "Nueva versión de cálculo de costo";
            this.ClientSize = new Size(380, 150);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.objLabelObra.SetBounds(12, 12, 356, 20);
            this.objRadioButtonVacia.SetBounds(12, 40, 356, 20);
            this.objRadioButtonVacia.Text = "Versión vacía";
            this.objRadioButtonVacia.Checked = true;
            this.objRadioButtonBase.SetBounds(12, 66, 160, 20);
            this.objRadioButtonBase.Text = "Copiar de la versión";
            this.objComboBoxVersionBase.SetBounds(180, 64, 188, 21);
            this.objComboBoxVersionBase.DropDownStyle = ComboBoxStyle.DropDownList;
            this.objButtonAceptar.SetBounds(212, 110, 75, 25);
            this.objButtonAceptar.Text = "Aceptar";
            this.objButtonAceptar.Click += new EventHandler(this.objButtonAceptar_Click);
            this.objButtonCancelar.SetBounds(293, 110, 75, 25);
            this.objButtonCancelar.Text = "Cancelar";
            this.objButtonCancelar.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { this.objLabelObra, this.objRadioButtonVacia, this.objRadioButtonBase, this.objComboBoxVersionBase, this.objButtonAceptar, this.objButtonCancelar });
            this.AcceptButton = this.objButtonAceptar;
            this.CancelButton = this.objButtonCancelar;
            this.Load += new EventHandler(this.FormCrearVersionCalculoCosto_Load);
            this.FormClosed += new FormClosedEventHandler(this.FormCrearVersionCalculoCosto_FormClosed);
        }

        public FormCrearVersionCalculoCosto(string codobra, string descripcionobra) : this()
        {
            this.obra = codobra;
            this.descripcion = descripcionobra;
        }

        private void FormCrearVersionCalculoCosto_Load(object sender, EventArgs e)
        {
            this.objLabelObra.Text = "Obra: " + this.obra + " " + this.descripcion;
            // The versions the work already has are the ones a new version can be copied from.
            DataTable dt = new DataTable();
            ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().CargarDataTable(dt, ConfCostoEstimadoObra.getSQLCostosVersiones(this.obra, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));
            foreach (DataRow dr in dt.Rows)
                this.objComboBoxVersionBase.Items.Add(Convert.ToInt64(dr["IDVERSION"]));
            if (this.objComboBoxVersionBase.Items.Count > 0)
                this.objComboBoxVersionBase.SelectedIndex = this.objComboBoxVersionBase.Items.Count - 1;
            this.objRadioButtonBase.Enabled = this.objComboBoxVersionBase.Enabled = this.objComboBoxVersionBase.Items.Count > 0;
        }

        /// <summary>Creates the version (max + 1) and opens it to be configured.</summary>
        private void objButtonAceptar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.obra))
            {
                ZalvovexMessageBox.Show("Debe seleccionar una obra", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                return;
            }
            long version = this.objRadioButtonBase.Checked && this.objComboBoxVersionBase.SelectedItem != null
                ? ConfCostoEstimadoObra.InsertarCostoEstimadoObraConBase(this.obra, (long)this.objComboBoxVersionBase.SelectedItem, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal())
                : ConfCostoEstimadoObra.InsertarCostoEstimadoObra(this.obra, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.Hide();
            this.AbrirVersion(version);
            this.Close();
        }

        /// <summary>Opens the new version's settings.</summary>
        protected virtual void AbrirVersion(long version)
        {
            FormConfiguracionVersion f = new FormConfiguracionVersion(this.obra, this.descripcion, version);
            f.ShowDialog();
        }

        private void FormCrearVersionCalculoCosto_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }
    }
}

// Written for the gap FormMedicionesCertificacion and FormCertificacionGenerada name (no file held it): the
// dialog choosing the certification to open, or the data of a new one (its date, and whether its lines come
// from a production measurement or from an earlier certification), for a work's certification budget.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;

namespace Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{
    /// <summary>
    /// Selects a certification of a work's certification budget, or the data for a new one, and
    /// returns them as strings. Cargar must run before anything is selected; Aceptar calls it
    /// itself when the work text changed. The caller reads getSelection and the get methods after
    /// the dialog returns OK.
    /// </summary>
    public class FormSearchMedicionesCertificacion : Form
    {
        private readonly TextBox objTextBoxObra = new TextBox();
        private readonly Button objButtonCargar = new Button();
        private readonly Label objLabelPresupuestos = new Label();
        private readonly RadioButton objRadioButtonAbrir = new RadioButton();
        private readonly ListBox objListBoxCertificaciones = new ListBox();
        private readonly RadioButton objRadioButtonNueva = new RadioButton();
        private readonly DateTimePicker objDateTimePickerFecha = new DateTimePicker();
        private readonly CheckBox objCheckBoxProduccion = new CheckBox();
        private readonly ComboBox objComboBoxProduccion = new ComboBox();
        private readonly ComboBox objComboBoxCopiarDe = new ComboBox();
        private readonly Button objButtonAceptar = new Button();
        private readonly Button objButtonCancelar = new Button();
        /// <summary>
        /// Kept in the same order as the list box items, so Aceptar can index it with the list
        /// box's SelectedIndex.
        /// </summary>
        private readonly List<MedicionCertificacion> certificaciones = new List<MedicionCertificacion>();
        /// <summary>
        /// Keys from the last Cargar: the trimmed work and its two budgets, each empty when not
        /// found.
        /// </summary>
        private string sObra = string.Empty, sPresuCertifica = string.Empty, sPresuProduccion = string.Empty;
        /// <summary>
        /// Null until Aceptar succeeds, so getSelection returns null after a cancel.
        /// </summary>
        private string[] aSeleccion;
        private ICore objCore;

        public FormSearchMedicionesCertificacion()
        {
            this.Text = "Mediciones de certificación";
            this.ClientSize = new Size(440, 330);
            this.StartPosition = FormStartPosition.CenterParent;
            Label objLabelObra = new Label { Text = "Obra", Bounds = new Rectangle(12, 15, 60, 20) };
            this.objTextBoxObra.SetBounds(80, 12, 150, 21);
            this.objButtonCargar.SetBounds(238, 10, 75, 25);
            this.objButtonCargar.Text = "Cargar";
            // Reloads the budgets and lists for whatever work is typed.
            this.objButtonCargar.Click += delegate { this.Cargar(); };
            this.objLabelPresupuestos.SetBounds(12, 40, 416, 20);
            this.objRadioButtonAbrir.SetBounds(12, 62, 200, 20);
            this.objRadioButtonAbrir.Text = "Abrir la certificación";
            this.objListBoxCertificaciones.SetBounds(30, 84, 398, 80);
            this.objRadioButtonNueva.SetBounds(12, 170, 200, 20);
            this.objRadioButtonNueva.Text = "Nueva certificación, con fecha";
            // A new certification is the default choice, so Aceptar takes the date and options
            // path unless Abrir is picked.
            this.objRadioButtonNueva.Checked = true;
            this.objDateTimePickerFecha.SetBounds(218, 168, 120, 21);
            this.objDateTimePickerFecha.Format = DateTimePickerFormat.Short;
            this.objCheckBoxProduccion.SetBounds(30, 196, 220, 20);
            this.objCheckBoxProduccion.Text = "Según la medición de producción del";
            this.objComboBoxProduccion.SetBounds(258, 194, 170, 21);
            this.objComboBoxProduccion.DropDownStyle = ComboBoxStyle.DropDownList;
            Label objLabelCopiar = new Label { Text = "Copiar de la certificación", Bounds = new Rectangle(30, 226, 220, 20) };
            this.objComboBoxCopiarDe.SetBounds(258, 222, 170, 21);
            this.objComboBoxCopiarDe.DropDownStyle = ComboBoxStyle.DropDownList;
            this.objButtonAceptar.SetBounds(272, 292, 75, 25);
            this.objButtonAceptar.Text = "Aceptar";
            this.objButtonAceptar.Click += new EventHandler(this.objButtonAceptar_Click);
            this.objButtonCancelar.SetBounds(353, 292, 75, 25);
            this.objButtonCancelar.Text = "Cancelar";
            // Closing with Cancel needs no handler, and aSeleccion stays null.
            this.objButtonCancelar.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { objLabelObra, this.objTextBoxObra, this.objButtonCargar, this.objLabelPresupuestos, this.objRadioButtonAbrir, this.objListBoxCertificaciones,
                this.objRadioButtonNueva, this.objDateTimePickerFecha, this.objCheckBoxProduccion, this.objComboBoxProduccion, objLabelCopiar, this.objComboBoxCopiarDe, this.objButtonAceptar, this.objButtonCancelar });
            this.AcceptButton = this.objButtonAceptar;
            this.CancelButton = this.objButtonCancelar;
        }

        /// <summary>
        /// Creates the core on first use and reuses it for every later read.
        /// </summary>
        private ICore getCore() { return objCore ?? (objCore = CoreFactory.createCore()); }

        /// <summary>Reads the work's certification and production budgets, its certifications and its production measurement dates.</summary>
        private void Cargar()
        {
            BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            // Stored trimmed, so Aceptar can tell whether the typed work changed since this load.
            this.sObra = this.objTextBoxObra.Text.Trim();
            // A null lookup becomes empty, which Aceptar and getPresupuestosIguales read as "no
            // budget".
            this.sPresuCertifica = ObraPres.PresuCertifica(this.sObra, objBBDD) ?? string.Empty;
            this.sPresuProduccion = ObraPres.PresuProduccion(this.sObra, objBBDD) ?? string.Empty;
            this.objLabelPresupuestos.Text = "Presupuesto de certificación: " + this.sPresuCertifica + "    de producción: " + this.sPresuProduccion;
            // Clearing all four keeps a reload from adding to the previous work's entries.
            this.certificaciones.Clear();
            this.objListBoxCertificaciones.Items.Clear();
            this.objComboBoxCopiarDe.Items.Clear();
            this.objComboBoxProduccion.Items.Clear();
            foreach (MedicionCertificacion objMedicion in getCore().readMedicionCertificacionCabByObra(this.sObra))
            {
                // Only certifications of the current certification budget are kept, and each goes
                // to the list, the list box and the copy combo in the same order.
                if (objMedicion.Presupuesto != this.sPresuCertifica) continue;
                this.certificaciones.Add(objMedicion);
                this.objListBoxCertificaciones.Items.Add(objMedicion.Codigo + " - " + objMedicion.Fecha.ToShortDateString());
                this.objComboBoxCopiarDe.Items.Add(objMedicion.Codigo);
            }
            // Preselects the last certification read as the one to copy from, when there is any.
            if (this.objComboBoxCopiarDe.Items.Count > 0) this.objComboBoxCopiarDe.SelectedIndex = this.objComboBoxCopiarDe.Items.Count - 1;
            // Only dates of the production budget are offered, each short date once even when
            // several measurements share it.
            foreach (MedicionProduccion objProduccion in getCore().readMedicionProduccionCabByObra(this.sObra))
                if (objProduccion.Presupuesto == this.sPresuProduccion && !this.objComboBoxProduccion.Items.Contains(objProduccion.Fecha.ToShortDateString()))
                    this.objComboBoxProduccion.Items.Add(objProduccion.Fecha.ToShortDateString());
            // Preselects the last date added.
            if (this.objComboBoxProduccion.Items.Count > 0) this.objComboBoxProduccion.SelectedIndex = this.objComboBoxProduccion.Items.Count - 1;
            // Production is offered only when both budgets are the same one and it has a
            // measurement date. getSeleccionMedicionProducion also checks Enabled, so a box left
            // checked from an earlier work is ignored once it is disabled.
            this.objCheckBoxProduccion.Enabled = this.objComboBoxProduccion.Enabled = this.getPresupuestosIguales() && this.objComboBoxProduccion.Items.Count > 0;
        }

        /// <summary>
        /// Builds the eight-string selection described at getSelection, then closes with OK. On any
        /// check that fails it returns and the dialog stays open.
        /// </summary>
        private void objButtonAceptar_Click(object sender, EventArgs e)
        {
            // Reloads if the work was edited after the last Cargar, or was never loaded; a blank
            // work with no load skips this and fails the next check.
            if (this.sObra != this.objTextBoxObra.Text.Trim()) this.Cargar();
            if (this.sObra == string.Empty || this.sPresuCertifica == string.Empty)
            {
                ZalvovexMessageBox.Show("La obra no existe o no tiene presupuesto de certificación", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                return;
            }
            // Index 2 is the work code, a space, then its description.
            string sDescripcion = this.sObra + " " + Obra.Descripcion(this.sObra, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            if (this.objRadioButtonAbrir.Checked)
            {
                // Opening needs a selected certification; there is none when the list is empty.
                if (this.objListBoxCertificaciones.SelectedIndex < 0)
                {
                    ZalvovexMessageBox.Show("Debe seleccionar una certificación", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    return;
                }
                // Valid only because certificaciones and the list box items share one order.
                MedicionCertificacion objMedicion = this.certificaciones[this.objListBoxCertificaciones.SelectedIndex];
                // The last two entries are empty when opening, since no production date or copy
                // source applies. Dates are written with DateTime.ToString in the current culture.
                this.aSeleccion = new string[] { this.sObra, this.sPresuCertifica, sDescripcion, this.sPresuProduccion, objMedicion.Fecha.ToString(), objMedicion.Codigo.ToString(), string.Empty, string.Empty };
            }
            else
            {
                // Stops without a message when production was chosen but no date is selected.
                if (this.getSeleccionMedicionProducion() && this.objComboBoxProduccion.SelectedItem == null) return;
                // The new number is one above the highest existing code, or 1 when there is none.
                // For example, codes 1, 2 and 5 give 6.
                int iCodigo = 1;
                foreach (MedicionCertificacion objMedicion in this.certificaciones) iCodigo = Math.Max(iCodigo, objMedicion.Codigo + 1);
                // The new date keeps only its day part. The production date is parsed back from
                // its short-date text and rewritten in full, and the copy source is empty when the
                // combo has nothing selected.
                this.aSeleccion = new string[] { this.sObra, this.sPresuCertifica, sDescripcion, this.sPresuProduccion, this.objDateTimePickerFecha.Value.Date.ToString(), iCodigo.ToString(),
                    this.getSeleccionMedicionProducion() ? DateTime.Parse(this.objComboBoxProduccion.SelectedItem.ToString()).ToString() : string.Empty,
                    this.objComboBoxCopiarDe.SelectedItem == null ? string.Empty : this.objComboBoxCopiarDe.SelectedItem.ToString() };
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>[0] work, [1] certification budget, [2] work and its description, [3] production budget, [4] certification date,
        /// [5] certification number, [6] production measurement date, [7] earlier certification to copy from.</summary>
        public string[] getSelection() { return this.aSeleccion; }

        /// <summary>
        /// True when the new-certification radio is checked, whatever getSelection holds.
        /// </summary>
        public bool getNuevaMedicion() { return this.objRadioButtonNueva.Checked; }

        /// <summary>The certification budget is the production one, so production measurements can be certified.</summary>
        public bool getPresupuestosIguales() { return this.sPresuCertifica != string.Empty && this.sPresuCertifica == this.sPresuProduccion; }

        /// <summary>The work's certification budget has no certification yet.</summary>
        public bool getPrimeraMedicion() { return this.certificaciones.Count == 0; }

        /// <summary>
        /// True only when production is offered, as set by Cargar, and the box is checked.
        /// </summary>
        public bool getSeleccionMedicionProducion() { return this.objCheckBoxProduccion.Enabled && this.objCheckBoxProduccion.Checked; }
    }
}

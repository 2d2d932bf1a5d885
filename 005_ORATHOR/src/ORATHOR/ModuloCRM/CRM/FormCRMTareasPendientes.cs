/*
 * Lists the pending actions of the chosen campaign and hands one at a time to FormCRMAcciones. The
 * grid is reloaded on each campaign change and after each action dialog closes. Both buttons reach
 * Atender with an action and a client code, and the campaign always comes from CodigoCampanya.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WelriTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloCRM.CRM
{
    /// <summary>
    /// Call center, pending tasks (screen 140008): the pending actions of an open campaign
    /// (Net14Acciones.dtAccionesPendientes), oldest first. "Atender" opens the chosen action in
    /// FormCRMAcciones; "Siguiente" takes the campaign's next action, or the first action of a new
    /// client when none is due (Net14Acciones.dtGetSiguienteAccion).
    /// </summary>
    public class FormCRMTareasPendientes : FormKey, IScreenId
    {
        private ZalvovexLabel objZalvovexLabelCampanya;
        private ZalvovexComboEditor objZalvovexComboEditorCampanya;
        private ZalvovexWinGrid objZalvovexWinGridAcciones;
        private ZalvovexButton objZalvovexButtonAtender;
        private ZalvovexButton objZalvovexButtonSiguiente;
        private ZalvovexButton objZalvovexButtonCancel;

        private readonly BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

        public FormCRMTareasPendientes()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "140008", DatosUser.Idioma);
            setScreenId();
            // With no campaigns loaded, nothing is selected and CodigoCampanya gives -1.
            Combos.CargarComboCampanyas(ref objZalvovexComboEditorCampanya, objBBDD);
            if (objZalvovexComboEditorCampanya.Items.Count > 0)
            {
                objZalvovexComboEditorCampanya.SelectedIndex = 0;
            }
        }

        /// <summary>Code of the chosen campaign; -1 with none chosen.</summary>
        public long CodigoCampanya
        {
            // A null Value, for example when no campaign is loaded, gives -1, which Refrescar and
            // Siguiente test for.
            get { return objZalvovexComboEditorCampanya.Value == null ? -1 : Convert.ToInt64(objZalvovexComboEditorCampanya.Value); }
        }

        /// <summary>Reads the pending actions of the chosen campaign again.</summary>
        public void Refrescar()
        {
            // For -1 the grid gets no data source, so it shows no rows.
            objZalvovexWinGridAcciones.DataSource = CodigoCampanya < 0 ? null : Net14Acciones.dtAccionesPendientes(CodigoCampanya, objBBDD);
        }

        /// <summary>
        /// Opens one action of the campaign for the operator and, once closed, shows the list
        /// again without the actions it settled.
        /// </summary>
        private void Atender(long iCodAccion, long iCodCliente)
        {
            using (FormCRMAcciones objFormCRMAcciones = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMAcciones(iCodAccion, iCodCliente, CodigoCampanya))
            {
                objFormCRMAcciones.ShowDialog(this); // a dialog is not disposed by its closing
            }
            // Refreshes whether or not the action was saved: a saved action leaves the pending
            // list, and an unsaved one returns to it.
            Refrescar();
        }

        /// <summary>
        /// Each change of campaign reloads the grid.
        /// </summary>
        private void objZalvovexComboEditorCampanya_ValueChanged(object sender, EventArgs e)
        {
            Refrescar();
        }

        private void objZalvovexButtonAtender_Click(object sender, EventArgs e)
        {
            try
            {
                // Without an active row there is no action to open, so nothing is called.
                if (objZalvovexWinGridAcciones.ActiveRow == null)
                {
                    MessageBox.Show(this, "Seleccione la acción a atender.", Text);
                    return;
                }
                // Both codes come from the active row's CodAccion and CodCliente cells; the
                // campaign is the one chosen in the combo.
                Atender(Convert.ToInt64(objZalvovexWinGridAcciones.ActiveRow.Cells["CodAccion"].Value),
                        Convert.ToInt64(objZalvovexWinGridAcciones.ActiveRow.Cells["CodCliente"].Value));
            }
            catch (Exception ex)
            {
                new FormException(ex).ShowDialog();
            }
        }

        private void objZalvovexButtonSiguiente_Click(object sender, EventArgs e)
        {
            try
            {
                if (CodigoCampanya < 0)
                {
                    MessageBox.Show(this, "Seleccione una campaña.", Text);
                    return;
                }
                // The query may return null or no rows; both mean the campaign has no one left to
                // call.
                DataTable dtAccion = Net14Acciones.dtGetSiguienteAccion(CodigoCampanya, objBBDD);
                if (dtAccion == null || dtAccion.Rows.Count == 0)
                {
                    MessageBox.Show(this, "No quedan clientes por atender en la campaña.", Text);
                    return;
                }
                // Only the first row returned is opened.
                Atender(Convert.ToInt64(dtAccion.Rows[0]["CodAccion"]), Convert.ToInt64(dtAccion.Rows[0]["CodCliente"]));
            }
            catch (Exception ex)
            {
                new FormException(ex).ShowDialog();
            }
        }

        private void objZalvovexButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Esc closes the form the same way as Cancelar.
        /// </summary>
        protected override bool Escape()
        {
            Close();
            return true;
        }

        /// <summary>
        /// Drops this form's reference in Comunicacion, by name, on every close.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloCRM.CRM.LiberarReferencia("FormCRMTareasPendientes");
            base.OnClosed(e);
        }

        #region IScreenId Members

        public void setScreenId()
        {
            // Module "14" and screen "140008", the code also given to Regionalizar and used in the
            // grid's tag "140008-1".
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("14", "140008");
            this.Text = this.Text + screenId;
        }

        #endregion IScreenId Members

        /// <summary>
        /// The grid is anchored on all sides and the buttons bottom-right, so the grid grows with
        /// the form while the buttons stay in its lower right corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexLabelCampanya = new ZalvovexLabel();
            this.objZalvovexComboEditorCampanya = new ZalvovexComboEditor();
            this.objZalvovexWinGridAcciones = new ZalvovexWinGrid();
            this.objZalvovexButtonAtender = new ZalvovexButton();
            this.objZalvovexButtonSiguiente = new ZalvovexButton();
            this.objZalvovexButtonCancel = new ZalvovexButton();
            this.SuspendLayout();
            this.objZalvovexLabelCampanya.Location = new System.Drawing.Point(8, 10);
            this.objZalvovexLabelCampanya.Name = "objZalvovexLabelCampanya";
            this.objZalvovexLabelCampanya.Size = new System.Drawing.Size(70, 20);
            this.objZalvovexLabelCampanya.Text = "Campaña";
            this.objZalvovexComboEditorCampanya.Location = new System.Drawing.Point(80, 8);
            this.objZalvovexComboEditorCampanya.Name = "objZalvovexComboEditorCampanya";
            this.objZalvovexComboEditorCampanya.Size = new System.Drawing.Size(300, 21);
            this.objZalvovexComboEditorCampanya.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorCampanya.ValueChanged += new EventHandler(this.objZalvovexComboEditorCampanya_ValueChanged);
            this.objZalvovexWinGridAcciones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.objZalvovexWinGridAcciones.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridAcciones.Name = "objZalvovexWinGridAcciones";
            this.objZalvovexWinGridAcciones.Size = new System.Drawing.Size(776, 480);
            this.objZalvovexWinGridAcciones.Tag = "140008-1";
            this.objZalvovexButtonAtender.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.objZalvovexButtonAtender.Location = new System.Drawing.Point(450, 530);
            this.objZalvovexButtonAtender.Name = "objZalvovexButtonAtender";
            this.objZalvovexButtonAtender.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonAtender.Text = "Atender";
            this.objZalvovexButtonAtender.Click += new EventHandler(this.objZalvovexButtonAtender_Click);
            this.objZalvovexButtonSiguiente.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.objZalvovexButtonSiguiente.Location = new System.Drawing.Point(565, 530);
            this.objZalvovexButtonSiguiente.Name = "objZalvovexButtonSiguiente";
            this.objZalvovexButtonSiguiente.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonSiguiente.Text = "Siguiente";
            this.objZalvovexButtonSiguiente.Click += new EventHandler(this.objZalvovexButtonSiguiente_Click);
            this.objZalvovexButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.objZalvovexButtonCancel.Location = new System.Drawing.Point(680, 530);
            this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
            this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancel.Click += new EventHandler(this.objZalvovexButtonCancel_Click);
            this.ClientSize = new System.Drawing.Size(792, 562);
            this.Controls.Add(this.objZalvovexLabelCampanya);
            this.Controls.Add(this.objZalvovexComboEditorCampanya);
            this.Controls.Add(this.objZalvovexWinGridAcciones);
            this.Controls.Add(this.objZalvovexButtonAtender);
            this.Controls.Add(this.objZalvovexButtonSiguiente);
            this.Controls.Add(this.objZalvovexButtonCancel);
            this.Name = "FormCRMTareasPendientes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tareas pendientes";
            this.ResumeLayout(false);
        }
    }
}

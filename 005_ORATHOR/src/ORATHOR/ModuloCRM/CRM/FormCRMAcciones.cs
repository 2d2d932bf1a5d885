/*
 * Loads one action row of a client in a campaign, marks it in progress and lets the operator
 * record its result. The constructor reads the row and the comment history, and calls
 * AccionEnCurso last. Guardar writes the row, then either adds the next pending row or ends the
 * client in the campaign, and sets bGuardada. OnClosed reads bGuardada to decide whether to
 * release the in-progress mark.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WelriTor;
using BrariTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloCRM.CRM
{
    /// <summary>
    /// One call-center action of a client in a campaign (a Net14Acciones row): the operator sees
    /// the client's earlier actions, records the result, the contact and the comments, and saves
    /// it (Net14Acciones.GuardarAccion). While open, the action stands EnCurso; closed unsaved, it
    /// is pending again. "Volver a llamar" leaves the next action (CodAccion + 1) pending on the
    /// date chosen; any other result ends the client in the campaign.
    /// </summary>
    public class FormCRMAcciones : FormKey, IScreenId
    {
        private ZalvovexLabel objZalvovexLabelResultado;
        private ZalvovexComboEditor objZalvovexComboEditorResultado;
        private ZalvovexLabel objZalvovexLabelPersonaContacto;
        private ZalvovexTextEditor objZalvovexTextEditorPersonaContacto;
        private ZalvovexLabel objZalvovexLabelTfno;
        private ZalvovexTextEditor objZalvovexTextEditorTfno;
        private ZalvovexLabel objZalvovexLabelEmail;
        private ZalvovexTextEditor objZalvovexTextEditorEmail;
        private ZalvovexLabel objZalvovexLabelProximaLlamada;
        private DateTimePicker objDateTimePickerProximaLlamada;
        private TextBox objTextBoxComentarios;
        private TextBox objTextBoxHistorico;
        private ZalvovexButton objZalvovexButtonGuardar;
        private ZalvovexButton objZalvovexButtonCancel;

        private readonly BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
        private readonly long iCodAccion, iCodCliente, iCodCampanya;
        /// <summary>
        /// The action's row, kept from the constructor to Guardar; Guardar writes the edited fields
        /// into it, and its table also takes the next action's row.
        /// </summary>
        private readonly DataRow objDataRowAccion;
        private bool bGuardada;

        public FormCRMAcciones(long iCodAccion, long iCodCliente, long iCodCampanya)
        {
            this.iCodAccion = iCodAccion;
            this.iCodCliente = iCodCliente;
            this.iCodCampanya = iCodCampanya;
            InitializeComponent();
            Regionalizar.recorrerControles(this, "140011", DatosUser.Idioma);
            setScreenId();

            // The result list is filled before the row is read, so the stored result has an item
            // to select.
            foreach (Enumerados.ResultadoAccion eResultado in Enumerados.ObtenerArrayListResultadoAccion())
            {
                objZalvovexComboEditorResultado.Items.Add(eResultado, Enumerados.ToString(eResultado));
            }
            DataTable dtAccion = Net14Acciones.GetDatosAccion(iCodAccion, iCodCliente, iCodCampanya, objBBDD);
            if (dtAccion.Rows.Count == 0)
            {
                // Thrown before AccionEnCurso, so an action that is not found is never marked in
                // progress.
                throw new ApplicationException("No existe la acción " + iCodAccion + " del cliente " + iCodCliente + " en la campaña " + iCodCampanya);
            }
            objDataRowAccion = dtAccion.Rows[0];
            objZalvovexComboEditorResultado.Value = Enumerados.ToResultadoAccion(Convert.ToString(objDataRowAccion["Resultado"]));
            objZalvovexTextEditorPersonaContacto.Text = Convert.ToString(objDataRowAccion["PersonaContacto"]);
            objZalvovexTextEditorTfno.Text = Convert.ToString(objDataRowAccion["Tfno"]);
            objZalvovexTextEditorEmail.Text = Convert.ToString(objDataRowAccion["Email"]);
            objTextBoxComentarios.Text = Convert.ToString(objDataRowAccion["Comentarios"]);
            objTextBoxHistorico.Text = Net14Acciones.GetHistoricoComentarios(iCodCliente, iCodCampanya, false, objBBDD);
            // Marked last, after every read, so an exception in any read above leaves the action
            // as it was.
            Miscelanea.AccionEnCurso(iCodAccion, iCodCliente, iCodCampanya, objBBDD);
        }

        /// <summary>
        /// Saves the action with the result chosen; refuses a result that leaves it open (Pendiente,
        /// EnCurso). Returns whether it was saved.
        /// </summary>
        public bool Guardar()
        {
            Enumerados.ResultadoAccion eResultado = (Enumerados.ResultadoAccion)objZalvovexComboEditorResultado.Value;
            if (eResultado == Enumerados.ResultadoAccion.Pendiente || eResultado == Enumerados.ResultadoAccion.EnCurso)
            {
                MessageBox.Show(this, "Indique el resultado de la acción.", Text);
                return false;
            }
            objDataRowAccion["Resultado"] = eResultado.ToString();
            objDataRowAccion["Fecha"] = DateTime.Now;
            objDataRowAccion["PersonaContacto"] = Texto(objZalvovexTextEditorPersonaContacto.Text);
            objDataRowAccion["Tfno"] = Texto(objZalvovexTextEditorTfno.Text);
            objDataRowAccion["Email"] = Texto(objZalvovexTextEditorEmail.Text);
            objDataRowAccion["Comentarios"] = Texto(objTextBoxComentarios.Text);
            Net14Acciones.GuardarAccion(objDataRowAccion, objBBDD);

            if (eResultado == Enumerados.ResultadoAccion.PositivoLlamarNuevamente)
            {
                // A next action is added only when GetProxAccion finds none (null), so saving
                // "volver a llamar" again does not add a second pending row.
                if (Net14Acciones.GetProxAccion(objDataRowAccion, objBBDD) == null)
                {
                    // The new row copies every column of this one, so client, campaign and contact
                    // data carry over; for example, action 3 yields action 4, pending, dated from
                    // the picker, with no comments.
                    DataRow objDataRowProxima = objDataRowAccion.Table.NewRow();
                    objDataRowProxima.ItemArray = objDataRowAccion.ItemArray;
                    objDataRowProxima["CodAccion"] = iCodAccion + 1;
                    objDataRowProxima["Resultado"] = Enumerados.ResultadoAccion.Pendiente.ToString();
                    objDataRowProxima["Fecha"] = objDateTimePickerProximaLlamada.Value;
                    objDataRowProxima["Comentarios"] = DBNull.Value;
                    objDataRowAccion.Table.Rows.Add(objDataRowProxima);
                    Net14Acciones.GuardarAccion(objDataRowProxima, objBBDD);
                }
            }
            else
            {
                Net14Campanya.FinClienteEnCampanya(iCodCliente, iCodCampanya, objBBDD);
            }
            // Set only after every write above has returned, so if any of them threw, OnClosed
            // still releases the action.
            bGuardada = true;
            return true;
        }

        /// <summary>
        /// Maps a null or empty text to DBNull so the column is stored empty rather than as ""; for
        /// example, "" gives DBNull and "x" stays "x".
        /// </summary>
        private static object Texto(string sTexto)
        {
            return String.IsNullOrEmpty(sTexto) ? (object)DBNull.Value : sTexto;
        }

        private void objZalvovexButtonGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // A refused result keeps the form open with the operator's input.
                if (Guardar())
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // The error is shown and the form stays open.
                new FormException(ex).ShowDialog();
            }
        }

        private void objZalvovexButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool Escape()
        {
            Close();
            return true;
        }

        /// <summary>
        /// Runs on every way out (Guardar, Cancelar or Esc), so the in-progress mark is lifted
        /// whenever bGuardada is still false.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (!bGuardada)
            {
                Net14Acciones.LiberarAccionEnCurso(iCodAccion, iCodCliente, iCodCampanya, objBBDD);
            }
            ORATHOR.Comunicacion.ModuloCRM.CRM.LiberarReferencia("FormCRMAcciones");
            base.OnClosed(e);
        }

        #region IScreenId Members

        public void setScreenId()
        {
            // Module "14" and screen "140011", the same code given to Regionalizar; the id is
            // appended to the title set in InitializeComponent.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("14", "140011");
            this.Text = this.Text + screenId;
        }

        #endregion IScreenId Members

        /// <summary>
        /// Fila rows sit 28 pixels apart (tops 8, 36, 64, 92, 120), followed by the comments at
        /// 150, the history at 278 and the buttons at 446.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexLabelResultado = new ZalvovexLabel();
            this.objZalvovexComboEditorResultado = new ZalvovexComboEditor();
            this.objZalvovexLabelPersonaContacto = new ZalvovexLabel();
            this.objZalvovexTextEditorPersonaContacto = new ZalvovexTextEditor();
            this.objZalvovexLabelTfno = new ZalvovexLabel();
            this.objZalvovexTextEditorTfno = new ZalvovexTextEditor();
            this.objZalvovexLabelEmail = new ZalvovexLabel();
            this.objZalvovexTextEditorEmail = new ZalvovexTextEditor();
            this.objZalvovexLabelProximaLlamada = new ZalvovexLabel();
            this.objDateTimePickerProximaLlamada = new DateTimePicker();
            this.objTextBoxComentarios = new TextBox();
            this.objTextBoxHistorico = new TextBox();
            this.objZalvovexButtonGuardar = new ZalvovexButton();
            this.objZalvovexButtonCancel = new ZalvovexButton();
            this.SuspendLayout();
            this.objZalvovexComboEditorResultado.Name = "objZalvovexComboEditorResultado";
            this.objZalvovexTextEditorPersonaContacto.Name = "objZalvovexTextEditorPersonaContacto";
            this.objZalvovexTextEditorTfno.Name = "objZalvovexTextEditorTfno";
            this.objZalvovexTextEditorEmail.Name = "objZalvovexTextEditorEmail";
            this.objDateTimePickerProximaLlamada.Name = "objDateTimePickerProximaLlamada";
            Fila(this.objZalvovexLabelResultado, "Resultado", this.objZalvovexComboEditorResultado, 8);
            Fila(this.objZalvovexLabelPersonaContacto, "Persona contacto", this.objZalvovexTextEditorPersonaContacto, 36);
            Fila(this.objZalvovexLabelTfno, "Teléfono", this.objZalvovexTextEditorTfno, 64);
            Fila(this.objZalvovexLabelEmail, "Email", this.objZalvovexTextEditorEmail, 92);
            Fila(this.objZalvovexLabelProximaLlamada, "Volver a llamar", this.objDateTimePickerProximaLlamada, 120);
            this.objZalvovexComboEditorResultado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objDateTimePickerProximaLlamada.Format = DateTimePickerFormat.Custom;
            this.objDateTimePickerProximaLlamada.CustomFormat = "dd/MM/yyyy HH:mm";
            this.objTextBoxComentarios.Multiline = true;
            this.objTextBoxComentarios.MaxLength = 2000;
            this.objTextBoxComentarios.Name = "objTextBoxComentarios";
            this.objTextBoxComentarios.SetBounds(8, 150, 540, 120);
            this.objTextBoxHistorico.Multiline = true;
            this.objTextBoxHistorico.ReadOnly = true;
            this.objTextBoxHistorico.ScrollBars = ScrollBars.Vertical;
            this.objTextBoxHistorico.Name = "objTextBoxHistorico";
            this.objTextBoxHistorico.SetBounds(8, 278, 540, 160);
            this.objZalvovexButtonGuardar.Name = "objZalvovexButtonGuardar";
            this.objZalvovexButtonGuardar.Text = "Guardar";
            this.objZalvovexButtonGuardar.SetBounds(330, 446, 103, 23);
            this.objZalvovexButtonGuardar.Click += new EventHandler(this.objZalvovexButtonGuardar_Click);
            this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
            this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancel.SetBounds(445, 446, 103, 23);
            this.objZalvovexButtonCancel.Click += new EventHandler(this.objZalvovexButtonCancel_Click);
            this.Controls.Add(this.objTextBoxComentarios);
            this.Controls.Add(this.objTextBoxHistorico);
            this.Controls.Add(this.objZalvovexButtonGuardar);
            this.Controls.Add(this.objZalvovexButtonCancel);
            this.ClientSize = new System.Drawing.Size(556, 477);
            this.Name = "FormCRMAcciones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Acción";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The label sits 2 pixels below the row top to line up with its control; the control
        /// starts at x 120 and is 428 wide, ending at 548, the same right edge as the text boxes (8
        /// + 540).
        /// </summary>
        private void Fila(Label objLabel, string sTexto, Control objControl, int iTop)
        {
            objLabel.Text = sTexto;
            objLabel.SetBounds(8, iTop + 2, 110, 20);
            objControl.SetBounds(120, iTop, 428, 21);
            this.Controls.Add(objLabel);
            this.Controls.Add(objControl);
        }
    }
}

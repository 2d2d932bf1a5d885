/*
 * Shows and edits a grid of rows that pair the active user's code, passed to the constructor, with
 * other user codes, plus a looked-up name, loaded through the Tablas.UserSg5 query. The
 * constructor builds the designer controls, then InitializeForm sets up the columns, picks a role
 * that has permission "0100008", and loads the data through ZalvovexGridSoloClass. The buttons add
 * an empty row, save after CheckErrors passes, or reload. Grid events stamp the active user's code
 * into each edited row and refresh the name column. Closing with unsaved changes asks whether to
 * save.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using BrariTor;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using WelriTor;
using VelvoRia.Core.Seguridad;
using IxraRex;
using GarlaVan;
using Zalvovex.BasesDatos;
using ORATHOR.Comunicacion;
using Tablas = VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloSeguridad.Ficheros.Usuarios
{
	public class FormSegCRM: System.Windows.Forms.Form, IScreenId
	{
        /// <summary>
        /// The active user's code. It feeds the query, is copied into USERCOD whenever USERCOD1
        /// changes, and CheckErrors rejects it as a USERCOD1 value.
        /// </summary>
        private string sUserCod;
        /// <summary>
        /// Grid helper created in InitializeForm; every button, grid event and the closing check
        /// call it.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Cached core object, created on first use by GetCore.
        /// </summary>
        private ICore objCore;

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonInsertar;
        private ErrorProvider objErrorProvider;
        private ZalvovexWinGrid objZalvovexWinGridSegCRM;

        /// <summary>
        /// InitializeComponent runs first because the next calls work on designer controls, and
        /// sUserCod is stored before InitializeForm because the query is built from it.
        /// </summary>
        public FormSegCRM(string sUserCod)
		{
			InitializeComponent();
            Regionalizar.recorrerControles(this, "0100008", DatosUser.Idioma);
            setScreenId();
            this.sUserCod = sUserCod;
            // Places the validation icon at the grid's top-right corner with 1 pixel of padding.
            objErrorProvider.SetIconAlignment(this.objZalvovexWinGridSegCRM, ErrorIconAlignment.TopRight);
            objErrorProvider.SetIconPadding(this.objZalvovexWinGridSegCRM, 1);

            InitializeForm();
		}
        private void InitializeForm()
        {
            try
            {
                DataSet objDataSet = new DataSet();
                BBDD conexion = BBDDOrathor.GetConexionPrincipal();

                // The query is built from the active user's code, so the grid loads only that
                // user's rows.
                String sSQLConsulta = Tablas.UserSg5.GetQuery(sUserCod, conexion);

                objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridSegCRM, sSQLConsulta, ref objDataSet, false, conexion, new String[] { "UserSg5" });
                objZalvovexGridSoloClass.InsertarColumnaGrid("USERCOD", "Cód. Usuario Activo", 100, 100, 200, 10, false, true, false, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("USERCOD1", "Cód. Usuario", 100, 100, 200, 10, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("USERNOM", "Nombre", 305, 305, 350, 30, false, true, true, "Izquierda", 0);
                // USERNOM is set up as an external column looked up in UserSg, with USERCOD and
                // USERCOD1 passed as the paired key lists; RefrescarColumnasExternas recomputes it
                // later.
                objZalvovexGridSoloClass.setColumnaExterna("USERNOM", true, 2);
                ArrayList arrColPadre = new ArrayList();
                ArrayList arrColHijo = new ArrayList();
                arrColPadre.Add("USERCOD");
                arrColHijo.Add("USERCOD1");
                objZalvovexGridSoloClass.setParametrosColExterna("USERNOM", "USERNOM", "UserSg", arrColPadre, arrColHijo);

                // Puts a button in USERCOD1 cells; a click raises ClickCellButton, which is
                // handled below.
                objZalvovexGridSoloClass.setBotonEditar("USERCOD1", Imagenes.GetBotonBuscarConcreto());



                objZalvovexGridSoloClass.IdFormulario = "0100008";
                // The Tag is set before IdGrid reads it back, so both hold "0100008-1".
                this.objZalvovexWinGridSegCRM.Tag = "0100008-1";
                objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridSegCRM.Tag.ToString();

                bool encontradoPermiso = false;
                RolOrathor rol = null;
                roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
                // Stops at the first role that grants "0100008". With roles A (no), B (yes), C
                // (yes), the loop ends at i=1 and IdRol becomes B's code. If no role grants it,
                // IdRol is left unset.
                for (int i = 0; i < roles.getSize() && !encontradoPermiso; i++)
                {
                    rol = roles.getAt(i);
                    encontradoPermiso = rol.tienePermisos("0100008");
                }
                if (encontradoPermiso)
                {
                    objZalvovexGridSoloClass.IdRol = rol.Codigo;
                }
                // Data is loaded only after the columns and role are configured.
                objZalvovexGridSoloClass.RefrescarGrid();
            }
            catch (Exception e)
            {
                // Any setup failure is shown in a dialog and the form still opens.
                FormException ex = new FormException(e);
                ex.ShowDialog();
            }
        }
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }
        /// <summary>
        /// Makes two passes over the rows, with rows numbered from 1. The first pass flags a null
        /// USERCOD1 or a trimmed USERCOD1 equal to sUserCod. The second maps each trimmed code to
        /// the first row holding it, so rows "B", "C", " B" report rows 1 and 3 as repeated. All
        /// messages are collected into the grid's error icon. Returns true only when nothing was
        /// flagged.
        /// </summary>
        private bool CheckErrors()
        {
            bool checkErrors = false;
            string errorText = string.Empty;
            int rowNumber = 0;
            foreach (UltraGridRow objGridRow in this.objZalvovexWinGridSegCRM.Rows)
            {
                rowNumber++;
                if (objGridRow.Cells["USERCOD1"].Value == DBNull.Value)
                {
                    errorText = errorText + "Columna <Cód. Usuario>, Fila <" + rowNumber.ToString() + ">: Código Nulo!" + "\n";
                    checkErrors = true;
                }else if (objGridRow.Cells["USERCOD1"].Value.ToString().Trim().Equals(sUserCod))
                {
                    errorText = errorText + "Columna <Cód. Usuario>, Fila <" + rowNumber.ToString() + ">: Código igual al del usuario activo!" + "\n";
                    checkErrors = true;
                }
            }
            // Restarts the row count for the duplicate pass.
            rowNumber = 0;
            Hashtable htable = new Hashtable();
            string userCod;
            foreach (UltraGridRow objGridRow in this.objZalvovexWinGridSegCRM.Rows)
            {
                rowNumber++;
                // Null codes are skipped here because the first pass already reported them.
                if (objGridRow.Cells["USERCOD1"].Value != DBNull.Value)
                {
                    userCod = objGridRow.Cells["USERCOD1"].Value.ToString().Trim();
                    if (htable.Contains(userCod))
                    {
                        errorText = errorText + "Columna <Cód. Usuario>, Fila <" + htable[userCod] +"> y Columna <Cód. Usuario>, Fila <" + rowNumber.ToString() + ">: Códigos Repetidos!" + "\n";
                        checkErrors = true;
                    }
                    else
                    {
                        htable.Add(userCod, rowNumber);
                    }
                }
               
            }
            if (checkErrors)
            {
                objErrorProvider.SetError(this.objZalvovexWinGridSegCRM, errorText);
                return false;
            }
            else
            {
                // Clearing the text removes a stale icon left by an earlier failed check.
                objErrorProvider.SetError(this.objZalvovexWinGridSegCRM, string.Empty);
                return true;
            }
        }

		private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
		{
            try
            {                
                // Adds an empty row through the helper. Its USERCOD is filled once USERCOD1 is
                // set.
                this.objZalvovexGridSoloClass.CrearFilaVacia();
            }
            catch (BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }
		private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
		{
            try
            {           
                // Saves only when validation passes; otherwise the errors stay on the grid icon
                // and nothing is written.
                if(this.CheckErrors())
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                }
            }
            catch (BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }
		private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
		{
            try
            {
                // Reloads the grid data through the helper.
                this.objZalvovexGridSoloClass.RefrescarGrid();
            }
            catch (BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
		}

        private void objZalvovexWinGridSegCRM_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The column key is compared in upper case. Any change to USERCOD1 writes the active
            // user's code into the same row's USERCOD, so new rows get that key.
            if (e.Cell.Column.Key.ToUpper().Equals("USERCOD1"))
            {
                this.objZalvovexWinGridSegCRM.Rows[e.Cell.Row.Index].Cells["USERCOD"].Value = this.sUserCod;
            }
        }

        private void objZalvovexWinGridSegCRM_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("USERCOD1"))
            {
                // Only the first column of the first returned row is used. An empty result leaves
                // the cell unchanged.
                DataTable dtUsuarios = Busquedas.Usuarios();
                if (dtUsuarios.Rows.Count > 0)
                {
                    this.objZalvovexWinGridSegCRM.Rows[e.Cell.Row.Index].Cells["USERCOD1"].Value = Convert.ToString(dtUsuarios.Rows[0][0]).Trim();
                    // Recomputes the name column so the chosen user's name appears.
                    objZalvovexGridSoloClass.RefrescarColumnasExternas();
                }
            }
        }

        private void objZalvovexWinGridSegCRM_AfterExitEditMode(object sender, EventArgs e)
        {
            // Names are refreshed only when the active row holds a code.
            if (this.objZalvovexWinGridSegCRM.ActiveRow.Cells["USERCOD1"].Value != DBNull.Value)
            {
                objZalvovexGridSoloClass.RefrescarColumnasExternas();
            }
        }

        #region IScreenId Members
        private void FormSegCRM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves when every row passes the checks and otherwise keeps the form open, No
            // closes and drops the changes, and Cancel keeps the form open.
            if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                DialogResult respuesta = ZalvovexMessageBox.Show(this, "¿Desea guardar los cambios?", "Información", ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                if (respuesta.Equals(DialogResult.Yes))
                {
                    if (this.CheckErrors())
                    {
                        this.objZalvovexGridSoloClass.Confirmar();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if (respuesta.Equals(DialogResult.Cancel))
                {
                    e.Cancel = true;
                }
            }
        }
        public void setScreenId()
        {
            // Appends the ScreenId's text to the designer caption. The constructor calls this
            // once; each further call would append it again.
            ScreenId objScreenId = new ScreenId("01", "0100008");
            this.Text = this.Text + objScreenId;
        }

        #endregion
        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When disposing, only the components container is released explicitly; the error
            // provider is registered in it.
            if (disposing)
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSegCRM));
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexWinGridSegCRM = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSegCRM)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(206, 11);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(90, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 2;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(110, 11);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(90, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 1;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(14, 11);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(90, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 0;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // objZalvovexWinGridSegCRM
            // 
            this.objZalvovexWinGridSegCRM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridSegCRM.Clave = false;
            this.objZalvovexWinGridSegCRM.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridSegCRM.Location = new System.Drawing.Point(13, 45);
            this.objZalvovexWinGridSegCRM.ModificableDiseño = true;
            this.objZalvovexWinGridSegCRM.ModificableHabilitado = true;
            this.objZalvovexWinGridSegCRM.ModificableVisible = true;
            this.objZalvovexWinGridSegCRM.Name = "objZalvovexWinGridSegCRM";
            this.objZalvovexWinGridSegCRM.ZalvovexVisible = true;
            this.objZalvovexWinGridSegCRM.Size = new System.Drawing.Size(466, 253);
            this.objZalvovexWinGridSegCRM.SoloLectura = false;
            this.objZalvovexWinGridSegCRM.TabIndex = 3;
            this.objZalvovexWinGridSegCRM.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSegCRM.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridSegCRM_AfterExitEditMode);
            this.objZalvovexWinGridSegCRM.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridSegCRM_ClickCellButton);
            this.objZalvovexWinGridSegCRM.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridSegCRM_AfterCellUpdate);
            // 
            // FormSegCRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 311);
            this.Controls.Add(this.objZalvovexWinGridSegCRM);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormSegCRM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seguridad CRM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSegCRM_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSegCRM)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

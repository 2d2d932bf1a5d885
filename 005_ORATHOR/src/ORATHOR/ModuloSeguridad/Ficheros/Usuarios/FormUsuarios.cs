/*
 * Manages the application's user records in one editable grid: load, insert, validate and save,
 * plus buttons that open per-user permission screens. The constructor builds the controls,
 * translates them, tags the title with the screen id and runs InitializeForm, which configures the
 * ZalvovexGridSoloClass helper and ends with the first RefrescarGrid. That helper owns loading,
 * saving and the dirty state; this form adds row validation (ComprobacionesErrorProvider),
 * button-cell captions and the CRM-button state on top of it. Confirm, refresh and closing all go
 * through the same order: ask about unsaved changes, validate, Confirmar, then reload.
 */
using System;
using System.Collections;
using System.Data;
using IxraRex;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using System.Windows.Forms;
using VelvoRia.Config;
using Zalvovex.Interfaces.Util;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using GarlaVan;
using VelvoRia.Core;
using BrariTor;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using WelriTor;

namespace ORATHOR.ModuloSeguridad.Ficheros.Usuarios
{
    public class FormUsuarios : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region DesignDisposeCode

        /// <summary>
        /// Container that owns designer components such as the ErrorProvider, so that Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
        private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
        private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
        /// <summary>
        /// Shows the whole validation report for the grid as one error text; an empty string clears
        /// it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        /// <summary>
        /// Grid helper that InitializeForm creates; it is used by every refresh, insert, confirm
        /// and change check, so nothing here may run before InitializeForm.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private ZalvovexWinGrid objZalvovexWinGrid_Usuarios;

        /// <summary>
        /// Roles of the logged-in user, loaded once in InitializeForm to pick the role passed to
        /// the grid helper.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Lazily created core service; use GetCore rather than this field so it is created on
        /// first use.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        /// <summary>
        /// InitializeComponent must run first because the translation pass and InitializeForm both
        /// read the controls it creates.
        /// </summary>
        public FormUsuarios()
        {
            InitializeComponent();

            // Translates the control texts using this form's id "0100009" and the user's language,
            // before setScreenId appends the screen id to the title.
            Regionalizar.recorrerControles(this, "0100009", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            setScreenId();
            InitializeForm();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.objZalvovexWinGrid_Usuarios = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_Usuarios
            // 
            this.objZalvovexWinGrid_Usuarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Usuarios.Clave = false;
            this.objZalvovexWinGrid_Usuarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Usuarios.Location = new System.Drawing.Point(8, 33);
            this.objZalvovexWinGrid_Usuarios.ModificableDiseño = true;
            this.objZalvovexWinGrid_Usuarios.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Usuarios.ModificableVisible = false;
            this.objZalvovexWinGrid_Usuarios.Name = "objZalvovexWinGrid_Usuarios";
            this.objZalvovexWinGrid_Usuarios.ZalvovexVisible = true;
            this.objZalvovexWinGrid_Usuarios.Size = new System.Drawing.Size(725, 463);
            this.objZalvovexWinGrid_Usuarios.SoloLectura = false;
            this.objZalvovexWinGrid_Usuarios.TabIndex = 0;
            this.objZalvovexWinGrid_Usuarios.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Usuarios.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_Usuarios_AfterExitEditMode);
            this.objZalvovexWinGrid_Usuarios.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_Usuarios_ClickCellButton);
            this.objZalvovexWinGrid_Usuarios.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_Usuarios_AfterRowInsert);
            this.objZalvovexWinGrid_Usuarios.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_Usuarios_CellChange);
            this.objZalvovexWinGrid_Usuarios.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Usuarios_AfterRowsDeleted);
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 6);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 11;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 6);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 12;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Clave = false;
            this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.ZalvovexVisible = true;
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 10;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.BlinkRate = 400;
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormUsuarios
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 509);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_Usuarios);
            this.Name = "FormUsuarios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Usuarios";
            this.Closed += new System.EventHandler(this.FormUsuarios_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormUsuarios_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        #endregion

        /// <summary>
        /// Sets button images, error icon placement and the grid columns, lookups, combos and
        /// button cells, then looks up the user's role for this screen and loads the data last,
        /// after the whole configuration is in place.
        /// </summary>
        private void InitializeForm()
        {

            #region CargarPropiedadesControles

            #region Botones

            objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();

            #endregion

            #region ErrorProvider

            // The error icon sits at the grid's top-right corner, 2 pixels out, so a failed
            // validation is shown beside the grid rather than per cell.
            objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_Usuarios, ErrorIconAlignment.TopRight);
            objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_Usuarios, 2);

            #endregion

            #region Grid

            DataSet objDataSet = new DataSet();

            // The grid query comes from the user table helper and depends on
            // Configuration.DevelopmentMode; the grid and the empty DataSet are passed by ref so
            // the helper can bind them.
            String ano = VelvoRia.SQLOrathor.Tablas.UserSG.GetSqlGrid(Configuration.DevelopmentMode);
            objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGrid_Usuarios, ano, ref objDataSet, false,
                ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "PROVINCI" });

            // The helper's events are hooked before the columns are declared.
            objZalvovexGridSoloClass.inicializarEventos();

            objZalvovexGridSoloClass.InsertarColumnaGrid("USERCOD", "Usuario", 100, 50, 140, 10, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERPWD", "Password", 130, 50, 190, 15, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("GRUPCOD", "Grupo", 120, 50, 726, 10, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Grupo", "Denominación", 150, 50, 726, 300, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERNOM", "Nombre", 180, 50, 190, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERMAIL", "E-mail", 120, 50, 160, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERSMTP", "Serv. SMTP", 120, 50, 190, 50, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERSMTP", "Login SMTP", 120, 50, 726, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERPWDSMT", "Password SMTP", 150, 50, 726, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERESTADO", "Estado", 85, 50, 190, 1, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("BotonEmpresasPermitidas", "Empresas Permitidas", 130, 0, 200, 0, false, false, true, "Centro", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("BotonPromocionesPermitidas", "Promociones Permitidas", 160, 0, 200, 0, false, false, true, "Centro", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("BotonCentroCostosPermitidos", "Centro Costos Permitidas", 160, 0, 200, 0, false, false, true, "Centro", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("BotonObrasPermitidas", "Obras Permitidas", 130, 0, 200, 0, false, false, true, "Centro", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERSEGCRM", "Seg. CRM", 95, 95, 95, 1, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("BotonSegCRM", String.Empty, 15, 15, 15, 0, false, false, true, "Centro", 0);

            // These three buttons are placed in the helper's list of buttons to disable.
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Confirmar);
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Refrescar);
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_InsertarLinea);

            objZalvovexGridSoloClass.setColumnaCodificada("USERPWD", true);

            // Grupo is not edited directly: it is filled from GRUPDEN in GrupSg, with GRUPCOD as
            // the field linking the grid row to the lookup row.
            objZalvovexGridSoloClass.setColumnaExterna("Grupo", true, 3);
            ArrayList arrayListCLField = new ArrayList();
            ArrayList arrayListGridField = new ArrayList();
            arrayListCLField.Add("GRUPCOD");
            arrayListGridField.Add("GRUPCOD");
            objZalvovexGridSoloClass.setParametrosColExterna("Grupo", "GRUPDEN", "GrupSg", arrayListCLField, arrayListGridField);
            // GRUPCOD gets a search button; its click is handled in
            // objZalvovexWinGrid_Usuarios_ClickCellButton, which fills the code from the group
            // search.
            objZalvovexGridSoloClass.setBotonEditar("GRUPCOD", Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridSoloClass.setCombo("USERESTADO", Combos.CargarComboEstadoUser());

            // The four permission columns are plain button cells with no data of their own, so
            // RefrescarGrid and the insert and confirm handlers write their caption into every
            // row.
            objZalvovexGridSoloClass.setPermitirFiltros("BotonEmpresasPermitidas", false);
            objZalvovexGridSoloClass.setPermitirSumarios("BotonEmpresasPermitidas", false);
            objZalvovexGridSoloClass.setBotonNormal("BotonEmpresasPermitidas");
            objZalvovexGridSoloClass.setColumnaExterna("BotonEmpresasPermitidas", true, 10);

            objZalvovexGridSoloClass.setBotonNormal("BotonPromocionesPermitidas");
            objZalvovexGridSoloClass.setColumnaExterna("BotonPromocionesPermitidas", true, 11);

            objZalvovexGridSoloClass.setBotonNormal("BotonCentroCostosPermitidos");
            objZalvovexGridSoloClass.setColumnaExterna("BotonCentroCostosPermitidos", true, 12);

            objZalvovexGridSoloClass.setBotonNormal("BotonObrasPermitidas");
            objZalvovexGridSoloClass.setColumnaExterna("BotonObrasPermitidas", true, 13);

            // USERSEGCRM is a combo; its value decides whether the BotonSegCRM cell next to it can
            // be clicked (see DeshabilitarBotonSegCRM and the CellChange handler).
            objZalvovexGridSoloClass.setCombo("USERSEGCRM", Combos.CargarComboUserSegCRM());
            objZalvovexGridSoloClass.setPermitirFiltros("BotonSegCRM", false);
            objZalvovexGridSoloClass.setBotonEditar("BotonSegCRM", Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridSoloClass.setColumnaExterna("BotonSegCRM", true, 15);

            // The form id and the grid tag "0100009-1" identify this screen and grid to the
            // helper.
            objZalvovexGridSoloClass.IdFormulario = "0100009";
            objZalvovexWinGrid_Usuarios.Tag = "0100009-1";
            objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_Usuarios.Tag.ToString();

            // Walks the user's roles and stops at the first one with permission on "0100009"; if
            // none has it, IdRol is not set. For example, roles A (no permission) and B
            // (permission) give IdRol = B's code, and a later role C is never checked.
            Boolean encontrado = false;
            RolOrathor rolEncontrado = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; (i < roles.getSize() && !encontrado); i++)
            {
                rolEncontrado = roles.getAt(i);
                encontrado = rolEncontrado.tienePermisos("0100009");
            }
            if (encontrado)
            {
                objZalvovexGridSoloClass.IdRol = rolEncontrado.Codigo;
            }

            RefrescarGrid();

            #endregion

            #endregion

        }

        /// <summary>
        /// Creates the core on first call and returns the same instance after that.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {

            if (objCore == null)
            {

                objCore = VelvoRia.Core.CoreFactory.createCore();
            }

            return objCore;
        }

        /// <summary>
        /// For every row whose USERSEGCRM is not "C", disables the CRM button; an empty value (a
        /// DBNull cell turns into "" through ToString) is also set to "I". Rows with "C" are left
        /// unchanged, so this method never re-enables a button.
        /// </summary>
        private void DeshabilitarBotonSegCRM()
        {
            for (int i = 0; i < objZalvovexWinGrid_Usuarios.Rows.Count; i++)
            {
                String valor = objZalvovexWinGrid_Usuarios.Rows[i].Cells["USERSEGCRM"].Value.ToString();
                if (!valor.Equals("C"))
                {
                    objZalvovexWinGrid_Usuarios.Rows[i].Cells["BotonSegCRM"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    if (String.IsNullOrEmpty(valor))
                    {
                        objZalvovexWinGrid_Usuarios.Rows[i].Cells["USERSEGCRM"].Value = "I";
                    }
                }
            }
        }

        /// <summary>
        /// Reacts while the USERSEGCRM combo is being edited: the button is enabled only when the
        /// displayed text is "Configurable". It compares the cell Text, not the stored Value that
        /// DeshabilitarBotonSegCRM and ClickCellButton compare with "C".
        /// </summary>
        private void objZalvovexWinGrid_Usuarios_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("USERSEGCRM"))
            {
                String valor = objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERSEGCRM"].Text;
                if (valor.Equals("Configurable"))
                {
                    objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["BotonSegCRM"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                else
                {
                    objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["BotonSegCRM"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
        }

        /// <summary>
        /// Returns None without asking when the helper reports everything saved; otherwise asks
        /// Yes/No/Cancel, stores the answer in the form's DialogResult property and returns it. The
        /// caption is the lower-cased form title, screen-id suffix included.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }
            else { return DialogResult.None; }
        }

        /// <summary>
        /// Reloads through the helper, then writes the translated "Permisos" caption into the four
        /// permission button cells of every row, since a reload leaves them empty, and reapplies
        /// the CRM-button state.
        /// </summary>
        private void RefrescarGrid()
        {
            objZalvovexGridSoloClass.RefrescarGrid();
            foreach (UltraGridRow row in objZalvovexWinGrid_Usuarios.Rows)
            {
                //Traducir los controles del Boton
                row.Cells["BotonEmpresasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                row.Cells["BotonPromocionesPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                row.Cells["BotonCentroCostosPermitidos"].Value = Regionalizar.traducirTexto("Permisos");
                row.Cells["BotonObrasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
            }

            DeshabilitarBotonSegCRM();
        }

        /// <summary>
        /// Adds a blank row through the helper, clears any earlier validation message and re-labels
        /// every row, the new one included; AfterRowInsert supplies its default status values.
        /// </summary>
        private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
        {
            try
            {
                objZalvovexGridSoloClass.CrearFilaVacia();

                objErrorProviderGrid.SetError(objZalvovexWinGrid_Usuarios, "");

                foreach (UltraGridRow row in objZalvovexWinGrid_Usuarios.Rows)
                {
                    //Traducir los controles del Boton
                    row.Cells["BotonEmpresasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                    row.Cells["BotonPromocionesPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                    row.Cells["BotonCentroCostosPermitidos"].Value = Regionalizar.traducirTexto("Permisos");
                    row.Cells["BotonObrasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                }
                DeshabilitarBotonSegCRM();

            }
            catch (BrariTorException ex)
            {
                // Both exception branches show the same error dialog; the grid keeps whatever
                // state it reached before the exception.
                FormException errorMessage = new FormException(ex);
                errorMessage.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException errorMessage = new FormException(ex);
                errorMessage.ShowDialog();
            }

        }

        /// <summary>
        /// Saves only when ComprobacionesErrorProvider passes; otherwise nothing is saved and the
        /// error text stays on the grid. After saving, the button captions and CRM state are
        /// reapplied because the grid rows may have been rebuilt.
        /// </summary>
        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                    foreach (UltraGridRow row in objZalvovexWinGrid_Usuarios.Rows)
                    {
                        //Traducir los controles del Boton
                        row.Cells["BotonEmpresasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                        row.Cells["BotonPromocionesPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                        row.Cells["BotonCentroCostosPermitidos"].Value = Regionalizar.traducirTexto("Permisos");
                        row.Cells["BotonObrasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                    }
                    DeshabilitarBotonSegCRM();
                }
            }

            catch (BrariTorException ex)
            {
                FormException errorMessage = new FormException(ex);
                errorMessage.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException errorMessage = new FormException(ex);
                errorMessage.ShowDialog();
            }

        }

        /// <summary>
        /// Checks the grid before saving in three passes: required fields and a group that exists,
        /// then duplicate user codes, then a row comparison over the bound DataTable that runs only
        /// if the first two passes found nothing. Returns true and clears the error text only when
        /// every pass is clean; otherwise the collected text is put on the error provider and false
        /// is returned.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            string errores = "";
            bool error = false;
            int errores_int = 0;
            int NumLinea = 0;
            int NumLineaTabla;
            DataSet objDataSet;
            string valor;
            int Duplicado_Contador = 0;
            int existeRegistro = 0;
            foreach (UltraGridRow row in objZalvovexWinGrid_Usuarios.Rows)
            {
                NumLinea = NumLinea + 1;
                existeRegistro = 0;
                // Row with a missing user, password, group or name: writes one "Error en Fila n"
                // header, then one line per missing field. existeRegistro records that the header
                // was written.
                if ((row.Cells["USERCOD"].Value == DBNull.Value) ||
                    (row.Cells["USERPWD"].Value == DBNull.Value) ||
                    (row.Cells["GRUPCOD"].Value == DBNull.Value) ||
                    (row.Cells["USERNOM"].Value == DBNull.Value))
                {
                    existeRegistro++;

                    errores = errores + "Error en Fila " + Convert.ToString(NumLinea) + "\n";

                    if (row.Cells["USERCOD"].Value == DBNull.Value)
                    {
                        errores = errores + "   Error : Debe introducir usuario\n";
                    }
                    if (row.Cells["USERPWD"].Value == DBNull.Value)
                    {
                        errores = errores + "   Error : Debe introducir password\n";
                    }
                    if (row.Cells["GRUPCOD"].Value == DBNull.Value)
                    {
                        errores = errores + "   Error : Debe introducir grupo\n";
                    }
                    if (row.Cells["USERNOM"].Value == DBNull.Value)
                    {
                        errores = errores + "   Error : Debe introducir nombre de usuario\n";
                    }
                }
                // Each row with a group code costs one database query on the main connection; the
                // code is upper-cased first, matching what AfterExitEditMode stores.
                if ((row.Cells["GRUPCOD"].Value != DBNull.Value))
                {
                    valor = row.Cells["GRUPCOD"].Text;
                    if (!VelvoRia.SQLOrathor.Tablas.GrupSG.ExisteGrupo(valor.ToUpper(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    {
                        // Writes the header only if the required-field check did not already write
                        // it, so a row with a missing name and an unknown group gets one header
                        // and two error lines.
                        if (existeRegistro == 0)
                        {
                            errores = errores + "Error en Fila " + Convert.ToString(NumLinea) + "\n";
                        }
                        errores = errores + "   Error : Grupo no existe \n";
                    }
                    valor = "";
                }
            }

            NumLinea = 0;
            // For each row with a user code, scans all rows counting case-insensitive, trimmed
            // matches; the row matches itself once, so a second match is a duplicate. Once one
            // duplicate is found, error stops further scans, so at most one duplicate is reported.
            // Example: "ana", "bob", "ANA " gives matches at rows 1 and 3, and "Error en Fila 3".
            foreach (UltraGridRow row in objZalvovexWinGrid_Usuarios.Rows)
            {
                if (row.Cells["USERCOD"].Value != DBNull.Value)
                {
                    valor = row.Cells["USERCOD"].Text;
                    if (!error)
                    {
                        foreach (UltraGridRow row_check in objZalvovexWinGrid_Usuarios.Rows)
                        {
                            NumLinea = NumLinea + 1;
                            if (row_check.Cells["USERCOD"].Text.ToUpper().Trim() == valor.ToUpper().Trim())
                            {
                                Duplicado_Contador++;
                                if (Duplicado_Contador > 1)
                                {
                                    errores = errores + "Error en Fila " + Convert.ToString(NumLinea) + "\n";
                                    errores = errores + "   Error : Registro Duplicado \n";
                                    error = true;
                                }
                            }
                        }
                    }
                    // The counter and position are reset for each outer row, so every scan numbers
                    // its rows from 1.
                    Duplicado_Contador = 0;
                    NumLinea = 0;
                }
            }
            // The DataTable pass runs only when the earlier passes produced no message.
            if (errores.Equals(""))
            {
                // Reads the helper's DataSet directly and uses its first table; rows marked
                // Deleted are skipped in both loops because their column values cannot be read.
                objDataSet = (DataSet)this.objZalvovexWinGrid_Usuarios.DataSource;
                NumLinea = 0;
                foreach (DataRow dr in objDataSet.Tables[0].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // NumLinea and NumLineaTabla count only non-deleted rows, so comparing
                        // them tells a row apart from itself.
                        NumLineaTabla = 0;
                        foreach (DataRow drtTable in objDataSet.Tables[0].Rows)
                        {
                            if (drtTable.RowState != DataRowState.Deleted)
                            {
                                error = false;
                                if (dr["USERCOD"] == DBNull.Value && drtTable["USERCOD"] == DBNull.Value)
                                {
                                    if (NumLinea != NumLineaTabla && dr["USERCOD"] == DBNull.Value &&
                                        Convert.ToString(dr["USERPWD"]).TrimEnd() == Convert.ToString(drtTable["USERPWD"]).TrimEnd() &&
                                        Convert.ToString(dr["USERCOD"]).TrimEnd() == Convert.ToString(drtTable["USERCOD"]).TrimEnd() &&
                                        Convert.ToString(dr["GRUPCOD"]).TrimEnd() == Convert.ToString(drtTable["GRUPCOD"]).TrimEnd() &&
                                        Convert.ToString(dr["USERNOM"]).TrimEnd() == Convert.ToString(drtTable["USERNOM"]).TrimEnd())
                                    {
                                        error = true;
                                    }
                                }
                                else if (dr["USERCOD"] != DBNull.Value && drtTable["USERCOD"] != DBNull.Value)
                                {
                                    if (NumLinea != NumLineaTabla && dr["USERCOD"] == DBNull.Value &&
                                        Convert.ToString(dr["USERPWD"]).TrimEnd() == Convert.ToString(drtTable["USERPWD"]).TrimEnd() &&
                                        Convert.ToString(dr["USERCOD"]).TrimEnd() == Convert.ToString(drtTable["USERCOD"]).TrimEnd() &&
                                        Convert.ToString(dr["GRUPCOD"]).TrimEnd() == Convert.ToString(drtTable["GRUPCOD"]).TrimEnd() &&
                                        Convert.ToString(dr["USERNOM"]).TrimEnd() == Convert.ToString(drtTable["USERNOM"]).TrimEnd())
                                    {
                                        error = true;
                                    }
                                }
                                // errores_int counts outer rows for which a matching row was
                                // found; the inner scan stops at the first match, so a row adds at
                                // most 1.
                                if (error)
                                {
                                    errores_int = errores_int + 1;
                                    break;
                                }
                                NumLineaTabla = NumLineaTabla + 1;
                            }
                        }
                        NumLinea = NumLinea + 1;
                    }
                }

                // Any counted row fails validation with the message below; otherwise the grid
                // error is cleared and the save may go ahead.
                if (errores_int > 0)
                {
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_Usuarios, "Ha introducido " + Convert.ToString(errores_int) +
                                                "" + " registros con un rango de números donde algún número dentro de ese rango coindice con algún número dentro de un rango existente que tiene igual domiciliación," +
                                                " es el mismo tipo de documento y tiene igual serie.\nLos rangos de dichos registros han sido borrados, debera usted introducirlos correctamente");
                    return false;
                }
                else
                {
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_Usuarios, "");
                    return true;
                }
            }
            else
            {
                objErrorProviderGrid.SetError(objZalvovexWinGrid_Usuarios, errores);
                return false;
            }
        }

        /// <summary>
        /// Unsaved changes: Yes saves after validation and then reloads, but if validation fails
        /// nothing is reloaded and the errors stay shown. No, or no changes at all, reloads and
        /// drops the edits. Cancel leaves the grid as it is.
        /// </summary>
        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            DialogResult answerSave = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (answerSave == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    try
                    {
                        objZalvovexGridSoloClass.Confirmar();
                    }
                    catch (BrariTorException ex)
                    {
                        FormException errorMessage = new FormException(ex);
                        errorMessage.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        FormException errorMessage = new FormException(ex);
                        errorMessage.ShowDialog();
                    }
                    // Runs even when Confirmar threw and its error was shown, so a failed save is
                    // followed by a reload.
                    RefrescarGrid();
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_Usuarios, "");
                }
            }
            else if (answerSave == DialogResult.No || answerSave == DialogResult.None)
            {
                RefrescarGrid();
                objErrorProviderGrid.SetError(objZalvovexWinGrid_Usuarios, "");
            }
        }

        /// <summary>
        /// Handles every cell button. The CRM button opens FormSegCRM only when USERSEGCRM is "C".
        /// The group button fills GRUPCOD from the search. The four permission buttons open their
        /// forms only for a row with a non-blank user code, and otherwise show a warning.
        /// </summary>
        private void objZalvovexWinGrid_Usuarios_ClickCellButton(object sender, CellEventArgs e)
        {
            String usuario = String.Empty;
            if (e.Cell.Column.Key.ToUpper().Equals("BOTONSEGCRM"))
            {
                String valor = objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERSEGCRM"].Value.ToString();
                if (valor.Equals("C"))
                {
                    usuario = objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Value.ToString().Trim();
                    FormSegCRM formSegCRM = new FormSegCRM(usuario);
                    formSegCRM.ShowDialog();
                }
            }
            else if (e.Cell.Column.Key.ToUpper().Equals("GRUPCOD"))
            {

                // The search result's first column of its first row is taken as the group code; an
                // empty result leaves the cell unchanged. The external columns are then refreshed
                // so Grupo shows the new name.
                DataTable tablaBusquedaGrupos = Busquedas.Grupos();
                if (tablaBusquedaGrupos.Rows.Count > 0)
                {
                    objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["GRUPCOD"].Value = Convert.ToString(tablaBusquedaGrupos.Rows[0][0]).Trim();
                    objZalvovexGridSoloClass.RefrescarColumnasExternas();
                }
            }
            else if (objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim() != string.Empty)
            {
                // Each permission form gets the trimmed user code of the clicked row and is shown
                // modally, so the grid waits until it closes.
                if (e.Cell.Column.Key.ToUpper().Equals("BOTONEMPRESASPERMITIDAS"))
                {
                    usuario = objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();

                    ORATHOR.ModuloSeguridad.Ficheros.Usuarios.EmpresasPermitidas.FormEmpresasPermitidas objEmpresasPermitidasP =
                    new ORATHOR.ModuloSeguridad.Ficheros.Usuarios.EmpresasPermitidas.FormEmpresasPermitidas(usuario);
                    objEmpresasPermitidasP.ShowDialog();
                }
                else if (e.Cell.Column.Key.ToUpper().Equals("BOTONCENTROCOSTOSPERMITIDOS"))
                {
                    usuario = objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();

                    ORATHOR.ModuloSeguridad.Ficheros.Usuarios.CentroCostosPermitidos.FormCentroCostosPermitidos objCentroCostosPermitidosP =
                    new ORATHOR.ModuloSeguridad.Ficheros.Usuarios.CentroCostosPermitidos.FormCentroCostosPermitidos(usuario);
                    objCentroCostosPermitidosP.ShowDialog();
                }
                else if (e.Cell.Column.Key.ToUpper().Equals("BOTONOBRASPERMITIDAS"))
                {
                    usuario = objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();

                    ORATHOR.ModuloSeguridad.Ficheros.Usuarios.ObrasPermitidas.FormObrasPermitidas objObrasPermitidasP =
                    new ORATHOR.ModuloSeguridad.Ficheros.Usuarios.ObrasPermitidas.FormObrasPermitidas(usuario);
                    objObrasPermitidasP.ShowDialog();
                }
                else if (e.Cell.Column.Key.ToUpper().Equals("BOTONPROMOCIONESPERMITIDAS"))
                {
                    usuario = objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();
                    ORATHOR.ModuloSeguridad.Ficheros.Usuarios.PromocionesPermitidas.FormPromocionesPermitidas objPromocionesPermitidasP =
                    new ORATHOR.ModuloSeguridad.Ficheros.Usuarios.PromocionesPermitidas.FormPromocionesPermitidas(usuario);
                    objPromocionesPermitidasP.ShowDialog();
                }
            }
            else
            {
                ZalvovexMessageBox.Show("Ingrese el usuario ", "Información:",
                             ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }

        }

        private void FormUsuarios_Closed(object sender, System.EventArgs e)
        {
            // After the form closes, the security module releases what it holds for this form,
            // keyed by the form's Name.
            ORATHOR.Comunicacion.ModuloSeguridad.LiberarReferencias(this.Name);
        }

        /// <summary>
        /// After any edit ends, the active row's group code is upper-cased and the Grupo lookup is
        /// refreshed, so a typed code shows its name at once; a DBNull code is left alone.
        /// </summary>
        private void objZalvovexWinGrid_Usuarios_AfterExitEditMode(object sender, EventArgs e)
        {

            if (objZalvovexWinGrid_Usuarios.ActiveRow != null)
            {
                if (objZalvovexWinGrid_Usuarios.ActiveRow.Cells["GRUPCOD"].Value != DBNull.Value)
                {
                    objZalvovexWinGrid_Usuarios.ActiveRow.Cells["GRUPCOD"].Value = objZalvovexWinGrid_Usuarios.ActiveRow.Cells["GRUPCOD"].Value.ToString().ToUpper();
                    objZalvovexGridSoloClass.RefrescarColumnasExternas();
                }
            }
        }

        /// <summary>
        /// Closing with unsaved changes: Yes validates and saves, and a failed validation cancels
        /// the close and keeps the form active so the errors can be fixed. Cancel also stops the
        /// close, and No closes without saving. If Confirmar throws, the error is shown and the
        /// close is not cancelled.
        /// </summary>
        private void FormUsuarios_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DialogResult answerSave = VerificarSiHayCambios(e);
            if (answerSave == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    try
                    {
                        objZalvovexGridSoloClass.Confirmar();
                    }
                    catch (BrariTorException ex)
                    {
                        FormException errorMessage = new FormException(ex);
                        errorMessage.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        FormException errorMessage = new FormException(ex);
                        errorMessage.ShowDialog();
                    }
                }
                else
                {
                    this.Activate();
                    e.Cancel = true;
                    return;
                }
            }
            else if (answerSave == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }

        private void objZalvovexWinGrid_Usuarios_AfterRowsDeleted(object sender, EventArgs e)
        {
            // Deleting rows clears the last validation message, since it may refer to rows that
            // are gone.
            objErrorProviderGrid.SetError(objZalvovexWinGrid_Usuarios, "");
        }

        /// <summary>
        /// Every new row starts with USERESTADO "A" and USERSEGCRM "I"; with "I",
        /// DeshabilitarBotonSegCRM disables its CRM button.
        /// </summary>
        private void objZalvovexWinGrid_Usuarios_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Cells["USERESTADO"].Value = "A";
            e.Row.Cells["USERSEGCRM"].Value = "I";
        }

        /// <summary>
        /// Appends the ScreenId built from "01" and "0100009" to the form title through string
        /// concatenation; the constructor calls it after translation.
        /// </summary>
        public void setScreenId()
        {

            ScreenId objScreenId = new ScreenId("01", "0100009");

            this.Text = this.Text + objScreenId;

        }
    }
}

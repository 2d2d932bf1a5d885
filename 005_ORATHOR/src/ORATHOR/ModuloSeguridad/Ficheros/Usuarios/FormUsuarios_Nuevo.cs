/*
 * A Windows Forms screen for keeping user records: it shows USERSG rows in one editable grid,
 * validates them and saves them back through a ZalvovexGridSoloClass helper bound to the main
 * database connection. InitializeForm builds the helper, declares the columns and combos, picks
 * the logged-in user's role for this screen and loads the data. Insert, Confirmar and Refrescar go
 * through the helper, then relabel the per-row button columns and reapply the CRM button lock.
 * Refrescar and closing both ask about unsaved changes and run the same validation before saving.
 * The button cells open child dialogs for the user code in that row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ORATHOR.ModuloSeguridad.Ficheros.Usuarios.CentroCostosPermitidos;
using ORATHOR.ModuloSeguridad.Ficheros.Usuarios.EmpresasPermitidas;
using ORATHOR.ModuloSeguridad.Ficheros.Usuarios.ObrasPermitidas;
using ORATHOR.ModuloSeguridad.Ficheros.Usuarios.PromocionesPermitidas;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Zalvovex.WinForms.Util;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;


namespace ORATHOR.ModuloSeguridad.Ficheros.Usuarios
{
    /// <summary>
    /// Maintenance grid for USERSG rows, loaded and saved through ZalvovexGridSoloClass. The screen
    /// id "0100009" is used for translation, the title suffix, the role lookup and the grid id, so
    /// it must stay the same in every one of those places.
    /// </summary>
    public class FormUsuarios_Nuevo : System.Windows.Forms.Form, IScreenId
    {
        /// <summary>
        /// Roles of the logged-in user, read once in InitializeForm. The first one that grants this
        /// screen supplies the helper's IdRol.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused after that. Do not read it directly.
        /// </summary>
        private ICore objCore;
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
        private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
        private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
        /// <summary>
        /// Shows the validation text from ComprobacionesErrorProvider as one blinking icon on the
        /// grid. An empty string clears it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        /// <summary>
        /// Owns loading, editing state and saving of the grid's DataSet. Every toolbar action and
        /// validation in this form goes through it.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_Usuarios;

        #region FUNCIONES DEL FORMULARIO
        #region Constructor y Destructor
        /// <summary>Constructor.</summary>
        public FormUsuarios_Nuevo()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            // Translation runs before setScreenId so that it works on the designer title alone,
            // before the screen suffix is appended to Text.
            Regionalizar.recorrerControles(this, "0100009", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();
            
            // Must follow InitializeComponent, because it configures the grid and buttons the
            // designer code creates and ends by loading the data.
            InitializeForm();
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the container owns the error provider. The grid and
            // buttons are disposed as children of the form by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Designer-generated layout. Besides positions, it wires the five grid events and the
        /// Closing and Closed handlers that carry this form's save and validation logic.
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
            // FormUsuarios_Nuevo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 509);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_Usuarios);
            this.Name = "FormUsuarios_Nuevo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Usuarios";
            this.Closed += new System.EventHandler(this.FormUsuarios_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormUsuarios_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region iniciarFormulario

        /// <summary>Inicializar el formulario o valores</summary>
        private void InitializeForm()
        {
            
            #region Colocar Imagen Botones
            // Only button images are set here. The button texts come from the designer and are
            // passed through translation in the constructor.
            objZalvovexButton_Confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButton_Refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexButton_InsertarLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            #endregion

            // posición del icono de error sobre el grid
            this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_Usuarios, ErrorIconAlignment.TopRight);
            // Two pixels of padding keep the error icon clear of the grid's top-right corner.
            this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_Usuarios, 2);

            // This empty DataSet is passed by ref to the helper, which fills it with the query
            // result. Validation later reads it back through the grid's DataSource.
            DataSet dsTemp_usuarios = new DataSet();

            // The table's SELECT is supplied by the shared SQL layer rather than written here. The
            // columns it returns must match the data keys declared below.
            string sqlTemp = VelvoRia.SQLOrathor.Tablas.UserSG.GetSqlGrid();
            // The grid is passed by ref and "USERSG" is the table list given to the helper. The
            // false argument is an option whose meaning is not shown in this code.
            objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(
                ref objZalvovexWinGrid_Usuarios,
                sqlTemp,
                ref dsTemp_usuarios,
                false,
                ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(),
                new string[] { "USERSG" });
            // Event hookup on the helper must happen before the columns and combos below are set.
            this.objZalvovexGridSoloClass.inicializarEventos();

            #region Ancho visible. Ancho Máximo. Ancho Mínimo. Si son nullables o no. Si son editables o no. Si son visibles o no.
            //Tabla usuarios
            // Opciones generales
            #region Opciones generales
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERCOD", "Usuario", 100, 50, 140, 10, false, false, true, "Izquierda", 0);
            // Column order on screen follows the order of these calls. Keys that start with Boton
            // hold no data: RefrescarGrid and the toolbar handlers fill them with captions after
            // every load, insert or save.
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERPWD", "Password", 130, 50, 190, 15, false, false, true, "Izquierda", 0);
            // The Roles button column sits between password and name. Its cell is locked on new
            // rows by AfterRowInsert and unlocked after a successful Confirmar.
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("BotonRoles", "Roles", 90, 90, 90, 0, false, false, true, "Centro", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERNOM", "Nombre", 180, 50, 190, 30, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERMAIL", "E-mail", 120, 50, 160, 30, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERSMTP", "Serv. SMTP", 120, 50, 190, 50, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERSMTP", "Login SMTP", 120, 50, 726, 30, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERPWDSMT", "Password SMTP", 150, 50, 726, 30, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERESTADO", "Estado", 85, 50, 190, 1, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("BotonEmpresasPermitidas", "Empresas Permitidas", 130, 0, 200, 0, false, false, true, "Centro", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("BotonPromocionesPermitidas", "Promociones Permitidas", 160, 0, 200, 0, false, false, true, "Centro", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("BotonCentroCostosPermitidos", "Centro Costos Permitidas", 160, 0, 200, 0, false, false, true, "Centro", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("BotonObrasPermitidas", "Obras Permitidas", 130, 0, 200, 0, false, false, true, "Centro", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERSEGCRM", "Seg. CRM", 95, 95, 95, 1, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERIDIOMA", "Idioma", 95, 95, 95, 10, false, false, true, "Izquierda", 0);
            // Narrow button next to USERSEGCRM with no header text. Its cell is editable only
            // while USERSEGCRM holds "C" (see DeshabilitarBotonSegCRM and CellChange).
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("BotonSegCRM", string.Empty, 15, 15, 15, 0, false, false, true, "Centro", 0);


            #endregion Fin del pestaña de datos generales
            #endregion

            #region Deshabilitar Botones
            // The three toolbar buttons are handed to the helper's ListaBotonesADeshabilitar list.
            // What the helper does with them is decided inside it.
            this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Confirmar);
            this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Refrescar);
            this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_InsertarLinea);
            #endregion Deshabilitar Botones.


            // VALORES QUE SON SIEMPRE PARA CADA UNA DE LAS CLASES INDEPENDIENTEMENTE DE LOS RESTO SE OBTIENEN AQUI
          
            #region Codificación
            this.objZalvovexGridSoloClass.setColumnaCodificada("USERPWD", true);
            #endregion
            
            #region Combos
            // The allowed values for USERESTADO come from a fixed combo. AfterRowInsert sets new
            // rows to "A", which must be one of its values.
            this.objZalvovexGridSoloClass.setCombo("USERESTADO",
                VelvoRia.LogicaNegocio.Combos.CargarComboEstadoUser());
            // Each button column is set up in the same way: a plain button cell plus
            // setColumnaExterna with a column number. The Empresas column also turns off filters
            // and summaries.
            this.objZalvovexGridSoloClass.setBotonNormal("BotonRoles");
            this.objZalvovexGridSoloClass.setColumnaExterna("BotonRoles", true, 2);
            this.objZalvovexGridSoloClass.setPermitirFiltros("BotonEmpresasPermitidas", false);
            this.objZalvovexGridSoloClass.setPermitirSumarios("BotonEmpresasPermitidas", false);

            this.objZalvovexGridSoloClass.setBotonNormal("BotonEmpresasPermitidas");
            this.objZalvovexGridSoloClass.setColumnaExterna("BotonEmpresasPermitidas", true, 9);

            this.objZalvovexGridSoloClass.setBotonNormal("BotonPromocionesPermitidas");
            this.objZalvovexGridSoloClass.setColumnaExterna("BotonPromocionesPermitidas", true, 10);

            this.objZalvovexGridSoloClass.setBotonNormal("BotonCentroCostosPermitidos");
            this.objZalvovexGridSoloClass.setColumnaExterna("BotonCentroCostosPermitidos", true, 11);

            this.objZalvovexGridSoloClass.setBotonNormal("BotonObrasPermitidas");
            this.objZalvovexGridSoloClass.setColumnaExterna("BotonObrasPermitidas", true, 12);
            // USERSEGCRM stores codes such as "C" and "I". DeshabilitarBotonSegCRM and
            // ClickCellButton compare the stored code, while CellChange compares the displayed
            // text.
            this.objZalvovexGridSoloClass.setCombo("USERSEGCRM",
                VelvoRia.LogicaNegocio.Combos.CargarComboUserSegCRM());
            // The language combo is read from the database here. AfterRowInsert reads it again on
            // every insert to pick a default.
            this.objZalvovexGridSoloClass.setCombo("USERIDIOMA",
                VelvoRia.LogicaNegocio.Combos.CargarComboIdioma(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));

            this.objZalvovexGridSoloClass.setPermitirFiltros("BotonSegCRM", false);
            // Unlike the other button columns, the SegCRM column uses an edit-style button with a
            // search image instead of a normal button.
            this.objZalvovexGridSoloClass.setBotonEditar("BotonSegCRM", IxraRex.Imagenes.GetBotonBuscarConcreto());
            this.objZalvovexGridSoloClass.setColumnaExterna("BotonSegCRM", true, 14);

            #endregion sobre combos

            #region Comprobar Ficheros Permitidos del Usuario
            // generar un IdFormulario para su posterior comprobación
            this.objZalvovexGridSoloClass.IdFormulario = "0100009";
            // generar id grid para comprobación:
            // id del formulario + "-" + número del grid dentro del formulario
            this.objZalvovexWinGrid_Usuarios.Tag = "0100009" + "-" + "1";
            // IdGrid is copied from Tag, so the Tag must be set on the line before.
            this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_Usuarios.Tag.ToString();
            #endregion
            
            //saco todos los roles que se relaciona con el usuario logado
            bool permisoEncontrado = false;
            RolOrathor rol = null;
            // The roles are read for the logged-in user's name, not for the user selected in the
            // grid.
            roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // The loop stops at the first role that grants "0100009", so rol keeps that role after
            // the loop ends. If no role matches, rol is the last one read but is not used.
            for (int posicion = 0; posicion < roles.getSize() && !permisoEncontrado; posicion++)
            {
                rol = roles.getAt(posicion);
                permisoEncontrado = rol.tienePermisos("0100009");
            }
            if (permisoEncontrado)
            {
                // When no role grants the screen, IdRol is left unset on the helper.
                this.objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }


            // Loading must come last, after all column, combo and id settings, because
            // RefrescarGrid also writes captions and locks into the loaded rows.
            this.RefrescarGrid();
        }//inicializar control

        #endregion

        #region Core
        /// <summary>
        /// Devuelve el Core asociado a este formulario. Si el Core es nulo lo
        /// crea con la fábrica (el static method).
        /// </summary>
        /// <returns>Core del formulario listo para realizar peticiones</returns>
        private ICore GetCore()
        {
            // Lazy creation: the factory is called at most once per form instance.
            if (this.objCore == null)
            {
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }//if núcleo
            return this.objCore;
        }//GetCore
        #endregion
        #endregion

        #region Funciones Internas y Privadas
        /// <summary>
        /// Runs after every load, insert and save. For each row whose USERSEGCRM is not "C", it
        /// locks the SegCRM button cell, and when the value is empty it also writes "I". Rows
        /// holding "C" are left as they are, so a cell locked earlier is not unlocked here;
        /// CellChange does that.
        /// </summary>
        private void DeshabilitarBotonSegCRM()
        {
            for (int i = 0; i < this.objZalvovexWinGrid_Usuarios.Rows.Count; i++)
            {
                string valor = this.objZalvovexWinGrid_Usuarios.Rows[i].Cells["USERSEGCRM"].Value.ToString();
                // Example: a row with "C" keeps its button, a row with "I" is locked, and a row
                // with "" is locked and becomes "I".
                if (!valor.Equals("C"))
                {
                    this.objZalvovexWinGrid_Usuarios.Rows[i].Cells["BotonSegCRM"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    if (string.IsNullOrEmpty(valor))
                    {
                        this.objZalvovexWinGrid_Usuarios.Rows[i].Cells["USERSEGCRM"].Value = "I";
                    }
                }
            }
        }

        /// <summary>
        /// Reacts while the user edits USERSEGCRM, so the SegCRM button unlocks or locks as soon as
        /// the combo changes rather than waiting for a save.
        /// </summary>
        private void objZalvovexWinGrid_Usuarios_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("USERSEGCRM"))
            {
                string valor = this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERSEGCRM"].Text;
                // Compares the cell's display Text, not its stored value. Any text other than
                // "Configurable" locks the button.
                if (valor.Equals("Configurable"))
                {
                    this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["BotonSegCRM"].Activation
                        = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                else
                {
                    this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["BotonSegCRM"].Activation
                        = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }
        }

        /// <summary>
        /// Función que mira si ha habido cambios en los datos del Formulario; si los ha habido pregunta si se
        /// desean guardar y devuelve la respuesta.
        /// </summary>
        /// <param name="e">Permite cancelar dicha acción</param>
        /// <returns></returns>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            // The helper decides whether anything is pending. When nothing is, no dialog appears
            // and None is returned, which callers treat like No.
            if(!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                // The answer is stored in the form's DialogResult property and also returned. The
                // caption is the lower-cased title run through translation.
                DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"),Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }
            return DialogResult.None;
        }



        /// <summary>
        /// Refresca el contenido del grid sobre la base de datos y refresca los controles
        /// </summary>
        private void RefrescarGrid()
        {
            // Reloads from the database through the helper, which replaces the row set. The
            // captions below must then be written again because button columns hold no stored
            // values.
            this.objZalvovexGridSoloClass.RefrescarGrid();
            // Every row gets the same translated "Permisos" caption. The Roles caption is set
            // without translation.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_Usuarios.Rows)
            {
                row.Cells["BotonEmpresasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                row.Cells["BotonPromocionesPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                row.Cells["BotonCentroCostosPermitidos"].Value = Regionalizar.traducirTexto("Permisos");
                row.Cells["BotonObrasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                row.Cells["BotonRoles"].Value = "Roles";
            }
            this.DeshabilitarBotonSegCRM();
        }



        #endregion

        #region FUNCIONES DEL TOOLBAR DE FECHAS Y EL TOOLBAR PRINCIPAL

        /// <summary>
        /// Adds an empty row through the helper, clears any validation icon, and relabels every row
        /// so the new row's button cells show captions too.
        /// </summary>
        private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Defaults for the new row's state, CRM flag, language and Roles lock are set in
                // AfterRowInsert, not here.
                this.objZalvovexGridSoloClass.CrearFilaVacia();
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Usuarios, "");
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_Usuarios.Rows)
                {
                    row.Cells["BotonEmpresasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                    row.Cells["BotonPromocionesPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                    row.Cells["BotonCentroCostosPermitidos"].Value = Regionalizar.traducirTexto("Permisos");
                    row.Cells["BotonObrasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                    row.Cells["BotonRoles"].Value = "Roles";
                }
                // Re-running the lock over all rows also applies it to the new row. Its USERSEGCRM
                // is "I" when AfterRowInsert has run, so its SegCRM button is locked.
                this.DeshabilitarBotonSegCRM();
            }
            catch (GarlaVan.BrariTorException ex)
            {
                // Both catch blocks show the same exception form. The library exception is caught
                // first by its own type.
                Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex);
                form.ShowDialog();
            }//insertar línea
        }

        /// <summary>
        /// Saves only when validation passes. When it fails, the error text is already on the grid
        /// icon and nothing is sent to the database.
        /// </summary>
        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.ComprobacionesErrorProvider())
                {
                    // After this save, every row, including ones inserted in this session, is
                    // stored, so the loop below can unlock the Roles button that AfterRowInsert
                    // locked.
                    this.objZalvovexGridSoloClass.Confirmar();
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_Usuarios.Rows)
                    {
                        row.Cells["BotonEmpresasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                        row.Cells["BotonPromocionesPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                        row.Cells["BotonCentroCostosPermitidos"].Value = Regionalizar.traducirTexto("Permisos");
                        row.Cells["BotonObrasPermitidas"].Value = Regionalizar.traducirTexto("Permisos");
                        row.Cells["BotonRoles"].Value = "Roles";
                        // The Roles child form works with a saved user code, so new rows only get
                        // an active Roles button after a successful save.
                        row.Cells["BotonRoles"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    this.DeshabilitarBotonSegCRM();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                // Library error code 13 gets a fixed message about related data blocking a
                // deletion. Any other code shows the generic exception form.
                if (ex.GetCodigo() == 13)
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existen datos relacionados con el usuario que desea borrar", "Error", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
                }
                else
                {
                    Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex);
                form.ShowDialog();
            }
        }//confirmar


        /// <summary>
        /// Validation before any save, in three passes: required fields on the grid, duplicate
        /// USERCOD among grid rows, then a pass over the DataSet rows. Returns true and clears the
        /// icon only when all passes find nothing. Otherwise it puts the collected message on the
        /// icon and returns false.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            string cadena = "";
            bool registroExistente = false;
            int contadorRegistrosRepetidos = 0;
            int posicion = 0;
            int posicion2 = 0;
            DataSet conserieo;
            string v_femision = string.Empty;
            int contadorvariasveces = 0;
            int vecesColor = 0;

            #region comprobacion de que se han introducido usuario, password y nombre
            // posicion2 is the 1-based row number used in messages. A row that misses any of code,
            // password or name gets one "Error en Fila" header plus one line for each missing
            // field.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_Usuarios.Rows)
            {
                posicion2++;
                vecesColor = 0;
                // Only DBNull counts as missing, so a cell holding an empty string passes this
                // check.
                if (row.Cells["USERCOD"].Value == System.DBNull.Value || row.Cells["USERPWD"].Value == System.DBNull.Value
                    || row.Cells["USERNOM"].Value == System.DBNull.Value)
                {
                    vecesColor++;
                    cadena += "Error en Fila " + Convert.ToString(posicion2) + "\n";
                    if (row.Cells["USERCOD"].Value == System.DBNull.Value)
                    {
                        cadena += "   Error : Debe introducir usuario\n";
                    }
                    if (row.Cells["USERPWD"].Value == System.DBNull.Value)
                    {
                        cadena += "   Error : Debe introducir password\n";
                    }
                    if (row.Cells["USERNOM"].Value == System.DBNull.Value)
                    {
                        cadena += "   Error : Debe introducir nombre de usuario\n";
                    }
                }
            }
            #endregion

            #region Comprobación de Duplicidades en BD


            #region De Filas sin Guardar
            // Duplicate check by code: each row with a code is compared with every row, itself
            // included. The comparison ignores case and surrounding spaces, and a second match
            // marks a duplicate.
            posicion2 = 0;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_Usuarios.Rows)
            {
                if (row.Cells["USERCOD"].Value != System.DBNull.Value)
                {
                    v_femision = row.Cells["USERCOD"].Text;
                    // Once a duplicate has been reported, registroExistente stays true and the
                    // inner scan is skipped for the remaining rows, so only the first duplicate
                    // found is listed.
                    if (!registroExistente)
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row2 in this.objZalvovexWinGrid_Usuarios.Rows)
                        {
                            posicion2++;
                            // Example: codes "ANA", "BOB", " ana". For row 1, the inner scan
                            // matches row 1 (count 1) and row 3 (count 2), so the message says
                            // "Error en Fila 3".
                            if (row2.Cells["USERCOD"].Text.ToUpper().Trim() == v_femision.ToUpper().Trim())
                            {
                                contadorvariasveces++;
                                if (contadorvariasveces > 1)
                                {
                                    cadena += "Error en Fila " + Convert.ToString(posicion2) + "\n";
                                    cadena += "   Error : Registro Duplicado \n";
                                    registroExistente = true;
                                }
                            }
                        }
                    }
                    // Both counters are reset only for rows that have a code, before the next
                    // outer row.
                    contadorvariasveces = 0;
                    posicion2 = 0;
                }
            }
            #endregion
            // The DataSet pass runs only when the first two passes found nothing, so the error
            // icon shows either field and duplicate errors or the DataSet result, never both.
            if (cadena.Equals(""))
            {
                // The grid's DataSource is the DataSet the helper filled. Only its first table is
                // checked.
                conserieo = (DataSet)objZalvovexWinGrid_Usuarios.DataSource;

                #region Del Grid Contra El DataSet

                posicion2 = 0;
               
                // Deleted rows are skipped on both sides, and posicion2 and posicion count only
                // non-deleted rows. The check posicion2 != posicion therefore keeps a row from
                // matching itself.
                foreach (DataRow fila in conserieo.Tables[0].Rows)
                {
                    if (fila.RowState != DataRowState.Deleted)
                    {
                        posicion = 0;
                        foreach (DataRow fila2 in conserieo.Tables[0].Rows)
                        {
                            if (fila2.RowState != DataRowState.Deleted)
                            {
                                registroExistente = false;
                                // When both rows have no USERCOD, they count as repeated if
                                // password and name also match after trimming trailing spaces.
                                if ((fila["USERCOD"] == DBNull.Value) && (fila2["USERCOD"] == DBNull.Value))
                                {
                                    if (posicion2 != posicion && fila["USERCOD"] == DBNull.Value
                                        && Convert.ToString(fila["USERPWD"]).TrimEnd() == Convert.ToString(fila2["USERPWD"]).TrimEnd()
                                        && Convert.ToString(fila["USERCOD"]).TrimEnd() == Convert.ToString(fila2["USERCOD"]).TrimEnd()
                                        && Convert.ToString(fila["USERNOM"]).TrimEnd() == Convert.ToString(fila2["USERNOM"]).TrimEnd())
                                    {
                                        registroExistente = true;
                                    }
                                }
                                else if (fila["USERCOD"] != DBNull.Value && fila2["USERCOD"] != DBNull.Value)
                                {
                                    if (posicion2 != posicion && fila["USERCOD"] == DBNull.Value
                                        && Convert.ToString(fila["USERPWD"]).TrimEnd() == Convert.ToString(fila2["USERPWD"]).TrimEnd()
                                        && Convert.ToString(fila["USERCOD"]).TrimEnd() == Convert.ToString(fila2["USERCOD"]).TrimEnd()
                                        && Convert.ToString(fila["USERNOM"]).TrimEnd() == Convert.ToString(fila2["USERNOM"]).TrimEnd())
                                    {
                                        registroExistente = true;
                                    }
                                }
                                // Each outer row adds at most one to the counter, because the
                                // inner loop breaks at its first match.
                                if (registroExistente)
                                {
                                    contadorRegistrosRepetidos++;
                                    break;
                                }
                                // The break above happens before this increment, which is harmless
                                // since the inner loop ends there.
                                posicion++;
                            }
                        }
                        posicion2++;
                    }
                }
                
                #endregion

                // Any repeat found in the DataSet pass rejects the save with the fixed message
                // below.
                if (contadorRegistrosRepetidos > 0)
                {
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Usuarios, "Ha introducido " + Convert.ToString(contadorRegistrosRepetidos) + " registros con un rango de números donde algún número dentro de ese rango coindice con algún número dentro de un rango existente que tiene igual domiciliación, es el mismo tipo de documento y tiene igual serie.\nLos rangos de dichos registros han sido borrados, debera usted introducirlos correctamente");
                    return false;
                }
                else
                {
                    // The success path also clears an icon left by an earlier failed validation.
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Usuarios, "");
                    return true;
                }
            }
            else
            {
                // The message built in the first two passes is shown as is, one "Error en Fila"
                // block per problem found.
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Usuarios, cadena);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Cancel does nothing. No, or no pending changes, reloads and discards edits. Yes saves
        /// first. If validation fails, the grid is neither saved nor reloaded. If Confirmar throws,
        /// the error is shown and the grid is not reloaded, so the unsaved edits are kept.
        /// </summary>
        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            //Preguntar si guardar cambios
            DialogResult dr = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            // The Yes path saves before reloading so the confirmed edits are what gets loaded
            // back.
            if (dr == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    try
                    {
                        this.objZalvovexGridSoloClass.Confirmar();
                    }
                    catch (GarlaVan.BrariTorException ex)
                    {
                        if (ex.GetCodigo() == 13)
                        {
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existen datos relacionados con el usuario que desea borrar", "Error", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
                        }
                        else
                        {
                            Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex);
                            form.ShowDialog();
                        }
                        // Returning here skips the reload, so the rows that failed to save stay in
                        // the grid for correction.
                        return;
                    }
                    catch (Exception ex)
                    {
                        Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex);
                        form.ShowDialog();
                        return;
                    }

                    // Reload and icon clearing happen only after a save without an exception.
                    this.RefrescarGrid();
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Usuarios, "");
                }
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {
                // None means nothing was pending, so the reload only reads fresh data. No throws
                // away pending edits.
                this.RefrescarGrid();
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Usuarios, "");
            }
        }

        /// <summary>
        /// Routes a click on any button cell by column key. The SegCRM button opens its dialog only
        /// for rows whose stored USERSEGCRM is "C". All other buttons need a non-empty user code
        /// and open a modal child form for that code.
        /// </summary>
        private void objZalvovexWinGrid_Usuarios_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            string c_usuario = string.Empty;

            if (e.Cell.Column.Key.ToUpper().Equals("BOTONSEGCRM"))
            {
                // Reads the stored code, not the display text, unlike CellChange.
                string valor = this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERSEGCRM"].Value.ToString();
                if (valor.Equals("C"))
                {
                    string user = this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Value.ToString().Trim();
                    FormSegCRM formCRM = new FormSegCRM(user);
                    formCRM.ShowDialog();
                }
            }
            else
            {
                // The code is read from the cell's Text and trimmed, so a code made only of spaces
                // counts as empty and shows the "Ingrese el usuario" message instead.
                if (this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim() != string.Empty)
                {
                    if (e.Cell.Column.Key.ToUpper().Equals("BOTONEMPRESASPERMITIDAS"))
                    {
                        c_usuario = this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();
                        FormEmpresasPermitidas form = new FormEmpresasPermitidas(c_usuario);
                        form.ShowDialog();
                    }
                    else
                    {
                        if (e.Cell.Column.Key.ToUpper().Equals("BOTONCENTROCOSTOSPERMITIDOS"))
                        {
                            c_usuario = this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();
                            FormCentroCostosPermitidos form = new FormCentroCostosPermitidos(c_usuario);
                            form.ShowDialog();
                        }
                        else
                        {
                            if (e.Cell.Column.Key.ToUpper().Equals("BOTONOBRASPERMITIDAS"))
                            {
                                c_usuario = this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();
                                FormObrasPermitidas form = new FormObrasPermitidas(c_usuario);
                                form.ShowDialog();
                            }
                            else
                            {
                                if (e.Cell.Column.Key.ToUpper().Equals("BOTONPROMOCIONESPERMITIDAS"))
                                {
                                    c_usuario = this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();
                                    FormPromocionesPermitidas form = new FormPromocionesPermitidas(c_usuario);
                                    form.ShowDialog();
                                }
                                else
                                {
                                    // A click on a button column not named here does nothing.
                                    if (e.Cell.Column.Key.ToUpper().Equals("BOTONROLES"))
                                    {
                                        c_usuario = this.objZalvovexWinGrid_Usuarios.Rows[e.Cell.Row.Index].Cells["USERCOD"].Text.Trim();
                                        FormSegRoles form = new FormSegRoles(c_usuario);
                                        form.ShowDialog();
                                    }
                                }//promociones permitidas
                            }//obras permitidas
                        }//centro costos permitidos
                    }//empresas permitidas
                }
                else
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Ingrese el usuario ", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
        }

        #endregion

        #region FUNCIONES DEL FORMULARIO

        private void FormUsuarios_Closed(object sender, System.EventArgs e)
        {
            // Releases this form's registration in the security module, keyed by the form's Name.
            ORATHOR.Comunicacion.ModuloSeguridad.LiberarReferencias(this.Name);
        }

        private void objZalvovexWinGrid_Usuarios_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // After any cell edit, the active row's GRUPCOD value, when not null, is upper-cased
            // and the helper's external columns are refreshed.
            if (this.objZalvovexWinGrid_Usuarios.ActiveRow != null && this.objZalvovexWinGrid_Usuarios.ActiveRow.Cells["GRUPCOD"].Value != System.DBNull.Value)
            {
                this.objZalvovexWinGrid_Usuarios.ActiveRow.Cells["GRUPCOD"].Value = this.objZalvovexWinGrid_Usuarios.ActiveRow.Cells["GRUPCOD"].Value.ToString().ToUpper();

                this.objZalvovexGridSoloClass.RefrescarColumnasExternas();
            }
        }

        /// <summary>
        /// Yes saves before closing. If validation fails, the close is cancelled and the form is
        /// reactivated. If Confirmar throws, the error is shown and the close is cancelled.
        /// Cancel keeps the form open. No, or nothing pending, lets it close.
        /// </summary>
        private void FormUsuarios_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Mira si hay cambios preguntando e incluso cancelando el cierre.
            DialogResult dr = VerificarSiHayCambios(e);
            // Yes runs the same validate-then-save sequence as Confirmar. Any failure sets
            // e.Cancel and calls Activate so the user stays on the form.
            if (dr == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    try
                    {

                        this.objZalvovexGridSoloClass.Confirmar();
                    }
                    catch (GarlaVan.BrariTorException ex)
                    {
                        if (ex.GetCodigo() == 13)
                        {
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existen datos relacionados con el usuario que desea borrar", "Error", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);

                        }
                        else
                        {
                            Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex);
                            form.ShowDialog();
                        }
                        // Both error paths cancel the close, so edits that failed to save are not
                        // lost.
                        this.Activate();
                        e.Cancel = true;
                    }
                    catch (Exception ex)
                    {
                        Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex);
                        form.ShowDialog();
                        this.Activate();
                        e.Cancel = true;
                    }
                }
                else
                {
                    this.Activate();
                    e.Cancel = true;
                    // This return is the last step of the method, so it has no further effect.
                    return;
                }
            }
            else if (dr == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }//closing

        private void objZalvovexWinGrid_Usuarios_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            // Deleting rows clears any earlier validation icon. Validation runs again on the next
            // save.
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Usuarios, "");
        }

        private void objZalvovexWinGrid_Usuarios_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Defaults for a new user are state "A" and CRM flag "I". With "I",
            // DeshabilitarBotonSegCRM locks the SegCRM button.
            e.Row.Cells["USERESTADO"].Value = "A";
            e.Row.Cells["USERSEGCRM"].Value = "I";
            Infragistics.Win.ValueList listValueUserIdioma
                = VelvoRia.LogicaNegocio.Combos.CargarComboIdioma(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            // If the language list is empty, USERIDIOMA is left unset. Otherwise the first item's
            // stored value is used.
            if (listValueUserIdioma.ValueListItems.Count > 0)
            {
                e.Row.Cells["USERIDIOMA"].Value = listValueUserIdioma.ValueListItems[0].DataValue;
            }
            // The Roles button stays locked until Confirmar saves the row and unlocks it.
            e.Row.Cells["BotonRoles"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        }
        #endregion

        public void setScreenId()
        {
            // Builds the screen identifier from the module code "01" and the screen id "0100009",
            // which must match the id used for translation, role lookup and the grid id.
            VelvoRia.WinForms.Util.ScreenId screen = new VelvoRia.WinForms.Util.ScreenId("01"
                    , "0100009");
            // The identifier is appended to the already translated title through string
            // concatenation.
            this.Text = this.Text + screen;
        }
    }
}

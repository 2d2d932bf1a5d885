/*
 * Shows a grid of pending clients for the logged-in user, filtered by an entry date and a
 * next-management date. On load the entry date is cleared and the next-management date is set to
 * the last second of today. The Buscar button or F5 runs buscar. That builds the SQL from both
 * dates, fills a DataSet and rebuilds the grid wrapper with columns, formats, lookup columns and
 * the role taken from the user's roles. Double-clicking a row that has a client code opens the
 * clients form on that client. Escape or Cancelar closes the form, and closing releases its
 * reference in the communication module.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using VelvoRia.Core.Seguridad;
using ORATHOR.ModuloCRM.CRM;
using ORATHOR.Comunicacion;
using VelvoRia.Core;

using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using WelriTor;
using Zalvovex.WinForms.Util;


namespace ORATHOR.ModuloCRM.CRM
{
    
    public class FormPendientes : FormKey, IScreenId
    {
        private System.Windows.Forms.Panel Panel_FechaProximaGestion;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditor_FechaEntrada;
        private ZalvovexLabel objZalvovexLabel_FechaEntrada;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditor_FechaProximaGestion;
        private ZalvovexLabel objZalvovexLabel_FechaProximaGestion;
        private ZalvovexButton objZalvovexButton_Buscar;
        private System.ComponentModel.Container components;
        public ZalvovexWinGrid objZalvovexWinGrid_Pendientes;
        private ZalvovexButton objZalvovexButtonCancelar;

        /// <summary>
        /// Refilled from the core on every search.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and then reused by later searches.
        /// </summary>
        private VelvoRia.Core.ICore objCore;
        /// <summary>
        /// Stays null until the first search, so double-clicks on the grid do nothing before that.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClass;

        #region Constructor y destructor
        /// <summary>
        /// The controls must exist before the title is set, translated and suffixed, so setScreenId
        /// runs last and appends the screen id to whatever title is in place by then.
        /// </summary>
        public FormPendientes()
        {
            InitializeComponent();
            InitializeForm();
            Regionalizar.recorrerControles((Control)this, "140002", DatosUser.Idioma);
            setScreenId();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPendientes));
            this.Panel_FechaProximaGestion = new System.Windows.Forms.Panel();
            this.objZalvovexDateTimeEditor_FechaEntrada = new ZalvovexDateTimeEditor();
            this.objZalvovexLabel_FechaEntrada = new ZalvovexLabel();
            this.objZalvovexDateTimeEditor_FechaProximaGestion = new ZalvovexDateTimeEditor();
            this.objZalvovexLabel_FechaProximaGestion = new ZalvovexLabel();
            this.objZalvovexButton_Buscar = new ZalvovexButton();
            this.objZalvovexWinGrid_Pendientes = new ZalvovexWinGrid();
            this.objZalvovexButtonCancelar = new ZalvovexButton();
            this.Panel_FechaProximaGestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaProximaGestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Pendientes)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_FechaProximaGestion
            // 
            this.Panel_FechaProximaGestion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_FechaProximaGestion.Controls.Add(this.objZalvovexDateTimeEditor_FechaEntrada);
            this.Panel_FechaProximaGestion.Controls.Add(this.objZalvovexLabel_FechaEntrada);
            this.Panel_FechaProximaGestion.Controls.Add(this.objZalvovexDateTimeEditor_FechaProximaGestion);
            this.Panel_FechaProximaGestion.Controls.Add(this.objZalvovexLabel_FechaProximaGestion);
            this.Panel_FechaProximaGestion.Location = new System.Drawing.Point(7, 8);
            this.Panel_FechaProximaGestion.Name = "Panel_FechaProximaGestion";
            this.Panel_FechaProximaGestion.Size = new System.Drawing.Size(435, 30);
            this.Panel_FechaProximaGestion.TabIndex = 0;
            // 
            // objZalvovexDateTimeEditor_FechaEntrada
            // 
            this.objZalvovexDateTimeEditor_FechaEntrada.Clave = false;
            this.objZalvovexDateTimeEditor_FechaEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditor_FechaEntrada.Location = new System.Drawing.Point(104, 5);
            this.objZalvovexDateTimeEditor_FechaEntrada.MaskInput = "";
            this.objZalvovexDateTimeEditor_FechaEntrada.ModificableDiseño = true;
            this.objZalvovexDateTimeEditor_FechaEntrada.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditor_FechaEntrada.ModificableVisible = true;
            this.objZalvovexDateTimeEditor_FechaEntrada.Name = "objZalvovexDateTimeEditor_FechaEntrada";
            this.objZalvovexDateTimeEditor_FechaEntrada.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditor_FechaEntrada.Size = new System.Drawing.Size(94, 21);
            this.objZalvovexDateTimeEditor_FechaEntrada.SoloLectura = false;
            this.objZalvovexDateTimeEditor_FechaEntrada.TabIndex = 1;
            // 
            // objZalvovexLabel_FechaEntrada
            // 
            this.objZalvovexLabel_FechaEntrada.Clave = false;
            this.objZalvovexLabel_FechaEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_FechaEntrada.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexLabel_FechaEntrada.ModificableDiseño = true;
            this.objZalvovexLabel_FechaEntrada.ModificableHabilitado = true;
            this.objZalvovexLabel_FechaEntrada.ModificableVisible = true;
            this.objZalvovexLabel_FechaEntrada.Name = "objZalvovexLabel_FechaEntrada";
            this.objZalvovexLabel_FechaEntrada.ZalvovexVisible = true;
            this.objZalvovexLabel_FechaEntrada.Size = new System.Drawing.Size(96, 13);
            this.objZalvovexLabel_FechaEntrada.SoloLectura = false;
            this.objZalvovexLabel_FechaEntrada.TabIndex = 0;
            this.objZalvovexLabel_FechaEntrada.Text = "Fecha de Entrada";
            // 
            // objZalvovexDateTimeEditor_FechaProximaGestion
            // 
            this.objZalvovexDateTimeEditor_FechaProximaGestion.Clave = false;
            this.objZalvovexDateTimeEditor_FechaProximaGestion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditor_FechaProximaGestion.Location = new System.Drawing.Point(333, 5);
            this.objZalvovexDateTimeEditor_FechaProximaGestion.MaskInput = "";
            this.objZalvovexDateTimeEditor_FechaProximaGestion.ModificableDiseño = true;
            this.objZalvovexDateTimeEditor_FechaProximaGestion.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditor_FechaProximaGestion.ModificableVisible = true;
            this.objZalvovexDateTimeEditor_FechaProximaGestion.Name = "objZalvovexDateTimeEditor_FechaProximaGestion";
            this.objZalvovexDateTimeEditor_FechaProximaGestion.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditor_FechaProximaGestion.Size = new System.Drawing.Size(91, 21);
            this.objZalvovexDateTimeEditor_FechaProximaGestion.SoloLectura = false;
            this.objZalvovexDateTimeEditor_FechaProximaGestion.TabIndex = 3;
            // 
            // objZalvovexLabel_FechaProximaGestion
            // 
            this.objZalvovexLabel_FechaProximaGestion.Clave = false;
            this.objZalvovexLabel_FechaProximaGestion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_FechaProximaGestion.Location = new System.Drawing.Point(208, 9);
            this.objZalvovexLabel_FechaProximaGestion.ModificableDiseño = true;
            this.objZalvovexLabel_FechaProximaGestion.ModificableHabilitado = true;
            this.objZalvovexLabel_FechaProximaGestion.ModificableVisible = true;
            this.objZalvovexLabel_FechaProximaGestion.Name = "objZalvovexLabel_FechaProximaGestion";
            this.objZalvovexLabel_FechaProximaGestion.ZalvovexVisible = true;
            this.objZalvovexLabel_FechaProximaGestion.Size = new System.Drawing.Size(124, 13);
            this.objZalvovexLabel_FechaProximaGestion.SoloLectura = false;
            this.objZalvovexLabel_FechaProximaGestion.TabIndex = 2;
            this.objZalvovexLabel_FechaProximaGestion.Text = "Fecha Próxima Gestión";
            // 
            // objZalvovexButton_Buscar
            // 
            this.objZalvovexButton_Buscar.Clave = false;
            this.objZalvovexButton_Buscar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Buscar.Location = new System.Drawing.Point(449, 13);
            this.objZalvovexButton_Buscar.ModificableDiseño = true;
            this.objZalvovexButton_Buscar.ModificableHabilitado = true;
            this.objZalvovexButton_Buscar.ModificableVisible = true;
            this.objZalvovexButton_Buscar.Name = "objZalvovexButton_Buscar";
            this.objZalvovexButton_Buscar.ZalvovexVisible = true;
            this.objZalvovexButton_Buscar.Size = new System.Drawing.Size(91, 23);
            this.objZalvovexButton_Buscar.SoloLectura = false;
            this.objZalvovexButton_Buscar.TabIndex = 1;
            this.objZalvovexButton_Buscar.Text = "Buscar [F5]";
            this.objZalvovexButton_Buscar.Click += new System.EventHandler(this.objZalvovexButton_Buscar_Click);
            // 
            // objZalvovexWinGrid_Pendientes
            // 
            this.objZalvovexWinGrid_Pendientes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Pendientes.Clave = false;
            this.objZalvovexWinGrid_Pendientes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Pendientes.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexWinGrid_Pendientes.ModificableDiseño = true;
            this.objZalvovexWinGrid_Pendientes.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Pendientes.ModificableVisible = true;
            this.objZalvovexWinGrid_Pendientes.Name = "objZalvovexWinGrid_Pendientes";
            this.objZalvovexWinGrid_Pendientes.ZalvovexVisible = true;
            this.objZalvovexWinGrid_Pendientes.Size = new System.Drawing.Size(997, 587);
            this.objZalvovexWinGrid_Pendientes.SoloLectura = false;
            this.objZalvovexWinGrid_Pendientes.TabIndex = 2;
            this.objZalvovexWinGrid_Pendientes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Pendientes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objZalvovexWinGrid_Pendientes_MouseDown);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(902, 13);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 5;
            this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // FormPendientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1012, 642);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.Controls.Add(this.Panel_FechaProximaGestion);
            this.Controls.Add(this.objZalvovexButton_Buscar);
            this.Controls.Add(this.objZalvovexWinGrid_Pendientes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPendientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ofertas Pendientes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.FormPendientes_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPendientes_KeyDown);
            this.Load += new System.EventHandler(this.FormPendientes_Load);
            this.Panel_FechaProximaGestion.ResumeLayout(false);
            this.Panel_FechaProximaGestion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaProximaGestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Pendientes)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region InitializeForm
        private void InitializeForm()
        {
            // Replaces the designer title "Ofertas Pendientes".
            this.Text = "Clientes Pendientes";
        }
        #endregion

        /// <summary>
        /// Realiza la consulta para recuperar los datos del grid
        /// </summary>
        public void buscar()
        {
            DateTime fechaEntrada;
            DateTime fechaProximaGestion;

            // An empty entry date is sent as 1 January of year 1, the earliest DateTime date. The
            // load handler clears this field, so the first search takes this branch unless the
            // user picks a date.
            if (objZalvovexDateTimeEditor_FechaEntrada.Value == null)
            {
                fechaEntrada = new DateTime(1, 1, 1);
            }
            else
                fechaEntrada = objZalvovexDateTimeEditor_FechaEntrada.DateTime;


            // An empty next-management date is sent as 31 December 9999, the latest DateTime date.
            if (objZalvovexDateTimeEditor_FechaProximaGestion.Value == null)
            {
                fechaProximaGestion = new DateTime(9999, 12, 31);
            }
            else
                fechaProximaGestion = objZalvovexDateTimeEditor_FechaProximaGestion.DateTime;

            // The query depends on the current user's name as well as the two dates.
            string sql = Net14ClientesCab.GetSQLClientesPendientes(BrariTor.DatosUserGeneral.Nombre, fechaEntrada, fechaProximaGestion, BBDDOrathor.GetConexionPrincipal());

            DataSet objDSPendientes = new DataSet();
            BBDDOrathor.GetConexionPrincipal().CargarDataSet(objDSPendientes, sql);


            // Each search builds a new wrapper over the freshly loaded DataSet and replaces the
            // previous one, with row deletion turned off.
            objZalvovexGridClass = new Zalvovex.Interfaces.ZalvovexGridClass(ref objZalvovexWinGrid_Pendientes, ref objDSPendientes, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "" });
            objZalvovexGridClass.setPermitirBorradoFilas(false);

            objZalvovexGridClass.InsertarColumnaGrid("ClientesCodigo", "C. Cliente", 60, 5, 1000, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("ClientesNombreEmpresa", "Empresa", 230, 5, 1000, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("UsuariosCodigo", "C. Comercial", 60, 5, 1000, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("ClientesFechaProxContacto", "Prox. Contacto", 150, 5, 1000, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("UsuariosNombre", "Comercial", 100, 5, 1000, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("ClientesImporte", "Importe", 90, 5, 1000, 5, false, true, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("ClientesEstado", "C. Estado", 80, 5, 1000, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("DescripcionEstado", "Estado", 170, 5, 1000, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("ClientesPrioridad", "Prioridad", 120, 5, 1000, 5, false, true, true, "Izquierda", 0);

            objZalvovexGridClass.InsertarColumnaGrid("ClientesPais", "Pais", 100, 5, 1000, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("ClientesProvincia", "Provincia", 100, 5, 1000, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("PorcentajeAproximacionCierre", "% Aprox. Cierre", 135, 5, 1000, 5, false, true, true, "Derecha", 0);

            // The form id matches the one used for translation, the permission check and the
            // screen id, and the grid is identified as "140002-1".
            objZalvovexGridClass.IdFormulario = "140002";
            objZalvovexWinGrid_Pendientes.Tag = "140002-1";
            objZalvovexGridClass.IdGrid = objZalvovexWinGrid_Pendientes.Tag.ToString();

            bool tienePermiso = false;

            Rol objRol = null;

            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

            // The loop stops at the first role whose tienePermisos("140002") returns true, so
            // objRol is that role. If no role grants it, IdRol is left unset. An empty role list
            // skips the loop entirely.
            for (int i = 0; (i < roles.getSize()) && (!tienePermiso); i++)
            {
                objRol = ((RolOrathor)roles.getAt(i));
                tienePermiso = objRol.tienePermisos("140002");
            }
            if (tienePermiso)
                objZalvovexGridClass.IdRol = objRol.Codigo;

            // Marks the amount column as currency and the next-contact column as date and time.
            objZalvovexGridClass.setMoneda("ClientesImporte");
            objZalvovexGridClass.setFechaHora("ClientesFechaProxContacto");

            // UsuariosNombre is a lookup column: the call passes field Usernom and source Usersg,
            // and pairs the key Usercod with the grid column UsuariosCodigo.
            objZalvovexGridClass.setColumnaExterna("UsuariosNombre", true, 5);
            ArrayList arrayAux = new ArrayList();
            ArrayList arrayAux1 = new ArrayList();
            arrayAux.Add("Usercod");
            arrayAux1.Add("UsuariosCodigo");
            objZalvovexGridClass.setParametrosColExterna("UsuariosNombre", "Usernom", "Usersg", arrayAux, arrayAux1);

            // DescripcionEstado is set up the same way, pairing CodigoEstado with ClientesEstado
            // against Net14Estados.
            objZalvovexGridClass.setColumnaExterna("DescripcionEstado", true, 8);
            ArrayList arrayAux2 = new ArrayList();
            ArrayList arrayAux3 = new ArrayList();
            arrayAux2.Add("CodigoEstado");
            arrayAux3.Add("ClientesEstado");
            objZalvovexGridClass.setParametrosColExterna("DescripcionEstado", "Descripcion ", "Net14Estados", arrayAux2, arrayAux3);


            // Applies all of the settings above to the grid.
            objZalvovexGridClass.RefrescarGrid();              

        }

        /// <summary>
        /// Creates the core lazily so that only a search needs it.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        private void FormPendientes_Load(object sender, EventArgs e)
        {
            // Leaves the entry date empty so the first search uses the year-1 lower date.
            objZalvovexDateTimeEditor_FechaEntrada.Value = DBNull.Value;
            // Today at midnight plus 23 hours, 59 minutes and 59 seconds gives today at 23:59:59,
            // so contacts due at any time today fall before the default upper date.
            objZalvovexDateTimeEditor_FechaProximaGestion.DateTime = DateTime.Today;
            objZalvovexDateTimeEditor_FechaProximaGestion.DateTime = objZalvovexDateTimeEditor_FechaProximaGestion.DateTime.AddHours(23);
            objZalvovexDateTimeEditor_FechaProximaGestion.DateTime = objZalvovexDateTimeEditor_FechaProximaGestion.DateTime.AddMinutes(59);
            objZalvovexDateTimeEditor_FechaProximaGestion.DateTime = objZalvovexDateTimeEditor_FechaProximaGestion.DateTime.AddSeconds(59);
            
        }

        private void objZalvovexButton_Buscar_Click(object sender, System.EventArgs e)
        {
            buscar();
        }

        private void FormPendientes_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is also handled by the Escape override; marking it handled stops further
            // processing of the key here.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                e.Handled = true;
            }
        }

        private void objZalvovexWinGrid_Pendientes_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // All conditions must hold: a double click, a search already done, the wrapper
            // reporting a cell double-click, an active cell, and a non-null client code in the
            // active row.
            if (e.Clicks == 2 && objZalvovexGridClass != null && objZalvovexGridClass.getDobleClickEnCelda() &&
                    this.objZalvovexWinGrid_Pendientes.ActiveCell != null &&
                    this.objZalvovexWinGrid_Pendientes.ActiveRow.Cells["ClientesCodigo"].Value != DBNull.Value)
            {
                ((Form)ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormClientes()).Show();
                ((Form)ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormClientes()).Activate();
                // The client code is converted to long and handed to the clients form, which was
                // just shown and activated.
                ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormClientes().cargarFormPrincipaldesdeFormInforme(Convert.ToInt64(this.objZalvovexWinGrid_Pendientes.ActiveRow.Cells["ClientesCodigo"].Value));
            }
        }


        private void FormPendientes_Closed(object sender, EventArgs e)
        {
            // Releases this form's reference using its Name, "FormPendientes".
            ORATHOR.Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Se hace la llamada al botón de buscar.
        /// </summary>
        protected override bool F5()
        {
            // Searches only when the button is visible and enabled, yet returns true in every
            // case.
            if (objZalvovexButton_Buscar.Visible && objZalvovexButton_Buscar.Enabled)
                this.objZalvovexButton_Buscar_Click(null, null);
            return true;
            
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("14", "140002");
            // Appends the screen id's string form to the current title.
            this.Text += objScreenId;
        }

        protected override bool Escape()
        {
            this.Close();
            return true;
        }

        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

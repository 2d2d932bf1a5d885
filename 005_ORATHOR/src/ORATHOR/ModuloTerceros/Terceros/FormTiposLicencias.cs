/*
 * Provides a window for adding, editing and deleting licence types in a two-column grid of code
 * and description. The grid is loaded and saved through a ZalvovexGridSoloClass wrapper built from
 * the Net03TiposLicencia SQL and the main database connection. Before any save,
 * ComprobacionesErrorProvider checks for empty cells and repeated codes and reports them on the
 * grid's error icon. Refreshing or closing with unsaved changes asks whether to save: Yes saves
 * only if the checks pass, and Cancel keeps the form as it is. On open, the wrapper's role is set
 * from the first of the user's roles that has permission for screen 0300022.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using WelriTor;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloTerceros.Terceros
{
    public class FormTiposLicencias : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region (0000-1305) Variables permanentes

        private System.ComponentModel.IContainer components;
        private ZalvovexButton objZalvovexButton_Refrescar;
        private ZalvovexButton objZalvovexButton_Confirmar;
        private ZalvovexButton objZalvovexButton_InsertarLinea;
        private ZalvovexWinGrid objZalvovexWinGridTiposLicencias;
        private ErrorProvider objErrorProviderGrid;
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private ToolTip toolTip1;
        /// <summary>
        /// User's roles, read once in InitializeForm to choose the role passed to the grid wrapper.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        private ICore objCore;

        #endregion
        
        #region (1306-1501) Destructura de la form

        /// <summary>
        /// Standard designer disposal; the error provider and tooltip are owned by components and
        /// are released with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButton_Refrescar = new ZalvovexButton();
            this.objZalvovexButton_Confirmar = new ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new ZalvovexButton();
            this.objZalvovexWinGridTiposLicencias = new ZalvovexWinGrid();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTiposLicencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 8);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 18;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 8);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 19;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Clave = false;
            this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.ZalvovexVisible = true;
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 17;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objZalvovexWinGridTiposLicencias
            // 
            this.objZalvovexWinGridTiposLicencias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTiposLicencias.Clave = false;
            this.objZalvovexWinGridTiposLicencias.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridTiposLicencias.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridTiposLicencias.ModificableDiseño = true;
            this.objZalvovexWinGridTiposLicencias.ModificableHabilitado = true;
            this.objZalvovexWinGridTiposLicencias.ModificableVisible = false;
            this.objZalvovexWinGridTiposLicencias.Name = "objZalvovexWinGridTiposLicencias";
            this.objZalvovexWinGridTiposLicencias.ZalvovexVisible = true;
            this.objZalvovexWinGridTiposLicencias.Size = new System.Drawing.Size(320, 296);
            this.objZalvovexWinGridTiposLicencias.SoloLectura = false;
            this.objZalvovexWinGridTiposLicencias.TabIndex = 16;
            this.objZalvovexWinGridTiposLicencias.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridTiposLicencias.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGridTiposLicencias_AfterRowsDeleted);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.BlinkRate = 300;
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 0;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.ShowAlways = true;
            // 
            // FormTiposLicencias
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 357);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGridTiposLicencias);
            this.Name = "FormTiposLicencias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "A/B/C/M Tipos de licencias";
            this.Closed += new System.EventHandler(this.FormTiposLicencias_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTiposLicencias_Closing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTiposLicencias_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTiposLicencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);

        }

        /**
         * Constructora de la clase.
         */
        public FormTiposLicencias()
        {
            // Controls must exist before InitializeForm sets their images, error icon and grid
            // bindings.
            InitializeComponent();
            this.InitializeForm();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0300022",
                DatosUser.Idioma);
            // Runs after the regionalisation pass, so the screen identifier is appended to the
            // title text that pass leaves.
            this.setScreenId();

        }

        /**
         * Función encargada de realizar la inicialización de la pantalla.
         */
        private void InitializeForm()
        {
            // Main connection the grid wrapper uses to run the licence-type SQL.
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            //Establecemos la imagen del botón
            this.objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            this.objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();

            //Inicialización del error provider
            this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGridTiposLicencias, ErrorIconAlignment.TopRight);
            this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGridTiposLicencias, 2);


            // Inicialización del grid.
            DataSet objDataSet = new DataSet();
            string stSQLCompleto = Net03TiposLicencia.GetSQLCompleto();
            // The wrapper takes the grid and dataset by ref and binds them to the query; its
            // events are wired before columns are added and the first refresh.
            this.objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref this.objZalvovexWinGridTiposLicencias,
                stSQLCompleto, ref objDataSet, false, objBBDD, new string[] 
                {"Net03TiposLicencias"});
            this.objZalvovexGridSoloClass.inicializarEventos();
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CODIGOTIPOLICENCIA", 
                "Código", 80, 50, 140, 10, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("DESCRIPCIONTIPOLICENCIA", "Descripción",
                200, 50, 726, 30, false, false, true, "Izquierda", 0);
            // Screen id 0300022 is shared by the wrapper, the grid tag, the role permission check
            // and the regionalisation call.
            this.objZalvovexGridSoloClass.IdFormulario = "0300022";

            this.objZalvovexWinGridTiposLicencias.Tag = "0300022-1";
            // The grid id is the tag string, so it is 0300022-1.
            this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridTiposLicencias.Tag.ToString();
            bool rolprio = false;
            RolOrathor rolEspecial = null;

            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // Stops at the first role with permission for 0300022; for roles R1 (no permission)
            // and R2 (permission), IdRol becomes R2's code. If no role qualifies, IdRol is not
            // set.
            for (int i = 0; i < roles.getSize() && !rolprio; i++)
            {
                rolEspecial = roles.getAt(i);
                rolprio = rolEspecial.tienePermisos("0300022");
            }

            if (rolprio)
            {
                this.objZalvovexGridSoloClass.IdRol = rolEspecial.Codigo;
            }
            // Refrescamos el grid.
            this.objZalvovexGridSoloClass.RefrescarGrid();
        }

        /**
         * Obtiene el core, creándolo si todavía no existe.
         */
        private ICore GetCore()
        {
            // Creates the core on first call and reuses it afterwards.
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

        /**
         * VerificarSiHayCambios.
         */
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            // Returns None when nothing is pending, so callers treat that like No; otherwise
            // returns the user's Yes, No or Cancel and also stores it in the form's DialogResult.
            if (!this.objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                this.DialogResult = ZalvovexMessageBox.Show(this,
                    Regionalizar.traducirTexto("¿desea guardar los cambios?"),
                    Regionalizar.traducirTexto(this.Text.ToLower()),
                    ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
                    ZalvovexMessageBox.ZalvovexIcon.Question);
                return this.DialogResult;
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Returns false if any row lacks a code or description, or if two rows share a code; the
        /// message, or an empty string when valid, is set on the grid's error icon.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            string sMensaje = "";
            bool resultado = true;
            int cont = 0;
            int cont2 = 0;

            foreach (UltraGridRow row in this.objZalvovexWinGridTiposLicencias.Rows)
            {
                // One-based row number used in the message; a second row with an empty code adds
                // "Error en Fila 2" followed by the code error line.
                cont = cont + 1;
                cont2 = 0;
                if ((row.Cells["CODIGOTIPOLICENCIA"].Value == System.DBNull.Value) ||
                    (row.Cells["DESCRIPCIONTIPOLICENCIA"].Value == System.DBNull.Value))
                {
                    cont2++;
                    sMensaje = sMensaje + "Error en Fila " + Convert.ToString(cont) + "\n";
                }
                if (row.Cells["CODIGOTIPOLICENCIA"].Value == System.DBNull.Value)
                {
                    sMensaje = sMensaje + "   Error : Debe introducir un código tipo de licencia\n";
                }
                if (row.Cells["DESCRIPCIONTIPOLICENCIA"].Value == System.DBNull.Value)
                {
                    sMensaje = sMensaje + "   Error : Debe introducir una descripción\n";
                }

            }

            // Codes are compared by displayed cell text, in row order.
            var lista=new List<string> ();
            //se comprueba que si hay filas repetidas
            foreach (UltraGridRow row in this.objZalvovexWinGridTiposLicencias.Rows)
            {
                string tipolicencia = row.Cells["CodigoTipoLicencia"].Text;
                if (lista.Contains(tipolicencia))
                {
                    // A repeated code replaces the whole message, so earlier empty-cell errors are
                    // no longer shown, and the scan stops at the first repeat.
                    sMensaje = "Existen filas con tipo de licencia repetido";
                    resultado = false;
                    break;
                }
                lista.Add(tipolicencia);

            }
          


            this.objErrorProviderGrid.SetError(this.objZalvovexWinGridTiposLicencias, sMensaje);
            // Any message, including one from the first loop, makes the result false.
            if (!sMensaje.Equals(""))
            {
                resultado = false;
            }
            return resultado;
        }







        private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
        {
            // A new empty row would fail the checks until filled, so any earlier error icon is
            // cleared instead of showing one.
            this.objZalvovexGridSoloClass.CrearFilaVacia();
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGridTiposLicencias, "");
        }

        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved while any row fails the checks; the error icon tells the user why.
            if (ComprobacionesErrorProvider())
            {
                this.objZalvovexGridSoloClass.Confirmar();
            }
        }

        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            // Veo si hay que guardar algo en la tabla que estamos refrescando.
            DialogResult dr = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());


            // Yes saves and reloads only if the checks pass; otherwise nothing reloads and the
            // errors stay visible. Cancel leaves the grid untouched.
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    // Guardamos el grid.
                    this.objZalvovexGridSoloClass.Confirmar();
                    // Refrescamos.
                    this.objZalvovexGridSoloClass.RefrescarGrid();
                    // Runs the checks again on the reloaded rows so the error icon matches what is
                    // shown.
                    ComprobacionesErrorProvider();
                }
            }
            else if (dr == System.Windows.Forms.DialogResult.No || dr == System.Windows.Forms.DialogResult.None)
            {
                // Refrescamos.
                this.objZalvovexGridSoloClass.RefrescarGrid();
                ComprobacionesErrorProvider();
            }

        }

        private void FormTiposLicencias_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.DialogResult dr = this.VerificarSiHayCambios(e);

            // Closing goes ahead after a valid save, or with No or None without saving.
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    // Guardamos el grid.
                    this.objZalvovexGridSoloClass.Confirmar();
                }
                else
                {
                    this.Activate();
                    // Invalid rows keep the form open and in front so the user can correct them.
                    e.Cancel = true;
                }
            }
            else if (dr == System.Windows.Forms.DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }

        }

        private void FormTiposLicencias_Closed(object sender, System.EventArgs e)
        {
            // Runs after the form has closed, releasing this form's name in the common module.
            Comunicacion.ModuloComunes.liberarReferencia(this.Name);
        }

        private void objZalvovexWinGridTiposLicencias_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            // Deleting rows can remove the cause of an error, so the icon is recalculated.
            ComprobacionesErrorProvider();
        }

        private void FormTiposLicencias_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Also releases this form's name, here in the Terceros module, while the form is
            // closing.
            ORATHOR.Comunicacion.ModuloTerceros.Terceros.LiberarReferencia(this.Name);
        }

        /**
         * Este método sirve para añadir el identificador a las ventanas.
         */
        public void setScreenId()
        {
            ScreenId sd = new ScreenId("03", "0300022");
            // The ScreenId built from module 03 and screen 0300022 is turned into a string and
            // added to the end of the window title.
            this.Text = this.Text + sd;
        }





    }//Clase
}//Namespace

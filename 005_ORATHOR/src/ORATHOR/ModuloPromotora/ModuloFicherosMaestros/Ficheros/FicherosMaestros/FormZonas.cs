/*
 * Lets the user maintain the ZONAS table (code ZONCOD and denomination ZONDEN) in an editable grid
 * that a ZalvovexGridSoloClass helper binds to a query ordered by code. Setup adds the two
 * columns, gives the helper the form and grid ids, hands it the first of the user's roles that has
 * permission for screen 0800009, and then loads the rows. Insert adds an empty row. Confirm,
 * Refresh and closing the form all run ComprobacionesErrorProvider, which lists blank and
 * duplicate codes on the grid's error icon and blocks saving while any exist. Refresh and closing
 * first ask whether to save unsaved changes, and Cancel on close keeps the form open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms;
using VelvoRia.WinForms.Util;
using WelriTor;
using IxraRex;
using System.Data;
using Zalvovex;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using BrariTor;
using ORATHOR;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public class FormZonas : System.Windows.Forms.Form, IScreenId
    {
        #region objetos_windows
        private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
        private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
        private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_Zonas;
        private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        private System.ComponentModel.IContainer components;
        #endregion

        // objetos orathor
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and then reused for the life of the form.
        /// </summary>
        ICore objCore;
        /// <summary>
        /// Built in InitializeForm, so every event handler below depends on the constructor having
        /// run it.
        /// </summary>
        ZalvovexGridSoloClass objZalvovexGridSoloClass;


        /// <summary>
        /// Constructor del formulario
        /// </summary>
        public FormZonas()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures the buttons, grid and error
            // provider that the designer code creates.
            this.InitializeForm();
            Regionalizar.recorrerControles(this, "0800009", DatosUser.Idioma);
            this.setScreenId();
        }

        private void InitializeForm()
        {
            objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_Zonas, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_Zonas, 2);
            DataSet objDataSet = new DataSet();
            string strSQL = "SELECT ZONCOD, ZONDEN FROM ZONAS order by ZONCOD";
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_Zonas, strSQL, ref objDataSet, false,
                    ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "FASES" });
            objZalvovexGridSoloClass.inicializarEventos();
            objZalvovexGridSoloClass.InsertarColumnaGrid("ZONCOD", "Código", 90, 50, 80, 5, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("ZONDEN", "Denominación", 300, 50, 300, 30, false, false, true, "Izquierda", 0);
            // Para la gestión de permisos
            objZalvovexGridSoloClass.IdFormulario = "0800009";
            // The grid id is read back from Tag on the next line, so changing this string also
            // changes IdGrid.
            objZalvovexWinGrid_Zonas.Tag = "0800009-1";
            objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_Zonas.Tag.ToString();
            bool hayPermisos = false;
            RolOrathor rol = null;
            this.roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // Stops at the first role with permission, leaving it in rol. If no role qualifies,
            // rol holds the last role checked, or null when the user has no roles, but IdRol is
            // then left unset.
            for (int i = 0; (i < this.roles.getSize()) && (!hayPermisos); i++)
            {
                rol = this.roles.getAt(i);
                hayPermisos = rol.tienePermisos("0800009");
            }
            if (hayPermisos)
            {
                objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }
            // Loads the data only after IdFormulario, IdGrid and IdRol have been assigned to the
            // helper.
            objZalvovexGridSoloClass.RefrescarGrid();
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Confirmar);
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_InsertarLinea);
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Refrescar);
        }

        /// <summary>
        /// Lazily creates the core so that a single instance serves every call from this form.
        /// </summary>
        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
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

        #region Código generado por el Diseñador de Windows Forms

        //----------------------------------------------------------------------
        // Método : InitializeComponent
        //----------------------------------------------------------------------

        //----------------------------------------------------------------------
        /// <summary>
        /// 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// 
        /// </summary>
        //----------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGrid_Zonas = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Zonas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(192, 8);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 5;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(100, 8);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 4;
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
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 3;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objZalvovexWinGrid_Zonas
            // 
            this.objZalvovexWinGrid_Zonas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Zonas.Clave = false;
            this.objZalvovexWinGrid_Zonas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Zonas.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGrid_Zonas.ModificableDiseño = true;
            this.objZalvovexWinGrid_Zonas.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Zonas.ModificableVisible = false;
            this.objZalvovexWinGrid_Zonas.Name = "objZalvovexWinGrid_Zonas";
            this.objZalvovexWinGrid_Zonas.Size = new System.Drawing.Size(456, 312);
            this.objZalvovexWinGrid_Zonas.SoloLectura = false;
            this.objZalvovexWinGrid_Zonas.TabIndex = 6;
            this.objZalvovexWinGrid_Zonas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Zonas.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGrid_Zonas_AfterEnterEditMode);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormZonas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 363);
            this.Controls.Add(this.objZalvovexWinGrid_Zonas);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Name = "FormZonas";
            this.Text = "Trabajar con Zonas";
            this.Closed += new System.EventHandler(this.FormZonas_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormZonas_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Zonas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// Método que verifica si el grid posee algun cambio que guardar
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            // Prompts only when the helper reports unsaved data. The Yes/No/Cancel answer is
            // stored in the form's DialogResult property and returned; with nothing pending it
            // returns None and shows no prompt.
            if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿Desea guardar los cambios?"),
                    Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                //Comprueba la opcion introducida por el usuario
                return DialogResult;
            }
            else return DialogResult.None;
        }



        /// <summary>
        /// Función que comprueba el Grid antes de lanzar ninguna accion.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            // Walks the rows with a 1-based counter and accumulates one message per problem. Blank
            // code or denomination means a DBNull Value; duplicates compare the cell Text trimmed
            // and upper-cased.
            string strDescripcionErrores = "";
            string sContrasena = string.Empty;
            bool bDatosValidos = true;
            long lRow = 0;
            long q = 0;

            foreach (UltraGridRow objFila in this.objZalvovexWinGrid_Zonas.Rows)
            {
                lRow += 1;
                if (objFila.Cells["ZONCOD"].Value == System.DBNull.Value)
                {
                    strDescripcionErrores = strDescripcionErrores + "Fila " + Convert.ToString(lRow) + "   Error : Debe introducir código\n";
                    bDatosValidos = false;
                }
                if (objFila.Cells["ZONDEN"].Value == System.DBNull.Value)
                {
                    strDescripcionErrores = strDescripcionErrores + "Fila " + Convert.ToString(lRow) + "   Error : Debe introducir denominación\n";
                    bDatosValidos = false;
                }
                if (objFila.Cells["ZONCOD"].Value != System.DBNull.Value)
                {
                    sContrasena = objFila.Cells["ZONCOD"].Text;
                    // Counts every row whose code matches, including the row itself, and reports
                    // once per match beyond the first. With codes "a1" and "A1 ", each row counts
                    // 2 and gets one duplicate message; with three equal codes, each row gets two.
                    foreach (UltraGridRow objFila1 in this.objZalvovexWinGrid_Zonas.Rows)
                    {
                        if (objFila1.Cells["ZONCOD"].Text.Trim().ToUpper() == sContrasena.Trim().ToUpper())
                        {
                            q += 1;
                            if (q > 1)
                            {
                                strDescripcionErrores += "Fila " + lRow + "   Error : Registro Duplicado \n";
                                bDatosValidos = false;
                            }
                        }
                    }
                    // Resets the match count so the next outer row starts from zero.
                    q = 0;
                }

            }
            // An empty message list clears the icon on the grid; otherwise the whole list is set
            // as the grid's error text.
            if (strDescripcionErrores.Equals(""))
            {
                lRow = 0;
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Zonas, "");
            }
            else
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Zonas, strDescripcionErrores);
            return bDatosValidos;
        }

        private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
        {
            // Clears any earlier validation message so the blank row does not show stale errors.
            this.objZalvovexGridSoloClass.CrearFilaVacia();
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Zonas, "");
        }

        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            // Saves only when validation passes; otherwise the messages stay on the error icon and
            // nothing is written.
            if (this.ComprobacionesErrorProvider())
            {
                objZalvovexGridSoloClass.Confirmar();
            }
        }

        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            DialogResult respuesta = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            // On Yes, the grid is saved and reloaded only when validation passes; a failed check
            // leaves the edits and messages in place. No, or no pending changes, reloads and
            // discards edits. Cancel does nothing.
            if (respuesta == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider() == true)
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                    this.objZalvovexGridSoloClass.RefrescarGrid();
                    this.objErrorProviderGrid.SetError(objZalvovexWinGrid_Zonas, "");
                }
            }
            else if (respuesta == DialogResult.No || respuesta == DialogResult.None)
            {
                this.objZalvovexGridSoloClass.RefrescarGrid();
                this.objErrorProviderGrid.SetError(objZalvovexWinGrid_Zonas, "");
            }
        }

        private void FormZonas_Closed(object sender, System.EventArgs e)
        {
            // Releases the reference kept under this form's Name once the window has closed.
            ORATHOR.Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
        }

        private void FormZonas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Yes with valid data saves and lets the form close. Yes with invalid data, or Cancel,
            // brings the form forward and cancels the close so the user can correct or keep
            // editing. No or None closes without saving.
            DialogResult respuesta = this.VerificarSiHayCambios(e);
            if (respuesta == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider() == true)
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                }
                else
                {
                    this.Activate();
                    e.Cancel = true;
                }
            }
            else if (respuesta == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }

        private void objZalvovexWinGrid_Zonas_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            // Entering edit mode clears the grid's error text, which assumes the user is
            // correcting it.
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Zonas, "");
        }

        #region implements_IScreenId

        public void setScreenId()
        {
            // Appends the screen id, built from module "08" and form "0800009", to the window
            // title via its string conversion.
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("08", "0800009");
            this.Text = this.Text + objScreenId;
        }

        #endregion
    }
}

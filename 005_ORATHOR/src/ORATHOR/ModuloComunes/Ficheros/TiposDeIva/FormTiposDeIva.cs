/*
 * Shows the rows of the Ivas table in an editable grid and lets the user insert, confirm or reload
 * them. A ZalvovexGridSoloClass helper, built in InitializeForm from a fixed SELECT, does the
 * loading, editing and saving. This form adds row checks that feed an ErrorProvider, plus save
 * prompts on refresh and on close. The helper's IdRol is set from the first role of the current
 * user that has permissions on form id "0200101".
 */
#region Imports
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using BrariTor;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using ORATHOR;
using ORATHOR.Comunicacion;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;


using IxraRex;
using System.Xml.Serialization;
#endregion

namespace ORATHOR.ModuloComunes.Ficheros.TiposDeIva
{
    public class FormTiposDeIva : ZalvovexFormPersonalizable, IScreenId
    {
        #region Atributos

        /// <summary>
        /// Sits at the left of the button bar; its text and icon are set here and in
        /// InitializeForm.
        /// </summary>
        private ZalvovexButton objZalvovexButton_Refrescar;
        private ZalvovexButton objZalvovexButton_Confirmar;
        private ZalvovexButton objZalvovexButton_InsertarLinea;
        private ZalvovexWinGrid objZalvovexWinGrid_TiposDeIva;
        private System.Windows.Forms.ErrorProvider objErrorProviderGrid;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Roles of the current user, read once in InitializeForm to find the role that grants
        /// access to this form.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private ICore objCore = null;
        /// <summary>
        /// Owns the grid's data, its columns and the save logic; it is null until InitializeForm
        /// runs, and every event handler relies on it.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;

        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run before InitializeForm, which configures the controls it
        /// creates. Regionalizar then walks the finished controls using the same form id "0200101".
        /// setScreenId runs last, so the screen id is appended to the title after that pass.
        /// </summary>
        public FormTiposDeIva()
        {
            InitializeComponent();
            InitializeForm();

            Regionalizar.recorrerControles(this, "0200101", DatosUser.Idioma);


            setScreenId();
        }
        #endregion

        #region Código generado por el diseñador de Windows Forms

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

        private void InitializeComponent()
        {
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGrid_TiposDeIva = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_TiposDeIva)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 8);
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.TabIndex = 14;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 8);
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.TabIndex = 15;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.TabIndex = 13;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objZalvovexWinGrid_TiposDeIva
            // 
            this.objZalvovexWinGrid_TiposDeIva.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_TiposDeIva.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGrid_TiposDeIva.Name = "objZalvovexWinGrid_TiposDeIva";
            this.objZalvovexWinGrid_TiposDeIva.Size = new System.Drawing.Size(728, 448);
            this.objZalvovexWinGrid_TiposDeIva.TabIndex = 16;
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormTiposDeIva
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 509);
            this.Controls.Add(this.objZalvovexWinGrid_TiposDeIva);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Name = "FormTiposDeIva";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "A/B/C/M TiposIva";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTiposDeIva_Closing);
            this.Closed += new System.EventHandler(this.FormTiposDeIva_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_TiposDeIva)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Inicializar

        private void InitializeForm()
        {
            

            this.objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar(); 
            this.objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            this.objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            // Places the grid's error icon at its top right, 2 pixels out, for the messages built
            // by ComprobacionesErrorProvider.
            this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_TiposDeIva, ErrorIconAlignment.TopRight);
            this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_TiposDeIva, 2);

            DataSet objDataSetDatos = new DataSet();
            string sSQl_Select = "SELECT IVASCOD,IVASDES,IVASPOR,IVASREC,IVASIGI,IVASNDED,IVASRET FROM Ivas";
            // The grid is passed by ref and bound through the DataSet, with "Ivas" as the table
            // name for the query result.
            this.objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGrid_TiposDeIva, sSQl_Select, ref objDataSetDatos, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Ivas" });
            this.objZalvovexGridSoloClass.inicializarEventos();
            // Each column key must match a name in the SELECT above; ComprobacionesErrorProvider
            // reads the IVASCOD and IVASDES cells by these keys.
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IVASCOD", "Código", 70, 50, 140, 2, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IVASDES", "Descripcion", 300, 50, 190, 30, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IVASPOR", "% Iva", 78, 50, 160, 6, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IVASREC", "% Recargo", 120, 50, 160, 6, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IVASIGI", "% IGIC", 100, 50, 240, 6, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IVASNDED", "Iva no Deducible", 150, 50, 240, 1, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IVASRET", "% Retención", 120, 50, 240, 6, false, false, true, "Derecha", 0);

            // The same id "0200101" is used for translation, the permission check below and the
            // ScreenId, so these must stay in step.
            this.objZalvovexGridSoloClass.IdFormulario = "0200101";
            //tipoIva no tiene rejilla principal
            this.objZalvovexWinGrid_TiposDeIva.Tag  = "0200101-1";
            // The grid Tag "0200101-1" becomes the helper's grid id, so the Tag must be set before
            // this line.
            this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_TiposDeIva.Tag.ToString();
            //seguridad
            bool encontrado = false;
            RolOrathor rolOrathor = null;
            roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // The loop stops at the first role whose tienePermisos returns true for this form. If
            // the user has no roles, or none grants permission, IdRol is left unset.
            for (int i = 0; i < roles.getSize() && !encontrado; i++)
            {
                rolOrathor = roles.getAt(i);
                encontrado = rolOrathor.tienePermisos(this.objZalvovexGridSoloClass.IdFormulario);
            }
            if(encontrado)
                this.objZalvovexGridSoloClass.IdRol = rolOrathor.Codigo;
            // Decimal places are set after the columns exist; the four percentage columns each
            // allow two.
            this.objZalvovexGridSoloClass.setDecimal("IVASRET",2);//Solo dos decimales
            this.objZalvovexGridSoloClass.setDecimal("IVASPOR",2);//Solo dos decimales
            this.objZalvovexGridSoloClass.setDecimal("IVASREC", 2);//Solo dos decimales
            this.objZalvovexGridSoloClass.setDecimal("IVASIGI", 2);//Solo dos decimales

            // IVASNDED is edited through a combo filled by CargarComboSiNoGenexus instead of free
            // text.
            this.objZalvovexGridSoloClass.setCombo("IVASNDED", VelvoRia.LogicaNegocio.Combos.CargarComboSiNoGenexus());
            // Loads the data only after columns, security and formats are configured.
            this.objZalvovexGridSoloClass.RefrescarGrid();
        }




        #endregion

        #region Declaracion de metodos

        /// <summary>
        /// Returns the shared ICore, creating it through CoreFactory on the first call only.
        /// </summary>
        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return this.objCore;
        }

        /// <summary>
        /// Compruebo si hay cambios sin confirmar
        /// </summary>
        /// <param name="e">paramatros del evento closing</param>
        /// <returns>retorno del messageBox</returns>
        private DialogResult VerificarSiHayCambios(CancelEventArgs e)
        {
            // Returns DialogResult.None when the helper reports nothing pending. Otherwise it
            // returns the user's Yes, No or Cancel from the prompt and also stores it in the
            // form's DialogResult.
            if (!this.objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                this.DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                return this.DialogResult;
            }
            return DialogResult.None;
        }

        #endregion

        #region Controladores de eventos

        /// <summary>
        /// Metodo para poder insertar un registro nuevo
        /// </summary>
        /// <param name="sender">Objeto que envía en evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButton_InsertarLinea_Click(object sender, EventArgs e)
        {
            // Adds a blank row, then clears any previous error text on the grid.
            this.objZalvovexGridSoloClass.CrearFilaVacia();
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_TiposDeIva, "");
        }
        /// <summary>
        /// Comprobaciones de las filas de la rejilla
        /// </summary>
        /// <returns>devuelve true si pasa todas las comprobaciones y false si contiene errores</returns>
        private bool ComprobacionesErrorProvider()
        {
            // Builds one message for all rows. Example: if the second row has no code, the text
            // gets "Error en Fila 2" followed by the code-required line. A row missing both fields
            // lists both lines under one header.
            string sMensajeErrores = "";
            int iFilaConError = 0;
            foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGrid_TiposDeIva.Rows)
            {
                // The counter starts at 1 for the first row, so row numbers in the message count
                // from 1.
                iFilaConError++;
                // Only DBNull.Value counts as missing; other cell values pass this check.
                if (objUltraGridRow.Cells["IVASCOD"].Value == DBNull.Value || objUltraGridRow.Cells["IVASDES"].Value == DBNull.Value)
                {
                    sMensajeErrores = sMensajeErrores + "Error en Fila " + Convert.ToString(iFilaConError) + "\n";
                    if (objUltraGridRow.Cells["IVASCOD"].Value == DBNull.Value)
                    {
                        sMensajeErrores += "   Error : Debe introducir código de iva\n";
                    }
                    if (objUltraGridRow.Cells["IVASDES"].Value == DBNull.Value)
                    {
                        sMensajeErrores += "   Error : Debe introducir descripción\n";
                    }
                }
            }

            // An empty message means every row passed, so the error icon is cleared.
            if (sMensajeErrores.Equals(""))
            {
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_TiposDeIva, "");
                return true;
            }
            else
            {
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_TiposDeIva, sMensajeErrores);
                return false;
            }
        }
        /// <summary>
        /// Metodo para poder confirmar los cambios realizados en la rejilla
        /// </summary>
        /// <param name="sender">Objeto que envía en evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButton_Confirmar_Click(object sender, EventArgs e)
        {
            // Changes are saved only when every row passes. Otherwise the ErrorProvider keeps the
            // message and the edits stay pending.
            if (this.ComprobacionesErrorProvider())
            {
                this.objZalvovexGridSoloClass.Confirmar();
            }
        }
        /// <summary>
        /// Metodo para poder refrescar los datos de una rejilla volviendo a recargar los datos
        /// </summary>
        /// <param name="sender">Objeto que envía en evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButton_Refrescar_Click(object sender, EventArgs e)
        {
            // A new CancelEventArgs is passed because no close is being cancelled here. Yes
            // validates, saves, then reloads, but if validation fails nothing is saved or
            // reloaded. No discards edits by reloading, None reloads because nothing is pending,
            // and Cancel does nothing.
            DialogResult result = this.VerificarSiHayCambios(new CancelEventArgs());
            if (result == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                    this.objZalvovexGridSoloClass.RefrescarGrid();
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_TiposDeIva, "");
                }
            }
            else
            {
                if (result == DialogResult.No || result == DialogResult.None)
                {
                    this.objZalvovexGridSoloClass.RefrescarGrid();
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_TiposDeIva, "");
                }
            }


        }

        /// <summary>
        /// Metodo que se ejecuta al cerrar el formulario
        /// </summary>
        /// <param name="sender">Objeto que envía en evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void FormTiposDeIva_Closed(object sender, EventArgs e)
        {
            // Releases the reference held under this form's Name in ModuloComunes once the form
            // has closed.
            ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
        }
        /// <summary>
        /// Metodo que se ejecuta al cerrar el formulario
        /// </summary>
        /// <param name="sender">Objeto que envía en evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void FormTiposDeIva_Closing(object sender, CancelEventArgs e)
        {
            base.OnClosing(e); 
            // Answering Yes saves only if every row passes; a failed check brings the form to the
            // front and cancels the close. Cancel does the same without saving. No and None let
            // the form close, and No drops the pending edits.
            DialogResult result = this.VerificarSiHayCambios(e);
            if (result == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                }
                else
                {
                    this.Activate();
                    e.Cancel = true;
                }                
            }
            else if (result == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }

        }
        #endregion

        #region Utilidades
        /// <summary>
        /// Appends the ScreenId's text for module "02" and form "0200101" to the current title;
        /// each call appends it again.
        /// </summary>
        public void setScreenId()
        {
            // Built from the module code and the form id used elsewhere in this form.
            ScreenId sc = new ScreenId("02", "0200101");
            Text = Text + sc;
        }


        #endregion        
    }
}

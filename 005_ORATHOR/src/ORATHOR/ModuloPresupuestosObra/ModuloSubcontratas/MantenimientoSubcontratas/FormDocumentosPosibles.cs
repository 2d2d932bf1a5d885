/*
 * Shows the G12DocPo table of possible documents (Codigo, Descripc) in an editable grid and lets
 * the user insert, refresh, delete and confirm rows. The constructor builds the controls, then has
 * InitializeForm wrap the grid in a ZalvovexGridSoloClass that holds the SQL, dataset and
 * connection and does the loading, new rows and saving. Confirm runs ComprobacionesErrorProvider
 * first and only saves when every row has a description and no two descriptions match. Deleting is
 * vetoed in BeforeRowsDeleted for documents with codes 1 to 5. All problems are reported through
 * an ErrorProvider icon on the grid, not through dialogs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WelriTor;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using GarlaVan;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using System.Data;
using VelvoRia.Core.Seguridad;
using Zalvovex.Interfaces;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using BrariTor;
using Zalvovex.BasesDatos;
using ORATHOR;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas
{
	/// <summary>
	/// Form identified by the screen id "1200180"; the same id is also passed to Regionalizar, the
	/// grid helper, the grid Tag and the role permission check.
	/// </summary>
	public class FormDocumentosPosibles : System.Windows.Forms.Form, IScreenId
	{
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonInsertar;
        private ZalvovexWinGrid objZalvovexWinGridDocumentos;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Roles of the current user, kept as a field after InitializeForm reads them.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and reused after that.
		/// </summary>
		private ICore objCore;
        /// <summary>
        /// Owns loading, inserting and saving for the grid; every button handler works through it.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;

        /// <summary>
        /// Constructor de la clase, inicializa el formulario y el grid de documentos.
        /// </summary>
        public FormDocumentosPosibles()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();

            // Must run after InitializeComponent, because it configures the grid and error
            // provider created there.
            InitializeForm();

            // setScreenId runs after this, so its id is appended to whatever Text the form has at
            // that point.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200180", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            setScreenId();
        }

        /// <summary>
        /// Disponer los recursos que se estén usando.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a disposing call releases the designer container, which holds the
            // ErrorProvider.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador, no se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonRefrescar = new ZalvovexButton();
            this.objZalvovexButtonConfirmar = new ZalvovexButton();
            this.objZalvovexButtonInsertar = new ZalvovexButton();
            this.objZalvovexWinGridDocumentos = new ZalvovexWinGrid();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
                ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
                this.SuspendLayout();
                // 
                // objZalvovexButtonRefrescar
                // 
                    this.objZalvovexButtonRefrescar.Clave = false;
                    this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
                    this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(184, 8);
                    this.objZalvovexButtonRefrescar.ModificableDiseño = true;
                    this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
                    this.objZalvovexButtonRefrescar.ModificableVisible = true;
                    this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
                    this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
                    this.objZalvovexButtonRefrescar.SoloLectura = false;
                    this.objZalvovexButtonRefrescar.TabIndex = 2;
                    this.objZalvovexButtonRefrescar.Text = "Refrescar";
                    this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
                // 
                // objZalvovexButtonConfirmar
                // 
                    this.objZalvovexButtonConfirmar.Clave = false;
                    this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
                    this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 8);
                    this.objZalvovexButtonConfirmar.ModificableDiseño = true;
                    this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
                    this.objZalvovexButtonConfirmar.ModificableVisible = true;
                    this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
                    this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
                    this.objZalvovexButtonConfirmar.SoloLectura = false;
                    this.objZalvovexButtonConfirmar.TabIndex = 1;
                    this.objZalvovexButtonConfirmar.Text = "Confirmar";
                    this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
                // 
                // objZalvovexButtonInsertar
                // 
                    this.objZalvovexButtonInsertar.Clave = false;
                    this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
                    this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 8);
                    this.objZalvovexButtonInsertar.ModificableDiseño = true;
                    this.objZalvovexButtonInsertar.ModificableHabilitado = true;
                    this.objZalvovexButtonInsertar.ModificableVisible = true;
                    this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
                    this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
                    this.objZalvovexButtonInsertar.SoloLectura = false;
                    this.objZalvovexButtonInsertar.TabIndex = 0;
                    this.objZalvovexButtonInsertar.Text = "Insertar";
                    this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
                // 
                // objZalvovexWinGridDocumentos
                // 
                    this.objZalvovexWinGridDocumentos.Clave = false;
                    this.objZalvovexWinGridDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
                    this.objZalvovexWinGridDocumentos.Location = new System.Drawing.Point(8, 35);
                    this.objZalvovexWinGridDocumentos.ModificableDiseño = true;
                    this.objZalvovexWinGridDocumentos.ModificableHabilitado = true;
                    this.objZalvovexWinGridDocumentos.ModificableVisible = false;
                    this.objZalvovexWinGridDocumentos.Name = "objZalvovexWinGridDocumentos";
                    this.objZalvovexWinGridDocumentos.Size = new System.Drawing.Size(765, 525);
                    this.objZalvovexWinGridDocumentos.SoloLectura = false;
                    this.objZalvovexWinGridDocumentos.TabIndex = 3;
                    this.objZalvovexWinGridDocumentos.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
                    this.objZalvovexWinGridDocumentos.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGridDocumentos_BeforeRowsDeleted);
                // 
                // objErrorProviderGrid
                // 
                    this.objErrorProviderGrid.ContainerControl = this;
                // 
                // FormDocumentosPosibles
                // 
                    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                    this.ClientSize = new System.Drawing.Size(792, 566);
                    this.Controls.Add(this.objZalvovexButtonRefrescar);
                    this.Controls.Add(this.objZalvovexButtonConfirmar);
                    this.Controls.Add(this.objZalvovexButtonInsertar);
                    this.Controls.Add(this.objZalvovexWinGridDocumentos);
                    this.Name = "FormDocumentosPosibles";
                    this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    this.Text = "Documentos posibles";
                    this.Closed += new System.EventHandler(this.FormDocumentosPosibles_Closed);
                ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
                this.ResumeLayout(false);

        }
			
		/// <summary>
        /// Inicializa los controles del formulario.
		/// </summary>
        private void InitializeForm()
        {
            // Creamos una conexión a la base de datos
			BBDD objConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			
			// Inicializamos los manejadores de errores
			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGridDocumentos, ErrorIconAlignment.TopRight);
			// Places the error icon at the grid's top-right corner, 2 pixels out, for the messages
			// set by validation and by the delete check.
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGridDocumentos, 2);

            // Generamos el dataset
            DataSet objDataSetDocumento = new DataSet();
            
            // Montamos la sentencia SQL para sacar los datos del grid
            string sqlCommand = "SELECT Codigo, Descripc FROM G12DocPo";

            // Creamos el objeto de la clase ZalvovexGridSoloClass
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridDocumentos, sqlCommand, ref objDataSetDocumento, false, objConexion, new string[] { "G12DocPo" });
            // Called right after construction, before the columns are added and before the first
            // RefrescarGrid.
            objZalvovexGridSoloClass.inicializarEventos();

            // Añadimos las columnas de la cabecera de la tabla
            objZalvovexGridSoloClass.InsertarColumnaGrid("Codigo", "Código", 70, 50, 140, 10, true, true, false, "Derecha", 0);
            // The column keys match the fields in the SELECT, and the handlers below read cells by
            // these same keys ("Codigo", "Descripc").
            objZalvovexGridSoloClass.InsertarColumnaGrid("Descripc", "Descripción del documento", 400, 200, 600, 255, false, false, true, "Izquierda", 0);

            // Pasamos el id del formulario
            objZalvovexGridSoloClass.IdFormulario = "1200180";
            // Asignamos el identificador del grid
            objZalvovexWinGridDocumentos.Tag = "1200180-1";
            // Pasamos el identificador del grid
            objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridDocumentos.Tag.ToString();

            // Búsqueda del rol para poder pasarlo
            bool encontradoRol = false;
            Rol rol = null;
            // The loop stops at the first role for which tienePermisos("1200180") is true; if none
            // matches, IdRol is never assigned.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !encontradoRol; i++)
            {
                rol = (Rol)roles.getAt(i);
                encontradoRol = rol.tienePermisos("1200180");
            }
            if (encontradoRol)
            {
                // rol is only used when encontradoRol is true, so it is never null here.
                objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }

            // Refrescamos el grid
            objZalvovexGridSoloClass.RefrescarGrid();
        }

        /// <summary>
        /// Lazy accessor: the first call creates the core through CoreFactory and later calls
        /// return the same instance.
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
        /// Returns true when the grid can be saved, and puts all problems found into one error
        /// message on the grid.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            // Variables para comprobar los errores
            string auxString;
            bool estadoCorrecto = true;
            string mensajeError = "";

            int i = 0;
            int j;

            // Comprobamos que no haya ningún campo nulo
            foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
            {
                // i is the 1-based row position used in the messages, not the Codigo value.
                i++;
                if (row.Cells["Descripc"].Value == DBNull.Value)
                {
                    // Only DBNull counts as missing; the check goes on so that every empty row is
                    // listed.
                    mensajeError += "Fila " + Convert.ToString(i) + ":  Debe introducir descripción del documento\n";
                    estadoCorrecto = false;
                }
            }

            // Comprobación de error para la descripción el documento
            if (estadoCorrecto)
            {
                // The duplicate scan runs only when no description is missing.
                i = 0;
                foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
                {
                    i++;
                    bool cabecera = false;

                    // Sacamos la descripción de la fila
                    auxString = Convert.ToString(row.Cells["Descripc"].Value);
                    
                    // Comparamos esa descripción con todas las demás pero que no sea ella misma
                    j = 0;
                    // Every row is compared with every row, so each duplicate pair is reported
                    // twice: if rows 2 and 5 both hold "X", row 2 lists row 5 and row 5 lists row
                    // 2.
                    foreach (UltraGridRow rowCom in objZalvovexWinGridDocumentos.Rows)
                    {
                        j++;
                        // The i != j test stops a row from matching itself. Comparison is exact
                        // and case-sensitive, so "X" and "x " do not clash.
                        if (auxString.Equals(Convert.ToString(rowCom.Cells["Descripc"].Value)) && i != j)
                        {
                            if (!cabecera)
                            {
                                mensajeError += "Fila " + Convert.ToString(i) + ":\n";
                                cabecera = true;
                            }
                            mensajeError += "   La descripción del documento '" + auxString + "' esta repetida en la fila " + Convert.ToString(j) + "\n";
                            estadoCorrecto = false;
                        }
                    }
                }
            }

            // Mostramos en el error provider los errores encontrados
            objErrorProviderGrid.SetError(objZalvovexWinGridDocumentos, mensajeError);

            // When everything is valid the message set just above is empty, and an empty
            // ErrorProvider error clears the icon left by an earlier failed check.
            return estadoCorrecto;
        }

        private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
        {
            try
			{
                // Errors are logged and shown with the standard message; they are not rethrown to
                // the button.
                objZalvovexGridSoloClass.CrearFilaVacia();
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
			catch(Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}	

        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing is saved unless validation passes; the errors stay visible on the grid
                // icon.
                if (ComprobacionesErrorProvider())
                {
                    // Save logic belongs to the grid helper; this form only validates first.
                    objZalvovexGridSoloClass.Confirmar();
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }			
 							
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Reloads from the SELECT; edits that were not confirmed are replaced.
                objZalvovexGridSoloClass.RefrescarGrid();
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
		}

        private void objZalvovexWinGridDocumentos_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            try
            {
                // The grid's own confirmation prompt is turned off, so deletion goes ahead at once
                // unless this handler cancels it.
                e.DisplayPromptMsg = false;

                // Comprobamos que la fila que se quiere borrar no sea uno de los documentos por defecto
                string mensajeError = "";
                long codigoDocumento;
                foreach (UltraGridRow row in e.Rows)
                {
                    // Rows with no code (null, DBNull or blank) are skipped and may be deleted
                    // freely.
                    if (row.Cells["Codigo"].Value == null || row.Cells["Codigo"].Value == DBNull.Value || Convert.ToString(row.Cells["Codigo"].Value).Trim().Equals(""))
                    {
                        continue;
                    }
                    // Only codes 1 to 5 add a message; any other number lets the row be deleted.
                    codigoDocumento = Convert.ToInt64(row.Cells["Codigo"].Value);
                    switch (codigoDocumento)
                    {
                        case 1:
                            mensajeError += "Fila 1:\n   No puede borrar el documento \"Seguros sociales\", es un documento fijo\n";
                            break;
                        case 2:
                            mensajeError += "Fila 2:\n   No puede borrar el documento \"Certificado seguridad social\", es un documento fijo\n";
                            break;
                        case 3:
                            mensajeError += "Fila 3:\n   No puede borrar el documento \"Certificado hacienda\", es un documento fijo\n";
                            break;
                        case 4:
                            mensajeError += "Fila 4:\n   No puede borrar el documento \"Relación mensual trabajadores en obra\", es un documento fijo\n";
                            break;
                        case 5:
                            mensajeError += "Fila 5:\n   No puede borrar el documento \"Certificado haberes o nominas\", es un documento fijo\n";
                            break;
                    }
                }

                // Mostramos los errores y, si es necesario, cancelamos el borrado
                objErrorProviderGrid.SetError(objZalvovexWinGridDocumentos, mensajeError);
                // One protected row in the selection cancels the whole deletion, including the
                // rows that could have been deleted.
                if (!mensajeError.Equals(""))
                {
                    e.Cancel = true;
                }
			}
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Método que se ejecutará cuando se cierre el formulario, liberará la referencia para que el garbage collector pueda eliminarlo de memoria
        /// </summary>
        private void FormDocumentosPosibles_Closed(object sender, EventArgs e)
        {
            // Runs on Closed and passes the form's Name to LiberarReferencia.
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Método para asignar el ID al formulario
        /// </summary>
        public void setScreenId()
        {
            // Appends the ScreenId to the caption, so the title becomes "Documentos posibles"
            // followed by the ScreenId's string.
            ScreenId screenId = new ScreenId("12", "1200180");
            this.Text += screenId;
        }
	}
}

/*
 * Edits the list of obra codes that one user may access, kept in table UserSg4 as
 * USERCOD/USOBRACOD pairs. The constructor that takes a user code stores that code and then builds
 * the grid through ZalvovexGridSoloClass with a query filtered on it. It adds a lookup column that
 * shows each obra's OBRDES from OBRAS, and then shows a notice if the grid came back empty. The
 * grid helper holds the DataSet and its unsaved state. Insert, Confirm, Refresh and closing the
 * form all go through that helper, and saving is preceded by ComprobacionesErrorProvider, which
 * reports problems on the grid's error icon.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using WelriTor;
using ORATHOR.LogicaDeNegocio;
using ORATHOR.Comunicacion;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;
using GarlaVan;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;

namespace ORATHOR.ModuloSeguridad.Ficheros.Usuarios.ObrasPermitidas
{
    /// <summary>
    /// Implements IScreenId through setScreenId, which appends the screen identifier to the
    /// caption.
    /// </summary>
    public class FormObrasPermitidas : System.Windows.Forms.Form, IScreenId   {
        private IContainer components;
        private ZalvovexButton objZalvovexButton_Refrescar;
        private ZalvovexButton objZalvovexButton_Confirmar;
        private ZalvovexButton objZalvovexButton_InsertarLinea;
        private ErrorProvider objErrorProviderGrid;
        /// <summary>
        /// Owns the query, DataSet, column layout and save logic for the grid; it is created only
        /// in InitializeForm.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private ZalvovexWinGrid objZalvovexWinGrid_ObrasPermitidas;
        private ZalvovexLabel objZalvovexLabelMensaje;
        /// <summary>
        /// Roles of the logged-in application user, read in InitializeForm to find which role
        /// grants this screen.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// User whose permitted obras are edited. It filters the grid query and is copied into
        /// USERCOD of every new row.
        /// </summary>
        private string objstringUsuario = string.Empty;

        /// <summary>
        /// Builds only the controls and caption; the grid helper and data load happen only in the
        /// constructor that takes a user code.
        /// </summary>
        public FormObrasPermitidas()
        {
            InitializeComponent();            
            // "0100006" is the same form id later used for the permission lookup, the helper's
            // IdFormulario and the grid Tag.
            Regionalizar.recorrerControles(this, "0100006", DatosUser.Idioma);
            setScreenId();
        }

        public FormObrasPermitidas(string objstringParUsuario)
        {
            InitializeComponent();           
            Regionalizar.recorrerControles(this, "0100006", DatosUser.Idioma);
            setScreenId();
            // Must be set before InitializeForm, because both the SQL filter and the new-row
            // default read it.
            objstringUsuario = objstringParUsuario; 
            InitializeForm();
            // Runs after InitializeForm has refreshed the grid, so the row count reflects the
            // loaded data.
            VerificarObras();
        }

        #region Codigo Generado por el Diseñador de Windows Forms
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexWinGrid_ObrasPermitidas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabelMensaje = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_ObrasPermitidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            this.SuspendLayout();
            // objZalvovexWinGrid_ObrasPermitidas
            // 
            this.objZalvovexWinGrid_ObrasPermitidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_ObrasPermitidas.Clave = false;
            this.objZalvovexWinGrid_ObrasPermitidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_ObrasPermitidas.Location = new System.Drawing.Point(8, 33);
            this.objZalvovexWinGrid_ObrasPermitidas.ModificableDiseño = true;
            this.objZalvovexWinGrid_ObrasPermitidas.ModificableHabilitado = true;
            this.objZalvovexWinGrid_ObrasPermitidas.ModificableVisible = false;
            this.objZalvovexWinGrid_ObrasPermitidas.Name = "objZalvovexWinGrid_ObrasPermitidas";
            this.objZalvovexWinGrid_ObrasPermitidas.Size = new System.Drawing.Size(597, 319);
            this.objZalvovexWinGrid_ObrasPermitidas.SoloLectura = false;
            this.objZalvovexWinGrid_ObrasPermitidas.TabIndex = 0;
            this.objZalvovexWinGrid_ObrasPermitidas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_ObrasPermitidas.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_ObrasPermitidas_AfterExitEditMode);
            this.objZalvovexWinGrid_ObrasPermitidas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_ObrasPermitidas_ClickCellButton);
            this.objZalvovexWinGrid_ObrasPermitidas.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.objZalvovexWinGrid_ObrasPermitidas_BeforeExitEditMode);
            this.objZalvovexWinGrid_ObrasPermitidas.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_ObrasPermitidas_AfterRowInsert);
            this.objZalvovexWinGrid_ObrasPermitidas.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_ObrasPermitidas_AfterRowsDeleted);
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 5);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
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
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 5);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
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
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 5);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 10;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = ((System.Windows.Forms.ContainerControl)(this));
            // 
            // objZalvovexLabelMensaje
            // 
            this.objZalvovexLabelMensaje.Clave = false;
            this.objZalvovexLabelMensaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMensaje.Location = new System.Drawing.Point(336, 8);
            this.objZalvovexLabelMensaje.ModificableDiseño = true;
            this.objZalvovexLabelMensaje.ModificableHabilitado = true;
            this.objZalvovexLabelMensaje.ModificableVisible = true;
            this.objZalvovexLabelMensaje.Name = "objZalvovexLabelMensaje";
            this.objZalvovexLabelMensaje.Size = new System.Drawing.Size(264, 16);
            this.objZalvovexLabelMensaje.SoloLectura = false;
            this.objZalvovexLabelMensaje.TabIndex = 14;
            // 
            // FormObrasPermitidas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(624, 365);
            this.Controls.Add(this.objZalvovexLabelMensaje);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_ObrasPermitidas);
            this.Name = "FormObrasPermitidas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Obras Permitidas";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormObrasPermitidas_Closing);
            this.Load += new System.EventHandler(this.FormObrasPermitidas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_ObrasPermitidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        #region Métodos Propios
        /// <summary>
        /// Inicializa los componentes del formulario. Imagenes, grids, etc
        /// </summary>
        private void InitializeForm()
        {
            // Replaces the Manual start position set by the designer.
            this.StartPosition = FormStartPosition.CenterScreen;
            this.objZalvovexButton_Confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar ();
            this.objZalvovexButton_Refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar ();
            this.objZalvovexButton_InsertarLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea ();
            
            objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_ObrasPermitidas, ErrorIconAlignment.TopRight);
            objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_ObrasPermitidas, 2);

            DataSet objDataSet    = new DataSet();
            // The query stops at WHERE; TratarCadena on the main connection's SQL helper builds
            // the USERCOD condition from the user code.
            string strSQLCadenaGrid = "SELECT USERCOD,USOBRACOD FROM UserSg4 WHERE ";
            strSQLCadenaGrid += BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("USERCOD",objstringUsuario);
            
            // The grid and DataSet are passed by ref so the helper binds and fills them; UserSg4
            // is named as the table it works on.
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_ObrasPermitidas, strSQLCadenaGrid, ref objDataSet, false, BBDDOrathor.GetConexionPrincipal(),
                new string[] {"UserSg4"});

            objZalvovexGridSoloClass.inicializarEventos ( );
            objZalvovexGridSoloClass.InsertarColumnaGrid("USERCOD", "Usuario", 80, 50, 140, 10, false, false, false, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USOBRACOD", "Cod. Obra", 130, 50, 190, 5, false, false, true, "Izquierda", 0);
            // Denominacion is not in the SELECT; it is filled as an external column from the
            // lookup set up below.
            objZalvovexGridSoloClass.InsertarColumnaGrid("Denominacion", "Den. Obra Permitida", 250, 50, 726, 300, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClass.setColumnaExterna("Denominacion", true, 2);

            ArrayList arrayColumnaBuscador = new ArrayList();
            ArrayList arrayColumnaGrid = new ArrayList();

            // The two lists pair by position, so OBRAS.OBRCOD is matched against the grid's
            // USOBRACOD to fetch OBRDES for Denominacion.
            arrayColumnaBuscador.Add("OBRCOD");
            arrayColumnaGrid.Add("USOBRACOD");
            objZalvovexGridSoloClass.setParametrosColExterna("Denominacion", "OBRDES", "OBRAS", arrayColumnaBuscador, arrayColumnaGrid);
            // Puts a button in USOBRACOD cells; clicking it reaches
            // objZalvovexWinGrid_ObrasPermitidas_ClickCellButton.
            objZalvovexGridSoloClass.setBotonEditar("USOBRACOD", IxraRex.Imagenes.GetBotonBuscarConcreto());

            // Buttons handed to the helper's disable list so it can switch them off together.
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Confirmar);
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Refrescar);
            objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_InsertarLinea);
            objZalvovexGridSoloClass.IdFormulario = "0100006";
            // The Tag "0100006-1" doubles as the helper's grid id.
            this.objZalvovexWinGrid_ObrasPermitidas.Tag = "0100006-1";
            objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_ObrasPermitidas.Tag.ToString();
            bool bolEncontradoPermisos = false;
            RolOrathor objRolAux = null;
            // Roles are read for DatosUserGeneral.Nombre, the logged-in user, not for
            // objstringUsuario.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // Stops at the first role granting "0100006". Example: roles A (no), B (yes), C gives
            // i = 0, 1, then the loop ends with objRolAux = B.
            for (int i = 0; i < roles.getSize()  &&  !bolEncontradoPermisos; i++)
            {
                objRolAux = roles.getAt(i);
                bolEncontradoPermisos = objRolAux.tienePermisos("0100006");
            }
            // The flag is checked because objRolAux holds the last role examined even when none
            // matched; in that case IdRol is left unset.
            if (bolEncontradoPermisos)
            {
                objZalvovexGridSoloClass.IdRol = objRolAux.Codigo;
            }
            // Loads the rows only after columns, lookup, ids and role are configured.
            objZalvovexGridSoloClass.RefrescarGrid();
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
        /// Returns the Yes/No/Cancel answer when the helper reports unsaved data, or
        /// DialogResult.None when everything is saved. The answer is also stored in the form's
        /// DialogResult property.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                DialogResult = ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"),
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()),
                    ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;

            }
            else
            {
                return DialogResult.None;
            }

        }
        #endregion

        #region Verificar Obras
        private void VerificarObras()
        {
            // An empty grid means the user has no restriction rows, so the notice reports access
            // to every obra.
            if (objZalvovexWinGrid_ObrasPermitidas.Rows.Count == 0)
            { 
                //No hay obras permitidas
                this.objZalvovexLabelMensaje.Text = Regionalizar.traducirTexto("El Usuario tiene acceso total a todas las obras");
                this.objZalvovexLabelMensaje.Appearance.ForeColor = Color.Red;
            }
            else
            {
                // Only the text is cleared; the red colour stays set for the next time the notice
                // appears.
                this.objZalvovexLabelMensaje.Text = string.Empty;
            }
            
        }

        #endregion Verificar Obras

        #region Eventos controles

        private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
        {
            // The new row's USERCOD is filled by the AfterRowInsert handler, and any previous
            // validation error icon is cleared here.
            objZalvovexGridSoloClass.CrearFilaVacia();
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ObrasPermitidas, ""); 
        }
        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {

            // Yes saves and reloads only if validation passes, otherwise edits and error messages
            // stay on screen. No or None discards the edits by reloading. Cancel does nothing.
            DialogResult defaultButton = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (defaultButton == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                    objZalvovexGridSoloClass.RefrescarGrid();
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ObrasPermitidas, ""); 
                }
                else
                {
                    return;
                }
            }
            else if ((defaultButton == DialogResult.No) || (defaultButton == DialogResult.None))
            {
                objZalvovexGridSoloClass.RefrescarGrid();
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ObrasPermitidas, ""); 
            }

        }
        /// <summary>
        /// Saves only valid rows and then re-evaluates the empty-grid notice; any exception is
        /// logged and shown with the standard error message.
        /// </summary>
        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                    VerificarObras();
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException((Exception)ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException((Exception)ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            } 
        }
        /// <summary>
        /// Builds one message for the whole grid and returns false if it is not empty. The first
        /// pass flags rows with no code or a code that Obra.Existe rejects after trimming and
        /// uppercasing. The second pass flags duplicates.
        /// </summary>
        private bool ComprobacionesErrorProvider ()
        {
            bool validacionOK = true;
            string mensajeError2 = "";
            int fila = 0;
            string codUsuarioObra = string.Empty;
            int contadorRegistros = 0;
            int contadorErrores = 0;
            foreach (UltraGridRow row in objZalvovexWinGrid_ObrasPermitidas.Rows)
            {
                // Reset per row so the "Error en Fila" header is written once for a row even when
                // more than one check fails.
                contadorErrores = 0;
                fila += 1;
                if (row.Cells["USOBRACOD"].Value == System.DBNull.Value)
                {
                    contadorErrores += 1;
                    mensajeError2 = mensajeError2 + "Error en Fila " + Convert.ToString(fila) + "\n";
                    mensajeError2 += "   Error : Debe introducir código de  Obras Permitidas\n";
                }

                if (row.Cells["USOBRACOD"].Value != System.DBNull.Value)
                {
                    codUsuarioObra = row.Cells["USOBRACOD"].Text;
                    if (!Obra.Existe(codUsuarioObra.Trim().ToUpper(), BBDDOrathor.GetConexionPrincipal()))
                    {
                        if (contadorErrores == 0)
                        {
                            mensajeError2 = mensajeError2 + "Error en Fila " + Convert.ToString(fila) + "\n";
                        }
                        mensajeError2 += "   Error : Código de Obras Permitidas no existe \n";
                    }
                    codUsuarioObra = string.Empty;
                }

            }
            fila = 0;
            foreach (UltraGridRow row in objZalvovexWinGrid_ObrasPermitidas.Rows)
            {
                // For each coded row, scans all rows comparing trimmed, uppercased text; the
                // second and later matches are reported. Example: codes A, B, A report "Fila
                // Número 3" from the scan for row 1.
                if (row.Cells["USOBRACOD"].Value != System.DBNull.Value)
                {
                    codUsuarioObra = row.Cells["USOBRACOD"].Text;
                    // Once a duplicate is found, validacionOK is false and later rows skip the
                    // scan, so only the first duplicated code is listed.
                    if (validacionOK)
                    {
                        foreach (UltraGridRow rowRef in objZalvovexWinGrid_ObrasPermitidas.Rows)
                        {
                            fila += 1;
                            if ((rowRef.Cells["USOBRACOD"].Text.Trim().ToUpper() == codUsuarioObra.Trim().ToUpper()))
                            {
                                contadorRegistros += 1;
                                if (contadorRegistros > 1)
                                {
                                    mensajeError2 = mensajeError2 + "   Fila Número " + fila + " \n";
                                    mensajeError2 += "   Error : Registro Duplicado \n";
                                    validacionOK = false;
                                }
                            }
                        }
                    }
                    // The match count and the inner row number restart for each outer row, so the
                    // reported fila is a 1-based position in the grid.
                    contadorRegistros = 0;
                    fila = 0;

                }
            }

            // Existence and empty-code errors do not clear validacionOK by themselves; the
            // non-empty message is what makes the method return false.
            if (!mensajeError2.Equals(""))
            {
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ObrasPermitidas, mensajeError2); 
                validacionOK = false;
            }
            else
            {
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ObrasPermitidas, ""); 
            }
            return validacionOK;
        }
        private void objZalvovexWinGrid_ObrasPermitidas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

            // Busquedas.Obras returns a table; the first column of its first row, trimmed, becomes
            // the clicked row's code, and an empty table leaves the row unchanged.
            if (e.Cell.Column.Key.ToUpper().Equals("USOBRACOD"))
            {
                DataTable objDataTableAux;
                objDataTableAux = Busquedas.Obras();
                if (objDataTableAux.Rows.Count > 0)
                {
                    this.objZalvovexWinGrid_ObrasPermitidas.Rows[e.Cell.Row.Index].Cells["USOBRACOD"].Value = Convert.ToString(objDataTableAux.Rows[0][0]).Trim();
                    // Re-runs the OBRAS lookup so Denominacion matches the newly chosen code.
                    objZalvovexGridSoloClass.RefrescarColumnasExternas();
                }
            }

        }
        private void objZalvovexWinGrid_ObrasPermitidas_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            try
            {
                // Writes to the grid's ActiveRow rather than to e.Row; errors are logged and shown
                // instead of being thrown to the grid.
                this.objZalvovexWinGrid_ObrasPermitidas.ActiveRow.Cells["USERCOD"].Value = objstringUsuario;
            }
            catch (BrariTorException ex)
            {
                Log.LogException((Exception)ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException((Exception)ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            } 
        }

        private void FormObrasPermitidas_Load(object sender, EventArgs e)
        {

        }
        private void objZalvovexWinGrid_ObrasPermitidas_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
        }
        private void objZalvovexWinGrid_ObrasPermitidas_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Uppercases any typed code, in line with the uppercase comparison used in validation,
            // and refreshes its denomination.
            if (this.objZalvovexWinGrid_ObrasPermitidas.ActiveRow.Cells["USOBRACOD"].Value != System.DBNull.Value)
            { 
                this.objZalvovexWinGrid_ObrasPermitidas.ActiveRow.Cells["USOBRACOD"].Value = this.objZalvovexWinGrid_ObrasPermitidas.ActiveRow.Cells["USOBRACOD"].Value.ToString().ToUpper();
                objZalvovexGridSoloClass.RefrescarColumnasExternas();
            }
        }

        private void FormObrasPermitidas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Yes saves if validation passes, otherwise closing is cancelled and the form is
            // brought to the front. Cancel keeps it open. No or None let it close without saving.
            DialogResult defaultButton = VerificarSiHayCambios(e);

            if (defaultButton == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                }
                else
                {
                    Activate();
                    e.Cancel = true; 
                }
            }
            else if (defaultButton == DialogResult.Cancel)
            {
                Activate();
                e.Cancel = true; 
            }
        }

        private void objZalvovexWinGrid_ObrasPermitidas_AfterRowsDeleted(object sender, EventArgs e)
        {
            // Clears a stale validation message once rows are removed.
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ObrasPermitidas, ""); 
        }
        #endregion

        #region Metodos IScreenId

        public void setScreenId()
        {
            // String concatenation appends the ScreenId's text form to the caption, after the
            // regionalization step has run.
            ScreenId screenId = new ScreenId("01", "0100006");
            this.Text += screenId;
        }
        #endregion
    }



}

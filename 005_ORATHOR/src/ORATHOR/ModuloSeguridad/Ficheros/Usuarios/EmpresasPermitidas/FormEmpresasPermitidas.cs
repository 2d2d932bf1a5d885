/*
 * Shows and edits the companies (USEMPCOD) one user (USERCOD) is allowed to work with, stored as
 * rows of table UserSg1. A ZalvovexGridSoloClass helper, built in InitializeForm from a query
 * filtered on the user code, loads, inserts, saves and reloads the grid rows. It also fills a
 * lookup column, Denominacion, from table Empresas by matching EMIBCOD to each row's USEMPCOD.
 * Before any save, ComprobacionesErrorProvider checks every row for a missing, unknown or repeated
 * company code and shows the problems on an ErrorProvider icon. Refreshing or closing with unsaved
 * changes first asks whether to save, and an empty grid is reported through the message label.
 */
#region "Referencias"

using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using BrariTor;
using IxraRex;
using WelriTor;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using VelvoRia.LogicaNegocio;

using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using VelvoRia.Core;

#endregion

namespace ORATHOR.ModuloSeguridad.Ficheros.Usuarios.EmpresasPermitidas
{
    public class FormEmpresasPermitidas : Form,Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// User code that filters the grid query and is written into each inserted row; with the
        /// parameterless constructor it keeps its initial value.
        /// </summary>
        private string objstringUsuario = String.Empty;

        #region "Controles"
            private System.ComponentModel.IContainer components;
            private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
            private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
            private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
            private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
            private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_EmpresasPermitida;
            private WelriTor.ZalvovexLabel objZalvovexLabelMensaje;
        #endregion

        #region "Controles Auxiliares"
            /// <summary>
            /// Grid helper created in InitializeForm; every load, save, lookup refresh and change
            /// check goes through it, so it must exist before any event handler runs.
            /// </summary>
            private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        #endregion

        #region "Constructor"
            /// <summary>
            /// Unlike the other constructor, this one translates and sets the screen id before
            /// InitializeForm and never calls VerificarEmpresas, so the message label starts empty.
            /// </summary>
            public FormEmpresasPermitidas()
            {
                InitializeComponent();
                Regionalizar.recorrerControles(this, "0100005", DatosUser.Idioma);
                setScreenId();
                InitializeForm();
            }

            /// <summary>
            /// The user code must be stored before InitializeForm, because the SQL filter is built
            /// from it there; VerificarEmpresas runs last so it sees the rows already loaded.
            /// </summary>
            public FormEmpresasPermitidas(string objstringParUsuario)
            {
                InitializeComponent();
                objstringUsuario = objstringParUsuario;
                InitializeForm();
                Regionalizar.recorrerControles(this, "0100005", DatosUser.Idioma);
                setScreenId();
                VerificarEmpresas();
            }

            /// <summary>
            /// Roles of the logged-in user, read in InitializeForm to find the one that holds
            /// permission for screen "0100005".
            /// </summary>
            private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
            private VelvoRia.Core.ICore objCore;

            /// <summary>
            /// Creates the core object on first use and returns the same instance afterwards.
            /// </summary>
            private VelvoRia.Core.ICore GetCore()
            {
                if (objCore == null) objCore = VelvoRia.Core.CoreFactory.createCore();
                return objCore;
            }
        #endregion

        #region "Diseño"

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds the layout and hooks the grid's edit, cell-button, row-insert and row-delete
            /// events, the button clicks and the form's Closing and Load events; InitializeForm
            /// later replaces the Manual start position with CenterScreen.
            /// </summary>
            private void InitializeComponent()
            {
                components = new System.ComponentModel.Container();
                objZalvovexWinGrid_EmpresasPermitida = new WelriTor.ZalvovexWinGrid();
                objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
                objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
                objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
                objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(components);
                objZalvovexLabelMensaje = new WelriTor.ZalvovexLabel();
                ((System.ComponentModel.ISupportInitialize)objZalvovexWinGrid_EmpresasPermitida).BeginInit();
                ((System.ComponentModel.ISupportInitialize)objErrorProviderGrid).BeginInit();
                SuspendLayout();
                //
                // objZalvovexWinGrid_EmpresasPermitida
                //
                objZalvovexWinGrid_EmpresasPermitida.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                objZalvovexWinGrid_EmpresasPermitida.Clave = false;
                objZalvovexWinGrid_EmpresasPermitida.ColorDeFondo = Color.Empty;
                objZalvovexWinGrid_EmpresasPermitida.Location = new Point(8, 33);
                objZalvovexWinGrid_EmpresasPermitida.ModificableDiseño = true;
                objZalvovexWinGrid_EmpresasPermitida.ModificableHabilitado = true;
                objZalvovexWinGrid_EmpresasPermitida.ModificableVisible = false;
                objZalvovexWinGrid_EmpresasPermitida.Name = "objZalvovexWinGrid_EmpresasPermitida";
                objZalvovexWinGrid_EmpresasPermitida.Size = new Size(597, 319);
                objZalvovexWinGrid_EmpresasPermitida.SoloLectura = false;
                objZalvovexWinGrid_EmpresasPermitida.TabIndex = 0;
                objZalvovexWinGrid_EmpresasPermitida.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                objZalvovexWinGrid_EmpresasPermitida.AfterExitEditMode += new EventHandler(objZalvovexWinGrid_EmpresasPermitida_AfterExitEditMode);
                objZalvovexWinGrid_EmpresasPermitida.ClickCellButton += new CellEventHandler(objZalvovexWinGrid_EmpresasPermitida_ClickCellButton);
                objZalvovexWinGrid_EmpresasPermitida.AfterRowInsert += new RowEventHandler(objZalvovexWinGrid_EmpresasPermitida_AfterRowInsert);
                objZalvovexWinGrid_EmpresasPermitida.AfterRowsDeleted += new EventHandler(objZalvovexWinGrid_EmpresasPermitida_AfterRowsDeleted);
                //
                // objZalvovexButton_Refrescar
                //
                objZalvovexButton_Refrescar.Clave = false;
                objZalvovexButton_Refrescar.ColorDeFondo = Color.Empty;
                objZalvovexButton_Refrescar.Location = new Point(183, 5);
                objZalvovexButton_Refrescar.ModificableDiseño = true;
                objZalvovexButton_Refrescar.ModificableHabilitado = true;
                objZalvovexButton_Refrescar.ModificableVisible = true;
                objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
                objZalvovexButton_Refrescar.Size = new Size(85, 23);
                objZalvovexButton_Refrescar.SoloLectura = false;
                objZalvovexButton_Refrescar.TabIndex = 11;
                objZalvovexButton_Refrescar.Text = "Refrescar";
                objZalvovexButton_Refrescar.Click += new EventHandler(objZalvovexButton_Refrescar_Click);
                //
                // objZalvovexButton_Confirmar
                //
                objZalvovexButton_Confirmar.Clave = false;
                objZalvovexButton_Confirmar.ColorDeFondo = Color.Empty;
                objZalvovexButton_Confirmar.Location = new Point(94, 5);
                objZalvovexButton_Confirmar.ModificableDiseño = true;
                objZalvovexButton_Confirmar.ModificableHabilitado = true;
                objZalvovexButton_Confirmar.ModificableVisible = true;
                objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
                objZalvovexButton_Confirmar.Size = new Size(84, 23);
                objZalvovexButton_Confirmar.SoloLectura = false;
                objZalvovexButton_Confirmar.TabIndex = 12;
                objZalvovexButton_Confirmar.Text = "Confirmar";
                objZalvovexButton_Confirmar.Click += new EventHandler(objZalvovexButton_Confirmar_Click);
                //
                // objZalvovexButton_InsertarLinea
                //
                objZalvovexButton_InsertarLinea.Clave = false;
                objZalvovexButton_InsertarLinea.ColorDeFondo = Color.Empty;
                objZalvovexButton_InsertarLinea.Location = new Point(8, 5);
                objZalvovexButton_InsertarLinea.ModificableDiseño = true;
                objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
                objZalvovexButton_InsertarLinea.ModificableVisible = true;
                objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
                objZalvovexButton_InsertarLinea.Size = new Size(81, 23);
                objZalvovexButton_InsertarLinea.SoloLectura = false;
                objZalvovexButton_InsertarLinea.TabIndex = 10;
                objZalvovexButton_InsertarLinea.Text = "Insertar";
                objZalvovexButton_InsertarLinea.Click += new EventHandler(objZalvovexButton_InsertarLinea_Click);
                //
                // objErrorProviderGrid
                //
                objErrorProviderGrid.ContainerControl = this;
                //
                // objZalvovexLabelMensaje
                //
                objZalvovexLabelMensaje.Clave = false;
                objZalvovexLabelMensaje.ColorDeFondo = Color.Empty;
                objZalvovexLabelMensaje.Location = new Point(336, 8);
                objZalvovexLabelMensaje.ModificableDiseño = true;
                objZalvovexLabelMensaje.ModificableHabilitado = true;
                objZalvovexLabelMensaje.ModificableVisible = true;
                objZalvovexLabelMensaje.Name = "objZalvovexLabelMensaje";
                objZalvovexLabelMensaje.Size = new Size(264, 16);
                objZalvovexLabelMensaje.SoloLectura = false;
                objZalvovexLabelMensaje.TabIndex = 13;
                //
                // FormEmpresasPermitidas
                //
                AutoScaleBaseSize = new Size(5, 13);
                ClientSize = new Size(624, 365);
                Controls.Add(objZalvovexLabelMensaje);
                Controls.Add(objZalvovexButton_Refrescar);
                Controls.Add(objZalvovexButton_Confirmar);
                Controls.Add(objZalvovexButton_InsertarLinea);
                Controls.Add(objZalvovexWinGrid_EmpresasPermitida);
                Name = "FormEmpresasPermitidas";
                StartPosition = FormStartPosition.Manual;
                Text = "Empresas Permitidas";
                Closing += new CancelEventHandler(FormEmpresasPermitidas_Closing);
                Load += new EventHandler(FormEmpresasPermitidas_Load);
                ((System.ComponentModel.ISupportInitialize)objZalvovexWinGrid_EmpresasPermitida).EndInit();
                ((System.ComponentModel.ISupportInitialize)objErrorProviderGrid).EndInit();
                ResumeLayout(false);
            }

        #endregion

        #region "Metodos"

            /// <summary>
            /// Sets the button images, builds the grid helper over UserSg1 and defines its columns
            /// and lookup, finds the role to use and finally loads the data; the columns and lookup
            /// must be set before RefrescarGrid.
            /// </summary>
            private void InitializeForm()
            {
                StartPosition = FormStartPosition.CenterScreen;

                objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
                objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
                objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
                objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_EmpresasPermitida, ErrorIconAlignment.TopRight);
                objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_EmpresasPermitida, 2);

                System.Data.DataSet objDataSetIncidencia = new DataSet();
                // The WHERE clause is completed with the USERCOD condition that TratarCadena
                // builds from the stored user code.
                String sqlIncidencia = "select USERCOD,USEMPCOD from UserSg1  WHERE ";
                sqlIncidencia += BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("USERCOD", objstringUsuario);
                // The grid and the DataSet are passed by reference, and "UserSg1" names the table
                // the helper works on.
                objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGrid_EmpresasPermitida, sqlIncidencia, ref objDataSetIncidencia, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "UserSg1" });

                objZalvovexGridSoloClass.inicializarEventos();
                objZalvovexGridSoloClass.InsertarColumnaGrid("USERCOD", "Usuario", 80, 50, 140, 10, false, false, false, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("USEMPCOD", "Empresa", 100, 50, 190, 10, false, false, true, "Izquierda", 0);
                // Denominacion is not selected by the query; setColumnaExterna and
                // setParametrosColExterna below mark it as a lookup column filled from another
                // table.
                objZalvovexGridSoloClass.InsertarColumnaGrid("Denominacion", "Denominación", 200, 50, 726, 300, false, true, true, "Izquierda", 0);
                objZalvovexGridSoloClass.setColumnaExterna("Denominacion", true, 2);
                // The two lists are paired by position: the Empresas column EMIBCOD is matched
                // against the row's USEMPCOD, and EMIBDEN is shown as Denominacion.
                ArrayList objArrayList = new ArrayList();
                ArrayList objArrayListValor = new ArrayList();
                objArrayList.Add("EMIBCOD");
                objArrayListValor.Add("USEMPCOD");
                objZalvovexGridSoloClass.setParametrosColExterna("Denominacion", "EMIBDEN", "Empresas", objArrayList, objArrayListValor);
                // Adds a button to the USEMPCOD cells; clicking it raises ClickCellButton, which
                // opens the company search.
                objZalvovexGridSoloClass.setBotonEditar("USEMPCOD", IxraRex.Imagenes.GetBotonBuscarConcreto());
                // Hands the three toolbar buttons to the helper's list of buttons to disable.
                objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Confirmar);
                objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_InsertarLinea);
                objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Refrescar);
                // The form id is the same code used for translation, the permission check and the
                // screen id; the grid id is taken from the Tag set just before.
                objZalvovexGridSoloClass.IdFormulario = "0100005";
                objZalvovexWinGrid_EmpresasPermitida.Tag = "0100005-1";
                objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_EmpresasPermitida.Tag.ToString();

                bool encontrado = false;

                VelvoRia.Core.Seguridad.RolOrathor rol =  null;

                roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

                // Stops at the first role that has permission for "0100005"; if none has it, IdRol
                // is left unset even though rol holds the last role examined.
                for (int i = 0; i < roles.getSize() && !encontrado; i++)
                {
                    rol = roles.getAt(i);
                    encontrado = rol.tienePermisos("0100005");
                }

                if (encontrado)
                {
                    objZalvovexGridSoloClass.IdRol = rol.Codigo;
                }

                objZalvovexGridSoloClass.RefrescarGrid();
            }

            /// <summary>
            /// Only when the helper reports unsaved data does this ask Yes/No/Cancel, storing the
            /// answer in the form's DialogResult property and returning it; otherwise it returns
            /// None. The argument is not read.
            /// </summary>
            private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
            {
                if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
                {
                    DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                    return DialogResult;
                }
                return DialogResult.None;
            }

            /// <summary>
            /// Adds an empty row through the helper and clears any earlier validation error.
            /// </summary>
            private void objZalvovexButton_InsertarLinea_Click(object sender, EventArgs e)
            {
                objZalvovexGridSoloClass.CrearFilaVacia();
                objErrorProviderGrid.SetError(objZalvovexWinGrid_EmpresasPermitida, "");
            }

            /// <summary>
            /// Saves only when validation passes, then updates the message label because the row
            /// count may have changed; errors are logged and shown in the standard error message.
            /// </summary>
            private void objZalvovexButton_Confirmar_Click(object sender, EventArgs e)
            {
                try
                {
                    if (ComprobacionesErrorProvider())
                    {
                        objZalvovexGridSoloClass.Confirmar();
                        VerificarEmpresas();
                    }
                }
                catch (BrariTorException ex)
                {
                    Log.LogException(ex);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
                catch(Exception exGeneral)
                {
                    Log.LogException(exGeneral);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exGeneral);
                }
            }

            /// <summary>
            /// With no rows the label shows the translated full-access text in red; otherwise only
            /// the text is cleared and the red colour stays.
            /// </summary>
            private void VerificarEmpresas()
            {
                if (objZalvovexWinGrid_EmpresasPermitida.Rows.Count == 0)
                {
                    objZalvovexLabelMensaje.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("El Usuario tiene acceso total a todas las empresas");
                    objZalvovexLabelMensaje.Appearance.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    objZalvovexLabelMensaje.Text = String.Empty;
                }
            }

            /// <summary>
            /// Validates in two passes and collects every message into one text for the
            /// ErrorProvider. The first pass numbers rows from 1 and reports rows with no company
            /// code, or with a code that Empresa.Existe does not find after trimming. The second
            /// pass looks for repeated codes. Any message makes the result false.
            /// </summary>
            private bool ComprobacionesErrorProvider()
            {
                bool esCorrecto = true;
                string error = "";
                int vuelta = 0;
                string cadenaTemporal = string.Empty;
                int encontrado = 0;
                int flag = 0;

                // A header "Error en Fila n" is written once per failing row, followed by indented
                // detail lines.
                foreach (UltraGridRow row in objZalvovexWinGrid_EmpresasPermitida.Rows)
                {
                    vuelta++;   

                    flag = 0;

                    if (row.Cells["USEMPCOD"].Value == DBNull.Value)
                    {
                        flag++;
                        error += "Error en Fila " + Convert.ToString(vuelta) + "\n";
                        error += "   Error : Debe introducir código de  Empresa\n";
                    }

                    if (row.Cells["USEMPCOD"].Value != DBNull.Value)
                    {
                        cadenaTemporal = row.Cells["USEMPCOD"].Text;
                        if(!VelvoRia.SQLOrathor.Tablas.Empresa.Existe(cadenaTemporal.Trim(), BBDDOrathor.GetConexionPrincipal()))
                        {
                            if(flag == 0) 
                                error += "Error en Fila " + Convert.ToString(vuelta) + "\n";
                            error += "   Error : Codigo de Empresa no existe \n";
                        }
                        cadenaTemporal = string.Empty;
                    }
                }

                vuelta = 0;

                // For each row with a code, the inner scan counts rows whose code matches after
                // trimming and upper-casing, ignoring case, and reports every match after the
                // first. Example with codes A, B, a: the scan for row 1 matches rows 1 and 3, so
                // it reports "Fila Número 3". esCorrecto then becomes false, and the later rows
                // are not scanned.
                foreach (UltraGridRow row in objZalvovexWinGrid_EmpresasPermitida.Rows)
                {
                    if (row.Cells["USEMPCOD"].Value != DBNull.Value)
                    {
                        cadenaTemporal = row.Cells["USEMPCOD"].Text;

                        if (esCorrecto)
                        {
                            foreach (UltraGridRow row1 in objZalvovexWinGrid_EmpresasPermitida.Rows)
                            {
                                vuelta++;   

                                if (row1.Cells["USEMPCOD"].Text.Trim().ToUpper() == cadenaTemporal.Trim().ToUpper())
                                {
                                    encontrado++;
                                    if (encontrado > 1)
                                    {
                                        error += "   Fila Número " + vuelta + "\n";
                                        error += "   Error : Registro Duplicado \n";
                                        esCorrecto = false;
                                    }
                                }
                            }
                        }
                        encontrado = 0;
                        vuelta = 0;
                    }
                }

                // Shows the collected text on the grid's error icon, or clears the icon when there
                // is nothing to report.
                if (!error.Equals(""))
                {
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_EmpresasPermitida, error);
                    esCorrecto = false;
                }
                else
                {
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_EmpresasPermitida, "");
                }
                return esCorrecto;
            }

            /// <summary>
            /// On Yes, the grid is saved and reloaded only if validation passes; otherwise the
            /// errors stay on screen and nothing is reloaded. On No, or when there are no unsaved
            /// changes, pending edits are dropped and the grid is reloaded. On Cancel nothing
            /// happens.
            /// </summary>
            private void objZalvovexButton_Refrescar_Click(object sender, EventArgs e)
            {
                DialogResult resultado = VerificarSiHayCambios(new CancelEventArgs());
                if (resultado == DialogResult.Yes)
                {
                    if (ComprobacionesErrorProvider())
                    {
                        objZalvovexGridSoloClass.Confirmar();

                        objZalvovexGridSoloClass.RefrescarGrid();
                        objErrorProviderGrid.SetError(objZalvovexWinGrid_EmpresasPermitida, "");
                    }
                }
                else if (resultado == DialogResult.No || resultado == DialogResult.None)
                {
                    objZalvovexGridSoloClass.RefrescarGrid();
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_EmpresasPermitida, "");
                }
            }
        #endregion

        #region "Eventos"

            /// <summary>
            /// Writes the user code into the active row, on the assumption that the inserted row is
            /// the active one, so the user column never has to be typed.
            /// </summary>
            private void objZalvovexWinGrid_EmpresasPermitida_AfterRowInsert(object sender, RowEventArgs e)
            {
                try
                {
                    objZalvovexWinGrid_EmpresasPermitida.ActiveRow.Cells["USERCOD"].Value = objstringUsuario;
                }
                catch (BrariTorException ex)
                {
                    Log.LogException(ex);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
                catch (Exception exGeneral)
                {
                    Log.LogException(exGeneral);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exGeneral);
                }
            }

            
            private void FormEmpresasPermitidas_Load(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// The company search result's first row and first column become the cell value; an
            /// empty result leaves the cell unchanged. The lookup columns are refreshed so
            /// Denominacion follows the new code.
            /// </summary>
            private void objZalvovexWinGrid_EmpresasPermitida_ClickCellButton(object sender, CellEventArgs e)
            {
                if (e.Cell.Column.Key.ToUpper().Equals("USEMPCOD"))
                {
                    DataTable dt = Busquedas.Empresas();
                    if (dt.Rows.Count > 0)
                    {
                        objZalvovexWinGrid_EmpresasPermitida.Rows[e.Cell.Row.Index].Cells["USEMPCOD"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                        objZalvovexGridSoloClass.RefrescarColumnasExternas();
                    }
                }
            }

            /// <summary>
            /// Refreshes Denominacion after an edit, but only when the active row has a company
            /// code.
            /// </summary>
            private void objZalvovexWinGrid_EmpresasPermitida_AfterExitEditMode(object sender, EventArgs e)
            {
                if (objZalvovexWinGrid_EmpresasPermitida.ActiveRow.Cells["USEMPCOD"].Value != DBNull.Value)
                {
                    objZalvovexGridSoloClass.RefrescarColumnasExternas();
                }
            }

            /// <summary>
            /// On Yes the data is saved if it passes validation; otherwise closing is cancelled and
            /// the form stays active. On Cancel, closing is also cancelled. On No, or with nothing
            /// unsaved, the form closes without saving.
            /// </summary>
            private void FormEmpresasPermitidas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
            {
                DialogResult resultado = VerificarSiHayCambios(e);
                if (resultado == DialogResult.Yes)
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
                else if (resultado == DialogResult.Cancel)
                {
                    Activate();
                    e.Cancel = true;
                }
            }
            /// <summary>
            /// Clears the error icon after rows are deleted, since the earlier messages may refer
            /// to rows that are gone.
            /// </summary>
            private void objZalvovexWinGrid_EmpresasPermitida_AfterRowsDeleted(object sender, EventArgs e)
            {
                objErrorProviderGrid.SetError(objZalvovexWinGrid_EmpresasPermitida, "");                
            }

            #region IScreenId Members

            /// <summary>
            /// Appends the screen identifier to the title bar; each constructor calls it once, and
            /// a second call would append it again.
            /// </summary>
            public void setScreenId()
            {
                VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("01","0100005");
                this.Text += screenId;
            }

            #endregion
        #endregion

      
    }
}

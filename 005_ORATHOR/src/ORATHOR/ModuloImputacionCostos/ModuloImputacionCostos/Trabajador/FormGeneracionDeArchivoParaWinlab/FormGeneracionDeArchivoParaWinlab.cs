/*
 * Builds a semicolon-separated text file for WinLab from a worker DataSet supplied by the caller,
 * and lists every problem found in an error grid. The constructor fills the read-only company and
 * period fields and tries to preselect the WinLab company code. The folder, employer-code and
 * WinLab-code handlers all end in ControlDeControles, which enables Execute only when all three
 * fields are filled. Execute (the button or F2) loads RutaWinLab for the company pair and calls
 * recorrerDataSet. That method looks up each worker in the WinLab Access database, writes one line
 * per non-zero concept and marks the worker in Orathor. Errors build up in dSErrores, and
 * CargarGridErrores attaches it to objDTError so the grid can show it.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using GarlaVan;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using IxraRex;
using VelvoRia.SQLOrathor;
using Zalvovex.Interfaces.Util;
using ORATHOR.Comunicacion;

using System.IO;//Manejo de archivos
using Tablas = VelvoRia.SQLOrathor.Tablas;
#endregion


namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.FormGeneracionDeArchivoParaWinlab
{
    public partial class FormGeneracionDeArchivoParaWinlab : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        #region Atributos
        /// <summary>
        /// Folder that holds Producto.MDB. It stays empty until zalvovexButtonAceptar_Click loads
        /// it with Concwla1.GetRuta, and recorrerDataSet must not run before that.
        /// </summary>
        string RutaWinLab = "";
        /// <summary>
        /// Output folder picked in zalvovexButtonRuta_Click. It is passed to recorrerDataSet, which
        /// builds the file path from it.
        /// </summary>
        string sRuta;
        /// <summary>
        /// Full output path built in objZalvovexTextEditorRuta_TextChanged. recorrerDataSet uses it
        /// only to delete the existing file when borrar is set.
        /// </summary>
        string archivoCompleto;

        /// <summary>
        /// Grid helper built in InitializeForm over objZalvovexWinGridArchivoErrores and
        /// objDTError; RefrescarGrid on it redraws the error list.
        /// </summary>
        Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;

        /// <summary>
        /// DataSet the grid helper reads from. dSErrores is added to it on the first run of
        /// CargarGridErrores.
        /// </summary>
        DataSet objDTError = new DataSet();
        /// <summary>
        /// Error list with a single "Error" column, which is added on the first Execute.
        /// recorrerDataSet and the Execute handler append one row per problem.
        /// </summary>
        DataTable dSErrores = new DataTable();
        /// <summary>
        /// Holds the caller's DataSet. Assigning it stores a reference to the same object, so any
        /// later change the caller makes is seen here when Execute runs.
        /// </summary>
        DataSet objDataSetIntwinlaAux = new DataSet();

        /// <summary>
        /// Period start parsed in the constructor. Its year and month name the output file, and
        /// together with dtFechaHastaAux it is the range passed to MarcarTrabajador.
        /// </summary>
        DateTime dtFechaDesdeAux;
        DateTime dtFechaHastaAux;
        /// <summary>
        /// Set again for each worker from the period-start text box, to build the date literal in
        /// the Access query.
        /// </summary>
        DateTime dFechaAcces;

        /// <summary>
        /// Reset for each row and set once at least one concept line has been written for it. Only
        /// then is the worker marked in Orathor.
        /// </summary>
        bool bMarcarTrabajador = false;
        /// <summary>
        /// Set when the user agrees to overwrite an existing file; recorrerDataSet then deletes
        /// archivoCompleto before it creates the new one.
        /// </summary>
        bool borrar = false;
        //Objeto de conexión a DB.
        Zalvovex.BasesDatos.BBDD objBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
        //Objetos de lectura y escritura de archivos
        System.IO.FileStream fs;
        /// <summary>
        /// Writer and stream are opened anew on each run of recorrerDataSet, and closed after its
        /// row loop.
        /// </summary>
        System.IO.StreamWriter sw;

        #endregion Atributos

        /// <summary>
        /// The caller passes the Orathor company code and description, the period bounds as text,
        /// and the rows to export. Both dates must be convertible by Convert.ToDateTime, or the
        /// constructor throws before the form is shown.
        /// </summary>
        public FormGeneracionDeArchivoParaWinlab(string sCodEmp, string sDescEmp, string sFechaDesde, string sFechaHasta, DataSet objDataSetIntwinla)
        {
            // Must run first, because InitializeForm, ConfigurarErrorProviders and the assignments
            // below all use the controls it creates.
            InitializeComponent();

            //Inicializar la pantalla
            InitializeForm();

            //RECORRO LOS CONTROLES PARA REGIONALIZARLOS
            Regionalizar.recorrerControles(this, "0700160", DatosUser.Idioma);
            
            //asigno el screenId
            setScreenId();
            
            //Me encargo de istanciar los controles error provider, y de alinearlos
            ConfigurarErrorProviders();
            
            // These editors are disabled and read-only in the designer, so the caller's arguments
            // are the only source of these values.
            zalvovexTextEditorIdEmpresa.Text = sCodEmp;
            objZalvovexTextEditorDescripcionEmpresa.Text = sDescEmp;
            zalvovexTextEditorFechaDesde.Text = sFechaDesde;
            zalvovexTextEditorFechaHasta.Text = sFechaHasta;
            // The hidden date editor receives the start date as text, not as a parsed DateTime.
            objZalvovexDateTimeEditorFecha.Value = sFechaDesde;
            // Convert.ToDateTime parses with the current culture, so the caller's strings have to
            // match it.
            dtFechaDesdeAux = Convert.ToDateTime(sFechaDesde);
            dtFechaHastaAux = Convert.ToDateTime(sFechaHasta);
            // Keeps the rows so that zalvovexButtonAceptar_Click can pass them to recorrerDataSet
            // later.
            objDataSetIntwinlaAux = objDataSetIntwinla;

            // Execute stays off until ControlDeControles sees a folder, an employer code and a
            // WinLab code.
            zalvovexButtonEjecutar.Enabled = false;
            //Me encargo de obtener el codigo de winlab(es) si ya están seleccionadas las empresas
            CargarCodWinLab();
        }

        /// <summary>
        /// Sets up the error grid as a read-only list with one wide "Error" column, and loads the
        /// button images. The Cancel button calls it again, which builds a new grid helper each
        /// time.
        /// </summary>
        private void InitializeForm()
        {
            // Passes the grid and objDTError by reference, so the helper works on the same objects
            // this form later fills.
            objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridArchivoErrores, ref objDTError, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "" });
            objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
            objZalvovexGridBaseClass.setPermitirInsercionFilas(false);
            objZalvovexGridBaseClass.inicializarEventos();
            // The column name "Error" matches the single column of dSErrores, so its rows show in
            // this column.
            objZalvovexGridBaseClass.InsertarColumnaGrid("Error", "Error", 700, 700, 700, 700, false, true, true, "Izquierda", 0);

            CargarImagenes();
        }

        /// <summary>
        /// Places each error icon to the right of its control, 2 pixels away, so the icon does not
        /// cover the field.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            objErrorProviderRuta.SetIconAlignment(zalvovexButtonRuta, ErrorIconAlignment.MiddleRight);
            objErrorProviderRuta.SetIconPadding(zalvovexButtonRuta, 2);


            objErrorProviderCodigo.SetIconAlignment(objZalvovexTextEditorPatronal, ErrorIconAlignment.MiddleRight);
            objErrorProviderCodigo.SetIconPadding(objZalvovexTextEditorPatronal, 2);

            objErrorProviderWinlab.SetIconAlignment(zalvovexTextEditorCodWinLab, ErrorIconAlignment.MiddleRight);
            objErrorProviderWinlab.SetIconPadding(zalvovexTextEditorCodWinLab, 2);
        }

        #region FormKey
        /// <summary>
        /// Appends the screen identifier to the title bar. CargarGridErrores later uses the
        /// lower-cased title as the caption of its message boxes.
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("07", "0700160");
            this.Text += objScreenId;
        }
        /// <summary>
        /// Esc closes the form, which raises FormClosed and so runs LiberarReferencia.
        /// </summary>
        protected override bool Escape()
        {
            Close();
            return true;
        }
        protected override bool F2()
        {
            // F2 runs the generation only when the Execute button is enabled; the click handler
            // checks the WinLab code itself.
            if (zalvovexButtonEjecutar.Enabled)
                zalvovexButtonAceptar_Click(zalvovexButtonEjecutar, new EventArgs());
            return false;
        }  
        #endregion

        #region MÉTODOS: MANEJO DE CONTROLES

        /// <summary>
        /// Picks the WinLab company automatically when the Orathor company has exactly one match.
        /// Example: a count of 1 fills the code, 3 enables the search button, and 0 leaves the code
        /// empty, so Execute stays disabled. A blank company code skips the lookup altogether.
        /// </summary>
        private void CargarCodWinLab()
        {
            Int64 iCantidad = 0;

            if (!zalvovexTextEditorIdEmpresa.Text.Trim().Equals(""))
            {
                // The count comes back as an object and is converted to Int64 before it is
                // compared.
                iCantidad = Convert.ToInt64(Tablas.Concwla.GetCantDeEmpresaWinLab(zalvovexTextEditorIdEmpresa.Text.Trim(), objBBDD));

                // With a single match there is nothing to choose, so the code is written straight
                // into the read-only field.
                if (iCantidad == 1)
                {
                    zalvovexTextEditorCodWinLab.Text = Tablas.Concwla.GetCodEmpresaWinLab(zalvovexTextEditorIdEmpresa.Text.Trim(), objBBDD);
                }

                // With several matches the user has to pick one through
                // objZalvovexButtonBusquedaEmpresaWinlab_Click.
                if (iCantidad > 1)
                {
                    objZalvovexButtonBusquedaEmpresaWinLab.Enabled = true;
                }
            }
        }

        #region Eventos

        /// <summary>
        /// A filled code re-checks whether Execute can be enabled. An empty one only shows the
        /// error icon and does not disable Execute.
        /// </summary>
        private void zalvovexTextEditorCodWinLab_Leave(object sender, EventArgs e)
        {
            if (!zalvovexTextEditorCodWinLab.Text.Trim().Equals(""))
                ControlDeControles();
            else
                objErrorProviderWinlab.SetError(zalvovexTextEditorCodWinLab, "Debe seleccionar los codigos para winlab");
        }

        /// <summary>
        /// Clears any earlier WinLab error and runs the company search filtered by the Orathor
        /// company. The first column of the first returned row becomes the code. An empty result
        /// leaves the current code as it was. Any exception is shown in FormException, not thrown
        /// further.
        /// </summary>
        private void objZalvovexButtonBusquedaEmpresaWinlab_Click(object sender, EventArgs e)
        {
            objErrorProviderWinlab.SetError(zalvovexTextEditorCodWinLab, "");

            try
            {
                // The search returns a DataTable; only its first row is used, whatever its order.
                DataTable dtEmpresasConcwla = Busquedas.EmpresasWinLab(zalvovexTextEditorIdEmpresa.Text.Trim());

                if (dtEmpresasConcwla.Rows.Count > 0)
                {
                    zalvovexTextEditorCodWinLab.Text = Convert.ToString(dtEmpresasConcwla.Rows[0][0]).Trim();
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

        /// <summary>
        /// Setting the code text in the click handler does not re-check the other fields, so
        /// leaving the button is the point where Execute can become enabled.
        /// </summary>
        private void objZalvovexButtonBusquedaEmpresaWinLab_Leave(object sender, EventArgs e)
        {
            ControlDeControles();
        }

        /// <summary>
        /// Opens the folder dialog without checking its result, so Cancel keeps whatever
        /// SelectedPath already holds. The order matters: setting the text box raises TextChanged,
        /// which may enable Execute, and the length check below can then disable it again.
        /// </summary>
        private void zalvovexButtonRuta_Click(object sender, EventArgs e)
        {
            objErrorProviderRuta.SetError(zalvovexButtonRuta, "");

            folderBrowserDialogRuta.ShowDialog();
            // This assignment raises objZalvovexTextEditorRuta_TextChanged, which runs the
            // overwrite prompt and ControlDeControles before the next line.
            objZalvovexTextEditorRuta.Text = Convert.ToString(folderBrowserDialogRuta.SelectedPath.ToString().Trim());
            // sRuta is the value recorrerDataSet actually uses; the text box only displays it.
            sRuta = Convert.ToString(folderBrowserDialogRuta.SelectedPath.ToString().Trim());

            if (objZalvovexTextEditorRuta.Text.Length > 0)
            {
                // A folder longer than 249 characters shows an error and turns Execute off, even
                // if TextChanged turned it on.
                if (objZalvovexTextEditorRuta.Text.Length > 249)
                {
                    objErrorProviderRuta.SetError(objZalvovexTextEditorRuta, "La ruta excede el maximo permitido, determine una ruta mas pequeña");
                    zalvovexButtonEjecutar.Enabled = false;
                }
            }
            else
            {
                // An empty selection, for example a Cancel before any folder was chosen, disables
                // Execute.
                objErrorProviderRuta.SetError(objZalvovexTextEditorRuta, "Debe seleccionar una ruta para el archivo winlab");
                zalvovexButtonEjecutar.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the output name from "WL", the year and the month without zero padding. For
        /// example, March 2023 gives WL20233.txt and December 2023 gives WL202312.txt. If that file
        /// already exists in the folder, the user is asked whether to replace it.
        /// </summary>
        private void objZalvovexTextEditorRuta_TextChanged(object sender, EventArgs e)
        {
            objErrorProviderRuta.SetError(zalvovexButtonRuta, "");
            if (objZalvovexTextEditorRuta.Text.Trim().Length > 0)
            {
                //El nombre del archivo sera WL + año + mes + .txt
                string sNombre = "WL" + dtFechaDesdeAux.Year + dtFechaDesdeAux.Month + ".txt";
                //Obtengo el path completo del archivo
                archivoCompleto = objZalvovexTextEditorRuta.Text.Trim() + @"\" + sNombre;
                //Compruebo que el archivo no exista en el path seleccionado
                if (File.Exists(archivoCompleto))
                {
                    //Mensaje asegurrando que el archivo será sustituido
                    DialogResult res = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿El archivo ya existe, desea sustituirlo?"),
                                 Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                    // Only Yes keeps the folder; every other result is handled by the default
                    // branch.
                    switch (res)
                    {
                        // Yes only sets the flag. The actual deletion waits until recorrerDataSet
                        // runs.
                        case DialogResult.Yes:
                            borrar = true;
                            break;
                        // Clearing the text raises this handler again with empty text, which sets
                        // the "select a folder" error.
                        default:
                            objZalvovexTextEditorRuta.Clear();
                            break;
                    }

                }
                // Runs after both answers. After No the folder is empty, so Execute ends up
                // disabled.
                ControlDeControles();
            }
            else
                objErrorProviderRuta.SetError(zalvovexButtonRuta, "Debe seleccionar una ruta para el archivo winlab");
        }

        /// <summary>
        /// Leaving the employer-code box re-checks whether Execute can be enabled.
        /// </summary>
        private void objZalvovexTextEditorPatronal_Leave(object sender, EventArgs e)
        {
            ControlDeControles();
        }

        /// <summary>
        /// Execute is enabled exactly when the folder, employer code and WinLab code are non-empty
        /// after trimming. Example: a folder and WinLab code with an employer code of "  " gives
        /// disabled.
        /// </summary>
        private void ControlDeControles()
        {
            if (!objZalvovexTextEditorRuta.Text.Trim().Equals("") &&
                !objZalvovexTextEditorPatronal.Text.Trim().Equals("") &&
                !zalvovexTextEditorCodWinLab.Text.Trim().Equals(""))
                zalvovexButtonEjecutar.Enabled = true;
            else
                zalvovexButtonEjecutar.Enabled = false;
        }

        //Método encargado de cargar la imagenes de los botones
        private void CargarImagenes()
        {
            // Both search buttons share the same image.
            zalvovexButtonRuta.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaEmpresaWinLab.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            zalvovexButtonEjecutar.Appearance.Image = Imagenes.GetBotonConfirmar();
            zalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonRefrescar();
        }
        
        #endregion Eventos

        #endregion

        #region METODOS AUXILIARES

        /// <summary>
        /// Creates or truncates the output file, then walks Tables[0] row by row. A row needs a
        /// worker code, a DNI, a WinLab code and a match in the WinLab database. Any failure adds
        /// an error row and skips that row's concepts. Passing rows get one line for each of their
        /// 12 concept columns that is non-zero. The worker is marked when at least one line is
        /// written, and the grid is loaded after the last row.
        /// </summary>
        private void recorrerDataSet(DataSet objDataSetIntwinla, string sRuta)//Recibe un dataset
        {
            //Borro el archivo si existe
            if (borrar)
                File.Delete(archivoCompleto);

            //Obtenemos un FileStream en el que es escribirá cuando StreamWriter
            //llame Write o WriteLine
            //En este caso, crearemos siempre un archivo nuevo!!!Si el archivo ya existe lo sustituirá.
            fs = new System.IO.FileStream(sRuta + @"\" + "WL" + dtFechaDesdeAux.Year + dtFechaDesdeAux.Month + ".txt", System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
            // StreamWriter over a stream without an explicit encoding writes UTF-8 with no byte
            // order mark.
            sw = new System.IO.StreamWriter(fs);

            // These locals are declared outside the loop, so each row's values replace the
            // previous row's rather than starting empty.
            string DNI = "";
            string Codigo = "";
            string CodEmpWinLab = "";
            string CodEmpOrathor = "";
            string sWLATRAORD = "";
            bool bError = false;

            // With no table, or a table without rows, the method writes nothing and never reaches
            // CargarGridErrores.
            if (objDataSetIntwinla.Tables.Count > 0)//Si el dataset no esta vacio
            {
                if (objDataSetIntwinla.Tables[0].Rows.Count > 0)//Compruebo que hay filas en el dt//Recorrido de la tabla
                {
                    for (int i = 0; i < objDataSetIntwinla.Tables[0].Rows.Count; i++)
                    {
                        // Both flags are reset here so that one row's outcome does not leak into
                        // the next row.
                        bMarcarTrabajador = false;
                        bError = false;
                        // WLATRAORD is used only to name the worker in error messages.
                        sWLATRAORD = objDataSetIntwinla.Tables[0].Rows[i]["WLATRAORD"].ToString().Trim();

                        // An empty TRAORDEN means the worker has no Orathor record. The row is
                        // reported in the else branch at the end and nothing else is done for it.
                        if (objDataSetIntwinla.Tables[0].Rows[i]["TRAORDEN"].ToString().Length > 0)//Comprobar que el trabajador existe
                        {
                            Codigo = objDataSetIntwinla.Tables[0].Rows[i]["TRAORDEN"].ToString().Trim();

                            // The DNI is the only key shared with WinLab, so a worker without one
                            // cannot be matched.
                            if (objDataSetIntwinla.Tables[0].Rows[i]["TRADNI"].ToString().Trim().Length > 0)
                            {
                                DNI = objDataSetIntwinla.Tables[0].Rows[i]["TRADNI"].ToString().Trim();

                                if (zalvovexTextEditorCodWinLab.Text.Trim().Length > 0)
                                {
                                    // The Access database path comes from RutaWinLab, which
                                    // zalvovexButtonAceptar_Click loads from the company pair before
                                    // calling this method; the folder the user picked (sRuta) is
                                    // only where the output file goes.
                                    string conexion = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + RutaWinLab + @"\Producto.MDB";

                                    // A new connection is opened for each worker and disposed in
                                    // finally, so none stays open between rows.
                                    System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection(conexion);
                                    System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand();

                                    try
                                    {

                                        MyConnection.Open();
                                        command.Connection = MyConnection;
                                        // The period start is reformatted as day/month/year
                                        // without padding. For example, 1 March 2023 becomes
                                        // "1/3/2023", which is spliced into the query as a CDate
                                        // literal.
                                        dFechaAcces = Convert.ToDateTime(zalvovexTextEditorFechaDesde.Text);
                                        string dia = Convert.ToString(dFechaAcces.Day);
                                        string mes = Convert.ToString(dFechaAcces.Month);
                                        string año = Convert.ToString(dFechaAcces.Year);
                                        string sFechaDesde = dia + "/" + mes + "/" + año;
                                        //LA CLÁUSULA "fecha < Cdate('" + sFechaDesde.Trim() + "')" EQUIVALE AL SIGUIENTE CÓDIGO C#:  (DateTime.Parse(fecha) < DateTime.Parse(sFechaDesde) )

                                        string cs = "SELECT MAX (tra20) FROM ( SELECT tra20, IIf(baj10 Is Null or baj10 = '__/__/____',CDate('01/01/1000'), CDate([baj10])) as fecha  " +
                                            "FROM WK WHERE TRA1 = ? AND TRA9 = ? ) " +
                                            "WHERE fecha = '01/01/1000' or fecha < Cdate('" + sFechaDesde.Trim() + "')";
                                        // The inner select maps a null or "__/__/____" leave date
                                        // (baj10) to 01/01/1000 and converts any other value with
                                        // CDate. The outer filter keeps records that have that
                                        // placeholder or left before the period start, and
                                        // MAX(tra20) takes the highest code among them.
                                        command.CommandText = cs;
                                        // OleDb binds "?" placeholders by position and ignores the
                                        // names, so TRA1 must be added before TRA9.
                                        command.Parameters.AddWithValue("@TRA1", objZalvovexTextEditorPatronal.Text.Trim());
                                        command.Parameters.AddWithValue("@TRA9", DNI);

                                        // MAX over no matching rows returns NULL, which comes back
                                        // as DBNull and becomes an empty string. That empty string
                                        // is how a missing worker is detected below.
                                        CodEmpWinLab = command.ExecuteScalar().ToString();

                                        //Compruebo que no exista el trabajador en su empresa actual (WinLab)
                                        if (CodEmpWinLab.Length <= 0)
                                        {
                                            dSErrores.Rows.Add(new object[] { "El trabajador " + sWLATRAORD + CodEmpOrathor + " no existe en Winlab" });
                                            bError = true;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Any failure while opening or querying is reported as a
                                        // connection error, and bError makes the row skip its
                                        // concepts.
                                        dSErrores.Rows.Add(new object[] { "Imposible conectarse a la bd " + RutaWinLab + "Producto.mdb" }); bError = true;
                                    }
                                    finally
                                    {
                                        // Disposing in finally closes the Access connection even
                                        // when the query threw.
                                        command.Dispose();
                                        MyConnection.Dispose();
                                    }
                                }
                                else
                                {
                                    // Reached when the WinLab code is empty, since each row checks
                                    // it again.
                                    dSErrores.Rows.Add(new object[] { "Imposible Obtener la ruta para conectarse a la bd de WinLab" }); bError = true;
                                }
                            }
                            else
                            {
                                // A worker without a DNI is reported and skipped, because the
                                // WinLab lookup needs the DNI.
                                dSErrores.Rows.Add(new object[] { "El trabajador " + Codigo + " no tiene el DNI asociado en Orathor, no se puede relacionar con WinLab" }); bError = true;
                            }


                            // Only rows that passed every check reach the concept blocks. Each
                            // block writes at most one line.
                            if (!bError)
                            {
                                //Compruebo los conceptos adjuntos al fichero

                                #region WLADIETAS -> Dietas
                                //-->  WLADIETAS
                                //VAMOS A BUSCAR EL NUMERO DE CONCEPTO WINLAB QUE SE CORRESPONDE CON EL NUMERO DE CONCEPTO ELEGIDO DESDE INTERFAZ

                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLADIETAS"].ToString().Length > 0)
                                {
                                    // The value is parsed as a decimal. A zero value writes
                                    // nothing and adds no error.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLADIETAS"].ToString().Trim());
                                    // Zero is treated as nothing to report for this concept.
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 1

                                        // Turns the fixed key "Dietas" into the concept code
                                        // configured for this Orathor/WinLab company pair.
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Dietas", objBBDD);

                                        // Line layout is employer code;WinLab worker
                                        // code;1;amount;amount;concept code. Example: employer
                                        // P01, worker 123 and WLADIETAS 30 give "P01;123;1;30;30;"
                                        // followed by the concept code.
                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        // Flushing after each line puts the data written so far
                                        // into the file before the next lookup.
                                        sw.Flush();
                                        // The worker now has output, so it is marked after the row
                                        // finishes.
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 1
                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto Wladietas para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLADIETAS

                                #region WLAKILMS         -- > Kilom.

                                //-->  WLAKILMS
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLAKILMS"].ToString().Length > 0)
                                {
                                    // Same flow as the Dietas block; this value is not trimmed
                                    // before it is converted.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLAKILMS"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 2

                                        // The configuration key for this column is "Kilom.".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Kilom.", objBBDD);

                                        // Same line layout as Dietas, using the Kilom. concept
                                        // code.
                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;

                                        #endregion CONCEPTO 2

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLAKILMS para la Empresa" + zalvovexTextEditorIdEmpresa.Text.Trim() + "y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLAKILMS                                                                                              
                                #region WLACONC1         -- > Conc.1

                                //-->  WLACONC1
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC1"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC1; a missing column value adds an
                                    // error row but does not stop the other concepts.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC1"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 3

                                        // The configuration key for this column is "Conc.1".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.1", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 3

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC1 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC1
                                #region WLACONC2         -- > Conc.2

                                //-->  WLACONC2
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC2"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC2.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC2"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 4

                                        // The configuration key for this column is "Conc.2".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.2", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 4

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC2 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });


                                #endregion WLACONC2
                                #region WLACONC3         -- > Conc.3

                                //-->  WLACONC3
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC3"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC3.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC3"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 5

                                        // The configuration key for this column is "Conc.3".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.3", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 5

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC3 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC3
                                #region WLACONC4         -- > Conc.4

                                //-->  WLACONC4
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC4"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC4.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC4"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 6

                                        // The configuration key for this column is "Conc.4".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.4", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 6

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC4 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC4
                                #region WLACONC5         -- > Conc.5

                                //-->  WLACONC5
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC5"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC5.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC5"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 7

                                        // The configuration key for this column is "Conc.5".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.5", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 7

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC5 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC5
                                #region WLACONC6         -- > Conc.6

                                //-->  WLACONC6
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC6"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC6.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC6"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 8

                                        // The configuration key for this column is "Conc.6".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.6", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 8

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC6 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC6
                                #region WLACONC7         -- > Conc.7

                                //-->  WLACONC7
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC7"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC7.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC7"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 9

                                        // The configuration key for this column is "Conc.7".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.7", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 9

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC7 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC7
                                #region WLACONC8         -- > Conc.8

                                //-->  WLACONC8
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC8"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC8.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC8"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 10

                                        // The configuration key for this column is "Conc.8".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.8", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 10

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC8 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC8
                                #region WLACONC9         -- > Conc.9

                                //-->  WLACONC9
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC9"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC9.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC9"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 11

                                        // The configuration key for this column is "Conc.9".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.9", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 11

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC9 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC9
                                #region WLACONC10         -- > Conc.10

                                //-->  WLACONC10
                                if (objDataSetIntwinla.Tables[0].Rows[i]["WLACONC10"].ToString().Length > 0)
                                {
                                    // Same pattern for WLACONC10, the last of the 12 concept
                                    // columns.
                                    decimal dec = Convert.ToDecimal(objDataSetIntwinla.Tables[0].Rows[i]["WLACONC10"].ToString());
                                    if (dec != 0)
                                    {
                                        #region CONCEPTO 12

                                        // The configuration key for this column is "Conc.10".
                                        string sConcepto = Tablas.Concwla.GetConcwla(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), "Conc.10", objBBDD);

                                        sw.WriteLine(objZalvovexTextEditorPatronal.Text.Trim() + ';' + CodEmpWinLab + ';' + "1;" + dec + ";" + dec + ";" + sConcepto);
                                        sw.Flush();
                                        bMarcarTrabajador = true;
                                        #endregion CONCEPTO 12

                                    }
                                }
                                else
                                    dSErrores.Rows.Add(new object[] { "El Concepto WLACONC10 para la Empresa " + zalvovexTextEditorIdEmpresa.Text.Trim() + " y la Empresa " + zalvovexTextEditorCodWinLab.Text.Trim() + "no está definido. El registro del trabajador" + Codigo + "se generará sin ese concepto" });

                                #endregion WLACONC10

                            }//Fin if !bError
                        }//Fin if de trabajador encontrado en Orathor
                        else
                            dSErrores.Rows.Add(new object[] { "El trabajador " + sWLATRAORD + CodEmpOrathor + " no existe en Orathor, no se procesará" });

                        // Marks the worker over the period range only when at least one line was
                        // written. The @ prefix is a verbatim identifier and names the same Codigo
                        // variable.
                        if (bMarcarTrabajador)
                            Tablas.Intwinla.MarcarTrabajador(dtFechaDesdeAux, dtFechaHastaAux, zalvovexTextEditorIdEmpresa.Text.Trim(), @Codigo, objBBDD);
                    }
                    // Closing the writer flushes any remaining buffer, and then the stream is
                    // released.
                    sw.Close();//Cerramos el fichero
                    fs.Close();            
                    // The grid is loaded once, after every row has been processed.
                    CargarGridErrores(dSErrores);
                }
            }
        }
        #endregion METODOS AUXILIARES

        #region METODOS DEL GRID   

        private void CargarGridErrores(DataTable dSErrores)
        {
            // The error table can belong to only one DataSet, so it is added on the first run and
            // reused on later runs; Clear in zalvovexButtonAceptar_Click empties it between runs.
            if (dSErrores.DataSet != objDTError)
                objDTError.Tables.Add(dSErrores);
            // Redraws the grid so that the rows of the reused table are displayed.
            objZalvovexGridBaseClass.RefrescarGrid();
            // The outcome message depends only on whether the grid shows any rows. Both messages
            // use the warning icon.
            if (objZalvovexWinGridArchivoErrores.Rows.Count > 0)
            {
                ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Se generaron errores al intentar crear el archivo, ver la grilla de errores, para obtener mas detalles"),
                     Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            else
            {
                ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Archivo generado satisfactoriamente"),
                       Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }
        #endregion METODOS DEL GRID

        #region BOTONES

        //
        //Método encargado de proceder con la generación del archivo Winlab
        //
        private void zalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // Disables the inputs while the file is generated, so the fields cannot change during
            // the run.
            zalvovexButtonEjecutar.Enabled = false;
            zalvovexButtonCancelar.Enabled = false;
            objZalvovexTextEditorPatronal.Enabled = false;

            // Clear removes the rows but keeps the columns, so the "Error" column is added only on
            // the first run.
            dSErrores.Clear();
            if (!dSErrores.Columns.Contains("Error"))
                dSErrores.Columns.Add("Error");

            //Debo comprobar que esté cargado el codigo winlab
            if (!zalvovexTextEditorCodWinLab.Text.Trim().Equals(""))
            {
                //Obtengo la ruta para WinLab
                RutaWinLab = Tablas.Concwla1.GetRuta(zalvovexTextEditorIdEmpresa.Text.Trim(), zalvovexTextEditorCodWinLab.Text.Trim(), objBBDD);
                //Compruebo que aya algo en la RutaWinLab que se obtiene de la BD
                if (RutaWinLab.Length > 0)
                {
                    //Recorro el DataSet que pasaremos al metodo
                    recorrerDataSet(objDataSetIntwinlaAux, sRuta);
                }
                else
                {
                    // With no WinLab path for the company pair, nothing is generated. The single
                    // error row goes straight to the grid.
                    dSErrores.Rows.Add(new object[] { "No existe una ruta definida a WinLab para las empresas " + objZalvovexTextEditorDescripcionEmpresa.Text.Trim() + "y WinLab Id: " + zalvovexTextEditorCodWinLab.Text.Trim() });
                    // CargarGridErrores refreshes the grid again after attaching the table on the
                    // first run.
                    objZalvovexGridBaseClass.RefrescarGrid();
                    CargarGridErrores(dSErrores);
                }
            }
            else
            {
                // Without a WinLab code there is no database path to look up, so only the error
                // icon is shown.
                objErrorProviderWinlab.SetError(zalvovexTextEditorCodWinLab, "Debe ingresar el codigo de la empresa en Winlab");
            }
            // Execute is left off after every run; leaving one of the fields later calls
            // ControlDeControles again.
            zalvovexButtonEjecutar.Enabled = false;
        }

        /// <summary>
        /// Clears the employer code and the folder, which raises TextChanged and shows the folder
        /// error icon. It then rebuilds the grid helper. The WinLab code and the overwrite flag are
        /// not touched.
        /// </summary>
        private void zalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            objZalvovexTextEditorPatronal.Clear();
            objZalvovexTextEditorRuta.Clear();

            InitializeForm();
        }

        #endregion

        private void FormGeneracionDeArchivoParaWinlab_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the form's reference by name when the window closes.
            Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }
    }
}

/*
 * Exports one company's accounting for one fiscal year into fixed-width text files: a journal
 * file, a subaccount file and a log. The user picks a company and a year, then a folder through
 * the browse button. Changing the folder text builds the three paths, and it may set borraArchivos
 * when the journal file already exists. The generate button checks the inputs, then CargarDatos
 * fills two DataTables from the PlanCtas and Movimien queries and Ajustar balances each entry.
 * GenerarArchivos then deletes the old files if asked and writes the journal and log, then the
 * subaccount file. The tables and path fields are form state shared by these steps and refilled on
 * each run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR;
using BasesDatos = Zalvovex.BasesDatos;


namespace VelvoRia.WinForms.ModuloContabilidad.ProcesosEspecialesIII
{
	/// <summary>
	/// Screen for the export. Its state lives in the fields below and is filled in order by the
	/// event handlers: the folder choice, then generation.
	/// </summary>
	public class ExportacionDatosContaplusForm : FormKey, NormalWindow 
	{

        /// <summary>
        /// Core instance handed out through getCore; nothing else in this class uses it.
        /// </summary>
        private ICore coreFactory = CoreFactory.createCore();
        /// <summary>
        /// Accounts loaded by CargarDatos from three queries and written by GenerarArchivoSubCta.
        /// Its DefaultView is sorted by Cod, so the subaccount file comes out in account-code
        /// order.
        /// </summary>
        private DataTable objDataTableCuentas = new DataTable();
        /// <summary>
        /// Entry lines loaded by CargarDatos, balanced in place by Ajustar, and written by
        /// GenerarArchivoDiario through its DefaultView sorted by Asien.
        /// </summary>
        private DataTable objDataTableAsientos = new DataTable();        
        /// <summary>
        /// Full path of the journal file. It is built from the directory text, the company code and
        /// the year code, both when the folder changes and again just before writing.
        /// </summary>
        private string archivoDiario;
        private string archivoSubCta;
        private string archivoLog;
        /// <summary>
        /// Set to true only when the user agrees to replace an existing journal file. Nothing in
        /// this form sets it back to false, so later runs from the same form also delete before
        /// writing.
        /// </summary>
        private bool borraArchivos;

        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDirectorio;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorHasta;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorDesde;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaDirectorio;
        private System.Windows.Forms.ErrorProvider objErrorProviderEmp;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDesc;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox ejercicioDomainFakeComboBox;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainComboBox objZalvovexDomainComboBoxEmpresa;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private System.Windows.Forms.ErrorProvider objErrorProviderRuta;
        private FolderBrowserDialog folderBrowserDialogRuta;
        private System.Windows.Forms.ErrorProvider objErrorProviderEje;
 

		public ExportacionDatosContaplusForm()
		{
			InitializeComponent();
            // Translates the control captions for the user's language. It uses the same screen
            // code that setScreenId shows in the title.
            Regionalizar.recorrerControles(this, "0400252", DatosUser.Idioma);

            // Must run after InitializeComponent, because it appends to the Text that the designer
            // sets.
            setScreenId();
            
            // establece la imagen correspondiente al boton de busqueda
            objZalvovexButtonBusquedaDirectorio.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            
            // establece la posicion y el ErrorProvider
            this.objErrorProviderRuta.SetIconAlignment(this.objZalvovexButtonBusquedaDirectorio, ErrorIconAlignment.MiddleRight);
            // Each ErrorProvider is tied to one control so that its icon sits just right of that
            // control. The year box uses a negative padding, which pulls its icon in toward the
            // control instead of away from it.
            this.objErrorProviderRuta.SetIconPadding(this.objZalvovexButtonBusquedaDirectorio, 2);
            this.objErrorProviderEmp.SetIconAlignment(this.objZalvovexDomainComboBoxEmpresa, ErrorIconAlignment.MiddleRight);
            this.objErrorProviderEmp.SetIconPadding(this.objZalvovexDomainComboBoxEmpresa, 2);
            this.objErrorProviderEje.SetIconAlignment(this.ejercicioDomainFakeComboBox, ErrorIconAlignment.MiddleRight);
            this.objErrorProviderEje.SetIconPadding(this.ejercicioDomainFakeComboBox, -10);
		}

	    /// <summary>
        /// despliega el id en la forma
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen identifier to the current title through string concatenation,
            // which uses the ScreenId's string form.
            VelvoRia.WinForms.Util.ScreenId pantalla = new VelvoRia.WinForms.Util.ScreenId("04", "0400252");
            this.Text = this.Text + pantalla;
        }//fin setScreenId

        public ICore getCore()
        {
            return this.coreFactory;
        }//fin getCore
              
        /// <summary>
        /// Returns only the company error provider; the folder and year providers are not exposed.
        /// </summary>
        public ErrorProvider getErrorProvider()
        {
            return this.objErrorProviderEmp;
        }



        /// <summary>
        /// Clears any earlier folder error, then shows the folder dialog. The dialog's result is
        /// not checked, so SelectedPath is read whether the user confirmed or cancelled.
        /// </summary>
        private void objZalvovexButtonBusquedaDirectorio_Click(object sender, EventArgs e)
        {
            this.objErrorProviderRuta.SetError(this.objZalvovexButtonBusquedaDirectorio, "");
            this.folderBrowserDialogRuta.ShowDialog();
            // The directory editor is read-only, so this assignment is the usual way its text
            // changes. It raises TextChanged, which builds the file paths.
            this.objZalvovexTextEditorDirectorio.Text = Convert.ToString(folderBrowserDialogRuta.SelectedPath.ToString().Trim());
            if (this.objZalvovexTextEditorDirectorio.Text.Length > 0)
            {
                // Paths longer than 249 characters get an error icon but stay in the editor. The
                // later file names add about twenty more characters to the folder path.
                if (this.objZalvovexTextEditorDirectorio.Text.Length > 249)
                {
                    this.objErrorProviderRuta.SetError(objZalvovexButtonBusquedaDirectorio, "La ruta excede el maximo permitido, determine una ruta mas pequeña");
                }
            }
            else
                this.objErrorProviderRuta.SetError(objZalvovexButtonBusquedaDirectorio, "Debe seleccionar una ruta para los archivos");            
        }

        /// <summary>
        /// The three file names are built from the directory, the company code and the fiscal-year
        /// code. For example, company 01, year 2 and directory C:\x give C:\x\xDiario-01-2.txt.
        /// They are built when the directory text changes and built again before the files are
        /// written, so they follow the company and year selected at that moment.
        /// </summary>
        private void objZalvovexTextEditorDirectorio_TextChanged(object sender, EventArgs e)
        {
            // Cuando se escribe el directorio, verificamos si los ficheros existen, si es asi le avisamos de que seran sustituidos por los nuevos
            if (this.objZalvovexTextEditorDirectorio.Text.Trim().Length > 0)
            {
                // Only the journal file is checked for existence below. The subaccount and log
                // names are built here so GenerarArchivos can delete all three when borraArchivos
                // is set.
                this.archivoDiario = this.objZalvovexTextEditorDirectorio.Text.Trim() + "\\xDiario-" + this.objZalvovexDomainComboBoxEmpresa.Code + "-" + this.ejercicioDomainFakeComboBox.Code + ".txt";
                this.archivoSubCta = this.objZalvovexTextEditorDirectorio.Text.Trim() + "\\xSubCta-" + this.objZalvovexDomainComboBoxEmpresa.Code + "-" + this.ejercicioDomainFakeComboBox.Code + ".txt";
                this.archivoLog = this.objZalvovexTextEditorDirectorio.Text.Trim() + "\\xLog-" + this.objZalvovexDomainComboBoxEmpresa.Code + "-" + this.ejercicioDomainFakeComboBox.Code + ".txt";

                if (File.Exists(this.archivoDiario))
                {
                    DialogResult resultado = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿El archivo ya existe, desea sustituirlo?"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    if (resultado == DialogResult.Yes)
                    {
                        this.borraArchivos = true;
                    }
                    else
                    {
                        // Declining the replacement empties the folder. This raises TextChanged
                        // again with empty text, which does nothing, and ComprobacionErrores then
                        // rejects the empty folder.
                        this.objZalvovexTextEditorDirectorio.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the company box clears its error icon so that a fresh choice starts without the
        /// earlier warning.
        /// </summary>
        private void objZalvovexDomainComboBoxEmpresa_Click(object sender, EventArgs e)
        {
            this.objErrorProviderEmp.SetError(this.objZalvovexDomainComboBoxEmpresa, "");
        }

        private void ejercicioDomainFakeComboBox_SearchButtonClick(object sender, EventArgs e)
        {
            this.objErrorProviderEje.SetError(this.ejercicioDomainFakeComboBox, "");
        }

        /// <summary>
        /// The year description is expected to hold two dates of ten characters each, joined by a
        /// three-character separator, 23 characters in all. Only then are the From and To editors
        /// filled. Any other length leaves them as they were. Convert.ToDateTime parses with the
        /// current culture.
        /// </summary>
        private void ejercicioDomainFakeComboBox_Leave(object sender, System.EventArgs e)
        {
            string description = this.ejercicioDomainFakeComboBox.Description;
            if (description.Length == 23)
            {
                this.objZalvovexDateTimeEditorDesde.DateTime = Convert.ToDateTime(description.Substring(0, 10));
                this.objZalvovexDateTimeEditorHasta.DateTime = Convert.ToDateTime(description.Substring(13, 10));
            }
        }

        /// <summary>
        /// The animation and wait cursor are restored on every path through this method, because
        /// CargarDatos and GenerarArchivos catch their own exceptions.
        /// </summary>
        private void objZalvovexButtonGenerar_Click(object sender, EventArgs e)
        {
            if (this.ComprobacionErrores())
            {
                //iniciamos la animacion
                Zalvovex.Interfaces.Animacion miAnimacion = new Zalvovex.Interfaces.Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                miAnimacion.IniciarAnimacion();

                Cursor.Current = Cursors.WaitCursor;

                // Files are written only when loading succeeded, so a rejected account size or a
                // query error leaves any existing files untouched.
                if (this.CargarDatos())
                {
                    this.GenerarArchivos();
                }

                Cursor.Current = Cursors.Default;
                //paramos la animacion
                miAnimacion.DetenerAnimacion();
           }
        }

        /// <summary>
        /// Returns true when the inputs are valid; despite its name, hayErrores means "no errors
        /// found". Company and year are chained with else, so a missing company hides the year
        /// check. The folder is checked separately, so up to two error icons can show at once.
        /// </summary>
        private bool ComprobacionErrores()
        {
            bool hayErrores = true;

            if (objZalvovexDomainComboBoxEmpresa.Code.Trim().Equals(""))
            {
                this.objErrorProviderEmp.SetError(this.objZalvovexDomainComboBoxEmpresa, "Debe seleccionar una empresa");
                hayErrores = false;
            }
            else if (ejercicioDomainFakeComboBox.Code.Trim().Equals(""))
            {
                this.objErrorProviderEje.SetError(this.ejercicioDomainFakeComboBox, "Debe seleccionar un ejercicio");
                hayErrores = false;
            }
            if (this.objZalvovexTextEditorDirectorio.Text.Equals(""))
            {
                this.objErrorProviderRuta.SetError(this.objZalvovexButtonBusquedaDirectorio, "Debe seleccionar una ruta para los archivos");
                hayErrores = false;
            }

            return hayErrores;
        }

        /// <summary>
        /// Refills both tables for the chosen company and year. It returns false after showing a
        /// message, or after an exception dialog, when the data cannot be used.
        /// </summary>
        private bool CargarDatos()
        {
            // obtiene la conexion con la base de datos
            BasesDatos.BBDD miConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            string miEmpresa = this.objZalvovexDomainComboBoxEmpresa.Code;
            string miEjercicio = this.ejercicioDomainFakeComboBox.Code;
            bool exito = true;

            // Clear removes the rows but keeps the columns from the previous run. The Load calls
            // below append rows to those tables and merge any new columns.
            this.objDataTableCuentas.Clear();
            this.objDataTableAsientos.Clear();

            try
            {
                // Account codes longer than 12 characters are rejected, because
                // GenerarArchivoSubCta and the journal's SubCta and Contra fields give them 12
                // characters.
                if (PlanCtas.TamanioCuenta(miEmpresa, miEjercicio, miConexion) > 12)
                {
                    ZalvovexMessageBox.Show(this, "El tamaño de las cuentas supera lo establecido", "Obteniendo cuentas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                    exito = false;
                }
                else
                {
                    //obtenemos todas las cuentas sin cliente ni proveedor!!!
                    DataTableReader dataReaderCuentas = new DataTableReader(PlanCtas.CuentasSinTercero(miEmpresa, miEjercicio, miConexion));
                    // The three result sets (no third party, with client, with supplier) are
                    // appended one after another into the same table. The sort on Cod below then
                    // orders them together for output.
                    this.objDataTableCuentas.Load(dataReaderCuentas);

                    //obtenemos todas las cuentas con cliente!!!
                    dataReaderCuentas = new DataTableReader(PlanCtas.CuentasConCliente(miEmpresa, miEjercicio, miConexion));
                    this.objDataTableCuentas.Load(dataReaderCuentas);

                    //obtenemos todas las cuentas con proveedores!!!
                    dataReaderCuentas = new DataTableReader(PlanCtas.CuentasConProveedor(miEmpresa, miEjercicio, miConexion));
                    this.objDataTableCuentas.Load(dataReaderCuentas);

                    DataView objViewCuentas = this.objDataTableCuentas.DefaultView;
                    objViewCuentas.Sort = "Cod";

                }
                
                if(exito)
                {
                    // obtenemos todos los asientos sin iva
                    DataTableReader dataReaderAsientos = new DataTableReader(Movimien.AsientosSinIva(miEmpresa, miEjercicio, miConexion));
                    this.objDataTableAsientos.Load(dataReaderAsientos);                    

                    // obtenemos todos los asientos con iva repercutido
                    dataReaderAsientos = new DataTableReader(Movimien.AsientosIvaRepercutido(miEmpresa, miEjercicio, miConexion));
                    this.objDataTableAsientos.Load(dataReaderAsientos);                    

                    // obtenemos todos los asientos con iva soportado
                    dataReaderAsientos = new DataTableReader(Movimien.AsientosIvaSoportado(miEmpresa, miEjercicio, miConexion));
                    this.objDataTableAsientos.Load(dataReaderAsientos);

                    // Ajustar reads Rows[0], so it runs only when there is at least one entry row.
                    if (this.objDataTableAsientos.Rows.Count > 0)
                        this.Ajustar();

                    DataView objView = objDataTableAsientos.DefaultView;
                    objView.Sort = "Asien";                         
                }
                
                return exito;
            }
            catch (BrariTorException objGenEx)
            {
                FormException BrariTorException = new FormException(objGenEx);
                BrariTorException.ShowDialog();
                return false;
            }
            catch (Exception exc)
            {
                // An exception whose message is exactly ERROR_IVA gets its own VAT message. Any
                // other exception goes to the general exception dialog.
                if (exc.Message.Equals("ERROR_IVA"))
                {
                    ZalvovexMessageBox.Show(this, "Error en el control de ivas", "Archivos para ContaPlus", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
                else
                {
                    FormException BrariTorException = new FormException(exc);
                    BrariTorException.ShowDialog();
                }

                return false;
            }
        }

        /// <summary>
        /// Walks the entry rows in Rows order and treats each run of neighbouring rows with the
        /// same Asien as one entry. When an entry closes with debit total debe and credit total
        /// haber unequal, the difference is taken off the nearest non-zero amount on the larger
        /// side, counting backward from the entry's last row. Example: rows A (debe 100, haber 0),
        /// A (0, 99), then a B row. When B arrives, ajustador is 1, row A1 has PtaDebe 0 and is
        /// skipped, and row A0's PtaDebe becomes 99, so A balances at 99 against 99.
        /// </summary>
        private void Ajustar()
        {
            decimal debe = 0;
            decimal haber = 0;
            int logitud = this.objDataTableAsientos.Rows.Count;
            int filas = 0;
            // Seeding asiento with the first row's entry number makes row 0 fall into the
            // accumulate branch. The caller makes sure at least one row exists.
            string asiento = this.objDataTableAsientos.Rows[0]["Asien"].ToString();
            for (int row = 0; row < logitud; row++)
            {
                // The last row never meets a following row that could close its entry. When it
                // belongs to the current entry it is added to the totals here, and "asiento" is set
                // to the marker "ultimo". The equality test below then fails, which forces the
                // final entry through the closing branch on this same pass.
                if (row == (logitud - 1) && this.objDataTableAsientos.Rows[row]["Asien"].ToString().Equals(asiento))
                {
                    debe = debe + Convert.ToDecimal(this.objDataTableAsientos.Rows[row]["PtaDebe"]);
                    haber = haber + Convert.ToDecimal(this.objDataTableAsientos.Rows[row]["PtaHaber"]);
                    filas++;
                    asiento = "ultimo";
                }
                // A row of the same entry adds to the running totals. A different entry number
                // closes the previous entry in the else branch.
                if (this.objDataTableAsientos.Rows[row]["Asien"].ToString().Equals(asiento))
                {
                    debe = debe + Convert.ToDecimal(this.objDataTableAsientos.Rows[row]["PtaDebe"]);
                    haber = haber + Convert.ToDecimal(this.objDataTableAsientos.Rows[row]["PtaHaber"]);
                    filas++;
                }
                else
                {
                    
                    if (debe != haber)
                    {
                        // A positive ajustador means the debits exceed the credits, so a debit is
                        // lowered. A negative value lowers a credit by its absolute value.
                        decimal ajustador = debe - haber;
                        if (ajustador > 0)
                        {
                            // With "ultimo", the current row is the last row of the entry being
                            // closed, so the backward search starts at mov 0. Otherwise the
                            // current row already begins the next entry, so the search starts one
                            // row back.
                            if (asiento.Equals("ultimo"))
                            {
                                // At most filas rows are inspected, which keeps the search inside
                                // the closing entry. If every PtaDebe there is zero, nothing is
                                // changed.
                                for (int mov = 0; mov < filas; mov++)
                                {
                                    if (Convert.ToDecimal(this.objDataTableAsientos.Rows[row - mov]["PtaDebe"]) != 0)
                                    {
                                        this.objDataTableAsientos.Rows[row - mov]["PtaDebe"] = Convert.ToDecimal(this.objDataTableAsientos.Rows[row - mov]["PtaDebe"]) - ajustador;
                                        // AcceptChanges commits the edited amount, so the row's
                                        // state returns to Unchanged.
                                        this.objDataTableAsientos.Rows[row - mov].AcceptChanges();
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                for (int mov = 1; mov < filas+1; mov++)
                                {
                                    if (Convert.ToDecimal(this.objDataTableAsientos.Rows[row - mov]["PtaDebe"]) != 0)
                                    {
                                        this.objDataTableAsientos.Rows[row - mov]["PtaDebe"] = Convert.ToDecimal(this.objDataTableAsientos.Rows[row - mov]["PtaDebe"]) - ajustador;
                                        this.objDataTableAsientos.Rows[row - mov].AcceptChanges();
                                        break;
                                    }
                                }
                            }
                        }
                        else 
                        {
                            if (asiento.Equals("ultimo"))
                            {
                                // Same backward search as the debit side, but over PtaHaber. The
                                // adjustment is Math.Abs(ajustador); for example, debe 99 and
                                // haber 100 lower the nearest non-zero credit by 1.
                                for (int mov = 0; mov < filas; mov++)
                                {
                                    if (Convert.ToDecimal(this.objDataTableAsientos.Rows[row - mov]["PtaHaber"]) != 0)
                                    {
                                        this.objDataTableAsientos.Rows[row - mov]["PtaHaber"] = Convert.ToDecimal(this.objDataTableAsientos.Rows[row - mov]["PtaHaber"]) - Math.Abs(ajustador);
                                        this.objDataTableAsientos.Rows[row - mov].AcceptChanges();
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                for (int mov = 1; mov < filas + 1; mov++)
                                {
                                    if (Convert.ToDecimal(this.objDataTableAsientos.Rows[row - mov]["PtaHaber"]) != 0)
                                    {
                                        this.objDataTableAsientos.Rows[row - mov]["PtaHaber"] = Convert.ToDecimal(this.objDataTableAsientos.Rows[row - mov]["PtaHaber"]) - Math.Abs(ajustador);
                                        this.objDataTableAsientos.Rows[row - mov].AcceptChanges();
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // The current row opens the next entry: its amounts seed the totals and filas
                    // restarts at 1.
                    asiento = this.objDataTableAsientos.Rows[row]["Asien"].ToString();
                    debe = Convert.ToDecimal(this.objDataTableAsientos.Rows[row]["PtaDebe"]);
                    haber = Convert.ToDecimal(this.objDataTableAsientos.Rows[row]["PtaHaber"]);
                    filas = 1;
                }                                
            }

        }

        /// <summary>
        /// The paths are rebuilt here so they match the company and year selected now, not the ones
        /// selected when the folder was chosen.
        /// </summary>
        private void GenerarArchivos()
        {
            try
            {
                this.archivoDiario = this.objZalvovexTextEditorDirectorio.Text.Trim() + "\\xDiario-" + this.objZalvovexDomainComboBoxEmpresa.Code + "-" + this.ejercicioDomainFakeComboBox.Code + ".txt";
                this.archivoSubCta = this.objZalvovexTextEditorDirectorio.Text.Trim() + "\\xSubCta-" + this.objZalvovexDomainComboBoxEmpresa.Code + "-" + this.ejercicioDomainFakeComboBox.Code + ".txt";
                this.archivoLog = this.objZalvovexTextEditorDirectorio.Text.Trim() + "\\xLog-" + this.objZalvovexDomainComboBoxEmpresa.Code + "-" + this.ejercicioDomainFakeComboBox.Code + ".txt";
                if (this.borraArchivos)
                {
                    // File.Delete does nothing when the file does not exist, so missing subaccount
                    // or log files do not stop the run.
                    File.Delete(this.archivoDiario);
                    File.Delete(this.archivoSubCta);
                    File.Delete(this.archivoLog);
                }
                // With no entry rows, no file is written. The deletion above has still taken place
                // when borraArchivos is set.
                if  (objDataTableAsientos.Rows.Count > 0)
                {
                    // The journal and log are written first, then the subaccount file. An
                    // exception in either call skips the success message and shows the exception
                    // dialog.
                    this.GenerarArchivoDiario();
                    this.GenerarArchivoSubCta();
                    ZalvovexMessageBox.Show(this, "Los archivos se generaron satisfactoriamente", "Archivos para ContaPlus", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
                else
                {
                    ZalvovexMessageBox.Show(this, "No hay asientos en el ejercicio ingresado", "Archivos para ContaPlus", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
            }
            catch (BrariTorException objGenEx)
            {
                FormException BrariTorException = new FormException(objGenEx);
                BrariTorException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException BrariTorException = new FormException(ex);
                BrariTorException.ShowDialog();
            }
        }

        private void GenerarArchivoDiario()
        {

            FileStream objArchivoDiario = new FileStream(archivoDiario, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            StreamWriter swArchivoDiario = new StreamWriter(objArchivoDiario);
            FileStream objArchivoLog = new FileStream(archivoLog, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            StreamWriter swArchivoLog = new StreamWriter(objArchivoLog);
            string asiento = "0";
            string linea = String.Empty;

            foreach(DataRowView drv in objDataTableAsientos.DefaultView)
            {
                switch (drv["Tipo"].ToString())
                {
                    case "I":
                        if (drv["Asien"].ToString().Equals(asiento))
                            continue;
                        else
                        {
                            linea = "El asiento " + drv["Asien"].ToString() + " con fecha " + drv["Fecha"].ToString() + " tiene mas de un movimiento de iva";
                            swArchivoLog.WriteLine(linea);
                            swArchivoLog.Flush();
                            asiento = drv["Asien"].ToString();
                        }
                        continue;

                    case "C":
                        if (drv["Asien"].ToString().Equals(asiento))
                            continue;
                        else
                        {
                            linea = "El asiento " + drv["Asien"].ToString() + " con fecha " + drv["Fecha"].ToString() + ", no se puede inferir contrapartida de iva";
                            swArchivoLog.WriteLine(linea);
                            swArchivoLog.Flush();
                            asiento = drv["Asien"].ToString();
                        }
                        continue;
                }
                // Field widths are minimums: PadLeft and PadRight add spaces but do not cut longer
                // values. Numbers are right-aligned and the account fields are left-aligned. For
                // amounts, a comma becomes a dot and ".00" is appended; for example, PtaDebe 150
                // gives eleven spaces, then 150.00.
                linea = drv["Asien"].ToString().PadLeft(6, ' ') +
                        drv["Fecha"].ToString().PadLeft(8, ' ') +
                        drv["SubCta"].ToString().PadRight(12, ' ') +
                        drv["Contra"].ToString().PadRight(12, ' ') +
                        drv["PtaDebe"].ToString().Replace(',', '.').PadLeft(13, ' ') + ".00" +
                        drv["Concepto"].ToString().ToUpper().Replace('Ñ', 'N').Replace('Ç', 'C').Replace('ª', 'A').Replace('¢', 'O').Replace('º', 'o').Replace('Á', 'A').Replace('É', 'E').Replace('Í', 'I').Replace('Ó', 'O').Replace('Ú', 'U').PadRight(25, ' ') +
                        drv["PtaHaber"].ToString().Replace(',', '.').PadLeft(13, ' ') + ".00" +
                        drv["Factura"].ToString().PadLeft(8, ' ');
                // Splitting on the comma separates the integer and decimal parts. For example,
                // "1234,5" gives nine spaces, then 1234.50, while "1234" gives 1234.00. The IVA,
                // EuroDebe and EuroHaber fields below follow the same rule.
                String[] bimpo = drv["Baseimpo"].ToString().Split(',');
                if (bimpo.Length > 1)
                {
                    linea = linea + bimpo[0].PadLeft(13, ' ') + "." + bimpo[1].PadRight(2, '0');
                }
                else
                {
                    linea = linea + bimpo[0].PadLeft(13, ' ') + ".00";
                }
                String[] iva = drv["IVA"].ToString().Split(',');
                if (iva.Length > 1)
                {
                    linea = linea + iva[0].PadLeft(2, ' ') + "." + iva[1].PadRight(2, '0');
                }
                else
                {
                    linea = linea + iva[0].PadLeft(2, ' ') + ".00";
                }
                linea = linea +
                        drv["Recequiv"].ToString().PadLeft(2, ' ') + ".00" +
                        drv["Documento"].ToString().Replace('-', ' ').PadLeft(10, ' ') +
                        drv["Departa"].ToString().PadLeft(3, ' ') +
                        drv["Clave"].ToString().PadLeft(6, ' ') +
                        drv["Estado"].ToString().PadLeft(1, ' ') +
                        drv["Ncasado"].ToString().PadLeft(6, ' ') +
                        drv["Tcasado"].ToString().PadLeft(1, ' ') +
                        drv["Trans"].ToString().PadLeft(6, ' ') +
                        drv["Cambio"].ToString().PadLeft(9, ' ') + ".000000" +
                        drv["DebeME"].ToString().PadLeft(13, ' ') + ".00" +
                        drv["HaberME"].ToString().PadLeft(13, ' ') + ".00" +
                        drv["Auxiliar"].ToString().PadLeft(1, ' ') +
                        drv["Serie"].ToString().PadLeft(1, ' ') +
                        drv["Sucursal"].ToString().PadLeft(4, ' ') +
                        drv["CodDivisa"].ToString().PadLeft(5, ' ') +
                        drv["ImpAuxME"].ToString().PadLeft(13, ' ') + ".00" +
                        drv["MonedaUso"].ToString().PadLeft(1, ' ');;
                String[] eurodeb = drv["EuroDebe"].ToString().Split(',');
                if (eurodeb.Length > 1)
                {
                    linea = linea + eurodeb[0].PadLeft(13, ' ') + "." + eurodeb[1].PadRight(2, '0');
                }
                else
                {
                    linea = linea + eurodeb[0].PadLeft(13, ' ') + ".00";
                }
                String[] eurohab = drv["EuroHaber"].ToString().Split(',');
                if (eurohab.Length > 1)
                {
                    linea = linea + eurohab[0].PadLeft(13, ' ') + "." + eurohab[1].PadRight(2, '0');
                }
                else
                {
                    linea = linea + eurohab[0].PadLeft(13, ' ') + ".00";
                }
                // BaseEuro is formatted with the invariant culture, so it always has a dot and two
                // decimals. For example, 12.5 becomes 12.50, right-aligned in 16 characters.
                linea = linea +
                        Convert.ToDecimal(drv["BaseEuro"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).PadLeft(16, ' ') +
                        drv["NoConv"].ToString().PadLeft(1, ' ') +
                        drv["NumeroInv"].ToString().PadLeft(10, ' ') +
                        drv["Serie_RT"].ToString().PadLeft(1, ' ') +
                        drv["Factu_RT"].ToString().PadLeft(8, ' ') +
                        drv["BaseImp_RT"].ToString().PadLeft(13, ' ') + ".00" +
                        drv["BaseImp_RF"].ToString().PadLeft(13, ' ') + ".00" +
                        drv["Rectifica"].ToString().PadLeft(1, ' ') +
                        drv["Fecha_RT"].ToString().PadLeft(8, ' ') +
                        drv["NIC"].ToString().PadLeft(1, ' ');

                swArchivoDiario.WriteLine(linea);
                swArchivoDiario.Flush();
            }

            // Character 26 is written as a final line after all records. WriteLine adds a line
            // break after it.
            char c = (char)26;
            swArchivoDiario.WriteLine(c);
            // Closing the writer also closes its stream, so the later stream Close calls find them
            // already closed.
            swArchivoDiario.Close();
            objArchivoDiario.Close();
            swArchivoLog.Close();
            objArchivoLog.Close();
        }

        /// <summary>
        /// Writes one fixed-width line per account in Cod order. Text fields such as Titulo and
        /// Domicilio are left-aligned, and the short code fields are right-aligned. The file ends
        /// with the same character 26 line as the journal.
        /// </summary>
        private void GenerarArchivoSubCta()
        {

            FileStream objArchivoSubCta = new FileStream(archivoSubCta, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            StreamWriter swArchivoSubCta = new StreamWriter(objArchivoSubCta);
            Int64 countReg = 0;
            String linea;

            foreach (DataRowView drv in objDataTableCuentas.DefaultView)
            {
                countReg++;
                
                // Cod takes 12 characters, matching the size limit checked in CargarDatos.
                linea = drv["Cod"].ToString().PadRight(12, ' ') +
                        drv["Titulo"].ToString().PadRight(40, ' ') +
                        drv["Nif"].ToString().PadRight(15, ' ') +
                        drv["Domicilio"].ToString().PadRight(35, ' ') +
                        drv["Poblacion"].ToString().PadRight(25, ' ') +
                        drv["Provincia"].ToString().PadRight(20, ' ') +
                        drv["CodPostal"].ToString().PadLeft(5, ' ') +
                        drv["Divisa"].ToString().PadLeft(1, ' ') +
                        drv["CodDivisa"].ToString().PadLeft(5, ' ') +
                        drv["Documento"].ToString().PadLeft(1, ' ') +
                        drv["Ajustame"].ToString().PadLeft(1, ' ') +
                        drv["TipoIVA"].ToString().PadLeft(1, ' ');
                swArchivoSubCta.WriteLine(linea);
                swArchivoSubCta.Flush();
                
            }
            char c = (char)26;
            swArchivoSubCta.WriteLine(c);
            swArchivoSubCta.Close();
            objArchivoSubCta.Close();
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the three ErrorProviders, which were created with it. They are
			// released here only when disposing is true, that is, on an explicit Dispose rather
			// than during finalization.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDomainComboBoxEmpresa = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainComboBox();
            this.ejercicioDomainFakeComboBox = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
            this.objZalvovexTextEditorDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBusquedaDirectorio = new WelriTor.ZalvovexButton();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDirectorio = new WelriTor.ZalvovexTextEditor();
            this.objErrorProviderEmp = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderRuta = new System.Windows.Forms.ErrorProvider(this.components);
            this.folderBrowserDialogRuta = new System.Windows.Forms.FolderBrowserDialog();
            this.objErrorProviderEje = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDirectorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEje)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel6);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDomainComboBoxEmpresa);
            this.zalvovexGroupBox1.Controls.Add(this.ejercicioDomainFakeComboBox);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDesc);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonGenerar);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonBusquedaDirectorio);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeEditorHasta);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeEditorDesde);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDirectorio);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(501, 212);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 6;
            this.zalvovexGroupBox1.TabStop = false;
            // 
            // zalvovexLabel6
            // 
            appearance5.FontData.BoldAsString = "True";
            this.zalvovexLabel6.Appearance = appearance5;
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(40, 177);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(100, 18);
            this.zalvovexLabel6.SoloLectura = true;
            this.zalvovexLabel6.TabIndex = 26;
            this.zalvovexLabel6.Text = "- xSubCta.txt";
            // 
            // zalvovexLabel2
            // 
            appearance4.FontData.BoldAsString = "True";
            this.zalvovexLabel2.Appearance = appearance4;
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(40, 159);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(100, 18);
            this.zalvovexLabel2.SoloLectura = true;
            this.zalvovexLabel2.TabIndex = 25;
            this.zalvovexLabel2.Text = "- xDiario.txt";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(9, 23);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(60, 21);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 30;
            this.zalvovexLabel1.Text = "Empresa";
            // 
            // objZalvovexDomainComboBoxEmpresa
            // 
            this.objZalvovexDomainComboBoxEmpresa.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexDomainComboBoxEmpresa.FormattingEnabled = true;
            this.objZalvovexDomainComboBoxEmpresa.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexDomainComboBoxEmpresa.Name = "objZalvovexDomainComboBoxEmpresa";
            this.objZalvovexDomainComboBoxEmpresa.Predecessor = null;
            this.objZalvovexDomainComboBoxEmpresa.Size = new System.Drawing.Size(379, 22);
            this.objZalvovexDomainComboBoxEmpresa.TabIndex = 1;
            this.objZalvovexDomainComboBoxEmpresa.Click += new System.EventHandler(this.objZalvovexDomainComboBoxEmpresa_Click);
            // 
            // ejercicioDomainFakeComboBox
            // 
            this.ejercicioDomainFakeComboBox.ControlsLayout = Zalvovex.WinForms.Controllers.Controls.ZalvovexFakeCombo.ZalvovexFakeComboLayout.SearchOnTopDoubleField;
            this.ejercicioDomainFakeComboBox.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ejercicioDomainFakeComboBox.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ejercicioDomainFakeComboBox.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ejercicioDomainFakeComboBox.Location = new System.Drawing.Point(8, 50);
            this.ejercicioDomainFakeComboBox.Name = "ejercicioDomainFakeComboBox";
            this.ejercicioDomainFakeComboBox.Predecessor = this.objZalvovexDomainComboBoxEmpresa;
            this.ejercicioDomainFakeComboBox.SearchButtonEnabled = true;
            this.ejercicioDomainFakeComboBox.Size = new System.Drawing.Size(193, 21);
            this.ejercicioDomainFakeComboBox.TabIndex = 2;
            this.ejercicioDomainFakeComboBox.Title = "Ejercicio";
            this.ejercicioDomainFakeComboBox.TitleWidth = 70;
            this.ejercicioDomainFakeComboBox.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.Ejercicio;
            this.ejercicioDomainFakeComboBox.Leave += new System.EventHandler(this.ejercicioDomainFakeComboBox_Leave);
            this.ejercicioDomainFakeComboBox.SearchButtonClick += new System.EventHandler(this.ejercicioDomainFakeComboBox_SearchButtonClick);
            // 
            // objZalvovexTextEditorDesc
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.objZalvovexTextEditorDesc.Appearance = appearance36;
            this.objZalvovexTextEditorDesc.BackColor = System.Drawing.Color.Transparent;
            this.objZalvovexTextEditorDesc.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexTextEditorDesc.CausesValidation = false;
            this.objZalvovexTextEditorDesc.Clave = false;
            this.objZalvovexTextEditorDesc.ColorDeFondo = System.Drawing.Color.Transparent;
            this.objZalvovexTextEditorDesc.Location = new System.Drawing.Point(17, 129);
            this.objZalvovexTextEditorDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorDesc.ModificableVisible = true;
            this.objZalvovexTextEditorDesc.Multiline = true;
            this.objZalvovexTextEditorDesc.Name = "objZalvovexTextEditorDesc";
            this.objZalvovexTextEditorDesc.ReadOnly = true;
            this.objZalvovexTextEditorDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorDesc.Size = new System.Drawing.Size(205, 34);
            this.objZalvovexTextEditorDesc.SoloLectura = true;
            this.objZalvovexTextEditorDesc.TabIndex = 0;
            this.objZalvovexTextEditorDesc.TabStop = false;
            this.objZalvovexTextEditorDesc.Text = "En el directorio especificado se generarán los archivos: ";
            // 
            // objZalvovexButtonGenerar
            // 
            this.objZalvovexButtonGenerar.Clave = false;
            this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(265, 154);
            this.objZalvovexButtonGenerar.ModificableDiseño = true;
            this.objZalvovexButtonGenerar.ModificableHabilitado = true;
            this.objZalvovexButtonGenerar.ModificableVisible = true;
            this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
            this.objZalvovexButtonGenerar.ZalvovexVisible = true;
            this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(180, 23);
            this.objZalvovexButtonGenerar.SoloLectura = false;
            this.objZalvovexButtonGenerar.TabIndex = 14;
            this.objZalvovexButtonGenerar.Text = "Generar archivo para ContaPlus";
            this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
            // 
            // objZalvovexButtonBusquedaDirectorio
            // 
            this.objZalvovexButtonBusquedaDirectorio.Clave = false;
            this.objZalvovexButtonBusquedaDirectorio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaDirectorio.Location = new System.Drawing.Point(451, 90);
            this.objZalvovexButtonBusquedaDirectorio.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaDirectorio.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaDirectorio.ModificableVisible = true;
            this.objZalvovexButtonBusquedaDirectorio.Name = "objZalvovexButtonBusquedaDirectorio";
            this.objZalvovexButtonBusquedaDirectorio.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaDirectorio.Size = new System.Drawing.Size(20, 20);
            this.objZalvovexButtonBusquedaDirectorio.SoloLectura = false;
            this.objZalvovexButtonBusquedaDirectorio.TabIndex = 13;
            this.objZalvovexButtonBusquedaDirectorio.Click += new System.EventHandler(this.objZalvovexButtonBusquedaDirectorio_Click);
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(8, 89);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(60, 23);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 12;
            this.zalvovexLabel5.Text = "Directorio";
            // 
            // objZalvovexDateTimeEditorHasta
            // 
            this.objZalvovexDateTimeEditorHasta.Clave = false;
            this.objZalvovexDateTimeEditorHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorHasta.Location = new System.Drawing.Point(395, 50);
            this.objZalvovexDateTimeEditorHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorHasta.Name = "objZalvovexDateTimeEditorHasta";
            this.objZalvovexDateTimeEditorHasta.PromptChar = ' ';
            this.objZalvovexDateTimeEditorHasta.ReadOnly = true;
            this.objZalvovexDateTimeEditorHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorHasta.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexDateTimeEditorHasta.SoloLectura = true;
            this.objZalvovexDateTimeEditorHasta.TabIndex = 11;
            this.objZalvovexDateTimeEditorHasta.Value = null;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(355, 50);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(44, 21);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 10;
            this.zalvovexLabel4.Text = "Hasta";
            // 
            // objZalvovexDateTimeEditorDesde
            // 
            this.objZalvovexDateTimeEditorDesde.Clave = false;
            this.objZalvovexDateTimeEditorDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorDesde.Location = new System.Drawing.Point(258, 50);
            this.objZalvovexDateTimeEditorDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorDesde.Name = "objZalvovexDateTimeEditorDesde";
            this.objZalvovexDateTimeEditorDesde.PromptChar = ' ';
            this.objZalvovexDateTimeEditorDesde.ReadOnly = true;
            this.objZalvovexDateTimeEditorDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorDesde.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexDateTimeEditorDesde.SoloLectura = true;
            this.objZalvovexDateTimeEditorDesde.TabIndex = 9;
            this.objZalvovexDateTimeEditorDesde.Value = null;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(210, 50);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(44, 21);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 8;
            this.zalvovexLabel3.Text = "Desde";
            // 
            // objZalvovexTextEditorDirectorio
            // 
            this.objZalvovexTextEditorDirectorio.Clave = false;
            this.objZalvovexTextEditorDirectorio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDirectorio.Location = new System.Drawing.Point(80, 89);
            this.objZalvovexTextEditorDirectorio.ModificableDiseño = true;
            this.objZalvovexTextEditorDirectorio.ModificableHabilitado = true;
            this.objZalvovexTextEditorDirectorio.ModificableVisible = true;
            this.objZalvovexTextEditorDirectorio.Name = "objZalvovexTextEditorDirectorio";
            this.objZalvovexTextEditorDirectorio.ReadOnly = true;
            this.objZalvovexTextEditorDirectorio.ZalvovexVisible = true;
            this.objZalvovexTextEditorDirectorio.Size = new System.Drawing.Size(365, 21);
            this.objZalvovexTextEditorDirectorio.SoloLectura = true;
            this.objZalvovexTextEditorDirectorio.TabIndex = 7;
            this.objZalvovexTextEditorDirectorio.TextChanged += new System.EventHandler(this.objZalvovexTextEditorDirectorio_TextChanged);
            // 
            // objErrorProviderEmp
            // 
            this.objErrorProviderEmp.ContainerControl = this;
            // 
            // objErrorProviderRuta
            // 
            this.objErrorProviderRuta.ContainerControl = this;
            // 
            // objErrorProviderEje
            // 
            this.objErrorProviderEje.ContainerControl = this;
            // 
            // ExportacionDatosContaplusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 232);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Name = "ExportacionDatosContaplusForm";
            this.Text = "Exportación de datos para Contaplus";
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDirectorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEje)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}

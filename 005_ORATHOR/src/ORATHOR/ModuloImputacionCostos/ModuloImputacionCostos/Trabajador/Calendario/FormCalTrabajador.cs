/*
 * Lets a user pick an employee, company, branch and year, then view and edit that employee's
 * working calendar day by day. Generar validates the header, stores the codes in shared fields and
 * loads three DataTables (company holidays, branch special days, employee days) that feed the
 * calendar control, the active-day editor and the monthly total. RefreshActiveDay fills the day
 * editor from the employee row first, then company holidays, then branch days, then the weekday
 * standard hours. Aceptar writes weekday-standard changes for the displayed month and the active
 * day's override in one transaction, then reruns Generar and CalcularHorasMes. Aceptar, Borrar,
 * CalcularHorasMes and the day refresh all rely on fields set by Generar, so Generar must succeed
 * before they work on the intended employee.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Win.UltraWinEditors;
using VelvoRia.LogicaNegocio;
using GarlaVan;
using Zalvovex.BasesDatos;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;
using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.Calendario
{
    /// <summary>
    ///  Pantalla para la gestion de los calendarios de Trabajador puntual.
    /// </summary>
    public class FormCalTrabajador : FormKey, IScreenId
    {
        #region Campos Privados

        /// <summary>
        /// Company code copied by Generar from the trimmed company editor; Aceptar, Borrar and
        /// CalcularHorasMes reuse it rather than reading the editor again, so it stays null until
        /// Generar has run.
        /// </summary>
        private String sEmpresa = null;

        /// <summary>
        /// Employee code, set from the employee editor by validation, Generar and Aceptar; Borrar
        /// and CalcularHorasMes use whatever value was stored last.
        /// </summary>
        private Int64 iTrabajador = 0;

        /// <summary>
        /// Branch code parsed by Generar from the branch editor's text and reused by every later
        /// database call of the form.
        /// </summary>
        private Int64 iCodDeleg = 0;

        /// <summary>
        /// Year: Generar takes it from the year combo, while Aceptar and CalcularHorasMes overwrite
        /// it from the calendar's selected date, so later calls work on the year the calendar
        /// shows.
        /// </summary>
        private Int32 iAnio;

        /// <summary>
        /// Used to count the days of a month and to build the dates in CalcularHorasMes; for
        /// example GetDaysInMonth(2024, 2) returns 29 and GetDaysInMonth(2023, 2) returns 28.
        /// </summary>
        private GregorianCalendar objGlobalCalendar = new GregorianCalendar();

        /// <summary>
        /// Branch special days for the selected year, filled by CalEmpDelDias.SelectAnio in
        /// Generar. Rows are matched on MES and DIA as two-character text, and their CONFEST, NOTAS
        /// and JORNADA columns are read. It starts empty, so lookups made before Generar find
        /// nothing.
        /// </summary>
        private DataTable objDataTableDias = new DataTable();

        /// <summary>
        /// Company holidays loaded by Generar through CalEmpFestivos.Select. DiaConservado treats
        /// any matching row as a kept day, and CalcularHorasMes adds its JORNADA when the employee
        /// has no row for that day.
        /// </summary>
        private DataTable objDataTableDiasFestivos = new DataTable();

        /// <summary>
        /// Employee day rows for the year, loaded by Generar. RefreshActiveDay and CalcularHorasMes
        /// look here first, so a row here overrides both the holiday and the branch tables for that
        /// date.
        /// </summary>
        private DataTable objDataTableDiasTrabajador = new DataTable();

        /// <summary>
        /// Holds DateTime values produced by ModificacionesDeMes. Aceptar saves them and clears the
        /// list after each weekday, because ModificacionesDeMes only appends; without the clear,
        /// Monday dates would be saved again with Tuesday's hours.
        /// </summary>
        private ArrayList ListaFechasAModificar = new ArrayList();

        /// <summary>
        /// Month: it starts at the current month and is passed by Generar to TotalHorasMes and
        /// Redibujar; Aceptar and CalcularHorasMes reset it from the calendar's selected date.
        /// </summary>
        private int iMes = DateTime.Today.Month;

        /// <summary>
        /// Last day number handled by objCalendar_CellChange; Generar passes it to Redibujar so the
        /// redrawn calendar keeps that day.
        /// </summary>
        private int iDia = 1;

        // The calendar opens on the 1st of the current month, as iDia does, so its first selection
        // refreshes nothing before Generar has loaded the tables.
        private System.DateTime objFechaActiva = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);

        /// <summary>
        /// Standard hours per weekday, Sunday and Saturday 0 and Monday to Friday 8 by default,
        /// matching the value 8 that InitializeComponent gives the Monday to Friday editors.
        /// Generar overwrites them from CalEmpParam.HorasEstandar when a row exists. Aceptar
        /// compares each editor with its field to detect a changed weekday, and CalcularHorasMes
        /// uses the fields as the fallback hours of a day.
        /// </summary>
        private double iHSabado = 0.0;

        private double iHDom = 0.0;

        /// <summary>
        /// Weekday field compared in Aceptar with the Monday editor; a difference of any size, such
        /// as 8 against 7.5, rewrites every unkept Monday of the displayed month.
        /// </summary>
        private double iHLunes = 8.0;

        private double iHMarte = 8.0;

        private double iHMiercoles = 8.0;

        private double iHJueves = 8.0;

        private double iHViernes = 8.0;

        #endregion Campos Privados

        #region Controles

        /// <summary>
        /// Container passed to the six ErrorProviders when they are created, so Dispose releases
        /// them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox4;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxInfo;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorHoras;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel objZalvovexLabelMotivo;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDias;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorDom;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorSab;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorVie;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorJue;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorMier;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorMar;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorLun;
        private WelriTor.ZalvovexLabel objZalvovexLabelSab;
        private WelriTor.ZalvovexLabel objZalvovexLabelDom;
        private WelriTor.ZalvovexLabel objZalvovexLabelJue;
        private WelriTor.ZalvovexLabel objZalvovexLabelVie;
        private WelriTor.ZalvovexLabel objZalvovexLabelMier;
        private WelriTor.ZalvovexLabel objZalvovexLabelMar;
        private WelriTor.ZalvovexLabel objZalvovexLabelLun;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerar;
        private WelriTor.ZalvovexLabel objZalvovexLabelAnio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDelegDesc;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpDesc;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarDeleg;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmp;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelDeleg;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexButton objZalvovexButtonBorrar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTrabDesc;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarTrab;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private System.Windows.Forms.ErrorProvider objErrorProviderEmp;
        private System.Windows.Forms.ErrorProvider objErrorProviderDeleg;
        private System.Windows.Forms.ErrorProvider objErrorProviderAnio;
        private System.Windows.Forms.ErrorProvider objErrorProviderTrab;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorTrabajador;
        private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorDeleg;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorAnio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorAnot;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorNL;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorF;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorFestivo;
        private WelriTor.ZalvovexLabel zalvovexLabel9;
        private WelriTor.ZalvovexButton zalvovexButton5;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexButton zalvovexButton4;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexButton zalvovexButton3;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private WelriTor.ZalvovexButton zalvovexButton2;
        private System.Windows.Forms.ErrorProvider objErrorProviderMotivo;
        private System.Windows.Forms.ErrorProvider objErrorProviderAnot;
        private WelriTor.Calendar objCalendar;
        private WelriTor.ZalvovexLabel zalvovexLabel10;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorTotal;

        #endregion Controles

        #region Constructores

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public FormCalTrabajador()
        {
            // Must run first, because every following call reads or changes the controls it
            // creates.
            InitializeComponent();

            // Sets the error icon alignment and padding before any validation can show an icon.
            ConfigurarErrorProviders();

            // Loads the combos and disables Generar, Aceptar and the calendar group until a header
            // has been entered.
            InitializeForm();

            // Walks the form's controls with this screen's code and the user's language, after all
            // controls and combo items exist.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700151", DatosUser.Idioma);

            // Appends the screen identifier to the title after the title text has been set.
            setScreenId();
        }

        #endregion Constructores

        #region Privados

        /// <summary>
        /// Inicializacion de la forma
        /// </summary>
        private void InitializeForm()
        {
        	// Asignacion de Imagenes
        	objZalvovexButtonBuscarTrab.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
        	// The company and branch search buttons get the same image as the employee search
        	// button; the following lines give the delete, confirm and exit buttons their images.
        	objZalvovexButtonBuscarEmp.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarDeleg.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBorrar.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            
            //bloquear botón generar
            objZalvovexButtonGenerar.Enabled = false;
            
            // A single connection object serves both combo setups below.
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            
            // Inicializacion del combo de festivos del trabajador.
            ComboClass objCombos = new ComboClass(ref objZalvovexComboEditorFestivo);
            // Sets the reason combo up with a table name and its code and description columns;
            // RefreshActiveDay and Aceptar later read its Value as a reason code.
            objCombos.SetComboEditable("CalConcFest", "CalEDConCod", "CalEDConDescr",
                                        objConexion);

            // Fills the reason combo; RefreshActiveDay selects index 0 when a day has no reason
            // and a CONFEST code when it has one.
            Combos.CargarComboFestivos(ref objZalvovexComboEditorFestivo, objConexion);

            //Desactiva Botones cuando aun no se genera ningun calendario.
            objZalvovexButtonGenerar.Enabled = false;
            // Aceptar stays disabled until Generar finishes, since saving needs the codes and
            // tables that Generar loads.
            objZalvovexButtonAceptar.Enabled = false;
            // Disabling the group blocks the calendar and day editors until Generar enables it
            // again.
            objZalvovexGroupBoxInfo.Enabled = false;

            // Carga el combo Año
            CargarComboAnio();
        }

        /// <summary>
        /// Carga el combo Año
        /// </summary>
        private void CargarComboAnio()
        {
            // Adds the years 1985 through 2099 as strings; the loop stops before 2100. Generar
            // reads the selected item's DataValue, which is the string added here, and converts it
            // with Convert.ToInt32.
            for (int i = 1985; i < 2100; i++)
            {
                objZalvovexComboEditorAnio.Items.Add(i.ToString());
            }

            // Preselects the current year, which is one of the added items while it lies within
            // the range above.
            objZalvovexComboEditorAnio.Text = DateTime.Today.Year.ToString();
        }

        /// <summary>
        /// Metodo que se encarga de configurar la alineacion de los error providers  
        ///  y muestra los textos de ayuda para los distintos controles, en esta pantalla son utilizados
        ///  para dicha operacion.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            // Configuracion error provider para el trabajador
            objErrorProviderTrab.SetIconAlignment(objZalvovexNumericEditorTrabajador, ErrorIconAlignment.MiddleRight);
            // Every editor gets a 2-pixel gap between itself and its error icon.
            objErrorProviderTrab.SetIconPadding(objZalvovexNumericEditorTrabajador, 2);

            // Configuracion error provider para la Empresa
            objErrorProviderEmp.SetIconAlignment(objZalvovexTextEditorEmpresa, ErrorIconAlignment.MiddleRight);
            objErrorProviderEmp.SetIconPadding(objZalvovexTextEditorEmpresa, 2);

            // Configuracion error provider para la Delegacion
            objErrorProviderDeleg.SetIconAlignment(objZalvovexTextEditorDeleg, ErrorIconAlignment.MiddleRight);
            objErrorProviderDeleg.SetIconPadding(objZalvovexTextEditorDeleg, 2);

            // Configuracion error provider para Motivo
            objErrorProviderMotivo.SetIconAlignment(objZalvovexComboEditorFestivo, ErrorIconAlignment.MiddleRight);
            objErrorProviderMotivo.SetIconPadding(objZalvovexComboEditorFestivo, 2);

            // Configuracion error provider para Anotaciones
            objErrorProviderAnot.SetIconAlignment(objZalvovexTextEditorAnot, ErrorIconAlignment.TopRight);
            // The notes editor is multiline and 80 pixels tall, so its icon is placed at the top
            // right instead of the middle.
            objErrorProviderAnot.SetIconPadding(objZalvovexTextEditorAnot, 2);
        }

        /// <summary>
        /// Metodo que se encarga de configurar los errorProviders.
        /// </summary>
        /// <returns>Retorna si se ha ingresado correctamente todos los campos.</returns>
        private Boolean ComprobacionesErrorProvider()
        {
            // Connection used for the existence checks of employee, company and branch.
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

            // Starts true and is cleared by each failed check; the company and branch checks run
            // only while it is still true, so once an earlier check fails the later fields keep
            // whatever error icon they already showed.
            Boolean bFlag = true;

            if (objZalvovexNumericEditorTrabajador.Value == null)
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa,
                                "Debe seleccionar un código de trabajador");
                bFlag = false;
            }
            else
            {
                // The employee field is refreshed as a side effect of validation, before Generar
                // sets it again from the same editor.
                iTrabajador = Convert.ToInt64(objZalvovexNumericEditorTrabajador.Value);
            }

            // The existence check runs whatever the result above, so the employee error icon is
            // set or cleared on every validation.
            if (!Trabaja1.Existe(Convert.ToInt64(objZalvovexNumericEditorTrabajador.Value), objConexion))
            {
                objErrorProviderTrab.SetError(objZalvovexNumericEditorTrabajador,
                                "El código de trabajador seleccionado no existe");
                bFlag = false;
            }
            else
            {
                objErrorProviderTrab.SetError(objZalvovexNumericEditorTrabajador, "");
            }

            if (bFlag)
            {
                // An empty company text fails first; otherwise Trabaja1.ValidaEmpresa must accept
                // the code, and only then is the company icon cleared.
                if (objZalvovexTextEditorEmpresa.Text.Equals(""))
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa,
                                    "Debe seleccionar un código de empresa");
                    bFlag = false;
                }
                else if (!Trabaja1.ValidaEmpresa(objZalvovexTextEditorEmpresa.Text,
                                                                 objConexion))
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa,
                                    "El código de empresa seleccionado no existe");
                    bFlag = false;
                }
                else
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
                }
            }

            if (bFlag)
            {
                // A branch code passes only when it exists together with the company text, so the
                // same branch number can pass under one company and fail under another.
                if (objZalvovexTextEditorDeleg.Value == null)
                {
                    objErrorProviderDeleg.SetError(objZalvovexTextEditorDeleg,
                                    "Debe seleccionar una delegación");
                    bFlag = false;
                }
                else if (!GDelegac.Existe(objZalvovexTextEditorEmpresa.Text,
                                        Convert.ToInt64(objZalvovexTextEditorDeleg.Value),
                                        objConexion))
                {
                    objErrorProviderDeleg.SetError(objZalvovexTextEditorDeleg,
                                    "El código de delegación seleccionado no existe");
                    bFlag = false;
                }
                else
                {
                    objErrorProviderDeleg.SetError(objZalvovexTextEditorDeleg, "");
                }
            }

            // True only when employee, company and branch all passed; Generar and Borrar do
            // nothing when it is false.
            return bFlag;
        }

        /// <summary>
        /// Metodo que se encarga de verificar que los campos de la cabezera se encuentren
        /// ingresados para poder continuar
        /// </summary>
        private void verificacionCamposCabezera()
        {
            // Generar is enabled by the three read-only description boxes, not by the codes, and
            // those boxes are filled only after a successful search or Leave lookup. Typing a code
            // without a lookup therefore leaves Generar disabled.
            if (objZalvovexTextEditorDelegDesc.Text != "" && objZalvovexTextEditorEmpDesc.Text != ""
                && objZalvovexTextEditorTrabDesc.Text != "")
            {
                objZalvovexButtonGenerar.Enabled = true;
            }
            else
            {
                objZalvovexButtonGenerar.Enabled = false;
            }
        }
        #endregion Privados

        #region Eventos

        #region Eventos de forma

        /// <summary>
        /// Passes the form's Name to ImputacionCostos.LiberarReferencia when the form closes.
        /// </summary>
        private void FormCalTrabajador_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(Name);
        }
        #endregion Eventos de forma

        #region Eventos Propios

        #region Eventos de botones

        #region De Form

        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            // Closes the form without saving; the Escape key does the same.
            this.Close();
        }

        #endregion De form

        #region Eventos para la pantalla

        /// <summary>
        /// Busquedas.EmpresaTrabajador returns a DataTable whose first row carries the code in
        /// column 0 and the description in column 1; an empty table leaves both fields unchanged.
        /// </summary>
        private void objZalvovexButtonBuscarEmp_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable objDtEmpresa = Busquedas.EmpresaTrabajador();

                if (objDtEmpresa.Rows.Count > 0)
                {
                    objZalvovexTextEditorEmpresa.Text = Convert.ToString(objDtEmpresa.Rows[0][0]);
                    objZalvovexTextEditorEmpDesc.Text = Convert.ToString(objDtEmpresa.Rows[0][1]);

                    //verificar que los campos de la cabezera no esten vacios
                    verificacionCamposCabezera();
                }
            }
            catch (BrariTorException ex)
            {
                // Both catch blocks show the same dialog; C# requires the more specific catch to
                // come before catch (Exception).
                FormException objFormaExcepcion = new FormException(ex);
                objFormaExcepcion.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormaExcepcion = new FormException(ex);
                objFormaExcepcion.ShowDialog();
            }
        }

        /// <summary>
        /// Company Leave handler: an empty code clears the description, an unknown code shows the
        /// error icon and leaves the description untouched, and a known code looks its description
        /// up with Empresa.Descripcion.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
        {
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

            if (!objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                if (!Trabaja1.ValidaEmpresa(objZalvovexTextEditorEmpresa.Text,
                                                                objConexion))
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa,
                                                    "El código de empresa seleccionado no existe");
                }
                else
                {
                    objZalvovexTextEditorEmpDesc.Text = Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text, objConexion);

                }
            }
            else
            {
                objZalvovexTextEditorEmpDesc.Text = String.Empty;
            }

            //verificar que los campos de la cabezera no esten vacios
            verificacionCamposCabezera();
        }

        /// <summary>
        /// Any edit removes the company error icon, so an icon shows only until the next change of
        /// the value.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
        }

        private void objZalvovexButtonBuscarDeleg_Click(object sender, EventArgs e)
        {
            try
            {
                // The branch search needs the company code, since Busquedas.Delegacion is given
                // the company text; with a blank company the button does nothing.
                if (!objZalvovexTextEditorEmpresa.Text.Trim().Equals(""))
                {
                    DataTable objDtDelegacion = Busquedas.Delegacion(objZalvovexTextEditorEmpresa.Text);

                    if (objDtDelegacion.Rows.Count > 0)
                    {
                        // Column 0 of the first row is converted to Int64 for the numeric branch
                        // editor, and column 1 fills the description.
                        objZalvovexTextEditorDeleg.Value = Convert.ToInt64(objDtDelegacion.Rows[0][0]);
                        objZalvovexTextEditorDelegDesc.Text = Convert.ToString(objDtDelegacion.Rows[0][1]);

                        //verificar que los campos de la cabezera no esten vacios
                        verificacionCamposCabezera();
                    }
                    else
                    {
                        // A search with no rows marks the company field, not the branch field, and
                        // returns without checking the header.
                        objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa,
                                                    "Debe ingresar un código de empresa");
                        return;
                    }
                }
            }
            catch (BrariTorException ex)
            {
                FormException objFormaExcepcion = new FormException(ex);
                objFormaExcepcion.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormaExcepcion = new FormException(ex);
                objFormaExcepcion.ShowDialog();
            }
        }

        private void objZalvovexNumericEditorDeleg_Leave(object sender, EventArgs e)
        {
            // Branch Leave handler: both null and DBNull count as an empty value because the
            // branch editor is nullable.
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            String strEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();

            if (!strEmpresa.Equals(""))
            {
                if (objZalvovexTextEditorDeleg.Value != null 
                    && objZalvovexTextEditorDeleg.Value != System.DBNull.Value)
                {
                    // A branch that exists for the company gets its name from GDelegac.Nombre; an
                    // unknown one gets the error icon and keeps its old description.
                    if (!GDelegac.Existe(objZalvovexTextEditorEmpresa.Text,
                                            Convert.ToInt64(objZalvovexTextEditorDeleg.Value),
                                            objConexion))
                    {
                        objErrorProviderDeleg.SetError(objZalvovexTextEditorDeleg,
                                                        "El código de delegación seleccionado no existe");
                    }
                    else
                    {
                        objZalvovexTextEditorDelegDesc.Text =
                            GDelegac.Nombre(objZalvovexTextEditorEmpresa.Text,
                                                    Convert.ToInt64(objZalvovexTextEditorDeleg.Value),
                                                    objConexion);

                    }
                }
            }
            else 
                if (objZalvovexTextEditorDeleg.Value != null 
                    && objZalvovexTextEditorDeleg.Value != System.DBNull.Value)
                {
                    // A branch code entered without a company marks the company field and clears
                    // the branch description, which also keeps Generar disabled.
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa,
                                                    "Debe ingresar un código de empresa");

                    objZalvovexTextEditorDelegDesc.Text = String.Empty;
                }

            //verificar que los campos de la cabezera no esten vacios
            verificacionCamposCabezera();
        }

        private void objZalvovexNumericEditorDeleg_ValueChanged(object sender, EventArgs e)
        {
            // Editing the branch removes its error icon.
            objErrorProviderDeleg.SetError(objZalvovexTextEditorDeleg, "");
        }

        private void objZalvovexButtonBuscarTrab_Click(object sender, EventArgs e)
        {
            // The connection is obtained outside the try block and is used only for the name
            // lookup.
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            try
            {
                DataTable objDtTrabajadores = Busquedas.Trabajadores();

                if (objDtTrabajadores.Rows.Count > 0)
                {
                    objZalvovexNumericEditorTrabajador.Value = Convert.ToInt64(objDtTrabajadores.Rows[0][0]);
                    // The description is looked up with Trabajad.NombreCompleto from the chosen
                    // code rather than read from the search table's columns.
                    objZalvovexTextEditorTrabDesc.Text = Trabajad.NombreCompleto(Convert.ToInt64(objDtTrabajadores.Rows[0][0]), objConexion);

                    //verificar que los campos de la cabezera no esten vacios
                    verificacionCamposCabezera();
                }
            }
            catch (BrariTorException ex)
            {
                FormException objFormaExcepcion = new FormException(ex);
                objFormaExcepcion.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormaExcepcion = new FormException(ex);
                objFormaExcepcion.ShowDialog();
            }
        }

        private void objZalvovexNumericEditorTrabajador_Leave(object sender, EventArgs e)
        {
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

            // Both null and DBNull count as no employee and clear the name box, which disables
            // Generar through verificacionCamposCabezera.
            if (objZalvovexNumericEditorTrabajador.Value != null 
                && !DBNull.Value.Equals(objZalvovexNumericEditorTrabajador.Value))
            {
                if (!Trabaja1.Existe(Convert.ToInt64(objZalvovexNumericEditorTrabajador.Value),
                                                objConexion))
                {
                    objErrorProviderTrab.SetError(objZalvovexNumericEditorTrabajador,
                                    "El código de trabajador seleccionado no existe");
                }
                else
                {
                    // The full name is shown only after Trabaja1.Existe has accepted the code; an
                    // unknown code shows the error icon and keeps the old name.
                    objZalvovexTextEditorTrabDesc.Text =
                        Trabajad.NombreCompleto(Convert.ToInt64(objZalvovexNumericEditorTrabajador.Value),
                                                       objConexion);
                }
            }
            else
            {
                objZalvovexTextEditorTrabDesc.Text = String.Empty;
            }

            //verificar que los campos de la cabezera no esten vacios
            verificacionCamposCabezera();
        }

        private void objZalvovexNumericEditorTrabajador_ValueChanged(object sender, EventArgs e)
        {
            // Editing the employee removes its error icon.
            objErrorProviderTrab.SetError(objZalvovexNumericEditorTrabajador, "");
        }

        /// <summary>
        /// Validates the header and loads the company holidays, the branch special days and, if
        /// present, the employee's calendar. When the employee has no calendar for the year, the
        /// headers are created (the branch header first if it is missing, then the employee
        /// header, in one transaction) and Generar runs again to load them; if they could not be
        /// created, Aceptar is disabled.
        /// </summary>
        private void objZalvovexButtonGenerar_Click_1(object sender, EventArgs e)
        {
            // Nothing is loaded or enabled unless the whole header passes validation.
            if (ComprobacionesErrorProvider())
            {
                // The calendar group is enabled before loading, so the user can reach it as soon
                // as the tables are in place.
                objZalvovexGroupBoxInfo.Enabled = true;

                // Inicializacion de los datos
                sEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();
                // The branch is parsed from the editor text, while the employee is read from the
                // editor's Value.
                iCodDeleg = Convert.ToInt64(objZalvovexTextEditorDeleg.Text.Trim());
                // The year comes from the selected combo item's DataValue, the string added by
                // CargarComboAnio.
                iAnio = Convert.ToInt32(objZalvovexComboEditorAnio.SelectedItem.DataValue);
                iTrabajador = Convert.ToInt64(objZalvovexNumericEditorTrabajador.Value);

                BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

                // Company holidays do not depend on branch or year; they are handed to the
                // calendar through FestivosEmpresa.
                objDataTableDiasFestivos = CalEmpFestivos.Select(sEmpresa, objConexion);

                objCalendar.FestivosEmpresa(objDataTableDiasFestivos);

                // Seleccion de los dias especiales de el calendario de la delegacion.
                objDataTableDias = CalEmpDelDias.SelectAnio(sEmpresa, iCodDeleg, iAnio, objConexion);

                // Branch special days for the year are handed to the calendar after the company
                // holidays.
                objCalendar.DiasEspeciales(objDataTableDias);

                // The employee header for company, branch, year and employee decides whether to
                // load data or to create the headers first.
                if (CalTrabCab.ExisteCalendario(sEmpresa, iCodDeleg, iAnio, iTrabajador, objConexion))
                {
                    // The standard row holds seven columns in Sunday to Saturday order, the same
                    // order as the DayOfWeek enumeration in which Sunday is 0.
                    DataTable objHoras = CalEmpParam.HorasEstandar(sEmpresa, objConexion);

                    if (objHoras.Rows.Count > 0)
                    {
                        // Each column is written both to its editor and to its field, so the
                        // editors and fields start out equal and Aceptar sees no weekday change
                        // until the user edits one.
                        objZalvovexNumericEditorDom.Value = objHoras.Rows[0][0];
                        iHDom = Convert.ToDouble(objHoras.Rows[0][0]);

                        objZalvovexNumericEditorLun.Value = objHoras.Rows[0][1];
                        iHLunes = Convert.ToDouble(objHoras.Rows[0][1]);

                        objZalvovexNumericEditorMar.Value = objHoras.Rows[0][2];
                        iHMarte = Convert.ToDouble(objHoras.Rows[0][2]);

                        objZalvovexNumericEditorMier.Value = objHoras.Rows[0][3];
                        iHMiercoles = Convert.ToDouble(objHoras.Rows[0][3]);

                        objZalvovexNumericEditorJue.Value = objHoras.Rows[0][4];
                        iHJueves = Convert.ToDouble(objHoras.Rows[0][4]);

                        objZalvovexNumericEditorVie.Value = objHoras.Rows[0][5];
                        iHViernes = Convert.ToDouble(objHoras.Rows[0][5]);

                        objZalvovexNumericEditorSab.Value = objHoras.Rows[0][6];
                        iHSabado = Convert.ToDouble(objHoras.Rows[0][6]);
                    }
                    else
                    {
                        // With no standard row, the current field values are inserted in the same
                        // Sunday-first order; untouched defaults give {0, 8, 8, 8, 8, 8, 0}. The
                        // editors keep their current values here.
                        Double[] sDia = new Double[]{iHDom, iHLunes, iHMarte, iHMiercoles,
                                                iHJueves, iHViernes, iHSabado};
                        CalEmpParam.Insert(sEmpresa, sDia, objConexion);
                    }

                    // The total shown is read from the stored month row for iMes, which is the
                    // current month or the month last set by Aceptar or CalcularHorasMes.
                    objZalvovexNumericEditorTotal.Value = CalTrabMes.TotalHorasMes(sEmpresa, iCodDeleg, iAnio,
                                                                          iMes,
                                                                          iTrabajador, objConexion);
                    // Employee day rows for the year, handed to the calendar through
                    // DiasTrabajador and used by RefreshActiveDay and CalcularHorasMes.
                    objDataTableDiasTrabajador = CalTrabDias.SelectAnio(sEmpresa, iCodDeleg, iTrabajador, iAnio, objConexion);
                    objCalendar.DiasTrabajador(objDataTableDiasTrabajador);
                }
                else
                {
                    // The employee has no calendar yet, so no day rows of a previously loaded
                    // employee may remain in use.
                    objDataTableDiasTrabajador = CalTrabDias.SelectAnio(sEmpresa, iCodDeleg, iTrabajador, iAnio, objConexion);
                    // The calendar receives these rows before the header transaction begins.
                    objCalendar.DiasTrabajador(objDataTableDiasTrabajador);
                    // The header inserts share one transaction, so either all of them are
                    // committed or a failure rolls all of them back.
                    objConexion.beginTransaction();
                    try
                    {
                        // When the branch header already exists only the employee header is
                        // inserted; otherwise the branch header is inserted first.
                        if (CalEmpDelCab.ExisteCalendario(sEmpresa, iCodDeleg, iAnio, objConexion))
                        {
                            CalTrabCab.InsertCabecera(sEmpresa, iCodDeleg, iAnio, iTrabajador, objConexion);
                        }
                        else
                        {
                            CalEmpDelCab.InsertCabecera(sEmpresa, iCodDeleg, iAnio, objConexion);
                            CalTrabCab.InsertCabecera(sEmpresa, iCodDeleg, iAnio, iTrabajador, objConexion);
                        }

                        // Committing here makes the headers visible to the existence check that
                        // follows.
                        objConexion.commitTransaction();
                    }
                    catch (BrariTorException ex)
                    {
                        // After a rollback the dialog is shown and execution continues to the
                        // existence check below, which then finds no header.
                        objConexion.rollbackTransaction();
                        FormException objFormaExcepcion = new FormException(ex);
                        objFormaExcepcion.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        objConexion.rollbackTransaction();
                        FormException objFormaExcepcion = new FormException(ex);
                        objFormaExcepcion.ShowDialog();
                    }

                    // The form runs again for the new calendar, so its standards and total are
                    // loaded too.
                    if (CalTrabCab.ExisteCalendario(sEmpresa, iCodDeleg, iAnio, iTrabajador, objConexion))
                    {
                        // The second pass finds the header and takes the loading branch, so it
                        // loads the standard hours, total and day rows, redraws the calendar and
                        // enables Aceptar; this pass returns so that the redraw does not run
                        // twice.
                        objZalvovexButtonGenerar_Click_1(sender, e);
                        return;
                    }
                    // A header that could not be created leaves nothing to save.
                    objZalvovexButtonAceptar.Enabled = false;
                    // Returning skips the redraw and day refresh, so the calendar shows the
                    // holidays and branch days loaded above.
                    return;
                }

                // Redraw, day refresh and enabling Aceptar run only when validation passed.
                objCalendar.Redibujar(iAnio, iMes, iDia);
                // Fills the day editor for the date the calendar now shows selected.
                RefreshActiveDay();
                // Aceptar is enabled only after a full load, since its saves use the codes and
                // tables set above.
                objZalvovexButtonAceptar.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the day editor for the selected date. An employee row wins; failing that, a
        /// company holiday or branch reason makes the day a holiday, a branch row without a reason
        /// supplies notes and hours, and otherwise the weekday standard editor supplies the hours.
        /// Check boxes and notes are reset first so that values from the previous day do not carry
        /// over.
        /// </summary>
        private void RefreshActiveDay()
        {
            // Set when an employee row is found; the holiday, branch and standard fallbacks run
            // only while it is false.
            Boolean bCargado = false;
            Double dbValor = 0;
            // Unchecking a box that was checked runs its CheckedChanged handler; F is cleared
            // before NL, so once NL is cleared with F unchecked, hours and notes are enabled
            // again.
            objZalvovexCheckEditorF.Checked = false;
            objZalvovexCheckEditorNL.Checked = false;

            objZalvovexTextEditorAnot.Text = String.Empty;

            // Every lookup below uses this one date.
            System.DateTime objDateTimeSelected = objCalendar.SelectedDate();

            DataRow[] objDtDiasTrabajador;
            Boolean bDiaT, bAnot;
            DataRow[] objDataRows;

            // The row count guard skips the select on an empty table, which would only return no
            // rows.
            if (objDataTableDiasTrabajador.Rows.Count > 0)
            {
                // The filter compares MES and DIA as two-character strings; March 5 gives "MES =
                // '03' AND DIA = '05'", so rows must store zero-padded text to match.
                objDtDiasTrabajador = objDataTableDiasTrabajador.Select("MES = '"
                                                + objDateTimeSelected.Month.ToString().PadLeft(2, '0')
                                                + "' AND DIA = '"
                                                + objDateTimeSelected.Day.ToString().PadLeft(2, '0')
                                                + "'");

                // Only the first matching row is used; further rows for the same date are ignored.
                if (objDtDiasTrabajador.Length > 0)
                {
                    objZalvovexTextEditorAnot.Text = objDtDiasTrabajador[0]["NOTAS"].ToString();
                    // JORNADA becomes the hours value; each case of the switch assigns it the same
                    // way, whatever the weekday.
                    dbValor = Convert.ToDouble(objDtDiasTrabajador[0]["JORNADA"]);
                    switch (objDateTimeSelected.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            {
                                objZalvovexNumericEditorHoras.Value = dbValor;
                                break;
                            }
                        case DayOfWeek.Tuesday:
                            {
                                objZalvovexNumericEditorHoras.Value = dbValor;
                                break;
                            }
                        case DayOfWeek.Wednesday:
                            {
                                objZalvovexNumericEditorHoras.Value = dbValor;
                                break;
                            }
                        case DayOfWeek.Thursday:
                            {
                                objZalvovexNumericEditorHoras.Value = dbValor;
                                break;
                            }
                        case DayOfWeek.Friday:
                            {
                                objZalvovexNumericEditorHoras.Value = dbValor;
                                break;
                            }
                        case DayOfWeek.Saturday:
                            {
                                objZalvovexNumericEditorHoras.Value = dbValor;
                                break;
                            }
                        case DayOfWeek.Sunday:
                            {
                                objZalvovexNumericEditorHoras.Value = dbValor;
                                break;
                            }
                    }

                    // Zero hours marks the day as non-working; the NL handler then disables the
                    // hours editor.
                    if (dbValor == 0)
                    {
                        objZalvovexCheckEditorNL.Checked = true;
                    }
                    else
                    {
                        objZalvovexCheckEditorNL.Checked = false;
                    }
                    
                    // A DBNull reason selects combo index 0. A positive code selects that reason,
                    // checks F and paints the day red, and the F handler then unchecks NL and sets
                    // the hours to 0. A zero or negative code leaves the combo as it was.
                    if (objDtDiasTrabajador[0]["CONFEST"] != System.DBNull.Value)
                    {
                        if (Convert.ToInt64(objDtDiasTrabajador[0]["CONFEST"]) > 0)
                        {
                            objZalvovexComboEditorFestivo.Value = Convert.ToInt64(objDtDiasTrabajador[0]["CONFEST"]);
                            objZalvovexCheckEditorF.Checked = true;
                            // Pintar colours the selected day red, the colour the form's legend
                            // uses for a holiday.
                            objCalendar.Pintar(objDateTimeSelected.Day, System.Drawing.Color.Red);
                        }
                    }
                    else
                    {
                        objZalvovexComboEditorFestivo.SelectedIndex = 0;
                    }

                    // Marks the day as loaded so the fallbacks below are skipped.
                    bCargado = true;
                }
            }

            // No employee row for this date, so holidays, branch days and weekday standards
            // decide.
            if (!bCargado)
            {
                bDiaT = false;
                bAnot = false;

                // A company holiday puts its reason in the combo and marks the day as a holiday.
                objDataRows = objDataTableDiasFestivos.Select("MES = '"
                                                + objDateTimeSelected.Month.ToString().PadLeft(2, '0')
                                                + "' AND DIA = '"
                                                + objDateTimeSelected.Day.ToString().PadLeft(2, '0')
                                                + "'");
                if (objDataRows.Length > 0)
                {
                    
                    objZalvovexComboEditorFestivo.Value = objDataRows[0]["CONFEST"];
                    bDiaT = true;
                }

                // The branch day is checked after the company holiday, so a branch reason replaces
                // the company reason in the combo.
                objDataRows = objDataTableDias.Select("MES = '"
                                                + objDateTimeSelected.Month.ToString().PadLeft(2, '0')
                                                + "' AND DIA = '"
                                                + objDateTimeSelected.Day.ToString().PadLeft(2, '0')
                                                + "'");
                if (objDataRows.Length > 0)
                {
                    // A branch row with a reason counts as a holiday; one without a reason
                    // supplies its notes and JORNADA instead.
                    if (!Convert.IsDBNull(objDataRows[0]["CONFEST"]))
                    {
                        objZalvovexComboEditorFestivo.Value = objDataRows[0]["CONFEST"];
                        bDiaT = true;
                    }
                    else
                    {
                        objZalvovexTextEditorAnot.Text = Convert.ToString(objDataRows[0]["NOTAS"]);
                        objZalvovexNumericEditorHoras.Value = Convert.ToDouble(objDataRows[0]["JORNADA"]);
                        bAnot = true;
                    }
                }

                // A holiday is checked, painted red and given 0 hours; the F handler also disables
                // the hours and notes.
                if (bDiaT)
                {
                    objZalvovexCheckEditorF.Checked = true;
                    objCalendar.Pintar(objDateTimeSelected.Day, System.Drawing.Color.Red);
                    objZalvovexNumericEditorHoras.Value = 0;
                }
                else
                {
                    // With neither a holiday nor a branch note, the hours come from the weekday
                    // standard editor; a Monday with that editor at 8 shows 8.
                    if (!bAnot)
                    {
                        objZalvovexComboEditorFestivo.SelectedIndex = 0;
                        objZalvovexCheckEditorF.Checked = false;
                        objZalvovexTextEditorAnot.Text = String.Empty;

                        switch (objDateTimeSelected.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                {
                                    objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorLun.Value;
                                    break;
                                }
                            case DayOfWeek.Tuesday:
                                {
                                    objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorMar.Value;
                                    break;
                                }
                            case DayOfWeek.Wednesday:
                                {
                                    objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorMier.Value;
                                    break;
                                }
                            case DayOfWeek.Thursday:
                                {
                                    objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorJue.Value;
                                    break;
                                }
                            case DayOfWeek.Friday:
                                {
                                    objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorVie.Value;
                                    break;
                                }
                            case DayOfWeek.Saturday:
                                {
                                    objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorSab.Value;
                                    break;
                                }
                            case DayOfWeek.Sunday:
                                {
                                    objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorDom.Value;
                                    break;
                                }
                        }
                    }

                    // Zero hours from either fallback checks NL; a Sunday whose standard editor
                    // holds 0 is shown as non-working.
                    if (Convert.ToDouble(objZalvovexNumericEditorHoras.Value) == 0)
                    {
                        objZalvovexCheckEditorNL.Checked = true;
                    }
                    else
                    {
                        objZalvovexCheckEditorNL.Checked = false;
                    }
                }
            }
        }

        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // Any failed check below rolls back the whole transaction, including the weekday
            // changes already written.
            Boolean bOK = true;

            String strAnotacion = String.Empty;
            // The reason code and note start at 0 and empty, so weekday changes are saved with no
            // reason and no note.
            Int64 iMotivo = 0;
            Double dbHoras = 0;

            // obtengo el trabajadorb que se encuentra actualmente en el control
            iTrabajador = Convert.ToInt64(objZalvovexNumericEditorTrabajador.Value);
            // Year and month come from the calendar selection, so weekday changes apply to the
            // month on display.
            iAnio = objCalendar.SelectedDate().Year;
            iMes = objCalendar.SelectedDate().Month;
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            // All saves share one transaction, committed or rolled back below; an exception rolls
            // it back in the catch blocks.
            objConexion.beginTransaction();
            try
            {
                // Verifica la existencia del mes en la CalEmpDelMes.
                if (CalEmpDelMes.Existe(sEmpresa, iCodDeleg, iAnio, iMes, objConexion))
                {
                    // The month row is saved with 0 hours; CalcularHorasMes later stores the real
                    // total after the commit.
                    CalTrabMes.GuardarMes(sEmpresa, iCodDeleg, iAnio, iMes, 0, iTrabajador, objConexion);
                }
                else
                {
                    //  si no existe inserta el mes en el calendario de la delegacion
                    // y en el del trabajador.
                    if (CalEmpDelMes.GuardarMes(sEmpresa, iCodDeleg, iAnio, iMes, 0, objConexion))
                    {
                        CalTrabMes.GuardarMes(sEmpresa, iCodDeleg, iAnio, iMes, 0, iTrabajador, objConexion);
                    }
                }

                // A Monday editor that differs from the Monday field, say 6 against 8, saves 6
                // hours on every Monday of the month that DiaConservado does not keep.
                dbHoras = Convert.ToDouble(objZalvovexNumericEditorLun.Value);
                if (dbHoras != iHLunes)
                {
                    // The list receives the month's Mondays apart from kept days.
                    ModificacionesDeMes(DayOfWeek.Monday);
                    foreach (System.DateTime objDateTime in ListaFechasAModificar)
                    {
                        CalTrabDias.GuardarDia(sEmpresa, iCodDeleg, iTrabajador, iAnio, objDateTime,
                                                    dbHoras, iMotivo, strAnotacion, objConexion);
                    }

                    // Cleared so that Tuesday's pass does not save the Mondays again.
                    ListaFechasAModificar.Clear();
                }

                // Tuesday follows the same pattern: compare, collect, save, clear.
                dbHoras = Convert.ToDouble(objZalvovexNumericEditorMar.Value);
                if (dbHoras != iHMarte)
                {
                    ModificacionesDeMes(DayOfWeek.Tuesday);
                    foreach (System.DateTime objDateTime in ListaFechasAModificar)
                    {
                        CalTrabDias.GuardarDia(sEmpresa, 
                            iCodDeleg, 
                            iTrabajador, 
                            iAnio, 
                            objDateTime,
                            dbHoras, 
                            iMotivo, 
                            strAnotacion, 
                            objConexion);
                    }

                    ListaFechasAModificar.Clear();
                }

                // Wednesday, Thursday, Friday, Saturday and Sunday below repeat the same steps
                // with their own editor and field.
                dbHoras = Convert.ToDouble(objZalvovexNumericEditorMier.Value);
                if (dbHoras != iHMiercoles)
                {
                    ModificacionesDeMes(DayOfWeek.Wednesday);
                    foreach (System.DateTime objDateTime in ListaFechasAModificar)
                    {
                        CalTrabDias.GuardarDia(sEmpresa, iCodDeleg, iTrabajador, iAnio, objDateTime,
                                                    dbHoras, iMotivo, strAnotacion, objConexion);
                    }

                    ListaFechasAModificar.Clear();
                }

                dbHoras = Convert.ToDouble(objZalvovexNumericEditorJue.Value);
                if (dbHoras != iHJueves)
                {
                    ModificacionesDeMes(DayOfWeek.Thursday);
                    foreach (System.DateTime objDateTime in ListaFechasAModificar)
                    {
                        CalTrabDias.GuardarDia(sEmpresa, iCodDeleg, iTrabajador, iAnio, objDateTime,
                                                    dbHoras, iMotivo, strAnotacion, objConexion);
                    }

                    ListaFechasAModificar.Clear();
                }

                dbHoras = Convert.ToDouble(objZalvovexNumericEditorVie.Value);
                if (dbHoras != iHViernes)
                {
                    ModificacionesDeMes(DayOfWeek.Friday);
                    foreach (System.DateTime objDateTime in ListaFechasAModificar)
                    {
                        CalTrabDias.GuardarDia(sEmpresa, iCodDeleg, iTrabajador, iAnio, objDateTime,
                                                    dbHoras, iMotivo, strAnotacion, objConexion);
                    }

                    ListaFechasAModificar.Clear();
                }

                dbHoras = Convert.ToDouble(objZalvovexNumericEditorSab.Value);
                if (dbHoras != iHSabado)
                {
                    ModificacionesDeMes(DayOfWeek.Saturday);
                    foreach (System.DateTime objDateTime in ListaFechasAModificar)
                    {
                        CalTrabDias.GuardarDia(sEmpresa, iCodDeleg, iTrabajador, iAnio, objDateTime,
                                                    dbHoras, iMotivo, strAnotacion, objConexion);
                    }

                    ListaFechasAModificar.Clear();
                }

                dbHoras = Convert.ToDouble(objZalvovexNumericEditorDom.Value);
                if (dbHoras != iHDom)
                {
                    ModificacionesDeMes(DayOfWeek.Sunday);
                    foreach (System.DateTime objDateTime in ListaFechasAModificar)
                    {
                        CalTrabDias.GuardarDia(sEmpresa, iCodDeleg, iTrabajador, iAnio, objDateTime,
                                                    dbHoras, iMotivo, strAnotacion, objConexion);
                    }

                    ListaFechasAModificar.Clear();
                }

                // A holiday needs a reason from the combo; the selected day is saved with 0 hours,
                // an empty note and that reason. Without a reason the combo shows an error and the
                // transaction will be rolled back.
                if (objZalvovexCheckEditorF.Checked)
                {
                    // The combo may hold null or DBNull when nothing is chosen; both count as no
                    // reason.
                    if (objZalvovexComboEditorFestivo.Value != null
                        && objZalvovexComboEditorFestivo.Value != System.DBNull.Value)
                    {
                        iMotivo = Convert.ToInt64(objZalvovexComboEditorFestivo.Value);
                        strAnotacion = String.Empty;
                        dbHoras = 0;

                        CalTrabDias.GuardarDia(sEmpresa, iCodDeleg, iTrabajador, iAnio,
                                        objCalendar.SelectedDate(), dbHoras, iMotivo,
                                        strAnotacion, objConexion);
                    }
                    else
                    {
                        objErrorProviderMotivo.SetError(objZalvovexComboEditorFestivo,
                                                "Debe ingresar un motivo de feriado");
                        bOK = false;
                    }
                }
                

                // The note is read after the holiday save, so a holiday record keeps its empty
                // note.
                strAnotacion = objZalvovexTextEditorAnot.Text.Trim();

                // A non-working day needs a note; it is saved with 0 hours and reason 0, and with
                // no note the notes field shows an error.
                if (objZalvovexCheckEditorNL.Checked)
                {
                    if (!strAnotacion.Equals(String.Empty))
                    {
                        dbHoras = 0;
                        iMotivo = 0;

                        CalTrabDias.GuardarDia(sEmpresa , iCodDeleg , iTrabajador , iAnio ,
                                        objCalendar.SelectedDate(), dbHoras, iMotivo,
                                        strAnotacion, objConexion);
                    }
                    else
                    {
                        objErrorProviderAnot.SetError(objZalvovexTextEditorAnot,
                                            "Debe ingresar una observación para día no laborable");
                        bOK = false;
                    }
                }

                // When the day is neither holiday nor non-working and its hours differ from the
                // weekday standard, a note is required; iMotivo is still 0 here because the
                // holiday branch did not run.
                if (!objZalvovexCheckEditorNL.Checked && !objZalvovexCheckEditorF.Checked && NoEstandar())
                {
                    if (!strAnotacion.Equals(String.Empty))
                    {
                        CalTrabDias.GuardarDia(sEmpresa, iCodDeleg, iTrabajador, iAnio,
                                    objCalendar.SelectedDate(), 
                                    Convert.ToDouble(objZalvovexNumericEditorHoras.Value), iMotivo,
                                    strAnotacion, objConexion);
                    }
                    else
                    {
                        objErrorProviderAnot.SetError(objZalvovexTextEditorAnot,
                                            "Debe ingresar una observación");
                        bOK = false;
                    }

                }

                // Changes are committed only when every check passed; otherwise they are rolled
                // back.
                if (bOK)
                    objConexion.commitTransaction();
                else
                    objConexion.rollbackTransaction();

                // The reload and total run only after a successful commit.
                if (bOK)
                {
                    // Regenerating reloads the day tables, so the calendar colours, the active
                    // day and the month total reflect what was just saved.
                    objZalvovexButtonGenerar_Click_1(objZalvovexButtonGenerar, new System.EventArgs());
                    // Recalculates the displayed month's total from the reloaded tables and stores
                    // it in its own transaction.
                    CalcularHorasMes();

                    // Title and message pass through Regionalizar.traducirTexto before display.
                    ZalvovexMessageBox.Show(this, 
                                       Regionalizar.traducirTexto("EL calendario laboral se genero satisfactoriamente"), 
                                       Regionalizar.traducirTexto(this.Text.ToLower()), 
                                       ZalvovexMessageBox.ZalvovexButtons.Aceptar, 
                                       ZalvovexMessageBox.ZalvovexIcon.Info);
                }
            }
            catch (BrariTorException ex)
            {
                // The rollback undoes every save made since beginTransaction.
                objConexion.rollbackTransaction();
                FormException objFormaExcepcion = new FormException(ex);
                objFormaExcepcion.ShowDialog();
            }
            catch (Exception ex)
            {
                objConexion.rollbackTransaction();
                FormException objFormaExcepcion = new FormException(ex);
                objFormaExcepcion.ShowDialog();
            }
        }

        /// <summary>
        /// Returns false when the hours editor's Value equals the standard editor for the selected
        /// weekday, and true otherwise. A Tuesday showing 8 with the Tuesday standard at 8 returns
        /// false, so no override is saved. The comparison uses Equals on the two Value objects.
        /// </summary>
        private Boolean NoEstandar()
        {
            switch (objCalendar.SelectedDate().DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    {
                        if (objZalvovexNumericEditorDom.Value.Equals(objZalvovexNumericEditorHoras.Value))
                        {
                            return false;
                        }
                        break;
                    }
                case DayOfWeek.Monday:
                    {
                        if (objZalvovexNumericEditorLun.Value.Equals(objZalvovexNumericEditorHoras.Value))
                        {
                            return false;
                        }
                        break;
                    }
                case DayOfWeek.Tuesday:
                    {
                        if (objZalvovexNumericEditorMar.Value.Equals(objZalvovexNumericEditorHoras.Value))
                        {
                            return false;
                        }
                        break;
                    }
                case DayOfWeek.Wednesday:
                    {
                        if (objZalvovexNumericEditorMier.Value.Equals(objZalvovexNumericEditorHoras.Value))
                        {
                            return false;
                        }
                        break;
                    }
                case DayOfWeek.Thursday:
                    {
                        if (objZalvovexNumericEditorJue.Value.Equals(objZalvovexNumericEditorHoras.Value))
                        {
                            return false;
                        }
                        break;
                    }
                case DayOfWeek.Friday:
                    {
                        if (objZalvovexNumericEditorVie.Value.Equals(objZalvovexNumericEditorHoras.Value))
                        {
                            return false;
                        }
                        break;
                    }
                case DayOfWeek.Saturday:
                    {
                        if (objZalvovexNumericEditorSab.Value.Equals(objZalvovexNumericEditorHoras.Value))
                        {
                            return false;
                        }
                        break;
                    }
            }

            // Reached only when the selected weekday's standard differs from the hours, since the
            // switch covers all seven weekdays.
            return true;
        }

        /// <summary>
        /// Adds to ListaFechasAModificar every date of the current month (iAnio, iMes) that falls
        /// on the given weekday, except company holidays and days saved with a reason or note. For
        /// example, a 31-day month that starts on a Monday yields 1, 8, 15, 22 and 29 for Monday.
        /// The list is appended to, not reset, so callers must clear it.
        /// </summary>
        private void ModificacionesDeMes(DayOfWeek dateTipo)
        {
            System.DateTime objDateTime;

            // The month length drives the loop; February 2024 gives 29 iterations.
            Int32 iDiasMes = objGlobalCalendar.GetDaysInMonth(iAnio, iMes);

            // Covers days 1 through iDiasMes inclusive.
            for (int i = 1; i < iDiasMes + 1; i++)
            {
                objDateTime = new System.DateTime(iAnio, iMes, i);

                // Only dates on the requested weekday that are not kept are added.
                if (objDateTime.DayOfWeek.Equals(dateTipo) && !DiaConservado(objDateTime))
                {
                    ListaFechasAModificar.Add(objDateTime);
                }
            }
        }

        /// <summary>
        /// Returns true when the date is a company holiday, or a saved day of the employee or the
        /// branch with a reason or note.
        /// </summary>
        private Boolean DiaConservado(System.DateTime objDateTime)
        {
            // Builds the same zero-padded MES/DIA filter used by RefreshActiveDay.
            String sFiltro = "MES = '" + objDateTime.Month.ToString().PadLeft(2, '0') + "' AND DIA = '" + objDateTime.Day.ToString().PadLeft(2, '0') + "'";
            // Any company holiday row keeps the date, whatever its columns hold.
            if (objDataTableDiasFestivos.Rows.Count > 0 && objDataTableDiasFestivos.Select(sFiltro).Length > 0)
            {
                return true;
            }
            // Employee rows are checked before branch rows; a kept row in either table protects
            // the date.
            foreach (DataTable objTabla in new DataTable[] { objDataTableDiasTrabajador, objDataTableDias })
            {
                if (objTabla.Rows.Count > 0)
                {
                    foreach (DataRow objFila in objTabla.Select(sFiltro))
                    {
                        // A row keeps the date when it has a non-blank note or a positive reason.
                        // A row with only hours, such as 4 hours with no note, does not keep it,
                        // so a weekday change overwrites it.
                        if (!objFila["NOTAS"].ToString().Trim().Equals(String.Empty) || (objFila["CONFEST"] != System.DBNull.Value && Convert.ToInt64(objFila["CONFEST"]) > 0L))
                        {
                            return true;
                        }
                    }
                }
            }
            // No holiday and no note or reason, so the weekday change applies to this date.
            return false;
        }

        private void CalcularHorasMes()
        {
            // Running sum over the month's days.
            Double dTotal = 0;
            // The month comes from the calendar selection, so a month change totals the new month.
            iAnio = objCalendar.SelectedDate().Year;
            iMes = objCalendar.SelectedDate().Month;
            Boolean bExiste;
            
            // obtiene la cantidad de dias que tiene el mes
            Int32 iDiasMes = objGlobalCalendar.GetDaysInMonth(iAnio, iMes);

            // Each day adds hours from the first source that has a row: employee, then company
            // holiday, then branch day, then the weekday standard field. A 30-day month starting
            // on a Monday with no rows and default fields has 22 weekdays, giving 22 × 8 = 176.
            for (int i = 1; i < iDiasMes + 1; i++)
            {
                // The date is built with the Gregorian calendar only to find its weekday.
                System.DateTime objDateTime = new System.DateTime(iAnio, iMes, i,
                                    objGlobalCalendar);
                bExiste = false;

                // se fija en los dias que tiene un horario especial el trabajador para ver
                // cual es el valor correspondiente.
                if (objDataTableDiasTrabajador.Rows.Count > 0)
                {
                    DataRow[] objDataRows = objDataTableDiasTrabajador.Select("MES = '"
                                                + iMes.ToString().PadLeft(2, '0')
                                                + "' AND DIA = '"
                                                + i.ToString().PadLeft(2, '0') + "'");
                    if (objDataRows.Length > 0)
                    {
                        // The first employee row's JORNADA is added and the other sources are
                        // skipped.
                        dTotal += Convert.ToDouble(objDataRows[0]["JORNADA"]);
                        bExiste = true;
                    }
                }

                // si no existen dias para el trabajador se fija en los dias festivos
                // de la empresa.
                if (!bExiste && objDataTableDiasFestivos.Rows.Count > 0)
                {
                    DataRow[] objDataRows = objDataTableDiasFestivos.Select("MES = '"
                                                + iMes.ToString().PadLeft(2, '0')
                                                + "' AND DIA = '"
                                                + i.ToString().PadLeft(2, '0') + "'");
                    if (objDataRows.Length > 0)
                    {
                        // A holiday contributes its stored JORNADA, which may be 0.
                        dTotal += Convert.ToDouble(objDataRows[0]["JORNADA"]);
                        bExiste = true;
                    }
                }

                // si no existe ninguno de los anteriores se fija en los dias particulares
                // de la empresa.
                if (!bExiste && objDataTableDias.Rows.Count > 0)
                {
                    DataRow[] objDataRows = objDataTableDias.Select("MES = '"
                                                + iMes.ToString().PadLeft(2, '0') + "' AND DIA = '"
                                                + i.ToString().PadLeft(2, '0') + "'");
                    if (objDataRows.Length > 0)
                    {
                        // A branch row contributes its JORNADA whether or not it carries a reason.
                        dTotal += Convert.ToDouble(objDataRows[0]["JORNADA"]);
                        bExiste = true;
                    }
                }

                // si no entro en ninguna de las anteriores sumo el dia a la totalidad que por defecto
                // tiene la empresa.
                if (!bExiste)
                {
                    // The fallback uses the iH fields, which hold the standard row loaded by
                    // Generar, not unsaved editor values.
                    switch (objDateTime.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            {
                                dTotal += iHLunes;
                                break;
                            }
                        case DayOfWeek.Tuesday:
                            {
                                dTotal += iHMarte;
                                break;
                            }
                        case DayOfWeek.Wednesday:
                            {
                                dTotal += iHMiercoles;
                                break;
                            }
                        case DayOfWeek.Thursday:
                            {
                                dTotal += iHJueves;
                                break;
                            }
                        case DayOfWeek.Friday:
                            {
                                dTotal += iHViernes;
                                break;
                            }
                        case DayOfWeek.Saturday:
                            {
                                dTotal += iHSabado;
                                break;
                            }
                        case DayOfWeek.Sunday:
                            {
                                dTotal += iHDom;
                                break;
                            }
                    }
                }
            }
            
            // The totals are written in their own transaction on the main connection.
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            objConexion.beginTransaction();
            // Verifica la existencia del mes en la CalEmpDelMes.
            if (CalEmpDelMes.Existe(sEmpresa, iCodDeleg, iAnio, iMes, objConexion))
            {
                // An existing branch month row lets the employee total be saved directly.
                CalTrabMes.GuardarMes(sEmpresa, iCodDeleg, iAnio, iMes,
                            dTotal, iTrabajador, objConexion);
            }
            else
            {
                //  si no existe inserta el mes en el calendario de la delegacion 
                // con un valor de 160 horas.
                if (CalEmpDelMes.GuardarMes(sEmpresa, iCodDeleg, iAnio, iMes, 160,
                                                objConexion))
                {
                    // The employee total is saved only when the branch month row, created with 160
                    // hours, was saved.
                    CalTrabMes.GuardarMes(sEmpresa, iCodDeleg, iAnio, iMes, dTotal,
                                iTrabajador, objConexion);
                }
            }

            // The editor shows the computed total, which may differ from the stored value read by
            // Generar.
            objZalvovexNumericEditorTotal.Value = dTotal;
            // Exceptions from the saves are not caught here; when called from Aceptar they reach
            // its catch blocks.
            objConexion.commitTransaction();
        }

        /// <summary>
        /// Checking F unchecks NL, whose handler then finds F checked and changes no editors. F
        /// itself zeroes and disables the hours and notes, enables the reason combo and clears the
        /// notes error. Unchecking F re-enables hours and notes only when NL is also unchecked, and
        /// disables the combo.
        /// </summary>
        private void objZalvovexCheckEditorF_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorF.Checked)
            {
                objZalvovexCheckEditorNL.Checked = false;
                objZalvovexNumericEditorHoras.Value = 0;
                objZalvovexNumericEditorHoras.Enabled = false;                
                objZalvovexTextEditorAnot.Enabled = false;
                objZalvovexComboEditorFestivo.Enabled = true;
                objErrorProviderAnot.SetError(objZalvovexTextEditorAnot, "");
            }
            else
            {
                if (!objZalvovexCheckEditorNL.Checked)
                {
                    objZalvovexNumericEditorHoras.Enabled = true;
                    objZalvovexTextEditorAnot.Enabled = true;
                }

                objZalvovexComboEditorFestivo.Enabled = false;
            }
        }

        /// <summary>
        /// Checking NL unchecks F, whose handler leaves hours and notes alone while NL is checked
        /// and disables the combo. NL then enables notes, zeroes and disables hours and clears the
        /// reason error, so at most one of the two boxes is checked.
        /// </summary>
        private void objZalvovexCheckEditorNL_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorNL.Checked)
            {
                objZalvovexCheckEditorF.Checked = false;
                objZalvovexTextEditorAnot.Enabled = true;
                objZalvovexComboEditorFestivo.Enabled = false;
                objZalvovexNumericEditorHoras.Value = 0;
                objZalvovexNumericEditorHoras.Enabled = false;
                objErrorProviderMotivo.SetError(objZalvovexComboEditorFestivo, "");
            }
            else
            {
                if (!objZalvovexCheckEditorF.Checked)
                {
                    objZalvovexNumericEditorHoras.Enabled = true;
                    objZalvovexTextEditorAnot.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The day is refreshed whenever the selected date changes, including the same day number
        /// in another month.
        /// </summary>
        private void objCalendar_CellChange(object sender, EventArgs e)
        {
            // The local day number shadows the field of the same name.
            int iDia = objCalendar.SelectedDate().Day;

            // Comparing the full date also catches the same day number in another month, such as
            // the 5th of March after the 5th of February.
            if (iDia != this.iDia || objCalendar.SelectedDate().Date != objFechaActiva)
            {
                this.iDia = iDia;
                // Stores the new date before refreshing so that a repeated CellChange for it does
                // nothing.
                objFechaActiva = objCalendar.SelectedDate().Date;

                RefreshActiveDay();
            }
        }

        private void objCalendar_MonthChange(object sender, EventArgs e)
        {
            // A month change recomputes the total and also writes it to the database.
            CalcularHorasMes();
        }

        private void objZalvovexButtonBorrar_Click(object sender, EventArgs e)
        {
            // Connection used by the transaction below.
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

            // Deletion needs a valid header, but it uses the codes stored by the last Generar
            // rather than the current editor values.
            if (ComprobacionesErrorProvider())
            {
                try
                {
                    // The transaction begins before the confirmation, so a No answer rolls back an
                    // empty transaction.
                    objConexion.beginTransaction();
                    DialogResult resultado;
                    resultado = ZalvovexMessageBox.Show("¿Desea eliminar la informacion de este día en particular?",
                                    "Información:",ZalvovexMessageBox.ZalvovexButtons.SiNo,
                                    ZalvovexMessageBox.ZalvovexIcon.Info);

                    if (resultado.Equals(DialogResult.Yes))
                    {
                        // Deletes the employee's row for the selected date, commits and reruns
                        // Generar, which reloads the day tables so the day falls back to holiday,
                        // branch or standard values.
                        CalTrabDias.Delete(sEmpresa, iCodDeleg, iTrabajador,
                                objCalendar.SelectedDate(), objConexion);
                        objConexion.commitTransaction();
                        objZalvovexButtonGenerar_Click_1(objZalvovexButtonGenerar, new System.EventArgs());
                    }
                    else
                    {
                        objConexion.rollbackTransaction();
                    }
                }
                catch (BrariTorException ex)
                {
                    objConexion.rollbackTransaction();

                    // Errors are logged and shown with MensajeErrorEstandar instead of the
                    // FormException dialog used elsewhere.
                    Log.LogException(ex);

                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
                catch (Exception ex)
                {
                    objConexion.rollbackTransaction();

                    Log.LogException(ex);

                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
        }

        #endregion Eventos para la pantalla

        #endregion Botones

        #region teclas de acceso rapido

        protected override bool Escape()
        {
            // Escape closes the form like Cancelar and returns true.
            this.Close();
            return true;
        }

        protected override bool F2()
        {
            // F2 saves only while Aceptar is enabled, the same condition as the button, and
            // returns true either way.
            if (objZalvovexButtonAceptar.Enabled)
            {
                this.objZalvovexButtonAceptar_Click(objZalvovexButtonAceptar, new System.EventArgs());
            }
            return true;
        }

        protected override bool F5()
        {
            // F5 reruns Generar even while its button is disabled, relying on header validation,
            // and returns false unlike Escape and F2.
            objZalvovexButtonGenerar_Click_1(objZalvovexButtonGenerar, new System.EventArgs());
            return false;
        }

        #endregion teclas de acceso rapido

        /// <summary>
        /// Public member of IScreenId, called once by the constructor.
        /// </summary>
        public void setScreenId()
        {
            // construcción de identificador único de pantalla
            ScreenId objScreenId = new ScreenId("07", "0700151");
            // Appends the ScreenId built from "07" and the screen code to the title through string
            // concatenation.
            this.Text += objScreenId;
        }

        private void objZalvovexComboEditorFestivo_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Entering the reason combo clears its error icon before the user edits it.
            objErrorProviderMotivo.SetError(objZalvovexComboEditorFestivo, "");
        }

        private void objZalvovexTextEditorAnot_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Entering the notes editor clears its error icon before the user types.
            objErrorProviderAnot.SetError(objZalvovexTextEditorAnot, "");
        }
        
 
        #endregion Eventos Propios

        #endregion Eventos

        #region Código generado por el Diseñador

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container and with it the ErrorProviders created with it; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializacion de los controles de la pantalla.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonBorrar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxInfo = new WelriTor.ZalvovexGroupBox();
            this.objCalendar = new WelriTor.Calendar();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.zalvovexButton5 = new WelriTor.ZalvovexButton();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.zalvovexButton4 = new WelriTor.ZalvovexButton();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.zalvovexButton3 = new WelriTor.ZalvovexButton();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexButton2 = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditorF = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexComboEditorFestivo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexCheckEditorNL = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorAnot = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorHoras = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMotivo = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDias = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTotal = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorDom = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorSab = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorVie = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorJue = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorMier = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorMar = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorLun = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelSab = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDom = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelJue = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelVie = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMier = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMar = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelLun = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboEditorAnio = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorDeleg = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorTrabajador = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorTrabDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarTrab = new WelriTor.ZalvovexButton();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelAnio = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDelegDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorEmpDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarDeleg = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarEmp = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDeleg = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objErrorProviderEmp = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDeleg = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderAnio = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTrab = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderMotivo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderAnot = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox4.SuspendLayout();
            this.objZalvovexGroupBoxInfo.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorFestivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAnot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorHoras)).BeginInit();
            this.objZalvovexGroupBoxDias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorVie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorJue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLun)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorAnio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDeleg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTrabajador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTrabDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDelegDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDeleg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAnio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTrab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMotivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAnot)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButtonBorrar);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButtonAceptar);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(12, 488);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(623, 50);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 14;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "Acciones";
            // 
            // objZalvovexButtonBorrar
            // 
            this.objZalvovexButtonBorrar.Clave = false;
            this.objZalvovexButtonBorrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBorrar.Location = new System.Drawing.Point(328, 16);
            this.objZalvovexButtonBorrar.ModificableDiseño = true;
            this.objZalvovexButtonBorrar.ModificableHabilitado = true;
            this.objZalvovexButtonBorrar.ModificableVisible = true;
            this.objZalvovexButtonBorrar.Name = "objZalvovexButtonBorrar";
            this.objZalvovexButtonBorrar.ZalvovexVisible = true;
            this.objZalvovexButtonBorrar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonBorrar.SoloLectura = false;
            this.objZalvovexButtonBorrar.TabIndex = 15;
            this.objZalvovexButtonBorrar.Text = "Borrar";
            this.objZalvovexButtonBorrar.Click += new System.EventHandler(this.objZalvovexButtonBorrar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Enabled = false;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(521, 16);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 17;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(424, 16);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 16;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexGroupBoxInfo
            // 
            this.objZalvovexGroupBoxInfo.Clave = false;
            this.objZalvovexGroupBoxInfo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxInfo.Controls.Add(this.objCalendar);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexLabel9);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexButton5);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexLabel8);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexButton4);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexLabel7);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexButton3);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexLabel6);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexButton2);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.zalvovexGroupBox3);
            this.objZalvovexGroupBoxInfo.Controls.Add(this.objZalvovexGroupBoxDias);
            this.objZalvovexGroupBoxInfo.Location = new System.Drawing.Point(12, 129);
            this.objZalvovexGroupBoxInfo.ModificableDiseño = true;
            this.objZalvovexGroupBoxInfo.ModificableHabilitado = true;
            this.objZalvovexGroupBoxInfo.ModificableVisible = true;
            this.objZalvovexGroupBoxInfo.Name = "objZalvovexGroupBoxInfo";
            this.objZalvovexGroupBoxInfo.ZalvovexVisible = true;
            this.objZalvovexGroupBoxInfo.Size = new System.Drawing.Size(623, 353);
            this.objZalvovexGroupBoxInfo.SoloLectura = false;
            this.objZalvovexGroupBoxInfo.TabIndex = 1;
            this.objZalvovexGroupBoxInfo.TabStop = false;
            this.objZalvovexGroupBoxInfo.Text = "Información de Calendario";
            // 
            // objCalendar
            // 
            this.objCalendar.Location = new System.Drawing.Point(20, 19);
            this.objCalendar.Name = "objCalendar";
            this.objCalendar.Size = new System.Drawing.Size(242, 158);
            this.objCalendar.TabIndex = 29;
            this.objCalendar.CellChange += new WelriTor.Calendar.ChangeEventHandler(this.objCalendar_CellChange);
            this.objCalendar.MonthChange += new WelriTor.Calendar.ChangeEventHandler(this.objCalendar_MonthChange);
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel9.Location = new System.Drawing.Point(304, 190);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(100, 20);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 28;
            this.zalvovexLabel9.Text = "Horas no estándar";
            // 
            // zalvovexButton5
            // 
            this.zalvovexButton5.BackColorInternal = System.Drawing.Color.Yellow;
            this.zalvovexButton5.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)3;
            this.zalvovexButton5.Clave = false;
            this.zalvovexButton5.ColorDeFondo = System.Drawing.Color.Yellow;
            this.zalvovexButton5.Enabled = false;
            this.zalvovexButton5.Location = new System.Drawing.Point(291, 190);
            this.zalvovexButton5.ModificableDiseño = true;
            this.zalvovexButton5.ModificableHabilitado = true;
            this.zalvovexButton5.ModificableVisible = true;
            this.zalvovexButton5.Name = "zalvovexButton5";
            this.zalvovexButton5.ZalvovexVisible = true;
            this.zalvovexButton5.Size = new System.Drawing.Size(12, 12);
            this.zalvovexButton5.SoloLectura = false;
            this.zalvovexButton5.TabIndex = 27;
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel8.Location = new System.Drawing.Point(217, 190);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(83, 20);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 26;
            this.zalvovexLabel8.Text = "Día Festivo";
            // 
            // zalvovexButton4
            // 
            this.zalvovexButton4.BackColorInternal = System.Drawing.Color.Red;
            this.zalvovexButton4.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)3;
            this.zalvovexButton4.Clave = false;
            this.zalvovexButton4.ColorDeFondo = System.Drawing.Color.Red;
            this.zalvovexButton4.Enabled = false;
            this.zalvovexButton4.Location = new System.Drawing.Point(204, 190);
            this.zalvovexButton4.ModificableDiseño = true;
            this.zalvovexButton4.ModificableHabilitado = true;
            this.zalvovexButton4.ModificableVisible = true;
            this.zalvovexButton4.Name = "zalvovexButton4";
            this.zalvovexButton4.ZalvovexVisible = true;
            this.zalvovexButton4.Size = new System.Drawing.Size(12, 12);
            this.zalvovexButton4.SoloLectura = false;
            this.zalvovexButton4.TabIndex = 25;
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel7.Location = new System.Drawing.Point(111, 190);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(90, 20);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 24;
            this.zalvovexLabel7.Text = "Día no laborable";
            // 
            // zalvovexButton3
            // 
            this.zalvovexButton3.BackColorInternal = System.Drawing.Color.LightGray;
            this.zalvovexButton3.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)3;
            this.zalvovexButton3.Clave = false;
            this.zalvovexButton3.ColorDeFondo = System.Drawing.Color.LightGray;
            this.zalvovexButton3.Enabled = false;
            this.zalvovexButton3.Location = new System.Drawing.Point(98, 190);
            this.zalvovexButton3.ModificableDiseño = true;
            this.zalvovexButton3.ModificableHabilitado = true;
            this.zalvovexButton3.ModificableVisible = true;
            this.zalvovexButton3.Name = "zalvovexButton3";
            this.zalvovexButton3.ZalvovexVisible = true;
            this.zalvovexButton3.Size = new System.Drawing.Size(12, 12);
            this.zalvovexButton3.SoloLectura = false;
            this.zalvovexButton3.TabIndex = 23;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel6.Location = new System.Drawing.Point(24, 190);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(73, 20);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 22;
            this.zalvovexLabel6.Text = "Día laborable";
            // 
            // zalvovexButton2
            // 
            this.zalvovexButton2.BackColorInternal = System.Drawing.Color.White;
            this.zalvovexButton2.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)3;
            this.zalvovexButton2.Clave = false;
            this.zalvovexButton2.ColorDeFondo = System.Drawing.Color.White;
            this.zalvovexButton2.Enabled = false;
            this.zalvovexButton2.Location = new System.Drawing.Point(11, 190);
            this.zalvovexButton2.ModificableDiseño = true;
            this.zalvovexButton2.ModificableHabilitado = true;
            this.zalvovexButton2.ModificableVisible = true;
            this.zalvovexButton2.Name = "zalvovexButton2";
            this.zalvovexButton2.ZalvovexVisible = true;
            this.zalvovexButton2.Size = new System.Drawing.Size(12, 12);
            this.zalvovexButton2.SoloLectura = false;
            this.zalvovexButton2.TabIndex = 21;
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCheckEditorF);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexComboEditorFestivo);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCheckEditorNL);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorAnot);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexNumericEditorHoras);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelMotivo);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(9, 216);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(599, 126);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 6;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Definir día seleccionado como:";
            // 
            // objZalvovexCheckEditorF
            // 
            this.objZalvovexCheckEditorF.Clave = false;
            this.objZalvovexCheckEditorF.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorF.Location = new System.Drawing.Point(117, 47);
            this.objZalvovexCheckEditorF.ModificableDiseño = true;
            this.objZalvovexCheckEditorF.ModificableHabilitado = true;
            this.objZalvovexCheckEditorF.ModificableVisible = true;
            this.objZalvovexCheckEditorF.Name = "objZalvovexCheckEditorF";
            this.objZalvovexCheckEditorF.ZalvovexVisible = true;
            this.objZalvovexCheckEditorF.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexCheckEditorF.SoloLectura = false;
            this.objZalvovexCheckEditorF.TabIndex = 15;
            this.objZalvovexCheckEditorF.Text = "Festivo";
            this.objZalvovexCheckEditorF.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorF_CheckedChanged);
            // 
            // objZalvovexComboEditorFestivo
            // 
            this.objZalvovexComboEditorFestivo.Clave = false;
            this.objZalvovexComboEditorFestivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorFestivo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorFestivo.Location = new System.Drawing.Point(15, 94);
            this.objZalvovexComboEditorFestivo.ModificableDiseño = true;
            this.objZalvovexComboEditorFestivo.ModificableHabilitado = true;
            this.objZalvovexComboEditorFestivo.ModificableVisible = false;
            this.objZalvovexComboEditorFestivo.Name = "objZalvovexComboEditorFestivo";
            this.objZalvovexComboEditorFestivo.ZalvovexVisible = true;
            this.objZalvovexComboEditorFestivo.Size = new System.Drawing.Size(284, 21);
            this.objZalvovexComboEditorFestivo.SoloLectura = false;
            this.objZalvovexComboEditorFestivo.TabIndex = 14;
            this.objZalvovexComboEditorFestivo.AfterEnterEditMode += new System.EventHandler(this.objZalvovexComboEditorFestivo_AfterEnterEditMode);
            // 
            // objZalvovexCheckEditorNL
            // 
            this.objZalvovexCheckEditorNL.Clave = false;
            this.objZalvovexCheckEditorNL.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorNL.Location = new System.Drawing.Point(16, 47);
            this.objZalvovexCheckEditorNL.ModificableDiseño = true;
            this.objZalvovexCheckEditorNL.ModificableHabilitado = true;
            this.objZalvovexCheckEditorNL.ModificableVisible = true;
            this.objZalvovexCheckEditorNL.Name = "objZalvovexCheckEditorNL";
            this.objZalvovexCheckEditorNL.ZalvovexVisible = true;
            this.objZalvovexCheckEditorNL.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexCheckEditorNL.SoloLectura = false;
            this.objZalvovexCheckEditorNL.TabIndex = 13;
            this.objZalvovexCheckEditorNL.Text = "No laborable";
            this.objZalvovexCheckEditorNL.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorNL_CheckedChanged);
            // 
            // objZalvovexTextEditorAnot
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexTextEditorAnot.Appearance = appearance1;
            this.objZalvovexTextEditorAnot.Clave = false;
            this.objZalvovexTextEditorAnot.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorAnot.Location = new System.Drawing.Point(322, 35);
            this.objZalvovexTextEditorAnot.ModificableDiseño = true;
            this.objZalvovexTextEditorAnot.ModificableHabilitado = true;
            this.objZalvovexTextEditorAnot.ModificableVisible = true;
            this.objZalvovexTextEditorAnot.Multiline = true;
            this.objZalvovexTextEditorAnot.Name = "objZalvovexTextEditorAnot";
            this.objZalvovexTextEditorAnot.ZalvovexVisible = true;
            this.objZalvovexTextEditorAnot.Size = new System.Drawing.Size(264, 80);
            this.objZalvovexTextEditorAnot.SoloLectura = false;
            this.objZalvovexTextEditorAnot.TabIndex = 14;
            this.objZalvovexTextEditorAnot.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorAnot_AfterEnterEditMode);
            // 
            // objZalvovexNumericEditorHoras
            // 
            this.objZalvovexNumericEditorHoras.Clave = false;
            this.objZalvovexNumericEditorHoras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorHoras.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorHoras.Location = new System.Drawing.Point(111, 20);
            this.objZalvovexNumericEditorHoras.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorHoras.MaxValue = 24;
            this.objZalvovexNumericEditorHoras.MinValue = 0;
            this.objZalvovexNumericEditorHoras.ModificableDiseño = true;
            this.objZalvovexNumericEditorHoras.ModificableHabilitado = true;
            this.objZalvovexNumericEditorHoras.ModificableVisible = true;
            this.objZalvovexNumericEditorHoras.Name = "objZalvovexNumericEditorHoras";
            this.objZalvovexNumericEditorHoras.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorHoras.PromptChar = ' ';
            this.objZalvovexNumericEditorHoras.ZalvovexVisible = true;
            this.objZalvovexNumericEditorHoras.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorHoras.SoloLectura = false;
            this.objZalvovexNumericEditorHoras.TabIndex = 12;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(319, 19);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(100, 23);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 7;
            this.zalvovexLabel3.Text = "Anotaciones";
            // 
            // objZalvovexLabelMotivo
            // 
            appearance2.TextVAlignAsString = "Bottom";
            this.objZalvovexLabelMotivo.Appearance = appearance2;
            this.objZalvovexLabelMotivo.Clave = false;
            this.objZalvovexLabelMotivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMotivo.Location = new System.Drawing.Point(16, 72);
            this.objZalvovexLabelMotivo.ModificableDiseño = true;
            this.objZalvovexLabelMotivo.ModificableHabilitado = true;
            this.objZalvovexLabelMotivo.ModificableVisible = true;
            this.objZalvovexLabelMotivo.Name = "objZalvovexLabelMotivo";
            this.objZalvovexLabelMotivo.ZalvovexVisible = true;
            this.objZalvovexLabelMotivo.Size = new System.Drawing.Size(100, 18);
            this.objZalvovexLabelMotivo.SoloLectura = false;
            this.objZalvovexLabelMotivo.TabIndex = 5;
            this.objZalvovexLabelMotivo.Text = "Motivo del feriado";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(177, 24);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(72, 23);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "horas";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(16, 24);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(100, 23);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Jornada laborable:";
            // 
            // objZalvovexGroupBoxDias
            // 
            this.objZalvovexGroupBoxDias.Clave = false;
            this.objZalvovexGroupBoxDias.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDias.Controls.Add(this.zalvovexLabel10);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorTotal);
            this.objZalvovexGroupBoxDias.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorDom);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorSab);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorVie);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorJue);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorMier);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorMar);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorLun);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelSab);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelDom);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelJue);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelVie);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelMier);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelMar);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelLun);
            this.objZalvovexGroupBoxDias.Location = new System.Drawing.Point(304, 12);
            this.objZalvovexGroupBoxDias.ModificableDiseño = true;
            this.objZalvovexGroupBoxDias.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDias.ModificableVisible = true;
            this.objZalvovexGroupBoxDias.Name = "objZalvovexGroupBoxDias";
            this.objZalvovexGroupBoxDias.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDias.Size = new System.Drawing.Size(304, 172);
            this.objZalvovexGroupBoxDias.SoloLectura = false;
            this.objZalvovexGroupBoxDias.TabIndex = 1;
            this.objZalvovexGroupBoxDias.TabStop = false;
            this.objZalvovexGroupBoxDias.Text = "MES";
            // 
            // zalvovexLabel10
            // 
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.zalvovexLabel10.Appearance = appearance3;
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(151, 115);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(126, 20);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 16;
            this.zalvovexLabel10.Text = "Total de horas del mes";
            // 
            // objZalvovexNumericEditorTotal
            // 
            this.objZalvovexNumericEditorTotal.Clave = false;
            this.objZalvovexNumericEditorTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorTotal.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorTotal.Enabled = false;
            this.objZalvovexNumericEditorTotal.Location = new System.Drawing.Point(217, 141);
            this.objZalvovexNumericEditorTotal.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorTotal.MaxValue = 800;
            this.objZalvovexNumericEditorTotal.MinValue = 0;
            this.objZalvovexNumericEditorTotal.ModificableDiseño = true;
            this.objZalvovexNumericEditorTotal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorTotal.ModificableVisible = true;
            this.objZalvovexNumericEditorTotal.Name = "objZalvovexNumericEditorTotal";
            this.objZalvovexNumericEditorTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorTotal.PromptChar = ' ';
            this.objZalvovexNumericEditorTotal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorTotal.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorTotal.SoloLectura = false;
            this.objZalvovexNumericEditorTotal.TabIndex = 15;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(10, 15);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(195, 20);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 0;
            this.zalvovexLabel4.Text = "Cantidad de horas laborables día:";
            // 
            // objZalvovexNumericEditorDom
            // 
            this.objZalvovexNumericEditorDom.Clave = false;
            this.objZalvovexNumericEditorDom.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorDom.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorDom.Location = new System.Drawing.Point(217, 64);
            this.objZalvovexNumericEditorDom.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorDom.MaxValue = 24;
            this.objZalvovexNumericEditorDom.MinValue = 0;
            this.objZalvovexNumericEditorDom.ModificableDiseño = true;
            this.objZalvovexNumericEditorDom.ModificableHabilitado = true;
            this.objZalvovexNumericEditorDom.ModificableVisible = true;
            this.objZalvovexNumericEditorDom.Name = "objZalvovexNumericEditorDom";
            this.objZalvovexNumericEditorDom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorDom.PromptChar = ' ';
            this.objZalvovexNumericEditorDom.ZalvovexVisible = true;
            this.objZalvovexNumericEditorDom.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorDom.SoloLectura = false;
            this.objZalvovexNumericEditorDom.TabIndex = 11;
            // 
            // objZalvovexNumericEditorSab
            // 
            this.objZalvovexNumericEditorSab.Clave = false;
            this.objZalvovexNumericEditorSab.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSab.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorSab.Location = new System.Drawing.Point(217, 36);
            this.objZalvovexNumericEditorSab.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorSab.MaxValue = 24;
            this.objZalvovexNumericEditorSab.MinValue = 0;
            this.objZalvovexNumericEditorSab.ModificableDiseño = true;
            this.objZalvovexNumericEditorSab.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSab.ModificableVisible = true;
            this.objZalvovexNumericEditorSab.Name = "objZalvovexNumericEditorSab";
            this.objZalvovexNumericEditorSab.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSab.PromptChar = ' ';
            this.objZalvovexNumericEditorSab.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSab.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorSab.SoloLectura = false;
            this.objZalvovexNumericEditorSab.TabIndex = 10;
            // 
            // objZalvovexNumericEditorVie
            // 
            this.objZalvovexNumericEditorVie.Clave = false;
            this.objZalvovexNumericEditorVie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorVie.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorVie.Location = new System.Drawing.Point(73, 141);
            this.objZalvovexNumericEditorVie.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorVie.MaxValue = 24;
            this.objZalvovexNumericEditorVie.MinValue = 0;
            this.objZalvovexNumericEditorVie.ModificableDiseño = true;
            this.objZalvovexNumericEditorVie.ModificableHabilitado = true;
            this.objZalvovexNumericEditorVie.ModificableVisible = true;
            this.objZalvovexNumericEditorVie.Name = "objZalvovexNumericEditorVie";
            this.objZalvovexNumericEditorVie.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorVie.PromptChar = ' ';
            this.objZalvovexNumericEditorVie.ZalvovexVisible = true;
            this.objZalvovexNumericEditorVie.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorVie.SoloLectura = false;
            this.objZalvovexNumericEditorVie.TabIndex = 9;
            this.objZalvovexNumericEditorVie.Value = 8;
            // 
            // objZalvovexNumericEditorJue
            // 
            this.objZalvovexNumericEditorJue.Clave = false;
            this.objZalvovexNumericEditorJue.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorJue.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorJue.Location = new System.Drawing.Point(73, 117);
            this.objZalvovexNumericEditorJue.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorJue.MaxValue = 24;
            this.objZalvovexNumericEditorJue.MinValue = 0;
            this.objZalvovexNumericEditorJue.ModificableDiseño = true;
            this.objZalvovexNumericEditorJue.ModificableHabilitado = true;
            this.objZalvovexNumericEditorJue.ModificableVisible = true;
            this.objZalvovexNumericEditorJue.Name = "objZalvovexNumericEditorJue";
            this.objZalvovexNumericEditorJue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorJue.PromptChar = ' ';
            this.objZalvovexNumericEditorJue.ZalvovexVisible = true;
            this.objZalvovexNumericEditorJue.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorJue.SoloLectura = false;
            this.objZalvovexNumericEditorJue.TabIndex = 8;
            this.objZalvovexNumericEditorJue.Value = 8;
            // 
            // objZalvovexNumericEditorMier
            // 
            this.objZalvovexNumericEditorMier.Clave = false;
            this.objZalvovexNumericEditorMier.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMier.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorMier.Location = new System.Drawing.Point(73, 90);
            this.objZalvovexNumericEditorMier.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorMier.MaxValue = 24;
            this.objZalvovexNumericEditorMier.MinValue = 0;
            this.objZalvovexNumericEditorMier.ModificableDiseño = true;
            this.objZalvovexNumericEditorMier.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMier.ModificableVisible = true;
            this.objZalvovexNumericEditorMier.Name = "objZalvovexNumericEditorMier";
            this.objZalvovexNumericEditorMier.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMier.PromptChar = ' ';
            this.objZalvovexNumericEditorMier.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMier.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorMier.SoloLectura = false;
            this.objZalvovexNumericEditorMier.TabIndex = 7;
            this.objZalvovexNumericEditorMier.Value = 8;
            // 
            // objZalvovexNumericEditorMar
            // 
            this.objZalvovexNumericEditorMar.Clave = false;
            this.objZalvovexNumericEditorMar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMar.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorMar.Location = new System.Drawing.Point(73, 63);
            this.objZalvovexNumericEditorMar.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorMar.MaxValue = 24;
            this.objZalvovexNumericEditorMar.MinValue = 0;
            this.objZalvovexNumericEditorMar.ModificableDiseño = true;
            this.objZalvovexNumericEditorMar.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMar.ModificableVisible = true;
            this.objZalvovexNumericEditorMar.Name = "objZalvovexNumericEditorMar";
            this.objZalvovexNumericEditorMar.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMar.PromptChar = ' ';
            this.objZalvovexNumericEditorMar.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMar.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorMar.SoloLectura = false;
            this.objZalvovexNumericEditorMar.TabIndex = 6;
            this.objZalvovexNumericEditorMar.Value = 8;
            // 
            // objZalvovexNumericEditorLun
            // 
            this.objZalvovexNumericEditorLun.Clave = false;
            this.objZalvovexNumericEditorLun.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorLun.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorLun.Location = new System.Drawing.Point(73, 36);
            this.objZalvovexNumericEditorLun.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorLun.MaxValue = 24;
            this.objZalvovexNumericEditorLun.MinValue = 0;
            this.objZalvovexNumericEditorLun.ModificableDiseño = true;
            this.objZalvovexNumericEditorLun.ModificableHabilitado = true;
            this.objZalvovexNumericEditorLun.ModificableVisible = true;
            this.objZalvovexNumericEditorLun.Name = "objZalvovexNumericEditorLun";
            this.objZalvovexNumericEditorLun.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorLun.PromptChar = ' ';
            this.objZalvovexNumericEditorLun.ZalvovexVisible = true;
            this.objZalvovexNumericEditorLun.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorLun.SoloLectura = false;
            this.objZalvovexNumericEditorLun.TabIndex = 5;
            this.objZalvovexNumericEditorLun.Value = 8;
            // 
            // objZalvovexLabelSab
            // 
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.objZalvovexLabelSab.Appearance = appearance4;
            this.objZalvovexLabelSab.Clave = false;
            this.objZalvovexLabelSab.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSab.Location = new System.Drawing.Point(151, 36);
            this.objZalvovexLabelSab.ModificableDiseño = true;
            this.objZalvovexLabelSab.ModificableHabilitado = true;
            this.objZalvovexLabelSab.ModificableVisible = true;
            this.objZalvovexLabelSab.Name = "objZalvovexLabelSab";
            this.objZalvovexLabelSab.ZalvovexVisible = true;
            this.objZalvovexLabelSab.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelSab.SoloLectura = false;
            this.objZalvovexLabelSab.TabIndex = 10;
            this.objZalvovexLabelSab.Text = "Sábado";
            // 
            // objZalvovexLabelDom
            // 
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.objZalvovexLabelDom.Appearance = appearance5;
            this.objZalvovexLabelDom.Clave = false;
            this.objZalvovexLabelDom.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDom.Location = new System.Drawing.Point(151, 64);
            this.objZalvovexLabelDom.ModificableDiseño = true;
            this.objZalvovexLabelDom.ModificableHabilitado = true;
            this.objZalvovexLabelDom.ModificableVisible = true;
            this.objZalvovexLabelDom.Name = "objZalvovexLabelDom";
            this.objZalvovexLabelDom.ZalvovexVisible = true;
            this.objZalvovexLabelDom.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelDom.SoloLectura = false;
            this.objZalvovexLabelDom.TabIndex = 11;
            this.objZalvovexLabelDom.Text = "Domingo";
            // 
            // objZalvovexLabelJue
            // 
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.objZalvovexLabelJue.Appearance = appearance6;
            this.objZalvovexLabelJue.Clave = false;
            this.objZalvovexLabelJue.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelJue.Location = new System.Drawing.Point(7, 116);
            this.objZalvovexLabelJue.ModificableDiseño = true;
            this.objZalvovexLabelJue.ModificableHabilitado = true;
            this.objZalvovexLabelJue.ModificableVisible = true;
            this.objZalvovexLabelJue.Name = "objZalvovexLabelJue";
            this.objZalvovexLabelJue.ZalvovexVisible = true;
            this.objZalvovexLabelJue.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelJue.SoloLectura = false;
            this.objZalvovexLabelJue.TabIndex = 8;
            this.objZalvovexLabelJue.Text = "Jueves";
            // 
            // objZalvovexLabelVie
            // 
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.objZalvovexLabelVie.Appearance = appearance7;
            this.objZalvovexLabelVie.Clave = false;
            this.objZalvovexLabelVie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelVie.Location = new System.Drawing.Point(7, 142);
            this.objZalvovexLabelVie.ModificableDiseño = true;
            this.objZalvovexLabelVie.ModificableHabilitado = true;
            this.objZalvovexLabelVie.ModificableVisible = true;
            this.objZalvovexLabelVie.Name = "objZalvovexLabelVie";
            this.objZalvovexLabelVie.ZalvovexVisible = true;
            this.objZalvovexLabelVie.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelVie.SoloLectura = false;
            this.objZalvovexLabelVie.TabIndex = 9;
            this.objZalvovexLabelVie.Text = "Viernes";
            // 
            // objZalvovexLabelMier
            // 
            appearance8.TextHAlignAsString = "Right";
            appearance8.TextVAlignAsString = "Middle";
            this.objZalvovexLabelMier.Appearance = appearance8;
            this.objZalvovexLabelMier.Clave = false;
            this.objZalvovexLabelMier.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMier.Location = new System.Drawing.Point(7, 90);
            this.objZalvovexLabelMier.ModificableDiseño = true;
            this.objZalvovexLabelMier.ModificableHabilitado = true;
            this.objZalvovexLabelMier.ModificableVisible = true;
            this.objZalvovexLabelMier.Name = "objZalvovexLabelMier";
            this.objZalvovexLabelMier.ZalvovexVisible = true;
            this.objZalvovexLabelMier.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelMier.SoloLectura = false;
            this.objZalvovexLabelMier.TabIndex = 7;
            this.objZalvovexLabelMier.Text = "Miercoles";
            // 
            // objZalvovexLabelMar
            // 
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.objZalvovexLabelMar.Appearance = appearance9;
            this.objZalvovexLabelMar.Clave = false;
            this.objZalvovexLabelMar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMar.Location = new System.Drawing.Point(7, 64);
            this.objZalvovexLabelMar.ModificableDiseño = true;
            this.objZalvovexLabelMar.ModificableHabilitado = true;
            this.objZalvovexLabelMar.ModificableVisible = true;
            this.objZalvovexLabelMar.Name = "objZalvovexLabelMar";
            this.objZalvovexLabelMar.ZalvovexVisible = true;
            this.objZalvovexLabelMar.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelMar.SoloLectura = false;
            this.objZalvovexLabelMar.TabIndex = 6;
            this.objZalvovexLabelMar.Text = "Martes";
            // 
            // objZalvovexLabelLun
            // 
            appearance10.TextHAlignAsString = "Right";
            appearance10.TextVAlignAsString = "Middle";
            this.objZalvovexLabelLun.Appearance = appearance10;
            this.objZalvovexLabelLun.Clave = false;
            this.objZalvovexLabelLun.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelLun.Location = new System.Drawing.Point(7, 36);
            this.objZalvovexLabelLun.ModificableDiseño = true;
            this.objZalvovexLabelLun.ModificableHabilitado = true;
            this.objZalvovexLabelLun.ModificableVisible = true;
            this.objZalvovexLabelLun.Name = "objZalvovexLabelLun";
            this.objZalvovexLabelLun.ZalvovexVisible = true;
            this.objZalvovexLabelLun.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelLun.SoloLectura = false;
            this.objZalvovexLabelLun.TabIndex = 5;
            this.objZalvovexLabelLun.Text = "Lunes";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditorAnio);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDeleg);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorTrabajador);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorTrabDesc);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonBuscarTrab);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonGenerar);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelAnio);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDelegDesc);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorEmpDesc);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonBuscarDeleg);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonBuscarEmp);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelDeleg);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelEmpresa);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 13);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(623, 110);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Selección de datos";
            // 
            // objZalvovexComboEditorAnio
            // 
            this.objZalvovexComboEditorAnio.Clave = false;
            this.objZalvovexComboEditorAnio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorAnio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorAnio.Location = new System.Drawing.Point(503, 48);
            this.objZalvovexComboEditorAnio.ModificableDiseño = true;
            this.objZalvovexComboEditorAnio.ModificableHabilitado = true;
            this.objZalvovexComboEditorAnio.ModificableVisible = true;
            this.objZalvovexComboEditorAnio.Name = "objZalvovexComboEditorAnio";
            this.objZalvovexComboEditorAnio.ZalvovexVisible = true;
            this.objZalvovexComboEditorAnio.Size = new System.Drawing.Size(63, 21);
            this.objZalvovexComboEditorAnio.SoloLectura = false;
            this.objZalvovexComboEditorAnio.TabIndex = 4;
            // 
            // objZalvovexTextEditorDeleg
            // 
            this.objZalvovexTextEditorDeleg.Clave = false;
            this.objZalvovexTextEditorDeleg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDeleg.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexTextEditorDeleg.Location = new System.Drawing.Point(84, 76);
            this.objZalvovexTextEditorDeleg.MaxValue = 99999;
            this.objZalvovexTextEditorDeleg.MinValue = 0;
            this.objZalvovexTextEditorDeleg.ModificableDiseño = true;
            this.objZalvovexTextEditorDeleg.ModificableHabilitado = true;
            this.objZalvovexTextEditorDeleg.ModificableVisible = true;
            this.objZalvovexTextEditorDeleg.Name = "objZalvovexTextEditorDeleg";
            this.objZalvovexTextEditorDeleg.Nullable = true;
            this.objZalvovexTextEditorDeleg.PromptChar = ' ';
            this.objZalvovexTextEditorDeleg.ZalvovexVisible = true;
            this.objZalvovexTextEditorDeleg.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorDeleg.SoloLectura = false;
            this.objZalvovexTextEditorDeleg.TabIndex = 3;
            this.objZalvovexTextEditorDeleg.Value = null;
            this.objZalvovexTextEditorDeleg.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorDeleg_ValueChanged);
            this.objZalvovexTextEditorDeleg.Leave += new System.EventHandler(this.objZalvovexNumericEditorDeleg_Leave);
            // 
            // objZalvovexNumericEditorTrabajador
            // 
            this.objZalvovexNumericEditorTrabajador.Clave = false;
            this.objZalvovexNumericEditorTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorTrabajador.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexNumericEditorTrabajador.Location = new System.Drawing.Point(84, 16);
            this.objZalvovexNumericEditorTrabajador.MaxValue = 99999;
            this.objZalvovexNumericEditorTrabajador.MinValue = 0;
            this.objZalvovexNumericEditorTrabajador.ModificableDiseño = true;
            this.objZalvovexNumericEditorTrabajador.ModificableHabilitado = true;
            this.objZalvovexNumericEditorTrabajador.ModificableVisible = true;
            this.objZalvovexNumericEditorTrabajador.Name = "objZalvovexNumericEditorTrabajador";
            this.objZalvovexNumericEditorTrabajador.Nullable = true;
            this.objZalvovexNumericEditorTrabajador.PromptChar = ' ';
            this.objZalvovexNumericEditorTrabajador.ZalvovexVisible = true;
            this.objZalvovexNumericEditorTrabajador.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorTrabajador.SoloLectura = false;
            this.objZalvovexNumericEditorTrabajador.TabIndex = 1;
            this.objZalvovexNumericEditorTrabajador.Value = null;
            this.objZalvovexNumericEditorTrabajador.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorTrabajador_ValueChanged);
            this.objZalvovexNumericEditorTrabajador.Leave += new System.EventHandler(this.objZalvovexNumericEditorTrabajador_Leave);
            // 
            // objZalvovexTextEditorTrabDesc
            // 
            this.objZalvovexTextEditorTrabDesc.Clave = false;
            this.objZalvovexTextEditorTrabDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTrabDesc.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexTextEditorTrabDesc.Location = new System.Drawing.Point(186, 16);
            this.objZalvovexTextEditorTrabDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorTrabDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorTrabDesc.ModificableVisible = false;
            this.objZalvovexTextEditorTrabDesc.Name = "objZalvovexTextEditorTrabDesc";
            this.objZalvovexTextEditorTrabDesc.ReadOnly = true;
            this.objZalvovexTextEditorTrabDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorTrabDesc.Size = new System.Drawing.Size(242, 21);
            this.objZalvovexTextEditorTrabDesc.SoloLectura = true;
            this.objZalvovexTextEditorTrabDesc.TabIndex = 1;
            // 
            // objZalvovexButtonBuscarTrab
            // 
            this.objZalvovexButtonBuscarTrab.Clave = false;
            this.objZalvovexButtonBuscarTrab.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarTrab.Location = new System.Drawing.Point(150, 16);
            this.objZalvovexButtonBuscarTrab.ModificableDiseño = true;
            this.objZalvovexButtonBuscarTrab.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarTrab.ModificableVisible = true;
            this.objZalvovexButtonBuscarTrab.Name = "objZalvovexButtonBuscarTrab";
            this.objZalvovexButtonBuscarTrab.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarTrab.Size = new System.Drawing.Size(30, 23);
            this.objZalvovexButtonBuscarTrab.SoloLectura = false;
            this.objZalvovexButtonBuscarTrab.TabIndex = 1;
            this.objZalvovexButtonBuscarTrab.Click += new System.EventHandler(this.objZalvovexButtonBuscarTrab_Click);
            // 
            // zalvovexLabel5
            // 
            appearance11.TextVAlignAsString = "Middle";
            this.zalvovexLabel5.Appearance = appearance11;
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(8, 16);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(65, 23);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 0;
            this.zalvovexLabel5.Text = "Trabajador";
            // 
            // objZalvovexButtonGenerar
            // 
            this.objZalvovexButtonGenerar.Clave = false;
            this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(456, 75);
            this.objZalvovexButtonGenerar.ModificableDiseño = true;
            this.objZalvovexButtonGenerar.ModificableHabilitado = true;
            this.objZalvovexButtonGenerar.ModificableVisible = true;
            this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
            this.objZalvovexButtonGenerar.ZalvovexVisible = true;
            this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(139, 23);
            this.objZalvovexButtonGenerar.SoloLectura = false;
            this.objZalvovexButtonGenerar.TabIndex = 4;
            this.objZalvovexButtonGenerar.Text = "Actualizar Calendario";
            this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click_1);
            // 
            // objZalvovexLabelAnio
            // 
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.objZalvovexLabelAnio.Appearance = appearance12;
            this.objZalvovexLabelAnio.Clave = false;
            this.objZalvovexLabelAnio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAnio.Location = new System.Drawing.Point(456, 46);
            this.objZalvovexLabelAnio.ModificableDiseño = true;
            this.objZalvovexLabelAnio.ModificableHabilitado = true;
            this.objZalvovexLabelAnio.ModificableVisible = true;
            this.objZalvovexLabelAnio.Name = "objZalvovexLabelAnio";
            this.objZalvovexLabelAnio.ZalvovexVisible = true;
            this.objZalvovexLabelAnio.Size = new System.Drawing.Size(41, 23);
            this.objZalvovexLabelAnio.SoloLectura = false;
            this.objZalvovexLabelAnio.TabIndex = 4;
            this.objZalvovexLabelAnio.Text = "Año";
            // 
            // objZalvovexTextEditorDelegDesc
            // 
            this.objZalvovexTextEditorDelegDesc.Clave = false;
            this.objZalvovexTextEditorDelegDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDelegDesc.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexTextEditorDelegDesc.Location = new System.Drawing.Point(186, 76);
            this.objZalvovexTextEditorDelegDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorDelegDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorDelegDesc.ModificableVisible = false;
            this.objZalvovexTextEditorDelegDesc.Name = "objZalvovexTextEditorDelegDesc";
            this.objZalvovexTextEditorDelegDesc.ReadOnly = true;
            this.objZalvovexTextEditorDelegDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorDelegDesc.Size = new System.Drawing.Size(242, 21);
            this.objZalvovexTextEditorDelegDesc.SoloLectura = true;
            this.objZalvovexTextEditorDelegDesc.TabIndex = 3;
            // 
            // objZalvovexTextEditorEmpDesc
            // 
            this.objZalvovexTextEditorEmpDesc.Clave = false;
            this.objZalvovexTextEditorEmpDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpDesc.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexTextEditorEmpDesc.Location = new System.Drawing.Point(186, 46);
            this.objZalvovexTextEditorEmpDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpDesc.ModificableVisible = false;
            this.objZalvovexTextEditorEmpDesc.Name = "objZalvovexTextEditorEmpDesc";
            this.objZalvovexTextEditorEmpDesc.ReadOnly = true;
            this.objZalvovexTextEditorEmpDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpDesc.Size = new System.Drawing.Size(242, 21);
            this.objZalvovexTextEditorEmpDesc.SoloLectura = true;
            this.objZalvovexTextEditorEmpDesc.TabIndex = 2;
            // 
            // objZalvovexButtonBuscarDeleg
            // 
            this.objZalvovexButtonBuscarDeleg.Clave = false;
            this.objZalvovexButtonBuscarDeleg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarDeleg.Location = new System.Drawing.Point(150, 75);
            this.objZalvovexButtonBuscarDeleg.ModificableDiseño = true;
            this.objZalvovexButtonBuscarDeleg.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarDeleg.ModificableVisible = true;
            this.objZalvovexButtonBuscarDeleg.Name = "objZalvovexButtonBuscarDeleg";
            this.objZalvovexButtonBuscarDeleg.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarDeleg.Size = new System.Drawing.Size(30, 23);
            this.objZalvovexButtonBuscarDeleg.SoloLectura = false;
            this.objZalvovexButtonBuscarDeleg.TabIndex = 3;
            this.objZalvovexButtonBuscarDeleg.Click += new System.EventHandler(this.objZalvovexButtonBuscarDeleg_Click);
            // 
            // objZalvovexButtonBuscarEmp
            // 
            this.objZalvovexButtonBuscarEmp.Clave = false;
            this.objZalvovexButtonBuscarEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmp.Location = new System.Drawing.Point(150, 46);
            this.objZalvovexButtonBuscarEmp.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmp.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmp.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmp.Name = "objZalvovexButtonBuscarEmp";
            this.objZalvovexButtonBuscarEmp.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmp.Size = new System.Drawing.Size(30, 23);
            this.objZalvovexButtonBuscarEmp.SoloLectura = false;
            this.objZalvovexButtonBuscarEmp.TabIndex = 2;
            this.objZalvovexButtonBuscarEmp.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmp_Click);
            // 
            // objZalvovexTextEditorEmpresa
            // 
            appearance13.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorEmpresa.Appearance = appearance13;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(84, 47);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 2;
            this.objZalvovexTextEditorEmpresa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorEmpresa_ValueChanged);
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexLabelDeleg
            // 
            appearance14.TextVAlignAsString = "Middle";
            this.objZalvovexLabelDeleg.Appearance = appearance14;
            this.objZalvovexLabelDeleg.Clave = false;
            this.objZalvovexLabelDeleg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDeleg.Location = new System.Drawing.Point(8, 75);
            this.objZalvovexLabelDeleg.ModificableDiseño = true;
            this.objZalvovexLabelDeleg.ModificableHabilitado = true;
            this.objZalvovexLabelDeleg.ModificableVisible = true;
            this.objZalvovexLabelDeleg.Name = "objZalvovexLabelDeleg";
            this.objZalvovexLabelDeleg.ZalvovexVisible = true;
            this.objZalvovexLabelDeleg.Size = new System.Drawing.Size(65, 23);
            this.objZalvovexLabelDeleg.SoloLectura = false;
            this.objZalvovexLabelDeleg.TabIndex = 0;
            this.objZalvovexLabelDeleg.Text = "Delegación";
            // 
            // objZalvovexLabelEmpresa
            // 
            appearance15.TextVAlignAsString = "Middle";
            this.objZalvovexLabelEmpresa.Appearance = appearance15;
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(8, 46);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(65, 23);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 0;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // objErrorProviderEmp
            // 
            this.objErrorProviderEmp.ContainerControl = this;
            // 
            // objErrorProviderDeleg
            // 
            this.objErrorProviderDeleg.ContainerControl = this;
            // 
            // objErrorProviderAnio
            // 
            this.objErrorProviderAnio.ContainerControl = this;
            // 
            // objErrorProviderTrab
            // 
            this.objErrorProviderTrab.ContainerControl = this;
            // 
            // objErrorProviderMotivo
            // 
            this.objErrorProviderMotivo.ContainerControl = this;
            // 
            // objErrorProviderAnot
            // 
            this.objErrorProviderAnot.ContainerControl = this;
            // 
            // FormCalTrabajador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 547);
            this.Controls.Add(this.zalvovexGroupBox4);
            this.Controls.Add(this.objZalvovexGroupBoxInfo);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Name = "FormCalTrabajador";
            this.Text = "Calendario del Trabajador";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalTrabajador_FormClosed);
            this.zalvovexGroupBox4.ResumeLayout(false);
            this.objZalvovexGroupBoxInfo.ResumeLayout(false);
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorFestivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAnot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorHoras)).EndInit();
            this.objZalvovexGroupBoxDias.ResumeLayout(false);
            this.objZalvovexGroupBoxDias.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorVie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorJue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLun)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorAnio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDeleg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTrabajador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTrabDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDelegDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDeleg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAnio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTrab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMotivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAnot)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Código generado por el Diseñador
    }
}

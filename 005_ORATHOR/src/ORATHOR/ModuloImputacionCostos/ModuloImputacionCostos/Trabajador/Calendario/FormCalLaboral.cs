/*
 * Keeps a working-hours calendar for one company, branch and year. The user picks a company and a
 * branch, and Generar loads that calendar, or first creates its header. Generar also fills the
 * shared fields sEmpresa, iCodDeleg and iAnio, the weekday standard hours, and the two DataTables
 * of saved days and company holidays. RefreshActiveDay, DiaConservado and CalcularHorasMes all
 * read those tables. Selecting a date fills the day panel, while Aceptar saves changed weekday
 * standards for the month's ordinary days plus the selected day's own setting in one transaction.
 * Aceptar and Borrar then re-run Generar and CalcularHorasMes so the tables and the stored month
 * total match the database.
 */
using Infragistics.Win.UltraWinMaskedEdit;
using ORATHOR.Comunicacion;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador;
using Zalvovex.BasesDatos;
using WelriTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using GarlaVan;
using Zalvovex.WinForms.Util;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.Calendario
{	
	public class FormCalLaboral : FormKey, IScreenId
	{
        #region Declaración de variables de la clase

        /// <summary>
        /// Company code taken from the input box by Generar. Reads and writes after that use this
        /// field, not the box, so editing the box has no effect until Generar runs again.
        /// </summary>
        private string sEmpresa;
        /// <summary>
        /// Branch code copied by Generar from the numeric editor with Convert.ToInt64. It is passed
        /// to every CalEmp* call and to EliminarDia.
        /// </summary>
        private long iCodDeleg;
        /// <summary>
        /// Year copied from the year combo by Generar. Aceptar and CalcularHorasMes overwrite it
        /// with the year of the date selected on the calendar, so it can drift from the combo.
        /// </summary>
        private int iAnio;
        /// <summary>
        /// Used for GetDaysInMonth in ModificacionesDeMes and CalcularHorasMes, and as the calendar
        /// for the dates built in CalcularHorasMes.
        /// </summary>
        private GregorianCalendar objGlobalCalendar = new GregorianCalendar();
        /// <summary>
        /// Saved day rows of the whole year, loaded by Generar through CalEmpDelDias.SelectAnio
        /// only when the calendar header exists. It starts empty, which is why each lookup first
        /// checks Rows.Count. Rows are matched on the text columns MES and DIA, and JORNADA, NOTAS
        /// and CONFEST are read from them.
        /// </summary>
        private DataTable objDataTableDias = new DataTable();
        /// <summary>
        /// Company holidays for sEmpresa, reloaded on every Generar. Rows are matched only on MES
        /// and DIA, with no year and no branch, so a row applies to that month and day in whatever
        /// year is shown.
        /// </summary>
        private DataTable objDataTableDiasFestivos = new DataTable();

        /// <summary>
        /// Starts at the current month. Aceptar and CalcularHorasMes reset it to the selected
        /// month. Generar reads it for TotalHorasMes and Redibujar, and ModificacionesDeMes reads
        /// it for the days to change.
        /// </summary>
        private int iMes = DateTime.Today.Month;
        /// <summary>
        /// Day passed to Redibujar. It is updated only by CellChange when the selected date really
        /// changes.
        /// </summary>
        private int iDia = 1;
        // The calendar opens on the 1st of the current month, as iDia does, so its first selection
        // refreshes nothing before Generar has loaded the tables.
        private DateTime dtFechaActiva = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// Scratch list of dates that ModificacionesDeMes appends to and Aceptar consumes, one
        /// weekday at a time.
        /// </summary>
        private ArrayList ListaFechasAModificar = new ArrayList();

        /// <summary>
        /// Last loaded standard hours per weekday. Monday to Friday start at 8; Saturday and Sunday
        /// keep the default 0. Generar overwrites all seven from CalEmpParam.HorasEstandar. Aceptar
        /// compares the weekday editors against these to detect a change, and CalcularHorasMes uses
        /// them for days with no saved or holiday row.
        /// </summary>
        private double iHLunes = 8;
        private double iHMarte = 8;
        private double iHMiercoles = 8;
        private double iHJueves = 8;
        private double iHViernes = 8;
        private double iHSabado;
        private double iHDom;
        #endregion


        /// <summary>
        /// Owns the five ErrorProviders created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private ZalvovexLabel objZalvovexLabelDeleg;
        private ZalvovexLabel objZalvovexLabelEmpresa;
        private ZalvovexButton objZalvovexButtonBuscarDeleg;
        private ZalvovexButton objZalvovexButtonBuscarEmp;
        private ZalvovexButton objZalvovexButtonGenerar;
        private ZalvovexLabel objZalvovexLabelAnio;
        private ZalvovexTextEditor objZalvovexTextEditorDelegDesc;
        private ZalvovexTextEditor objZalvovexTextEditorEmpDesc;
        private ZalvovexGroupBox objZalvovexGroupBoxInfo;
        private ZalvovexGroupBox objZalvovexGroupBoxDias;
        private ZalvovexNumericEditor objZalvovexNumericEditorDom;
        private ZalvovexNumericEditor objZalvovexNumericEditorSab;
        private ZalvovexNumericEditor objZalvovexNumericEditorVie;
        private ZalvovexNumericEditor objZalvovexNumericEditorJue;
        private ZalvovexNumericEditor objZalvovexNumericEditorMier;
        private ZalvovexNumericEditor objZalvovexNumericEditorMar;
        private ZalvovexNumericEditor objZalvovexNumericEditorLun;
        private ZalvovexLabel objZalvovexLabelSab;
        private ZalvovexLabel objZalvovexLabelDom;
        private ZalvovexLabel objZalvovexLabelJue;
        private ZalvovexLabel objZalvovexLabelVie;
        private ZalvovexLabel objZalvovexLabelMier;
        private ZalvovexLabel objZalvovexLabelMar;
        private ZalvovexLabel objZalvovexLabelLun;
        private ZalvovexGroupBox zalvovexGroupBox3;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexLabel objZalvovexLabelMotivo;
        private ZalvovexComboEditor objZalvovexComboEditorFestivo;
        private ZalvovexGroupBox zalvovexGroupBox4;
        private ZalvovexButton objZalvovexButtonAceptar;
        private ZalvovexButton objZalvovexButtonCancelar;
        private ZalvovexNumericEditor objZalvovexNumericEditorHoras;
        private ErrorProvider objErrorProviderEmp;
        private ErrorProvider objErrorProviderDeleg;
        private ZalvovexLabel zalvovexLabel4;
        private ErrorProvider objErrorProviderAnio;
        private ZalvovexComboEditor objZalvovexComboEditorAnio;
        private ZalvovexTextEditor objZalvovexTextEditorAnot;
        private ZalvovexLabel zalvovexLabel6;
        private ZalvovexButton zalvovexButton2;
        private ZalvovexLabel zalvovexLabel9;
        private ZalvovexButton zalvovexButton5;
        private ZalvovexLabel zalvovexLabel8;
        private ZalvovexButton zalvovexButton4;
        private ZalvovexLabel zalvovexLabel7;
        private ZalvovexButton zalvovexButton3;
        private ZalvovexCheckEditor objZalvovexCheckEditorF;
        private ZalvovexCheckEditor objZalvovexCheckEditorNL;
        private ZalvovexNumericEditor objZalvovexNumericEditorDeleg;
        private ErrorProvider objErrorProviderMotivo;
        private ErrorProvider objErrorProviderAnot;
        private ZalvovexNumericEditor objZalvovexNumericEditorTotal;
        private ZalvovexLabel zalvovexLabel5;
        /// <summary>
        /// Calendar grid whose selected date drives the day panel. It receives the holiday and
        /// saved-day tables from Generar and is painted one day at a time through Pintar.
        /// </summary>
        private WelriTor.Calendar objCalendar;
        private ZalvovexButton objZalvovexButtonBorrar;

		/// <summary>
		/// InitializeComponent must come first because every later step touches its controls. The
		/// information group stays disabled until a Generar passes validation, so the calendar and
		/// day panel cannot be used before the tables are loaded. setScreenId runs last and appends
		/// the screen identifier to the title.
		/// </summary>
		public FormCalLaboral()
		{
            InitializeComponent();
            ConfigurarErrorProviders();
  			InitializeForm();
            objZalvovexGroupBoxInfo.Enabled = false;
            Regionalizar.recorrerControles(this, "0700153", DatosUser.Idioma);
            setScreenId();
		}

        #region Inicializar componentes, sus propiedades y errorProvider

        /// <summary>
        /// Sets the button images and loads the holiday-reason combo from the main connection. It
        /// then keeps Generar and Aceptar disabled until a company and branch are entered, and
        /// fills the year list.
        /// </summary>
        private void InitializeForm()
        {
            objZalvovexButtonBuscarEmp.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarDeleg.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            BBDD objConexion;
            objConexion = BBDDOrathor.GetConexionPrincipal();

            // The holiday-reason combo is set up as editable over CalConcFest with its code and
            // description columns, and then loaded by Combos.CargarComboFestivos. Both steps use
            // the same main connection.
            ComboClass CombosZalvovex = new ComboClass(ref objZalvovexComboEditorFestivo);
            CombosZalvovex.SetComboEditable("CalConcFest", "CalEDConCod", "CalEDConDescr", objConexion);
            Combos.CargarComboFestivos(ref objZalvovexComboEditorFestivo, objConexion);

            objZalvovexButtonGenerar.Enabled = false;
            objZalvovexButtonAceptar.Enabled = false;
  			// Runs last, so any TextChanged raised by setting the year can enable Generar only if
  			// the company and branch descriptions are already filled.
  			CargarComboAnio();
        }

        /// <summary>
        /// Adds the years 1985 to 2099 as strings; the loop stops before 2100. It then shows the
        /// current year. Generar converts the selected item's DataValue with Convert.ToInt32, so
        /// "2024" becomes 2024.
        /// </summary>
        private void CargarComboAnio()
        {
            for (int i = 1985; i < 2100; i++)
            {
                objZalvovexComboEditorAnio.Items.Add(i.ToString());
            }
            objZalvovexComboEditorAnio.Text = DateTime.Today.Year.ToString();
        }

        /// <summary>
        /// Each error icon sits to the right of its field with 2 pixels of padding. The multiline
        /// annotation box gets its icon at the top right instead of the middle.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            objErrorProviderEmp.SetIconAlignment(objZalvovexTextEditorEmpresa, ErrorIconAlignment.MiddleRight);
            objErrorProviderEmp.SetIconPadding(objZalvovexTextEditorEmpresa, 2);
            objErrorProviderDeleg.SetIconAlignment(objZalvovexNumericEditorDeleg, ErrorIconAlignment.MiddleRight);
            objErrorProviderDeleg.SetIconPadding(objZalvovexNumericEditorDeleg, 2);
            objErrorProviderMotivo.SetIconAlignment(objZalvovexComboEditorFestivo, ErrorIconAlignment.MiddleRight);
            objErrorProviderMotivo.SetIconPadding(objZalvovexComboEditorFestivo, 2);
            objErrorProviderAnot.SetIconAlignment(objZalvovexTextEditorAnot, ErrorIconAlignment.TopRight);
            objErrorProviderAnot.SetIconPadding(objZalvovexTextEditorAnot, 2);
        }

        /// <summary>
        /// Validates the company before the branch. The branch is looked up only after the company
        /// passed, because GDelegac.Existe needs the company code. It returns true only when both
        /// exist, and clears each field's error on success. An empty company stops the check with a
        /// message and no database lookup.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            BBDD objConexion;
            objConexion = BBDDOrathor.GetConexionPrincipal();
            bool bDatosCorrectos = true;

            if (objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "Debe seleccionar un código de empresa");
                bDatosCorrectos = false;
            }
            else
            {
                if (!Empresa.Existe(objZalvovexTextEditorEmpresa.Text, objConexion))
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "El código de empresa seleccionado no existe");
                    bDatosCorrectos = false;
                }
                else
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
                }
                
            }

            if (bDatosCorrectos)
            {
                // An empty branch editor holds DBNull and is reported before any conversion. The
                // delegation lookup is then made against the company code just confirmed.
                if (objZalvovexNumericEditorDeleg.Value.Equals(DBNull.Value))
                {
                    objErrorProviderDeleg.SetError(objZalvovexNumericEditorDeleg, "Debe seleccionar una delegación");
                    bDatosCorrectos = false;
                }
                else
                {
                    if (!GDelegac.Existe(objZalvovexTextEditorEmpresa.Text, Convert.ToInt64(objZalvovexNumericEditorDeleg.Value), objConexion))
                    {
                        objErrorProviderDeleg.SetError(objZalvovexNumericEditorDeleg, "El código de delegación seleccionado no existe");
                        bDatosCorrectos = false;
                    }
                    else
                    {
                        objErrorProviderDeleg.SetError(objZalvovexNumericEditorDeleg, "");
                    }                   
                }                
            }

            return bDatosCorrectos;
        }

        #endregion

        #region Metodos y Eventos del formulario

        /// <summary>
        /// Passes this form's Name to ImputacionCostos.LiberarReferencia when the form closes.
        /// </summary>
        private void FormCalLaboral_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Opens the company search. Column 0 of the first returned row becomes the code and column
        /// 1 the description. An empty result leaves the fields as they were. Generar is enabled
        /// only if a branch description is already shown, so the company alone never unlocks it.
        /// </summary>
        private void objZalvovexButtonBuscarEmp_Click(object sender, EventArgs e)
        {
            try
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
                DataTable objDtEmpresa = Busquedas.Empresas();

                if (objDtEmpresa.Rows.Count > 0)
                {
                    objZalvovexTextEditorEmpresa.Text = Convert.ToString(objDtEmpresa.Rows[0][0]);
                    objZalvovexTextEditorEmpDesc.Text = Convert.ToString(objDtEmpresa.Rows[0][1]);
                    if (!objZalvovexTextEditorDelegDesc.Text.Trim().Equals(""))
                    {
                        objZalvovexButtonGenerar.Enabled = true;
                    }
                }
            }           
            catch (BrariTorException ex)
            {
                FormException ShowException = new FormException(ex);
                ShowException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException ShowException = new FormException(ex);
                ShowException.ShowDialog();
            }
        }

        /// <summary>
        /// Clears a previous company error as soon as the user starts editing the field.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
        }

        /// <summary>
        /// Runs only when the box has text, so leaving it empty does nothing. An unknown code sets
        /// the error and keeps the old description. A known code refreshes the description and
        /// enables Generar if a branch description is present.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
        {
            BBDD objConexion;
            objConexion = BBDDOrathor.GetConexionPrincipal();

            if (objZalvovexTextEditorEmpresa.Text.Length > 0)
            {                
                if (!Empresa.Existe(objZalvovexTextEditorEmpresa.Text, objConexion))
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "El código de empresa seleccionado no existe");
                    return;
                }
                else
                {
                    objZalvovexTextEditorEmpDesc.Text = Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text, objConexion);
                    if (!objZalvovexTextEditorDelegDesc.Text.Trim().Equals(""))
                    {
                        objZalvovexButtonGenerar.Enabled = true;
                    }
                }                
            }           
        }

        /// <summary>
        /// Branch search needs a company code, which is checked here only for being non-blank;
        /// Generar validates both again. The first returned row gives the branch code in column 0
        /// and its name in column 1, and Generar is enabled at once.
        /// </summary>
        private void objZalvovexButtonBuscarDeleg_Click(object sender, EventArgs e)
        {
            try
            {
                if (!objZalvovexTextEditorEmpresa.Text.Trim().Equals(""))
                {
                    DataTable objDtDeleg = Busquedas.Delegacion(objZalvovexTextEditorEmpresa.Text);

                    if (objDtDeleg.Rows.Count > 0)
                    {
                        objZalvovexNumericEditorDeleg.Value = Convert.ToInt64(objDtDeleg.Rows[0][0]);
                        objZalvovexTextEditorDelegDesc.Text = Convert.ToString(objDtDeleg.Rows[0][1]);
                        objZalvovexButtonGenerar.Enabled = true;
                    }
                }
                else
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "Debe ingresar un código de empresa");
                }                
            }            
            catch (BrariTorException ex)
            {
                FormException ShowException = new FormException(ex);
                ShowException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException ShowException = new FormException(ex);
                ShowException.ShowDialog();
            }
        }
         
        /// <summary>
        /// Clears a previous branch error when editing starts.
        /// </summary>
        private void objZalvovexNumericEditorDeleg_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderDeleg.SetError(objZalvovexNumericEditorDeleg, "");
        }

        /// <summary>
        /// The local sEmpresa hides the field of the same name, so leaving this editor never
        /// changes the company used by Generar. An unknown branch sets the error and keeps the old
        /// description.
        /// </summary>
        private void objZalvovexNumericEditorDeleg_Leave(object sender, EventArgs e)
        {
            BBDD objConexion;
            objConexion = BBDDOrathor.GetConexionPrincipal();            
            string sEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();
            // An empty numeric editor holds DBNull, so it is checked before Convert.ToInt64.
            if (!sEmpresa.Equals("") && !objZalvovexNumericEditorDeleg.Value.Equals(DBNull.Value))
            {
                if (GDelegac.Existe(objZalvovexTextEditorEmpresa.Text, Convert.ToInt64(objZalvovexNumericEditorDeleg.Value), objConexion))
                {
                    objZalvovexTextEditorDelegDesc.Text = GDelegac.Nombre(objZalvovexTextEditorEmpresa.Text, Convert.ToInt64(objZalvovexNumericEditorDeleg.Value), objConexion);
                    objZalvovexButtonGenerar.Enabled = true;
                }
                else
                {
                    objErrorProviderDeleg.SetError(objZalvovexNumericEditorDeleg, "El código de delegación seleccionado no existe");
                    return;
                }
            }
        }
       
        #endregion

		/// <summary>
		/// Loads or creates the calendar for the chosen company, branch and year. If the inputs are
		/// invalid, Aceptar is disabled and nothing else is refreshed.
		/// </summary>
		private void objZalvovexButtonGenerar_Click(object sender, EventArgs e)
		{
            #region Se comprueban los errores de formato y hay q rellenar empresa y delegación
            // When validation fails, the else branch disables Aceptar and returns before any table
            // or the calendar is touched.
            if (ComprobacionesErrorProvider())
            {
                // The information group is enabled here, before the load, and the three key fields
                // are fixed for all later reads and writes.
                objZalvovexGroupBoxInfo.Enabled = true;
                sEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();
                iCodDeleg = Convert.ToInt64(objZalvovexNumericEditorDeleg.Value);
                iAnio = Convert.ToInt32(objZalvovexComboEditorAnio.SelectedItem.DataValue);
            #endregion

                BBDD objConexion;
                objConexion = BBDDOrathor.GetConexionPrincipal();
                // Holidays are reloaded and handed to the calendar on every Generar, before the
                // branch decides between loading and creating.
                objDataTableDiasFestivos = CalEmpFestivos.Select(sEmpresa, objConexion);
                objCalendar.FestivosEmpresa(objDataTableDiasFestivos);
                           
                #region Si existe el calendario se recuperan los datos, si no se crea su cabecera
                if (CalEmpDelCab.ExisteCalendario(sEmpresa, iCodDeleg, iAnio, objConexion))
                {
                    #region Se recuperan las horas estandar para cada día de la semana de un mes
                    // The standards row is read in Sunday-first order: column 0 is Sunday, 1 to 5
                    // are Monday to Friday, and 6 is Saturday. The same order is used for the
                    // insert below. Each editor and its field get the same value, so Aceptar sees
                    // no change until the user edits an editor.
                    DataTable objDataTableHorasEstandar = CalEmpParam.HorasEstandar(sEmpresa, objConexion);
                    if (objDataTableHorasEstandar.Rows.Count > 0)
                    {
                        objZalvovexNumericEditorDom.Value = objDataTableHorasEstandar.Rows[0][0];
                        iHDom = Convert.ToDouble(objDataTableHorasEstandar.Rows[0][0]);
                        objZalvovexNumericEditorLun.Value = objDataTableHorasEstandar.Rows[0][1];
                        iHLunes = Convert.ToDouble(objDataTableHorasEstandar.Rows[0][1]);
                        objZalvovexNumericEditorMar.Value = objDataTableHorasEstandar.Rows[0][2];
                        iHMarte = Convert.ToDouble(objDataTableHorasEstandar.Rows[0][2]);
                        objZalvovexNumericEditorMier.Value = objDataTableHorasEstandar.Rows[0][3];
                        iHMiercoles = Convert.ToDouble(objDataTableHorasEstandar.Rows[0][3]);
                        objZalvovexNumericEditorJue.Value = objDataTableHorasEstandar.Rows[0][4];
                        iHJueves = Convert.ToDouble(objDataTableHorasEstandar.Rows[0][4]);
                        objZalvovexNumericEditorVie.Value = objDataTableHorasEstandar.Rows[0][5];
                        iHViernes = Convert.ToDouble(objDataTableHorasEstandar.Rows[0][5]);
                        objZalvovexNumericEditorSab.Value = objDataTableHorasEstandar.Rows[0][6];
                        iHSabado = Convert.ToDouble(objDataTableHorasEstandar.Rows[0][6]);
                    }
                    else
                    {
                        // With no stored standards, the current field values are inserted in the
                        // same Sunday-first order. These are the defaults (8 from Monday to
                        // Friday, 0 at the weekend) or whatever an earlier Generar loaded. The
                        // editors are not updated here.
                        double[] iHEstandar = {iHDom, iHLunes, iHMarte, iHMiercoles,
                                              iHJueves, iHViernes, iHSabado};
                        CalEmpParam.Insert(sEmpresa, iHEstandar, objConexion);
                    }
                    #endregion

                    #region Se recuperan los días configurados del calendario y se muestran en el calendario
                    // The total shown comes from the stored month row for iMes and is not
                    // recalculated here.
                    objZalvovexNumericEditorTotal.Value = CalEmpDelMes.TotalHorasMes(sEmpresa, iCodDeleg, iAnio, iMes, objConexion);
                    // All saved days of the year are loaded and handed to the calendar.
                    // RefreshActiveDay, DiaConservado and CalcularHorasMes read the same table
                    // afterwards.
                    objDataTableDias = CalEmpDelDias.SelectAnio(sEmpresa, iCodDeleg, iAnio, objConexion);
                    objCalendar.DiasEspeciales(objDataTableDias);
                    #endregion
                }
                else
                {
                    // A new calendar gets its header row first. The form then runs again so that
                    // standards, days and totals are loaded for it.
                    objConexion.beginTransaction();
                    // If the header insert throws, it is rolled back and shown in the exception
                    // dialog. The existence check below then decides what happens next.
                    try
                    {
                        #region Se crea la cabecera del nuevo calendario
                        CalEmpDelCab.InsertCabecera(sEmpresa, iCodDeleg, iAnio, objConexion);
                        #endregion
                        objConexion.commitTransaction();
                    }
                    catch (BrariTorException exActual)
                    {
                        objConexion.rollbackTransaction();
                        FormException ShowException = new FormException(exActual);
                        ShowException.ShowDialog();
                    }
                    catch (Exception exActual)
                    {
                        objConexion.rollbackTransaction();
                        FormException ShowException = new FormException(exActual);
                        ShowException.ShowDialog();
                    }

                    // The recursive call finds the header and takes the loading branch, so it
                    // recurses at most once. The outer call returns right after it, so
                    // RefreshActiveDay, Redibujar and enabling Aceptar each run only once.
                    if (CalEmpDelCab.ExisteCalendario(sEmpresa, iCodDeleg, iAnio, objConexion))
                    {
                        objZalvovexButtonGenerar_Click(sender, e);
                        return;
                    }
                    // A header that could not be created leaves nothing to save.
                    objZalvovexButtonAceptar.Enabled = false;
                    return;
                }
                #endregion
            } 

            else
            {
                objZalvovexButtonAceptar.Enabled = false;
                return;
            }

            // The day panel is filled from the freshly loaded tables before the calendar is
            // redrawn. iMes and iDia may still hold the last month and day the user chose.
            RefreshActiveDay();

            objCalendar.Redibujar(iAnio, iMes, iDia);

            // Aceptar becomes usable only after a full load has filled the key fields and tables
            // it relies on.
            objZalvovexButtonAceptar.Enabled = true;
		}

        /// <summary>
        /// Fills the day panel for the selected date. It looks first in the saved days, then in the
        /// company holidays, and last in the weekday editors. The checkboxes and notes are reset
        /// first so nothing stays over from the previous day. Changing a checkbox fires its
        /// CheckedChanged handler, which also changes the hours editor and enables or disables the
        /// editors.
        /// </summary>
        private void RefreshActiveDay()
        {
            bool bEncontrado = false;
            double dHoras = 0;
            objZalvovexCheckEditorF.Checked = false;
            objZalvovexCheckEditorNL.Checked = false;
            objZalvovexTextEditorAnot.Text = string.Empty;
            DateTime date = objCalendar.SelectedDate();
            if (objDataTableDias.Rows.Count > 0)
            {
                //Esta parte es para mostrar los datos del día seleccionado
                DataRow[] aux = objDataTableDias.Select("MES = '" + date.Month.ToString().PadLeft(2, '0') + "' AND DIA = '" + date.Day.ToString().PadLeft(2, '0') + "'");
                // Only the first matching row is used. Its notes and hours replace whatever the
                // reset put in the panel.
                if (aux.Length > 0)
                {
                    //Se carga en el textbox de anotaciones lo q hay en la base de datos y se carga en el numericbox de horas lo que hay

                    objZalvovexTextEditorAnot.Text = aux[0]["NOTAS"].ToString();
                    dHoras = Convert.ToDouble(aux[0]["JORNADA"]);

                    // Every case assigns the same saved hours, whatever the weekday.
                    switch (date.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            objZalvovexNumericEditorHoras.Value = dHoras;
                            break;
                        case DayOfWeek.Tuesday:
                            objZalvovexNumericEditorHoras.Value = dHoras;
                            break;
                        case DayOfWeek.Wednesday:
                            objZalvovexNumericEditorHoras.Value = dHoras;
                            break;
                        case DayOfWeek.Thursday:
                            objZalvovexNumericEditorHoras.Value = dHoras;
                            break;
                        case DayOfWeek.Friday:
                            objZalvovexNumericEditorHoras.Value = dHoras;
                            break;
                        case DayOfWeek.Saturday:
                            objZalvovexNumericEditorHoras.Value = dHoras;
                            break;
                        case DayOfWeek.Sunday:
                            objZalvovexNumericEditorHoras.Value = dHoras;
                            break;
                        default: break;
                    }
                    // Zero saved hours mark the day as not working. Checking NL also locks the
                    // hours editor through its handler.
                    if (dHoras == 0)
                    {
                        objZalvovexCheckEditorNL.Checked = true;
                    }
                    else
                    {
                        objZalvovexCheckEditorNL.Checked = false;
                    }

                    // A positive CONFEST selects that reason, checks F and paints the day red. A
                    // zero CONFEST leaves the combo and F untouched. DBNull resets the combo to
                    // its first item.
                    if (aux[0]["CONFEST"] != System.DBNull.Value)
                    {
                        if (Convert.ToInt64(aux[0]["CONFEST"]) > 0L)
                        {
                            objZalvovexComboEditorFestivo.Value = aux[0]["CONFEST"];
                            objZalvovexCheckEditorF.Checked = true;
                            objCalendar.Pintar(date.Day, Color.Red);
                        }
                    }
                    else
                    {
                        objZalvovexComboEditorFestivo.SelectedIndex = 0;                        
                    }
                    // Marks the day as handled so the holiday and standard lookup below is
                    // skipped.
                    bEncontrado = true;

                }
            }
            // A date with no saved row falls back to a company holiday, and failing that to the
            // standard hours of its weekday.
            if (!bEncontrado)
            {
                //Mirar si es un día festivo
                DataRow[] aux = objDataTableDiasFestivos.Select("MES = '" + date.Month.ToString().PadLeft(2, '0') + "' AND DIA = '" + date.Day.ToString().PadLeft(2, '0') + "'");
                if (aux.Length > 0)
                {
                    // A company holiday selects its reason and checks F. The F handler then sets
                    // the hours to 0 and disables the notes.
                    objZalvovexComboEditorFestivo.Value = aux[0]["CONFEST"];
                    objZalvovexCheckEditorF.Checked = true;
                    objCalendar.Pintar(date.Day, Color.Red);
                }
                else
                {
                    objZalvovexComboEditorFestivo.SelectedIndex = 0;
                    objZalvovexCheckEditorF.Checked = false;
                    objZalvovexTextEditorAnot.Text = string.Empty;

                    // Standard hours come from the weekday editors, not the fields, so unsaved
                    // edits show here. If Lun is changed to 6 without saving, any Monday with no
                    // saved row shows 6.
                    switch (date.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorLun.Value;
                            break;
                        case DayOfWeek.Tuesday:
                            objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorMar.Value;
                            break;
                        case DayOfWeek.Wednesday:
                            objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorMier.Value;
                            break;
                        case DayOfWeek.Thursday:
                            objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorJue.Value;
                            break;
                        case DayOfWeek.Friday:
                            objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorVie.Value;
                            break;
                        case DayOfWeek.Saturday:
                            objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorSab.Value;
                            break;
                        case DayOfWeek.Sunday:
                            objZalvovexNumericEditorHoras.Value = objZalvovexNumericEditorDom.Value;
                            break;
                        default: break;
                    }

                    // A weekday whose standard is 0 is shown as not working and painted light
                    // gray.
                    if (Convert.ToDouble(objZalvovexNumericEditorHoras.Value) == 0)
                    {
                        objZalvovexCheckEditorNL.Checked = true;
                        objCalendar.Pintar(objCalendar.SelectedDate().Day, Color.LightGray); 
                    }
                    else
                    {
                        objZalvovexCheckEditorNL.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the month in one transaction on the main connection. Year and month come from the
        /// selected date. The month row is first stored with a total of 0, and the real total is
        /// stored after the commit by CalcularHorasMes in a transaction of its own.
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            bool bCorrecto = true;
            string notas = string.Empty;
            System.Int64 iMotFestivo = 0;
            double iHorasDia = 0;
            iAnio = objCalendar.SelectedDate().Year;
            iMes = objCalendar.SelectedDate().Month;
            BBDD objConexion;
            objConexion = BBDDOrathor.GetConexionPrincipal();
            objConexion.beginTransaction();
            try
            {
                CalEmpDelMes.GuardarMes(sEmpresa, iCodDeleg, iAnio, iMes, 0, objConexion);
                // For each weekday, the editor is compared with the loaded standard. When they
                // differ, every date of that weekday in the month that DiaConservado does not
                // protect is saved with the new hours, reason 0 and empty notes. If Lun goes from
                // 8 to 6 in a month with four Mondays, one a company holiday, three dates are
                // saved with 6 hours.
                iHorasDia = Convert.ToDouble(this.objZalvovexNumericEditorLun.Value);
                if (iHorasDia != iHLunes)
                {
                    this.ModificacionesDeMes(DayOfWeek.Monday);
                    foreach (DateTime date in (ArrayList)this.ListaFechasAModificar)
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, date, iHorasDia, iMotFestivo, notas, objConexion);
                    // Clearing after each weekday keeps its dates from being saved again with the
                    // next weekday's hours.
                    this.ListaFechasAModificar.Clear();
                }
                iHorasDia = Convert.ToDouble(this.objZalvovexNumericEditorMar.Value);
                if (iHorasDia != iHMarte)
                {
                    this.ModificacionesDeMes(DayOfWeek.Tuesday);
                    foreach (DateTime date in (ArrayList)this.ListaFechasAModificar)
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, date, iHorasDia, iMotFestivo, notas, objConexion);
                    this.ListaFechasAModificar.Clear();
                }
                iHorasDia = Convert.ToDouble(this.objZalvovexNumericEditorMier.Value);
                if (iHorasDia != iHMiercoles)
                {
                    this.ModificacionesDeMes(DayOfWeek.Wednesday);
                    foreach (DateTime date in (ArrayList)this.ListaFechasAModificar)
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, date, iHorasDia, iMotFestivo, notas, objConexion);
                    this.ListaFechasAModificar.Clear();
                }
                iHorasDia = Convert.ToDouble(this.objZalvovexNumericEditorJue.Value);
                if (iHorasDia != iHJueves)
                {
                    this.ModificacionesDeMes(DayOfWeek.Thursday);
                    foreach (DateTime date in (ArrayList)this.ListaFechasAModificar)
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, date, iHorasDia, iMotFestivo, notas, objConexion);
                    this.ListaFechasAModificar.Clear();
                }
                iHorasDia = Convert.ToDouble(this.objZalvovexNumericEditorVie.Value);
                if (iHorasDia != iHViernes)
                {
                    this.ModificacionesDeMes(DayOfWeek.Friday);
                    foreach (DateTime date in (ArrayList)this.ListaFechasAModificar)
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, date, iHorasDia, iMotFestivo, notas, objConexion);
                    this.ListaFechasAModificar.Clear();
                }
                iHorasDia = Convert.ToDouble(this.objZalvovexNumericEditorSab.Value);
                if (iHorasDia != iHSabado)
                {
                    this.ModificacionesDeMes(DayOfWeek.Saturday);
                    foreach (DateTime date in (ArrayList)this.ListaFechasAModificar)
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, date, iHorasDia, iMotFestivo, notas, objConexion);
                    this.ListaFechasAModificar.Clear();
                }
                // Sunday is handled last. iMotFestivo and notas are still 0 and empty for all
                // seven loops, because they change only below.
                iHorasDia = Convert.ToDouble(this.objZalvovexNumericEditorDom.Value);
                if (iHorasDia != iHDom)
                {
                    this.ModificacionesDeMes(DayOfWeek.Sunday);
                    foreach (DateTime date in (ArrayList)this.ListaFechasAModificar)
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, date, iHorasDia, iMotFestivo, notas, objConexion);
                    this.ListaFechasAModificar.Clear();
                }

                //Esta parte es la del día seleccionado
                if (objZalvovexCheckEditorF.Checked)
                {
                    // A holiday needs a reason. It is saved with 0 hours and empty notes, whatever
                    // the annotation box holds. A missing reason sets the error and blocks the
                    // commit.
                    if (objZalvovexComboEditorFestivo.Value != null && objZalvovexComboEditorFestivo.Value != System.DBNull.Value)
                    {
                        iMotFestivo = Convert.ToInt64(objZalvovexComboEditorFestivo.Value);
                        notas = string.Empty;
                        iHorasDia = 0;
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, objCalendar.SelectedDate(), iHorasDia, iMotFestivo, notas, objConexion);
                    }
                    else
                    {
                        objErrorProviderMotivo.SetError(objZalvovexComboEditorFestivo, "Debe ingresar un motivo de feriado");
                        bCorrecto = false;
                    }
                }

                // Notes are read only after the holiday block, so they never reach a holiday row.
                notas = objZalvovexTextEditorAnot.Text.Trim();
                // A non-working day needs a note. It is saved with 0 hours and reason 0; without a
                // note the error is shown and the commit is blocked.
                if (objZalvovexCheckEditorNL.Checked)
                {
                    if (!notas.Equals(string.Empty))
                    {
                        iHorasDia = 0;
                        iMotFestivo = 0;
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, objCalendar.SelectedDate(), iHorasDia, iMotFestivo, notas, objConexion);                        
                    }
                    else
                    {
                        objErrorProviderAnot.SetError(objZalvovexTextEditorAnot, "Debe ingresar una observación para día no laborable");
                        bCorrecto = false;
                    }
                }


                // An ordinary day is written only when its hours differ from its weekday editor,
                // and then it needs a note. A day that matches the standard gets no row of its
                // own.
                if((!(objZalvovexCheckEditorNL.Checked)) &&(!(objZalvovexCheckEditorF.Checked)) && (NoEstandar()))
                {
                    if (!notas.Equals(string.Empty))
                    {
                        CalEmpDelDias.GuardarDia(this.sEmpresa, this.iCodDeleg, (long)this.iAnio, objCalendar.SelectedDate(), Convert.ToDouble(objZalvovexNumericEditorHoras.Value), iMotFestivo, notas, objConexion);
                    }
                    else 
                    {
                        objErrorProviderAnot.SetError(objZalvovexTextEditorAnot, "Debe ingresar una observación");
                        bCorrecto = false;
                    }                
                }            

                // Changes are committed only when every check passed; otherwise they are rolled
                // back.
                if (bCorrecto)
                    objConexion.commitTransaction();
                else
                    objConexion.rollbackTransaction();

                // After a commit, the tables and standards are reloaded, the month total is
                // recalculated and stored, and the translated confirmation is shown.
                if (bCorrecto)
                {
                    // Generar is re-run after saving so that days and standards are reloaded from
                    // the database before the month total is recalculated.
                    objZalvovexButtonGenerar_Click(this.objZalvovexButtonGenerar, new EventArgs());
                    CalcularHorasMes();
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("EL calendario laboral se genero satisfactoriamente"), Regionalizar.traducirTexto(Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                }

            }
            catch (BrariTorException exActual)
            {
                // An exception during the writes rolls them all back and is shown in the exception
                // dialog, as in the other handlers.
                objConexion.rollbackTransaction();
                FormException ShowException = new FormException(exActual);
                ShowException.ShowDialog();
            }
            catch (Exception exActual)
            {
                objConexion.rollbackTransaction();
                FormException ShowException = new FormException(exActual);
                ShowException.ShowDialog();
            }

        }
        
        /// <summary>
        /// Returns false when the hours editor equals the editor of the selected date's weekday,
        /// and true otherwise. The values are compared as boxed objects with Equals, so both must
        /// hold the same numeric type to count as equal.
        /// </summary>
        private bool NoEstandar()
        {
            DateTime date = objCalendar.SelectedDate();
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    if (objZalvovexNumericEditorDom.Value.Equals(objZalvovexNumericEditorHoras.Value))
                    {
                        return false;
                    }
                    break;
                case DayOfWeek.Monday:
                    if (objZalvovexNumericEditorLun.Value.Equals(objZalvovexNumericEditorHoras.Value))
                    {
                        return false;
                    }
                    break;
                case DayOfWeek.Tuesday:
                    if (objZalvovexNumericEditorMar.Value.Equals(objZalvovexNumericEditorHoras.Value))
                    {
                        return false;
                    }
                    break;
                case DayOfWeek.Wednesday:
                    if (objZalvovexNumericEditorMier.Value.Equals(objZalvovexNumericEditorHoras.Value))
                    {
                        return false;
                    }
                    break;
                case DayOfWeek.Thursday:
                    if (objZalvovexNumericEditorJue.Value.Equals(objZalvovexNumericEditorHoras.Value))
                    {
                        return false;
                    }
                    break;
                case DayOfWeek.Friday:
                    if (objZalvovexNumericEditorVie.Value.Equals(objZalvovexNumericEditorHoras.Value))
                    {
                        return false;
                    }
                    break;
                case DayOfWeek.Saturday:
                    if (objZalvovexNumericEditorSab.Value.Equals(objZalvovexNumericEditorHoras.Value))
                    {
                        return false;
                    }
                    break;
                default: break;
            }
            return true;
        }

        /// <summary>
        /// Adds every date of the current month that falls on the given weekday, except company
        /// holidays and days saved with a reason or note. The caller must clear the list afterwards.
        /// </summary>
        private void ModificacionesDeMes(DayOfWeek dateTipo)
        {
            DateTime date;
            // Uses the iAnio and iMes fields, which Aceptar sets from the selected date just
            // before. For February 2024 GetDaysInMonth gives 29, so i runs from 1 to 29.
            int iDias = objGlobalCalendar.GetDaysInMonth(iAnio, iMes);
            for (int i = 1; i < iDias + 1; i++)
            {
                date = new System.DateTime(iAnio, iMes, i);
                // Dates kept by DiaConservado are skipped, so a weekday change never overwrites a
                // holiday or a day that has a note or a reason.
                if (date.DayOfWeek.Equals(dateTipo) && !DiaConservado(date))
                {
                    ListaFechasAModificar.Add(date);
                }
            }
        }

        /// <summary>
        /// Returns true when the date is a company holiday or a saved day with a reason or note.
        /// </summary>
        private bool DiaConservado(DateTime date)
        {
            string sFiltro = "MES = '" + date.Month.ToString().PadLeft(2, '0') + "' AND DIA = '" + date.Day.ToString().PadLeft(2, '0') + "'";
            // The company holiday table is checked first; any match keeps the date without looking
            // at saved days.
            if (objDataTableDiasFestivos.Rows.Count > 0 && objDataTableDiasFestivos.Select(sFiltro).Length > 0)
            {
                return true;
            }
            if (objDataTableDias.Rows.Count > 0)
            {
                foreach (DataRow row in objDataTableDias.Select(sFiltro))
                {
                    // A saved row is kept only if it has non-blank notes or a positive CONFEST. A
                    // row that only holds different hours is not kept and gets the new weekday
                    // hours.
                    if (!row["NOTAS"].ToString().Trim().Equals(string.Empty) || (row["CONFEST"] != System.DBNull.Value && Convert.ToInt64(row["CONFEST"]) > 0L))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds up the selected month day by day. Each day takes the JORNADA of its saved row, else
        /// the JORNADA of a company holiday row, else the loaded standard of its weekday from the
        /// fields. A 30-day month with 22 days from Monday to Friday at 8 hours, weekends at 0 and
        /// no rows gives 176.
        /// </summary>
        private void CalcularHorasMes()
        {
            double dHorasMes = 0;
            iAnio = objCalendar.SelectedDate().Year;
            iMes = objCalendar.SelectedDate().Month;
            int iDias = objGlobalCalendar.GetDaysInMonth(iAnio, iMes);
            for (int i = 1; i < iDias + 1; i++)
            {
                DateTime date = new System.DateTime(iAnio, iMes, i, objGlobalCalendar);
                bool bCalculado = false;
                if (objDataTableDias.Rows.Count > 0)
                {
                    // As in RefreshActiveDay, MES and DIA are matched zero-padded. For example,
                    // March 5 is queried as MES = '03' AND DIA = '05'.
                    DataRow[] aux = objDataTableDias.Select("MES = '" + iMes.ToString().PadLeft(2, '0') + "' AND DIA = '" + i.ToString().PadLeft(2, '0') + "'");
                    if (aux.Length > 0)
                    {
                        dHorasMes = dHorasMes + Convert.ToDouble(aux[0]["JORNADA"]);
                        bCalculado = true;
                    }
                }

                if (!bCalculado)
                {
                    if (objDataTableDiasFestivos.Rows.Count > 0)
                    {
                        DataRow[] aux = objDataTableDiasFestivos.Select("MES = '" + iMes.ToString().PadLeft(2, '0') + "' AND DIA = '" + i.ToString().PadLeft(2, '0') + "'");
                        if (aux.Length > 0)
                        {
                            dHorasMes = dHorasMes + Convert.ToDouble(aux[0]["JORNADA"]);
                            bCalculado = true;
                        }
                    }
                    if (!bCalculado)
                    {
                        // The fields are used here, not the editors, so edits that were not saved
                        // are left out of the total.
                        switch (date.DayOfWeek)
                        {
                            case DayOfWeek.Monday:
                                dHorasMes = dHorasMes + iHLunes;
                                break;
                            case DayOfWeek.Tuesday:
                                dHorasMes = dHorasMes + iHMarte;
                                break;
                            case DayOfWeek.Wednesday:
                                dHorasMes = dHorasMes + iHMiercoles;
                                break;
                            case DayOfWeek.Thursday:
                                dHorasMes = dHorasMes + iHJueves;
                                break;
                            case DayOfWeek.Friday:
                                dHorasMes = dHorasMes + iHViernes;
                                break;
                            case DayOfWeek.Saturday:
                                dHorasMes = dHorasMes + iHSabado;
                                break;
                            case DayOfWeek.Sunday:
                                dHorasMes = dHorasMes + iHDom;
                                break;
                            default: break;
                        }
                    }
                }            
            }
            BBDD objConexion;
            objConexion = BBDDOrathor.GetConexionPrincipal();
            // The total is stored in a transaction of its own on the main connection and shown in
            // the read-only total editor.
            objConexion.beginTransaction();
            CalEmpDelMes.GuardarMes(sEmpresa, iCodDeleg, iAnio, iMes, dHorasMes, objConexion);
            objZalvovexNumericEditorTotal.Value = dHorasMes;
            objConexion.commitTransaction();

        }

        /// <summary>
        /// Deletes the selected day's override, reloads the calendar with Generar and then
        /// recalculates the month.
        /// </summary>
        private void objZalvovexButtonBorrar_Click(object sender, EventArgs e)
        {
            BBDD objConexion;
            objConexion = BBDDOrathor.GetConexionPrincipal();
            // Uses sEmpresa and iCodDeleg from the last Generar and the selected date for the
            // deletion. Generar then reloads the tables, and the recalculation stores a total
            // without that day's row.
            CalEmpDelDias.EliminarDia(sEmpresa, iCodDeleg, objCalendar.SelectedDate(), objConexion);
            //Hay que calcular nuevamente las horas y volver a recargar los días.
            objZalvovexButtonGenerar_Click(this.objZalvovexButtonGenerar, new EventArgs());
            CalcularHorasMes();
        }        

        private void objZalvovexComboEditorAnio_TextChanged(object sender, EventArgs e)
        {
            // Re-enables Generar after a year change when both descriptions are filled; it never
            // disables Generar.
            if (!objZalvovexTextEditorDelegDesc.Text.Trim().Equals("") && !objZalvovexTextEditorEmpresa.Text.Trim().Equals(""))
            {
                objZalvovexButtonGenerar.Enabled = true;
            }
        }

        /// <summary>
        /// Holiday and non-working are exclusive. Checking F unchecks NL, forces 0 locked hours and
        /// disables the notes, clearing their error. Unchecking F disables the reason combo and
        /// re-enables hours and notes only when NL is also off.
        /// </summary>
        private void objZalvovexCheckEditorF_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorF.Checked)
            {
                objZalvovexComboEditorFestivo.Enabled = true;
                objZalvovexCheckEditorNL.Checked = false;
                objZalvovexNumericEditorHoras.Value = 0;
                objZalvovexNumericEditorHoras.Enabled = false;
                objZalvovexTextEditorAnot.Enabled = false;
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

        private void objZalvovexCheckEditorNL_CheckedChanged(object sender, EventArgs e)
        {
            // A non-working day forces 0 locked hours but keeps the notes enabled, since Aceptar
            // requires a note for it. The holiday reason is disabled and its error cleared.
            if (objZalvovexCheckEditorNL.Checked)
            {
                objZalvovexCheckEditorF.Checked = false;
                objZalvovexNumericEditorHoras.Value = 0;
                objZalvovexNumericEditorHoras.Enabled = false;
                objZalvovexComboEditorFestivo.Enabled = false;
                objZalvovexTextEditorAnot.Enabled = true;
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
        /// Clears a previous reason error when the user starts editing the combo.
        /// </summary>
        private void objZalvovexComboEditorFestivo_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderMotivo.SetError(objZalvovexComboEditorFestivo, "");
        }

        /// <summary>
        /// Clears a previous annotation error when editing starts.
        /// </summary>
        private void objZalvovexTextEditorAnot_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderAnot.SetError(objZalvovexTextEditorAnot, "");
        }

        /// <summary>
        /// The panel is refreshed only when the selected date changes.
        /// </summary>
        private void objCalendar_CellChange(object sender, EventArgs e)
        {
            int iActiveDay = objCalendar.SelectedDate().Day;
            // Comparing with .Date ignores the time of day, so selecting the same date again does
            // not reset the panel and lose unsaved edits.
            if (objCalendar.SelectedDate().Date != dtFechaActiva)
            {
                dtFechaActiva = objCalendar.SelectedDate().Date;
                iDia = iActiveDay;
                RefreshActiveDay();
            }
        }

        private void objCalendar_MonthChange(object sender, EventArgs e)
        {
            // Recalculates and stores the total for the month of the calendar's selected date.
            CalcularHorasMes();
        }

        #region Teclas de Acceso Rápido
        /// <summary>
        /// Escape closes the form and returns true to FormKey.
        /// </summary>
        protected override bool Escape()
        {
            Close();
            return true;
        }

        protected override bool F2()
        {
            // F2 acts like the Aceptar button and does nothing while it is disabled.
            if (objZalvovexButtonAceptar.Enabled)
                objZalvovexButtonAceptar_Click(objZalvovexButtonAceptar, new EventArgs());
            return true;
        }

        protected override bool F5()
        {
            // F5 runs Generar even while its button is disabled; validation inside it still
            // applies.
            objZalvovexButtonGenerar_Click(objZalvovexButtonGenerar, new EventArgs());
            return false;
        }
        #endregion

        #region Regionalización de la pantalla

        public void setScreenId()
        {
            // The identifier is built from the module code and screen code and appended to the
            // title through string concatenation.
            ScreenId clsIdent = new ScreenId("07", "0700153");
            Text = Text + clsIdent;
        }

        #endregion

		#region Código generado automáticamente
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The error providers were created in components, so they are disposed here only when
			// disposing is true. base.Dispose runs in every case.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorDeleg = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexComboEditorAnio = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelAnio = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDelegDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorEmpDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarDeleg = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarEmp = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDeleg = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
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
            this.objZalvovexCheckEditorNL = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorAnot = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorHoras = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMotivo = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorFestivo = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDias = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorTotal = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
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
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonBorrar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objErrorProviderEmp = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDeleg = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderAnio = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderMotivo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderAnot = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDeleg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorAnio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDelegDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            this.objZalvovexGroupBoxInfo.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAnot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorHoras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorFestivo)).BeginInit();
            this.objZalvovexGroupBoxDias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorVie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorJue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLun)).BeginInit();
            this.zalvovexGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDeleg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAnio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMotivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAnot)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorDeleg);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditorAnio);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonGenerar);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelAnio);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDelegDesc);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorEmpDesc);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonBuscarDeleg);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonBuscarEmp);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelDeleg);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelEmpresa);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(623, 82);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Selección de datos";
            // 
            // objZalvovexNumericEditorDeleg
            // 
            appearance5.TextHAlignAsString = "Right";
            this.objZalvovexNumericEditorDeleg.Appearance = appearance5;
            this.objZalvovexNumericEditorDeleg.Clave = false;
            this.objZalvovexNumericEditorDeleg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorDeleg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorDeleg.Location = new System.Drawing.Point(84, 49);
            this.objZalvovexNumericEditorDeleg.MaxValue = 24;
            this.objZalvovexNumericEditorDeleg.MinValue = 0;
            this.objZalvovexNumericEditorDeleg.ModificableDiseño = true;
            this.objZalvovexNumericEditorDeleg.ModificableHabilitado = true;
            this.objZalvovexNumericEditorDeleg.ModificableVisible = true;
            this.objZalvovexNumericEditorDeleg.Name = "objZalvovexNumericEditorDeleg";
            this.objZalvovexNumericEditorDeleg.PromptChar = ' ';
            this.objZalvovexNumericEditorDeleg.ZalvovexVisible = true;
            this.objZalvovexNumericEditorDeleg.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorDeleg.SoloLectura = false;
            this.objZalvovexNumericEditorDeleg.TabIndex = 2;
            this.objZalvovexNumericEditorDeleg.AfterEnterEditMode += new System.EventHandler(this.objZalvovexNumericEditorDeleg_AfterEnterEditMode);
            this.objZalvovexNumericEditorDeleg.Leave += new System.EventHandler(this.objZalvovexNumericEditorDeleg_Leave);
            // 
            // objZalvovexComboEditorAnio
            // 
            this.objZalvovexComboEditorAnio.Clave = false;
            this.objZalvovexComboEditorAnio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorAnio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorAnio.Location = new System.Drawing.Point(455, 15);
            this.objZalvovexComboEditorAnio.ModificableDiseño = true;
            this.objZalvovexComboEditorAnio.ModificableHabilitado = true;
            this.objZalvovexComboEditorAnio.ModificableVisible = true;
            this.objZalvovexComboEditorAnio.Name = "objZalvovexComboEditorAnio";
            this.objZalvovexComboEditorAnio.ZalvovexVisible = true;
            this.objZalvovexComboEditorAnio.Size = new System.Drawing.Size(77, 21);
            this.objZalvovexComboEditorAnio.SoloLectura = false;
            this.objZalvovexComboEditorAnio.TabIndex = 3;
            this.objZalvovexComboEditorAnio.TextChanged += new System.EventHandler(this.objZalvovexComboEditorAnio_TextChanged);
            // 
            // objZalvovexButtonGenerar
            // 
            this.objZalvovexButtonGenerar.Clave = false;
            this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(407, 46);
            this.objZalvovexButtonGenerar.ModificableDiseño = true;
            this.objZalvovexButtonGenerar.ModificableHabilitado = true;
            this.objZalvovexButtonGenerar.ModificableVisible = true;
            this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
            this.objZalvovexButtonGenerar.ZalvovexVisible = true;
            this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(139, 23);
            this.objZalvovexButtonGenerar.SoloLectura = false;
            this.objZalvovexButtonGenerar.TabIndex = 3;
            this.objZalvovexButtonGenerar.Text = "Actualizar Calendario";
            this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
            // 
            // objZalvovexLabelAnio
            // 
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.objZalvovexLabelAnio.Appearance = appearance9;
            this.objZalvovexLabelAnio.Clave = false;
            this.objZalvovexLabelAnio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAnio.Location = new System.Drawing.Point(407, 14);
            this.objZalvovexLabelAnio.ModificableDiseño = true;
            this.objZalvovexLabelAnio.ModificableHabilitado = true;
            this.objZalvovexLabelAnio.ModificableVisible = true;
            this.objZalvovexLabelAnio.Name = "objZalvovexLabelAnio";
            this.objZalvovexLabelAnio.ZalvovexVisible = true;
            this.objZalvovexLabelAnio.Size = new System.Drawing.Size(41, 23);
            this.objZalvovexLabelAnio.SoloLectura = false;
            this.objZalvovexLabelAnio.TabIndex = 3;
            this.objZalvovexLabelAnio.Text = "Año";
            // 
            // objZalvovexTextEditorDelegDesc
            // 
            this.objZalvovexTextEditorDelegDesc.Clave = false;
            this.objZalvovexTextEditorDelegDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDelegDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDelegDesc.Location = new System.Drawing.Point(186, 49);
            this.objZalvovexTextEditorDelegDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorDelegDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorDelegDesc.ModificableVisible = false;
            this.objZalvovexTextEditorDelegDesc.Name = "objZalvovexTextEditorDelegDesc";
            this.objZalvovexTextEditorDelegDesc.ReadOnly = true;
            this.objZalvovexTextEditorDelegDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorDelegDesc.Size = new System.Drawing.Size(165, 21);
            this.objZalvovexTextEditorDelegDesc.SoloLectura = true;
            this.objZalvovexTextEditorDelegDesc.TabIndex = 2;
            // 
            // objZalvovexTextEditorEmpDesc
            // 
            this.objZalvovexTextEditorEmpDesc.Clave = false;
            this.objZalvovexTextEditorEmpDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpDesc.Location = new System.Drawing.Point(186, 16);
            this.objZalvovexTextEditorEmpDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpDesc.ModificableVisible = false;
            this.objZalvovexTextEditorEmpDesc.Name = "objZalvovexTextEditorEmpDesc";
            this.objZalvovexTextEditorEmpDesc.ReadOnly = true;
            this.objZalvovexTextEditorEmpDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpDesc.Size = new System.Drawing.Size(165, 21);
            this.objZalvovexTextEditorEmpDesc.SoloLectura = true;
            this.objZalvovexTextEditorEmpDesc.TabIndex = 1;
            // 
            // objZalvovexButtonBuscarDeleg
            // 
            this.objZalvovexButtonBuscarDeleg.Clave = false;
            this.objZalvovexButtonBuscarDeleg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarDeleg.Location = new System.Drawing.Point(150, 47);
            this.objZalvovexButtonBuscarDeleg.ModificableDiseño = true;
            this.objZalvovexButtonBuscarDeleg.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarDeleg.ModificableVisible = true;
            this.objZalvovexButtonBuscarDeleg.Name = "objZalvovexButtonBuscarDeleg";
            this.objZalvovexButtonBuscarDeleg.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarDeleg.Size = new System.Drawing.Size(30, 23);
            this.objZalvovexButtonBuscarDeleg.SoloLectura = false;
            this.objZalvovexButtonBuscarDeleg.TabIndex = 2;
            this.objZalvovexButtonBuscarDeleg.Click += new System.EventHandler(this.objZalvovexButtonBuscarDeleg_Click);
            // 
            // objZalvovexButtonBuscarEmp
            // 
            this.objZalvovexButtonBuscarEmp.Clave = false;
            this.objZalvovexButtonBuscarEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmp.Location = new System.Drawing.Point(150, 16);
            this.objZalvovexButtonBuscarEmp.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmp.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmp.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmp.Name = "objZalvovexButtonBuscarEmp";
            this.objZalvovexButtonBuscarEmp.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmp.Size = new System.Drawing.Size(30, 23);
            this.objZalvovexButtonBuscarEmp.SoloLectura = false;
            this.objZalvovexButtonBuscarEmp.TabIndex = 1;
            this.objZalvovexButtonBuscarEmp.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmp_Click);
            // 
            // objZalvovexTextEditorEmpresa
            // 
            appearance7.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorEmpresa.Appearance = appearance7;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(84, 17);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 1;
            this.objZalvovexTextEditorEmpresa.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorEmpresa_AfterEnterEditMode);
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexLabelDeleg
            // 
            appearance6.TextVAlignAsString = "Middle";
            this.objZalvovexLabelDeleg.Appearance = appearance6;
            this.objZalvovexLabelDeleg.Clave = false;
            this.objZalvovexLabelDeleg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDeleg.Location = new System.Drawing.Point(8, 47);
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
            appearance4.TextVAlignAsString = "Middle";
            this.objZalvovexLabelEmpresa.Appearance = appearance4;
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(8, 16);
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
            this.objZalvovexGroupBoxInfo.Location = new System.Drawing.Point(12, 100);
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
            this.objCalendar.Location = new System.Drawing.Point(25, 19);
            this.objCalendar.Name = "objCalendar";
            this.objCalendar.Size = new System.Drawing.Size(242, 159);
            this.objCalendar.TabIndex = 21;
            this.objCalendar.CellChange += new WelriTor.Calendar.ChangeEventHandler(this.objCalendar_CellChange);
            this.objCalendar.MonthChange += new WelriTor.Calendar.ChangeEventHandler(this.objCalendar_MonthChange);
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel9.Location = new System.Drawing.Point(313, 190);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(100, 20);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 20;
            this.zalvovexLabel9.Text = "Horas no estándar";
            // 
            // zalvovexButton5
            // 
            this.zalvovexButton5.BackColorInternal = System.Drawing.Color.Yellow;
            this.zalvovexButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.zalvovexButton5.Clave = false;
            this.zalvovexButton5.ColorDeFondo = System.Drawing.Color.Yellow;
            this.zalvovexButton5.Enabled = false;
            this.zalvovexButton5.Location = new System.Drawing.Point(300, 190);
            this.zalvovexButton5.ModificableDiseño = true;
            this.zalvovexButton5.ModificableHabilitado = true;
            this.zalvovexButton5.ModificableVisible = true;
            this.zalvovexButton5.Name = "zalvovexButton5";
            this.zalvovexButton5.ZalvovexVisible = true;
            this.zalvovexButton5.Size = new System.Drawing.Size(12, 12);
            this.zalvovexButton5.SoloLectura = false;
            this.zalvovexButton5.TabIndex = 19;
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel8.Location = new System.Drawing.Point(229, 190);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(65, 20);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 18;
            this.zalvovexLabel8.Text = "Día Festivo";
            // 
            // zalvovexButton4
            // 
            this.zalvovexButton4.BackColorInternal = System.Drawing.Color.Red;
            this.zalvovexButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.zalvovexButton4.Clave = false;
            this.zalvovexButton4.ColorDeFondo = System.Drawing.Color.Red;
            this.zalvovexButton4.Enabled = false;
            this.zalvovexButton4.Location = new System.Drawing.Point(213, 190);
            this.zalvovexButton4.ModificableDiseño = true;
            this.zalvovexButton4.ModificableHabilitado = true;
            this.zalvovexButton4.ModificableVisible = true;
            this.zalvovexButton4.Name = "zalvovexButton4";
            this.zalvovexButton4.ZalvovexVisible = true;
            this.zalvovexButton4.Size = new System.Drawing.Size(12, 12);
            this.zalvovexButton4.SoloLectura = false;
            this.zalvovexButton4.TabIndex = 17;
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel7.Location = new System.Drawing.Point(120, 190);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(90, 20);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 16;
            this.zalvovexLabel7.Text = "Día no laborable";
            // 
            // zalvovexButton3
            // 
            this.zalvovexButton3.BackColorInternal = System.Drawing.Color.LightGray;
            this.zalvovexButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.zalvovexButton3.Clave = false;
            this.zalvovexButton3.ColorDeFondo = System.Drawing.Color.LightGray;
            this.zalvovexButton3.Enabled = false;
            this.zalvovexButton3.Location = new System.Drawing.Point(108, 190);
            this.zalvovexButton3.ModificableDiseño = true;
            this.zalvovexButton3.ModificableHabilitado = true;
            this.zalvovexButton3.ModificableVisible = true;
            this.zalvovexButton3.Name = "zalvovexButton3";
            this.zalvovexButton3.ZalvovexVisible = true;
            this.zalvovexButton3.Size = new System.Drawing.Size(12, 12);
            this.zalvovexButton3.SoloLectura = false;
            this.zalvovexButton3.TabIndex = 15;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel6.Location = new System.Drawing.Point(29, 190);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(73, 20);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 14;
            this.zalvovexLabel6.Text = "Día laborable";
            // 
            // zalvovexButton2
            // 
            this.zalvovexButton2.BackColorInternal = System.Drawing.Color.White;
            this.zalvovexButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.zalvovexButton2.Clave = false;
            this.zalvovexButton2.ColorDeFondo = System.Drawing.Color.White;
            this.zalvovexButton2.Enabled = false;
            this.zalvovexButton2.Location = new System.Drawing.Point(15, 190);
            this.zalvovexButton2.ModificableDiseño = true;
            this.zalvovexButton2.ModificableHabilitado = true;
            this.zalvovexButton2.ModificableVisible = true;
            this.zalvovexButton2.Name = "zalvovexButton2";
            this.zalvovexButton2.ZalvovexVisible = true;
            this.zalvovexButton2.Size = new System.Drawing.Size(12, 12);
            this.zalvovexButton2.SoloLectura = false;
            this.zalvovexButton2.TabIndex = 13;
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCheckEditorF);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCheckEditorNL);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorAnot);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexNumericEditorHoras);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelMotivo);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexComboEditorFestivo);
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
            this.zalvovexGroupBox3.TabIndex = 0;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Definir día seleccionado como:";
            // 
            // objZalvovexCheckEditorF
            // 
            this.objZalvovexCheckEditorF.Clave = false;
            this.objZalvovexCheckEditorF.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorF.Location = new System.Drawing.Point(141, 47);
            this.objZalvovexCheckEditorF.ModificableDiseño = true;
            this.objZalvovexCheckEditorF.ModificableHabilitado = true;
            this.objZalvovexCheckEditorF.ModificableVisible = true;
            this.objZalvovexCheckEditorF.Name = "objZalvovexCheckEditorF";
            this.objZalvovexCheckEditorF.ZalvovexVisible = true;
            this.objZalvovexCheckEditorF.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexCheckEditorF.SoloLectura = false;
            this.objZalvovexCheckEditorF.TabIndex = 13;
            this.objZalvovexCheckEditorF.Text = "Festivo";
            this.objZalvovexCheckEditorF.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorF_CheckedChanged);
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
            this.objZalvovexCheckEditorNL.TabIndex = 12;
            this.objZalvovexCheckEditorNL.Text = "No laborable";
            this.objZalvovexCheckEditorNL.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorNL_CheckedChanged);
            // 
            // objZalvovexTextEditorAnot
            // 
            this.objZalvovexTextEditorAnot.Clave = false;
            this.objZalvovexTextEditorAnot.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorAnot.Location = new System.Drawing.Point(319, 35);
            this.objZalvovexTextEditorAnot.ModificableDiseño = true;
            this.objZalvovexTextEditorAnot.ModificableHabilitado = true;
            this.objZalvovexTextEditorAnot.ModificableVisible = true;
            this.objZalvovexTextEditorAnot.Multiline = true;
            this.objZalvovexTextEditorAnot.Name = "objZalvovexTextEditorAnot";
            this.objZalvovexTextEditorAnot.ZalvovexVisible = true;
            this.objZalvovexTextEditorAnot.Size = new System.Drawing.Size(264, 80);
            this.objZalvovexTextEditorAnot.SoloLectura = false;
            this.objZalvovexTextEditorAnot.TabIndex = 13;
            this.objZalvovexTextEditorAnot.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorAnot_AfterEnterEditMode);
            // 
            // objZalvovexNumericEditorHoras
            // 
            this.objZalvovexNumericEditorHoras.Clave = false;
            this.objZalvovexNumericEditorHoras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorHoras.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
            appearance8.TextVAlignAsString = "Bottom";
            this.objZalvovexLabelMotivo.Appearance = appearance8;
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
            // objZalvovexComboEditorFestivo
            // 
            this.objZalvovexComboEditorFestivo.Clave = false;
            this.objZalvovexComboEditorFestivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorFestivo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorFestivo.Enabled = false;
            this.objZalvovexComboEditorFestivo.Location = new System.Drawing.Point(16, 94);
            this.objZalvovexComboEditorFestivo.ModificableDiseño = true;
            this.objZalvovexComboEditorFestivo.ModificableHabilitado = true;
            this.objZalvovexComboEditorFestivo.ModificableVisible = false;
            this.objZalvovexComboEditorFestivo.Name = "objZalvovexComboEditorFestivo";
            this.objZalvovexComboEditorFestivo.ZalvovexVisible = true;
            this.objZalvovexComboEditorFestivo.Size = new System.Drawing.Size(284, 21);
            this.objZalvovexComboEditorFestivo.SoloLectura = false;
            this.objZalvovexComboEditorFestivo.TabIndex = 13;
            this.objZalvovexComboEditorFestivo.AfterEnterEditMode += new System.EventHandler(this.objZalvovexComboEditorFestivo_AfterEnterEditMode);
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
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorTotal);
            this.objZalvovexGroupBoxDias.Controls.Add(this.zalvovexLabel5);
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
            this.objZalvovexGroupBoxDias.TabIndex = 5;
            this.objZalvovexGroupBoxDias.TabStop = false;
            this.objZalvovexGroupBoxDias.Text = "MES";
            // 
            // objZalvovexNumericEditorTotal
            // 
            this.objZalvovexNumericEditorTotal.Clave = false;
            this.objZalvovexNumericEditorTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorTotal.Enabled = false;
            this.objZalvovexNumericEditorTotal.Location = new System.Drawing.Point(217, 141);
            this.objZalvovexNumericEditorTotal.MaskInput = "+nnn.nn";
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
            this.objZalvovexNumericEditorTotal.TabIndex = 11;
            // 
            // zalvovexLabel5
            // 
            appearance23.TextHAlignAsString = "Right";
            appearance23.TextVAlignAsString = "Middle";
            this.zalvovexLabel5.Appearance = appearance23;
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(151, 117);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(126, 20);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 14;
            this.zalvovexLabel5.Text = "Total de horas del mes";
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
            this.zalvovexLabel4.TabIndex = 12;
            this.zalvovexLabel4.Text = "Cantidad de horas laborables día:";
            // 
            // objZalvovexNumericEditorDom
            // 
            this.objZalvovexNumericEditorDom.Clave = false;
            this.objZalvovexNumericEditorDom.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorDom.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
            this.objZalvovexNumericEditorDom.TabIndex = 10;
            // 
            // objZalvovexNumericEditorSab
            // 
            this.objZalvovexNumericEditorSab.Clave = false;
            this.objZalvovexNumericEditorSab.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSab.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
            this.objZalvovexNumericEditorSab.TabIndex = 9;
            // 
            // objZalvovexNumericEditorVie
            // 
            this.objZalvovexNumericEditorVie.Clave = false;
            this.objZalvovexNumericEditorVie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorVie.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
            this.objZalvovexNumericEditorVie.TabIndex = 8;
            this.objZalvovexNumericEditorVie.Value = 8;
            // 
            // objZalvovexNumericEditorJue
            // 
            this.objZalvovexNumericEditorJue.Clave = false;
            this.objZalvovexNumericEditorJue.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorJue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
            this.objZalvovexNumericEditorJue.TabIndex = 7;
            this.objZalvovexNumericEditorJue.Value = 8;
            // 
            // objZalvovexNumericEditorMier
            // 
            this.objZalvovexNumericEditorMier.Clave = false;
            this.objZalvovexNumericEditorMier.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMier.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
            this.objZalvovexNumericEditorMier.TabIndex = 6;
            this.objZalvovexNumericEditorMier.Value = 8;
            // 
            // objZalvovexNumericEditorMar
            // 
            this.objZalvovexNumericEditorMar.Clave = false;
            this.objZalvovexNumericEditorMar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMar.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
            this.objZalvovexNumericEditorMar.TabIndex = 5;
            this.objZalvovexNumericEditorMar.Value = 8;
            // 
            // objZalvovexNumericEditorLun
            // 
            this.objZalvovexNumericEditorLun.Clave = false;
            this.objZalvovexNumericEditorLun.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorLun.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
            this.objZalvovexNumericEditorLun.TabIndex = 4;
            this.objZalvovexNumericEditorLun.Value = 8;
            // 
            // objZalvovexLabelSab
            // 
            appearance53.TextHAlignAsString = "Right";
            appearance53.TextVAlignAsString = "Middle";
            this.objZalvovexLabelSab.Appearance = appearance53;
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
            this.objZalvovexLabelSab.TabIndex = 9;
            this.objZalvovexLabelSab.Text = "Sábado";
            // 
            // objZalvovexLabelDom
            // 
            appearance52.TextHAlignAsString = "Right";
            appearance52.TextVAlignAsString = "Middle";
            this.objZalvovexLabelDom.Appearance = appearance52;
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
            this.objZalvovexLabelDom.TabIndex = 10;
            this.objZalvovexLabelDom.Text = "Domingo";
            // 
            // objZalvovexLabelJue
            // 
            appearance51.TextHAlignAsString = "Right";
            appearance51.TextVAlignAsString = "Middle";
            this.objZalvovexLabelJue.Appearance = appearance51;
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
            this.objZalvovexLabelJue.TabIndex = 7;
            this.objZalvovexLabelJue.Text = "Jueves";
            // 
            // objZalvovexLabelVie
            // 
            appearance50.TextHAlignAsString = "Right";
            appearance50.TextVAlignAsString = "Middle";
            this.objZalvovexLabelVie.Appearance = appearance50;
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
            this.objZalvovexLabelVie.TabIndex = 8;
            this.objZalvovexLabelVie.Text = "Viernes";
            // 
            // objZalvovexLabelMier
            // 
            appearance49.TextHAlignAsString = "Right";
            appearance49.TextVAlignAsString = "Middle";
            this.objZalvovexLabelMier.Appearance = appearance49;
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
            this.objZalvovexLabelMier.TabIndex = 6;
            this.objZalvovexLabelMier.Text = "Miercoles";
            // 
            // objZalvovexLabelMar
            // 
            appearance48.TextHAlignAsString = "Right";
            appearance48.TextVAlignAsString = "Middle";
            this.objZalvovexLabelMar.Appearance = appearance48;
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
            this.objZalvovexLabelMar.TabIndex = 5;
            this.objZalvovexLabelMar.Text = "Martes";
            // 
            // objZalvovexLabelLun
            // 
            appearance47.TextHAlignAsString = "Right";
            appearance47.TextVAlignAsString = "Middle";
            this.objZalvovexLabelLun.Appearance = appearance47;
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
            this.objZalvovexLabelLun.TabIndex = 4;
            this.objZalvovexLabelLun.Text = "Lunes";
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButtonBorrar);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButtonAceptar);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(12, 459);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(623, 50);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 11;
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
            this.objZalvovexButtonBorrar.TabIndex = 14;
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
            this.objZalvovexButtonAceptar.TabIndex = 16;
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
            this.objZalvovexButtonCancelar.TabIndex = 15;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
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
            // objErrorProviderMotivo
            // 
            this.objErrorProviderMotivo.ContainerControl = this;
            // 
            // objErrorProviderAnot
            // 
            this.objErrorProviderAnot.ContainerControl = this;
            // 
            // FormCalLaboral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 523);
            this.Controls.Add(this.zalvovexGroupBox4);
            this.Controls.Add(this.objZalvovexGroupBoxInfo);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Name = "FormCalLaboral";
            this.Text = "Calendario Laboral";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalLaboral_FormClosed);
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDeleg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorAnio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDelegDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            this.objZalvovexGroupBoxInfo.ResumeLayout(false);
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAnot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorHoras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorFestivo)).EndInit();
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
            this.zalvovexGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDeleg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAnio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMotivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAnot)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}

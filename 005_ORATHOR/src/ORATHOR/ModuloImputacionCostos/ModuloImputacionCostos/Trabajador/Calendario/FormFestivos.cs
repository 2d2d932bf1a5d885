/*
 * Lets a user pick a company, see its holidays on a calendar, and add or delete a holiday on the
 * selected day. The company code is checked by ComprobacionesErrorProvider. CargarFestivos then
 * loads that company's rows into objDataTableFestivos and hands them to the calendar. Each
 * calendar cell change runs RefreshActiveDay, which looks the day up in that table and switches
 * the check box, combo and buttons between "add" and "delete" states. Aceptar and Borrar each
 * write inside a transaction on the main connection. Both then reload the table, refresh the day
 * and redraw the calendar, so what is shown follows the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Zalvovex.TiposDatos;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using GarlaVan;
using BrariTor;
using VelvoRia.LogicaNegocio;
using Tablas = VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.Calendario
{
    public partial class FormFestivos : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Company code and description as set by the constructors; later changes to the company go
        /// through the text editors instead of these fields.
        /// </summary>
        private string sCodEmpresa;
        private string sDescEmpresa;
        /// <summary>
        /// Day and month of the last add or delete, taken from the calendar selection just before
        /// writing. They are then used to redraw the calendar on that date.
        /// </summary>
        private int iDia = 1;
        private int iMes = DateTime.Today.Month;
        /// <summary>
        /// Year used for every redraw; it starts at the current year and no code here assigns it
        /// again.
        /// </summary>
        private int iAnio = DateTime.Today.Year;
        /// <summary>
        /// Rows of the current company's holidays, read by RefreshActiveDay. It starts as an empty
        /// table and is replaced only when CargarFestivos passes validation.
        /// </summary>
        private DataTable objDataTableFestivos = new DataTable();

        /// <summary>
        /// Constructor with no company: both company fields start empty, so InitializeForm skips
        /// loading holidays until a company is searched for or typed in.
        /// </summary>
        public FormFestivos()
        {
            InitializeComponent();

            objZalvovexButtonBuscarEmp.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

            sCodEmpresa = string.Empty;
            sDescEmpresa = string.Empty;

            objZalvovexTextEditorEmpresa.Text = sCodEmpresa;
            objZalvovexTextEditorEmpDesc.Text = sDescEmpresa;

            //configuracion de error provider
            ConfigurarErrorProviders();

            //Tratamientos y combos
            InitializeForm();
            //configuraciones para el regionalizador
            Regionalizar.recorrerControles(this, "0700148", DatosUser.Idioma);
            // Runs after Regionalizar, so the screen id is appended to the regionalized title.
            setScreenId();
        }

        /// <summary>
        /// Constructor for a fixed company: the search button is hidden, and the description is
        /// read from the database. ConfigurarErrorProviders is not called on this path.
        /// </summary>
        public FormFestivos(string sCodEmp)
        {
            BBDD objDBConection = BBDDOrathor.GetConexionPrincipal();

            InitializeComponent();

            objZalvovexButtonBuscarEmp.Visible = false;

            sCodEmpresa = sCodEmp;
            sDescEmpresa = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(sCodEmpresa, objDBConection);

            objZalvovexTextEditorEmpresa.Text = sCodEmpresa;
            objZalvovexTextEditorEmpDesc.Text = sDescEmpresa;

            //Tratamientos y combos
            InitializeForm();

            Regionalizar.recorrerControles(this, "0700153", DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Sets the button images and fills the reason combo. Holidays are loaded and drawn only
        /// when a company code is already present, which is the case only for the constructor that
        /// takes a company.
        /// </summary>
        private void InitializeForm()
        {
            BBDD objDBConection = BBDDOrathor.GetConexionPrincipal();

            //configuracion iconos botones
            objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonBorrar.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

            // The combo is passed by ref and set up as editable from the given table, with the
            // code column as value and the description column as text, before CargarComboFestivos
            // fills it.
            ComboClass objCombo = new Zalvovex.Interfaces.ComboClass(ref objZalvovexComboEditorFestivo);
            objCombo.SetComboEditable("CalConcFest", "CalEDConCod", "CalEDConDescr", objDBConection);

            Combos.CargarComboFestivos(ref objZalvovexComboEditorFestivo, objDBConection);

            if (!(objZalvovexTextEditorEmpresa.Text.Equals(string.Empty)))
            {
                //cargo los festivos de la nueva empresa
                CargarFestivos();
                objCalendar.Redibujar(iAnio, iMes, 2);
            }
            
        }

        private void ConfigurarErrorProviders()
        {
            objErrorProviderEmp.SetIconAlignment(objZalvovexTextEditorEmpresa, ErrorIconAlignment.MiddleRight);
            objErrorProviderEmp.SetIconPadding(objZalvovexTextEditorEmpresa, 2);

            objErrorProviderConcepto.SetIconAlignment(objZalvovexComboEditorFestivo, ErrorIconAlignment.MiddleRight);
            objErrorProviderConcepto.SetIconPadding(objZalvovexComboEditorFestivo, 2);
        }

        /// <summary>
        /// Returns true only when the company text is non-empty and the company exists in the
        /// database. Each failing case sets its own error text, and success clears the icon. For
        /// example, an empty box returns false with "Debe seleccionar un código de empresa".
        /// </summary>
        private Boolean ComprobacionesErrorProvider()
        {
            BBDD objDBConection = BBDDOrathor.GetConexionPrincipal();
            Boolean bOk = true;

            if (objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "Debe seleccionar un código de empresa");
                bOk = false;                    
            }
            else if (!VelvoRia.SQLOrathor.Tablas.Empresa.Existe(objZalvovexTextEditorEmpresa.Text,objDBConection))
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "El código de empresa seleccionado no existe");
                bOk = false;
            }
            else
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
            }
            return bOk;
        }

        /// <summary>
        /// On failed validation nothing is reloaded, so the table and the calendar keep their
        /// previous contents.
        /// </summary>
        private void CargarFestivos()
        {
            BBDD objDbConection = BBDDOrathor.GetConexionPrincipal();
         
            if (ComprobacionesErrorProvider())
            {
                //carga en el calendario los festivos de la empresa
                objDataTableFestivos = VelvoRia.SQLOrathor.Tablas.CalEmpFestivos.Select(objZalvovexTextEditorEmpresa.Text,objDbConection);
                objCalendar.FestivosEmpresa(objDataTableFestivos);
                
            }
        }

        private void RefreshActiveDay()
        {
            DateTime dtActive = objCalendar.SelectedDate();

            // Rows are matched on two-digit, zero-padded text with no year. For 5 March the filter
            // is "MES = '03' AND DIA = '05'", so a stored holiday applies to that date in any
            // year.
            DataRow[] drSelec = objDataTableFestivos.Select(("MES = '" + dtActive.Month.ToString().PadLeft(2,'0') + "' AND DIA = '" + dtActive.Day.ToString().PadLeft(2,'0') + "'"));
          
            // Only the first match is used. Setting Checked fires
            // objZalvovexCheckEditorF_CheckedChanged, so the combo's enabled state follows the
            // check box in both branches.
            if (drSelec.Length > 0)
            {
                objZalvovexComboEditorFestivo.Value = drSelec[0]["CONFEST"];
                objZalvovexCheckEditorF.Checked = true;
                objZalvovexCheckEditorF.Enabled = false;
                objZalvovexButtonBorrar.Enabled = true;
                objZalvovexButtonAceptar.Enabled = false;
            }
            else
            {
                objZalvovexCheckEditorF.Checked = false;
                objZalvovexCheckEditorF.Enabled = true;
                objZalvovexCheckEditorF.Focus();
                objZalvovexButtonAceptar.Enabled = true;
                objZalvovexButtonBorrar.Enabled = false;
                objZalvovexComboEditorFestivo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The day and month are read before validation, so iDia and iMes change even if validation
        /// then fails.
        /// </summary>
        private void objZalvovexButtonBorrar_Click(System.Object sender, System.EventArgs e)
        {
            BBDD objDbConection = BBDDOrathor.GetConexionPrincipal();
            
            iDia = objCalendar.SelectedDate().Day;
            iMes = objCalendar.SelectedDate().Month;

            // begin transaction           
            if ((ComprobacionesErrorProvider()))
            {
                // The transaction starts before the confirmation dialog, so it is open while the
                // user decides.
                objDbConection.beginTransaction();
                try
                {
                    DialogResult objDialogResult = ZalvovexMessageBox.Show("¿Desea eliminar el festivo seleccionado?",
                        "Información:", ZalvovexMessageBox.ZalvovexButtons.OkCancel,
                        ZalvovexMessageBox.ZalvovexIcon.Exclamation);

                    // If the answer is not OK, nothing is deleted and the transaction begun
                    // above is neither committed nor rolled back.
                    if (objDialogResult.Equals(DialogResult.OK))
                    {
                        Tablas.CalEmpFestivos.Delete(objZalvovexTextEditorEmpresa.Text, iDia, iMes, objDbConection);
                        objDbConection.commitTransaction();
                    }
                }
                catch (BrariTorException objBrariTorException)
                {
                    objDbConection.rollbackTransaction();
                    Log.LogException(objBrariTorException);

                    LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
                }
                catch (Exception error)
                {
                    // Failure code and rollback here. Display error and allow the user to resubmit if desired. 
                    objDbConection.rollbackTransaction();
                    Log.LogException(error);

                    LogicaNegocio.MensajeErrorEstandar(error);
                }

                // Runs after success, cancel or error alike, so the table, controls and calendar
                // always reflect what the database now holds.
                CargarFestivos();
                RefreshActiveDay();
                objCalendar.Redibujar(iAnio, iMes, iDia);
            }
        }

        private void objZalvovexButtonAceptar_Click(System.Object sender, System.EventArgs e)
        {
            if ((ComprobacionesErrorProvider()))
            {
                BBDD objDbConection = BBDDOrathor.GetConexionPrincipal();

                iDia = objCalendar.SelectedDate().Day;
                iMes = objCalendar.SelectedDate().Month;
                long lFestivo = 0;

                // A null or DBNull reason saves nothing and only flags the combo. That error is
                // cleared again when the combo enters edit mode.
                if (!(objZalvovexComboEditorFestivo.Value == null) && !(objZalvovexComboEditorFestivo.Value == DBNull.Value))
                {
                    // begin transaction           
                    objDbConection.beginTransaction();
                    try
                    {
                        // The conversion is inside the try, so a value that is not numeric is
                        // rolled back and reported like a database error.
                        lFestivo = System.Convert.ToInt64(objZalvovexComboEditorFestivo.Value);

                        Tablas.CalEmpFestivos.Insert(objZalvovexTextEditorEmpresa.Text, iDia, iMes, lFestivo, objDbConection);
                        objDbConection.commitTransaction();

                    }
                    catch (BrariTorException objBrariTorException)
                    {
                        objDbConection.rollbackTransaction();
                        Log.LogException(objBrariTorException);

                        LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
                    }
                    catch (Exception error)
                    {
                        // Failure code and rollback here. Display error and allow the user to resubmit if desired. 
                        objDbConection.rollbackTransaction();
                        Log.LogException(error);

                        LogicaNegocio.MensajeErrorEstandar(error);
                    }
                    CargarFestivos();
                    RefreshActiveDay();
                    objCalendar.Redibujar(iAnio, iMes, iDia);
                }
                else
                {
                    objErrorProviderConcepto.SetError(objZalvovexComboEditorFestivo, "El motivo del feriado no puede ser nulo");
                }
            }
        }

        /// <summary>
        /// Busquedas.Empresas returns the chosen company as column 0 (code) and column 1
        /// (description) of the first row. An empty result leaves the current company unchanged.
        /// </summary>
        private void objZalvovexButtonBuscarEmp_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                DataTable objDataTable = Busquedas.Empresas();

                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorEmpresa.Text = Convert.ToString(objDataTable.Rows[0][0]);
                    objZalvovexTextEditorEmpDesc.Text = Convert.ToString(objDataTable.Rows[0][1]);

                    CargarFestivos();
                }
            }
            catch (BrariTorException error)
            {
                Log.LogException(error);
                LogicaNegocio.MensajeErrorEstandar(error);
            }
            catch (Exception error)
           {
                Log.LogException(error);
                LogicaNegocio.MensajeErrorEstandar(error);
            }
            
        }

        private void objZalvovexTextEditorEmpresa_AfterEnterEditMode(System.Object sender, System.EventArgs e)
        {
            // Clears the company error icon.
            objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
        }

        /// <summary>
        /// For an unknown code this sets the error and returns early, leaving the description and
        /// the loaded holidays as they were. For a known code it fills the description, then
        /// CargarFestivos validates again before loading.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(System.Object sender, System.EventArgs e)
        {
            BBDD objDBConection = BBDDOrathor.GetConexionPrincipal();

            if (!VelvoRia.SQLOrathor.Tablas.Empresa.Existe(objZalvovexTextEditorEmpresa.Text, objDBConection))
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "El código de empresa seleccionado no existe");
                return;
            }
            else
            {
                objZalvovexTextEditorEmpDesc.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text, objDBConection);
            }
            CargarFestivos();
        }

        private void objZalvovexCheckEditorF_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (objZalvovexCheckEditorF.Checked)
            {
                // The reason combo can be edited only while the holiday box is checked.
                objZalvovexComboEditorFestivo.Enabled = true;
            }
            else
            {
                objZalvovexComboEditorFestivo.Enabled = false;
            }
        }
         
        private void objCalendar_CellChange(System.Object sender, System.EventArgs e)
        {
            // Each new selection re-reads the day from objDataTableFestivos, not from the
            // database.
            RefreshActiveDay();            
        }

        private void objCalendar_MonthChange(System.Object sender, System.EventArgs e)
        {
        }

        private void objZalvovexComboEditorFestivo_AfterEnterEditMode(System.Object sender, System.EventArgs e)
        {
            // Removes the "reason cannot be null" error once the user starts editing the combo.
            objErrorProviderConcepto.SetError(objZalvovexComboEditorFestivo, "");
        }

        private void objZalvovexButtonCancelar_Click(System.Object sender, System.EventArgs e)
        {
            // Closing raises FormClosed, which releases the parent's reference to this form.
            this.Close();
        }

        private void FormFestivos_FormClosed(object sender, FormClosedEventArgs e)
        {
            //----------------------------------------------------------------
            // Despues de cerrar el form elimino la referencia del padre a 
            // FormFestivos
            //----------------------------------------------------------------
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);

        }

        /// <summary>
        /// Closes the form through the same path as the Cancelar button.
        /// </summary>
        protected override bool Escape() { this.Close(); return true; }

        /// <summary>
        /// Runs the same handler as the Aceptar button, so F2 goes through the same validation and
        /// can still save when that button is disabled.
        /// </summary>
        protected override bool F2()
        {
            objZalvovexButtonAceptar_Click(objZalvovexButtonAceptar, new System.EventArgs());
            return true;
        }

        /// <summary>
        /// Appends the string form of a ScreenId built with the fixed values "07" and "0700148" to
        /// the current title. Both constructors use these same values.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId sc = new VelvoRia.WinForms.Util.ScreenId("07", "0700148");
            this.Text = this.Text + sc;
        }
    }
}

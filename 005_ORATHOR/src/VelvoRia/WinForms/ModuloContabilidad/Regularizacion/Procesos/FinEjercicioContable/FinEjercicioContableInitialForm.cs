/*
 * Drives three year-end accounting processes for the selected company, one per tab: a provisional
 * opening entry, a regularization entry, and a closing-and-opening entry. Each process takes the
 * same path. A dataOk validator clears and sets errorProvider marks. The Generate click handler
 * then reads the controls again, checks preconditions through core (existsAsiento, readEjercicio),
 * packs user, application, machine and session into an ArrayList and calls a core generation
 * method. The Leave handlers on the exercise pickers look the exercise up through core to fill the
 * derived next-exercise and result-account fields, so they must run before the Generate buttons
 * can pass validation. Every handler shares the one core instance, which is created in the
 * constructor and disposed when the form closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Contabilidad;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.ModuloContabilidad.Regularizacion.Procesos.FinEjercicioContable
{	
	public partial class FinEjercicioContableInitialForm : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.NormalWindow
	{
		/// <summary>
		/// Business facade created once in the constructor and used by every handler; getCore
		/// exposes it, and FinEjercicioContableInitialForm_FormClosed disposes it.
		/// </summary>
		private VelvoRia.Core.ICore core; 
				
		public FinEjercicioContableInitialForm()
		{
			// Must run before InitializeForm, which writes into controls that InitializeComponent
			// creates.
			InitializeComponent();			
			core = VelvoRia.Core.CoreFactory.createCore();			
			
			InitializeForm();
			// The screen code passed here matches the one setScreenId builds, so both calls refer
			// to the same screen.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0400247", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			setScreenId();
		}
		
        private void InitializeForm()
        {
            // Preselects the session company so the exercise pickers, whose Predecessor is this
            // combo, start with a company. The date editor is set to now, replacing the designer's
            // 1753-01-01 value.
            this.objZalvovexDomainComboBoxEmpresa.Code = BrariTor.DatosUserGeneral.Empresa;
            this.objZalvovexDateTimeFecha.DateTime = DateTime.Now;            
        }
		// Metodo para asociar el ID de Pantalla al nombre del formulario.
        public void setScreenId()
        {
            // The ScreenId's string form is appended to the existing title, so each extra call
            // would append it again.
            ScreenId screenId = new ScreenId("04", "0400247");
            this.Text = this.Text + screenId;        
        }               

		//metodo que retorna el core
		public VelvoRia.Core.ICore getCore()
		{
			return core;
		}
		
		public ErrorProvider getErrorProvider()
		{
			return errorProvider;
		}								

        /// <summary>
        /// Validates the provisional-opening tab in a fixed order: company, exercise, opening
        /// exercise, account, document number. It stops at the first empty field, so at most one
        /// new error mark appears per click. All marks are cleared first so that a mark from an
        /// earlier failed attempt does not stay on a field that is now filled.
        /// </summary>
        private bool dataOkProvisionalApertura()
        {
            //limpio el errorProvider
            errorProvider.SetError(this.objZalvovexDomainComboBoxEmpresa, string.Empty);
            errorProvider.SetError(this.objZalvovexFakeComboBoxEjercicioA, string.Empty);
            errorProvider.SetError(this.objZalvovexTextEditorAperturaA, string.Empty);
            errorProvider.SetError(this.objZalvovexTextEditorAperturaA, string.Empty);
            errorProvider.SetError(this.objZalvovexTextEditorNumDocumentoA, string.Empty);
            errorProvider.SetError(this.objZalvovexComboBoxCuentaA, string.Empty);
           
            string empresa = this.objZalvovexDomainComboBoxEmpresa.Code;
            if (empresa.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexDomainComboBoxEmpresa, "Ingrese Empresa");
                return false;
            }

            string ejercicio = this.objZalvovexFakeComboBoxEjercicioA.Code;
            if (ejercicio.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexFakeComboBoxEjercicioA, "Ingrese Ejercicio");
                return false;
            }
            
            // AperturaA is read-only and is filled only by
            // objZalvovexFakeComboBoxEjercicioA_Leave, so an empty value here means that lookup
            // has not run or found no next exercise.
            string ejercicioAp = this.objZalvovexTextEditorAperturaA.Text;
            if (ejercicioAp.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexTextEditorAperturaA, "Ingrese el Ejercico de Apertura");
                return false;
            }

            string cuenta = this.objZalvovexComboBoxCuentaA.Code;
            if (cuenta.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexComboBoxCuentaA, "Ingrese Cuenta");
                return false;
            }

            string numDocumento = this.objZalvovexTextEditorNumDocumentoA.Text;
            if (numDocumento.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexTextEditorNumDocumentoA, "Ingrese Documento");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs only when dataOkProvisionalApertura passes. It re-reads the same controls, blocks
        /// if existsAsiento reports an entry for the opening exercise, asks Yes/No, then calls
        /// generacionAsientoProvApertura. Any exception in these steps is shown through
        /// FormException.
        /// </summary>
        private void objZalvovexButtonGenerarA_Click(object sender, System.EventArgs e)
        {   
            try
            {
                if (this.dataOkProvisionalApertura())
                {
                    string empresa = this.objZalvovexDomainComboBoxEmpresa.Code;                    
                    string ejercicio = this.objZalvovexFakeComboBoxEjercicioA.Code;
                    string ejercicioAp = this.objZalvovexTextEditorAperturaA.Text;
                    string cuenta = this.objZalvovexComboBoxCuentaA.Code;
                    // The date sent to core is a fixed 1 January 2008; the Fecha date editor,
                    // which sits on the regularization tab, is not read here.
                    DateTime fecha = new DateTime(2008, 01, 01);
                    string numDocumento = this.objZalvovexTextEditorNumDocumentoA.Text;

                    /// Chequear previamente que no exista un Asiento de Apertura Definitivo
                    if (core.existsAsiento(empresa, ejercicioAp, "*", 1))
                    {
                        ZalvovexMessageBox.Show("No se puede generar el Asiento Provisional,\n ya existe el Asiento de Apertura Definitivo.", "Mensaje", ZalvovexMessageBox.ZalvovexButtons.Accept, ZalvovexMessageBox.ZalvovexIcon.Warning);                        
                        return;
                    }
                    
                    /// Confirmacion -
                    if (ZalvovexMessageBox.Show("Confirma Generacion de Asiento Provisional de Apertura?", "Provisional de Apertura", ZalvovexMessageBox.ZalvovexButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }                                        
                    
                    // The wait cursor is restored both after the core call and in the catch block,
                    // so a failing generation does not leave it set.
                    this.Cursor = Cursors.WaitCursor;

                    // Audit parameters, always in this order: user name, application in use,
                    // machine name, session name. The other two processes build the list in the
                    // same order.
                    ArrayList aparams = new ArrayList();
                    aparams.Add(BrariTor.DatosUserGeneral.Nombre);
                    aparams.Add(DatosUser.AplicacionEnUso);
                    aparams.Add(BrariTor.DatosUserGeneral.NombreMaquina);
                    aparams.Add(BrariTor.DatosUserGeneral.NombreSesion);
         
                    // Returns the accounts that could not be created. The copy-plan flag comes
                    // from the checkbox, which the exercise Leave handler enables or disables but
                    // never unchecks.
                    ArrayList cuentasNoCreadas = core.generacionAsientoProvApertura(empresa, ejercicio, ejercicioAp, numDocumento, cuenta, fecha, checkBoxCopiarPlanCtas.Checked, BrariTor.DatosUserGeneral.Nombre,aparams);
                    
                    this.Cursor = Cursors.Default;

                    // An empty list means full success. Otherwise core writes a report of the
                    // discarded accounts, keyed by the closing exercise, and the returned name is
                    // shown as the message. For example, two skipped accounts lead to one report,
                    // and its name is displayed.
                    if (cuentasNoCreadas.Count == 0)
                    {
                        ZalvovexMessageBox.Show("Proceso Terminado con Exito !", "Mensaje", ZalvovexMessageBox.ZalvovexButtons.Accept, ZalvovexMessageBox.ZalvovexIcon.Warning);                        
                    }
                    else
                    {
                        string nombreArchivo = core.generarReporteCtasDescartadas(empresa, BrariTor.DatosUserGeneral.Nombre, ejercicio,cuentasNoCreadas);
                        ZalvovexMessageBox.Show(nombreArchivo, "Mensaje", ZalvovexMessageBox.ZalvovexButtons.Accept, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default; 
                using (FormException form = new FormException(ex))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Re-enables the account picker on every leave, then derives the opening exercise from the
        /// selected one. readEjercicio loads it, and getProximoEjercicio searches from its end date
        /// (getEjFFin) for the next exercise. An empty picker code skips everything except the
        /// re-enable.
        /// </summary>
        private void objZalvovexFakeComboBoxEjercicioA_Leave(object sender, EventArgs e)
        {
            try
            {
                string ejercicio = this.objZalvovexFakeComboBoxEjercicioA.Code;
                this.objZalvovexComboBoxCuentaA.Enabled = true;

                if (!ejercicio.Equals(string.Empty))
                {                            
                    /// Obtener el Proximo Ejercicio ///
                    string empresa = this.objZalvovexDomainComboBoxEmpresa.Code;
                    Ejercicio oEjercicio = core.readEjercicio(empresa, ejercicio);

                    if (oEjercicio != null)
                    {
                        string proximo = core.getProximoEjercicio(empresa, oEjercicio.getEjFFin());

                        // With no next exercise, the selection and AperturaA are both cleared and
                        // the account picker is disabled, so a later Generate click fails
                        // validation at "Ingrese Ejercicio".
                        if (proximo.Equals(string.Empty))
                        {
                            this.objZalvovexFakeComboBoxEjercicioA.Code = "";
                            ZalvovexMessageBox.Show("No se tiene próximo ejercicio de Apertura, debe crear uno para poder continuar.");
                            this.objZalvovexTextEditorAperturaA.Text = string.Empty;
                            this.objZalvovexTextEditorAperturaA.Focus();
                            this.objZalvovexComboBoxCuentaA.Enabled = false;
                          
                            return;
                        }

                        ////// Cargar el Control de Cuenta de Resultados para el Asiento de Apertura /////

                        if (oEjercicio.getEjCtaRes() != null && !oEjercicio.getEjCtaRes().Trim().Equals(""))
                        {
                            PlanCuentas oPlanCtas = core.readPlanCuentas(empresa, ejercicio, oEjercicio.getEjCtaRes());
                                                        
                            if (oPlanCtas != null)
                            {
                                this.objZalvovexComboBoxCuentaA.Code = oEjercicio.getEjCtaRes();
                                this.objZalvovexComboBoxCuentaA.Description = oPlanCtas.Descripcion;
                                this.objZalvovexComboBoxCuentaA.Enabled = false;
                            }
                        }
                        else
                        {
                            this.objZalvovexComboBoxCuentaA.Code = "";
                            this.objZalvovexComboBoxCuentaA.Description = "";
                        }

                        this.objZalvovexTextEditorAperturaA.Text = proximo;

                        // The checkbox is enabled only when aplicarConversionPlanContable returns
                        // true for this company, the fixed 2008-01-01 date and "ES". Its checked
                        // state is left untouched, and it starts checked in the designer.
                        DateTime fecha = new DateTime(2008, 01, 01);  
                        ///// Activar el CheckBox de copia de Plan de Cuentas, habilitarlo o no, dependiendo de 'aplicarConversionPlanContable'
                        if (core.aplicarConversionPlanContable(empresa, fecha, "ES"))
                        {
                            this.checkBoxCopiarPlanCtas.Enabled = true;
                        }
                        else
                        {
                            this.checkBoxCopiarPlanCtas.Enabled = false;
                        }                      
                    }
                    else
                    {
                        /// Se indica que no se encontro el ejercicio seleccionado
                        ZalvovexMessageBox.Show("Error con el ejercicio seleccionado.");
                        return;
                    }                    
                }                    
            }
            catch (Exception ex)
            {
                using (FormException form = new FormException(ex))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Changing company clears the derived opening-exercise text on the opening and closing
        /// tabs and disables the copy checkbox. Exercise pickers and account fields are not cleared
        /// here.
        /// </summary>
        private void objZalvovexDomainComboBoxEmpresa_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.objZalvovexTextEditorAperturaA.Text = string.Empty;
            this.checkBoxCopiarPlanCtas.Enabled = false;
            this.objZalvovexTextEditorEjercicioC.Text = string.Empty;
        }

        /// <summary>
        /// Validates the regularization tab, refuses if the entry already exists, asks Yes/No, then
        /// calls generacionAsientoRegularizacion. No wait cursor is set and no result is returned;
        /// the success message appears whenever the call does not throw.
        /// </summary>
        private void objZalvovexButtonGenerarRegularizacion_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.dataOkRegularizacion())
                {
                    string empresa = this.objZalvovexDomainComboBoxEmpresa.Code;
                    string ejercicio = this.objZalvovexFakeComboBoxEjercicioR.Code;
                    string cuenta = this.objZalvovexComboBoxCuentaR.Code;
                    // This is the only process that takes its date from the Fecha editor.
                    DateTime fecha = this.objZalvovexDateTimeFecha.DateTime;
                    string numDocumento = this.objZalvovexTextEditorNumDocumentoR.Text;

                    ///// Chequear si ya existe el Asiento de Regularizacion.
                    if (core.existsAsiento(empresa, ejercicio, "$", -1))
                    {
                        ZalvovexMessageBox.Show("Ya existe asiento de Regularizacion !");                        
                        return;
                    }

                    ///// Confirmacion ha efectuar la acción de Regularizacion                                        
                    if (ZalvovexMessageBox.Show("Confirma Generacion de Asiento de Regularizacion ?", "Regularizacion", ZalvovexMessageBox.ZalvovexButtons.YesNo) == DialogResult.No)
                        return;                    
                    
                    ArrayList aparams = new ArrayList();
                    aparams.Add(BrariTor.DatosUserGeneral.Nombre);
                    aparams.Add(DatosUser.AplicacionEnUso);
                    aparams.Add(BrariTor.DatosUserGeneral.NombreMaquina);
                    aparams.Add(BrariTor.DatosUserGeneral.NombreSesion);
                    core.generacionAsientoRegularizacion(empresa, ejercicio, cuenta,fecha, numDocumento, aparams);
                    
                    ZalvovexMessageBox.Show("Proceso Terminado con Exito !", "Mensaje", ZalvovexMessageBox.ZalvovexButtons.Accept, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                using (FormException form = new FormException(ex))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// dataOkRegularizacion
        /// </summary>
        private bool dataOkRegularizacion()
        {
            //limpio el errorProvider
            errorProvider.SetError(this.objZalvovexDomainComboBoxEmpresa, string.Empty);            
            // Clears the marks for the fields it checks and then validates company, exercise,
            // account and document number in that order. The Fecha editor is neither cleared nor
            // checked.
            errorProvider.SetError(this.objZalvovexFakeComboBoxEjercicioR, string.Empty);
            errorProvider.SetError(this.objZalvovexComboBoxCuentaR, string.Empty);
            errorProvider.SetError(this.objZalvovexTextEditorNumDocumentoR, string.Empty);
                        
            string empresa = this.objZalvovexDomainComboBoxEmpresa.Code;
            if (empresa.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexDomainComboBoxEmpresa, "Ingrese Empresa");
                return false;
            }

            string ejercicio = this.objZalvovexFakeComboBoxEjercicioR.Code;
            if (ejercicio.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexFakeComboBoxEjercicioR, "Ingrese Ejercicio");
                return false;
            }

            string cuenta = this.objZalvovexComboBoxCuentaR.Code;
            if (cuenta.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexComboBoxCuentaR, "Ingrese Cuenta");
                return false;
            }

            string numDocumento = this.objZalvovexTextEditorNumDocumentoR.Text;
            if (numDocumento.Equals(""))
            {
                errorProvider.SetError(this.objZalvovexTextEditorNumDocumentoR, "Ingrese Documento");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enables the result-account picker and then locks it to the exercise's result account
        /// when that value is non-empty. When the value is empty, the picker keeps whatever code it
        /// had, which differs from objZalvovexFakeComboBoxEjercicioR_Leave, where the code is
        /// cleared. The exercise is read with the current picker code even when that code is empty.
        /// </summary>
        private void objZalvovexFakeComboBoxEjercicioR_ValueChanged(object sender, Zalvovex.WinForms.Controllers.Generic.ValidationEventArgs e)
        {
            try
            {
                this.objZalvovexComboBoxCuentaR.Enabled = true;

                Ejercicio oEjercicio = core.readEjercicio(this.objZalvovexDomainComboBoxEmpresa.Code, this.objZalvovexFakeComboBoxEjercicioR.Code);

                if (oEjercicio != null)
                {
                    if (!oEjercicio.getEjCtaRes().Equals(""))
                    {
                        this.objZalvovexComboBoxCuentaR.Code = oEjercicio.getEjCtaRes();
                        this.objZalvovexComboBoxCuentaR.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                using (FormException form = new FormException(ex))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Fills the read-only opening-exercise field of the closing tab from the next exercise
        /// after the selected one's end date. If there is none, only that text is cleared and the
        /// picker keeps its value, so dataOkAsientoDeCierre then blocks on the blank opening
        /// exercise.
        /// </summary>
        private void objZalvovexFakeComboBoxEjercicioC_Leave(object sender, System.EventArgs e)
        {
            try
            {
                string ejercicio = this.objZalvovexFakeComboBoxEjercicioC.Code;

                if (!ejercicio.Equals(string.Empty))
                {
                    /// Obtener el Proximo Ejercicio ///
                    string empresa = this.objZalvovexDomainComboBoxEmpresa.Code;
                    Ejercicio oEjercicio = core.readEjercicio(empresa, ejercicio);

                    if (oEjercicio != null)
                    {
                        string proximo = core.getProximoEjercicio(empresa, oEjercicio.getEjFFin());

                        if (proximo.Equals(string.Empty))
                        {
                            ZalvovexMessageBox.Show("No se tiene proximo ejercicio de Apertura, debe crear uno para poder continuar.");
                            this.objZalvovexTextEditorEjercicioC.Text = string.Empty;                            
                            return;
                        }

                        /// Mostrar el Proximo Ejercicio
                        this.objZalvovexTextEditorEjercicioC.Text = proximo;
                    }
                    else
                    {
                        /// Se indica que no se encontro el ejercicio seleccionado
                        ZalvovexMessageBox.Show("Error con el ejercicio seleccionado.");
                        return;
                    }                    
                }
            }
            catch (Exception ex)
            {
                using (FormException form = new FormException(ex))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Unlike the other two processes, no Yes/No confirmation is asked. Once validation passes
        /// and both checks below succeed, generation starts directly.
        /// </summary>
        private void objZalvovexButtonGenerarC_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.dataOkAsientoDeCierre())
                {
                    string empresa = this.objZalvovexDomainComboBoxEmpresa.Code;
                    string ejercicio = this.objZalvovexFakeComboBoxEjercicioC.Code;                    
                    string ejercicioAp = this.objZalvovexTextEditorEjercicioC.Text;
                    string numDocC = this.objZalvovexTextEditorNumDocCierreC.Text;
                    string numDocA = this.objZalvovexTextEditorNumDocAperturaC.Text;

                    Ejercicio oEjercicioCierre = core.readEjercicio(empresa,ejercicio);
                    
                    if (oEjercicioCierre != null)
                    {
                        /// Chequear previamente si ya existe el Ejercicio Cerrado
                        if (oEjercicioCierre.getEjAct().Equals("N"))
                        {
                            ZalvovexMessageBox.Show("El asiento de cierre del ejercicio " + ejercicio + " ya existe.\n No se puede volver a crear.", "Mensaje", ZalvovexMessageBox.ZalvovexButtons.Accept, ZalvovexMessageBox.ZalvovexIcon.Warning);
                            return;
                        }

                        DateTime fecha = new DateTime(2008, 01, 01);

                        // Chequear si existe previamente el asiento de Regularizacion
                        if (!core.existsAsiento(empresa, ejercicio, "$", -1))
                        {
                            ZalvovexMessageBox.Show("No existe el Asiento de Regularizacion en el ejercicio de Cierre.\n Debe crearlo antes de generar el Asiento de Cierre y Apertura", "Mensaje", ZalvovexMessageBox.ZalvovexButtons.Accept, ZalvovexMessageBox.ZalvovexIcon.Warning);                            
                            return;
                        }
                        
                        this.Cursor = Cursors.WaitCursor;

                        ArrayList aparams = new ArrayList();
                        aparams.Add(BrariTor.DatosUserGeneral.Nombre);
                        aparams.Add(DatosUser.AplicacionEnUso);
                        aparams.Add(BrariTor.DatosUserGeneral.NombreMaquina);
                        aparams.Add(BrariTor.DatosUserGeneral.NombreSesion);
                        // Takes both document numbers, closing first and then opening, and returns
                        // the accounts that could not be created, like the provisional-opening
                        // call.
                        ArrayList cuentasNoCreadas = core.generacionAsientoCierreYApertura(empresa, ejercicio, ejercicioAp, fecha, numDocC, numDocA, BrariTor.DatosUserGeneral.Nombre, aparams);
                        
                        this.Cursor = Cursors.Default;

                        if (cuentasNoCreadas.Count == 0)
                        {
                            ZalvovexMessageBox.Show("Proceso Terminado con Exito !", "Mensaje", ZalvovexMessageBox.ZalvovexButtons.Accept, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        }
                        else
                        {
                            // The discarded-accounts report here is keyed by the opening exercise
                            // ejercicioAp, whereas the provisional-opening path passes the closing
                            // exercise.
                            string nombreArchivo = core.generarReporteCtasDescartadas(empresa, BrariTor.DatosUserGeneral.Nombre, ejercicioAp, cuentasNoCreadas);
                            ZalvovexMessageBox.Show(nombreArchivo, "Mensaje", ZalvovexMessageBox.ZalvovexButtons.Accept, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Error con el ejercicio seleccionado.");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default; 
                using (FormException form = new FormException(ex))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Validates only closing-tab fields: closing exercise, derived opening exercise, closing
        /// document number, then opening document number. The company is not checked or cleared
        /// here.
        /// </summary>
        private bool dataOkAsientoDeCierre()
        {
            errorProvider.SetError(this.objZalvovexFakeComboBoxEjercicioC, string.Empty);
            errorProvider.SetError(this.objZalvovexTextEditorEjercicioC, string.Empty);
            errorProvider.SetError(this.objZalvovexTextEditorNumDocCierreC, string.Empty);
            errorProvider.SetError(this.objZalvovexTextEditorNumDocAperturaC, string.Empty);

            if (this.objZalvovexFakeComboBoxEjercicioC.Code.Equals(string.Empty))
            {
                errorProvider.SetError(this.objZalvovexFakeComboBoxEjercicioC, "Ingrese un ejercicio de cierre.");
                return false;
            }

            if (this.objZalvovexTextEditorEjercicioC.Text.Equals(string.Empty))
            {
                errorProvider.SetError(this.objZalvovexTextEditorEjercicioC, "Ejercicio de apertura no puede estar en blanco");
                return false;
            }

            if (this.objZalvovexTextEditorNumDocCierreC.Text.Equals(string.Empty))
            {
                errorProvider.SetError(this.objZalvovexTextEditorNumDocCierreC, "Ingrese el Nro. de Documento de Cierre");
                return false;
            }

            if (this.objZalvovexTextEditorNumDocAperturaC.Text.Equals(string.Empty))
            {
                errorProvider.SetError(this.objZalvovexTextEditorNumDocAperturaC, "Ingrese el Nro. de Documento de Apertura");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Locks the regularization account picker to the exercise's result account when one is
        /// stored, filling only the code and not the description. A null or blank stored account
        /// clears the code and re-enables the picker.
        /// </summary>
        private void objZalvovexFakeComboBoxEjercicioR_Leave(object sender, EventArgs e)
        {
            try
            {
                string ejercicio = this.objZalvovexFakeComboBoxEjercicioR.Code;

                if (!ejercicio.Equals(string.Empty))
                {
                    string empresa = this.objZalvovexDomainComboBoxEmpresa.Code;
                    Ejercicio oEjercicio = core.readEjercicio(empresa, ejercicio);

                    if (oEjercicio != null)
                    {
                        if (oEjercicio.getEjCtaRes() != null && !oEjercicio.getEjCtaRes().Trim().Equals(""))
                        {
                            this.objZalvovexComboBoxCuentaR.Code = oEjercicio.getEjCtaRes();
                            this.objZalvovexComboBoxCuentaR.Enabled = false;
                        }
                        else
                        {
                            this.objZalvovexComboBoxCuentaR.Code = "";
                            this.objZalvovexComboBoxCuentaR.Enabled = true;
                        }
                    }
                    else
                    {
                        /// Se indica que no se encontro el ejercicio seleccionado
                        ZalvovexMessageBox.Show("Error con el ejercicio seleccionado.");
                        return;
                    }                    
                }
            }
            catch (Exception ex)
            {
                using (FormException form = new FormException(ex))
                {
                    form.ShowDialog();
                }
            }
        }
        
        /// <summary>
        /// Disposes the shared core when the form closes. No handler on this form can safely use
        /// core after this point.
        /// </summary>
        private void FinEjercicioContableInitialForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (core != null)
            {
                core.Dispose();
            }
        }
    }
}

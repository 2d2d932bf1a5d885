/*
 * A Windows form that unlocks settled VAT (IVA) periods by deleting their settlement records for
 * one exercise, either a single period or the whole exercise. The user fills the exercise and
 * optional period, by hand or with the search buttons, and presses Desbloquear. That handler opens
 * a transaction and validates both fields against the database. It then shows a modal log dialog
 * whose answer comes back through Mensaje into bPermitirExcepciones, and only when that flag is
 * true does it choose one of four deletion routines. The handler commits at the end or rolls back
 * on any exception.
 */
#region Includes

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using GarlaVan;
using Zalvovex.BasesDatos;
using WelriTor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using ORATHOR.Comunicacion;

#endregion Includes	

namespace ORATHOR.ModuloContabilidad
{
    /// <summary>
    /// Formulario para el desbloqueo de periodos de IVA liquidados.
    /// </summary>
    public class FormDesbloqueoIva : System.Windows.Forms.Form, IScreenId
    {
        #region Atributos

        private WelriTor.ZalvovexButton objZalvovexButtonDesbloquear;
        private WelriTor.ZalvovexLabel objZalvovexLabelEjercicio;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaEjercicio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEjercicio;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPeriodo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPeriodo;
        private WelriTor.ZalvovexLabel objZalvovexLabelPeriodo;
        /// <summary>
        /// Separate providers for the two editors, so clearing one field's error icon never hides
        /// the other's.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderEjercicio;
        private System.Windows.Forms.ErrorProvider objErrorProviderPeriodo;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Gate for the deletion step; only Mensaje writes it, and it starts false as a bool field
        /// default.
        /// </summary>
        private bool bPermitirExcepciones;

        #endregion Atributos

        #region Eventos

        #region Formulario

        #region FormDesbloqueoIva())
        /// <summary>
        /// Constructor
        /// </summary>
        public FormDesbloqueoIva()
        {
            // Designer setup must run first because InitializeForm and the translation pass below
            // both touch the controls it creates.
            InitializeComponent();
            InitializeForm();
            // Translates the control texts for screen code "0400107", the same code setScreenId
            // uses, into the current user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0400107", DatosUser.Idioma);

            // Runs last, so the screen id is appended to whatever title the earlier steps left.
            setScreenId();
        }
        #endregion FormDesbloqueoIva())

        #region Dispose( bool disposing ) 
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Flag de disposing</param>
        protected override void Dispose( bool disposing )
        {
            // Managed components, including both ErrorProviders registered in the container, are
            // released only on an explicit Dispose and not from a finalizer.
            if( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion Dispose( bool disposing ) 

        #endregion Formulario

        #region Botones

        #region objZalvovexButtonBusquedaEjercicio_Click( object sender, System.EventArgs e )
        /// <summary>
        /// Busqueda de ejercicio
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaEjercicio_Click( object sender, System.EventArgs e )
        {
            try
            {
                // Only the first column of the first returned row is used; an empty result leaves
                // both editors untouched.
                DataTable objTabla= Busquedas.Ejercicios();
                if ( objTabla.Rows.Count > 0 )
                {
                    // The period is cleared because a period chosen earlier belongs to the
                    // previous exercise and could fail IsPeriodoCorrecto against the new one.
                    this.objZalvovexTextEditorPeriodo.Text= "";
                    this.objZalvovexTextEditorEjercicio.Text= Convert.ToString( objTabla.Rows[0][0] ).Trim();
                }
            }
            catch( System.Exception e1 )
            {
                FormException f= new FormException( e1 );
                f.ShowDialog();
            }
        }
        #endregion objZalvovexButtonBusquedaEjercicio_Click( object sender, System.EventArgs e )

        #region objZalvovexButtonBusquedaPeriodo_Click( object sender, System.EventArgs e )
        /// <summary>
        /// Busqueda de periodo
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaPeriodo_Click( object sender, System.EventArgs e )
        {
            try
            {
                // The search is scoped to the exercise currently typed, passed untrimmed; with no
                // exercise, what comes back depends on Busquedas.PeriodosIva.
                DataTable objTabla= Busquedas.PeriodosIva( this.objZalvovexTextEditorEjercicio.Text );
                if ( objTabla.Rows.Count > 0 )
                {
                    this.objZalvovexTextEditorPeriodo.Text= Convert.ToString( objTabla.Rows[0][0] ).Trim();
                }
            }
            catch( System.Exception e1 )
            {
                FormException f= new FormException( e1 );
                f.ShowDialog();
            }
        }
        #endregion objZalvovexButtonBusquedaPeriodo_Click( object sender, System.EventArgs e )

        #region objZalvovexButtonDesbloquear_Click( object sender, System.EventArgs e )
        /// <summary>
        /// Desbloquear IVA
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonDesbloquear_Click( object sender, System.EventArgs e )
        {
            // The connection is taken outside the try, so a failure here is not handled by this
            // method's catch.
            BBDD objTransaccion= BBDDOrathor.GetConexionPrincipal();
            try
            {
                // Validation, the log dialog and every deletion share this one transaction, so a
                // failure at any point rolls all of them back together.
                objTransaccion.beginTransaction();

                // Short-circuit order matters: the period check, which may show a confirmation
                // box, runs only after the exercise has passed.
                if ( IsEjercicioCorrecto( objTransaccion ) && IsPeriodoCorrecto( objTransaccion ) )
                {
                    string sEjercicio = this.objZalvovexTextEditorEjercicio.Text.Trim();
                    string sPeriodo = this.objZalvovexTextEditorPeriodo.Text.Trim();
                    // The log key is the "DDI" prefix followed by the current company code.
                    string sCuentaIvaRepercutido = "DDI" + BrariTor.DatosUserGeneral.Empresa;
                    // The log value joins exercise and period with a slash, e.g. exercise "05" and
                    // period "3" give "05/3"; with no period it ends in the slash, "05/".
                    string sValorIvaRepercutido = sEjercicio + "/" + sPeriodo;
                    if ( sCuentaIvaRepercutido.Length>15 )
                    {
                        sCuentaIvaRepercutido.Substring(0,15);
                    }
                    if ( sValorIvaRepercutido.Length > 5 )
                    {
                        sValorIvaRepercutido.Substring( 0, 5 );
                    }

                    // The dialog gets the key, the value, this form's name and the open
                    // transaction; the decision read afterwards comes only from
                    // bPermitirExcepciones, set in Mensaje.
                    ORATHOR.MenuPrincipal.FormIntroducirUsuarioLog formulario = Comunicacion.MenuPrincipal.getFormIntroducirUsuarioLog( sCuentaIvaRepercutido, sValorIvaRepercutido, this.Name, objTransaccion );
                    formulario.ShowDialog();

                    if ( bPermitirExcepciones == true )
                    {
                        // An empty period means the user already accepted, in IsPeriodoCorrecto,
                        // to unlock every period of the exercise.
                        if ( sPeriodo.Equals( "" ) )
                        {
                            //Operación sobre todo el ejercicio
                            if ( DeIvaIrp.ExisteEjercicioPosterior( sEjercicio, objTransaccion ) )
                            {
                                // A count of zero rows deleted is reported as nothing to unlock
                                // rather than as an error.
                                if ( DeIvaIrp.BorrarEjercicioYPosteriores( sEjercicio, objTransaccion ) > 0 )
                                {
                                    ZalvovexMessageBox.Show( "El desbloqueo de IVA se ha realizado correctamente.\n" +
                                        "Como el desbloqueo se ha producido en un ejercicio anterior al último ejercicio liquidado, ahora debe realizar lo siguiente:\n" +
                                        "1. Debe borrar el asiento de cierre y apertura, este proceso se encuentra en:\n" +
                                        "   Modulo contabilidad -> Regularización -> Procesos -> BorradoAsientos\n" +
                                        "2. Debe lanzar todas las declaraciones desbloqueadas, es decir, todas las posteriores al ejercicio introducido."
                                        , "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information );
                                }
                                else
                                {
                                    ZalvovexMessageBox.Show( "El ejercicio no tiene liquidado el IVA o ya se desbloqueo anteriormente.", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information );
                                }
                            }
                            else
                            {
                                if ( DeIvaIrp.BorrarEjercicio( sEjercicio, objTransaccion ) > 0 )
                                {
                                    ZalvovexMessageBox.Show( "El desbloqueo de IVA se ha realizado correctamente.", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information );
                                }
                                else
                                {
                                    ZalvovexMessageBox.Show( "El ejercicio no tiene liquidado el IVA o ya se desbloqueo anteriormente.", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information );
                                }
                            }
                        }
                        else
                        {
                            //Operación sobre el periodo del ejercicio
                            if ( DeIvaIrp.ExistePeriodoPosterior( sEjercicio, sPeriodo, objTransaccion ) )
                            {
                                if ( DeIvaIrp.BorrarPeriodoYPosteriores( sEjercicio, sPeriodo, objTransaccion ) > 0 )
                                {
                                    ZalvovexMessageBox.Show( "El desbloqueo de IVA se ha realizado correctamente.\n"+
                                        "Como el desbloqueo se ha producido en un periodo anterior al último periodo liquidado, ahora debe realizar lo siguiente:\n" +
                                        "1. Debe borrar el asiento de cierre y apertura, este proceso se encuentra en:\n" +
                                        "   Modulo contabilidad -> Regularización -> Procesos -> BorradoAsientos\n" +
                                        "2. Debe lanzar todas las declaraciones desbloqueadas, es decir, todas las posteriores al periodo introducido."
                                        , "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information );
                                }
                                else
                                {
                                    ZalvovexMessageBox.Show( "El periodo no tiene liquidado el IVA o ya se desbloqueo anteriormente.", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information );
                                }
                            }
                            else
                            {
                                if ( DeIvaIrp.BorrarPeriodo( sEjercicio, sPeriodo, objTransaccion ) > 0 )
                                {
                                    ZalvovexMessageBox.Show( "El desbloqueo de IVA se ha realizado correctamente.", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information );
                                }
                                else
                                {
                                    ZalvovexMessageBox.Show( "El periodo no tiene liquidado el IVA o ya se desbloqueo anteriormente.", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information );
                                }
                            }
                        }
                    }
                }

                // Reached also when validation fails or the flag is false; in that case there is
                // nothing pending in the transaction.
                objTransaccion.commitTransaction();
            }
            catch( Exception e1 )
            {
                // Rolls back everything done in this transaction, including whatever the log
                // dialog wrote through it, before showing the error.
                objTransaccion.rollbackTransaction();
                FormException f= new FormException( e1 );
				f.ShowDialog();
            }
         }
        #endregion objZalvovexButtonDesbloquear_Click( object sender, System.EventArgs e )

        #endregion Botones

        #region Editores

        #region objZalvovexTextEditorEjercicio_ValueChanged( object sender, EventArgs e )
        /// <summary>
        /// Evento que salta cuando se cambia el valor de la caja ejercicio
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorEjercicio_ValueChanged( object sender, EventArgs e )
        {
            // Editing the exercise removes any error icon left by IsEjercicioCorrecto; writing an
            // empty string hides it.
            this.objErrorProviderEjercicio.SetError( this.objZalvovexTextEditorEjercicio, "" );
        }
        #endregion objZalvovexTextEditorEjercicio_ValueChanged( object sender, EventArgs e )

        #region objZalvovexTextEditorPeriodo_ValueChanged( object sender, EventArgs e )
        /// <summary>
        /// Evento que salta cuando se cambia el valor de la caja periodo
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorPeriodo_ValueChanged( object sender, EventArgs e )
        {
            // Same as for the exercise: any edit clears the period's error icon from the last
            // validation.
            this.objErrorProviderPeriodo.SetError( this.objZalvovexTextEditorPeriodo, "" );
        }
        #endregion objZalvovexTextEditorPeriodo_ValueChanged( object sender, EventArgs e )

        #endregion Editores

        #region Mensajes(ArrayList objArrayListParametros)
        /// <summary>
        /// Método para la recepción de mensajes
        /// </summary>
        /// <param name="objArrayListParametros">Lista de parámetros</param>
        public void Mensaje( ArrayList objArrayListParametros )
        {
            // Element 0 must be a string; a null tag would make the Equals call below throw.
            string sMensaje = ( string )objArrayListParametros[0];

            // Messages with any other tag are ignored.
            if ( sMensaje.Equals( "FormIntroducirUsuarioLog" ) )
            {
                // Element 1 must be a boxed bool; any other type makes the cast throw, and a
                // one-element list throws on the index.
                bPermitirExcepciones = ( bool )objArrayListParametros[1];
            }
        }
        #endregion Mensajes(ArrayList objArrayListParametros)

        #region FormDesbloqueoIva_Closed(object sender, EventArgs e)
        /// <summary>
        /// Evento que se produce al cerrar el formulario
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void FormDesbloqueoIva_Closed( object sender, EventArgs e )
        {
            // Releases the reference registered under this form's Name, "FormDesbloqueoIva", so
            // the module can open the screen again.
            ORATHOR.Comunicacion.ModuloContabilidad.ProcesosEspeciales.liberarReferencia( this.Name );
        }
        #endregion FormDesbloqueoIva_Closed(object sender, EventArgs e)

        #endregion Eventos

        #region Métodos

        #region InitializeComponent()
        /// <summary>
        /// Inicialización de los controles del formulario
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonDesbloquear = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelEjercicio = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaEjercicio = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorEjercicio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaPeriodo = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorPeriodo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objErrorProviderEjercicio = new System.Windows.Forms.ErrorProvider( this.components );
            this.objErrorProviderPeriodo = new System.Windows.Forms.ErrorProvider( this.components );
            ( ( System.ComponentModel.ISupportInitialize )( this.objZalvovexTextEditorEjercicio ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.objZalvovexTextEditorPeriodo ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.objErrorProviderEjercicio ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.objErrorProviderPeriodo ) ).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonDesbloquear
            // 
            this.objZalvovexButtonDesbloquear.Clave = false;
            this.objZalvovexButtonDesbloquear.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDesbloquear.Location = new System.Drawing.Point( 278, 5 );
            this.objZalvovexButtonDesbloquear.ModificableDiseño = true;
            this.objZalvovexButtonDesbloquear.ModificableHabilitado = true;
            this.objZalvovexButtonDesbloquear.ModificableVisible = true;
            this.objZalvovexButtonDesbloquear.Name = "objZalvovexButtonDesbloquear";
            this.objZalvovexButtonDesbloquear.Size = new System.Drawing.Size( 84, 23 );
            this.objZalvovexButtonDesbloquear.SoloLectura = false;
            this.objZalvovexButtonDesbloquear.TabIndex = 6;
            this.objZalvovexButtonDesbloquear.Text = "Desbloquear";
            this.objZalvovexButtonDesbloquear.Click += new System.EventHandler( this.objZalvovexButtonDesbloquear_Click );
            // 
            // objZalvovexLabelEjercicio
            // 
            this.objZalvovexLabelEjercicio.Clave = false;
            this.objZalvovexLabelEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEjercicio.Location = new System.Drawing.Point( 8, 8 );
            this.objZalvovexLabelEjercicio.ModificableDiseño = true;
            this.objZalvovexLabelEjercicio.ModificableHabilitado = true;
            this.objZalvovexLabelEjercicio.ModificableVisible = true;
            this.objZalvovexLabelEjercicio.Name = "objZalvovexLabelEjercicio";
            this.objZalvovexLabelEjercicio.Size = new System.Drawing.Size( 47, 16 );
            this.objZalvovexLabelEjercicio.SoloLectura = false;
            this.objZalvovexLabelEjercicio.TabIndex = 0;
            this.objZalvovexLabelEjercicio.Text = "Ejercicio";
            // 
            // objZalvovexButtonBusquedaEjercicio
            // 
            this.objZalvovexButtonBusquedaEjercicio.Clave = false;
            this.objZalvovexButtonBusquedaEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaEjercicio.Location = new System.Drawing.Point( 97, 5 );
            this.objZalvovexButtonBusquedaEjercicio.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaEjercicio.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaEjercicio.ModificableVisible = true;
            this.objZalvovexButtonBusquedaEjercicio.Name = "objZalvovexButtonBusquedaEjercicio";
            this.objZalvovexButtonBusquedaEjercicio.Size = new System.Drawing.Size( 26, 23 );
            this.objZalvovexButtonBusquedaEjercicio.SoloLectura = false;
            this.objZalvovexButtonBusquedaEjercicio.TabIndex = 2;
            this.objZalvovexButtonBusquedaEjercicio.Text = "B";
            this.objZalvovexButtonBusquedaEjercicio.Click += new System.EventHandler( this.objZalvovexButtonBusquedaEjercicio_Click );
            // 
            // objZalvovexTextEditorEjercicio
            // 
            this.objZalvovexTextEditorEjercicio.AutoSize = false;
            this.objZalvovexTextEditorEjercicio.Clave = false;
            this.objZalvovexTextEditorEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEjercicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEjercicio.Location = new System.Drawing.Point( 62, 6 );
            this.objZalvovexTextEditorEjercicio.ModificableDiseño = true;
            this.objZalvovexTextEditorEjercicio.ModificableHabilitado = true;
            this.objZalvovexTextEditorEjercicio.ModificableVisible = false;
            this.objZalvovexTextEditorEjercicio.Name = "objZalvovexTextEditorEjercicio";
            this.objZalvovexTextEditorEjercicio.Size = new System.Drawing.Size( 32, 20 );
            this.objZalvovexTextEditorEjercicio.SoloLectura = false;
            this.objZalvovexTextEditorEjercicio.TabIndex = 1;
            this.objZalvovexTextEditorEjercicio.ValueChanged += new System.EventHandler( this.objZalvovexTextEditorEjercicio_ValueChanged );
            // 
            // objZalvovexButtonBusquedaPeriodo
            // 
            this.objZalvovexButtonBusquedaPeriodo.Clave = false;
            this.objZalvovexButtonBusquedaPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPeriodo.Location = new System.Drawing.Point( 232, 5 );
            this.objZalvovexButtonBusquedaPeriodo.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPeriodo.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPeriodo.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPeriodo.Name = "objZalvovexButtonBusquedaPeriodo";
            this.objZalvovexButtonBusquedaPeriodo.Size = new System.Drawing.Size( 26, 23 );
            this.objZalvovexButtonBusquedaPeriodo.SoloLectura = false;
            this.objZalvovexButtonBusquedaPeriodo.TabIndex = 5;
            this.objZalvovexButtonBusquedaPeriodo.Text = "B";
            this.objZalvovexButtonBusquedaPeriodo.Click += new System.EventHandler( this.objZalvovexButtonBusquedaPeriodo_Click );
            // 
            // objZalvovexTextEditorPeriodo
            // 
            this.objZalvovexTextEditorPeriodo.AutoSize = false;
            this.objZalvovexTextEditorPeriodo.Clave = false;
            this.objZalvovexTextEditorPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPeriodo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPeriodo.Location = new System.Drawing.Point( 197, 6 );
            this.objZalvovexTextEditorPeriodo.ModificableDiseño = true;
            this.objZalvovexTextEditorPeriodo.ModificableHabilitado = true;
            this.objZalvovexTextEditorPeriodo.ModificableVisible = false;
            this.objZalvovexTextEditorPeriodo.Name = "objZalvovexTextEditorPeriodo";
            this.objZalvovexTextEditorPeriodo.Size = new System.Drawing.Size( 32, 20 );
            this.objZalvovexTextEditorPeriodo.SoloLectura = false;
            this.objZalvovexTextEditorPeriodo.TabIndex = 4;
            this.objZalvovexTextEditorPeriodo.ValueChanged += new System.EventHandler( this.objZalvovexTextEditorPeriodo_ValueChanged );
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point( 143, 8 );
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size( 47, 16 );
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 3;
            this.objZalvovexLabelPeriodo.Text = "Periodo";
            // 
            // objErrorProviderEjercicio
            // 
            this.objErrorProviderEjercicio.ContainerControl = this;
            // 
            // objErrorProviderPeriodo
            // 
            this.objErrorProviderPeriodo.ContainerControl = this;
            // 
            // FormDesbloqueoIva
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.ClientSize = new System.Drawing.Size( 367, 38 );
            this.Controls.Add( this.objZalvovexButtonBusquedaPeriodo );
            this.Controls.Add( this.objZalvovexTextEditorPeriodo );
            this.Controls.Add( this.objZalvovexLabelPeriodo );
            this.Controls.Add( this.objZalvovexButtonBusquedaEjercicio );
            this.Controls.Add( this.objZalvovexTextEditorEjercicio );
            this.Controls.Add( this.objZalvovexLabelEjercicio );
            this.Controls.Add( this.objZalvovexButtonDesbloquear );
            this.Name = "FormDesbloqueoIva";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Desbloqueo de periodo de IVA liquidado";
            this.Closed += new System.EventHandler( this.FormDesbloqueoIva_Closed );
            ( ( System.ComponentModel.ISupportInitialize )( this.objZalvovexTextEditorEjercicio ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.objZalvovexTextEditorPeriodo ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.objErrorProviderEjercicio ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.objErrorProviderPeriodo ) ).EndInit();
            this.ResumeLayout( false );
        }
        #endregion InitializeComponent()

        #region InitializeForm()
        /// <summary>
        /// InitializeForm
        /// </summary>
        private void InitializeForm()
        {
            // Both search buttons get the same image, which replaces the "B" text set in the
            // designer.
            this.objZalvovexButtonBusquedaEjercicio.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaPeriodo.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            // Error icons sit on the left of each editor with 2 pixels of padding, between the
            // label and the field.
            this.objErrorProviderEjercicio.SetIconAlignment( this.objZalvovexTextEditorEjercicio, ErrorIconAlignment.MiddleLeft );
            this.objErrorProviderEjercicio.SetIconPadding( this.objZalvovexTextEditorEjercicio, 2 );
            this.objErrorProviderPeriodo.SetIconAlignment( this.objZalvovexTextEditorPeriodo, ErrorIconAlignment.MiddleLeft );
            this.objErrorProviderPeriodo.SetIconPadding( this.objZalvovexTextEditorPeriodo, 2 );
        }
        #endregion InitializeForm()

        #region IsEjercicioCorrecto
        /// <summary>
        /// Comprueba que el ejercicio es correcto
        /// </summary>
        /// <param name="objTransaccion">Transaccion</param>
        /// <returns>True-> Correcto; False-> No correcto</returns>
        private bool IsEjercicioCorrecto( BBDD objTransaccion )
        {
            // Empty or whitespace-only input fails here before any database query.
            if ( this.objZalvovexTextEditorEjercicio.Text.Trim().Equals( "" ) )
            {
                this.objErrorProviderEjercicio.SetError( this.objZalvovexTextEditorEjercicio, "Debe introducir un ejercicio" );
                return false;
            }
            // The existence check runs inside the caller's transaction on the trimmed text.
            if ( !Ejercicio.Existe( this.objZalvovexTextEditorEjercicio.Text.Trim(), objTransaccion ) )
            {
                this.objErrorProviderEjercicio.SetError( this.objZalvovexTextEditorEjercicio, "No existe ese ejercicio para la empresa actual" );
                return false;
            }
            return true;
        }
        #endregion IsEjercicioCorrecto

        #region IsPeriodoCorrecto
        /// <summary>
        /// Comprueba que el periodo es correcto
        /// </summary>
        /// <param name="objTransaccion">Transaccion</param>
        /// <returns>True-> Correcto; False-> No correcto</returns>
        private bool IsPeriodoCorrecto( BBDD objTransaccion )
        {
            // An empty period is not an error: the user is asked to confirm unlocking the whole
            // exercise.
            if ( this.objZalvovexTextEditorPeriodo.Text.Trim().Equals( "" ) )
            {
                // Yes makes an empty period valid; No returns false without setting an error icon,
                // so the click ends silently.
                if ( ZalvovexMessageBox.Show( "Si no introduce periodo se desbloqueara el IVA de todos los periodos pertenecientes al ejercicio (si dicho ejercicio tiene periodos)\n¿Desea continuar?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information ).Equals( DialogResult.Yes ) )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // The period is checked only together with its exercise; both values are trimmed to
            // match what the click handler later uses.
            if ( !DeIvaIrp.ExistePeriodo( this.objZalvovexTextEditorEjercicio.Text.Trim(), this.objZalvovexTextEditorPeriodo.Text.Trim(), objTransaccion ) )
            {
                this.objErrorProviderPeriodo.SetError( this.objZalvovexTextEditorPeriodo, "No existe ese periodo para ese ejercicio" );
                return false;
            }
            return true;
        }
        #endregion IsPeriodoCorrecto

        #region setScreenId()
        /// <summary>
        /// Puntero para la redirección
        /// </summary>
        public void setScreenId()
        {
            // Group "04" and screen "0400107"; the ScreenId's string form is appended to the
            // window title.
            ScreenId objScreenId= new ScreenId( "04", "0400107" );
            this.Text += objScreenId;
        }
        #endregion setScreenId()

        #endregion Métodos
    }
}

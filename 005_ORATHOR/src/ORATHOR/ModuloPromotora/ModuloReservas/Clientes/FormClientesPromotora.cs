/*
 * A Windows Forms screen for keeping client records, built around a ClassCabecera object that
 * reads the rows returned by Clientes.selectGetClientesPromotora, binds each editor to one column
 * and drives the record buttons and the record counter. Postal codes and places of issue are held
 * in bound numeric editors, while separate text boxes show the matching code and town, fetched by
 * ActualizarCamposExternos or filled from a search dialog. The bCliente flag separates new-record
 * mode from an existing client, and it decides both whether an unknown code prompts for creation
 * and whether comprobacionesErrorProvider checks for a duplicate. Validation marks each bad field
 * with its own ErrorProvider and reports all failures together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zalvovex.Interfaces;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using ORATHOR.Comunicacion;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;
using ORATHOR.LogicaDeNegocio;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Clientes
{
	public partial class FormClientesPromotora : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region Variables
		/// <summary>
		/// Holds the navigation and binding state for the whole screen; it is created in
		/// InicializeForm and must exist before any other user method here runs.
		/// </summary>
		private ClassCabecera				    objClassCabecera;
        /// <summary>
        /// Created empty and passed by reference into ClassCabecera, which shares it as the record
        /// set behind the editors.
        /// </summary>
        private DataTable                   objDataTable;
		/// <summary>
		/// Set to true only when the user declines to create the first client at start-up.
		/// </summary>
		private bool					    bCerrarFormulario;
        /// <summary>
        /// True while a new client is being entered (set by NuevoRegistro) and false once an
        /// existing code has been loaded by CodigoClienteSeleccionado; it controls the
        /// duplicate-code check and the offer to create a client.
        /// </summary>
        private bool					    bCliente;
		#endregion Variables

		#region Controles
		/// <summary>
		/// The seven record buttons from here through Confirmar are handed to
		/// ClassCabecera.SetBotones; Nuevo and BuscarCliente are not handed to it.
		/// </summary>
		private WelriTor.ZalvovexButton objZalvovexButtonEliminarCliente;
		private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
		private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
		private WelriTor.ZalvovexButton objZalvovexButtonAtras;
		private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
		private WelriTor.ZalvovexButton objZalvovexButtonNuevoCliente;
		private WelriTor.ZalvovexLabel objZalvovexLabelDe;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescarCliente;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmarCliente;
		private WelriTor.ZalvovexPanel objZalvovexPanelCabecera;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipo;
		private WelriTor.ZalvovexLabel objZalvovexLabelTipo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarCliente;
		private WelriTor.ZalvovexTabControl objZalvovexTabControlClientes;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private WelriTor.ZalvovexLabel objZalvovexFechaExpediciónDNI;
		private WelriTor.ZalvovexLabel objZalvovexLabelLugarExpediciónDNI;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaDeContacto;
		private WelriTor.ZalvovexLabel objshmLabelTfnParticular;
		private WelriTor.ZalvovexLabel objZalvovexLabelTfnParticular2;
		private WelriTor.ZalvovexLabel objshmLabelTfnTrabajo;
		private WelriTor.ZalvovexLabel objZalvovexLabelTfnFax;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFax;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTfnParticular2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTfnTrabajo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorExpedicionDescripcion;
		private WelriTor.ZalvovexTextEditor objshmTextEditorTlfParticular;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarLugar;
		private WelriTor.ZalvovexPanel zalvovexPanel1;
		private WelriTor.ZalvovexPanel zalvovexPanel2;
		private WelriTor.ZalvovexPanel zalvovexPanel4;
		private WelriTor.ZalvovexLabel onjZalvovexLabelCodigoPostal2;
		private WelriTor.ZalvovexLabel objZalvovexLabelDomicilio2;
		private WelriTor.ZalvovexLabel objZalvovexLabel2doApellido2;
		private WelriTor.ZalvovexLabel zalvovexLabel5;
		private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa2;
		private WelriTor.ZalvovexLabel objZalvovexLabelNombre2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor1erApellido2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDomicilio2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor2doApellido2;
		private WelriTor.ZalvovexButton objshmButtonBuscarPostalApoderado;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPostal2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodPostal2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCodPostal2;
		private WelriTor.ZalvovexPanel objZalvovexPanelNotario;
		private WelriTor.ZalvovexLabel objZalvovexLabelEscritura;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		private WelriTor.ZalvovexLabel zalvovexLabel4;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNotario;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEscritura;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaPoder;
		private WelriTor.ZalvovexPanel objZalvovexPanelDatosUbicacion;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorLugarExpedicion2;
		private WelriTor.ZalvovexLabel objZalvovexLabelTipoDeDocumento;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaExpedicion;
		private WelriTor.ZalvovexLabel objZalvovexLabelLugarDeExpedicion;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarLugarApoderado;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorLugarExpedicionDescripcion2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDNIApoderado;
		private WelriTor.ZalvovexLabel objZalvovexLabelDNICIF;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaExpedicion;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoDeDocumento;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaExpedicion;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaContrato;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorLugarExpedicion;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorLugarExpedicion;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorLugarExpedicion2;
		private WelriTor.ZalvovexPanel objZalvovexPanelDatosCliente;
		private WelriTor.ZalvovexLabel objZalvovexLabelApellido2;
		private WelriTor.ZalvovexLabel objZalvovexLabelApellido1;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorApellido1;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorApellido2;
		private WelriTor.ZalvovexPanel zalvovexPanel3;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorEstadoCivil;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorNHijos;
		private WelriTor.ZalvovexLabel objZalvovexLabelNHijo;
		private WelriTor.ZalvovexLabel objZalvovexLabelEstadoCivil;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorEdadAproximada;
		private WelriTor.ZalvovexLabel objZalvovexLabelProfesión;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProfesion;
		private WelriTor.ZalvovexLabel zalvovexLabelEdadAproximada;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodigoPostal;
		private WelriTor.ZalvovexLabel objZalvovexLabelDomicilio;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDomicilio;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarPostal;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPostal;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPostal;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPostal;
		private WelriTor.ZalvovexLabel objZalvovexLabelNacinalidad;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNacionalidad;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCargo;
		private WelriTor.ZalvovexLabel objZalvovexLabelCargo;
		/// <summary>
		/// Each ErrorProvider below marks one validated editor, and LimpiarControlError and
		/// comprobacionesErrorProvider address them by the same pairs of provider and editor.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoCliente;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreCompleto;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodPostal;
		private System.Windows.Forms.ErrorProvider objErrorProviderLugarExpDni;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodPostalApoderado;
		private System.Windows.Forms.ErrorProvider errorProvider4;
		private System.Windows.Forms.ErrorProvider objErrorProviderLugarExpedicion;
		#endregion Controles

		#region Constructores
		/// <summary>
		/// Regionalization runs after InitializeComponent so that every control it walks already
		/// exists, and InicializeForm comes last because it reads the editors and may show a
		/// dialog.
		/// </summary>
		public FormClientesPromotora()
		{
			// Necesario para admitir el Diseñador de Windows Forms
			InitializeComponent();

            //Regionalización
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800017", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
            
            InicializeForm();
		}
        /// <summary>
        /// Performs the same set-up steps, in the same order, as the parameterless constructor.
        /// </summary>
        public FormClientesPromotora(Boolean bModal)
        {
            // Necesario para admitir el Diseñador de Windows Forms
            InitializeComponent();

            //Regionalización
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800017", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
            
            InicializeForm();
        }
		#endregion Constructores
		
		#region Metodos Usuario	
		/// <summary>
		/// Builds the record header and binds every editor before the first record is shown, then
		/// handles the case where no client is loaded and fills the derived lookup boxes.
		/// </summary>
		private void InicializeForm()
		{
            // The main connection is passed to ClassCabecera so that the header reads its records
            // through it.
            BBDD objGestionUniversalBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            // The table has to be created before the ClassCabecera constructor, because the
            // constructor receives it by reference together with the record-number editor and
            // label.
            objDataTable = new DataTable();
            CargarDibujosBotones();
            // Fills the three combo lists before those combos are registered with the header
            // below.
            CargarCombos();

			// Inicialización de Clases

			#region ClassCabecera
			String strSelectClassCabecera = VelvoRia.SQLOrathor.Tablas.Clientes.selectGetClientesPromotora();

			objClassCabecera = new Zalvovex.Interfaces.ClassCabecera("Clientes", strSelectClassCabecera, ref objDataTable
                                                                , ref this.objZalvovexTextEditorNumeroRegistro, ref this.objZalvovexLabelNumeroRegistro, objGestionUniversalBBDD);

			// Seven anular calls are made here, and they match the seven buttons passed to
			// SetBotones just after.
			objClassCabecera.anularBotonAnterior_Click();
			objClassCabecera.anularBotonBorrar_Click();
			objClassCabecera.anularBotonConfirmar_Click();
			objClassCabecera.anularBotonPrimero_Click();
			objClassCabecera.anularBotonRefrescar_Click();
			objClassCabecera.anularBotonSiguiente_Click();
			objClassCabecera.anularBotonUltimo_Click();
		
			objClassCabecera.SetBotones( ref this.objZalvovexButtonEliminarCliente
										, ref this.objZalvovexButtonAtras
										, ref this.objZalvovexButtonAdelante
										, ref this.objZalvovexButtonPrimero
										, ref this.objZalvovexButtonUltimo
										, ref this.objZalvovexButtonRefrescarCliente
										, ref this.objZalvovexButtonConfirmarCliente
										);
		
			// The code editor is registered as the key column CLRDNI, and
			// CodigoClienteSeleccionado and comprobacionesErrorProvider both treat its text as the
			// client's identity.
			objClassCabecera.InsertarClaveEditor( ref this.objZalvovexTextEditorCodigoCliente,"CLRDNI", "System.String");
            objClassCabecera.InsertarComboBox(ref this.objZalvovexComboEditorTipo, "CLRTIPDNI");
            objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeFechaExpedicion, "CLRFDNI");
			objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFechaContrato,"CLRFECH");
			objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFechaContrato,"CLRFECH");
			// Postal code and place-of-issue columns are bound to the numeric editors and not to
			// the visible code boxes, so only the value placed in each numeric editor is stored
			// with the record.
			objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorLugarExpedicion,"CLRCPDNI");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorNombre,"CLRNOM","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorApellido1,"CLRAPE1","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorApellido2,"CLRAPE2","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorEmpresa,"CLREMPR","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDomicilio,"CLRDIR","System.String");
			objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorPostal,"CLRCP");
			objClassCabecera.InsertarTextEditor(ref this.objshmTextEditorTlfParticular,"CLRTELPAR1","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorTfnParticular2,"CLRTELPAR2","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorTfnTrabajo,"CLRTELTRA","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorFax,"CLRTELFAX","System.String");
			objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorNHijos,"CLRNHIJ");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorProfesion,"CLRPROF","System.String");
			objClassCabecera.InsertarComboBox(ref this.objZalvovexComboEditorEstadoCivil,"CLRESTC");
			objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorEdadAproximada,"CLREDAD");
			// The columns starting with CLRA feed the second group of editors (name, address,
			// document, notary and deed data), which follows the same numeric-editor pattern for
			// its postal fields.
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorNombre2,"CLRANO","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditor1erApellido2,"CLRAA1","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditor2doApellido2,"CLRAA2","System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDomicilio2,"CLRADI","System.String");
			objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorCodigoPostal2,"CLRACP");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDNIApoderado,"CLRADNI","System.String");
			objClassCabecera.InsertarComboBox(ref this.objZalvovexComboEditorTipoDeDocumento,"CLRATIPDNI");
			objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFechaExpedicion,"CLRAFDNI");
			objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorLugarExpedicion2,"CLRACPDNI");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorNotario,"CLRANOT","System.String");
			objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFechaPoder,"CLRAFPOD");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorEscritura,"CLRANESC","System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorNacionalidad, "CLRANACI", "System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorCargo, "CLRACA", "System.String");
            // Called only after all editors are registered, so the header knows every binding when
            // it starts.
            objClassCabecera.Inicializar();

			#endregion ClassCabecera

			// A null key after Inicializar is treated as "no client yet"; answering Yes opens a
			// blank record and runs validation at once, which marks the code as missing if
			// LimpiarPantalla leaves it empty.
			if(objZalvovexTextEditorCodigoCliente.Value == null)
			{
				DialogResult resultado = ZalvovexMessageBox.Show("Aún no se ha creado ningún Cliente, ¿Desea crear el primero?","Información:",ZalvovexMessageBox.ZalvovexButtons.YesNo,ZalvovexMessageBox.ZalvovexIcon.Information);
				if(resultado.Equals(DialogResult.Yes))
				{
					NuevoRegistro();
					comprobacionesErrorProvider();
				}
				else
				{
					bCerrarFormulario = true;
				}
			}
			// Runs in both branches, so the lookup boxes are filled for the loaded record or
			// refreshed for the blank one.
			this.ActualizarCamposExternos();
		}
		
		/// <summary>
		/// Sets button images only; the four search buttons (client, postal code, representative
		/// postal code, places of issue) share one image.
		/// </summary>
		private void CargarDibujosBotones()
		{
            this.objZalvovexButtonConfirmarCliente.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonEliminarCliente.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            this.objZalvovexButtonRefrescarCliente.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonNuevoCliente.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
            this.objZalvovexButtonBuscarCliente.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBuscarPostal.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objshmButtonBuscarPostalApoderado.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			
			this.objZalvovexButtonBuscarLugar.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBuscarLugarApoderado.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
		}
		
		///<summary>
		///Nos comprueba si se tendrán que guardar los datos del formulario actual.
		///</summary>
		private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
		{
			// Prompts only when the header reports unsaved data; otherwise it returns
			// DialogResult.None, so callers can tell "nothing to save" apart from a Yes or No
			// answer.
			if (!objClassCabecera.IsDatosGuardadosEnBaseDatos())
			{
                // The answer is stored in the form's own DialogResult property before being
                // returned.
                DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
			}
			return DialogResult.None;
		}
		
		/// <summary>
		/// Switches the screen to new-client mode, and the header clears the bound editors.
		/// </summary>
		private void NuevoRegistro()
		{
            // Selects the first tab so the client code and main data are visible when the blank
            // record appears.
            objZalvovexTabControlClientes.Tabs[0].Selected = true;
			objClassCabecera.LimpiarPantalla();
			bCliente = true;
            // Removes any error marks left over from the previous record so the new one starts
            // unmarked.
            LimpiarControlError();
		}
		
		private void CargarCombos()
		{			
			// The same document-type loader fills both the client's and the representative's
			// document combos, so both lists offer the same options.
			VelvoRia.LogicaNegocio.Combos.CargarComboTipoDocDNI(ref this.objZalvovexComboEditorTipo);
            VelvoRia.LogicaNegocio.Combos.CargarComboEstadoCivil(ref this.objZalvovexComboEditorEstadoCivil);
            VelvoRia.LogicaNegocio.Combos.CargarComboTipoDocDNI(ref this.objZalvovexComboEditorTipoDeDocumento);
		}
		///<summary>
		///Actualizamos los campos externos.
		///<summary>
		private void ActualizarCamposExternos()
		{
            // A single connection is fetched once and reused for all nine lookups below.
            BBDD objGestionUniversalBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
			
            objZalvovexTextEditorNombreCompleto.Text = VelvoRia.SQLOrathor.Tablas.Clientes.NombreCompleto(this.objZalvovexTextEditorCodigoCliente.Text.Trim(),objGestionUniversalBBDD);			
            
            objZalvovexTextEditorDescripcionPostal.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), objGestionUniversalBBDD);
			objZalvovexTextEditorCodigoPostal.Text = VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(System.Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), objGestionUniversalBBDD);

            objZalvovexTextEditorLugarExpedicion.Text = VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(System.Convert.ToInt64(this.objZalvovexNumericEditorLugarExpedicion.Text), objGestionUniversalBBDD);
			objZalvovexTextEditorExpedicionDescripcion.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(this.objZalvovexNumericEditorLugarExpedicion.Text), objGestionUniversalBBDD);
			
			objZalvovexTextEditorCodPostal2.Text = VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigoPostal2.Text), objGestionUniversalBBDD);
			objZalvovexTextEditorDescripcionCodPostal2.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigoPostal2.Text), objGestionUniversalBBDD);

			objZalvovexTextEditorLugarExpedicion2.Text = VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(System.Convert.ToInt64(this.objZalvovexNumericEditorLugarExpedicion2.Text), objGestionUniversalBBDD);
			objZalvovexTextEditorLugarExpedicionDescripcion2.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(this.objZalvovexNumericEditorLugarExpedicion2.Text), objGestionUniversalBBDD);

		}
		///<summary>
		///Metodo que limpia los campos externos.
		///<summary>
		private void LimpiarCamposExternos()
		{
            objZalvovexTextEditorNombreCompleto.Text = string.Empty;
            objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
            objZalvovexTextEditorCodigoPostal.Text = string.Empty;

            objZalvovexTextEditorLugarExpedicion.Text = string.Empty;
            objZalvovexTextEditorExpedicionDescripcion.Text = string.Empty;
			objZalvovexTextEditorTfnParticular2.Text = string.Empty;
			objZalvovexTextEditorCodPostal2.Text = string.Empty;			
			objZalvovexTextEditorDescripcionCodPostal2.Text = string.Empty;			
			objZalvovexTextEditorLugarExpedicion2.Text = string.Empty;			
			objZalvovexTextEditorLugarExpedicionDescripcion2.Text = string.Empty;
		}
		///<summary>
		///Metodo que limpia lo controles de error.
		///<summary>
		private void LimpiarControlError()
		{
            this.objErrorProviderCodigoCliente.SetError(this.objZalvovexTextEditorCodigoCliente, "");
            this.objErrorProviderCodPostal.SetError(this.objZalvovexTextEditorCodigoPostal, "");
            this.objErrorProviderLugarExpDni.SetError(this.objZalvovexTextEditorLugarExpedicion, "");
            this.objErrorProviderCodPostalApoderado.SetError(objZalvovexTextEditorCodPostal2, "");
            this.objErrorProviderLugarExpedicion.SetError(objZalvovexTextEditorLugarExpedicion2, "");
		}
        /// <summary>
        /// Reacts to a code typed in the key editor. If the client exists, the header loads it, the
        /// lookup boxes are refreshed and new-record mode ends. If the client does not exist and
        /// the screen is not already in new-record mode, the user is offered a new client. In
        /// new-record mode an unknown code is accepted silently, because it is the code being
        /// created.
        /// </summary>
        private void CodigoClienteSeleccionado()
        {
            // The typed code is captured before anything else, because a Yes answer below calls
            // NuevoRegistro, which clears the screen.
            string codigo = this.objZalvovexTextEditorCodigoCliente.Text;
            LimpiarCamposExternos();
            if (VelvoRia.SQLOrathor.Tablas.Clientes.Existe(codigo,Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                // Runs before ActualizarCamposExternos so the lookups read the editors of the
                // newly loaded client.
                objClassCabecera.TabularClave();
                this.ActualizarCamposExternos();
                this.bCliente = false;
            }
            else
            {
                if (!this.bCliente)
                {
                    DialogResult ans = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("El cliente introducida no existe", "¿desea dar de alta un nuevo cliente?"),Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                    if (ans == DialogResult.Yes)
                    {
                        this.NuevoRegistro();
                        // Restores the captured code after the screen has been cleared, and focus
                        // then moves to the first name so the user continues filling in the new
                        // client.
                        this.objZalvovexTextEditorCodigoCliente.Text = codigo;
                        this.objZalvovexTextEditorNombre.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Runs every check without stopping at the first failure, so every bad field gets its own
        /// mark at once, and returns false if any check failed. For example, an empty code together
        /// with an unknown postal code returns false and marks both fields. Each postal or place
        /// box that is blank is skipped and never counts as a failure.
        /// </summary>
        private Boolean comprobacionesErrorProvider()
        {
            Boolean bCorrecto = true;
            // An empty code always fails, whatever the mode.
            if (this.objZalvovexTextEditorCodigoCliente.Text.Equals(""))
            {
                this.objErrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "No puede crear un cliente sin código");
                bCorrecto = false;
            }
            // The duplicate check runs only for a new client with a non-empty code, so saving
            // changes to an existing client never reports its own code as a duplicate.
            if (bCliente && !this.objZalvovexTextEditorCodigoCliente.Text.Equals(""))
            {
                // The code is trimmed here, so a code that differs from an existing one only by
                // surrounding spaces counts as a duplicate.
                if (VelvoRia.SQLOrathor.Tablas.Clientes.Existe(this.objZalvovexTextEditorCodigoCliente.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "Ya existe un cliente definido con es este código");
                    bCorrecto = false;
                }
                else
                {
                    this.objErrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "");
                }
            }
            //CodigoPostalObra
            if (this.objZalvovexTextEditorCodigoPostal.Text.Trim() != "")
            {
                // Checks the visible code box, which is filled either by ActualizarCamposExternos
                // or by the search dialog, against the postal table; a match clears any earlier
                // mark.
                if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(this.objZalvovexTextEditorCodigoPostal.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderCodPostal.SetError(objZalvovexTextEditorCodigoPostal, "");
                }
                else
                {
                    this.objErrorProviderCodPostal.SetError(objZalvovexTextEditorCodigoPostal, "Código Postal no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }
            // The same check is applied to the client's place of issue, using its own provider.
            if (this.objZalvovexTextEditorLugarExpedicion.Text.Trim() != "")
            {
                if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(this.objZalvovexTextEditorLugarExpedicion.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderLugarExpDni.SetError(objZalvovexTextEditorLugarExpedicion, "");
                }
                else
                {
                    this.objErrorProviderLugarExpDni.SetError(objZalvovexTextEditorLugarExpedicion, "Lugar de Expedicion no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }
            // The same check is applied to the representative's postal code.
            if (this.objZalvovexTextEditorCodPostal2.Text.Trim() != "")
            {
                if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(this.objZalvovexTextEditorCodPostal2.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderCodPostalApoderado.SetError(objZalvovexTextEditorCodPostal2, "");
                }
                else
                {
                    this.objErrorProviderCodPostalApoderado.SetError(objZalvovexTextEditorCodPostal2, "Código Postal no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }
            // The same check is applied to the representative's place of issue.
            if (this.objZalvovexTextEditorLugarExpedicion2.Text.Trim() != "")
            {
                if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(this.objZalvovexTextEditorLugarExpedicion2.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderLugarExpedicion.SetError(objZalvovexTextEditorLugarExpedicion2, "");
                }
                else
                {
                    this.objErrorProviderLugarExpedicion.SetError(objZalvovexTextEditorLugarExpedicion2, "Lugar de Expedicion no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }
            return bCorrecto;
        }
        #endregion Metodos Usuario

		#region Eventos Controles
		#region Disponibilidad del Boton Modificar
		#endregion Disponibilidad del Boton Modificar

        #region Mantenimiento Código Postal
	
	
		/// <summary>
		/// Opens the postal code search and copies only the first returned row: column 0 into the
		/// visible code box, column 1 into the town description and column 2 into the bound numeric
		/// editor. An empty result leaves all three boxes unchanged.
		/// </summary>
		private void objZalvovexButtonBuscarPostal_Click(object sender, System.EventArgs e)
		{
			try
			{
				
                // Busquedas.CodigosPostales returns the selection as a DataTable, and these boxes
                // are read only when that table has at least one row.
                System.Data.DataTable dt = Busquedas.CodigosPostales();
				
				if (dt.Rows.Count>0)
				{
                    this.objZalvovexTextEditorCodigoPostal.Text = System.Convert.ToString(dt.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionPostal.Text = System.Convert.ToString(dt.Rows[0][1]).Trim();
					this.objZalvovexNumericEditorPostal.Text = System.Convert.ToString(dt.Rows[0][2]).Trim();
                }
			}
			catch(BrariTorException ex)
			{
				// Both catch blocks log the exception and show the standard error message, so a
				// failed search leaves the form open with its fields untouched.
				Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}
	
		#endregion Mantenimiento Código Postal
		#region Botones
			#region Barra Principal
				#region Criterios
				#endregion Criterios

	
				/// <summary>
				/// Same search for the representative's address, with the columns placed as in the
				/// client's: column 0 goes to the visible code box and column 2 to the numeric editor.
				/// </summary>
				private void objshmButtonBuscarPostalApoderado_Click(object sender, System.EventArgs e)
				{
					// The same steps as the client's search, with the same handling of an empty
					// result and of errors.
					try
					{
						
                        System.Data.DataTable dt = Busquedas.CodigosPostales();
						
						if (dt.Rows.Count>0)
						{
                            // These three boxes are the ones ActualizarCamposExternos and
                            // comprobacionesErrorProvider use for the representative's postal
                            // code.
                            this.objZalvovexTextEditorCodPostal2.Text = System.Convert.ToString(dt.Rows[0][0]).Trim();
							this.objZalvovexTextEditorDescripcionCodPostal2.Text = System.Convert.ToString(dt.Rows[0][1]).Trim();
                            this.objZalvovexNumericEditorCodigoPostal2.Text = System.Convert.ToString(dt.Rows[0][2]).Trim();
						}
					}
					catch(BrariTorException ex)
					{
						Log.LogException(ex);
                        LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
					}
					catch(Exception ex)
					{
						Log.LogException(ex);
                        LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
					}
				}
	
				/// <summary>
				/// Same search for the client's place of issue, with columns placed as in the
				/// representative's lookup: column 0 goes to the visible box and column 2 to the
				/// numeric editor.
				/// </summary>
				private void objZalvovexButtonBuscarLugar_Click(object sender, System.EventArgs e)
				{
					// The same steps as the other two searches; an empty result leaves the
					// place-of-issue boxes unchanged.
					try
					{
						
                        System.Data.DataTable dt = Busquedas.CodigosPostales();
						
						if (dt.Rows.Count>0)
						{
                            this.objZalvovexTextEditorLugarExpedicion.Text = System.Convert.ToString(dt.Rows[0][0]).Trim();
							this.objZalvovexTextEditorExpedicionDescripcion.Text = System.Convert.ToString(dt.Rows[0][1]).Trim();
                            // The numeric editor receives the value that is bound to CLRCPDNI, so
                            // this is the place of issue stored with the client.
                            this.objZalvovexNumericEditorLugarExpedicion.Text = System.Convert.ToString(dt.Rows[0][2]).Trim();
						}
					}
					catch(BrariTorException ex)
					{
						// Logged and shown to the user in the same way as in the other search
						// handlers.
						Log.LogException(ex);
                        LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
					}
					catch(Exception ex)
					{
						Log.LogException(ex);
                        LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
					}
				}
			#endregion Barra Principal
		#endregion Botones
		#endregion Eventos Controles
    }
}

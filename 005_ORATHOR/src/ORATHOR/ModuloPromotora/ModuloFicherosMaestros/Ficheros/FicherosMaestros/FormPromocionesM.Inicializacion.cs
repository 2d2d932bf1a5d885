/*
 * Builds the promotions maintenance form: both constructors localize the controls, store the two
 * permission flags, set bTodas from UserSG2.ExistePromo and then call
 * InicializeTabPromocionesPrincipal. That method wires the header: it creates the architect grid
 * helper first, because ClassCabecera receives it together with the shared architect DataSet by
 * reference. It then binds each header editor to a column, and calls Inicializar once all bindings
 * exist. After that, the statistics tab and the secondary grids read the trimmed text of the key
 * editor and run their own queries filtered by that promotion code. The header object and grid
 * helpers stay in fields so the rest of the partial class can use them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WelriTor;
using ORATHOR.Comunicacion;
using IxraRex;
using Zalvovex.Interfaces;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia;
using Zalvovex.WinForms;
using Infragistics.Win.UltraWinGrid;


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormPromocionesM : Form, IScreenId
    {
        #region Atributos

        #region Atributos de Cabecera

        /// <summary>
        /// These four navigation buttons, along with the delete, refresh and confirm buttons below,
        /// are handed by reference to objClassCabecera.SetBotones; the new-promotion button is not
        /// passed there.
        /// </summary>
        private ZalvovexButton objZalvovexButtonUltimo;
        private ZalvovexButton objZalvovexButtonAdelante;
        private ZalvovexButton objZalvovexButtonAtras;
        private ZalvovexButton objZalvovexButtonPrimero;

        /// <summary>
        /// Editor and label passed by reference into the ClassCabecera constructor, which receives
        /// them together with the header queries.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private ZalvovexLabel objZalvovexLabelNumeroRegistro;

        /// <summary>
        /// When bPermitirCambios is false, the new, confirm and delete buttons, together with
        /// objZalvovexButtonDistribGastos, are disabled before any data is loaded.
        /// </summary>
        private ZalvovexButton objZalvovexButtonEliminarPromocion;
        private ZalvovexButton objZalvovexButtonNuevaPromocion;
        private ZalvovexButton objZalvovexButtonRefrescarPromocion;
        private ZalvovexButton objZalvovexButtonConfirmarPromocion;

		/// <summary>
		/// Key editor bound to PromCod through InsertarClaveEditor; its trimmed text is the
		/// promotion code used by the statistics and every secondary-tab query.
		/// </summary>
		private ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
		private ZalvovexComboEditor objZalvovexComboEditorTipo;

		private ZalvovexTextEditor objZalvovexTextEditorDatosObra;

		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaCalProv;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaLiqObra;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaFinObra;

		private ZalvovexTextEditor objZalvovexTextEditorNumExoCalProv;
		private ZalvovexTextEditor objZalvovexTextEditorPoliza;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaEntrega;

		private ZalvovexTextEditor objZalvovexTextEditorPrestamo;
		private ZalvovexTextEditor objZalvovexTextEditorAgencia;
		private ZalvovexTextEditor objZalvovexTextEditorBanco;
		private ZalvovexTextEditor objZalvovexTextEditorFase;
		private ZalvovexTextEditor objZalvovexTextEditorZona;

		private ZalvovexTextEditor objZalvovexTextEditorDireccion;
		private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
		private ZalvovexNumericEditor objZalvovexNumericEditorInteres;

		/// <summary>
		/// Grid wrapped by objZalvovexGridClassArquitectos, which is passed to ClassCabecera and
		/// shares its DataSet with the header.
		/// </summary>
		private ZalvovexWinGrid objZalvovexWinGridAquitectos;

		private System.ComponentModel.IContainer components = null;
	
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioGaraje;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioTrastero;
		private ZalvovexNumericEditor objZalvovexNumericEditorPostal;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			// Standard dispose pattern: designer components are released only on an explicit
			// dispose, never from the finalizer path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Counts and totals filled only by InicializeTabEstadisticos; none is bound through
        /// objClassCabecera, so they are display values computed from Producto, not header columns.
        /// </summary>
        private ZalvovexNumericEditor objZalvovexNumericEditorTotalPromocion;
		private ZalvovexNumericEditor objZalvovexNumericEditorTotalChalets;
		private ZalvovexNumericEditor objZalvovexNumericEditorTotalOficinas;
		private ZalvovexNumericEditor objZalvovexNumericEditorTotalGarajes;
		private ZalvovexNumericEditor objZalvovexNumericEditorTotalTrasteros;
		private ZalvovexNumericEditor objZalvovexNumericEditorTotalViviendas;
		private ZalvovexNumericEditor objZalvovexNumericEditorNumeroChalets;
		private ZalvovexNumericEditor objZalvovexNumericEditorNumeroOficinas;
		private ZalvovexNumericEditor objZalvovexNumericEditorNumeroGarajes;
		private ZalvovexNumericEditor objZalvovexNumericEditorNumeroTrasteros;
		private ZalvovexNumericEditor objZalvovexNumericEditorNumeroVivienda;

		private ZalvovexNumericEditor objZalvovexNumericEditorTotalLocales;
		private ZalvovexNumericEditor objZalvovexNumericEditorNumeroLocales;

		private ZalvovexCheckEditor objZalvovexCheckEditorLlega;
		private ZalvovexTextEditor objZalvovexTextEditorLecturaPromocion;

		private ZalvovexTextEditor objZalvovexTextEditorNombreConstructora;
		private ZalvovexTextEditor objZalvovexTextEditorDireccionConstructora;

		private ZalvovexNumericEditor objZalvovexNumericEditorPostalNotario;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
		private ZalvovexTextEditor objZalvovexTextEditorNumeroProtocolo;

		private ZalvovexTextEditor objZalvovexTextEditorLade;
		private ZalvovexTextEditor objZalvovexTextEditorPertenecia;
		private ZalvovexTextEditor objZalvovexTextEditorSistema;
		private ZalvovexTextEditor objZalvovexTextEditorParcela;
		private ZalvovexTextEditor objZalvovexTextEditorArchivo;

        private ZalvovexTextEditor objZalvovexTextEditorTelefonoNotaria;
		private ZalvovexTextEditor objZalvovexTextEditorDireccionNotaria;
		private ZalvovexTextEditor objZalvovexTextEditorDomiciliacion;

		private ZalvovexTextEditor objZalvovexTextEditorPersonaContacto;
		private ZalvovexTextEditor objZalvovexTextEditorNotaria;
		private ZalvovexTextEditor objZalvovexTextEditorPoblacionJudicial;
		private ZalvovexTextEditor objZalvovexTextEditorNombreNotario;
		private ZalvovexNumericEditor objZalvovexNumericEditorPostalNotaria;

		private ZalvovexWinGrid objZalvovexWinGridConstructivos;
		private ZalvovexWinGrid objZalvovexWinGridFechaEntrega;

		/// <summary>
		/// Reset to false in both constructors.
		/// </summary>
		private bool bPromocion = false;
		
        /// <summary>
        /// Created on demand by GetCore rather than in the constructors.
        /// </summary>
        private VelvoRia.Core.ICore objCore;
 
		/// <summary>
		/// Header controller plus the grid helpers; the helpers are rebuilt each time their tab
		/// initializer runs.
		/// </summary>
		private ClassCabecera objClassCabecera;
		private ZalvovexGridClass objZalvovexGridClassArquitectos;
		private ZalvovexGridSoloClass objZalvovexGridSoloClassResponsable;
		private ZalvovexGridSoloClass objZalvovexGridSoloClassFechaEntrega;
		private ZalvovexGridSoloClass objZalvovexGridSoloClassConstructivos;

        #endregion Atributos de Cabecera
		
		/// <summary>
		/// Bound to the header through InsertarComboBox and filled from lookup tables through
		/// ComboClass in InicializeTabPromocionesPrincipal.
		/// </summary>
		private ZalvovexComboEditor objZalvovexComboEditorParroquia;
		private ZalvovexComboEditor objZalvovexComboEditorBarrio;
		private ZalvovexComboEditor objZalvovexComboEditorPlusvalia;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaRecepcion;

		/// <summary>
		/// Both copied from constructor arguments; bPermitirCambios gates the editing buttons in
		/// InicializeTabPromocionesPrincipal.
		/// </summary>
		private bool bPermitirCambios;         
		private bool bVerDatosConfidenciales;
		private ZalvovexTextEditor objZalvovexTextEditorTelefono;
 
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaInicio;

		private ZalvovexTextEditor objZalvovexTextEditorAseguradora;
        private ZalvovexButton objZalvovexButtonDistribGastos;
		private ZalvovexNumericEditor objZalvovexNumericEditorPorcentajeMulta;
		private ZalvovexWinGrid objZalvovexWinGridResponsables; 

        /// <summary>
        /// The initial true is always overwritten by both constructors with the result of
        /// UserSG2.ExistePromo before any query is built.
        /// </summary>
        private bool bTodas = true;
		
        /// <summary>
        /// Lazy accessor: the first call creates the core through CoreFactory and later calls
        /// return the same instance.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
		{
			if (objCore == null) { objCore = VelvoRia.Core.CoreFactory.createCore(); }
			return objCore;
		}

		#endregion Atributos

		#region Constructor

		/// <summary>
		/// Opens the form on whatever record the header lands on after Inicializar; no promotion
		/// code is forced.
		/// </summary>
		public FormPromocionesM(bool bPermitirCambios, bool bVerDatosConfidenciales)
		{
			InitializeComponent();

			// Localizes every control under this form, using the user's language, before the flags
			// are stored and the data is loaded.
			Regionalizar.recorrerControles(this, "0800007", DatosUser.Idioma);
            setScreenId();

			this.bPermitirCambios = bPermitirCambios;
			this.bVerDatosConfidenciales = bVerDatosConfidenciales;

			bPromocion = false;
           
			// When true, the header queries get an empty string instead of the user name, as
			// traced in InicializeTabPromocionesPrincipal.
			bTodas = UserSG2.ExistePromo(DatosUserGeneral.Nombre, BBDDOrathor.GetConexionPrincipal());
			
			InicializeTabPromocionesPrincipal();                 
		}

		/// <summary>
		/// Opens the form on a given promotion: the full initialization runs first, and then the
		/// code is written into the key editor.
		/// </summary>
		public FormPromocionesM(bool bPermitirCambios, bool bVerDatosConfidenciales, string sCodigoPromocion)
		{
			InitializeComponent();

			Regionalizar.recorrerControles(this, "0800007", DatosUser.Idioma);
            setScreenId();

			this.bPermitirCambios = bPermitirCambios;
			this.bVerDatosConfidenciales = bVerDatosConfidenciales;

			bPromocion = false;
			
			bTodas = UserSG2.ExistePromo(DatosUserGeneral.Nombre, Comunicacion.BBDDOrathor.GetConexionPrincipal());
		
			InicializeTabPromocionesPrincipal();                 
			// Has to come after InicializeTabPromocionesPrincipal, because objClassCabecera is
			// only created there and would be null on the next line otherwise.
			objZalvovexTextEditorCodigoPromocion.Text = sCodigoPromocion;
			objClassCabecera.TabularClave();
            ActualizarCamposExternos();
		}

		#endregion Constructor

		#region Metodos de Inicializacion

		/// <summary>
		/// Binds the header, navigation and architect grid, then loads the dependent tabs; every
		/// later step relies on the order kept here.
		/// </summary>
		private void InicializeTabPromocionesPrincipal()
        {   
			if (!bPermitirCambios)
			{
				objZalvovexButtonNuevaPromocion.Enabled = false;
				objZalvovexButtonConfirmarPromocion.Enabled = false;
				objZalvovexButtonEliminarPromocion.Enabled = false;
                objZalvovexButtonDistribGastos.Enabled = false;
            }
			
			// This one connection is shared by the architect grid helper and ClassCabecera; the
			// combos and the statistics fetch their own connection per call.
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			
			// Images, combo contents and the check editor are prepared before ClassCabecera binds
			// these controls to columns.
			CargarDibujosBotones();
			CargarCombos();
			CargarCheckEditor();

			InicializarErrorProvider();

			string sSQL = String.Empty;
			string sSQL1 = String.Empty;

			// Both the Promocio query and the EmPmPri query get the same filter: an empty string
			// when bTodas is true, otherwise DatosUserGeneral.Nombre.
			if (bTodas)
			{
				sSQL = Promocio.SelectPromocion(string.Empty);
				sSQL1 = EmPmPri.Select(string.Empty);
			}
			else
			{
				sSQL = Promocio.SelectPromocion(DatosUserGeneral.Nombre);
				sSQL1 = EmPmPri.Select(DatosUserGeneral.Nombre);
			}

			// Both are empty at this point; they are passed by reference to ClassCabecera, and
			// dataSetArquitecto is also passed to the architect grid helper, so both work on the
			// same DataSet.
			System.Data.DataTable dataTableClave = new System.Data.DataTable();

			System.Data.DataSet dataSetArquitecto = new System.Data.DataSet();

            // The architect grid is tied to the EmPmPri table and the shared DataSet; its events
            // are set up before its columns are added.
            objZalvovexGridClassArquitectos = new ZalvovexGridClass(ref objZalvovexWinGridAquitectos, ref dataSetArquitecto, false, objBBDD, new string[] { "EmPmPri" });
            objZalvovexGridClassArquitectos.inicializarEventos();
			objZalvovexGridClassArquitectos.InsertarColumnaGrid("PromCod", "C. Promocion", 80, 0, 800, 4, false, true, false, "Izquierda", 0);
			objZalvovexGridClassArquitectos.InsertarColumnaGrid("PrArDNI", "DNI", 120, 50, 240, 10, false, false, true, "Izquierda", 0);
			objZalvovexGridClassArquitectos.InsertarColumnaGrid("Nombre", "Nombre", 160, 50, 240, 30, false, true, true, "Izquierda", 0);
			objZalvovexGridClassArquitectos.InsertarColumnaGrid("Apellido1", "Apellido1", 120, 50, 240, 20, false, true, true, "Izquierda", 0);
			objZalvovexGridClassArquitectos.InsertarColumnaGrid("Apellido2", "Apellido2", 120, 50, 240, 20, false, true, true, "Izquierda", 0);
			// Adds a search button to the DNI column, the one column here whose sixth flag differs
			// from the lookup columns around it.
			objZalvovexGridClassArquitectos.setBotonEditar("PrArDNI", Imagenes.GetBotonBuscarConcreto());

            // Each external column is filled from EmPmArq by matching its PROMADNI to the grid's
            // PrArDNI; the number passed (2, 3, 4) equals that column's zero-based position in the
            // insertion order above (PromCod 0, PrArDNI 1, Nombre 2, and so on).
            objZalvovexGridClassArquitectos.setColumnaExterna("Nombre", true, 2);
			ArrayList arrayListCamposEnlace1 = new ArrayList();
			ArrayList arrayListCamposEnlaceeNuevos1 = new ArrayList();
			arrayListCamposEnlace1.Add("PROMADNI");
			arrayListCamposEnlaceeNuevos1.Add("PrArDNI");
            objZalvovexGridClassArquitectos.setParametrosColExterna("Nombre", "PROMANOM", "EmPmArq", arrayListCamposEnlace1, arrayListCamposEnlaceeNuevos1);

            objZalvovexGridClassArquitectos.setColumnaExterna("Apellido1", true, 3);
            ArrayList arrayListCamposEnlace2 = new ArrayList();
			ArrayList arrayListCamposEnlaceeNuevos2 = new ArrayList();
			arrayListCamposEnlace2.Add("PROMADNI");
			arrayListCamposEnlaceeNuevos2.Add("PrArDNI");
            objZalvovexGridClassArquitectos.setParametrosColExterna("Apellido1", "PROMAAP1", "EmPmArq", arrayListCamposEnlace2, arrayListCamposEnlaceeNuevos2);

            objZalvovexGridClassArquitectos.setColumnaExterna("Apellido2", true, 4);
            ArrayList arrayListCamposEnlace3 = new ArrayList();
			ArrayList arrayListCamposEnlaceeNuevos3 = new ArrayList();
			arrayListCamposEnlace3.Add("PROMADNI");
			arrayListCamposEnlaceeNuevos3.Add("PrArDNI");
            objZalvovexGridClassArquitectos.setParametrosColExterna("Apellido2", "PROMAAP2", "EmPmArq", arrayListCamposEnlace3, arrayListCamposEnlaceeNuevos3);

			// The header controller receives the table names Promocio and EmPmPri and both
			// filtered queries, along with the shared table, DataSet, record-number controls and
			// architect grid helper.
			objClassCabecera = new ClassCabecera("Promocio", "EmPmPri", sSQL, sSQL1, ref dataTableClave, ref dataSetArquitecto, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClassArquitectos, objBBDD);
			                                                                    
			// All seven anular calls run before SetBotones hands over the buttons.
			objClassCabecera.anularBotonAnterior_Click();			
			objClassCabecera.anularBotonBorrar_Click();
			objClassCabecera.anularBotonConfirmar_Click();
			objClassCabecera.anularBotonPrimero_Click();
			objClassCabecera.anularBotonRefrescar_Click();
			objClassCabecera.anularBotonSiguiente_Click();
			objClassCabecera.anularBotonUltimo_Click();
												
			objClassCabecera.SetBotones(ref objZalvovexButtonEliminarPromocion, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante, ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo, ref objZalvovexButtonRefrescarPromocion, ref objZalvovexButtonConfirmarPromocion);

			// The key column is bound first; the other editors are each tied to one column, and
			// text editors also declare System.String as their type.
			objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorCodigoPromocion, "PromCod", "System.String");
			objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorTipo, "PromTip");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorEmpresa, "PromEmIBC", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorLecturaPromocion, "PromDen", "System.String");
			objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaInicio, "PromFec");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDireccion, "PromDir", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorTelefono, "PromTlf", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPostal, "PromCPCod");
            // The three combos are bound to their Combo columns here, before they are filled from
            // their lookup tables in the blocks below.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorParroquia, "ComboDistritoCodigo");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorBarrio, "ComboBarrioCodigo");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorPlusvalia, "ComboPlusvaliaCodigo");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorZona, "ZonCod", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorFase, "FasCod", "System.String");
			objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorLlega, "PromLL80", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorBanco, "PromBanCod", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorAgencia, "PromAgeCod", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPrestamo, "PromNPres", "System.String");
			objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorInteres, "PromInt");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorAseguradora, "PromSeg", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPoliza, "PromPol", "System.String");
			objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaRecepcion, "PromFecCre");
			objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaEntrega, "PromFecEn");
			objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaLiqObra, "PromFLOb");
			objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaCalProv, "PromFCPr");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNumExoCalProv, "PromNExCP", "System.String");
			objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaFinObra, "PromFFinO");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDatosObra, "PromDRON", "System.String");
			objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioGaraje, "PromPveG");
			objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioTrastero, "PromPveT");

            {
                // Each block scopes its own ComboClass; the combo takes its values from Codigo and
                // its display text from Descripcion in the named table.
                ComboClass objComboClass;
                objComboClass = new ComboClass(ref objZalvovexComboEditorParroquia);
                objComboClass.SetComboEditable("Net08ComboDistritos", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());
            }
            {
                ComboClass objComboClass;
                objComboClass = new ComboClass(ref objZalvovexComboEditorBarrio);
                objComboClass.SetComboEditable("Net08ComboBarrios", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());
            }
            {
                ComboClass objComboClass;
                objComboClass = new ComboClass(ref objZalvovexComboEditorPlusvalia);
                objComboClass.SetComboEditable("Net08ComboPlusvalias", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());
            }

            // These cadastral fields, like the builder, notary and penalty fields below, are still
            // bound before Inicializar, so they load with the header record.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorParcela, "PromParc", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorSistema, "PromSist", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPertenecia, "PromPer1", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorLade, "PromPer2", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorArchivo, "PromLog", "System.String");

			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNombreConstructora, "PromConNom", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDireccionConstructora, "PromConDir", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNombreNotario, "PromEPNom", "System.String");
			objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPostalNotario, "PromEPCP");
			objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFecha, "PromEPFec");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNumeroProtocolo, "PromEPNPro", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPoblacionJudicial, "PromPobJu", "System.String");

			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNotaria, "PNotNom", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPersonaContacto, "PNotPer", "System.String");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDireccionNotaria, "PNotDir", "System.String");
			objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPostalNotaria, "PNotCPC");
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorTelefonoNotaria, "PNotTlf", "System.String");				
			objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDomiciliacion, "PNotDomC", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPorcentajeMulta, "PromMulDe");

            // Must follow every Insertar call; the key editor's text is only read after this, by
            // the steps below.
            objClassCabecera.Inicializar();

			// Statistics and secondary tabs run after Inicializar, so their queries use the code
			// of the record the header now shows.
			InicializeTabEstadisticos();
            InitializeTabsSecundarios(objZalvovexTextEditorCodigoPromocion.Text.Trim());
			LlenarCabeceraLectura();
            ActualizarCamposExternos();

        }

		/// <summary>
		/// Each of the six product-type codes (V, G, T, L, O, Ch) gets one Valor and one Total
		/// call, plus one SumaTotal for the whole promotion, which makes 13 database calls that
		/// each get their own connection.
		/// </summary>
		private void InicializeTabEstadisticos()
		{
			// Taken from the key editor as loaded by Inicializar; if it is empty, the empty string
			// is passed straight to Producto.
			string sCodigo = objZalvovexTextEditorCodigoPromocion.Text.Trim();

			objZalvovexNumericEditorNumeroVivienda.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodigo, "V", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorNumeroGarajes.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodigo, "G", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorNumeroTrasteros.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodigo, "T", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorNumeroLocales.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodigo, "L", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorNumeroOficinas.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodigo, "O", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorNumeroChalets.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodigo, "Ch", BBDDOrathor.GetConexionPrincipal());

			objZalvovexNumericEditorTotalViviendas.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodigo, "V", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorTotalGarajes.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodigo, "G", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorTotalTrasteros.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodigo, "T", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorTotalLocales.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodigo, "L", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorTotalOficinas.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodigo, "O", BBDDOrathor.GetConexionPrincipal());
			objZalvovexNumericEditorTotalChalets.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodigo, "Ch", BBDDOrathor.GetConexionPrincipal());

			objZalvovexNumericEditorTotalPromocion.Value = VelvoRia.SQLOrathor.Tablas.Producto.SumaTotal(sCodigo, BBDDOrathor.GetConexionPrincipal());
		}
       

		/// <summary>
		/// Each tab initializer receives the same code and builds its own query from it.
		/// </summary>
		private void InitializeTabsSecundarios(string sCodigoPromocion)
		{
			InicializeTabResponsable(sCodigoPromocion);
            InicializeTabFechaEntrega(sCodigoPromocion);
			InicializeTabSuperficiesConstruidas(sCodigoPromocion);

            InicializeTabDireccionDefinitiva(sCodigoPromocion);
			InicializeTabSuperficiesContruidasTotales(sCodigoPromocion);

			InicializeTabCaracteristicas(sCodigoPromocion);
			InicializeTabRestricciones(sCodigoPromocion);
			InicializeTabTerminacionesExtras(sCodigoPromocion);
           				
		}
       
		/// <summary>
		/// Rebuilds the responsible-staff grid for one promotion from PROMRESP, showing the
		/// salesperson code, the role and the looked-up contact details.
		/// </summary>
		private void InicializeTabResponsable(string sCodigoPromocion)
		{
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			System.Data.DataSet dataSetResponsable = new System.Data.DataSet();
			// The code is added through TratarCadena rather than by plain concatenation, and rows
			// are ordered by rowid.
			string sSQl = "SELECT PROMCOD, COAGECOD, PROMAGECAR FROM PROMRESP WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion) + " ORDER BY rowid";

            // The grid is tied to the PROMRESP table; NOMBRE, TELEFONO and EMAIL are not in the
            // SELECT and are supplied as external columns.
            objZalvovexGridSoloClassResponsable = new ZalvovexGridSoloClass(ref objZalvovexWinGridResponsables, sSQl, ref dataSetResponsable, false, objBBDD, new string[] { "PROMRESP" });
            objZalvovexGridSoloClassResponsable.inicializarEventos();
			objZalvovexGridSoloClassResponsable.InsertarColumnaGrid("PROMCOD", "Codigo", 80, 50, 240, 4, false, true, false, "Derecha", 0);
			objZalvovexGridSoloClassResponsable.InsertarColumnaGrid("COAGECOD", "Vendedor", 80, 80, 240, 20, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClassResponsable.InsertarColumnaGrid("NOMBRE", "Nombre", 160, 50, 240, 30, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClassResponsable.InsertarColumnaGrid("TELEFONO", "Telefono", 100, 50, 240, 30, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClassResponsable.InsertarColumnaGrid("EMAIL", "E-Mail", 150, 50, 240, 30, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClassResponsable.InsertarColumnaGrid("PROMAGECAR", "Cargo", 180, 90, 250, 30, false, false, true, "Izquierda", 0);
            // Search button on COAGECOD, the column whose value drives the three lookups below.
            objZalvovexGridSoloClassResponsable.setBotonEditar("COAGECOD", Imagenes.GetBotonBuscarConcreto());

            // NOMBRE, TELEFONO and EMAIL are read from the VENDEDOR table (COAGEDEN, COAGETEL and
            // COAGEMAIL) by matching COAGECOD on both sides; their numbers 2, 3 and 4 again match
            // their insertion positions.
            objZalvovexGridSoloClassResponsable.setColumnaExterna("NOMBRE", true, 2);
			ArrayList arrayListCamposEnlace1 = new ArrayList();
			ArrayList arrayListCamposEnlaceeNuevos1 = new ArrayList();
			arrayListCamposEnlace1.Add("COAGECOD");
			arrayListCamposEnlaceeNuevos1.Add("COAGECOD");
            objZalvovexGridSoloClassResponsable.setParametrosColExterna("NOMBRE", "COAGEDEN", "VENDEDOR", arrayListCamposEnlace1, arrayListCamposEnlaceeNuevos1);

            objZalvovexGridSoloClassResponsable.setColumnaExterna("TELEFONO", true, 3);
            ArrayList arrayListCamposEnlace2 = new ArrayList();
			ArrayList arrayListCamposEnlaceeNuevos2 = new ArrayList();
			arrayListCamposEnlace2.Add("COAGECOD");
			arrayListCamposEnlaceeNuevos2.Add("COAGECOD");
            objZalvovexGridSoloClassResponsable.setParametrosColExterna("TELEFONO", "COAGETEL", "VENDEDOR", arrayListCamposEnlace2, arrayListCamposEnlaceeNuevos2);

            objZalvovexGridSoloClassResponsable.setColumnaExterna("EMAIL", true, 4);
            ArrayList arrayListCamposEnlace3 = new ArrayList();
			ArrayList arrayListCamposEnlaceeNuevos3 = new ArrayList();
			arrayListCamposEnlace3.Add("COAGECOD");
			arrayListCamposEnlaceeNuevos3.Add("COAGECOD");
            objZalvovexGridSoloClassResponsable.setParametrosColExterna("EMAIL", "COAGEMAIL", "VENDEDOR", arrayListCamposEnlace3, arrayListCamposEnlaceeNuevos3);

			// Data is loaded only after the columns and external lookups are configured, so the
			// lookups apply to the first load.
			objZalvovexGridSoloClassResponsable.RefrescarGrid();
		}

		/// <summary>
		/// Builds two grids for the promotion: the delivery-date history from FecEntrP and the
		/// construction-data lines from EmPmPri1.
		/// </summary>
		private void InicializeTabFechaEntrega(string sCodigoPromocion)
		{
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			System.Data.DataSet dataSetFechaEntrega = new System.Data.DataSet();
			string sSQL = "SELECT PromCod, FecEnt, FecMot FROM FecEntrP WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion) + " ORDER BY rowid";
            objZalvovexGridSoloClassFechaEntrega = new ZalvovexGridSoloClass(ref objZalvovexWinGridFechaEntrega, sSQL, ref dataSetFechaEntrega, false, objBBDD, new string[] { "FecEntrP" });
            // Row deletion is switched off for the delivery-date history, and this is set before
            // its events are initialized.
            objZalvovexGridSoloClassFechaEntrega.setPermitirBorradoFilas(false);
            objZalvovexGridSoloClassFechaEntrega.inicializarEventos();
			objZalvovexGridSoloClassFechaEntrega.InsertarColumnaGrid("PromCod", "Codigo", 80, 50, 240, 4, false, true, false, "Derecha", 0);
			objZalvovexGridSoloClassFechaEntrega.InsertarColumnaGrid("FecEnt", "Fecha de Entrega", 120, 90, 240, 20, false, false, true, "Derecha", 0);
			// The reason column allows up to 500 characters and is given the widest layout on this
			// form.
			objZalvovexGridSoloClassFechaEntrega.InsertarColumnaGrid("FecMot", "Motivo del Cambio", 500, 90, 700, 500, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClassFechaEntrega.RefrescarGrid();

			//constructivos
			System.Data.DataSet dataSetConstructivos = new System.Data.DataSet();
			// Unlike the other two grid queries, this one has no ORDER BY, so the row order is
			// whatever the database returns.
			string sSQL2 = "SELECT PromCod, PromLin, PromDCon FROM EmPmPri1 WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            objZalvovexGridSoloClassConstructivos = new ZalvovexGridSoloClass(ref objZalvovexWinGridConstructivos, sSQL2, ref dataSetConstructivos, false, objBBDD, new string[] { "EmPmPri1" });
            objZalvovexGridSoloClassConstructivos.inicializarEventos();
			objZalvovexGridSoloClassConstructivos.InsertarColumnaGrid("PromCod", "Codigo", 80, 80, 240, 4, false, true, false, "Derecha", 0);
			// PromLin is the only column shown here whose seventh argument is true.
			objZalvovexGridSoloClassConstructivos.InsertarColumnaGrid("PromLin", "Linea", 90, 70, 240, 3, true, false, false, "Derecha", 0);
			objZalvovexGridSoloClassConstructivos.InsertarColumnaGrid("PromDCon", "Datos Constructivos", 300, 90, 320, 60, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClassConstructivos.RefrescarGrid();
        }

        #endregion Metodos de Inicializacion
    }
}

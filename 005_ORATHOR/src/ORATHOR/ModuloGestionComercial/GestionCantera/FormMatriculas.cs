/*
 * Lets the user edit vehicle plate records in Net11Matriculas, together with the drivers linked to
 * each plate in Net11MatriculasConductores, which are shown in a grid. InitializeForm builds a
 * ZalvovexGridClass for the driver grid and a ClassCabecera that binds the header editors to
 * columns and owns the navigation, delete and confirm buttons. Each button handler calls one
 * ClassCabecera method and then ActualizarCamposExternos, which re-derives the checkboxes, enabled
 * panels and looked-up descriptions from the bound code editors. Ownership is one of three cases:
 * own vehicle (fixed-asset code), agency (numeric supplier code) or third-party owner (free text).
 * The checkbox handlers keep only one case editable, and two block flags stop code-driven checkbox
 * changes from re-entering them. ComprobacionesErrorProvider guards every save and reports
 * problems through one ErrorProvider per field.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloGestionComercial.GestionCantera
{
	/// <summary>
	/// Implements IScreenId through setScreenId, which the constructor calls to append the screen
	/// identifier to the window title.
	/// </summary>
	public class FormMatriculas : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region Atributos
		
		/// <summary>
		/// Container that owns the six ErrorProviders created in InitializeComponent; Dispose
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private WelriTor.ZalvovexLabel objZalvovexLabelMatriculaVehiculo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMatriculaVehiculo;
		private WelriTor.ZalvovexLabel objZalvovexLabelMatriculaSemiremolque;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMatriculaSemiremolque;
		private WelriTor.ZalvovexLabel objZalvovexLabelTara;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionAgencia;
		private WelriTor.ZalvovexLabel objZalvovexLabelAgencia;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoAgencia;
		private WelriTor.ZalvovexLabel objZalvovexLabelPropietario;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaAgencia;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPropietario;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridConductores;
		private WelriTor.ZalvovexButton objZalvovexButtonNuevoRegistro;
		private WelriTor.ZalvovexLabel objZalvovexLabelDe;
		private WelriTor.ZalvovexButton objZalvovexButtonNuevaLinea;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
		private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
		private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
		private WelriTor.ZalvovexButton objZalvovexButtonAtras;
		private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
		private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
		private WelriTor.ZalvovexLabel objZalvovexLabelKilos;
		
		/// <summary>
		/// One ErrorProvider per validated field. ComprobacionesErrorProvider sets or clears each
		/// of them, and ActualizarCamposExternos clears all of them except the grid one.
		/// </summary>
		private ErrorProvider objErrorProviderMatriculaVehiculo;
		private ErrorProvider objErrorProviderTara;
		private ErrorProvider objErrorProviderAgencia;
		private ErrorProvider objErrorProviderPropietario;
		private ErrorProvider objErrorProviderGridConductores;
		/// <summary>
		/// Holds the agency checkbox, the agency code, search and description controls, and the
		/// owner editor. NoCheckedVehiculoPropio enables it and CheckedVehiculoPropio disables it.
		/// </summary>
		private WelriTor.ZalvovexPanel objZalvovexPanelVehiculoAjeno;
		/// <summary>
		/// Holds the fixed-asset code, its search button, its description and the owning company.
		/// It is enabled only while the own-vehicle checkbox is checked.
		/// </summary>
		private WelriTor.ZalvovexPanel objZalvovexPanelVehiculoPropio;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoInmovilizado;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionInmovilizado;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaInmovilizado;
		private WelriTor.ZalvovexLabel objZalvovexLabelInmovilizado;
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorAgencia;
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorVehiculoPropio;
		private ErrorProvider objErrorProviderInmovilizado;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresaPropietaria;
		private WelriTor.ZalvovexLabel objZalvovexLabelEmpresaPropietaria;

		/// <summary>
		/// Created in InitializeForm. Every record load, navigation, delete and save in this form
		/// goes through it.
		/// </summary>
		private ClassCabecera objClassCabecera;		
		/// <summary>
		/// Passed by ref into ClassCabecera, so the header and the driver grid work on the same
		/// grid object.
		/// </summary>
		private ZalvovexGridClass objZalvovexGridClass;

		/// <summary>
		/// Filled in InitializeForm with the connected user's roles. The first role with permission
		/// on "1100116" supplies the grid's IdRol.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore.
		/// </summary>
		private ICore objCore;

		/// <summary>
		/// Set while code assigns the agency checkbox's CheckedValue, so
		/// objZalvovexCheckEditorAgencia_CheckedChanged ignores that change.
		/// </summary>
		private bool bBloqueoCheckedChangedAgencia;

		/// <summary>
		/// Set once an activation with an empty table has started a new record, so later
		/// activations keep what the user is typing.
		/// </summary>
		private bool bRegistroNuevoIniciado;
		#endregion Atributos

		/// <summary>
		/// Tara is typed as a double between 0 and 999999.999999. The mask allows six integer and
		/// six decimal digits.
		/// </summary>
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorTara;
		/// <summary>
		/// Counterpart of bBloqueoCheckedChangedAgencia for the own-vehicle checkbox. It is set
		/// only while code assigns that checkbox's CheckedValue.
		/// </summary>
		private bool bBloqueoCheckedChangedVehiculoPropio;
				
		public FormMatriculas()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, because it passes the controls created there by ref
			// to the grid and header helpers. It must precede Regionalizar and setScreenId, which
			// work on the finished control tree and title.
			InitializeForm();
			
			//REGIONALIZACION
			Regionalizar.recorrerControles(this, "1100116", DatosUser.Idioma);

			// Identificador de la pantalla
			setScreenId();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal; the finalizer path goes
			// straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Besides layout, this wires the behaviour the rest of the form relies on: Leave on the
		/// plate, fixed-asset code and agency code editors, CheckedChanged on both checkboxes,
		/// ClickCellButton on the driver grid, and Activated and Closed on the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.objZalvovexWinGridConductores = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonNuevoRegistro = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelMatriculaVehiculo = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorMatriculaVehiculo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
			this.objZalvovexNumericEditorTara = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexCheckEditorVehiculoPropio = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexPanelVehiculoPropio = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelEmpresaPropietaria = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorEmpresaPropietaria = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoInmovilizado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionInmovilizado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaInmovilizado = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelInmovilizado = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelKilos = new WelriTor.ZalvovexLabel();
			this.objZalvovexPanelVehiculoAjeno = new WelriTor.ZalvovexPanel();
			this.objZalvovexCheckEditorAgencia = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexTextEditorCodigoAgencia = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionAgencia = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPropietario = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorPropietario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaAgencia = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelAgencia = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelTara = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelMatriculaSemiremolque = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorMatriculaSemiremolque = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
			this.objErrorProviderMatriculaVehiculo = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderTara = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderAgencia = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderPropietario = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderGridConductores = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderInmovilizado = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridConductores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMatriculaVehiculo)).BeginInit();
			this.objZalvovexPanelPrincipal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTara)).BeginInit();
			this.objZalvovexPanelVehiculoPropio.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresaPropietaria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoInmovilizado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionInmovilizado)).BeginInit();
			this.objZalvovexPanelVehiculoAjeno.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoAgencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionAgencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPropietario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMatriculaSemiremolque)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMatriculaVehiculo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTara)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPropietario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridConductores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderInmovilizado)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridConductores
			// 
			this.objZalvovexWinGridConductores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridConductores.Clave = false;
			this.objZalvovexWinGridConductores.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridConductores.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridConductores.Location = new System.Drawing.Point(9, 180);
			this.objZalvovexWinGridConductores.ModificableDiseño = true;
			this.objZalvovexWinGridConductores.ModificableHabilitado = true;
			this.objZalvovexWinGridConductores.ModificableVisible = false;
			this.objZalvovexWinGridConductores.Name = "objZalvovexWinGridConductores";
			this.objZalvovexWinGridConductores.ZalvovexVisible = true;
			this.objZalvovexWinGridConductores.Size = new System.Drawing.Size(765, 241);
			this.objZalvovexWinGridConductores.SoloLectura = false;
			this.objZalvovexWinGridConductores.TabIndex = 14;
			this.objZalvovexWinGridConductores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridConductores.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridConductores_ClickCellButton);
			// 
			// objZalvovexButtonNuevoRegistro
			// 
			this.objZalvovexButtonNuevoRegistro.Clave = false;
			this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
			this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
			this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
			this.objZalvovexButtonNuevoRegistro.ZalvovexVisible = true;
			this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(109, 23);
			this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
			this.objZalvovexButtonNuevoRegistro.TabIndex = 1;
			this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Registro";
			this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
			// 
			// objZalvovexLabelDe
			// 
			appearance22.TextHAlignAsString = "Left";
			this.objZalvovexLabelDe.Appearance = appearance22;
			this.objZalvovexLabelDe.Clave = false;
			this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDe.Location = new System.Drawing.Point(597, 12);
			this.objZalvovexLabelDe.ModificableDiseño = true;
			this.objZalvovexLabelDe.ModificableHabilitado = true;
			this.objZalvovexLabelDe.ModificableVisible = true;
			this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
			this.objZalvovexLabelDe.ZalvovexVisible = true;
			this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
			this.objZalvovexLabelDe.SoloLectura = false;
			this.objZalvovexLabelDe.TabIndex = 9;
			this.objZalvovexLabelDe.Text = "de";
			// 
			// objZalvovexButtonNuevaLinea
			// 
			this.objZalvovexButtonNuevaLinea.Clave = false;
			this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(118, 8);
			this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
			this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
			this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
			this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(124, 23);
			this.objZalvovexButtonNuevaLinea.SoloLectura = false;
			this.objZalvovexButtonNuevaLinea.TabIndex = 2;
			this.objZalvovexButtonNuevaLinea.Text = "Nuevo Conductor";
			this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(408, 8);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 5;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(323, 8);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 4;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonEliminar
			// 
			this.objZalvovexButtonEliminar.Clave = false;
			this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(243, 8);
			this.objZalvovexButtonEliminar.ModificableDiseño = true;
			this.objZalvovexButtonEliminar.ModificableHabilitado = true;
			this.objZalvovexButtonEliminar.ModificableVisible = true;
			this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
			this.objZalvovexButtonEliminar.ZalvovexVisible = true;
			this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
			this.objZalvovexButtonEliminar.SoloLectura = false;
			this.objZalvovexButtonEliminar.TabIndex = 3;
			this.objZalvovexButtonEliminar.Text = "Eliminar";
			this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
			// 
			// objZalvovexButtonUltimo
			// 
			this.objZalvovexButtonUltimo.Clave = false;
			this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(675, 8);
			this.objZalvovexButtonUltimo.ModificableDiseño = true;
			this.objZalvovexButtonUltimo.ModificableHabilitado = true;
			this.objZalvovexButtonUltimo.ModificableVisible = true;
			this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
			this.objZalvovexButtonUltimo.ZalvovexVisible = true;
			this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
			this.objZalvovexButtonUltimo.SoloLectura = false;
			this.objZalvovexButtonUltimo.TabIndex = 12;
			this.objZalvovexButtonUltimo.Text = ">>";
			this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
			// 
			// objZalvovexButtonAdelante
			// 
			this.objZalvovexButtonAdelante.Clave = false;
			this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(651, 8);
			this.objZalvovexButtonAdelante.ModificableDiseño = true;
			this.objZalvovexButtonAdelante.ModificableHabilitado = true;
			this.objZalvovexButtonAdelante.ModificableVisible = true;
			this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
			this.objZalvovexButtonAdelante.ZalvovexVisible = true;
			this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAdelante.SoloLectura = false;
			this.objZalvovexButtonAdelante.TabIndex = 11;
			this.objZalvovexButtonAdelante.Text = ">";
			this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
			// 
			// objZalvovexButtonAtras
			// 
			this.objZalvovexButtonAtras.Clave = false;
			this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAtras.Location = new System.Drawing.Point(527, 8);
			this.objZalvovexButtonAtras.ModificableDiseño = true;
			this.objZalvovexButtonAtras.ModificableHabilitado = true;
			this.objZalvovexButtonAtras.ModificableVisible = true;
			this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
			this.objZalvovexButtonAtras.ZalvovexVisible = true;
			this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAtras.SoloLectura = false;
			this.objZalvovexButtonAtras.TabIndex = 7;
			this.objZalvovexButtonAtras.Text = "<";
			this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
			// 
			// objZalvovexButtonPrimero
			// 
			this.objZalvovexButtonPrimero.Clave = false;
			this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(495, 8);
			this.objZalvovexButtonPrimero.ModificableDiseño = true;
			this.objZalvovexButtonPrimero.ModificableHabilitado = true;
			this.objZalvovexButtonPrimero.ModificableVisible = true;
			this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
			this.objZalvovexButtonPrimero.ZalvovexVisible = true;
			this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
			this.objZalvovexButtonPrimero.SoloLectura = false;
			this.objZalvovexButtonPrimero.TabIndex = 6;
			this.objZalvovexButtonPrimero.Text = "<<";
			this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
			// 
			// objZalvovexLabelNumeroRegistro
			// 
			appearance2.TextHAlignAsString = "Left";
			this.objZalvovexLabelNumeroRegistro.Appearance = appearance2;
			this.objZalvovexLabelNumeroRegistro.Clave = false;
			this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(622, 12);
			this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
			this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
			this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
			this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
			this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
			this.objZalvovexLabelNumeroRegistro.TabIndex = 10;
			// 
			// objZalvovexTextEditorNumeroRegistro
			// 
			appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			appearance3.ForeColorDisabled = System.Drawing.Color.Black;
			appearance3.TextHAlignAsString = "Right";
			this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance3;
			this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
			this.objZalvovexTextEditorNumeroRegistro.Clave = false;
			this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(557, 9);
			this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
			this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
			this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
			this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistro.TabIndex = 8;
			// 
			// objZalvovexLabelMatriculaVehiculo
			// 
			this.objZalvovexLabelMatriculaVehiculo.Clave = false;
			this.objZalvovexLabelMatriculaVehiculo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelMatriculaVehiculo.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelMatriculaVehiculo.ModificableDiseño = true;
			this.objZalvovexLabelMatriculaVehiculo.ModificableHabilitado = true;
			this.objZalvovexLabelMatriculaVehiculo.ModificableVisible = true;
			this.objZalvovexLabelMatriculaVehiculo.Name = "objZalvovexLabelMatriculaVehiculo";
			this.objZalvovexLabelMatriculaVehiculo.ZalvovexVisible = true;
			this.objZalvovexLabelMatriculaVehiculo.Size = new System.Drawing.Size(95, 14);
			this.objZalvovexLabelMatriculaVehiculo.SoloLectura = false;
			this.objZalvovexLabelMatriculaVehiculo.TabIndex = 0;
			this.objZalvovexLabelMatriculaVehiculo.Text = "Matrícula vehículo";
			// 
			// objZalvovexTextEditorMatriculaVehiculo
			// 
			this.objZalvovexTextEditorMatriculaVehiculo.AutoSize = false;
			this.objZalvovexTextEditorMatriculaVehiculo.Clave = false;
			this.objZalvovexTextEditorMatriculaVehiculo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorMatriculaVehiculo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorMatriculaVehiculo.Location = new System.Drawing.Point(108, 5);
			this.objZalvovexTextEditorMatriculaVehiculo.ModificableDiseño = true;
			this.objZalvovexTextEditorMatriculaVehiculo.ModificableHabilitado = true;
			this.objZalvovexTextEditorMatriculaVehiculo.ModificableVisible = false;
			this.objZalvovexTextEditorMatriculaVehiculo.Name = "objZalvovexTextEditorMatriculaVehiculo";
			this.objZalvovexTextEditorMatriculaVehiculo.ZalvovexVisible = true;
			this.objZalvovexTextEditorMatriculaVehiculo.Size = new System.Drawing.Size(155, 20);
			this.objZalvovexTextEditorMatriculaVehiculo.SoloLectura = false;
			this.objZalvovexTextEditorMatriculaVehiculo.TabIndex = 1;
			this.objZalvovexTextEditorMatriculaVehiculo.Leave += new System.EventHandler(this.objZalvovexTextEditorMatriculaVehiculo_Leave);
			// 
			// objZalvovexPanelPrincipal
			// 
			this.objZalvovexPanelPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelPrincipal.Clave = false;
			this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexNumericEditorTara);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexCheckEditorVehiculoPropio);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexPanelVehiculoPropio);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelKilos);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexPanelVehiculoAjeno);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelTara);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelMatriculaSemiremolque);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorMatriculaSemiremolque);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelMatriculaVehiculo);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorMatriculaVehiculo);
			this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 37);
			this.objZalvovexPanelPrincipal.ModificableDiseño = true;
			this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
			this.objZalvovexPanelPrincipal.ModificableVisible = false;
			this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
			this.objZalvovexPanelPrincipal.ZalvovexVisible = true;
			this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(765, 137);
			this.objZalvovexPanelPrincipal.SoloLectura = false;
			this.objZalvovexPanelPrincipal.TabIndex = 13;
			// 
			// objZalvovexNumericEditorTara
			// 
			this.objZalvovexNumericEditorTara.Clave = false;
			this.objZalvovexNumericEditorTara.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorTara.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorTara.Location = new System.Drawing.Point(615, 6);
			this.objZalvovexNumericEditorTara.MaskInput = "{double:6.6}";
			this.objZalvovexNumericEditorTara.MaxValue = ((object)(999999.999999));
			this.objZalvovexNumericEditorTara.MinValue = ((object)(0));
			this.objZalvovexNumericEditorTara.ModificableDiseño = true;
			this.objZalvovexNumericEditorTara.ModificableHabilitado = true;
			this.objZalvovexNumericEditorTara.ModificableVisible = true;
			this.objZalvovexNumericEditorTara.Name = "objZalvovexNumericEditorTara";
			this.objZalvovexNumericEditorTara.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorTara.PromptChar = ' ';
			this.objZalvovexNumericEditorTara.ZalvovexVisible = true;
			this.objZalvovexNumericEditorTara.Size = new System.Drawing.Size(79, 21);
			this.objZalvovexNumericEditorTara.SoloLectura = false;
			this.objZalvovexNumericEditorTara.TabIndex = 10;
			// 
			// objZalvovexCheckEditorVehiculoPropio
			// 
			this.objZalvovexCheckEditorVehiculoPropio.Clave = false;
			this.objZalvovexCheckEditorVehiculoPropio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorVehiculoPropio.Location = new System.Drawing.Point(16, 38);
			this.objZalvovexCheckEditorVehiculoPropio.ModificableDiseño = true;
			this.objZalvovexCheckEditorVehiculoPropio.ModificableHabilitado = true;
			this.objZalvovexCheckEditorVehiculoPropio.ModificableVisible = true;
			this.objZalvovexCheckEditorVehiculoPropio.Name = "objZalvovexCheckEditorVehiculoPropio";
			this.objZalvovexCheckEditorVehiculoPropio.ZalvovexVisible = true;
			this.objZalvovexCheckEditorVehiculoPropio.Size = new System.Drawing.Size(100, 20);
			this.objZalvovexCheckEditorVehiculoPropio.SoloLectura = false;
			this.objZalvovexCheckEditorVehiculoPropio.TabIndex = 7;
			this.objZalvovexCheckEditorVehiculoPropio.Text = "Vehículo propio";
			this.objZalvovexCheckEditorVehiculoPropio.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorVehiculoPropio_CheckedChanged);
			// 
			// objZalvovexPanelVehiculoPropio
			// 
			this.objZalvovexPanelVehiculoPropio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexPanelVehiculoPropio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelVehiculoPropio.Clave = false;
			this.objZalvovexPanelVehiculoPropio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelVehiculoPropio.Controls.Add(this.objZalvovexLabelEmpresaPropietaria);
			this.objZalvovexPanelVehiculoPropio.Controls.Add(this.objZalvovexTextEditorEmpresaPropietaria);
			this.objZalvovexPanelVehiculoPropio.Controls.Add(this.objZalvovexTextEditorCodigoInmovilizado);
			this.objZalvovexPanelVehiculoPropio.Controls.Add(this.objZalvovexTextEditorDescripcionInmovilizado);
			this.objZalvovexPanelVehiculoPropio.Controls.Add(this.objZalvovexButtonBusquedaInmovilizado);
			this.objZalvovexPanelVehiculoPropio.Controls.Add(this.objZalvovexLabelInmovilizado);
			this.objZalvovexPanelVehiculoPropio.Location = new System.Drawing.Point(126, 33);
			this.objZalvovexPanelVehiculoPropio.ModificableDiseño = true;
			this.objZalvovexPanelVehiculoPropio.ModificableHabilitado = true;
			this.objZalvovexPanelVehiculoPropio.ModificableVisible = false;
			this.objZalvovexPanelVehiculoPropio.Name = "objZalvovexPanelVehiculoPropio";
			this.objZalvovexPanelVehiculoPropio.ZalvovexVisible = true;
			this.objZalvovexPanelVehiculoPropio.Size = new System.Drawing.Size(631, 30);
			this.objZalvovexPanelVehiculoPropio.SoloLectura = false;
			this.objZalvovexPanelVehiculoPropio.TabIndex = 8;
			// 
			// objZalvovexLabelEmpresaPropietaria
			// 
			this.objZalvovexLabelEmpresaPropietaria.Clave = false;
			this.objZalvovexLabelEmpresaPropietaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelEmpresaPropietaria.Location = new System.Drawing.Point(401, 8);
			this.objZalvovexLabelEmpresaPropietaria.ModificableDiseño = true;
			this.objZalvovexLabelEmpresaPropietaria.ModificableHabilitado = true;
			this.objZalvovexLabelEmpresaPropietaria.ModificableVisible = true;
			this.objZalvovexLabelEmpresaPropietaria.Name = "objZalvovexLabelEmpresaPropietaria";
			this.objZalvovexLabelEmpresaPropietaria.ZalvovexVisible = true;
			this.objZalvovexLabelEmpresaPropietaria.Size = new System.Drawing.Size(73, 14);
			this.objZalvovexLabelEmpresaPropietaria.SoloLectura = false;
			this.objZalvovexLabelEmpresaPropietaria.TabIndex = 4;
			this.objZalvovexLabelEmpresaPropietaria.Text = "E. propietaria";
			// 
			// objZalvovexTextEditorEmpresaPropietaria
			// 
			this.objZalvovexTextEditorEmpresaPropietaria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorEmpresaPropietaria.AutoSize = false;
			this.objZalvovexTextEditorEmpresaPropietaria.Clave = false;
			this.objZalvovexTextEditorEmpresaPropietaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorEmpresaPropietaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorEmpresaPropietaria.Location = new System.Drawing.Point(475, 4);
			this.objZalvovexTextEditorEmpresaPropietaria.ModificableDiseño = true;
			this.objZalvovexTextEditorEmpresaPropietaria.ModificableHabilitado = true;
			this.objZalvovexTextEditorEmpresaPropietaria.ModificableVisible = false;
			this.objZalvovexTextEditorEmpresaPropietaria.Name = "objZalvovexTextEditorEmpresaPropietaria";
			this.objZalvovexTextEditorEmpresaPropietaria.ZalvovexVisible = true;
			this.objZalvovexTextEditorEmpresaPropietaria.Size = new System.Drawing.Size(148, 20);
			this.objZalvovexTextEditorEmpresaPropietaria.SoloLectura = false;
			this.objZalvovexTextEditorEmpresaPropietaria.TabIndex = 5;
			// 
			// objZalvovexTextEditorCodigoInmovilizado
			// 
			this.objZalvovexTextEditorCodigoInmovilizado.AutoSize = false;
			this.objZalvovexTextEditorCodigoInmovilizado.Clave = false;
			this.objZalvovexTextEditorCodigoInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoInmovilizado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoInmovilizado.Location = new System.Drawing.Point(75, 5);
			this.objZalvovexTextEditorCodigoInmovilizado.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoInmovilizado.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoInmovilizado.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoInmovilizado.Name = "objZalvovexTextEditorCodigoInmovilizado";
			this.objZalvovexTextEditorCodigoInmovilizado.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoInmovilizado.Size = new System.Drawing.Size(126, 20);
			this.objZalvovexTextEditorCodigoInmovilizado.SoloLectura = false;
			this.objZalvovexTextEditorCodigoInmovilizado.TabIndex = 1;
			this.objZalvovexTextEditorCodigoInmovilizado.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoInmovilizado_Leave);
			// 
			// objZalvovexTextEditorDescripcionInmovilizado
			// 
			this.objZalvovexTextEditorDescripcionInmovilizado.AutoSize = false;
			this.objZalvovexTextEditorDescripcionInmovilizado.Clave = false;
			this.objZalvovexTextEditorDescripcionInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionInmovilizado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionInmovilizado.Location = new System.Drawing.Point(243, 5);
			this.objZalvovexTextEditorDescripcionInmovilizado.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionInmovilizado.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionInmovilizado.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionInmovilizado.Name = "objZalvovexTextEditorDescripcionInmovilizado";
			this.objZalvovexTextEditorDescripcionInmovilizado.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionInmovilizado.Size = new System.Drawing.Size(151, 20);
			this.objZalvovexTextEditorDescripcionInmovilizado.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionInmovilizado.TabIndex = 3;
			// 
			// objZalvovexButtonBusquedaInmovilizado
			// 
			this.objZalvovexButtonBusquedaInmovilizado.Clave = false;
			this.objZalvovexButtonBusquedaInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaInmovilizado.Location = new System.Drawing.Point(203, 3);
			this.objZalvovexButtonBusquedaInmovilizado.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaInmovilizado.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaInmovilizado.ModificableVisible = true;
			this.objZalvovexButtonBusquedaInmovilizado.Name = "objZalvovexButtonBusquedaInmovilizado";
			this.objZalvovexButtonBusquedaInmovilizado.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaInmovilizado.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaInmovilizado.SoloLectura = false;
			this.objZalvovexButtonBusquedaInmovilizado.TabIndex = 2;
			this.objZalvovexButtonBusquedaInmovilizado.Text = "B";
			this.objZalvovexButtonBusquedaInmovilizado.Click += new System.EventHandler(this.objZalvovexButtonBusquedaInmovilizado_Click);
			// 
			// objZalvovexLabelInmovilizado
			// 
			this.objZalvovexLabelInmovilizado.Clave = false;
			this.objZalvovexLabelInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelInmovilizado.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelInmovilizado.ModificableDiseño = true;
			this.objZalvovexLabelInmovilizado.ModificableHabilitado = true;
			this.objZalvovexLabelInmovilizado.ModificableVisible = true;
			this.objZalvovexLabelInmovilizado.Name = "objZalvovexLabelInmovilizado";
			this.objZalvovexLabelInmovilizado.ZalvovexVisible = true;
			this.objZalvovexLabelInmovilizado.Size = new System.Drawing.Size(67, 14);
			this.objZalvovexLabelInmovilizado.SoloLectura = false;
			this.objZalvovexLabelInmovilizado.TabIndex = 0;
			this.objZalvovexLabelInmovilizado.Text = "Inmovilizado";
			// 
			// objZalvovexLabelKilos
			// 
			this.objZalvovexLabelKilos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexLabelKilos.Clave = false;
			this.objZalvovexLabelKilos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelKilos.Location = new System.Drawing.Point(697, 9);
			this.objZalvovexLabelKilos.ModificableDiseño = true;
			this.objZalvovexLabelKilos.ModificableHabilitado = true;
			this.objZalvovexLabelKilos.ModificableVisible = true;
			this.objZalvovexLabelKilos.Name = "objZalvovexLabelKilos";
			this.objZalvovexLabelKilos.ZalvovexVisible = true;
			this.objZalvovexLabelKilos.Size = new System.Drawing.Size(60, 16);
			this.objZalvovexLabelKilos.SoloLectura = false;
			this.objZalvovexLabelKilos.TabIndex = 6;
			this.objZalvovexLabelKilos.Text = "Ton";
			// 
			// objZalvovexPanelVehiculoAjeno
			// 
			this.objZalvovexPanelVehiculoAjeno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexPanelVehiculoAjeno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelVehiculoAjeno.Clave = false;
			this.objZalvovexPanelVehiculoAjeno.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexCheckEditorAgencia);
			this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorCodigoAgencia);
			this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorDescripcionAgencia);
			this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelPropietario);
			this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorPropietario);
			this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexButtonBusquedaAgencia);
			this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelAgencia);
			this.objZalvovexPanelVehiculoAjeno.Location = new System.Drawing.Point(8, 71);
			this.objZalvovexPanelVehiculoAjeno.ModificableDiseño = true;
			this.objZalvovexPanelVehiculoAjeno.ModificableHabilitado = true;
			this.objZalvovexPanelVehiculoAjeno.ModificableVisible = false;
			this.objZalvovexPanelVehiculoAjeno.Name = "objZalvovexPanelVehiculoAjeno";
			this.objZalvovexPanelVehiculoAjeno.ZalvovexVisible = true;
			this.objZalvovexPanelVehiculoAjeno.Size = new System.Drawing.Size(749, 58);
			this.objZalvovexPanelVehiculoAjeno.SoloLectura = false;
			this.objZalvovexPanelVehiculoAjeno.TabIndex = 9;
			// 
			// objZalvovexCheckEditorAgencia
			// 
			this.objZalvovexCheckEditorAgencia.Clave = false;
			this.objZalvovexCheckEditorAgencia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorAgencia.Location = new System.Drawing.Point(8, 5);
			this.objZalvovexCheckEditorAgencia.ModificableDiseño = true;
			this.objZalvovexCheckEditorAgencia.ModificableHabilitado = true;
			this.objZalvovexCheckEditorAgencia.ModificableVisible = true;
			this.objZalvovexCheckEditorAgencia.Name = "objZalvovexCheckEditorAgencia";
			this.objZalvovexCheckEditorAgencia.ZalvovexVisible = true;
			this.objZalvovexCheckEditorAgencia.Size = new System.Drawing.Size(66, 20);
			this.objZalvovexCheckEditorAgencia.SoloLectura = false;
			this.objZalvovexCheckEditorAgencia.TabIndex = 0;
			this.objZalvovexCheckEditorAgencia.Text = "Agencia";
			this.objZalvovexCheckEditorAgencia.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorAgencia_CheckedChanged);
			// 
			// objZalvovexTextEditorCodigoAgencia
			// 
			this.objZalvovexTextEditorCodigoAgencia.AutoSize = false;
			this.objZalvovexTextEditorCodigoAgencia.Clave = false;
			this.objZalvovexTextEditorCodigoAgencia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoAgencia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoAgencia.Location = new System.Drawing.Point(193, 5);
			this.objZalvovexTextEditorCodigoAgencia.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoAgencia.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoAgencia.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoAgencia.Name = "objZalvovexTextEditorCodigoAgencia";
			this.objZalvovexTextEditorCodigoAgencia.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoAgencia.Size = new System.Drawing.Size(41, 20);
			this.objZalvovexTextEditorCodigoAgencia.SoloLectura = false;
			this.objZalvovexTextEditorCodigoAgencia.TabIndex = 2;
			this.objZalvovexTextEditorCodigoAgencia.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoAgencia_Leave);
			// 
			// objZalvovexTextEditorDescripcionAgencia
			// 
			this.objZalvovexTextEditorDescripcionAgencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionAgencia.AutoSize = false;
			this.objZalvovexTextEditorDescripcionAgencia.Clave = false;
			this.objZalvovexTextEditorDescripcionAgencia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionAgencia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionAgencia.Location = new System.Drawing.Point(276, 5);
			this.objZalvovexTextEditorDescripcionAgencia.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionAgencia.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionAgencia.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionAgencia.Name = "objZalvovexTextEditorDescripcionAgencia";
			this.objZalvovexTextEditorDescripcionAgencia.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionAgencia.Size = new System.Drawing.Size(465, 20);
			this.objZalvovexTextEditorDescripcionAgencia.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionAgencia.TabIndex = 4;
			// 
			// objZalvovexLabelPropietario
			// 
			this.objZalvovexLabelPropietario.Clave = false;
			this.objZalvovexLabelPropietario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPropietario.Location = new System.Drawing.Point(126, 36);
			this.objZalvovexLabelPropietario.ModificableDiseño = true;
			this.objZalvovexLabelPropietario.ModificableHabilitado = true;
			this.objZalvovexLabelPropietario.ModificableVisible = true;
			this.objZalvovexLabelPropietario.Name = "objZalvovexLabelPropietario";
			this.objZalvovexLabelPropietario.ZalvovexVisible = true;
			this.objZalvovexLabelPropietario.Size = new System.Drawing.Size(59, 14);
			this.objZalvovexLabelPropietario.SoloLectura = false;
			this.objZalvovexLabelPropietario.TabIndex = 5;
			this.objZalvovexLabelPropietario.Text = "Propietario";
			// 
			// objZalvovexTextEditorPropietario
			// 
			this.objZalvovexTextEditorPropietario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorPropietario.AutoSize = false;
			this.objZalvovexTextEditorPropietario.Clave = false;
			this.objZalvovexTextEditorPropietario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPropietario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPropietario.Location = new System.Drawing.Point(193, 33);
			this.objZalvovexTextEditorPropietario.ModificableDiseño = true;
			this.objZalvovexTextEditorPropietario.ModificableHabilitado = true;
			this.objZalvovexTextEditorPropietario.ModificableVisible = false;
			this.objZalvovexTextEditorPropietario.Name = "objZalvovexTextEditorPropietario";
			this.objZalvovexTextEditorPropietario.ZalvovexVisible = true;
			this.objZalvovexTextEditorPropietario.Size = new System.Drawing.Size(548, 20);
			this.objZalvovexTextEditorPropietario.SoloLectura = false;
			this.objZalvovexTextEditorPropietario.TabIndex = 6;
			// 
			// objZalvovexButtonBusquedaAgencia
			// 
			this.objZalvovexButtonBusquedaAgencia.Clave = false;
			this.objZalvovexButtonBusquedaAgencia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaAgencia.Location = new System.Drawing.Point(236, 3);
			this.objZalvovexButtonBusquedaAgencia.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaAgencia.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaAgencia.ModificableVisible = true;
			this.objZalvovexButtonBusquedaAgencia.Name = "objZalvovexButtonBusquedaAgencia";
			this.objZalvovexButtonBusquedaAgencia.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaAgencia.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaAgencia.SoloLectura = false;
			this.objZalvovexButtonBusquedaAgencia.TabIndex = 3;
			this.objZalvovexButtonBusquedaAgencia.Text = "B";
			this.objZalvovexButtonBusquedaAgencia.Click += new System.EventHandler(this.objZalvovexButtonBusquedaAgencia_Click);
			// 
			// objZalvovexLabelAgencia
			// 
			this.objZalvovexLabelAgencia.Clave = false;
			this.objZalvovexLabelAgencia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelAgencia.Location = new System.Drawing.Point(126, 8);
			this.objZalvovexLabelAgencia.ModificableDiseño = true;
			this.objZalvovexLabelAgencia.ModificableHabilitado = true;
			this.objZalvovexLabelAgencia.ModificableVisible = true;
			this.objZalvovexLabelAgencia.Name = "objZalvovexLabelAgencia";
			this.objZalvovexLabelAgencia.ZalvovexVisible = true;
			this.objZalvovexLabelAgencia.Size = new System.Drawing.Size(59, 14);
			this.objZalvovexLabelAgencia.SoloLectura = false;
			this.objZalvovexLabelAgencia.TabIndex = 1;
			this.objZalvovexLabelAgencia.Text = "Agencia";
			// 
			// objZalvovexLabelTara
			// 
			this.objZalvovexLabelTara.Clave = false;
			this.objZalvovexLabelTara.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTara.Location = new System.Drawing.Point(581, 10);
			this.objZalvovexLabelTara.ModificableDiseño = true;
			this.objZalvovexLabelTara.ModificableHabilitado = true;
			this.objZalvovexLabelTara.ModificableVisible = true;
			this.objZalvovexLabelTara.Name = "objZalvovexLabelTara";
			this.objZalvovexLabelTara.ZalvovexVisible = true;
			this.objZalvovexLabelTara.Size = new System.Drawing.Size(27, 12);
			this.objZalvovexLabelTara.SoloLectura = false;
			this.objZalvovexLabelTara.TabIndex = 4;
			this.objZalvovexLabelTara.Text = "Tara";
			// 
			// objZalvovexLabelMatriculaSemiremolque
			// 
			this.objZalvovexLabelMatriculaSemiremolque.Clave = false;
			this.objZalvovexLabelMatriculaSemiremolque.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelMatriculaSemiremolque.Location = new System.Drawing.Point(280, 10);
			this.objZalvovexLabelMatriculaSemiremolque.ModificableDiseño = true;
			this.objZalvovexLabelMatriculaSemiremolque.ModificableHabilitado = true;
			this.objZalvovexLabelMatriculaSemiremolque.ModificableVisible = true;
			this.objZalvovexLabelMatriculaSemiremolque.Name = "objZalvovexLabelMatriculaSemiremolque";
			this.objZalvovexLabelMatriculaSemiremolque.ZalvovexVisible = true;
			this.objZalvovexLabelMatriculaSemiremolque.Size = new System.Drawing.Size(130, 14);
			this.objZalvovexLabelMatriculaSemiremolque.SoloLectura = false;
			this.objZalvovexLabelMatriculaSemiremolque.TabIndex = 2;
			this.objZalvovexLabelMatriculaSemiremolque.Text = "Matrícula semiremolque";
			// 
			// objZalvovexTextEditorMatriculaSemiremolque
			// 
			this.objZalvovexTextEditorMatriculaSemiremolque.AutoSize = false;
			this.objZalvovexTextEditorMatriculaSemiremolque.Clave = false;
			this.objZalvovexTextEditorMatriculaSemiremolque.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorMatriculaSemiremolque.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorMatriculaSemiremolque.Location = new System.Drawing.Point(414, 6);
			this.objZalvovexTextEditorMatriculaSemiremolque.ModificableDiseño = true;
			this.objZalvovexTextEditorMatriculaSemiremolque.ModificableHabilitado = true;
			this.objZalvovexTextEditorMatriculaSemiremolque.ModificableVisible = false;
			this.objZalvovexTextEditorMatriculaSemiremolque.Name = "objZalvovexTextEditorMatriculaSemiremolque";
			this.objZalvovexTextEditorMatriculaSemiremolque.ZalvovexVisible = true;
			this.objZalvovexTextEditorMatriculaSemiremolque.Size = new System.Drawing.Size(155, 20);
			this.objZalvovexTextEditorMatriculaSemiremolque.SoloLectura = false;
			this.objZalvovexTextEditorMatriculaSemiremolque.TabIndex = 3;
			// 
			// objZalvovexTextEditorCodigo
			// 
			this.objZalvovexTextEditorCodigo.AutoSize = false;
			this.objZalvovexTextEditorCodigo.Clave = false;
			this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(2, 2);
			this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigo.ModificableVisible = false;
			this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
			this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(15, 15);
			this.objZalvovexTextEditorCodigo.SoloLectura = false;
			this.objZalvovexTextEditorCodigo.TabIndex = 0;
			this.objZalvovexTextEditorCodigo.Visible = false;
			// 
			// objErrorProviderMatriculaVehiculo
			// 
			this.objErrorProviderMatriculaVehiculo.ContainerControl = this;
			// 
			// objErrorProviderTara
			// 
			this.objErrorProviderTara.ContainerControl = this;
			// 
			// objErrorProviderAgencia
			// 
			this.objErrorProviderAgencia.ContainerControl = this;
			// 
			// objErrorProviderPropietario
			// 
			this.objErrorProviderPropietario.ContainerControl = this;
			// 
			// objErrorProviderGridConductores
			// 
			this.objErrorProviderGridConductores.ContainerControl = this;
			// 
			// objErrorProviderInmovilizado
			// 
			this.objErrorProviderInmovilizado.ContainerControl = this;
			// 
			// FormMatriculas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 421);
			this.Controls.Add(this.objZalvovexPanelPrincipal);
			this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
			this.Controls.Add(this.objZalvovexLabelDe);
			this.Controls.Add(this.objZalvovexButtonNuevaLinea);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonEliminar);
			this.Controls.Add(this.objZalvovexButtonUltimo);
			this.Controls.Add(this.objZalvovexButtonAdelante);
			this.Controls.Add(this.objZalvovexButtonAtras);
			this.Controls.Add(this.objZalvovexButtonPrimero);
			this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
			this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
			this.Controls.Add(this.objZalvovexWinGridConductores);
			this.Controls.Add(this.objZalvovexTextEditorCodigo);
			this.Name = "FormMatriculas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Matrículas";
			this.Closed += new System.EventHandler(this.FormMatriculas_Closed);
			this.Activated += new System.EventHandler(this.FormMatriculas_Activated);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridConductores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMatriculaVehiculo)).EndInit();
			this.objZalvovexPanelPrincipal.ResumeLayout(false);
			this.objZalvovexPanelPrincipal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTara)).EndInit();
			this.objZalvovexPanelVehiculoPropio.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresaPropietaria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoInmovilizado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionInmovilizado)).EndInit();
			this.objZalvovexPanelVehiculoAjeno.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoAgencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionAgencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPropietario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMatriculaSemiremolque)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMatriculaVehiculo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTara)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPropietario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridConductores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderInmovilizado)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region general

		#region InitializeForm
		/// <summary>
		/// Builds the data layer for the screen in a fixed order: grid columns, grid identity and
		/// role, the external driver-name column, then the ClassCabecera that ties the header
		/// editors, buttons and grid together. Inicializar runs last, once every editor is
		/// registered.
		/// </summary>
		private void InitializeForm()
		{
			// One connection is shared by the grid class, the header class and the
			// dialect-specific SQL built further down.
			Zalvovex.BasesDatos.BBDD objBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
			
			//Bloqueamos los editores
			this.objZalvovexTextEditorDescripcionInmovilizado.Enabled = false;
			// Description fields are filled only by lookups in code, so the user cannot type in
			// them.
			this.objZalvovexTextEditorEmpresaPropietaria.Enabled = false;
			this.objZalvovexTextEditorDescripcionAgencia.Enabled = false;

			//Icono de error
			this.objErrorProviderMatriculaVehiculo.SetIconAlignment(this.objZalvovexTextEditorMatriculaVehiculo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			// Error icons sit to the left of each editor with 2 pixels of padding. The grid's icon
			// goes top-right instead, because the grid spans the form.
			this.objErrorProviderMatriculaVehiculo.SetIconPadding(this.objZalvovexTextEditorMatriculaVehiculo, 2);
			this.objErrorProviderTara.SetIconAlignment(this.objZalvovexNumericEditorTara, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderTara.SetIconPadding(this.objZalvovexNumericEditorTara, 2);
			this.objErrorProviderInmovilizado.SetIconAlignment(this.objZalvovexTextEditorCodigoInmovilizado, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderInmovilizado.SetIconPadding(this.objZalvovexTextEditorCodigoInmovilizado, 2);
			this.objErrorProviderAgencia.SetIconAlignment(this.objZalvovexTextEditorCodigoAgencia, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderAgencia.SetIconPadding(this.objZalvovexTextEditorCodigoAgencia, 2);
			this.objErrorProviderPropietario.SetIconAlignment(this.objZalvovexTextEditorPropietario, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderPropietario.SetIconPadding(this.objZalvovexTextEditorPropietario, 2);
			this.objErrorProviderGridConductores.SetIconAlignment(this.objZalvovexWinGridConductores, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderGridConductores.SetIconPadding(this.objZalvovexWinGridConductores, 2);


			// The same DataSet goes by ref to both the grid class and ClassCabecera, so header and
			// detail rows live in one set.
			System.Data.DataSet objDataSet = new DataSet();
			System.Data.DataTable objDataTable = new DataTable();

			// The header query reads seven columns. InmCod, PrRCod and Propietario store the three
			// ownership cases that ActualizarCamposExternos later tells apart.
			string sCabecera = "SELECT CodigoMatricula, InmCod, PrRCod, MatriculaVehiculo, MatriculaSemiremolque, Tara, Propietario FROM Net11Matriculas";

			// The detail query reads only the key pair. The driver's display name is not a table
			// column and comes from the external column set up below.
			string sDetalle = "SELECT CodigoMatricula, CodigoConductor FROM Net11MatriculasConductores";

			// The string array names the detail table the grid class works on.
			this.objZalvovexGridClass = new ZalvovexGridClass(ref this.objZalvovexWinGridConductores, ref objDataSet, false, objBBDD, new string[] { "Net11MatriculasConductores" });
			this.objZalvovexGridClass.inicializarEventos();
			this.objZalvovexGridClass.InsertarColumnaGrid("CodigoMatricula", "C. Matricula", 120, 50, 240, 10, false, true, false, "Derecha", 0);
			this.objZalvovexGridClass.InsertarColumnaGrid("CodigoConductor", "C. Conductor", 120, 50, 240, 4, false, true, false, "Derecha", 0);
			// NombreCompletoConductor is absent from sDetalle. setColumnaExterna and
			// setParametrosColExterna declare how it is obtained, and setBotonEditar gives it the
			// cell button handled in objZalvovexWinGridConductores_ClickCellButton.
			this.objZalvovexGridClass.InsertarColumnaGrid("NombreCompletoConductor", "Conductor", 726, 50, 726, 300, false, true, true, "Izquierda", 0);			
			this.objZalvovexGridClass.setBotonEditar("NombreCompletoConductor", IxraRex.Imagenes.GetBotonBuscarConcreto());
			this.objZalvovexGridClass.setColumnaExterna("NombreCompletoConductor", true, 2);

			// Identificador del formulario en el que esta el grid
			this.objZalvovexGridClass.IdFormulario = "1100116";
			// Identificador del grid, para que si se sitúa el foco en una de sus celdas pueda seleccionar su rejilla de diseño
			this.objZalvovexWinGridConductores.Tag = "1100116-1";
			// IdGrid is read back from the Tag just set, so both always carry "1100116-1".
			this.objZalvovexGridClass.IdGrid = this.objZalvovexWinGridConductores.Tag.ToString();

			// Identificador de la fila que determinará el diseño del grid en el Explorador de las Rejillas
			bool bEncontrado = false;
			RolOrathor objRol = null;

			//Devuelve todos los Roles que tiene el usuario conectado
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first role that has permission on "1100116". If no role qualifies,
			// IdRol is left untouched even though objRol holds the last role tried.
			for (int i = 0; i < roles.getSize() && !bEncontrado; ++i)
			{
				objRol = roles.getAt(i);
				bEncontrado = objRol.tienePermisos("1100116");
			}

			if (bEncontrado)
				this.objZalvovexGridClass.IdRol = objRol.Codigo;

			// Builds a SQL expression for the driver's display name: trimmed Apellido1, a space,
			// trimmed Apellido2, a comma and space, then trimmed Nombre, joined with the
			// connection's concatenation symbol. Apellido1 "A", Apellido2 "B" and Nombre "C" give
			// "A B, C".
			string sNombreCompleto = "RTRIM(" + objBBDD.SQL.ConvertirNuloA("Apellido1","") + ")"
				+ objBBDD.SQL.SimboloConcat() + "' '" + objBBDD.SQL.SimboloConcat()
				+ "RTRIM(" + objBBDD.SQL.ConvertirNuloA("Apellido2","") + ")"
				+ objBBDD.SQL.SimboloConcat()+ "', '" + objBBDD.SQL.SimboloConcat()
				+ "RTRIM(Nombre)" ;

			// Both lists hold CodigoConductor: the grid column and the Net11Conductores column
			// that the external name lookup matches on.
			ArrayList arlColumnasDestinoRef1 = new ArrayList();
			ArrayList arlColumnasDestinoRef2 = new ArrayList();

			arlColumnasDestinoRef1.Add("CodigoConductor");
			arlColumnasDestinoRef2.Add("CodigoConductor");

			this.objZalvovexGridClass.setParametrosColExterna("NombreCompletoConductor", sNombreCompleto, "Net11Conductores", arlColumnasDestinoRef1, arlColumnasDestinoRef2);

			// Receives both table names and queries, the shared DataTable and DataSet, the
			// record-counter editor and label, the grid class and the connection.
			this.objClassCabecera = new ClassCabecera("Net11Matriculas", "Net11MatriculasConductores", sCabecera, sDetalle, ref objDataTable, ref objDataSet, ref this.objZalvovexTextEditorNumeroRegistro, ref this.objZalvovexLabelNumeroRegistro,ref this.objZalvovexGridClass, objBBDD);
			//Impiden salir del registro hasta que el campos "Código" no este relleno
			this.objClassCabecera.anularBotonAnterior_Click();
			this.objClassCabecera.anularBotonBorrar_Click();
			this.objClassCabecera.anularBotonConfirmar_Click();
			this.objClassCabecera.anularBotonPrimero_Click();
			this.objClassCabecera.anularBotonRefrescar_Click();
			this.objClassCabecera.anularBotonSiguiente_Click();
			this.objClassCabecera.anularBotonUltimo_Click();

			//Setear los campos de la cabecera para que nos parsee automáticamente
			this.objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar,   //Control de borrado
											 ref this.objZalvovexButtonAtras,	  //Control botón de Anterior
											 ref this.objZalvovexButtonAdelante,	  //Control botón de Siguiente
											 ref this.objZalvovexButtonPrimero,	  //Control botón de Primero
											 ref this.objZalvovexButtonUltimo,	  //Control botón de Último
											 ref this.objZalvovexButtonRefrescar,  //Control botón de Refrescar
											 ref this.objZalvovexButtonConfirmar); //Control botón de Confirmar

			// The hidden objZalvovexTextEditorCodigo carries the record key. NuevoRegistro and the
			// plate lookup write it before calling TabularClave.
			this.objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorCodigo, "CodigoMatricula", "System.Int64");
			// Each editor is bound to its column with a declared type. PrRCod is declared Int64
			// even though it is edited as text, which is why the agency code is parsed with
			// Convert.ToInt64 elsewhere.
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorMatriculaVehiculo, "MatriculaVehiculo", "System.String");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorMatriculaSemiremolque, "MatriculaSemiremolque", "System.String");
			// Tara goes through the numeric-editor overload, so no type string is given.
			this.objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorTara, "Tara");

			// All three ownership editors are bound. The saved values alone therefore let
			// ActualizarCamposExternos restore which checkbox applies after any load.
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorCodigoInmovilizado, "InmCod", "System.String");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorCodigoAgencia, "PrRCod", "System.Int64");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorPropietario, "Propietario", "System.String");

			//Inicializa todos los controles de la pantalla con los valores correspondientes a la cabecera
			this.objClassCabecera.Inicializar();

		}

		/// <summary>
		/// Creates the core on the first call and returns the same instance afterwards.
		/// </summary>
		private VelvoRia.Core.ICore GetCore()
		{
			if ( this.objCore == null )
			{
				this.objCore = VelvoRia.Core.CoreFactory.createCore();
			}

			return this.objCore;
		}

		/// <summary>
		/// Runs on every activation, not just the first show. With no records at all it starts a
		/// new one once, until records exist again; otherwise it re-derives checkboxes and
		/// descriptions from the editors.
		/// </summary>
		private void FormMatriculas_Activated(object sender, System.EventArgs e)
		{
			// Queries the database on every activation, so records deleted elsewhere switch the
			// form back to new-record mode.
			if(Net11Matriculas.ExistenRegistros(Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				this.bRegistroNuevoIniciado = false;
				// Clearing the flag means that if the table later becomes empty, the next
				// activation starts a fresh new record again.
				ActualizarCamposExternos();
			}
			else if (!this.bRegistroNuevoIniciado)
			{
				this.bRegistroNuevoIniciado = true;
				// Flag is set before NuevoRegistro, so focus changes while it runs cannot start a
				// second new record.
				NuevoRegistro();
			}
		}
		#endregion InitializeForm
		/// <summary>
		/// Runs every check instead of stopping at the first failure, so all offending fields show
		/// their icon at once. Each passing field has its message cleared. Only one ownership
		/// branch is checked: own vehicle first, then agency, then third-party owner. Returns false
		/// if any check failed.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			//Vamos a comprobar que no datos incorrectos y propagamos la causa de error en caso de que lo haya
			bool bRes = true;
			

			//ERRORPROVIDER: Matrícua vehículo
			if (this.objZalvovexTextEditorMatriculaVehiculo.Text.Trim().Equals(""))
			{
				// Whitespace-only plates count as empty because of the Trim above.
				this.objErrorProviderMatriculaVehiculo.SetError(this.objZalvovexTextEditorMatriculaVehiculo, "Debe introducir la matrícula del vehículo obligatoriamente");
				bRes = false;
			}
			else
			{
				this.objErrorProviderMatriculaVehiculo.SetError(this.objZalvovexTextEditorMatriculaVehiculo, "");
			}
			
			//ERRORPROVIDER: Tara
			if(System.Convert.ToInt64(this.objZalvovexNumericEditorTara.Value) == 0)
			{
				this.objErrorProviderTara.SetError(this.objZalvovexNumericEditorTara, "Debe introducir la tara del vehículo obligatoriamente");
				bRes = false;
			}
			else
			{
				this.objErrorProviderTara.SetError(this.objZalvovexNumericEditorTara, "");
			}

			// Reused for the agency code and, later, for each driver code in the grid.
			Int64 lValor;
			//ERRORPROVIDER: Apartado Inmovilizado
			if (this.objZalvovexCheckEditorVehiculoPropio.Checked)
			{
				// An unchecked own-vehicle box skips this branch, so an asset code left in a
				// disabled panel is never validated.
				if (objZalvovexTextEditorCodigoInmovilizado.Text.Trim().Equals(""))
				{
					this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "Tratandose de un vehículo propio debe introducir el inmovilizado del vehículo obligatoriamente");
					bRes = false;
				}
				else if (!Inmovili.Existe(this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
				{
					this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "El inmovilizado introducido no existe");
					bRes = false;
				}
				else
				{
					this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "");
				}
			}
				//ERRORPROVIDER: Apartado Agencia
			else if (this.objZalvovexCheckEditorAgencia.Checked)
			{
				if (this.objZalvovexTextEditorCodigoAgencia.Text.Trim().Equals(""))
				{
					this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorCodigoAgencia, "Tratandose de un vehículo ajeno, perteneciente a una agencia, debe introducir la agencia a la que el vehículo pertenece obligatoriamente");
					bRes = false;
				}
				else
				{
					try
					{
						// "12a" raises FormatException and twenty digits raise OverflowException,
						// each caught below with its own message. Only a parsed value reaches the
						// RePro.Existe lookup.
						lValor = System.Convert.ToInt64(this.objZalvovexTextEditorCodigoAgencia.Text.Trim());
						if (!RePro.Existe(lValor, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorCodigoAgencia, "La agencia introducida no existe");
							bRes = false;
						}
						else
						{
							this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorCodigoAgencia, ""); 
						}
					}
					catch (System.FormatException)
					{
						this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorCodigoAgencia, "La agencia introducida debe ser numérica");
						bRes = false;
					}
					catch (System.OverflowException)
					{
						this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorCodigoAgencia, "La agencia introducida es demasiado grande");
						bRes = false;
					}
				}
			}
				//ERRORPROVIDER: Apartado Propietario
			else
			{
				// Free-text owner is required only when neither the own-vehicle nor the agency box
				// is checked.
				if (this.objZalvovexTextEditorPropietario.Text.Trim().Equals(""))
				{
					this.objErrorProviderPropietario.SetError(this.objZalvovexTextEditorPropietario, "Tratandose de un vehículo ajeno, no perteneciente a una agencia, debe introducir el propietario del vehículo obligatoriamente");
					bRes = false;
				}
				else
				{
					this.objErrorProviderPropietario.SetError(this.objZalvovexTextEditorPropietario, "");
				}
			}

			//ERRORPROVIDER: Grid
			int iRow=0;
			// iRowTemp counts, for the current row, how many grid rows hold the same driver code,
			// the row itself included. It is reset after each row.
			int iRowTemp=0;
			string sError = "" ;
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objFilaTemp in this.objZalvovexWinGridConductores.Rows)
			{
				// Row numbers in messages are 1-based, matching what the user sees.
				iRow++;
				if (objFilaTemp.Cells["CodigoConductor"].Value == System.DBNull.Value)
				{
					// Each empty driver cell adds its own line, so several bad rows produce a
					// multi-line message.
					sError = sError + "Fila " +  System.Convert.ToString(iRow) + ", Columna \"Conductor\": Debe introducir un conductor obligatoriamente o borrar la fila\n";
					bRes = false;
				}
				//Impedimos repetir conductor para la misma matrícula
				else 
				{
					// Duplicates are looked for only while no earlier check in this method has
					// failed.
					if (bRes)
					{
						lValor = System.Convert.ToInt64(objFilaTemp.Cells["CodigoConductor"].Value);

						// The row always matches itself, so any count above 1 is a duplicate. With
						// codes 5, 7, 5, row 1 reaches 2 and is reported, which sets bRes false,
						// so rows 2 and 3 skip this search and only "Fila 1" is listed. Three
						// equal codes add two lines for row 1.
						foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objFilaTemp2 in this.objZalvovexWinGridConductores.Rows)
						{
							if (objFilaTemp2.Cells["CodigoConductor"].Value != System.DBNull.Value
								&& System.Convert.ToInt64(objFilaTemp2.Cells["CodigoConductor"].Value) == lValor)
							{ 
								iRowTemp++;
								if (iRowTemp > 1) 
								{
									sError = sError + "Fila " +  iRow + "   Conductor duplicado \n";
									bRes = false;
								}
							}
						}
					}
					iRowTemp=0;
				}
			}

			// All grid problems go into one message on the grid's single error icon.
			if (!(sError.Equals("")))
			{
				this.objErrorProviderGridConductores.SetError(this.objZalvovexWinGridConductores, sError);
			}
			else
			{
				this.objErrorProviderGridConductores.SetError(this.objZalvovexWinGridConductores, "");
			}

			return bRes;
		} 
		
		/// <summary>
		/// Derives the ownership case from the bound code editors after any record change. A
		/// non-empty asset code means own vehicle; otherwise a non-empty agency code means agency;
		/// otherwise a third-party owner. Each checkbox is set with its block flag on, and the
		/// matching Checked/NoChecked helper is then called directly, so panel state follows the
		/// loaded data and not the event handlers.
		/// </summary>
		private void ActualizarCamposExternos()
		{
			this.objErrorProviderMatriculaVehiculo.SetError(this.objZalvovexTextEditorMatriculaVehiculo, "");
			this.objErrorProviderTara.SetError(this.objZalvovexNumericEditorTara, "");
			this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "");
			this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorCodigoAgencia, "");
			this.objErrorProviderPropietario.SetError(this.objZalvovexTextEditorPropietario, "");

			//Vehículo propio o ajeno
			if (this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim().Equals(""))
			{
				//Bloqueamos el checkedChanged de CheckEditorVehiculoPropio
				this.BloquearCheckedChangedVehiculoPropio();
				//Marcamos el CheckEditorVehiculoPropio a false
				this.objZalvovexCheckEditorVehiculoPropio.CheckedValue = false;
				//Realizamos la deshabilitación de aquellos campos que quedan deshabilitados según las selecciones actuales
				this.NoCheckedVehiculoPropio();
				//Desbloqueamos el checkedChanged de CheckEditorVehiculoPropio
				this.DesbloquearCheckedChangedVehiculoPropio();

				//Agencia o propietario ajeno
				if (this.objZalvovexTextEditorCodigoAgencia.Text.Trim().Equals(""))
				{
					//Bloqueamos el checkedChanged de CheckEditorAgencia
					this.BloquearCheckedChangedAgencia();
					//Marcamos el CheckEditorAgencia a false
					this.objZalvovexCheckEditorAgencia.CheckedValue = false;
					//Realizamos la deshabilitación de aquellos campos que quedan deshabilitados según las selecciones actuales
					this.NoCheckedAgencia();
					//Desbloqueamos el checkedChanged de CheckEditorAgencia
					this.DesbloquearCheckedChangedAgencia();
				}
				else
				{
					//Bloqueamos el checkedChanged de CheckEditorAgencia
					this.BloquearCheckedChangedAgencia();
					//Marcamos el CheckEditorAgencia a true
					this.objZalvovexCheckEditorAgencia.CheckedValue = true;
					//Realizamos la deshabilitación de aquellos campos que quedan deshabilitados según las selecciones actuales
					this.CheckedAgencia();
					//Desbloqueamos el checkedChanged de CheckEditorAgencia
					this.DesbloquearCheckedChangedAgencia();
					// The agency name is looked up from the numeric value of the bound code each
					// time a record is shown.
					this.objZalvovexTextEditorDescripcionAgencia.Text = RePro.NombreCompleto(System.Convert.ToInt64(this.objZalvovexTextEditorCodigoAgencia.Text), Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
				
			}
			else 
			{
				//Bloqueamos el checkedChanged de CheckEditorVehiculoPropio
				this.BloquearCheckedChangedVehiculoPropio();
				//Marcamos el CheckEditorVehiculoPropio a true
				this.objZalvovexCheckEditorVehiculoPropio.CheckedValue = true;
				//Realizamos la deshabilitación de aquellos campos que quedan deshabilitados según las selecciones actuales
				this.CheckedVehiculoPropio();
				//Desbloqueamos el checkedChanged de CheckEditorVehiculoPropio
				this.DesbloquearCheckedChangedVehiculoPropio();

				// Description and owning company are both re-read from the asset code. The company
				// is found through the asset's company code.
				this.objZalvovexTextEditorDescripcionInmovilizado.Text = Inmovili.Descripcion(this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
				this.objZalvovexTextEditorEmpresaPropietaria.Text = Empresa.Descripcion(Inmovili.Empresa(this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()), Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}
		#region CheckView
		/// <summary>
		/// Reacts only to user clicks; code paths set the block flag first and call the helpers
		/// themselves.
		/// </summary>
		private void objZalvovexCheckEditorVehiculoPropio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.bBloqueoCheckedChangedVehiculoPropio)
			{
				if (this.objZalvovexCheckEditorVehiculoPropio.Checked)
					this.CheckedVehiculoPropio();
				else
					this.NoCheckedVehiculoPropio();
			}
		}
		/// <summary>
		/// Switches to own vehicle. The agency box is forced off under its block flag, then the
		/// whole third-party panel is disabled and emptied, so no agency or owner value is saved
		/// alongside an asset code.
		/// </summary>
		private void CheckedVehiculoPropio()
		{
			//Desbloqueamos el panel que afecta
			this.objZalvovexPanelVehiculoPropio.Enabled = true;

			//Bloqueamos el checkedChanged de CheckEditorAgencia
			this.BloquearCheckedChangedAgencia();
			//Marcamos el CheckEditorAgencia a false
			this.objZalvovexCheckEditorAgencia.CheckedValue = false;
			//Realizamos la deshabilitación de aquellos campos que quedan deshabilitados según las selecciones actuales
			this.NoCheckedAgencia();
			//Desbloqueamos el checkedChanged de CheckEditorAgencia
			this.DesbloquearCheckedChangedAgencia();

			//Deshabilitamos el panel que afecta
			this.objZalvovexPanelVehiculoAjeno.Enabled = false;
			//Ponemos los campos inactivos a vacíos
			this.objZalvovexTextEditorCodigoAgencia.Text = "";
			// Clearing these editors also clears their bound columns, which is what makes
			// ActualizarCamposExternos read the record as own-vehicle later.
			this.objZalvovexTextEditorDescripcionAgencia.Text = "";
			this.objZalvovexTextEditorPropietario.Text = "";

			//Deshabilitamos el provider en caso de que haya error
			this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorCodigoAgencia, "");
			this.objErrorProviderPropietario.SetError(this.objZalvovexTextEditorPropietario, "");
		}
		/// <summary>
		/// Switches to a third-party vehicle. The agency checkbox is left as it was, so the
		/// reopened panel keeps its current agency or owner state. The asset fields are emptied so
		/// the record no longer counts as own-vehicle.
		/// </summary>
		private void NoCheckedVehiculoPropio()
		{
			//Desbloqueamos el panel que afecta
			this.objZalvovexPanelVehiculoAjeno.Enabled = true;

			//Deshabilitamos el panel que afecta
			this.objZalvovexPanelVehiculoPropio.Enabled = false;
			//Ponemos los campos inactivos a vacíos
			this.objZalvovexTextEditorCodigoInmovilizado.Text = "";
			this.objZalvovexTextEditorDescripcionInmovilizado.Text = "";
			this.objZalvovexTextEditorEmpresaPropietaria.Text = "";

			//Deshabilitamos el provider en caso de que haya error
			this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "");
		}


		/// <summary>
		/// Same guard pattern as the own-vehicle handler, using bBloqueoCheckedChangedAgencia.
		/// </summary>
		private void objZalvovexCheckEditorAgencia_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.bBloqueoCheckedChangedAgencia)
			{
				if (this.objZalvovexCheckEditorAgencia.Checked)
					this.CheckedAgencia();
				else
					this.NoCheckedAgencia();
			}
		}
		/// <summary>
		/// Agency mode: the owner text is emptied and locked, and the agency code and its search
		/// button are unlocked. An agency record therefore never keeps a free-text owner.
		/// </summary>
		private void CheckedAgencia()
		{
			//Ponemos los campos inactivos a vacíos
			this.objZalvovexTextEditorPropietario.Text = "";

			//Desbloqueamos los campos que dependen de la checkedChanged
			this.objZalvovexTextEditorCodigoAgencia.Enabled = true;
			this.objZalvovexButtonBusquedaAgencia.Enabled = true;

			this.objZalvovexTextEditorPropietario.Enabled = false;

			//Deshabilitamos el provider en caso de que haya error
			this.objErrorProviderPropietario.SetError(this.objZalvovexTextEditorPropietario, "");
		}
		/// <summary>
		/// Inverse of CheckedAgencia: agency code and description are emptied and locked, and the
		/// owner editor is unlocked.
		/// </summary>
		private void NoCheckedAgencia()
		{
			//Ponemos los campos inactivos a vacíos
			this.objZalvovexTextEditorCodigoAgencia.Text = "";
			this.objZalvovexTextEditorDescripcionAgencia.Text = "";

			//Bloqueamos los campos que dependen de la checkedChanged
			this.objZalvovexTextEditorCodigoAgencia.Enabled = false;
			this.objZalvovexButtonBusquedaAgencia.Enabled = false;

			this.objZalvovexTextEditorPropietario.Enabled = true;

			//Deshabilitamos el provider en caso de que haya error
			this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorCodigoAgencia, "");
		}
		
		/// <summary>
		/// These four setters are the only writers of the two block flags. Each set is paired with
		/// a reset after the checkbox assignment.
		/// </summary>
		private void BloquearCheckedChangedVehiculoPropio()
		{
			this.bBloqueoCheckedChangedVehiculoPropio = true;
		}
		private void DesbloquearCheckedChangedVehiculoPropio()
		{
			this.bBloqueoCheckedChangedVehiculoPropio = false;
		}
		private void BloquearCheckedChangedAgencia()
		{
			this.bBloqueoCheckedChangedAgencia = true;
		}
		private void DesbloquearCheckedChangedAgencia()
		{
			this.bBloqueoCheckedChangedAgencia = false;
		}
		#endregion CheckView

		#region Editor Inmovilizado - Propietario -Agencia
		/// <summary>
		/// Uses the first row of the table returned by Busquedas.Inmovilizados, taking columns 0, 1
		/// and 2 as asset code, description and owning company. An empty table leaves the fields as
		/// they were.
		/// </summary>
		private void objZalvovexButtonBusquedaInmovilizado_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Data.DataTable dtInmovilizado = Busquedas.Inmovilizados();
				if (dtInmovilizado.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoInmovilizado.Text = System.Convert.ToString(dtInmovilizado.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionInmovilizado.Text = System.Convert.ToString(dtInmovilizado.Rows[0][1]).Trim();
					this.objZalvovexTextEditorEmpresaPropietaria.Text = System.Convert.ToString(dtInmovilizado.Rows[0][2]).Trim();
				}
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				// Both catch blocks show the same FormException dialog. The BrariTorException
				// clause has to stay above the System.Exception one, or C# rejects the unreachable
				// catch.
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// Re-reads description and company whenever the user leaves the asset code. An empty or
		/// unknown code blanks both, so a stale description never remains beside a wrong code.
		/// </summary>
		private void objZalvovexTextEditorCodigoInmovilizado_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim().Equals(""))
				{
					this.objZalvovexTextEditorDescripcionInmovilizado.Text = "";
					this.objZalvovexTextEditorEmpresaPropietaria.Text = "";
				}
				else
				{
					if (Inmovili.Existe(this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objZalvovexTextEditorDescripcionInmovilizado.Text = Inmovili.Descripcion(this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
						this.objZalvovexTextEditorEmpresaPropietaria.Text = Empresa.Descripcion(Inmovili.Empresa(this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()), Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else
					{
						this.objZalvovexTextEditorDescripcionInmovilizado.Text = "";
						this.objZalvovexTextEditorEmpresaPropietaria.Text = "";
					}
				}
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}

		/// <summary>
		/// Uses only column 0 of the first returned row as the agency code; the displayed name is
		/// looked up again from that code.
		/// </summary>
		private void objZalvovexButtonBusquedaAgencia_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataTable dtProveedor = Busquedas.Proveedores();
				if (dtProveedor.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoAgencia.Text = System.Convert.ToString(dtProveedor.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionAgencia.Text = RePro.NombreCompleto(System.Convert.ToInt64(dtProveedor.Rows[0][0]), Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// Non-numeric text just blanks the description. An over-long number raises
		/// OverflowException, which the inner catch does not handle, so the outer System.Exception
		/// clause shows the error dialog.
		/// </summary>
		private void objZalvovexTextEditorCodigoAgencia_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (this.objZalvovexTextEditorCodigoAgencia.Text.Trim().Equals(""))
				{
					this.objZalvovexTextEditorDescripcionAgencia.Text = "";
				}
				else
				{
					try
					{
						//Intentamos convertir el código a long
						Int64 lValor = System.Convert.ToInt64(this.objZalvovexTextEditorCodigoAgencia.Text.Trim());
						//Si se convierte a long, pasamos a comprobar si es una agencia existente
						if (RePro.Existe(lValor, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							//Si existe la agencia, ponemos los campos adicionales
							this.objZalvovexTextEditorDescripcionAgencia.Text = RePro.NombreCompleto(lValor, Comunicacion.BBDDOrathor.GetConexionPrincipal());
						}
						else
						{
							//En caso contrario, vaciamos los campos adicionales
							this.objZalvovexTextEditorDescripcionAgencia.Text = "";
						}
					}
					catch (System.FormatException)
					{
						//Si no se convierte a long, vaciamos los campos adicionales
						this.objZalvovexTextEditorDescripcionAgencia.Text = "";
					}
				}
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		#endregion Editor Inmovilizado - Propietario -Agencia

		#region Grid
		/// <summary>
		/// Only the driver-name column has a cell button. The chosen code is written to
		/// CodigoConductor as a string, and the name is looked up from the same code.
		/// </summary>
		private void objZalvovexWinGridConductores_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Column.Key.ToUpper().Equals("NOMBRECOMPLETOCONDUCTOR"))
			{
				System.Data.DataTable dtConductor = Busquedas.Conductores();
				if (dtConductor.Rows.Count > 0)
				{
					// The row is fetched again through the grid by index instead of using
					// e.Cell.Row directly.
					this.objZalvovexWinGridConductores.Rows[e.Cell.Row.Index].Cells["CodigoConductor"].Value = System.Convert.ToString(dtConductor.Rows[0][0]);
					this.objZalvovexWinGridConductores.Rows[e.Cell.Row.Index].Cells["NombreCompletoConductor"].Value = Net11Conductores.NombreCompleto(System.Convert.ToInt64(dtConductor.Rows[0][0]), Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
			}
		}
		#endregion Grid

		#endregion general
		#region cabecera
		/// <summary>
		/// If the typed plate already exists, that record is loaded in place of the one being
		/// edited. A result of 0 means no match, so the typed plate stays in the current (possibly
		/// new) record.
		/// </summary>
		private void objZalvovexTextEditorMatriculaVehiculo_Leave(object sender, System.EventArgs e)
		{
			if (!this.objZalvovexTextEditorMatriculaVehiculo.Text.Trim().Equals(""))
			{
				//Busca la matrícula en la base de datos y devuelve el código asociado a la misma
				Int64 lCodigo = Net11Matriculas.CodigoMatricula(this.objZalvovexTextEditorMatriculaVehiculo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());

				//Si el código es diferente de cero es que existe registro
				if (lCodigo != 0)
				{
					// The key must be in the hidden editor before TabularClave, and
					// ActualizarCamposExternos must follow so the checkboxes match the loaded
					// values.
					this.objZalvovexTextEditorCodigo.Text = System.Convert.ToString(lCodigo);
					this.objClassCabecera.TabularClave();

					this.ActualizarCamposExternos();
					this.objZalvovexTextEditorMatriculaSemiremolque.Focus();
				}
			}

		}
		private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
		{
			this.NuevoRegistro();
		}
		/// <summary>
		/// Key "0" is written to the hidden editor before TabularClave. ActualizarCamposExternos
		/// then resets checkboxes and panels from whatever values the editors now hold, and focus
		/// goes to the plate field.
		/// </summary>
		private void NuevoRegistro()
		{
			this.objZalvovexTextEditorCodigo.Text = "0";
			this.objClassCabecera.TabularClave();

			this.ActualizarCamposExternos();
			this.objZalvovexTextEditorMatriculaVehiculo.Focus();
		}

		/// <summary>
		/// Drivers can be attached only to a plate already stored in the database. For an unsaved
		/// one the user is offered a save first, and the empty grid row is created only after a
		/// positive answer and passing validation.
		/// </summary>
		private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
		{
			string sCodigo = this.objZalvovexTextEditorCodigo.Text;

			//Comprobar que hay un registro seleccionado
			if (sCodigo.Equals(""))
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Para adjuntar conductores debe tener una matrícula seleccionada", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Asterisk);
				return;
			}

			// A new record carries key "0" here, so the existence check runs against code 0.
			if (!Net11Matriculas.ExisteMatricula(System.Convert.ToInt64(sCodigo), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				DialogResult res = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Para adjuntar conductores la matrícula debe estar en base de datos, si esta usted creándola por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Asterisk);
				if (res.Equals(System.Windows.Forms.DialogResult.Yes))
				{
					// Validation runs here and again inside Confirmar; this first run decides
					// whether the save and the new row are attempted at all.
					if (this.ComprobacionesErrorProvider())
					{
						this.Confirmar();
						this.CrearFilaVacia();
					}
				}
			}
			else
			{
				this.CrearFilaVacia();
			}
			
		}
		/// <summary>
		/// Wraps the grid class call so any failure is shown in a dialog instead of escaping the
		/// click handler.
		/// </summary>
		private void CrearFilaVacia()
		{
			try
			{
				this.objZalvovexGridClass.CrearFilaVacia();
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// ActualizarCamposExternos runs only if Borrar did not throw, so panels follow whichever
		/// record ClassCabecera shows next.
		/// </summary>
		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.objClassCabecera.Borrar();
				this.ActualizarCamposExternos();
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			this.Confirmar();
		}
		/// <summary>
		/// Nothing is saved unless every check in ComprobacionesErrorProvider passes. On a failed
		/// check the error icons are left for the user and no dialog appears.
		/// </summary>
		private void Confirmar()
		{
			if (this.ComprobacionesErrorProvider())
			{
				try
				{
					this.objClassCabecera.Confirmar();
					this.ActualizarCamposExternos();
				}
				catch(GarlaVan.BrariTorException objExcepcion)
				{
					Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
					objFormException.ShowDialog();
				}
				catch(System.Exception objExcepcion)
				{
					Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
					objFormException.ShowDialog();
				}
			}
		}
		/// <summary>
		/// Reloads the current key and re-derives the dependent fields, discarding what
		/// ActualizarCamposExternos had set before.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.objClassCabecera.RefrescarPorClave();
				this.ActualizarCamposExternos();
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// Each navigation handler follows the same pattern: one ClassCabecera move, then
		/// ActualizarCamposExternos, with any exception shown in a dialog and the form left where
		/// it was.
		/// </summary>
		private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.objClassCabecera.PrimerRegistro();
				this.ActualizarCamposExternos();
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.objClassCabecera.Anterior();
				this.ActualizarCamposExternos();
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.objClassCabecera.Siguiente();
				this.ActualizarCamposExternos();
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.objClassCabecera.UltimoRegistro();
				this.ActualizarCamposExternos();
			}
			catch(GarlaVan.BrariTorException objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
			catch(System.Exception objExcepcion)
			{
				Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(objExcepcion);
				objFormException.ShowDialog();
			}
		}
		#endregion cabecera		

		/// <summary>
		/// Releases the form's reference in the module, keyed by the form's Name "FormMatriculas".
		/// </summary>
		private void FormMatriculas_Closed(object sender, System.EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.liberarReferencia(this.Name);
		}


		#region IScreenId Members

		/// <summary>
		/// The ScreenId object is appended to the title through string concatenation. The
		/// constructor calls this after Regionalizar, so the identifier follows whatever title the
		/// form has at that point.
		/// </summary>
		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId	sid = new VelvoRia.WinForms.Util.ScreenId("11","1100116");

			this.Text += sid;	// Título.
		}

		#endregion
	}
}

/*
 * Windows Forms screen for keeping groups of sellers: a header with the group code, description,
 * start and end dates and an A/I state, and a grid of the sellers linked to that group.
 * InitializeForm builds a ZalvovexGridClass for the line table and a ClassCabecera for the header,
 * binds each editor to its column and looks up the user's role. The button and close handlers
 * share one pattern: VerificarSiHayCambios asks whether to save, ComprobacionesErrorProvider
 * validates, and only then ClassCabecera.Confirmar runs before moving to another record.
 * ValidarModificacionDeGrupo runs after most moves and locks the header fields and the grid when
 * the state is "I".
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	/// <summary>
	/// Form that edits one seller group at a time, implementing IScreenId so its title carries the
	/// screen id.
	/// </summary>
	public class FormGrupoVendedores: Form , IScreenId
	{
		private ZalvovexButton objZalvovexButtonInsertar;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonPrimero;
		private ZalvovexButton objZalvovexButtonAtras;
		private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
		private ZalvovexLabel objZalvovexLabelDe;
		private ZalvovexButton objZalvovexButtonAdelante;
		private ZalvovexButton objZalvovexButtonUltimo;
		private ZalvovexLabel objZalvovexLabelNumeroRegistro;
		private ZalvovexPanel zalvovexPanel1;
		private ZalvovexLabel objZalvovexLabelCodigo;
		private ZalvovexLabel objZalvovexLabelFechaInicio;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaInicio;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaFin;
		private ZalvovexLabel objZalvovexLabelFechaFin;
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexButton objZalvovexButtonBuscarCodigo;
		private ZalvovexWinGrid objZalvovexWinGridVendedores;
		/// <summary>
		/// Header helper that owns record navigation, saving and deleting for the group row and
		/// keeps the bound editors in step.
		/// </summary>
		private ClassCabecera objClassCabecera;
		/// <summary>
		/// Grid helper for the group's seller lines, passed by ref into objClassCabecera so header
		/// and lines move together.
		/// </summary>
		private ZalvovexGridClass objZalvovexGridClass;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoGrupo;
		private ZalvovexTextEditor objZalvovexTextEditorDescGrupo;
		private ErrorProvider objErrorProviderDescGrupo;
		private ErrorProvider objErrorProviderCodigoGrupo;
		private ErrorProvider objErrorProviderFechaInicio;
		private ErrorProvider objErrorProviderFechaFin;
		private ZalvovexComboEditor objZalvovexComboEditorEstado;
		private ZalvovexLabel objZalvovexLabelEstado;
		private ErrorProvider objErrorProviderGrid;
		private ZalvovexButton objZalvovexButtonNuevoRegistro;
		/// <summary>
		/// Set by ConfirmarInicio when the user declines to create a first group, then read by the
		/// Load handler.
		/// </summary>
		private bool bCerrarFormulario;
		private ZalvovexButton objZalvovexButtonEliminar;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Roles of the current user, read once in InitializeForm to find one that grants screen
		/// 0800003.
		/// </summary>
		BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and reused after that.
		/// </summary>
		private ICore objCore;

		public FormGrupoVendedores()
		{
			
			// Reset before InitializeForm, because ConfirmarInicio, called at the end of
			// InitializeForm, may set it to true.
			bCerrarFormulario = false;
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			//
			InitializeForm();
			// Runs after InitializeForm so that the controls are already built and bound when
			// their texts are translated for screen 0800003 in the user's language.
			Regionalizar.recorrerControles(this, "0800003", DatosUser.Idioma);
			// Appends the screen id to the title, after the title has been translated.
			this.setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components, including the five ErrorProviders created on this container, are
			// released only on an explicit dispose and not during finalisation.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing ); 
		}
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelEstado = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexButtonBuscarCodigo = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorDescGrupo = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFechaFin = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelFechaFin = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFechaInicio = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexTextEditorCodigoGrupo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelFechaInicio = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
			this.objZalvovexWinGridVendedores = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderDescGrupo = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCodigoGrupo = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderFechaInicio = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderFechaFin = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonNuevoRegistro = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaInicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridVendedores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoGrupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaInicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonInsertar
			// 
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 125);
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(105, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 12;
			this.objZalvovexButtonInsertar.Text = "Insertar Línea";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(216, 8);
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 1;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(304, 8);
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 2;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonAtras
			// 
			this.objZalvovexButtonAtras.Clave = false;
			this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAtras.Location = new System.Drawing.Point(424, 8);
			this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
			this.objZalvovexButtonAtras.ModificableDiseño = true;
			this.objZalvovexButtonAtras.ModificableHabilitado = true;
			this.objZalvovexButtonAtras.ModificableVisible = true;
			this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAtras.SoloLectura = false;
			this.objZalvovexButtonAtras.TabIndex = 3;
			this.objZalvovexButtonAtras.Text = "<";
			this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
			// 
			// objZalvovexButtonPrimero
			// 
			this.objZalvovexButtonPrimero.Clave = false;
			this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(392, 8);
			this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
			this.objZalvovexButtonPrimero.ModificableDiseño = true;
			this.objZalvovexButtonPrimero.ModificableHabilitado = true;
			this.objZalvovexButtonPrimero.ModificableVisible = true;
			this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(32, 23);
			this.objZalvovexButtonPrimero.SoloLectura = false;
			this.objZalvovexButtonPrimero.TabIndex = 4;
			this.objZalvovexButtonPrimero.Text = "<<";
			this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
			// 
			// objZalvovexLabelDe
			// 
			this.objZalvovexLabelDe.Clave = false;
			this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDe.Location = new System.Drawing.Point(504, 16);
			this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
			this.objZalvovexLabelDe.ModificableDiseño = true;
			this.objZalvovexLabelDe.ModificableHabilitado = true;
			this.objZalvovexLabelDe.ModificableVisible = true;
			this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
			this.objZalvovexLabelDe.SoloLectura = false;
			this.objZalvovexLabelDe.TabIndex = 7;
			this.objZalvovexLabelDe.Text = "de";
			// 
			// objZalvovexTextEditorNumeroRegistro
			// 
			this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
			this.objZalvovexTextEditorNumeroRegistro.Clave = false;
			this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(456, 8);
			this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
			this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 23);
			this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistro.TabIndex = 8;
			// 
			// objZalvovexButtonAdelante
			// 
			this.objZalvovexButtonAdelante.Clave = false;
			this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(552, 8);
			this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
			this.objZalvovexButtonAdelante.ModificableDiseño = true;
			this.objZalvovexButtonAdelante.ModificableHabilitado = true;
			this.objZalvovexButtonAdelante.ModificableVisible = true;
			this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAdelante.SoloLectura = false;
			this.objZalvovexButtonAdelante.TabIndex = 5;
			this.objZalvovexButtonAdelante.Text = ">";
			this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
			// 
			// objZalvovexButtonUltimo
			// 
			this.objZalvovexButtonUltimo.Clave = false;
			this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(576, 8);
			this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
			this.objZalvovexButtonUltimo.ModificableDiseño = true;
			this.objZalvovexButtonUltimo.ModificableHabilitado = true;
			this.objZalvovexButtonUltimo.ModificableVisible = true;
			this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
			this.objZalvovexButtonUltimo.SoloLectura = false;
			this.objZalvovexButtonUltimo.TabIndex = 6;
			this.objZalvovexButtonUltimo.Text = ">>";
			this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
			// 
			// objZalvovexLabelNumeroRegistro
			// 
			this.objZalvovexLabelNumeroRegistro.Clave = false;
			this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(520, 16);
			this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
			this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
			this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
			this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
			this.objZalvovexLabelNumeroRegistro.TabIndex = 9;
			// 
			// zalvovexPanel1
			// 
			this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelEstado);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexComboEditorEstado);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBuscarCodigo);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescGrupo);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorFechaFin);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelFechaFin);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorFechaInicio);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoGrupo);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelFechaInicio);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelCodigo);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 39);
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Size = new System.Drawing.Size(600, 72);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 10;
			// 
			// objZalvovexLabelEstado
			// 
			this.objZalvovexLabelEstado.Clave = false;
			this.objZalvovexLabelEstado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelEstado.Location = new System.Drawing.Point(423, 43);
			this.objZalvovexLabelEstado.Name = "objZalvovexLabelEstado";
			this.objZalvovexLabelEstado.ModificableDiseño = true;
			this.objZalvovexLabelEstado.ModificableHabilitado = true;
			this.objZalvovexLabelEstado.ModificableVisible = true;
			this.objZalvovexLabelEstado.Size = new System.Drawing.Size(56, 15);
			this.objZalvovexLabelEstado.SoloLectura = false;
			this.objZalvovexLabelEstado.TabIndex = 9;
			this.objZalvovexLabelEstado.Text = "Estado";
			// 
			// objZalvovexComboEditorEstado
			// 
			this.objZalvovexComboEditorEstado.Clave = false;
			this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(488, 40);
			this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
			this.objZalvovexComboEditorEstado.ModificableDiseño = true;
			this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
			this.objZalvovexComboEditorEstado.ModificableVisible = false;
			this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexComboEditorEstado.SoloLectura = false;
			this.objZalvovexComboEditorEstado.TabIndex = 4;
			this.objZalvovexComboEditorEstado.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorEstado_ValueChanged);
			// 
			// objZalvovexButtonBuscarCodigo
			// 
			this.objZalvovexButtonBuscarCodigo.Clave = false;
			this.objZalvovexButtonBuscarCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarCodigo.Location = new System.Drawing.Point(167, 8);
			this.objZalvovexButtonBuscarCodigo.Name = "objZalvovexButtonBuscarCodigo";
			this.objZalvovexButtonBuscarCodigo.ModificableDiseño = true;
			this.objZalvovexButtonBuscarCodigo.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarCodigo.ModificableVisible = true;
			this.objZalvovexButtonBuscarCodigo.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBuscarCodigo.SoloLectura = false;
			this.objZalvovexButtonBuscarCodigo.TabIndex = 0;
			this.objZalvovexButtonBuscarCodigo.Click += new System.EventHandler(this.objZalvovexButtonBuscarCodigo_Click);
			// 
			// objZalvovexTextEditorDescGrupo
			// 
			this.objZalvovexTextEditorDescGrupo.Clave = false;
			this.objZalvovexTextEditorDescGrupo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescGrupo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescGrupo.Location = new System.Drawing.Point(296, 16);
			this.objZalvovexTextEditorDescGrupo.MaxLength = 30;
			this.objZalvovexTextEditorDescGrupo.Name = "objZalvovexTextEditorDescGrupo";
			this.objZalvovexTextEditorDescGrupo.ModificableDiseño = true;
			this.objZalvovexTextEditorDescGrupo.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescGrupo.ModificableVisible = false;
			this.objZalvovexTextEditorDescGrupo.Size = new System.Drawing.Size(280, 21);
			this.objZalvovexTextEditorDescGrupo.SoloLectura = false;
			this.objZalvovexTextEditorDescGrupo.TabIndex = 1;
			this.objZalvovexTextEditorDescGrupo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDescGrupo_ValueChanged);
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(213, 14);
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(70, 15);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 6;
			this.zalvovexLabel1.Text = "Descripción";
			// 
			// objZalvovexDateTimeEditorFechaFin
			// 
			this.objZalvovexDateTimeEditorFechaFin.Clave = false;
			this.objZalvovexDateTimeEditorFechaFin.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaFin.Location = new System.Drawing.Point(297, 40);
			this.objZalvovexDateTimeEditorFechaFin.Name = "objZalvovexDateTimeEditorFechaFin";
			this.objZalvovexDateTimeEditorFechaFin.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaFin.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaFin.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaFin.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorFechaFin.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaFin.TabIndex = 3;
			this.objZalvovexDateTimeEditorFechaFin.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFechaFin_ValueChanged);
			// 
			// objZalvovexLabelFechaFin
			// 
			this.objZalvovexLabelFechaFin.Clave = false;
			this.objZalvovexLabelFechaFin.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaFin.Location = new System.Drawing.Point(213, 43);
			this.objZalvovexLabelFechaFin.Name = "objZalvovexLabelFechaFin";
			this.objZalvovexLabelFechaFin.ModificableDiseño = true;
			this.objZalvovexLabelFechaFin.ModificableHabilitado = true;
			this.objZalvovexLabelFechaFin.ModificableVisible = true;
			this.objZalvovexLabelFechaFin.Size = new System.Drawing.Size(80, 15);
			this.objZalvovexLabelFechaFin.SoloLectura = false;
			this.objZalvovexLabelFechaFin.TabIndex = 8;
			this.objZalvovexLabelFechaFin.Text = "Fecha Fin";
			// 
			// objZalvovexDateTimeEditorFechaInicio
			// 
			this.objZalvovexDateTimeEditorFechaInicio.Clave = false;
			this.objZalvovexDateTimeEditorFechaInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaInicio.Location = new System.Drawing.Point(90, 40);
			this.objZalvovexDateTimeEditorFechaInicio.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorFechaInicio.Name = "objZalvovexDateTimeEditorFechaInicio";
			this.objZalvovexDateTimeEditorFechaInicio.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaInicio.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaInicio.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaInicio.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorFechaInicio.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaInicio.TabIndex = 2;
			this.objZalvovexDateTimeEditorFechaInicio.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFechaInicio_ValueChanged);
			// 
			// objZalvovexTextEditorCodigoGrupo
			// 
			this.objZalvovexTextEditorCodigoGrupo.Clave = false;
			this.objZalvovexTextEditorCodigoGrupo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoGrupo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoGrupo.Location = new System.Drawing.Point(90, 10);
			this.objZalvovexTextEditorCodigoGrupo.MaxLength = 6;
			this.objZalvovexTextEditorCodigoGrupo.Name = "objZalvovexTextEditorCodigoGrupo";
			this.objZalvovexTextEditorCodigoGrupo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoGrupo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoGrupo.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoGrupo.Size = new System.Drawing.Size(70, 21);
			this.objZalvovexTextEditorCodigoGrupo.SoloLectura = false;
			this.objZalvovexTextEditorCodigoGrupo.TabIndex = 0;
			this.objZalvovexTextEditorCodigoGrupo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoGrupo_ValueChanged);
			this.objZalvovexTextEditorCodigoGrupo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoGrupo_Leave);
			// 
			// objZalvovexLabelFechaInicio
			// 
			this.objZalvovexLabelFechaInicio.Clave = false;
			this.objZalvovexLabelFechaInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaInicio.Location = new System.Drawing.Point(8, 43);
			this.objZalvovexLabelFechaInicio.Name = "objZalvovexLabelFechaInicio";
			this.objZalvovexLabelFechaInicio.ModificableDiseño = true;
			this.objZalvovexLabelFechaInicio.ModificableHabilitado = true;
			this.objZalvovexLabelFechaInicio.ModificableVisible = true;
			this.objZalvovexLabelFechaInicio.Size = new System.Drawing.Size(72, 15);
			this.objZalvovexLabelFechaInicio.SoloLectura = false;
			this.objZalvovexLabelFechaInicio.TabIndex = 7;
			this.objZalvovexLabelFechaInicio.Text = "Fecha Inicio";
			// 
			// objZalvovexLabelCodigo
			// 
			this.objZalvovexLabelCodigo.Clave = false;
			this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(8, 14);
			this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
			this.objZalvovexLabelCodigo.ModificableDiseño = true;
			this.objZalvovexLabelCodigo.ModificableHabilitado = true;
			this.objZalvovexLabelCodigo.ModificableVisible = true;
			this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(60, 15);
			this.objZalvovexLabelCodigo.SoloLectura = false;
			this.objZalvovexLabelCodigo.TabIndex = 5;
			this.objZalvovexLabelCodigo.Text = "Código";
			// 
			// objZalvovexWinGridVendedores
			// 
			this.objZalvovexWinGridVendedores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridVendedores.Clave = false;
			this.objZalvovexWinGridVendedores.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridVendedores.Location = new System.Drawing.Point(8, 160);
			this.objZalvovexWinGridVendedores.Name = "objZalvovexWinGridVendedores";
			this.objZalvovexWinGridVendedores.ModificableDiseño = true;
			this.objZalvovexWinGridVendedores.ModificableHabilitado = true;
			this.objZalvovexWinGridVendedores.ModificableVisible = false;
			this.objZalvovexWinGridVendedores.Size = new System.Drawing.Size(600, 320);
			this.objZalvovexWinGridVendedores.SoloLectura = false;
			this.objZalvovexWinGridVendedores.TabIndex = 11;
			this.objZalvovexWinGridVendedores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridVendedores.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridVendedores_AfterExitEditMode);
			this.objZalvovexWinGridVendedores.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridVendedores_ClickCellButton);
			this.objZalvovexWinGridVendedores.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridVendedores_AfterRowInsert);
			this.objZalvovexWinGridVendedores.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridVendedores_AfterEnterEditMode);
			// 
			// objErrorProviderDescGrupo
			// 
			this.objErrorProviderDescGrupo.ContainerControl = this;
			// 
			// objErrorProviderCodigoGrupo
			// 
			this.objErrorProviderCodigoGrupo.ContainerControl = this;
			// 
			// objErrorProviderFechaInicio
			// 
			this.objErrorProviderFechaInicio.ContainerControl = this;
			// 
			// objErrorProviderFechaFin
			// 
			this.objErrorProviderFechaFin.ContainerControl = this;
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// objZalvovexButtonNuevoRegistro
			// 
			this.objZalvovexButtonNuevoRegistro.Clave = false;
			this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
			this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
			this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
			this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(114, 23);
			this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
			this.objZalvovexButtonNuevoRegistro.TabIndex = 0;
			this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Registro";
			this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
			// 
			// objZalvovexButtonEliminar
			// 
			this.objZalvovexButtonEliminar.Clave = false;
			this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(128, 8);
			this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
			this.objZalvovexButtonEliminar.ModificableDiseño = true;
			this.objZalvovexButtonEliminar.ModificableHabilitado = true;
			this.objZalvovexButtonEliminar.ModificableVisible = true;
			this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonEliminar.SoloLectura = false;
			this.objZalvovexButtonEliminar.TabIndex = 13;
			this.objZalvovexButtonEliminar.Text = "Eliminar";
			this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
			// 
			// FormGrupoVendedores
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(656, 493);
			this.Controls.Add(this.objZalvovexButtonEliminar);
			this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
			this.Controls.Add(this.objZalvovexWinGridVendedores);
			this.Controls.Add(this.zalvovexPanel1);
			this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
			this.Controls.Add(this.objZalvovexButtonUltimo);
			this.Controls.Add(this.objZalvovexButtonAdelante);
			this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
			this.Controls.Add(this.objZalvovexLabelDe);
			this.Controls.Add(this.objZalvovexButtonPrimero);
			this.Controls.Add(this.objZalvovexButtonAtras);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Name = "FormGrupoVendedores";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Grupo de Vendedores";
			this.Closed += new System.EventHandler(this.FormGrupoVendedores_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormGrupoVendedores_Closing);
			this.Load += new System.EventHandler(this.FormGrupoVendedores_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaInicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridVendedores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaInicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion


		#region "Métodos Privados"

		/// <summary>
		/// Wires the form to the database. The state combo and the error icons are set up first,
		/// then the grid helper, then the header helper that takes the grid helper by ref, then
		/// role security, and finally the start-up check. The order matters because
		/// objClassCabecera needs objZalvovexGridClass already built.
		/// </summary>
		private void InitializeForm()
		{
			//Inicializar Combos
			Combos.CargarComboEstadoActivo(ref this.objZalvovexComboEditorEstado);
			//Asignaciones de Botones con Imagenes
			this.objZalvovexButtonBuscarCodigo.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

			//Configurar ErrorProviders
			ConfigurarErrorProviders();

			//Inicializar clases genéricas
			Zalvovex.BasesDatos.BBDD cConexionOrathorAlias;
			DataSet objDataSet;
			DataTable objDataTable;
			string sSelectCabecera;
			string sSelectGrid;

			// One main connection is shared by the grid helper and the header helper.
			cConexionOrathorAlias = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			objDataSet = new DataSet();
			objDataTable = new DataTable();
			// Header query over the group table: code, start date, end date, description and
			// state, matching the columns bound to the editors below.
			sSelectCabecera = "SELECT " + "COGRUCOD" + ", " + "COGRUFEI" + ", " + "COGRUFEF" + ", " +
				"COGRUDSC" + ", " + "COGRUEST" + " FROM " + "GRUPOSV_";
			// Line query over the group/seller table: the group code and the seller code for each
			// line.
			sSelectGrid =
				"SELECT " + "COGRUCOD" + ", " + "COGRUAGC" + " FROM " + "GRUPV_L";
			// Only the GrupV_L table is given, so the grid helper works on the seller lines alone.
			objZalvovexGridClass = new ZalvovexGridClass(ref this.objZalvovexWinGridVendedores, ref objDataSet, false,
				cConexionOrathorAlias, new string[] {"GrupV_L"});
			objZalvovexGridClass.inicializarEventos();

			objZalvovexGridClass.InsertarColumnaGrid("COGRUCOD", "Código de Grupo", 90, 50, 80, 6, false, false, false, "Izquierda",0);
			objZalvovexGridClass.InsertarColumnaGrid("COGRUAGC", "Código del Vendedor", 160, 50, 300, 3, false, false, true, "Derecha",0);
			// COAGEDEN is not in sSelectGrid; it is shown as an external column and filled through
			// the parameters set below.
			objZalvovexGridClass.InsertarColumnaGrid("COAGEDEN", "Nombre del Vendedor", 400, 50, 600, 60, false, false, true, "Izquierda",0);
			objZalvovexGridClass.setBotonEditar("COGRUAGC", IxraRex.Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridClass.setColumnaExterna("COAGEDEN",true, 2);
			ArrayList sColumnasEntrada = new ArrayList();
			ArrayList sColumnasSalida = new ArrayList();
			sColumnasEntrada.Add("COAGECOD");
			sColumnasSalida.Add("COGRUAGC");
			// The external seller name column is looked up by pairing COAGECOD on the input side
			// with the grid's COGRUAGC on the output side.
			objZalvovexGridClass.setParametrosColExterna("COAGEDEN","COAGEDEN", "Vendedor",
				sColumnasEntrada,
				sColumnasSalida);

			// The header helper gets both table names, both queries, the record counter controls
			// and the grid helper, so it can load a group and its lines together.
			objClassCabecera = new ClassCabecera("GruposV_", "GrupV_L",
				sSelectCabecera, sSelectGrid, ref objDataTable, ref objDataSet,
				ref this.objZalvovexTextEditorNumeroRegistro, ref this.objZalvovexLabelNumeroRegistro,
				ref objZalvovexGridClass, cConexionOrathorAlias);
			objClassCabecera.anularBotonConfirmar_Click();
			objClassCabecera.anularBotonRefrescar_Click();
			objClassCabecera.anularBotonSiguiente_Click();
			objClassCabecera.anularBotonAnterior_Click();
			objClassCabecera.anularBotonPrimero_Click();
			objClassCabecera.anularBotonUltimo_Click();
			objClassCabecera.anularBotonBorrar_Click();

			// Gives the header helper the form's navigation, delete, refresh and confirm buttons.
			objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar, ref this.objZalvovexButtonAtras,
				ref this.objZalvovexButtonAdelante, ref this.objZalvovexButtonPrimero, ref this.objZalvovexButtonUltimo,
				ref this.objZalvovexButtonRefrescar, ref this.objZalvovexButtonConfirmar);
			// The group code editor is registered as the key editor; RefrescarPorClave elsewhere
			// in this form reloads by its value.
			objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorCodigoGrupo, "COGRUCOD",
				"System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDescGrupo, "COGRUDSC",
				"System.String");
			objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFechaInicio, "COGRUFEI");
			objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFechaFin, "COGRUFEF");
			objClassCabecera.InsertarComboBox(ref this.objZalvovexComboEditorEstado, "COGRUEST");
			// Called after every editor is registered, so all bound fields are known before it
			// runs.
			objClassCabecera.Inicializar();

			// Buttons listed here are passed to the grid helper to be disabled under its own
			// rules.
			objZalvovexGridClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonNuevoRegistro);
			objZalvovexGridClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonEliminar);
			objZalvovexGridClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonConfirmar);
			objZalvovexGridClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonRefrescar);
			objZalvovexGridClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonInsertar);

			//Sólo para Seguridad por Rol
			objZalvovexGridClass.IdFormulario="0800003";
			// The grid's Tag is the screen id plus a suffix, and it is also used as the grid id
			// for role checks.
			this.objZalvovexWinGridVendedores.Tag="0800003-1";
			objZalvovexGridClass.IdGrid=this.objZalvovexWinGridVendedores.Tag.ToString();

			bool permitido=false;
			RolOrathor dato=null;
			roles=this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first role whose permissions include screen 0800003. If no role
			// matches, permitido stays false and IdRol is left as it was.
			for(int i=0;i<roles.getSize() && !permitido;i++)
			{
				dato=roles.getAt(i);
				permitido=dato.tienePermisos("0800003");
			}

			if(permitido)
			{
				objZalvovexGridClass.IdRol=dato.Codigo;
			}

			// Runs last, once the header has been initialised and the editors hold whatever record
			// it loaded.
			ConfirmarInicio();
		}

		//*************************************************************************
		//OBJETIVO:       Para obtener el objeto core
		//*************************************************************************
		private ICore GetCore()
		{
			// Lazy creation: the core is built on the first call and the same instance is returned
			// on every later call.
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Puts each header editor's error icon to the left of its field with a 2 pixel gap, and
		/// the grid's icon at its top right, so messages set by the validators appear next to the
		/// control they concern.
		/// </summary>
		private void ConfigurarErrorProviders()
		{
			this.objErrorProviderCodigoGrupo.SetIconAlignment(this.objZalvovexTextEditorCodigoGrupo,
				ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderCodigoGrupo.SetIconPadding(this.objZalvovexTextEditorCodigoGrupo, 2);
			this.objErrorProviderDescGrupo.SetIconAlignment(this.objZalvovexTextEditorDescGrupo,
				ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderDescGrupo.SetIconPadding(this.objZalvovexTextEditorDescGrupo, 2);
			this.objErrorProviderFechaInicio.SetIconAlignment(this.objZalvovexDateTimeEditorFechaInicio,
				ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderFechaInicio.SetIconPadding(this.objZalvovexDateTimeEditorFechaInicio, 2);
			this.objErrorProviderFechaFin.SetIconAlignment(this.objZalvovexDateTimeEditorFechaFin,
				ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderFechaFin.SetIconPadding(this.objZalvovexDateTimeEditorFechaFin, 2);

			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGridVendedores, ErrorIconAlignment.TopRight);
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGridVendedores, 2);	
		}

		/// <summary>
		/// If no group code is showing, the screen is cleared and the user is asked whether to
		/// create the first group. Yes runs ValidarGrupoyFechas only to mark the empty required
		/// fields, and its result is ignored. No sets bCerrarFormulario for the Load handler. If a
		/// group is shown and its state is "I", its fields are locked.
		/// </summary>
		private void ConfirmarInicio()
		{

			if(this.objZalvovexTextEditorCodigoGrupo.Text.Trim().Equals(string.Empty))
			{
				this.LimpiarPantalla();
				DialogResult sResult = ZalvovexMessageBox.Show("Aún no se ha creado ningún Grupo de Vendedores, ¿Desea crear el primero?","Información:",ZalvovexMessageBox.ZalvovexButtons.YesNo,ZalvovexMessageBox.ZalvovexIcon.Question);
				if(sResult.Equals(DialogResult.Yes))
				{
					this.ValidarGrupoyFechas();
				}
				else
				{
					bCerrarFormulario=true;
					//cerrar el formulario
				}
			}
			else
			{
				if (this.objZalvovexComboEditorEstado.Value.ToString() == "I")
				{
					DeshabilitarDatosGrupo();
				}
			}
		}

		private void CrearFilaVacia()
		{
			objZalvovexGridClass.CrearFilaVacia();
		}

		/// <summary>
		/// Clears the description, dates and counter and sets the state to "A" with the header
		/// unlocked. It does not touch the group code, so a code just typed in stays. It then
		/// removes every error icon, reloads through the header helper by the current key and
		/// empties the grid.
		/// </summary>
		private void LimpiarPantalla()
		{
			this.objZalvovexTextEditorDescGrupo.Text="";
			this.objZalvovexTextEditorNumeroRegistro.Text = "";
			this.objZalvovexDateTimeEditorFechaFin.Value = null;
			this.objZalvovexDateTimeEditorFechaInicio.Value = null;
			this.objZalvovexComboEditorEstado.Value="A";
			HabilitarDatosGrupo();

			//Limpiar errores
			this.objErrorProviderCodigoGrupo.SetError(this.objZalvovexTextEditorCodigoGrupo,"");
			this.objErrorProviderDescGrupo.SetError(this.objZalvovexTextEditorDescGrupo,"");
			this.objErrorProviderFechaInicio.SetError(this.objZalvovexDateTimeEditorFechaInicio,"");
			this.objErrorProviderFechaFin.SetError(this.objZalvovexDateTimeEditorFechaFin,"");
			this.objErrorProviderGrid.SetError(objZalvovexWinGridVendedores, "");
			//Limpiar Grid
			this.objClassCabecera.RefrescarPorClave();
			this.objZalvovexGridClass.VaciarGrid();
		}

		/// <summary>
		/// Returns None when both the grid helper and the header helper report their data as saved.
		/// Otherwise it asks Yes/No/Cancel, stores the answer in the form's own DialogResult
		/// property and returns it. The callers treat None the same as No.
		/// </summary>
		private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
		{
			if (!this.objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || 
				!this.objClassCabecera.IsDatosGuardadosEnBaseDatos())
			{
				DialogResult =
					ZalvovexMessageBox.Show((IWin32Window) this, Regionalizar.traducirTexto("¿Desea guardar los cambios?"),
					Regionalizar.traducirTexto(Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
					ZalvovexMessageBox.ZalvovexIcon.Question);

				return DialogResult;
			}
			else
			{
				return DialogResult.None;
			}
		}

		/// <summary>
		/// Header validation always runs. Seller validation runs only when the state is "A", so an
		/// inactive group is saved without checking its lines.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			if (ValidarGrupoyFechas()) 
			{
				if(this.objZalvovexComboEditorEstado.Value.ToString()=="A")
				{
					if (this.ValidarVendedores()) { return true; }
					else { return false; }
				}
				else
				{ return true; }
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Every check runs, with no early return, so all missing fields get their error icon at
		/// once. An empty end date is an error only when the state is "I". A filled end date is
		/// cleared when the state is "A". When the state is "I" it must be strictly later than the
		/// start date. For example, start and end both on the same day give Compare 0 and fail.
		/// </summary>
		private bool ValidarGrupoyFechas()
		{
			bool bOrden = true;
			if (this.objZalvovexTextEditorDescGrupo.Text.Equals("")==true)
			{
				this.objErrorProviderDescGrupo.SetError(this.objZalvovexTextEditorDescGrupo,"No puede crear un Grupo sin descripción");
				bOrden=false;
			}
			if (this.objZalvovexTextEditorCodigoGrupo.Text.Equals("") == true)
			{
				this.objErrorProviderCodigoGrupo.SetError(this.objZalvovexTextEditorCodigoGrupo,"No puede crear un Grupo sin código");
				bOrden=false;
			}
			if (this.objZalvovexDateTimeEditorFechaInicio.Value == null)
			{
				this.objErrorProviderFechaInicio.SetError(this.objZalvovexDateTimeEditorFechaInicio, "Debe ingresar Fecha de Inicio");
				bOrden=false;
			}
			if(this.objZalvovexDateTimeEditorFechaFin.Value == null)
			{
				if ( this.objZalvovexComboEditorEstado.Value.ToString() == "I")
				{
					this.objErrorProviderFechaFin.SetError(this.objZalvovexDateTimeEditorFechaFin,"La Fecha de Fin es obligatoria para grupos Inactivos");
					bOrden=false;
				}
			}
			else
			{
				if (this.objZalvovexComboEditorEstado.Value.ToString() == "A")
				{
					// This is a side effect of validating: an active group is saved with no end
					// date.
					this.objZalvovexDateTimeEditorFechaFin.Value = null; //si el estado es activo te borra la fecha fin
				}
				else
				{
					if(System.DateTime.Compare(this.objZalvovexDateTimeEditorFechaFin.DateTime, this.objZalvovexDateTimeEditorFechaInicio.DateTime) <= 0)
					{
						this.objErrorProviderFechaFin.SetError(this.objZalvovexDateTimeEditorFechaFin,"Fecha Fin debe ser mayor que Fecha Inicio");
						bOrden=false;
					}
				}
			}
			return bOrden;
		}
		/// <summary>
		/// comprobar si los vendedores ya existen en el grupo activo
		/// </summary>
		private bool ValidarVendedores()
		{
			// Holds the grid indexes of lines whose seller belongs to another active group. These
			// are used only when the group being edited is not active in the database.
			ArrayList lDuplicados = new ArrayList();
			string sTitulo= "";
			string sMensaje= "";
			string sCodigoVendedor = "";
			string sGrupActv = "";
			bool bOrden = true;
			bool buscarVendedores = true;
			long contador1 = 0;
			long contador2 = 0;
			long contadorGeneral = 0;
			DialogResult lResultado;
		
		// contador1 is the 1-based row number used in the messages. The database is asked for the
		// seller's active group and for this group's active flag once per row.
		foreach (UltraGridRow row in this.objZalvovexWinGridVendedores.Rows)
			{
				contador1++;
				sCodigoVendedor = row.Cells["COGRUAGC"].Value.ToString();
				sGrupActv= Vendedor.GrupoActivo(sCodigoVendedor, BBDDOrathor.GetConexionPrincipal());
				// When this group is active in the database, each line is checked for an empty
				// seller, an unavailable seller held by another group, and duplicates. Otherwise
				// only membership in another active group is collected.
				if(GruposV_.Activo(this.objZalvovexTextEditorCodigoGrupo.Text, BBDDOrathor.GetConexionPrincipal()))
				{
					if(sCodigoVendedor.Trim().Equals(""))
					{
						sTitulo = sTitulo + "Fila " + Convert.ToString(contador1) + " Debe introducir un vendedor válido\n";
						buscarVendedores=false;
					}

					// A seller that is not available is still accepted when the active group it
					// belongs to is this same group.
					if(!Vendedor.Disponible(sCodigoVendedor, BBDDOrathor.GetConexionPrincipal()) && !sGrupActv.Trim().Equals(this.objZalvovexTextEditorCodigoGrupo.Text.ToString().Trim()))
					{
						sTitulo = sTitulo + "Fila " + Convert.ToString(contador1) + " Debe introducir un vendedor válido\n";
						buscarVendedores=false;
					}

					// buscarVendedores is never set back to true, so after the first row that
					// fails, the duplicate scan is skipped for every later row.
					if(buscarVendedores)
					{
						// A row always matches itself, so a second match makes contadorGeneral 2
						// and marks a duplicate at the inner row number. For example, with seller
						// codes A, B, A, the scan for row 1 reports "Fila 3 Vendedor Duplicado"
						// and the later rows are not scanned.
						foreach (UltraGridRow rowDup in objZalvovexWinGridVendedores.Rows)
						{
							contador2++;
							if(rowDup.Cells["COGRUAGC"].Text.Trim().ToUpper() == sCodigoVendedor.Trim().ToUpper())
							{
								contadorGeneral++;
								if(contadorGeneral>1)
								{
									sTitulo = sTitulo + "Fila " + contador2  +" Vendedor Duplicado \n";
									buscarVendedores=false;
								}
							}
						}
					}
					// Counters are reset per outer row so that the next row's scan starts from
					// zero.
					contador2 = 0;
					contadorGeneral = 0;
				}
				else
				{
					if(!sGrupActv.Trim().Equals("") && !sGrupActv.Trim().Equals(this.objZalvovexTextEditorCodigoGrupo.Text.ToString().Trim()))
					{
						lDuplicados.Add(row.Index);
						sMensaje = sMensaje + "El vendedor " + sCodigoVendedor + " pertenece al grupo activo " + sGrupActv + ".\n";
					}
				}
			}

			if(!sMensaje.Equals(""))
			{
				lResultado = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto((sMensaje + "\n¿Desea eliminar los vendedores duplicados?")), Regionalizar.traducirTexto(Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
					ZalvovexMessageBox.ZalvovexIcon.Question);

				if(lResultado == DialogResult.Yes)
				{
					// Rows are deleted from the highest index down, so that removing one row does
					// not shift the indexes still waiting to be deleted.
					lDuplicados.Reverse();
					foreach(int Row in lDuplicados)
					{
						this.objZalvovexWinGridVendedores.Rows[Row].Delete(false);
					}
					// After the conflicting sellers are removed, the end date is cleared and the
					// header unlocked, and the group passes this step.
					this.objZalvovexDateTimeEditorFechaFin.Value=null;
					this.HabilitarDatosGrupo();
					bOrden=true;
				}
				else
				{
					// Declining, or cancelling, turns the group to "I" and fails validation, so
					// the caller does not confirm.
					this.objZalvovexComboEditorEstado.Value = "I";
					bOrden=false;
				}
			}

			// Row errors go on the grid's icon and fail validation. Only when there are none is
			// the lock state reapplied and the grid error cleared.
			if(!sTitulo.Equals(""))
			{
				objErrorProviderGrid.SetError(objZalvovexWinGridVendedores, sTitulo);
				bOrden=false;
			}
			else
			{
				this.ValidarModificacionDeGrupo();
			}
			return bOrden;
		}

		/// <summary>
		/// Applies the lock rule for the current state, "A" editable and anything else read-only,
		/// and clears any grid error left from an earlier check.
		/// </summary>
		private void ValidarModificacionDeGrupo()
		{
			if(this.objZalvovexComboEditorEstado.Value.ToString()=="A")
			{
				this.HabilitarDatosGrupo();
			}
			else
			{
				this.DeshabilitarDatosGrupo();
			}

			this.objErrorProviderGrid.SetError(objZalvovexWinGridVendedores, "");

		}

		private void HabilitarDatosGrupo()
		{
			this.objZalvovexTextEditorCodigoGrupo.Enabled=true;
			this.objZalvovexTextEditorDescGrupo.Enabled=true;
			this.objZalvovexDateTimeEditorFechaInicio.Enabled=true;
			this.objZalvovexDateTimeEditorFechaFin.Enabled=true;
			this.objZalvovexWinGridVendedores.Enabled=true;
			this.objZalvovexButtonInsertar.Enabled=true;
		}

		/// <summary>
		/// The code editor stays enabled so the user can still type or search for another group
		/// while an inactive one is shown.
		/// </summary>
		private void DeshabilitarDatosGrupo()
		{
			this.objZalvovexTextEditorDescGrupo.Enabled=false;
			this.objZalvovexDateTimeEditorFechaInicio.Enabled=false;
			this.objZalvovexDateTimeEditorFechaFin.Enabled=false;
			this.objZalvovexWinGridVendedores.Enabled=false;
			this.objZalvovexButtonInsertar.Enabled=false;
		}

		#endregion

		#region "MÉTODOS OBLIGATORIOS DE BOTONES"

		/// <summary>
		/// Takes the first row of the search result, column 0 as the code and column 1 as the
		/// description, then reloads the group by that key and reapplies the lock rule. An empty
		/// result changes nothing, and any error is logged and reported.
		/// </summary>
		private void objZalvovexButtonBuscarCodigo_Click(object sender, EventArgs e)
		{
			try
			{
				DataTable objDataTable = Busquedas.GruposV_Filtros();
				if (objDataTable.Rows.Count > 0)
				{
					objZalvovexTextEditorCodigoGrupo.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					objZalvovexTextEditorDescGrupo.Text =Convert.ToString(objDataTable.Rows[0][1]).Trim();
					objClassCabecera.RefrescarPorClave();
					ValidarModificacionDeGrupo();
				}
			}
			catch(BrariTorException ex)
			{
				Log.LogException(ex);		
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);		
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		/// <summary>
		/// Shared navigation pattern: on Yes the record is saved and the move happens only if
		/// validation passes; on No or None the move happens without saving; on Cancel nothing
		/// moves. The lock rule is reapplied in every case.
		/// </summary>
		private void objZalvovexButtonAdelante_Click(object sender, EventArgs e)
		{
			DialogResult sDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(sDialog == DialogResult.Yes)
			{
				if(this.ComprobacionesErrorProvider())
				{
					objClassCabecera.Confirmar();
					objClassCabecera.Siguiente();
				}
			}
			else if(sDialog == DialogResult.No || sDialog == DialogResult.None)
			{
				objClassCabecera.Siguiente();
			}
			ValidarModificacionDeGrupo();
		}

		private void objZalvovexButtonAtras_Click(object sender, EventArgs e)
		{
			DialogResult sDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(sDialog == DialogResult.Yes)
			{
				if(this.ComprobacionesErrorProvider())
				{
					objClassCabecera.Confirmar();
					objClassCabecera.Anterior();
				}
			}
			else if(sDialog == DialogResult.No || sDialog == DialogResult.None)
			{
				objClassCabecera.Anterior();
			}
			ValidarModificacionDeGrupo();
		}

		private void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
		{
			DialogResult sDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(sDialog == DialogResult.Yes)
			{
				if(this.ComprobacionesErrorProvider())
				{
					objClassCabecera.Confirmar();
					objClassCabecera.PrimerRegistro();
				}
			}
			else if(sDialog == DialogResult.No || sDialog == DialogResult.None)
			{
				objClassCabecera.PrimerRegistro();
			}
			ValidarModificacionDeGrupo();
		}

		private void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
		{
			DialogResult sDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(sDialog == DialogResult.Yes)
			{
				if(this.ComprobacionesErrorProvider())
				{
					objClassCabecera.Confirmar();
					objClassCabecera.UltimoRegistro();
				}
			}
			else if(sDialog == DialogResult.No || sDialog == DialogResult.None)
			{
				objClassCabecera.UltimoRegistro();
			}
			ValidarModificacionDeGrupo();
		}

		/// <summary>
		/// Saves without asking. After validation passes, the lock rule is applied before
		/// Confirmar, and the group is reloaded by key afterwards so the screen shows what was
		/// stored.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
		{
			try
			{
				if(this.ComprobacionesErrorProvider())
				{
					this.ValidarModificacionDeGrupo();
					objClassCabecera.Confirmar();
					objClassCabecera.RefrescarPorClave();
				}
			}
			catch(BrariTorException ex)
			{
				Log.LogException(ex);		
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);		
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		/// <summary>
		/// Without saving, an existing code is reloaded by key. A code not found in the database,
		/// such as a new group never confirmed, sends the screen to the last record. On Cancel
		/// nothing happens.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
		{
			DialogResult sDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(sDialog == DialogResult.Yes)
			{
				if(this.ComprobacionesErrorProvider())
				{
					objClassCabecera.Confirmar();
					objClassCabecera.RefrescarPorClave();
					ValidarModificacionDeGrupo();
				}
			}
			else if(sDialog == DialogResult.No || sDialog == DialogResult.None)
			{
				if(GruposV_.Existe(this.objZalvovexTextEditorCodigoGrupo.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
				{
					objClassCabecera.RefrescarPorClave();
					ValidarModificacionDeGrupo();
				}
				else
				{
					objClassCabecera.UltimoRegistro();
				}
			}
		}

		/// <summary>
		/// Lines can only be added to a group that already exists in the database. For a new group
		/// the user may confirm the header first, and the empty line is created only if that
		/// validation passes.
		/// </summary>
		private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
		{
			string sCodigoGrupo = objZalvovexTextEditorCodigoGrupo.Text.Trim();

			if(sCodigoGrupo.Equals(""))
			{
				ZalvovexMessageBox.Show("Para adjuntar vendedores debe tener un grupo seleccionado", "Información:",ZalvovexMessageBox.ZalvovexButtons.Ok,ZalvovexMessageBox.ZalvovexIcon.Question);
			}
			else
			{
				if(GruposV_.Existe(sCodigoGrupo, BBDDOrathor.GetConexionPrincipal()))
				{
					CrearFilaVacia();
				}
				else
				{
					DialogResult dr = ZalvovexMessageBox.Show("Para adjuntar un vendedor el grupo debe estar en base de datos. Si esta usted creándolo por primera vez primero deberá confirmar ¿Desea confirmar ahora?", "Información:",ZalvovexMessageBox.ZalvovexButtons.YesNo,ZalvovexMessageBox.ZalvovexIcon.Question);
					if(dr.Equals(DialogResult.Yes))
					{
						if(this.ComprobacionesErrorProvider())
						{
							objClassCabecera.Confirmar();
							CrearFilaVacia();
						}
					}
				}
			}
		}

		/// <summary>
		/// Both a cancelled prompt and a failed validation leave the current record untouched.
		/// Otherwise the code is cleared and focused before LimpiarPantalla, so the screen reloads
		/// with an empty key.
		/// </summary>
		private void objZalvovexButtonNuevoRegistro_Click(object sender, EventArgs e)
		{
			DialogResult sDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(sDialog == DialogResult.Yes)
			{
				if(this.ComprobacionesErrorProvider())
				{
					objClassCabecera.Confirmar();
				}
				else
				{
					return;
				}
			}
			else if(sDialog == DialogResult.Cancel)
			{
				return;
			}
			this.objZalvovexTextEditorCodigoGrupo.Text = "";
			this.objZalvovexTextEditorCodigoGrupo.Focus();
			LimpiarPantalla();
		}

		/// <summary>
		/// Deletion is left entirely to the header helper, and any error is logged and reported.
		/// </summary>
		private void objZalvovexButtonEliminar_Click(object sender, EventArgs e)
		{
			try
			{
				objClassCabecera.Borrar();
			}
			catch(BrariTorException ex)
			{
				Log.LogException(ex);		
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);		
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		#endregion

		#region Eventos

		private void objZalvovexWinGridVendedores_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			DataTable objDataTable;
			// Only the seller code column opens a search. The first result row fills both the code
			// and the name, and the external columns are then refreshed.
			if(e.Cell.Column.Key.ToUpper().Equals("COGRUAGC"))
			{
				objDataTable = Busquedas.Vendedores();
				if (objDataTable.Rows.Count > 0)
				{
					objZalvovexWinGridVendedores.Rows[e.Cell.Row.Index].Cells["COGRUAGC"].Value = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					objZalvovexWinGridVendedores.Rows[e.Cell.Row.Index].Cells["COAGEDEN"].Value = Convert.ToString(objDataTable.Rows[0][1]).Trim();
					objZalvovexGridClass.RefrescarColumnasExternas();
				}
			}
		}

		private void objZalvovexWinGridVendedores_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// A new line takes the group code from the header editor, which links it to the group
			// being edited.
			this.objZalvovexWinGridVendedores.ActiveRow.Cells["COGRUCOD"].Value= this.objZalvovexTextEditorCodigoGrupo.Text;
		}

		private void objZalvovexWinGridVendedores_AfterEnterEditMode(object sender, EventArgs e)
		{
			objErrorProviderGrid.SetError(objZalvovexWinGridVendedores, "");
		}

		private void objZalvovexWinGridVendedores_AfterExitEditMode(object sender, EventArgs e)
		{
			// After a seller code is typed by hand, the external columns are refreshed to show the
			// matching name.
			objZalvovexGridClass.RefrescarColumnasExternas();
		}

		private void FormGrupoVendedores_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing follows the navigation pattern. A failed validation or Cancel keeps the form
			// open and brings it to the front. On a successful save the header helper also moves
			// to the next record.
			DialogResult sDialog = VerificarSiHayCambios(e);
			if(sDialog == DialogResult.Yes)
			{
				if(this.ComprobacionesErrorProvider())
				{
					objClassCabecera.Confirmar();
					objClassCabecera.Siguiente();
				}
				else
				{
					this.Activate();
					e.Cancel=true;
				}
			}
			else if(sDialog == DialogResult.Cancel)
				{
					this.Activate();
					e.Cancel=true;
				}
		}

		private void FormGrupoVendedores_Closed(object sender, EventArgs e)
		{
			// Releases the form's entry in the module registry under its Name,
			// "FormGrupoVendedores".
			ORATHOR.Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
		}

		/// <summary>
		/// Leaving the code field loads the group if the code exists. Otherwise the other fields
		/// are cleared, keeping the typed code as the key of a new group, and focus moves to the
		/// description.
		/// </summary>
		private void objZalvovexTextEditorCodigoGrupo_Leave(object sender, EventArgs e)
		{
			string sCodigoGrupo = this.objZalvovexTextEditorCodigoGrupo.Text.Trim();
			if(GruposV_.Existe(sCodigoGrupo, BBDDOrathor.GetConexionPrincipal()))
			{
				objClassCabecera.RefrescarPorClave();
				ValidarModificacionDeGrupo();
			}

			else
			{
				this.LimpiarPantalla();
				this.objZalvovexTextEditorDescGrupo.Focus();
			}

		}

		/// <summary>
		/// Each ValueChanged handler clears only its own field's error icon, so a message stays
		/// until that field is edited.
		/// </summary>
		private void objZalvovexTextEditorCodigoGrupo_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderCodigoGrupo.SetError(this.objZalvovexTextEditorCodigoGrupo,"");
		}

		private void objZalvovexTextEditorDescGrupo_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderDescGrupo.SetError(this.objZalvovexTextEditorDescGrupo,"");
		}

		private void objZalvovexDateTimeEditorFechaInicio_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderFechaInicio.SetError(this.objZalvovexDateTimeEditorFechaInicio,"");	
		}

		private void objZalvovexDateTimeEditorFechaFin_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderFechaFin.SetError(this.objZalvovexDateTimeEditorFechaFin,"");	
		}

		private void objZalvovexComboEditorEstado_ValueChanged(object sender, EventArgs e)
		{
			// Switching to "A" clears the end date and its error at once, matching the rule in
			// ValidarGrupoyFechas that active groups carry no end date.
			if(this.objZalvovexComboEditorEstado.Value.ToString()=="A")
			{
				this.objZalvovexDateTimeEditorFechaFin.Value = null;
				this.objErrorProviderFechaFin.SetError(this.objZalvovexDateTimeEditorFechaFin,"");
			}
		}

		private void FormGrupoVendedores_Load(object sender, EventArgs e)
		{
			// When the user declined to create a first group during construction, the form is
			// hidden and an exception is raised out of Load.
			if (bCerrarFormulario)
			{
				this.Visible = false;
				throw new Exception();
			}
			else
			{
				this.Visible = true;
			}
		}
		#endregion
		#region "Implementación de IScreenId "
		public void setScreenId()
		{
			// Section "08", screen "0800003", the same id used for translation and role checks.
			ScreenId screenId = new ScreenId("08", "0800003");
			Text += screenId;
		}
		#endregion
	}
}

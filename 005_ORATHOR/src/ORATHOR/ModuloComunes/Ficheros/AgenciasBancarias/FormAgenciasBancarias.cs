/*
 * Runs a Windows Forms screen that edits one bank (code and name in the header) and its branches
 * (rows in a grid). InitializeForm sets up the grid wrapper objZalvovexGridClass, including two
 * lookup columns filled from CPostale. It then sets up objClassCabecera, which binds the header
 * editors to BanCod and BanDen and takes the toolbar buttons. Each handler that leaves the current
 * record first asks VerificarSiHayCambios. On Yes it saves and moves only if
 * comprobacionesErrorProvider passes; on No or None it moves without saving; on Cancel it does
 * nothing. Validation results are shown through three ErrorProviders: the bank name, the bank code
 * (shown on the search button) and the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

using ORATHOR.Comunicacion;

using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using WelriTor;
using GarlaVan;
using BrariTor;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloComunes.Ficheros.AgenciasBancarias
{
	/// <summary>
	/// Descripción breve de FormAgenciasBancarias.
	/// </summary>
	public class FormAgenciasBancarias : ZalvovexFormPersonalizable, IScreenId
	{
		#region Variables

		private ZalvovexButton objZalvovexButtonNuevoRegistro;
		private ZalvovexLabel objZalvovexLabelDe;
		private ZalvovexButton objZalvovexButtonNuevaLinea;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexButton objZalvovexButtonEliminar;
		private ZalvovexButton objZalvovexButtonUltimo;
		private ZalvovexButton objZalvovexButtonAdelante;
		private ZalvovexButton objZalvovexButtonAtras;
		private ZalvovexButton objZalvovexButtonPrimero;
		private ZalvovexLabel objZalvovexLabelNumeroRegistro;
		private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
		private ZalvovexWinGrid objZalvovexWinGridAgenciasBancarias;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoBanco;
		private ZalvovexTextEditor objZalvovexTextEditorDenominacionBanco;
		private ZalvovexButton objZalvovexButtonBusquedaBanco;
		private System.Windows.Forms.ErrorProvider objErrorProviderGridAgenciasBancarias;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// Header and navigation helper built in InitializeForm; nearly every button and key
		/// handler dereferences it, so InitializeForm must finish before any event can fire.
		/// </summary>
		private ClassCabecera objClassCabecera;
		/// <summary>
		/// Wraps the branch grid and its DataSet; ClassCabecera receives it by reference and drives
		/// the grid together with the header.
		/// </summary>
		private ZalvovexGridClass objZalvovexGridClass;
		private ZalvovexLabel objZalvovexLabelBanco;
		private ZalvovexLabel objZalvovexLabelDenominacion;
		/// <summary>
		/// Holds the "missing bank name" error, shown beside the name editor.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderBanco;
		private ZalvovexPanel objZalvovexPanelEntidad;
		/// <summary>
		/// Holds the bank code errors; its icon is attached to the search button rather than to the
		/// code editor.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoBanco;

		/// <summary>
		/// Core de acceso a los modelos.
		/// </summary>

		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and then reused.
		/// </summary>
		private VelvoRia.Core.ICore objCore;

		#endregion

		#region Inicialización del formulario

		/// <summary>
		/// Designer layout: creates the toolbar, the record counter, the grid and the header panel,
		/// and wires the Click, ValueChanged, Leave, grid, key and closing events to the handlers
		/// further down.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
			this.objZalvovexWinGridAgenciasBancarias = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexPanelEntidad = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelDenominacion = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoBanco = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDenominacionBanco = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaBanco = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelBanco = new WelriTor.ZalvovexLabel();
			this.objErrorProviderGridAgenciasBancarias = new System.Windows.Forms.ErrorProvider();
			this.objErrorProviderBanco = new System.Windows.Forms.ErrorProvider();
			this.objErrorProviderCodigoBanco = new System.Windows.Forms.ErrorProvider();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAgenciasBancarias)).BeginInit();
			this.objZalvovexPanelEntidad.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoBanco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacionBanco)).BeginInit();
			this.SuspendLayout();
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
			this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(109, 23);
			this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
			this.objZalvovexButtonNuevoRegistro.TabIndex = 14;
			this.objZalvovexButtonNuevoRegistro.Text = "Nueva Entidad";
			this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
			// 
			// objZalvovexLabelDe
			// 
			appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
			this.objZalvovexLabelDe.Appearance = appearance1;
			this.objZalvovexLabelDe.Clave = false;
			this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDe.Location = new System.Drawing.Point(593, 12);
			this.objZalvovexLabelDe.ModificableDiseño = true;
			this.objZalvovexLabelDe.ModificableHabilitado = true;
			this.objZalvovexLabelDe.ModificableVisible = true;
			this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
			this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
			this.objZalvovexLabelDe.SoloLectura = false;
			this.objZalvovexLabelDe.TabIndex = 22;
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
			this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(124, 23);
			this.objZalvovexButtonNuevaLinea.SoloLectura = false;
			this.objZalvovexButtonNuevaLinea.TabIndex = 15;
			this.objZalvovexButtonNuevaLinea.Text = "Nueva Agencia";
			this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(407, 8);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 18;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(322, 8);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 17;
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
			this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
			this.objZalvovexButtonEliminar.SoloLectura = false;
			this.objZalvovexButtonEliminar.TabIndex = 16;
			this.objZalvovexButtonEliminar.Text = "Eliminar";
			this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
			// 
			// objZalvovexButtonUltimo
			// 
			this.objZalvovexButtonUltimo.Clave = false;
			this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(663, 8);
			this.objZalvovexButtonUltimo.ModificableDiseño = true;
			this.objZalvovexButtonUltimo.ModificableHabilitado = true;
			this.objZalvovexButtonUltimo.ModificableVisible = true;
			this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
			this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
			this.objZalvovexButtonUltimo.SoloLectura = false;
			this.objZalvovexButtonUltimo.TabIndex = 25;
			this.objZalvovexButtonUltimo.Text = ">>";
			this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
			// 
			// objZalvovexButtonAdelante
			// 
			this.objZalvovexButtonAdelante.Clave = false;
			this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(638, 8);
			this.objZalvovexButtonAdelante.ModificableDiseño = true;
			this.objZalvovexButtonAdelante.ModificableHabilitado = true;
			this.objZalvovexButtonAdelante.ModificableVisible = true;
			this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
			this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAdelante.SoloLectura = false;
			this.objZalvovexButtonAdelante.TabIndex = 24;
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
			this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAtras.SoloLectura = false;
			this.objZalvovexButtonAtras.TabIndex = 20;
			this.objZalvovexButtonAtras.Text = "<";
			this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
			// 
			// objZalvovexButtonPrimero
			// 
			this.objZalvovexButtonPrimero.Clave = false;
			this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(493, 8);
			this.objZalvovexButtonPrimero.ModificableDiseño = true;
			this.objZalvovexButtonPrimero.ModificableHabilitado = true;
			this.objZalvovexButtonPrimero.ModificableVisible = true;
			this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
			this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
			this.objZalvovexButtonPrimero.SoloLectura = false;
			this.objZalvovexButtonPrimero.TabIndex = 19;
			this.objZalvovexButtonPrimero.Text = "<<";
			this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
			// 
			// objZalvovexLabelNumeroRegistro
			// 
			appearance15.TextHAlign = Infragistics.Win.HAlign.Left;
			this.objZalvovexLabelNumeroRegistro.Appearance = appearance15;
			this.objZalvovexLabelNumeroRegistro.Clave = false;
			this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(613, 12);
			this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
			this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
			this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
			this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
			this.objZalvovexLabelNumeroRegistro.TabIndex = 23;
			// 
			// objZalvovexTextEditorNumeroRegistro
			// 
			appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			appearance3.ForeColorDisabled = System.Drawing.Color.Black;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance3;
			this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
			this.objZalvovexTextEditorNumeroRegistro.Clave = false;
			this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(552, 9);
			this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
			this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
			this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistro.TabIndex = 21;
			// 
			// objZalvovexWinGridAgenciasBancarias
			// 
			this.objZalvovexWinGridAgenciasBancarias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridAgenciasBancarias.Clave = false;
			this.objZalvovexWinGridAgenciasBancarias.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridAgenciasBancarias.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridAgenciasBancarias.Location = new System.Drawing.Point(6, 96);
			this.objZalvovexWinGridAgenciasBancarias.ModificableDiseño = true;
			this.objZalvovexWinGridAgenciasBancarias.ModificableHabilitado = true;
			this.objZalvovexWinGridAgenciasBancarias.ModificableVisible = false;
			this.objZalvovexWinGridAgenciasBancarias.Name = "objZalvovexWinGridAgenciasBancarias";
			this.objZalvovexWinGridAgenciasBancarias.Size = new System.Drawing.Size(754, 360);
			this.objZalvovexWinGridAgenciasBancarias.SoloLectura = false;
			this.objZalvovexWinGridAgenciasBancarias.TabIndex = 26;
			this.objZalvovexWinGridAgenciasBancarias.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridAgenciasBancarias_AfterEnterEditMode);
			this.objZalvovexWinGridAgenciasBancarias.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridAgenciasBancarias_ClickCellButton);
			this.objZalvovexWinGridAgenciasBancarias.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridAgenciasBancarias_BeforeCellDeactivate);
			this.objZalvovexWinGridAgenciasBancarias.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGridAgenciasBancarias_AfterRowsDeleted);
			// 
			// objZalvovexPanelEntidad
			// 
			this.objZalvovexPanelEntidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelEntidad.Clave = false;
			this.objZalvovexPanelEntidad.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelEntidad.Controls.Add(this.objZalvovexLabelDenominacion);
			this.objZalvovexPanelEntidad.Controls.Add(this.objZalvovexTextEditorCodigoBanco);
			this.objZalvovexPanelEntidad.Controls.Add(this.objZalvovexTextEditorDenominacionBanco);
			this.objZalvovexPanelEntidad.Controls.Add(this.objZalvovexButtonBusquedaBanco);
			this.objZalvovexPanelEntidad.Controls.Add(this.objZalvovexLabelBanco);
			this.objZalvovexPanelEntidad.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexPanelEntidad.ModificableDiseño = true;
			this.objZalvovexPanelEntidad.ModificableHabilitado = true;
			this.objZalvovexPanelEntidad.ModificableVisible = false;
			this.objZalvovexPanelEntidad.Name = "objZalvovexPanelEntidad";
			this.objZalvovexPanelEntidad.Size = new System.Drawing.Size(592, 32);
			this.objZalvovexPanelEntidad.SoloLectura = false;
			this.objZalvovexPanelEntidad.TabIndex = 27;
			// 
			// objZalvovexLabelDenominacion
			// 
			this.objZalvovexLabelDenominacion.Clave = false;
			this.objZalvovexLabelDenominacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDenominacion.Location = new System.Drawing.Point(192, 8);
			this.objZalvovexLabelDenominacion.ModificableDiseño = true;
			this.objZalvovexLabelDenominacion.ModificableHabilitado = true;
			this.objZalvovexLabelDenominacion.ModificableVisible = true;
			this.objZalvovexLabelDenominacion.Name = "objZalvovexLabelDenominacion";
			this.objZalvovexLabelDenominacion.Size = new System.Drawing.Size(80, 14);
			this.objZalvovexLabelDenominacion.SoloLectura = false;
			this.objZalvovexLabelDenominacion.TabIndex = 5;
			this.objZalvovexLabelDenominacion.Text = "Denominación";
			// 
			// objZalvovexTextEditorCodigoBanco
			// 
			this.objZalvovexTextEditorCodigoBanco.AutoSize = false;
			this.objZalvovexTextEditorCodigoBanco.Clave = false;
			this.objZalvovexTextEditorCodigoBanco.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoBanco.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorCodigoBanco.Location = new System.Drawing.Point(72, 5);
			this.objZalvovexTextEditorCodigoBanco.MaxLength = 4;
			this.objZalvovexTextEditorCodigoBanco.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoBanco.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoBanco.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoBanco.Name = "objZalvovexTextEditorCodigoBanco";
			this.objZalvovexTextEditorCodigoBanco.Size = new System.Drawing.Size(56, 20);
			this.objZalvovexTextEditorCodigoBanco.SoloLectura = false;
			this.objZalvovexTextEditorCodigoBanco.TabIndex = 2;
			this.objZalvovexTextEditorCodigoBanco.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoBanco_ValueChanged);
			this.objZalvovexTextEditorCodigoBanco.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoBanco_Leave);
			// 
			// objZalvovexTextEditorDenominacionBanco
			// 
			this.objZalvovexTextEditorDenominacionBanco.AutoSize = false;
			this.objZalvovexTextEditorDenominacionBanco.Clave = false;
			this.objZalvovexTextEditorDenominacionBanco.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDenominacionBanco.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorDenominacionBanco.Location = new System.Drawing.Point(280, 5);
			this.objZalvovexTextEditorDenominacionBanco.MaxLength = 30;
			this.objZalvovexTextEditorDenominacionBanco.ModificableDiseño = true;
			this.objZalvovexTextEditorDenominacionBanco.ModificableHabilitado = true;
			this.objZalvovexTextEditorDenominacionBanco.ModificableVisible = false;
			this.objZalvovexTextEditorDenominacionBanco.Name = "objZalvovexTextEditorDenominacionBanco";
			this.objZalvovexTextEditorDenominacionBanco.Size = new System.Drawing.Size(296, 20);
			this.objZalvovexTextEditorDenominacionBanco.SoloLectura = false;
			this.objZalvovexTextEditorDenominacionBanco.TabIndex = 4;
			this.objZalvovexTextEditorDenominacionBanco.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDenominacionBanco_ValueChanged);
			// 
			// objZalvovexButtonBusquedaBanco
			// 
			this.objZalvovexButtonBusquedaBanco.Clave = false;
			this.objZalvovexButtonBusquedaBanco.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaBanco.Location = new System.Drawing.Point(136, 3);
			this.objZalvovexButtonBusquedaBanco.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaBanco.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaBanco.ModificableVisible = true;
			this.objZalvovexButtonBusquedaBanco.Name = "objZalvovexButtonBusquedaBanco";
			this.objZalvovexButtonBusquedaBanco.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaBanco.SoloLectura = false;
			this.objZalvovexButtonBusquedaBanco.TabIndex = 3;
			this.objZalvovexButtonBusquedaBanco.Text = "B";
			this.objZalvovexButtonBusquedaBanco.Click += new System.EventHandler(this.objZalvovexButtonBusquedaBanco_Click);
			// 
			// objZalvovexLabelBanco
			// 
			this.objZalvovexLabelBanco.Clave = false;
			this.objZalvovexLabelBanco.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelBanco.Location = new System.Drawing.Point(16, 8);
			this.objZalvovexLabelBanco.ModificableDiseño = true;
			this.objZalvovexLabelBanco.ModificableHabilitado = true;
			this.objZalvovexLabelBanco.ModificableVisible = true;
			this.objZalvovexLabelBanco.Name = "objZalvovexLabelBanco";
			this.objZalvovexLabelBanco.Size = new System.Drawing.Size(48, 14);
			this.objZalvovexLabelBanco.SoloLectura = false;
			this.objZalvovexLabelBanco.TabIndex = 1;
			this.objZalvovexLabelBanco.Text = "Entidad";
			// 
			// objErrorProviderGridAgenciasBancarias
			// 
			this.objErrorProviderGridAgenciasBancarias.ContainerControl = this;
			// 
			// objErrorProviderBanco
			// 
			this.objErrorProviderBanco.ContainerControl = this;
			// 
			// objErrorProviderCodigoBanco
			// 
			this.objErrorProviderCodigoBanco.ContainerControl = this;
			// 
			// FormAgenciasBancarias
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(776, 461);
			this.Controls.Add(this.objZalvovexPanelEntidad);
			this.Controls.Add(this.objZalvovexWinGridAgenciasBancarias);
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
			this.Name = "FormAgenciasBancarias";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "A/B/C/M Agencias Bancarias";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAgenciasBancarias_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAgenciasBancarias_Closing);
			this.Closed += new System.EventHandler(this.FormAgenciasBancarias_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAgenciasBancarias)).EndInit();
			this.objZalvovexPanelEntidad.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoBanco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacionBanco)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Construction order matters: controls first, then the grid and header helpers, then
		/// translation, then the title suffix.
		/// </summary>
		public FormAgenciasBancarias()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// Builds objClassCabecera and objZalvovexGridClass; the handlers wired by
			// InitializeComponent fail with a null reference if an event arrives before this call.
			InitializeForm();
			// Runs over the controls using the same screen identifier that InitializeForm gives
			// the grid and that the permission check uses, in the user's language.
			Regionalizar.recorrerControles(this, "0200089", DatosUser.Idioma);
			// Called after the translation pass, so the identifier is appended to whatever title
			// that pass left.
			setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Comprobaciones del GridErrorProvider

		/// <summary>
		/// Comprobar si hay errores antes de Confirmar/Nuevo Registro/Refrescar/Primero/Atras/Adelante/Ultimo
		/// comprueba tambien que el Grid no este vacio.
		/// </summary>
		/// <returns>Devuelve TRUE si todo esta correcto y FALSE si encuentra errores</returns>
		private bool comprobacionesErrorProvider()
		{
			// Despite its name, true means "valid". It starts true, and any failed check sets it
			// to false, so callers continue only when it is still true.
			bool Error = true;
			// Collects every grid problem, one line each, and shows them in a single tooltip on
			// the grid's error icon.
			string sMessError = "";
			string CodPos = "";
			// One-based row counter, so the messages match the row numbers a user counts on
			// screen.
			int iNumFila = 0;

			// The header checks set their own providers and never clear them here; the
			// ValueChanged handlers and LimpiarControlError clear them.
			if(this.objZalvovexTextEditorDenominacionBanco.Text.Equals(""))
			{
				this.objErrorProviderBanco.SetError(this.objZalvovexTextEditorDenominacionBanco, "Debe ingresar un nombre de banco");
				Error = false;
			}
			if(this.objZalvovexTextEditorCodigoBanco.Text.Equals(""))
			{
				this.objErrorProviderCodigoBanco.SetError(this.objZalvovexButtonBusquedaBanco, "Debe ingresar un código de banco");
				Error = false;
			}
			else
			{
				// Parsing only tests that the text is numeric and the result is discarded: "0049"
				// passes, while "12A" throws FormatException. The editor's MaxLength of 4 keeps
				// the value small enough for Int64.
				try
				{
					Convert.ToInt64(this.objZalvovexTextEditorCodigoBanco.Text.Trim());
				}
				catch(FormatException)
				{
					this.objErrorProviderCodigoBanco.SetError(this.objZalvovexButtonBusquedaBanco, "El codigo de banco introducido debe ser numérico");
					Error = false;
				}
			}
			
			// Gets one entry per group of rows that share a branch code, as sorted comma-joined
			// row numbers such as "2,5".
			ArrayList objArrayRepetidos = new ArrayList();

			foreach(UltraGridRow objRow in this.objZalvovexWinGridAgenciasBancarias.Rows)
			{
				iNumFila ++;

				//Primero comprueba las celdas en blanco
				if(Convert.IsDBNull(objRow.Cells["AgeCod"].Value) || Convert.IsDBNull(objRow.Cells["AgeDen"].Value) ||
					objRow.Cells["CodigoPostal"].Text.Equals(""))
				{
					// AgeCod and AgeDen are bound columns and are tested for DBNull. CodigoPostal
					// is a display column filled from CPostale, so its shown text is tested
					// instead.
					if(Convert.IsDBNull(objRow.Cells["AgeCod"].Value))//Una vez seleccionada de la tabla Agencias el número no pueda estar vacio
					{
						sMessError = sMessError + "Fila " + Convert.ToString(iNumFila) + "  Columna \\Agencia\\: Debe introducir código de agencia\n";
					}
					if(Convert.IsDBNull(objRow.Cells["AgeDen"].Value))//Una vez seleccionada de la tabla Agencias la denominación no pueda estar vacia
					{
						sMessError = sMessError + "Fila " + Convert.ToString(iNumFila) + "  Columna \\Denominación\\: Debe introducir denominación\n";
					}
					if(objRow.Cells["CodigoPostal"].Text.Equals(""))//El código postal no puede estar vacío
					{
						sMessError = sMessError + "Fila " + Convert.ToString(iNumFila) + "  Columna \\Código Postal\\: Debe introducir código postal\n";
					}
				}

				//Comprueba que el codigo postal exista en la tabla CPostale
				if(!objRow.Cells["CodigoPostal"].Text.Equals(""))
				{
					// Each non-empty postal code costs one database query against CPostale on the
					// main connection.
					CodPos = objRow.Cells["CodigoPostal"].Text;
					if(!CPostale.ExistePoblacion(CodPos.Trim(), BBDDOrathor.GetConexionPrincipal()))
						sMessError = sMessError + "Fila " + Convert.ToString(iNumFila) + "  Columna \\Código Postal\\: " + objRow.Cells["CodigoPostal"].Text + " Código Inválido\n";					

				}
				//Buscar si una fila se repite mas de una vez así:
				AgenciaRepetida(ref objArrayRepetidos, objRow);
			}

			// Turns each group into readable text. For "2,5,7": i=0 adds "2, ", i=1 is Length-2
			// and adds "5 y ", and i=2 adds "7". The result is "Filas 2, 5 y 7 Columna \Agencia\:
			// Tienen códigos repetidos."
			if(objArrayRepetidos.Count > 0)
			{
				string sMessageError = string.Empty;
				foreach(string sNumFilas in objArrayRepetidos)
				{
					string[] arrayFilas = sNumFilas.Split(',');
					sMessageError += "Filas ";
					for(int i=0;i < arrayFilas.Length;i++)
					{
						sMessageError += arrayFilas[i];
						if(i < arrayFilas.Length)
						{
							if(i == arrayFilas.Length - 2)
							{
								if(arrayFilas.Length > 1)
									sMessageError += " y ";
							}
							else if(i < arrayFilas.Length - 2)
							{
								sMessageError += ", ";
							}
						}
					}
					sMessageError += " Columna \\Agencia\\: Tienen códigos repetidos.\n";
				}
				sMessError += sMessageError;
			}

			// The grid icon is set on any problem and cleared otherwise, so a later clean pass
			// removes an earlier grid error.
			if(!sMessError.Equals(""))
			{
				this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, sMessError);
				Error = false;
			}
			else
			{
				this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, "");
			}

			return Error;
		}
		/// <summary>
		/// Compares the trimmed AgeCod of objRow with every row, including objRow itself. Row
		/// numbers are one-based. Because blank codes also compare equal, two rows with empty codes
		/// are reported as repeated as well as blank.
		/// </summary>
		private void AgenciaRepetida(ref ArrayList objArrayRepetidos, UltraGridRow objRow)
		{
			string sCodAgenciaRepetida = objRow.Cells["AgeCod"].Text.Trim();
			ArrayList objArrayFilas = new ArrayList();
			string sFilas = string.Empty;
			foreach(UltraGridRow objRowInit in this.objZalvovexWinGridAgenciasBancarias.Rows)
			{
				if(objRowInit.Cells["AgeCod"].Text.Trim() == sCodAgenciaRepetida)
				{
					if(!objArrayFilas.Contains(objRowInit.Index + 1))
						objArrayFilas.Add(objRowInit.Index + 1);
				}
			}
			sFilas = string.Empty;
			// A row always matches itself, so a count of one means the code is unique and nothing
			// is recorded.
			if(objArrayFilas.Count > 1)
			{
				// Sorting makes every member of a group produce the same string. Rows 2 and 5 both
				// give "2,5", so the Contains check records the group only once.
				objArrayFilas.Sort();
				foreach(int iFila in objArrayFilas)
				{
					if(sFilas.Length > 0)
						sFilas += ",";
					sFilas += Convert.ToString(iFila);
				}
				if(!objArrayRepetidos.Contains(sFilas))
					objArrayRepetidos.Add(sFilas);
			}
		}

		/// <summary>
		/// Método de uso interno de la clase,mira si hay cambios y si los hay lanza el messagebox
		/// correspondiente para guardar los cambios, parámetro de entrada opcional de 
		/// System.ComponentModel.CancelEventArgs e, si queremos preguntar antes de cerrar
		/// el formulario con la X o si queremos impedir el cierre con el CancelEventArgs e
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		private DialogResult VerificarSiHayCambios(CancelEventArgs e)
		{
			// Asks only when the grid or the header reports unsaved data. The answer is also
			// stored in this.DialogResult. When there are no changes it returns None, which every
			// caller treats like No.
			if(!this.objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !this.objClassCabecera.IsDatosGuardadosEnBaseDatos())
			{
				this.DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
				return this.DialogResult;
			}
			else
			{
				return DialogResult.None;
			}

		}

		#endregion

		#region Inicializar Controles del Formulario

		/// <summary>
		/// Inicializa los controles del formulario
		/// </summary>
		private void InitializeForm()
		{
			// One main connection is shared by the grid wrapper and the header helper.
			BBDD bd = BBDDOrathor.GetConexionPrincipal();

			//ERRORPROVIDER
			this.objErrorProviderGridAgenciasBancarias.SetIconAlignment(this.objZalvovexWinGridAgenciasBancarias, ErrorIconAlignment.TopRight);
			this.objErrorProviderGridAgenciasBancarias.SetIconPadding(this.objZalvovexWinGridAgenciasBancarias, 2);
			
			// The bank code icon is placed to the left of the search button, which is the control
			// every code error is attached to.
			this.objErrorProviderCodigoBanco.SetIconAlignment(this.objZalvovexButtonBusquedaBanco, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderCodigoBanco.SetIconPadding(this.objZalvovexButtonBusquedaBanco, 2);

			this.objErrorProviderBanco.SetIconAlignment(this.objZalvovexTextEditorDenominacionBanco, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderBanco.SetIconPadding(this.objZalvovexTextEditorDenominacionBanco, 2);

			//GRID
			DataSet objDataSet = new DataSet();
			DataTable objZalvovexDataTable = new DataTable();
			// Header query for the Bancos records that ClassCabecera navigates.
			string sqlSeleccion = "SELECT BANCOD, BANDEN FROM Bancos";
			// Detail query for the Agencias rows shown under the current bank.
			string sqlGrid = "SELECT Agencias.BanCod, Agencias.AgeCod, Agencias.AgeDen, Agencias.AgeDir, Agencias.AgePostalC FROM Agencias ";

			// The grid is bound to objDataSet for the Agencias table; the same DataSet is later
			// passed to ClassCabecera.
			this.objZalvovexGridClass = new ZalvovexGridClass(ref objZalvovexWinGridAgenciasBancarias, ref objDataSet, false, bd, new string[]{"Agencias"});
			objZalvovexGridClass.inicializarEventos();
			
			objZalvovexGridClass.InsertarColumnaGrid("BanCod", "Banco", 50, 30, 100, 4, false, true, false, "Izquierda", 0);
			objZalvovexGridClass.InsertarColumnaGrid("AgeCod", "Agencia", 80, 30, 500, 4, false, false, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("AgeDen", "Denominación", 190, 50, 500, 30, false, false, true, "Izquierda", 0);
			objZalvovexGridClass.InsertarColumnaGrid("AgeDir", "Dirección", 190, 50, 550, 30, false, false, true, "Izquierda", 0);
			// AgePostalC holds the stored postal key. CodigoPostal and Poblacion are only display
			// values looked up from it.
			objZalvovexGridClass.InsertarColumnaGrid("AgePostalC", "Código Postal", 150, 50, 500, 10, false, false, false, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("CodigoPostal", "Código Postal", 120, 50, 500, 10, false, false, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("Poblacion", "Población", 130, 50, 726, 300, false, true, true, "Izquierda", 0);
			
			// CodigoPostal shows CPostale.CPosACod of the record whose CPosCod equals the row's
			// AgePostalC.
			objZalvovexGridClass.setColumnaExterna("CodigoPostal", true, 5);
			ArrayList objArrayClaves = new ArrayList();
			ArrayList objArrayTabla = new ArrayList();
			objArrayClaves.Add("CPosCod");
			objArrayTabla.Add("AgePostalC");
			objZalvovexGridClass.setParametrosColExterna("CodigoPostal", "CPosACod", "CPostale", objArrayClaves, objArrayTabla);

			// Poblacion is looked up from CPostale.CPosPob with the same CPosCod = AgePostalC key.
			// Writing AgePostalC and calling RefrescarColumnasExternas therefore updates both
			// display columns.
			objZalvovexGridClass.setColumnaExterna("Poblacion", true, 6);
			ArrayList array = new ArrayList();
			ArrayList array2 = new ArrayList();
			array.Add("CPosCod");
			array2.Add("AgePostalC");
			objZalvovexGridClass.setParametrosColExterna("Poblacion", "CPosPob", "CPostale", array, array2);

			//Hacemos que el Grid se comporte en funcion a ese Formulario y fila
			objZalvovexGridClass.IdFormulario = "0200089";
			// The grid id is the screen identifier with a "-1" suffix.
			this.objZalvovexWinGridAgenciasBancarias.Tag = "0200089-1";
			objZalvovexGridClass.IdGrid = (this.objZalvovexWinGridAgenciasBancarias.Tag).ToString();
			bool filtrar = false; 
			RolOrathor currentRol = null;
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first role that has permission for this screen. If no role has it, or
			// the user has no roles, IdRol is left unset.
			for(int i = 0; i < roles.getSize() && !filtrar; i++)
			{
				currentRol = roles.getAt(i);
				filtrar = currentRol.tienePermisos("0200089");
			}

			if(filtrar)
			{
				objZalvovexGridClass.IdRol = currentRol.Codigo;
			}

			//CODIGO POSTAL
			objZalvovexGridClass.setBotonEditar("CodigoPostal", IxraRex.Imagenes.GetBotonBuscarConcreto());


			// Bancos is the header table and Agencias the detail table. The counter editor and
			// label are passed in so ClassCabecera can show the record position.
			objClassCabecera = new ClassCabecera("Bancos", "Agencias", sqlSeleccion, sqlGrid, ref objZalvovexDataTable, ref objDataSet,
												ref this.objZalvovexTextEditorNumeroRegistro, ref this.objZalvovexLabelNumeroRegistro,
												ref this.objZalvovexGridClass, bd);

			// There is one anular call for each button later handed to SetBotones. The buttons
			// keep the form's Click handlers, which call into objClassCabecera only after the save
			// prompt and the checks.
			objClassCabecera.anularBotonAnterior_Click();
			objClassCabecera.anularBotonBorrar_Click();
			objClassCabecera.anularBotonConfirmar_Click();
			objClassCabecera.anularBotonPrimero_Click();
			objClassCabecera.anularBotonRefrescar_Click();
			objClassCabecera.anularBotonSiguiente_Click();
			objClassCabecera.anularBotonUltimo_Click();
			objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar, ref this.objZalvovexButtonAtras, ref this.objZalvovexButtonAdelante,
									    ref this.objZalvovexButtonPrimero, ref this.objZalvovexButtonUltimo, 
										ref this.objZalvovexButtonRefrescar, ref this.objZalvovexButtonConfirmar);

			// The code editor is registered as the key column BanCod and the name editor as
			// BanDen. Inicializar comes after both are registered.
			objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorCodigoBanco, "BanCod", "System.String");
			objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDenominacionBanco, "BanDen", "System.String");
			objClassCabecera.Inicializar();
		}

		/// <summary>
		/// Returns the core currently in use
		/// </summary>
		/// <returns>ICore</returns>		
		private VelvoRia.Core.ICore GetCore()
		{
			// The core is created once on first use, so each form instance keeps a single core.
			if(objCore == null)
			{
				objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return objCore;
		}

		#endregion

		#region Metodos Propios

		/// <summary>
		/// Comprueba que se encuentre la ventana(formulario) en modo "insercción/nuevo", con objClassCabecera.LimpiarPantalla,
		/// que limpia el formulario entero incluido los grid para insertar registros
		/// </summary>
		private void NuevoRegistro()
		{
			// Header error icons are not cleared here, only the grid icon; callers clear the
			// others as needed.
			this.objClassCabecera.LimpiarPantalla();
			this.objZalvovexTextEditorCodigoBanco.Focus();
			this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, "");
		}

		/// <summary>
		/// Limpiar los errosProviders
		/// </summary>
		private void LimpiarControlError()
		{
			this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, "");
			this.objErrorProviderCodigoBanco.SetError(this.objZalvovexButtonBusquedaBanco, "");
			this.objErrorProviderBanco.SetError(this.objZalvovexTextEditorDenominacionBanco, "");
		}
		/// <summary>
		/// Actualiza los campos externos que no se sepa antes al entrar en el formulario
		/// </summary>
		private void ActualizarCamposExternos()
		{
			this.objZalvovexTextEditorDenominacionBanco.Text = Bancos.Descripcion(this.objZalvovexTextEditorDenominacionBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
		}

		/// <summary>
			/// Confirma a Base De Datos el conjunto de Cabecera y Grid, con objClassCabecera.Confirmar,
			/// siempre que las comprobaciones de errores sean correctas.
			/// </summary>
		private void Confirmar()
		{
			// The header and the grid are saved together, and only when every check passes.
			if(this.comprobacionesErrorProvider())
			{
				this.objClassCabecera.Confirmar();
			}
		}

		/// <summary>
		/// Crea una fila vacia en el Grid con objZalvovexGridClass.CrearFilaVacia
		/// </summary>
		private void CrearFilaVacia()
		{
			this.objZalvovexGridClass.CrearFilaVacia();
		}		

		#endregion

		#region Eventos del Formulario

		#region Botonera Arriba

		/// <summary>
		/// Nuevo Registro
		/// </summary>
		private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
		{
			// Yes saves and starts a new record only if the checks pass; otherwise the screen
			// stays as it is and the error icons are shown. Cancel does nothing.
			DialogResult result = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(result == DialogResult.Yes)
			{
				if(comprobacionesErrorProvider())
				{
					this.objClassCabecera.Confirmar();
					NuevoRegistro();
					this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, "");
				}
			}
			else if(result == DialogResult.No || result == DialogResult.None)
			{
				NuevoRegistro();
				this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, "");
			}
		}
		/// <summary>
		/// Nueva agencia
		/// </summary>
		private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
		{
			// There are three cases. An empty code shows a notice. A bank already in the database
			// gets a blank row. A bank not yet stored offers to save the header first, and adds
			// the row only after the checks pass and the save has run.
			string BanCod = this.objZalvovexTextEditorCodigoBanco.Text;
			this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, "");

			if(BanCod.Equals(""))
			{
				ZalvovexMessageBox.Show("Para adjuntar agencias bancarias debe tener un banco seleccionado", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
				return;
			}
			
			else if(Bancos.ExisteBanco(Convert.ToString(BanCod), BBDDOrathor.GetConexionPrincipal()))
			{
				CrearFilaVacia();
				return;
			}
			else
			{
				DialogResult result = ZalvovexMessageBox.Show("Para adjuntar una agencia bancaria debe estar en base de datos, si esta usted creándola por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);
				if(result.Equals(DialogResult.Yes))
				{
					if(this.comprobacionesErrorProvider())
					{
						Confirmar();
						CrearFilaVacia();
					}
				}
				return;
			}
		}
		/// <summary>
		/// Eliminar
		/// </summary>
		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			// Deletion is handed straight to objClassCabecera, with no save prompt from this form.
			this.objClassCabecera.Borrar();
			this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, "");
		}
		/// <summary>
		/// Confirmar
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			if(this.comprobacionesErrorProvider())
			{
				Confirmar();
			}
		}
		/// <summary>
		/// Refrescar
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// RefrescarPorClave reloads for the key in the header. With Yes this happens after a
			// successful save; with No or None any unsaved edits are dropped.
			DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(result == DialogResult.Yes)
			{
				if(comprobacionesErrorProvider())
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.RefrescarPorClave();
					LimpiarControlError();
				}
			}
			else if(result == DialogResult.No || result == DialogResult.None)
			{
				this.objClassCabecera.RefrescarPorClave();
				LimpiarControlError();
			}
		}
		/// <summary>
		/// Primero
		/// </summary>
		private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
		{
            // Same save-then-move pattern as Refrescar. On No or None the error icons are cleared
            // before moving; on Yes, after the save.
            DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (result == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.PrimerRegistro();
                    LimpiarControlError();
                }
            }
            else if (result == DialogResult.No || result == DialogResult.None)
            {
                LimpiarControlError();
                this.objClassCabecera.PrimerRegistro();
            }
		}
		/// <summary>
		/// Atras
		/// </summary>
		private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
		{
			// Moves to the previous record with the same prompt, checks and error clearing as
			// Primero.
			DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(result == DialogResult.Yes)
			{
				if(comprobacionesErrorProvider())
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.Anterior();
					LimpiarControlError();
				}
			}
			else if(result == DialogResult.No || result == DialogResult.None)
			{
				LimpiarControlError();
				this.objClassCabecera.Anterior();
			}
		}
		/// <summary>
		/// Adelante
		/// </summary>
		private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
		{
			// Moves to the next record with the same prompt, checks and error clearing as Primero.
			DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(result == DialogResult.Yes)
			{
				if(comprobacionesErrorProvider())
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.Siguiente();
					LimpiarControlError();
				}
			}
			else if(result == DialogResult.No || result == DialogResult.None)
			{
				LimpiarControlError();
				this.objClassCabecera.Siguiente();
			}
		}
		/// <summary>
		/// Ultimo
		/// </summary>
		private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
		{
			// Moves to the last record with the same prompt, checks and error clearing as Primero.
			DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if(result == DialogResult.Yes)
			{
				if(comprobacionesErrorProvider())
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.UltimoRegistro();
					LimpiarControlError();
				}
			}
			else if(result == DialogResult.No || result == DialogResult.None)
			{
				LimpiarControlError();
				this.objClassCabecera.UltimoRegistro();
			}
		}

		#endregion

		#region Cabecera

		private void objZalvovexButtonBusquedaBanco_Click(object sender, System.EventArgs e)
		{
			try
			{
					// An empty result means no bank was chosen, and the header is left untouched.
					// Otherwise column 0 is the code and column 1 the name, and TabularClave is
					// called once both are set.
					DataTable objDataSet = Busquedas.Bancos();
					if(objDataSet.Rows.Count > 0)
					{
						this.objZalvovexTextEditorCodigoBanco.Text = Convert.ToString(objDataSet.Rows[0][0]).Trim();
						this.objZalvovexTextEditorDenominacionBanco.Text = Convert.ToString(objDataSet.Rows[0][1]).Trim();
						this.objClassCabecera.TabularClave();
					}

			}
			catch(BrariTorException ZalvovexException)
			{
				FormException formZalvovexException = new FormException(ZalvovexException);
				formZalvovexException.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException formException = new FormException(ex);
				formException.ShowDialog();
			}

		}

		/// <summary>
		/// Borrar el error en el Provider
		/// </summary>
		private void objZalvovexTextEditorDenominacionBanco_ValueChanged(object sender, System.EventArgs e)
		{
			// Clears the name error as soon as the user types, so an old icon does not stay up
			// until the next check.
			this.objErrorProviderBanco.SetError(this.objZalvovexTextEditorDenominacionBanco, "");
		}
		/// <summary>
		/// Borrrar el error en el Provider
		/// </summary>
		private void objZalvovexTextEditorCodigoBanco_ValueChanged(object sender, System.EventArgs e)
		{
			// Clears the code error, which lives on the search button, whenever the code text
			// changes.
			this.objErrorProviderCodigoBanco.SetError(this.objZalvovexButtonBusquedaBanco, "");
		}
		/// <summary>
		/// Comprueba que el código de banco se encuentra en base de datos, si no lo esta borra la
		/// denominación del banco y le pasa el foco.
		/// </summary>
		private void objZalvovexTextEditorCodigoBanco_Leave(object sender, System.EventArgs e)
		{
			// TabularClave runs first. If the code is not in Bancos, the name is blanked and
			// receives focus, ready for a new bank to be named.
			this.objClassCabecera.TabularClave();
			if(!Bancos.ExisteBanco(this.objZalvovexTextEditorCodigoBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
			{
				this.objZalvovexTextEditorDenominacionBanco.Text = "";
				this.objZalvovexTextEditorDenominacionBanco.Focus();
			}
		}
		#endregion

		#region Generico Formulario

		/// <summary>
		/// Comprueba si hay cambios sin guardar, y si las hay muestra un messagebox para que el usuario
		/// decida si quiere guardar los cambios realizados o no, guarda sino quiere guardar los cambios
		/// lo cual no es muy recomendable es si es posible le aportara mayor integridad a los datos
		/// </summary>
		private void FormAgenciasBancarias_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Yes with failing checks keeps the form open and brings it to the front. Cancel also
			// keeps it open. No or None lets it close without saving.
			base.OnClosing(e);
			//mensaje "existen cambios sin guardar, ¿desea guardar?" si Y -> Confirmar(); if false y else no guardar
			DialogResult result = VerificarSiHayCambios(e);
			if(result == DialogResult.Yes)
			{
				if(comprobacionesErrorProvider())
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.Siguiente();
				}
				else
				{
					//activa el formulario
					this.Activate();
					e.Cancel = true;
				}
			}
			else if(result == DialogResult.Cancel)
			{
				//activa el formulario
				this.Activate();
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Libera la variable de la ventana poniendo a null la Key del formulario, invocando a Comunicacion.ModuloComunes.liberarReferencia
		/// </summary>
		private void FormAgenciasBancarias_Closed(object sender, System.EventArgs e)
		{
			// Releases the shared reference under this form's Name, so another screen of this kind
			// can be created later.
			Comunicacion.ModuloComunes.liberarReferencia(this.Name);
		}
		/// <summary>
		/// Al pulsar Enter o Tab en el formulario lanza objClassCabecera.RefrescarPorClave.
		/// </summary>
		private void FormAgenciasBancarias_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key values 13 and 9 are Enter and Tab; either one reloads for the header key.
			if(e.KeyValue == 13 | e.KeyValue == 9)
			{
				this.objClassCabecera.RefrescarPorClave();
			}
		}

		#endregion
		#region Grid Agencias Bancarias

		/// <summary>
		/// Borra la errorProvider del grid al entrar en el modo de edición de celdas de cualquier parte del grid
		/// </summary>
		private void objZalvovexWinGridAgenciasBancarias_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			// Entering any cell for editing hides the grid error icon until the next check.
			this.objErrorProviderGridAgenciasBancarias.SetError(this.objZalvovexWinGridAgenciasBancarias, "");
		}
		/// <summary>
		/// Vuelve a comprobar los errores del grid cuando se eliminan filas
		/// </summary>
		private void objZalvovexWinGridAgenciasBancarias_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			// The return value is ignored. The call only refreshes the error icons after
			// deletions, so a duplicate can disappear from the message once one row is gone.
			this.comprobacionesErrorProvider();
		}
		/// <summary>
		/// Comprueba que el código postal se encuentre en la tabla CPostale; si es correcto carga los datos que corresponden,
		/// y si hay varios registros muestra la búsqueda de códigos postales. Si está vacío lo pone a 0.
		/// </summary>
		private void objZalvovexWinGridAgenciasBancarias_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only the CodigoPostal column is handled, and e.Cancel is never set, so the cell
			// always deactivates. Empty input sets AgePostalC to 0. A code matching several
			// CPostale records opens the search dialog filtered by that code. A single match is
			// resolved directly. An unknown code leaves AgePostalC unchanged, and the checks later
			// report it as invalid.
			if(this.objZalvovexWinGridAgenciasBancarias.ActiveCell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
			{
				string sCodigoPostal = string.Empty;
				sCodigoPostal = this.objZalvovexWinGridAgenciasBancarias.ActiveRow.Cells["CODIGOPOSTAL"].Text;
				if(!sCodigoPostal.ToString().Equals("") && this.objZalvovexWinGridAgenciasBancarias.ActiveRow.Cells["CODIGOPOSTAL"].Value != System.DBNull.Value)
				{
					if(CPostale.ExistePoblacion(sCodigoPostal, BBDDOrathor.GetConexionPrincipal()))
					{
						if(CPostale.VerificaRegistros(sCodigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
						{
							DataTable objDataSet = Busquedas.CodigosPostales(sCodigoPostal);
							if(objDataSet.Rows.Count > 0)
							{
								// Column 2 of the chosen search row is the value stored in
								// AgePostalC; the refresh then recomputes CodigoPostal and
								// Poblacion from it.
								this.objZalvovexWinGridAgenciasBancarias.ActiveRow.Cells["AgePostalC"].Value = Convert.ToString(objDataSet.Rows[0][2]).Trim();
								objZalvovexGridClass.RefrescarColumnasExternas();
							}
							return;
						}
						else
						{
							this.objZalvovexWinGridAgenciasBancarias.ActiveRow.Cells["AgePostalC"].Value = CPostale.CodigoPostal(sCodigoPostal.Trim(), BBDDOrathor.GetConexionPrincipal());
							objZalvovexGridClass.RefrescarColumnasExternas();
						}
					}
				}
				else
				{
					this.objZalvovexWinGridAgenciasBancarias.ActiveRow.Cells["AgePostalC"].Value = 0;
					objZalvovexGridClass.RefrescarColumnasExternas();
				}
			}
		}
		/// <summary>
		/// Simplemente al clicar en el editor del codigo postal en el gird se muestra la utility de buscar codigos postales, y los datos que correspondan
		/// se cargan o los corrige
		/// </summary>
		private void objZalvovexWinGridAgenciasBancarias_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Opens the postal code search without a filter. Column 2 of the chosen row becomes
			// AgePostalC, and the display columns are refreshed even when nothing was chosen.
			if(e.Cell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
			{
				DataTable objDataSet = Busquedas.CodigosPostales();
				if(objDataSet.Rows.Count > 0)
				{
					this.objZalvovexWinGridAgenciasBancarias.Rows[e.Cell.Row.Index].Cells["AgePostalC"].Value = Convert.ToString(objDataSet.Rows[0][2]).Trim();
				}
				objZalvovexGridClass.RefrescarColumnasExternas();
			}
		}
		#endregion
		#endregion
		/// <summary>
		/// Descripción:Método que construye el título de un formulario de acuerdo a la pantalla id de este formulario.
		/// </summary>
		public void setScreenId()
		{
			// Appends the string form of the ScreenId to the current title. Each call appends
			// again, and the constructor calls it once.
			ScreenId id = new ScreenId("02", "0200089");
			this.Text = this.Text + id;
		}
	}
}

#region Using

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;

using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;

using VelvoRia;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;

#endregion

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas
{
	/// <summary>Pantalla de mantenimiento de Subcontratas</summary>
	public class FormMantenimientoSubcontratas : Form, IScreenId
	{
		#region Campos

		private IContainer components;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexWinGrid objZalvovexWinGridSubcontratas;
		private ZalvovexComboEditor objZalvovexComboEditorEstados;
		private ZalvovexLabel zalvovexLabel2;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexButton objZalvovexButtonBusquedaObras;
		private ZalvovexNumericEditor objZalvovexNumericEditorCodigoProveedor;
		private ZalvovexTextEditor objZalvovexTextEditorNombreProveedor;
		private ZalvovexButton objZalvovexButtonBusquedaProveedores;
		private ZalvovexLabel zalvovexLabel3;
		private ZalvovexGroupBox objZalvovexGroupBoxAcciones;
		private ZalvovexButton objZalvovexButtonAceptar;
		private ZalvovexButton objZalvovexButtonAnticipo;
		private ZalvovexButton objZalvovexButtonSalir;
		private ErrorProvider objErrorProviderCodigoProveedor;
		private ErrorProvider objErrorProviderCodigoObra;
		private ErrorProvider objErrorProviderGrid;
		private ZalvovexButton objZalvovexButtonAnular;
		/// <summary>
		/// Filled only by Mensaje, from the second parameter of a "FormPeticionFecha" message.
		/// </summary>
		private DateTime objDateTimeCancelacion;

		private ZalvovexGroupBox objZalvovexGroupBoxDatos;
		/// <summary>
		/// Rebuilt on every InitializeForm call with the current filter; Aceptar saves the grid's
		/// edits through its Confirmar.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;

		/// <summary>
		/// Roles of the current user, read in InitializeForm to find one that grants permissions on
		/// this screen.
		/// </summary>
		private BusinessContainer<RolOrathor> roles = null;

		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private ICore objCore;

		#endregion

		#region Dispose

		/// <summary>
		/// Disposing the designer container also disposes the three error providers that were
		/// created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Codigo generado por el Diseñador de Windows Forms

		/// <summary>
		/// Designer layout. The supplier code editor accepts 0 to 99999 and may be empty, and the
		/// work code box takes at most 5 characters. Anticipos and Anular start disabled and
		/// hidden. The handlers wired here are the ones in the Eventos region, so renaming one
		/// means changing it here too.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridSubcontratas = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexNumericEditorCodigoProveedor = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditorNombreProveedor = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaProveedores = new WelriTor.ZalvovexButton();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorEstados = new WelriTor.ZalvovexComboEditor();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
			this.objErrorProviderCodigoProveedor = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAnticipo = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAnular = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBoxDatos = new WelriTor.ZalvovexGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSubcontratas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
			this.objZalvovexGroupBoxAcciones.SuspendLayout();
			this.objZalvovexGroupBoxDatos.SuspendLayout();
			this.SuspendLayout();
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(695, 12);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 4;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexWinGridSubcontratas
			// 
			this.objZalvovexWinGridSubcontratas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridSubcontratas.Clave = false;
			this.objZalvovexWinGridSubcontratas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridSubcontratas.EventCounter = 0;
			this.objZalvovexWinGridSubcontratas.Location = new System.Drawing.Point(8, 114);
			this.objZalvovexWinGridSubcontratas.ModificableDiseño = true;
			this.objZalvovexWinGridSubcontratas.ModificableHabilitado = true;
			this.objZalvovexWinGridSubcontratas.ModificableVisible = false;
			this.objZalvovexWinGridSubcontratas.Name = "objZalvovexWinGridSubcontratas";
			this.objZalvovexWinGridSubcontratas.ZalvovexVisible = true;
			this.objZalvovexWinGridSubcontratas.Size = new System.Drawing.Size(772, 384);
			this.objZalvovexWinGridSubcontratas.SoloLectura = false;
			this.objZalvovexWinGridSubcontratas.TabIndex = 5;
			this.objZalvovexWinGridSubcontratas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSubcontratas.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.objZalvovexWinGridSubcontratas_BeforeCellListDropDown);
			this.objZalvovexWinGridSubcontratas.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.objZalvovexWinGridSubcontratas_AfterSelectChange);
			this.objZalvovexWinGridSubcontratas.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridSubcontratas_AfterCellUpdate);
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// objZalvovexNumericEditorCodigoProveedor
			// 
			appearance3.TextHAlignAsString = "Right";
			appearance3.TextVAlignAsString = "Middle";
			this.objZalvovexNumericEditorCodigoProveedor.Appearance = appearance3;
			this.objZalvovexNumericEditorCodigoProveedor.Clave = false;
			this.objZalvovexNumericEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexNumericEditorCodigoProveedor.Location = new System.Drawing.Point(69, 41);
			this.objZalvovexNumericEditorCodigoProveedor.MaskInput = "nnnnnnnnn";
			this.objZalvovexNumericEditorCodigoProveedor.MaxValue = ((object)(99999));
			this.objZalvovexNumericEditorCodigoProveedor.MinValue = ((object)(0));
			this.objZalvovexNumericEditorCodigoProveedor.ModificableDiseño = true;
			this.objZalvovexNumericEditorCodigoProveedor.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCodigoProveedor.ModificableVisible = true;
			this.objZalvovexNumericEditorCodigoProveedor.Name = "objZalvovexNumericEditorCodigoProveedor";
			this.objZalvovexNumericEditorCodigoProveedor.Nullable = true;
			this.objZalvovexNumericEditorCodigoProveedor.PromptChar = ' ';
			this.objZalvovexNumericEditorCodigoProveedor.ZalvovexVisible = true;
			this.objZalvovexNumericEditorCodigoProveedor.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexNumericEditorCodigoProveedor.SoloLectura = false;
			this.objZalvovexNumericEditorCodigoProveedor.TabIndex = 2;
			this.objZalvovexNumericEditorCodigoProveedor.Value = null;
			this.objZalvovexNumericEditorCodigoProveedor.AfterEnterEditMode += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_AfterEnterEditMode);
			this.objZalvovexNumericEditorCodigoProveedor.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_ValueChanged);
			this.objZalvovexNumericEditorCodigoProveedor.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_Leave);
			// 
			// objZalvovexTextEditorNombreProveedor
			// 
			this.objZalvovexTextEditorNombreProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorNombreProveedor.Clave = false;
			this.objZalvovexTextEditorNombreProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombreProveedor.Enabled = false;
			this.objZalvovexTextEditorNombreProveedor.Location = new System.Drawing.Point(183, 41);
			this.objZalvovexTextEditorNombreProveedor.ModificableDiseño = true;
			this.objZalvovexTextEditorNombreProveedor.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombreProveedor.ModificableVisible = false;
			this.objZalvovexTextEditorNombreProveedor.Name = "objZalvovexTextEditorNombreProveedor";
			this.objZalvovexTextEditorNombreProveedor.ReadOnly = true;
			this.objZalvovexTextEditorNombreProveedor.ZalvovexVisible = true;
			this.objZalvovexTextEditorNombreProveedor.Size = new System.Drawing.Size(418, 21);
			this.objZalvovexTextEditorNombreProveedor.SoloLectura = true;
			this.objZalvovexTextEditorNombreProveedor.TabIndex = 2;
			// 
			// objZalvovexButtonBusquedaProveedores
			// 
			this.objZalvovexButtonBusquedaProveedores.Clave = false;
			this.objZalvovexButtonBusquedaProveedores.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaProveedores.Location = new System.Drawing.Point(149, 41);
			this.objZalvovexButtonBusquedaProveedores.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaProveedores.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaProveedores.ModificableVisible = true;
			this.objZalvovexButtonBusquedaProveedores.Name = "objZalvovexButtonBusquedaProveedores";
			this.objZalvovexButtonBusquedaProveedores.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaProveedores.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaProveedores.SoloLectura = false;
			this.objZalvovexButtonBusquedaProveedores.TabIndex = 2;
			this.objZalvovexButtonBusquedaProveedores.Click += new System.EventHandler(this.objZalvovexButtonBusquedaProveedores_Click);
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(8, 45);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(58, 14);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 0;
			this.zalvovexLabel3.Text = "Proveedor";
			// 
			// objZalvovexComboEditorEstados
			// 
			this.objZalvovexComboEditorEstados.Clave = false;
			this.objZalvovexComboEditorEstados.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorEstados.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorEstados.Location = new System.Drawing.Point(69, 70);
			this.objZalvovexComboEditorEstados.ModificableDiseño = true;
			this.objZalvovexComboEditorEstados.ModificableHabilitado = true;
			this.objZalvovexComboEditorEstados.ModificableVisible = false;
			this.objZalvovexComboEditorEstados.Name = "objZalvovexComboEditorEstados";
			this.objZalvovexComboEditorEstados.ZalvovexVisible = true;
			this.objZalvovexComboEditorEstados.Size = new System.Drawing.Size(106, 21);
			this.objZalvovexComboEditorEstados.SoloLectura = false;
			this.objZalvovexComboEditorEstados.TabIndex = 3;
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(8, 71);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(55, 14);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 0;
			this.zalvovexLabel2.Text = "Estado";
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(183, 12);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(418, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 1;
			this.objZalvovexTextEditorDescripcionObra.TabStop = false;
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			appearance6.TextHAlignAsString = "Left";
			appearance6.TextVAlignAsString = "Middle";
			this.objZalvovexTextEditorCodigoObra.Appearance = appearance6;
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(69, 12);
			this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
			this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
			this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
			this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
			this.objZalvovexTextEditorCodigoObra.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_AfterEnterEditMode);
			this.objZalvovexTextEditorCodigoObra.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_ValueChanged);
			this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(8, 16);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(55, 14);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 0;
			this.zalvovexLabel1.Text = "Obra";
			// 
			// objZalvovexButtonBusquedaObras
			// 
			this.objZalvovexButtonBusquedaObras.Clave = false;
			this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(149, 12);
			this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
			this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
			this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaObras.SoloLectura = false;
			this.objZalvovexButtonBusquedaObras.TabIndex = 1;
			this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
			// 
			// objErrorProviderCodigoProveedor
			// 
			this.objErrorProviderCodigoProveedor.ContainerControl = this;
			// 
			// objErrorProviderCodigoObra
			// 
			this.objErrorProviderCodigoObra.ContainerControl = this;
			// 
			// objZalvovexGroupBoxAcciones
			// 
			this.objZalvovexGroupBoxAcciones.Clave = false;
			this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAceptar);
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAnticipo);
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonSalir);
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAnular);
			this.objZalvovexGroupBoxAcciones.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(0, 504);
			this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
			this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
			this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
			this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
			this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
			this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(792, 52);
			this.objZalvovexGroupBoxAcciones.SoloLectura = false;
			this.objZalvovexGroupBoxAcciones.TabIndex = 6;
			this.objZalvovexGroupBoxAcciones.TabStop = false;
			this.objZalvovexGroupBoxAcciones.Text = "Acciones";
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(540, 19);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.ZalvovexVisible = true;
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(100, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 12;
			this.objZalvovexButtonAceptar.Text = "Aceptar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objZalvovexButtonAnticipo
			// 
			this.objZalvovexButtonAnticipo.Clave = false;
			this.objZalvovexButtonAnticipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAnticipo.Enabled = false;
			this.objZalvovexButtonAnticipo.Location = new System.Drawing.Point(9, 19);
			this.objZalvovexButtonAnticipo.ModificableDiseño = true;
			this.objZalvovexButtonAnticipo.ModificableHabilitado = true;
			this.objZalvovexButtonAnticipo.ModificableVisible = true;
			this.objZalvovexButtonAnticipo.Name = "objZalvovexButtonAnticipo";
			this.objZalvovexButtonAnticipo.ZalvovexVisible = true;
			this.objZalvovexButtonAnticipo.Size = new System.Drawing.Size(100, 23);
			this.objZalvovexButtonAnticipo.SoloLectura = false;
			this.objZalvovexButtonAnticipo.TabIndex = 10;
			this.objZalvovexButtonAnticipo.Text = "Anticipos";
			this.objZalvovexButtonAnticipo.Visible = false;
			this.objZalvovexButtonAnticipo.Click += new System.EventHandler(this.objZalvovexButtonAnticipo_Click);
			// 
			// objZalvovexButtonSalir
			// 
			this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonSalir.Clave = false;
			this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonSalir.Location = new System.Drawing.Point(654, 19);
			this.objZalvovexButtonSalir.ModificableDiseño = true;
			this.objZalvovexButtonSalir.ModificableHabilitado = true;
			this.objZalvovexButtonSalir.ModificableVisible = true;
			this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
			this.objZalvovexButtonSalir.ZalvovexVisible = true;
			this.objZalvovexButtonSalir.Size = new System.Drawing.Size(100, 23);
			this.objZalvovexButtonSalir.SoloLectura = false;
			this.objZalvovexButtonSalir.TabIndex = 13;
			this.objZalvovexButtonSalir.Text = "Salir";
			this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
			// 
			// objZalvovexButtonAnular
			// 
			this.objZalvovexButtonAnular.Clave = false;
			this.objZalvovexButtonAnular.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAnular.Enabled = false;
			this.objZalvovexButtonAnular.Location = new System.Drawing.Point(125, 19);
			this.objZalvovexButtonAnular.ModificableDiseño = true;
			this.objZalvovexButtonAnular.ModificableHabilitado = true;
			this.objZalvovexButtonAnular.ModificableVisible = true;
			this.objZalvovexButtonAnular.Name = "objZalvovexButtonAnular";
			this.objZalvovexButtonAnular.ZalvovexVisible = true;
			this.objZalvovexButtonAnular.Size = new System.Drawing.Size(112, 23);
			this.objZalvovexButtonAnular.SoloLectura = false;
			this.objZalvovexButtonAnular.TabIndex = 11;
			this.objZalvovexButtonAnular.Text = "Anular Subcontrata";
			this.objZalvovexButtonAnular.Visible = false;
			this.objZalvovexButtonAnular.Click += new System.EventHandler(this.objZalvovexButtonAnular_Click);
			// 
			// objZalvovexGroupBoxDatos
			// 
			this.objZalvovexGroupBoxDatos.Clave = false;
			this.objZalvovexGroupBoxDatos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexButtonRefrescar);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexNumericEditorCodigoProveedor);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexComboEditorEstados);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.zalvovexLabel2);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.zalvovexLabel1);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexTextEditorNombreProveedor);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexButtonBusquedaObras);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexButtonBusquedaProveedores);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.objZalvovexGroupBoxDatos.Controls.Add(this.zalvovexLabel3);
			this.objZalvovexGroupBoxDatos.Dock = System.Windows.Forms.DockStyle.Top;
			this.objZalvovexGroupBoxDatos.Location = new System.Drawing.Point(0, 0);
			this.objZalvovexGroupBoxDatos.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatos.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatos.ModificableVisible = true;
			this.objZalvovexGroupBoxDatos.Name = "objZalvovexGroupBoxDatos";
			this.objZalvovexGroupBoxDatos.ZalvovexVisible = true;
			this.objZalvovexGroupBoxDatos.Size = new System.Drawing.Size(792, 100);
			this.objZalvovexGroupBoxDatos.SoloLectura = false;
			this.objZalvovexGroupBoxDatos.TabIndex = 7;
			this.objZalvovexGroupBoxDatos.TabStop = false;
			// 
			// FormMantenimientoSubcontratas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 556);
			this.Controls.Add(this.objZalvovexGroupBoxDatos);
			this.Controls.Add(this.objZalvovexGroupBoxAcciones);
			this.Controls.Add(this.objZalvovexWinGridSubcontratas);
			this.Name = "FormMantenimientoSubcontratas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Mantenimiento de subcontratas";
			this.Closed += new System.EventHandler(this.FormMantenimientoSubcontratas_Closed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMantenimientoSubcontratas_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSubcontratas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
			this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
			this.objZalvovexGroupBoxDatos.ResumeLayout(false);
			this.objZalvovexGroupBoxDatos.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#region Constructores

		public FormMantenimientoSubcontratas()
		{
			// Controls must exist before the images, error-provider settings and grid setup below
			// touch them.
			this.InitializeComponent();

			// Carga todas imagenes.
			objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			objZalvovexButtonSalir.Appearance.Image = Imagenes.GetBotonSalir();
			objZalvovexButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();

			objZalvovexButtonBusquedaObras.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBusquedaProveedores.Appearance.Image = Imagenes.GetBotonBuscarConcreto();

			// Icon placement has to be set before any validation can raise an error.
			ConfigurarErrorProviders();

			// Must run before InitializeForm, because the query calls ToString on the combo's
			// Value and so needs a selected item.
			CargarCombo();

			// Loads the grid once with the work and supplier fields as they stand when the form
			// opens.
			InitializeForm();

			//Regionalizacion
			Regionalizar.recorrerControles(this, "1200181", DatosUser.Idioma);

			// Runs last and appends the screen marker to whatever title the earlier steps left on
			// the form.
			setScreenId();
		}

		#endregion

		#region Métodos

		/// <summary>Carga valores en el combo de Estado</summary>
		private void CargarCombo()
		{
			Combos.CargarCombEstadoSubcontrata(objZalvovexComboEditorEstados);
			objZalvovexComboEditorEstados.Items.Add("Todos");
			objZalvovexComboEditorEstados.SelectedIndex = 0;
		}

        /// <summary>Accion a realizar al cargar el formulario</summary>
		private void InitializeForm()
		{
            BBDD objBBDDComun = BBDDOrathor.GetConexionPrincipal();
			DataSet dsGrid = new DataSet();

            // Importe is computed in SQL as MontoBI + MontoIva, so a row with 1000 and 210 shows a
            // total of 1210.
            string strSelect = "SELECT SubcoCod, FeSubcon, FeFin, PropAjen, ForMedir, Estado, PrrMinc, PrValida, MontoBI, MontoIva,  MontoBI + MontoIva AS Importe FROM G12Subco where " + objBBDDComun.SQL.TratarCadena("ObrCod", objZalvovexTextEditorCodigoObra.Text.Trim()) + "AND" + objBBDDComun.SQL.TratarNumero("PrRCod", objZalvovexNumericEditorCodigoProveedor.Value);
            if (!objZalvovexComboEditorEstados.Value.ToString().Equals("Todos"))
            {
                strSelect = strSelect + " AND " + objBBDDComun.SQL.TratarCadena("Estado", objZalvovexComboEditorEstados.Value.ToString());
            }

            // A fresh helper is created on every call, so Refrescar rebuilds the columns, masks
            // and lists from scratch.
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridSubcontratas, strSelect, ref dsGrid, false, objBBDDComun, new string[] { "G12Subco" });

            // Events are hooked before the columns are inserted and the rows are loaded.
            objZalvovexGridSoloClass.inicializarEventos();

			objZalvovexGridSoloClass.InsertarColumnaGrid("SubcoCod", "Contrato", 90, 60, 200, 5, true, true, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("FeSubcon", "F. Sub", 80, 60, 160, 20, false, false, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("FeFin", "F. Fin", 80, 60, 160, 20, false, false, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("PropAjen", "Factura", 84, 50, 168, 20, false, false, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("ForMedir", "Medición", 90, 60, 180, 20, false, false, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("Estado", "Estado", 84, 60, 168, 20, false, false, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("PrrMinc", "% Incremento", 120, 45, 180, 6, false, false, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("PrValida", "Validar", 84, 45, 168, 2, false, false, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("MontoBI", "Base Imp.", 100, 50, 160, 15, false, true, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("MontoIva", "I.V.A.", 100, 50, 160, 15, false, true, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("Importe", "Total", 100, 50, 160, 15, false, true, true, "Derecha");

			// Input masks: the increment percentage allows 4 integer digits and 2 decimals, and
			// each amount allows 15 integer digits and 2 decimals.
			objZalvovexGridSoloClass.setDecimal("PrrMinc", "nnnn.nn");
			objZalvovexGridSoloClass.setMoneda("MontoBI", "nnnnnnnnnnnnnnn.nn");
			objZalvovexGridSoloClass.setMoneda("MontoIva", "nnnnnnnnnnnnnnn.nn");
			objZalvovexGridSoloClass.setMoneda("Importe", "nnnnnnnnnnnnnnn.nn");

			// In the grid the state can only be Firmada or Anulada, unlike the filter combo, which
			// shows the full list from Combos.
			ValueList valor = new ValueList();
			valor.ValueListItems.Add(Enumerados.EstadoSubcontrata.Firmada, Enumerados.ToString(Enumerados.EstadoSubcontrata.Firmada));
			valor.ValueListItems.Add(Enumerados.EstadoSubcontrata.Anulada, Enumerados.ToString(Enumerados.EstadoSubcontrata.Anulada));

			objZalvovexGridSoloClass.setCombo("Estado", valor);
			objZalvovexGridSoloClass.setCombo("PropAjen", Combos.CargarComboFormasFacturacion());
			objZalvovexGridSoloClass.setCombo("ForMedir", Combos.CargarComboFormasDeMedir());
			objZalvovexGridSoloClass.setCombo("PrValida", Combos.CargarComboSiNoSeñal());

            objZalvovexGridSoloClass.IdFormulario = "1200181";
            // The Tag is set before the next line, because IdGrid is read back from it.
            this.objZalvovexWinGridSubcontratas.Tag = "1200181-1";
            objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridSubcontratas.Tag.ToString();

			//Tema de seguridad, Asociado a roles. Roles controlan permisos
			bool booSeEncontroSeguridad = false;
			RolOrathor objRolConPermisos = null;
			// Walks the user's roles in order and stops at the first one that has permissions on
			// this screen.
			roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i = 0; i < roles.getSize() && !booSeEncontroSeguridad; i++)
			{
				objRolConPermisos = roles.getAt(i);
				booSeEncontroSeguridad = objRolConPermisos.tienePermisos("1200181");
			}

			// The flag guards the assignment because, when no role matches, objRolConPermisos
			// still holds the last role checked (or null if there were none). In that case IdRol
			// is left unset.
			if (booSeEncontroSeguridad)
			{
				objZalvovexGridSoloClass.IdRol = objRolConPermisos.Codigo;
			}

			// Rows exist only after this call, and the defaults loop below relies on them.
			objZalvovexGridSoloClass.RefrescarGrid();

			// Empty cells get defaults: PrValida "N", PropAjen "Propia" and PrrMinc 0.
			foreach (UltraGridRow fila in objZalvovexWinGridSubcontratas.Rows)
			{
				if (fila.Cells["PrValida"].Value == DBNull.Value)
					fila.Cells["PrValida"].Value = "N";

				if (fila.Cells["PropAjen"].Value == DBNull.Value)
					fila.Cells["PropAjen"].Value = "Propia";

				if (fila.Cells["PrrMinc"].Value == DBNull.Value)
					fila.Cells["PrrMinc"].Value = 0;

				// An annulled row becomes entirely read-only.
				if (fila.Cells["Estado"].Value.ToString().Trim() == "Anulada")
					fila.Activation = Activation.NoEdit;

                // A signed row keeps its other cells editable, but its state can no longer be
                // changed from the grid.
                if (fila.Cells["Estado"].Value.ToString().Trim() == "Firmada")
                    fila.Cells["Estado"].Activation = Activation.NoEdit;
			}
		}

        /// <summary>Devuelve objeto Core</summary>
        private ICore GetCore()
        {
            // The core is created on first request and cached for every later call.
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

		/// <summary>configura los iconos de los error providers</summary>
		private void ConfigurarErrorProviders()
		{
			// Work and supplier icons sit to the left of their editors and the grid icon at its
			// top right, each with 2 pixels of padding.
			this.objErrorProviderCodigoObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderCodigoObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra, 2);
			this.objErrorProviderCodigoProveedor.SetIconAlignment(this.objZalvovexNumericEditorCodigoProveedor, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderCodigoProveedor.SetIconPadding(this.objZalvovexNumericEditorCodigoProveedor, 2);
			this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGridSubcontratas, ErrorIconAlignment.TopRight);
			this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGridSubcontratas, 2);
		}

        /// <summary>Comprobaciones de los error provider</summary>
		private bool ComprobacionesErrorProvider()
		{
            // Returns true when any check fails. Search-field messages go on their own providers,
            // and all row messages are gathered into one text on the grid provider.
            bool booError = false;
            string strMensaje = "";
            int numFilaSeleccionada = 0;
            int cant = 0;

            BBDD objBBDDComun = BBDDOrathor.GetConexionPrincipal();

            #region Comprobaciones de los campos de busqueda

            if (objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe introducir el código de la Obra");
				booError = true;
			}
			if (objZalvovexNumericEditorCodigoProveedor.Value == null)
			{
				objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "Debe introducir el código del Proveedor");
				booError = true;
			}
			// A later SetError on the same control replaces the earlier text. When the work code
			// is empty and also fails this lookup, the "No existe" message is the one shown.
			if (!Obra.Existe(this.objZalvovexTextEditorCodigoObra.Text, objBBDDComun))
			{
				objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existe ninguna Obra con este código");
				booError = true;
			}
			// Convert.ToInt64 turns a null Value into 0, so an empty supplier code is looked up as
			// supplier 0 as well as being flagged above.
			if (!RePro.Existe(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), objBBDDComun))
			{
				objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "No existe ningún Proveedor con este código");
				booError = true;
			}

            #endregion

            #region Comprobación de validación de celdas

            // Rows are numbered from 1 in grid order. For example, a bad end date on the second
            // row adds "Error en Fila 2" followed by the indented reason, and errors from every
            // row accumulate in one message.
            foreach (UltraGridRow fila in objZalvovexWinGridSubcontratas.Rows)
            {
                numFilaSeleccionada++;
                cant = 0;

                // A missing end date is always an error; the date comparisons below need a value.
                if (fila.Cells["FeFin"].Value == DBNull.Value || fila.Cells["FeFin"].Value == null)
                {
                    cant++;
                    strMensaje = strMensaje + "Error en Fila " + Convert.ToString(numFilaSeleccionada) + "\n";
                    strMensaje += "   Error : debe ingresar una Fecha de Fin de Subcontrata\n";
                }
                else
                {
                    // CompareTo returning 1 means the end date is later than the database's
                    // null-date marker. Only then is it checked against the subcontract date, so
                    // an end date equal to the marker is never compared.
                    if (Convert.ToDateTime(fila.Cells["FeFin"].Value).CompareTo(objBBDDComun.SQL.NuloFecha()) == 1 &&
                        Convert.ToDateTime(fila.Cells["FeFin"].Value) < Convert.ToDateTime(fila.Cells["FeSubcon"].Value))
                    {
                        cant++;
                        strMensaje = strMensaje + "Error en Fila " + Convert.ToString(numFilaSeleccionada) + "\n";
                        strMensaje += "   Error : La Fecha de Fin no puede ser menor a la Fecha de Subcontrata\n";
                    }
                }
                // Runs for every row, with or without an end date. A true result from FechaInicio
                // is reported as the start date being unchangeable.
                if (SubCoFac.FechaInicio(Convert.ToInt64(fila.Cells["SubcoCod"].Value),
                    Convert.ToDateTime(fila.Cells["FeSubcon"].Value),
                    objBBDDComun))
                {
                    cant++;
                    strMensaje = strMensaje + "Error en Fila " + Convert.ToString(numFilaSeleccionada) + "\n";
                    strMensaje += "   Error : La Fecha de Subcontrata no puede ser modificada\n";
                }
                // Checked only when an end date is present. A true result from FechaFin is
                // reported as the end date being unchangeable.
                if (fila.Cells["FeFin"].Value != DBNull.Value && fila.Cells["FeFin"].Value != null &&
                    SubCoFac.FechaFin(Convert.ToInt64(fila.Cells["SubcoCod"].Value),
                    Convert.ToDateTime(fila.Cells["FeFin"].Value),
                    objBBDDComun))
                {
                    cant++;
                    strMensaje = strMensaje + "Error en Fila " + Convert.ToString(numFilaSeleccionada) + "\n";
                    strMensaje += "   Error : La Fecha de Fin no puede ser modificada\n";
                }
            }

            // An empty message clears any earlier grid error, so a passing validation also removes
            // a stale icon.
            if (!strMensaje.Equals(""))
            {
                objErrorProviderGrid.SetError(this.objZalvovexWinGridSubcontratas, strMensaje);
                booError = true;
            }
            else
            {
                objErrorProviderGrid.SetError(this.objZalvovexWinGridSubcontratas, "");
            }
            
            #endregion

			return booError;
		}

		/// <summary>
		/// Parameter 0 names the message. Only "FormPeticionFecha" is handled, by taking parameter
		/// 1 as a date; other names are ignored.
		/// </summary>
		public void Mensaje(ArrayList objArrayListParametros)
		{
			string strMensaje = Convert.ToString(objArrayListParametros[0]);

			if (strMensaje.Equals("FormPeticionFecha"))
			{
				this.objDateTimeCancelacion = Convert.ToDateTime(objArrayListParametros[1]);
			}
		}

		#endregion

		#region Eventos

		private void objZalvovexWinGridSubcontratas_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
            // Both buttons are disabled first and any selected row can enable them again, so with
            // several rows selected a single qualifying row is enough. This changes only Enabled,
            // not Visible.
            BBDD objBBDDComun = BBDDOrathor.GetConexionPrincipal();
            objZalvovexButtonAnticipo.Enabled = false;
            objZalvovexButtonAnular.Enabled = false;

			foreach (UltraGridRow rowGridSubcontratas in objZalvovexWinGridSubcontratas.Selected.Rows)
			{
				if (rowGridSubcontratas.Cells["Estado"].Text.Trim().Equals("Firmada"))
				{
					DateTime dtFeFin = Convert.ToDateTime(rowGridSubcontratas.Cells["FeFin"].Value);
                    DateTime dtFecha = dtFeFin.Date;
					// Advances stay possible up to and including the end date. An end date of
					// today enables the button, while yesterday's does not.
					if (dtFecha.CompareTo(DateTime.Now.Date) >= 0)
					{
						objZalvovexButtonAnticipo.Enabled = true;
					}
				}
				// Annulling needs the state to be Firmada both in the grid and in the database, so
				// an unsaved change in the grid alone never enables it.
				if (rowGridSubcontratas.Cells["Estado"].Text.Trim().Equals("Firmada") && G12Subco.Estado(Convert.ToInt64(rowGridSubcontratas.Cells["SubcoCod"].Value),objBBDDComun).Equals("Firmada"))
					objZalvovexButtonAnular.Enabled = true;
			}
		}

		private void objZalvovexWinGridSubcontratas_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
		{
		}

		private void objZalvovexWinGridSubcontratas_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (e.Cell.Column.Key.ToUpper().Equals("PRVALIDA"))
			{
				e.Cell.Value.Equals("S");
			}
		}

		private void objZalvovexTextEditorCodigoObra_Leave(object sender, EventArgs e)
		{
			// The description is filled only for a non-empty code that exists for the user's
			// company. Otherwise it is cleared and the work field is flagged.
			if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals("") && 
                Obra.Existe(objZalvovexTextEditorCodigoObra.Text.Trim(), DatosUserGeneral.Empresa, BBDDOrathor.GetConexionPrincipal()))
			{
                objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(objZalvovexTextEditorCodigoObra.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
                objZalvovexTextEditorDescripcionObra.Text = "";
                objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "Debe ingresar un código de obra válido");
			}
		}

		private void objZalvovexTextEditorCodigoObra_AfterEnterEditMode(object sender, EventArgs e)
		{
            // Entering edit mode removes any earlier work-code error so the user starts clean.
            this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
		}

		private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, EventArgs e)
		{
            this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
		}

		private void objZalvovexNumericEditorCodigoProveedor_Leave(object sender, EventArgs e)
		{
            // When the code is valid, the read-only name box shows the supplier's full name.
            // Otherwise the name is cleared and the field flagged.
            if (!DBNull.Value.Equals(objZalvovexNumericEditorCodigoProveedor.Value) &&
                RePro.Existe(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value),BBDDOrathor.GetConexionPrincipal()))
			{
                objZalvovexTextEditorNombreProveedor.Text = RePro.NombreCompleto(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value),BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
                objZalvovexTextEditorNombreProveedor.Text = "";
                objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, "Debe ingresar un código de proveedor válido");
			}
		}

		private void objZalvovexNumericEditorCodigoProveedor_AfterEnterEditMode(object sender, EventArgs e)
		{
            // Entering edit mode removes any earlier supplier-code error.
            this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "");
		}

		private void objZalvovexNumericEditorCodigoProveedor_ValueChanged(object sender, EventArgs e)
		{
            this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "");
		}

		private void objZalvovexButtonBusquedaObras_Click(object sender, EventArgs e)
		{
			// Takes the first returned row, with column 0 as the code and column 1 as the
			// description. An empty result leaves the fields untouched.
			DataTable dtObras = Busquedas.ObrasContratadas();

			if (dtObras.Rows.Count > 0)
			{
                objZalvovexTextEditorCodigoObra.Text = Convert.ToString(dtObras.Rows[0][0]);
                objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dtObras.Rows[0][1]);
                objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
			}
		}

		private void objZalvovexButtonBusquedaProveedores_Click(object sender, EventArgs e)
		{
			// The supplier search is limited to the work code currently typed. Setting Value also
			// fires ValueChanged, which clears the supplier error.
			DataTable dtProveedores = Busquedas.ProveedoresSubcontratados(this.objZalvovexTextEditorCodigoObra.Text.Trim());

			if (dtProveedores.Rows.Count > 0)
			{
                objZalvovexNumericEditorCodigoProveedor.Value = dtProveedores.Rows[0][0];
                objZalvovexTextEditorNombreProveedor.Text = RePro.NombreCompleto(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), BBDDOrathor.GetConexionPrincipal());
                objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "");
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
		{
			try
			{
                // The grid is reloaded only when validation passes; a failed check leaves the
                // current rows and shows the error icons instead.
                if (!ComprobacionesErrorProvider())
                {
                    InitializeForm();
                }
			}
			catch (BrariTorException es)
			{
				Log.LogException(es);
				LogicaNegocio.MensajeErrorEstandar(es);
			}
			catch (Exception es)
			{
				Log.LogException(es);
				LogicaNegocio.MensajeErrorEstandar(es);
			}
		}

		private void objZalvovexButtonAnticipo_Click(object sender, EventArgs e)
		{
			// Re-checks the state and end date on the active row at click time, because the button
			// state came from the selection, which may differ from the active row.
			if (this.objZalvovexWinGridSubcontratas.ActiveRow.Cells["Estado"].Value.ToString().Trim().Equals("Firmada"))
			{
				DateTime fecha = Convert.ToDateTime(this.objZalvovexWinGridSubcontratas.ActiveRow.Cells["FeFin"].Value);
                // se puede agregar un anticipo si la fecha actual es anterior o igual  la fecha de fin de subcontrata.
                if (fecha.Date >= DateTime.Now.Date)
				{
                    // Opens the advances form for the current work, supplier and contract code.
                    Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormAnticiposSubcontratas(this.objZalvovexTextEditorCodigoObra.Text, Convert.ToInt64(this.objZalvovexNumericEditorCodigoProveedor.Value), Convert.ToInt64(this.objZalvovexWinGridSubcontratas.ActiveRow.Cells["SubcoCod"].Value)).Show();
				}
			}
		}

		private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
		{
            if (!this.ComprobacionesErrorProvider())
            {
                // Saves the grid only after validation passes. Rows that are now Firmada then have
                // their state locked, as InitializeForm does on load.
                objZalvovexGridSoloClass.Confirmar();
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGridSubcontratas, "");
                foreach (UltraGridRow fila in objZalvovexWinGridSubcontratas.Rows)
                {
                    if (fila.Cells["Estado"].Value.ToString().Trim() == "Firmada")
                        fila.Cells["Estado"].Activation = Activation.NoEdit;
                }
            }
		}

		private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void FormMantenimientoSubcontratas_Closed(object sender, EventArgs e)
		{
			// The reference is released by form name on both FormClosing and Closed.
			Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}

		private void FormMantenimientoSubcontratas_FormClosing(object sender, FormClosingEventArgs e)
		{
			Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}

        private void objZalvovexButtonAnular_Click(object sender, EventArgs e)
        {
            BBDD objBBDDComun = BBDDOrathor.GetConexionPrincipal();
            // Requires the active row to be Firmada both in the grid and in the database.
            if (this.objZalvovexWinGridSubcontratas.ActiveRow.Cells["Estado"].Value.ToString().Trim().Equals("Firmada") && G12Subco.Estado(Convert.ToInt64(this.objZalvovexWinGridSubcontratas.ActiveRow.Cells["SubcoCod"].Value), objBBDDComun).Equals("Firmada"))
            {
                bool blnAnula = false;
                // When VigenciaSubcontrata returns false, the user must confirm through a Yes/No
                // warning before the process goes on.
                if (G12Subco.VigenciaSubcontrata(Convert.ToInt64(this.objZalvovexWinGridSubcontratas.ActiveRow.Cells["SubcoCod"].Value), objBBDDComun))
                {
                    blnAnula = true;
                }
                else
                {
                    DialogResult respuesta;
                    respuesta = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Aún la subcontrata se encuentra vigente. \n¿Desea Anular?"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    if (respuesta == DialogResult.Yes)
                        blnAnula = true;
                }
                // With a production measurement on record for today the process continues.
                // Otherwise the user is shown the date of the latest measurement and must accept
                // it with OK.
                if (blnAnula && MedProdu.Existe(this.objZalvovexTextEditorCodigoObra.Text, DateTime.Now, objBBDDComun))
                {
                    blnAnula = true;
                }
                else if (blnAnula)
                {
                    DateTime dtFecha = MedProdu.FechaUltima(this.objZalvovexTextEditorCodigoObra.Text, DateTime.Now, objBBDDComun);
                    
                    DialogResult respuesta;
                    respuesta = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("No se ha ingresado una medición a la fecha. \n" +
                                                                                            "Para completar el proceso de Anulación, \n" +
                                                                                            "debe ingresar una Medición de Producción o \n" +
                                                                                            "confirme que la Medición del: " + dtFecha.ToShortDateString() + "\n" +
                                                                                            "es la última a ingresar"),
                                                                                      Regionalizar.traducirTexto("Información"),
                                                                                      ZalvovexMessageBox.ZalvovexButtons.OKCancel,
                                                                                      ZalvovexMessageBox.ZalvovexIcon.Warning);
                    
                    if (respuesta == DialogResult.OK)
                        blnAnula = true;
                    else if (respuesta == DialogResult.Cancel)
                        blnAnula = false;
                }
                
                // The annulment form receives the work, supplier and contract code. This form
                // itself changes no data.
                if (blnAnula)
                {
                    ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormAnulacionesSubcontratas(
                                                        this.objZalvovexTextEditorCodigoObra.Text,
                                                        Convert.ToInt64(this.objZalvovexNumericEditorCodigoProveedor.Value),
                                                        Convert.ToInt64(this.objZalvovexWinGridSubcontratas.ActiveRow.Cells["SubcoCod"].Value)
                                                        ).Show();
                }
            }
        }
        #endregion

        #region Seguridad
        public void setScreenId()
        {
            // The same screen code used for regionalization, grid and role checks is appended to
            // the window title.
            VelvoRia.WinForms.Util.ScreenId marca = new VelvoRia.WinForms.Util.ScreenId("12", "1200181");
            this.Text = this.Text + marca;
        }
        #endregion

    }
}

/*
 * Shows and edits the rows of Net03ArticulosDelegacion (company, article, price, discount) for one
 * client and one delegation in a grid. The constructor stores both codes, builds and translates
 * the controls, then runs InitializeForm, which fills a read-only header, builds a query filtered
 * on both codes, and hands the grid to a ZalvovexGridSoloClass helper with its columns, lookups
 * and role. Insertar, Confirmar and Refrescar all work through that helper, and Confirmar saves
 * only after ComprobarDatosGrid passes. After every load or save, BloquearFilasGrid makes the
 * first two rows read-only. The other two buttons open modal dialogs for the same client and
 * delegation, then rerun InitializeForm to reload everything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Terceros;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloTerceros
{
	public class FormArticulosDelegacion : Form, IScreenId
	{
		#region Constructor y Destructor

		public FormArticulosDelegacion(long iParCodigoCliente, string sParCodigoDelegacion)
		{
			// Both codes are fixed for the life of the form; every new grid row is stamped with
			// them, and the dialogs receive them too.
			this.iCodigoCliente = iParCodigoCliente;
			this.sCodigoDelegacion = sParCodigoDelegacion;

			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			this.InitializeComponent();
			// The controls must exist before they can be translated, and the screen id is added
			// after translation so it is appended to the translated title.
			Regionalizar.recorrerControles(this, "0300003", DatosUser.Idioma);
			this.setScreenId();
			this.InitializeForm();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here; the grid helper and the core object are
			// not disposed by this form.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Propiedades

		private IContainer components;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridArticulos;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionDelegacion;
		private WelriTor.ZalvovexLabel objZalvovexLabelDelegacion;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoDelegacion;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCliente;
		private WelriTor.ZalvovexLabel objZalvovexLabelCliente;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
		private WelriTor.ZalvovexPanel objZalvovexPanelCabecera;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
		private System.Windows.Forms.ErrorProvider objErrorProviderGridArticulos;

		/// <summary>
		/// Client code shown in the header, used in the query filter, and copied into the CltCod
		/// cell of each inserted row.
		/// </summary>
		private long iCodigoCliente;
		private String sCodigoDelegacion;

		/// <summary>
		/// Holds the query, the data set and the grid wiring; every insert, confirm and refresh
		/// goes through it. InitializeForm replaces it each time it runs.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;

		/// <summary>
		/// Roles of the current user, loaded in InitializeForm to find one that has permission on
		/// screen 0300003.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		private WelriTor.ZalvovexButton objZalvovexButtonArticulos;
		private WelriTor.ZalvovexButton objZalvovexButtonDescuento;

		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private ICore objCore;
		#endregion

		#region Diseñador de Windows Forms

		/// <summary>
		/// Método necesario para la compatibilidad con el Diseñador.
		/// No se puede modificar el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexWinGridArticulos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexTextEditorDescripcionDelegacion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelDelegacion = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoDelegacion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionCliente = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCliente = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexPanelCabecera = new WelriTor.ZalvovexPanel();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objErrorProviderGridArticulos = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonArticulos = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonDescuento = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArticulos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDelegacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDelegacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).BeginInit();
			this.objZalvovexPanelCabecera.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridArticulos)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridArticulos
			// 
			this.objZalvovexWinGridArticulos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridArticulos.Clave = false;
			this.objZalvovexWinGridArticulos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridArticulos.Location = new System.Drawing.Point(8, 96);
			this.objZalvovexWinGridArticulos.ModificableDiseño = true;
			this.objZalvovexWinGridArticulos.ModificableHabilitado = true;
			this.objZalvovexWinGridArticulos.ModificableVisible = false;
			this.objZalvovexWinGridArticulos.Name = "objZalvovexWinGridArticulos";
			this.objZalvovexWinGridArticulos.ZalvovexVisible = true;
			this.objZalvovexWinGridArticulos.Size = new System.Drawing.Size(816, 462);
			this.objZalvovexWinGridArticulos.SoloLectura = false;
			this.objZalvovexWinGridArticulos.TabIndex = 4;
			this.objZalvovexWinGridArticulos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridArticulos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridArticulos_ClickCellButton);
			this.objZalvovexWinGridArticulos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridArticulos_AfterRowInsert);
			// 
			// objZalvovexTextEditorDescripcionDelegacion
			// 
			this.objZalvovexTextEditorDescripcionDelegacion.AutoSize = false;
			this.objZalvovexTextEditorDescripcionDelegacion.Clave = false;
			this.objZalvovexTextEditorDescripcionDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionDelegacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
			this.objZalvovexTextEditorDescripcionDelegacion.Location = new System.Drawing.Point(454, 6);
			this.objZalvovexTextEditorDescripcionDelegacion.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionDelegacion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionDelegacion.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionDelegacion.Name = "objZalvovexTextEditorDescripcionDelegacion";
			this.objZalvovexTextEditorDescripcionDelegacion.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionDelegacion.Size = new System.Drawing.Size(214, 20);
			this.objZalvovexTextEditorDescripcionDelegacion.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionDelegacion.TabIndex = 5;
			// 
			// objZalvovexLabelDelegacion
			// 
			this.objZalvovexLabelDelegacion.Clave = false;
			this.objZalvovexLabelDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDelegacion.Location = new System.Drawing.Point(338, 8);
			this.objZalvovexLabelDelegacion.ModificableDiseño = true;
			this.objZalvovexLabelDelegacion.ModificableHabilitado = true;
			this.objZalvovexLabelDelegacion.ModificableVisible = true;
			this.objZalvovexLabelDelegacion.Name = "objZalvovexLabelDelegacion";
			this.objZalvovexLabelDelegacion.ZalvovexVisible = true;
			this.objZalvovexLabelDelegacion.Size = new System.Drawing.Size(61, 16);
			this.objZalvovexLabelDelegacion.SoloLectura = false;
			this.objZalvovexLabelDelegacion.TabIndex = 3;
			this.objZalvovexLabelDelegacion.Text = "Delegación";
			// 
			// objZalvovexTextEditorCodigoDelegacion
			// 
			this.objZalvovexTextEditorCodigoDelegacion.AutoSize = false;
			this.objZalvovexTextEditorCodigoDelegacion.Clave = false;
			this.objZalvovexTextEditorCodigoDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoDelegacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
			this.objZalvovexTextEditorCodigoDelegacion.Location = new System.Drawing.Point(401, 6);
			this.objZalvovexTextEditorCodigoDelegacion.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoDelegacion.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoDelegacion.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoDelegacion.Name = "objZalvovexTextEditorCodigoDelegacion";
			this.objZalvovexTextEditorCodigoDelegacion.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoDelegacion.Size = new System.Drawing.Size(48, 20);
			this.objZalvovexTextEditorCodigoDelegacion.SoloLectura = false;
			this.objZalvovexTextEditorCodigoDelegacion.TabIndex = 4;
			// 
			// objZalvovexTextEditorDescripcionCliente
			// 
			this.objZalvovexTextEditorDescripcionCliente.AutoSize = false;
			this.objZalvovexTextEditorDescripcionCliente.Clave = false;
			this.objZalvovexTextEditorDescripcionCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
			this.objZalvovexTextEditorDescripcionCliente.Location = new System.Drawing.Point(106, 6);
			this.objZalvovexTextEditorDescripcionCliente.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionCliente.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionCliente.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionCliente.Name = "objZalvovexTextEditorDescripcionCliente";
			this.objZalvovexTextEditorDescripcionCliente.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionCliente.Size = new System.Drawing.Size(214, 20);
			this.objZalvovexTextEditorDescripcionCliente.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionCliente.TabIndex = 2;
			// 
			// objZalvovexLabelCliente
			// 
			this.objZalvovexLabelCliente.Clave = false;
			this.objZalvovexLabelCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCliente.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelCliente.ModificableDiseño = true;
			this.objZalvovexLabelCliente.ModificableHabilitado = true;
			this.objZalvovexLabelCliente.ModificableVisible = true;
			this.objZalvovexLabelCliente.Name = "objZalvovexLabelCliente";
			this.objZalvovexLabelCliente.ZalvovexVisible = true;
			this.objZalvovexLabelCliente.Size = new System.Drawing.Size(40, 16);
			this.objZalvovexLabelCliente.SoloLectura = false;
			this.objZalvovexLabelCliente.TabIndex = 0;
			this.objZalvovexLabelCliente.Text = "Cliente";
			// 
			// objZalvovexTextEditorCodigoCliente
			// 
			this.objZalvovexTextEditorCodigoCliente.AutoSize = false;
			this.objZalvovexTextEditorCodigoCliente.Clave = false;
			this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
			this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(53, 6);
			this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
			this.objZalvovexTextEditorCodigoCliente.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(48, 20);
			this.objZalvovexTextEditorCodigoCliente.SoloLectura = false;
			this.objZalvovexTextEditorCodigoCliente.TabIndex = 1;
			// 
			// objZalvovexPanelCabecera
			// 
			this.objZalvovexPanelCabecera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelCabecera.Clave = false;
			this.objZalvovexPanelCabecera.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelCliente);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorDescripcionCliente);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorCodigoDelegacion);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelDelegacion);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorDescripcionDelegacion);
			this.objZalvovexPanelCabecera.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelCabecera.ModificableDiseño = true;
			this.objZalvovexPanelCabecera.ModificableHabilitado = true;
			this.objZalvovexPanelCabecera.ModificableVisible = false;
			this.objZalvovexPanelCabecera.Name = "objZalvovexPanelCabecera";
			this.objZalvovexPanelCabecera.ZalvovexVisible = true;
			this.objZalvovexPanelCabecera.Size = new System.Drawing.Size(676, 32);
			this.objZalvovexPanelCabecera.SoloLectura = false;
			this.objZalvovexPanelCabecera.TabIndex = 0;
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(183, 65);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 3;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 65);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 2;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonInsertar
			// 
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 65);
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.ZalvovexVisible = true;
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 1;
			this.objZalvovexButtonInsertar.Text = "Insertar";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			// 
			// objErrorProviderGridArticulos
			// 
			this.objErrorProviderGridArticulos.ContainerControl = this;
			// 
			// objZalvovexButtonArticulos
			// 
			this.objZalvovexButtonArticulos.Clave = false;
			this.objZalvovexButtonArticulos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonArticulos.Location = new System.Drawing.Point(347, 65);
			this.objZalvovexButtonArticulos.ModificableDiseño = true;
			this.objZalvovexButtonArticulos.ModificableHabilitado = true;
			this.objZalvovexButtonArticulos.ModificableVisible = true;
			this.objZalvovexButtonArticulos.Name = "objZalvovexButtonArticulos";
			this.objZalvovexButtonArticulos.ZalvovexVisible = true;
			this.objZalvovexButtonArticulos.Size = new System.Drawing.Size(114, 23);
			this.objZalvovexButtonArticulos.SoloLectura = false;
			this.objZalvovexButtonArticulos.TabIndex = 5;
			this.objZalvovexButtonArticulos.Text = "Agregar Artículos";
			this.objZalvovexButtonArticulos.Click += new System.EventHandler(this.objZalvovexButtonArticulos_Click);
			// 
			// objZalvovexButtonDescuento
			// 
			this.objZalvovexButtonDescuento.Clave = false;
			this.objZalvovexButtonDescuento.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonDescuento.Location = new System.Drawing.Point(465, 65);
			this.objZalvovexButtonDescuento.ModificableDiseño = true;
			this.objZalvovexButtonDescuento.ModificableHabilitado = true;
			this.objZalvovexButtonDescuento.ModificableVisible = true;
			this.objZalvovexButtonDescuento.Name = "objZalvovexButtonDescuento";
			this.objZalvovexButtonDescuento.ZalvovexVisible = true;
			this.objZalvovexButtonDescuento.Size = new System.Drawing.Size(114, 23);
			this.objZalvovexButtonDescuento.SoloLectura = false;
			this.objZalvovexButtonDescuento.TabIndex = 6;
			this.objZalvovexButtonDescuento.Text = "Aplicar Descuentos";
			this.objZalvovexButtonDescuento.Click += new System.EventHandler(this.objZalvovexButtonDescuento_Click);
			// 
			// FormArticulosDelegacion
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(843, 566);
			this.Controls.Add(this.objZalvovexButtonDescuento);
			this.Controls.Add(this.objZalvovexButtonArticulos);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Controls.Add(this.objZalvovexPanelCabecera);
			this.Controls.Add(this.objZalvovexWinGridArticulos);
			this.Name = "FormArticulosDelegacion";
			this.Text = "Artículos";
			this.Closed += new System.EventHandler(this.FormArticulosDelegacion_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArticulos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDelegacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDelegacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
			this.objZalvovexPanelCabecera.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridArticulos)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Also called again after either dialog closes, so each step here must be safe to repeat;
		/// each call rebuilds the header, the grid helper and its data.
		/// </summary>
		private void InitializeForm()
		{
			this.objZalvovexButtonInsertar.Appearance.Image = Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
			this.objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			this.objErrorProviderGridArticulos.SetIconAlignment(this.objZalvovexWinGridArticulos, ErrorIconAlignment.TopRight);
			this.objErrorProviderGridArticulos.SetIconPadding(this.objZalvovexWinGridArticulos, 2);
			this.objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(this.iCodigoCliente);
			this.objZalvovexTextEditorDescripcionCliente.Text = TeCli.NombreCompleto(this.iCodigoCliente, BBDDOrathor.GetConexionPrincipal());
			this.objZalvovexTextEditorCodigoDelegacion.Text = this.sCodigoDelegacion;
			this.objZalvovexTextEditorDescripcionDelegacion.Text = TeCliDir.Descripcion(this.iCodigoCliente, this.sCodigoDelegacion, BBDDOrathor.GetConexionPrincipal());

			// The header only identifies the client and delegation being edited, so none of its
			// fields can be changed.
			this.objZalvovexTextEditorCodigoCliente.Enabled = false;
			this.objZalvovexTextEditorDescripcionCliente.Enabled = false;
			this.objZalvovexTextEditorCodigoDelegacion.Enabled = false;
			this.objZalvovexTextEditorDescripcionDelegacion.Enabled = false;

			// Only the six stored columns are selected; the two description columns added below
			// are filled from other tables through setParametrosColExterna.
			string sConsulta = "SELECT EmIbCod, " + 
				"ArtCod, " + 
				"CltCod, " + 
				"CltDiCod, " + 
				"Precio, " + 
				"Descuento " + 
				"FROM Net03ArticulosDelegacion " + 
				"WHERE" +
				BBDDOrathor.GetConexionPrincipal().SQL.TratarNumero("CltCod", this.iCodigoCliente) +
				"AND" +
				BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("CltDiCod", this.sCodigoDelegacion);

			DataSet datos = new DataSet();
			string[] nombreTabla = {"Net03ArticulosDelegacion"};
			this.objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGridArticulos, sConsulta, ref datos, false, BBDDOrathor.GetConexionPrincipal(), nombreTabla);

			this.objZalvovexGridSoloClass.inicializarEventos();

			objZalvovexGridSoloClass.InsertarColumnaGrid("EmIbCod", "C. Empresa", 60, 50, 100,  10, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("ArtCod", "C. Artículo", 100 , 50, 100,  15, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("CltCod", "C. Cliente", 50 , 50, 100,  5, false, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("CltDiCod", "C. Delegación", 50 , 50, 100,  10, true, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Precio", "Precio", 115 , 50, 200,  20, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Descuento", "Descuento", 90 , 50, 200,  6, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DescripcionEmpresa", "D. Empresa", 190 , 100, 300,  255, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DescripcionArticulo", "D. Artículo", 200 , 100, 300,  255, false, true, true, "Izquierda", 0);

			objZalvovexGridSoloClass.setBotonEditar("ArtCod", Imagenes.GetBotonBuscarConcreto());

			objZalvovexGridSoloClass.setColumnaExterna("DescripcionEmpresa", true, 1);
			objZalvovexGridSoloClass.setColumnaExterna("DescripcionArticulo", true, 3);
			objZalvovexGridSoloClass.setMoneda("Precio");
			objZalvovexGridSoloClass.setDecimal("Descuento", "nnn.nn");

			// Only these three buttons are handed to the helper; the Articulos and Descuento
			// buttons are not.
			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonConfirmar);
			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonInsertar);
			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonRefrescar);

			// Each lookup gets two one-element key lists: EmIbCod for the Empresas table to fetch
			// EmIBDen, then ArtCod for GArticul to fetch ArtDes.
			ArrayList arraylCamposTablaExt = new ArrayList();
			ArrayList arraylCamposGrid = new ArrayList();
			arraylCamposTablaExt.Add("EmIbCod");
			arraylCamposGrid.Add("EmIbCod");
			this.objZalvovexGridSoloClass.setParametrosColExterna("DescripcionEmpresa", "EmIBDen", "Empresas", arraylCamposTablaExt, arraylCamposGrid);

			arraylCamposTablaExt = new ArrayList();
			arraylCamposGrid = new ArrayList();
			arraylCamposTablaExt.Add("ArtCod");
			arraylCamposGrid.Add("ArtCod");
			this.objZalvovexGridSoloClass.setParametrosColExterna("DescripcionArticulo", "ArtDes", "GArticul", arraylCamposTablaExt, arraylCamposGrid);
			
			// The same id 0300003 is used for translation, the permission check and the title, and
			// the grid tag adds a "-1" suffix.
			this.objZalvovexGridSoloClass.IdFormulario = "0300003";
			this.objZalvovexWinGridArticulos.Tag = "0300003-1";
			this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridArticulos.Tag.ToString();

			bool bTienePermiso = false;
			RolOrathor rol = null;
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// The loop stops at the first role that has permission. If none has it, IdRol is left
			// unset. With no roles at all, the loop never runs and rol stays null, but it is not
			// read.
			for (int i = 0; i < roles.getSize() && !bTienePermiso; i++)
			{
				rol = roles.getAt(i);
				bTienePermiso = rol.tienePermisos("0300003");
			}
			if (bTienePermiso)
			{
				this.objZalvovexGridSoloClass.IdRol = rol.Codigo;
			}
			// Data is loaded only after columns, lookups and role are set, and the row lock must
			// follow the load because it works on the rows that exist.
			this.objZalvovexGridSoloClass.RefrescarGrid();
			this.BloquearFilasGrid();
		}

		/// <summary>
		/// Creates the core object the first time it is needed and returns the same instance on
		/// every later call.
		/// </summary>
		private ICore GetCore()
		{
			if (this.objCore == null)
			{
				this.objCore = CoreFactory.createCore();
			}

			return this.objCore;

		}

		/// <summary>
		/// ActivateOnly lets a row be selected but not edited. The row count is checked so that
		/// Rows[1] is only used when at least two rows exist, and a single row gets locked alone.
		/// </summary>
		private void BloquearFilasGrid()
		{
			//Bloquear las dos primeras líneas.
			if (this.objZalvovexWinGridArticulos.Rows.Count > 0)
			{
				if (this.objZalvovexWinGridArticulos.Rows.Count == 1)
				{
					this.objZalvovexWinGridArticulos.Rows[0].Activation = Activation.ActivateOnly;
				}
				else
				{
					this.objZalvovexWinGridArticulos.Rows[0].Activation = Activation.ActivateOnly;
					this.objZalvovexWinGridArticulos.Rows[1].Activation = Activation.ActivateOnly;
				}
			}
		}

		/// <summary>
		/// Collects every problem into one message shown on the grid's error icon, and returns
		/// false if any message was added or a duplicate was found.
		/// </summary>
		private bool ComprobarDatosGrid()
		{
			bool bCorrecto = true;
			string sTextoError = "";
			string sBucleRedundancia = String.Empty;
			int contador = 0;
			int contadorRecorrido = 0;
			int contadorRreincidencias = 0;

			foreach(UltraGridRow fila in this.objZalvovexWinGridArticulos.Rows)
			{
				// contador is the 1-based row number used in messages, so the third row is
				// reported as "Fila 3".
				contador++;
				//COMPROBAR EL ARTÍCULO
				if (fila.Cells["ArtCod"].Value == System.DBNull.Value)
				{
					sTextoError = sTextoError + "Fila " + Convert.ToString(contador) + ", Columna \"C. Artículo\": Debe introducir un artículo obligatoriamente o borrar la fila\n";
				}
				//COMPROBAR EL PRECIO
				if (fila.Cells["Precio"].Value == System.DBNull.Value)
				{
					sTextoError = sTextoError + "Fila " + Convert.ToString(contador) + ", Columna \"Precio\": Debe introducir un precio obligatoriamente o borrar la fila\n";
				}
				if (fila.Cells["Descuento"].Value == System.DBNull.Value)
				{
					sTextoError = sTextoError + "Fila " + Convert.ToString(contador) + ", Columna \"Descuento\": Debe introducir un % de descuento obligatoriamente o borrar la fila\n";
				}
				// Only values above 100 are rejected: 100.5 is reported and 100 passes. An empty
				// cell is skipped here because it was already reported above.
				if (fila.Cells["Descuento"].Value != System.DBNull.Value && Convert.ToDecimal(fila.Cells["Descuento"].Value) > 100)
				{
					sTextoError = sTextoError + "Fila " + Convert.ToString(contador) + ", Columna \"Descuento\": El % de Descuento no debe ser mayor a 100\n";
				}
				if(fila.Cells["ArtCod"].Value != System.DBNull.Value)
				{
					sBucleRedundancia = fila.Cells["ArtCod"].Text;
					// Once a duplicate has set bCorrecto to false, later rows are no longer
					// checked for duplicates, so only the first group found is reported.
					if(bCorrecto)
					{
						foreach (UltraGridRow segundaFila in this.objZalvovexWinGridArticulos.Rows)
						{
							contadorRecorrido++;
							// The comparison ignores case and surrounding spaces. For article
							// codes "A", "B", "a " in rows 1 to 3, row 1 matches rows 1 and 3, and
							// the second match reports "Fila 3".
							if(segundaFila.Cells["ArtCod"].Text.ToUpper().Trim() == sBucleRedundancia.ToUpper().Trim())
							{
								contadorRreincidencias++;
								if (contadorRreincidencias > 1)
								{
									sTextoError = sTextoError + "Fila " + contadorRecorrido + ", Error : Registro Duplicado " + "\n";
									bCorrecto = false;
								}
							}
						}                            
					}
					// Both counters are reset so that each row's scan starts again from row 1.
					contadorRreincidencias = 0;
					contadorRecorrido = 0;
				}
			}
			//TEMA ERRORPROVIDER TEXTO
			if (!sTextoError.Equals(""))
			{
				this.objErrorProviderGridArticulos.SetError(this.objZalvovexWinGridArticulos, sTextoError);
				bCorrecto = false;
			}
			else
			{
				// An empty string clears the icon left by an earlier failed check.
				this.objErrorProviderGridArticulos.SetError(this.objZalvovexWinGridArticulos, "");
			}
			return bCorrecto;
		}


		#region Eventos de los Controles

		private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
		{
			try
			{
				// The values below are written to ActiveRow, so this relies on the new empty row
				// becoming the active row.
				this.objZalvovexGridSoloClass.CrearFilaVacia();
				this.objZalvovexWinGridArticulos.ActiveRow.Cells["CltCod"].Value = this.iCodigoCliente;
				this.objZalvovexWinGridArticulos.ActiveRow.Cells["CltDiCod"].Value = this.sCodigoDelegacion;
			}
			catch (BrariTorException sEx)
			{
				Log.LogException(sEx);
				LogicaNegocio.MensajeErrorEstandar(sEx);
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
		{
			// When the check fails, nothing is saved and the reasons remain on the grid's error
			// icon.
			if (ComprobarDatosGrid())
			{
				try
				{
					this.objZalvovexGridSoloClass.Confirmar();
					// The lock is applied again after saving, so the first two rows stay
					// read-only.
					this.BloquearFilasGrid();
				}
				catch (BrariTorException sEx)
				{
					Log.LogException(sEx);
					LogicaNegocio.MensajeErrorEstandar(sEx);
				}
				catch (Exception ex)
				{
					Log.LogException(ex);
					LogicaNegocio.MensajeErrorEstandar(ex);
				}
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
		{
			try
			{
				this.objZalvovexGridSoloClass.RefrescarGrid();
				this.BloquearFilasGrid();
				// Old error messages no longer match the reloaded rows, so they are cleared.
				this.objErrorProviderGridArticulos.SetError(this.objZalvovexWinGridArticulos, "");
			}
			catch (BrariTorException sEx)
			{
				Log.LogException(sEx);
				LogicaNegocio.MensajeErrorEstandar(sEx);
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		/// <summary>
		/// Rows created directly in the grid also get the fixed client and delegation codes, just
		/// like rows added through the Insertar button.
		/// </summary>
		private void objZalvovexWinGridArticulos_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			this.objZalvovexWinGridArticulos.ActiveRow.Cells["CltCod"].Value = this.iCodigoCliente;
			this.objZalvovexWinGridArticulos.ActiveRow.Cells["CltDiCod"].Value = this.sCodigoDelegacion;
		}

		private void objZalvovexWinGridArticulos_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// The key is compared in upper case, so only the ArtCod cell button opens the article
			// search.
			if (e.Cell.Column.Key.ToUpper().Equals("ARTCOD"))
			{
				DataTable dtValoresColumnas = Busquedas.Articulos();
				// An empty result, for example a closed search, leaves the row unchanged.
				// Otherwise the first result row's columns 0 to 3 fill company code, company
				// description, article code and article description in that order.
				if (dtValoresColumnas.Rows.Count > 0)
				{
					this.objZalvovexWinGridArticulos.Rows[e.Cell.Row.Index].Cells["EmIbCod"].Value = Convert.ToString(dtValoresColumnas.Rows[0][0]);
					this.objZalvovexWinGridArticulos.Rows[e.Cell.Row.Index].Cells["DescripcionEmpresa"].Value = Convert.ToString(dtValoresColumnas.Rows[0][1]);
					this.objZalvovexWinGridArticulos.Rows[e.Cell.Row.Index].Cells["ArtCod"].Value = Convert.ToString(dtValoresColumnas.Rows[0][2]);
					this.objZalvovexWinGridArticulos.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = Convert.ToString(dtValoresColumnas.Rows[0][3]);
				}
			}
		}

		private void FormArticulosDelegacion_Closed(object sender, System.EventArgs e)
		{
			// Terceros is told which form closed by passing this.Name, which the designer sets to
			// "FormArticulosDelegacion".
			ORATHOR.Comunicacion.ModuloTerceros.Terceros.LiberarReferencia(this.Name);
		}

		#endregion

		#region IScreenId Members

		public void setScreenId()
		{
			// The ScreenId's string form is appended to the current title, so calling this more
			// than once would add it again.
			ScreenId _screenId = new ScreenId("03", "0300003");
			this.Text = this.Text + _screenId;
		}

		#endregion

		private void objZalvovexButtonArticulos_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The client code is passed as text. ShowDialog blocks until the dialog closes,
				// and only then does InitializeForm reload the grid so its changes appear.
				FormCopiaDeArticulos frmFormularioAnadirNuevoArticulo = new FormCopiaDeArticulos(iCodigoCliente.ToString(), sCodigoDelegacion);
				frmFormularioAnadirNuevoArticulo.ShowDialog();
				this.InitializeForm();
			}
			catch (Exception ex)
			{
				FormException frmExcepcion = new FormException(ex);
				frmExcepcion.ShowDialog();
			}
		}

		private void objZalvovexButtonDescuento_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Works like the Articulos button: a modal dialog for the same client and
				// delegation, then a full reload through InitializeForm once it closes.
				FormAplicarDescuentoArticulos objFormAplicarDescuentoArticulos = new FormAplicarDescuentoArticulos(iCodigoCliente.ToString(), sCodigoDelegacion);
				objFormAplicarDescuentoArticulos.ShowDialog();
				this.InitializeForm();
			}
			catch (Exception ex)
			{
				FormException frmExcepcion = new FormException(ex);
				frmExcepcion.ShowDialog();
			}
		}
	}
}

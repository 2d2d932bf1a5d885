using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ZalvovexBussinessUtils = Zalvovex.WinForms.Util;

using WelriTor;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas
{
  public class FormNecesidadesSubcontratas: Form, Zalvovex.WinForms.Util.IScreenId
  {
	private ZalvovexButton objZalvovexButtonRegenerarPeticiones;
	private ZalvovexLabel objZalvovexLabelAutorizado;
	private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
	private ErrorProvider objErrorProviderGridNecesidades;
	private ZalvovexLabel objZalvovexLabelPropuesto;
	private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
	private ZalvovexLabel objZalvovexLabelRecibidoPrecio;
	private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
	private ZalvovexLabel objZalvovexLabelPedidoPrecio;
	private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPedidoPrecio;
	private ErrorProvider objErrorProviderCodigoObra;
	private ZalvovexLabel objZalvovexLabelNoPedidoPrecio;
	private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoPedidoPrecio;
	private ZalvovexPanel objZalvovexPanelFiltro;
	private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
	private ZalvovexLabel objZalvovexLabelObra;
	private ZalvovexLabel objZalvovexLabelTipoNecesidades;
	private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
	private ZalvovexComboEditor objZalvovexComboEditorTipoNecesidades;
	private ZalvovexButton objZalvovexButtonBusquedaObras;
	private ZalvovexWinGrid objZalvovexWinGridNecesidades;
	private ZalvovexButton objZalvovexButtonGenerarPeticiones;
	private ZalvovexButton objZalvovexButtonRefrescar;
	private ZalvovexLabel objZalvovexLabelSubcontratado;
	private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxSubcontratado;
	private ZalvovexTextEditor objZalvovexTextEditorDescripcionCapitulo;
	private ZalvovexLabel objZalvovexLabelCapitulo;
	private ZalvovexTextEditor objZalvovexTextEditorCodigoCapitulo;
	private ZalvovexButton objZalvovexButtonBusquedaCapitulo;
	private ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
	private ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
	private Panel objPanelPeticiones;
	private ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
	private ZalvovexLabel objZalvovexLabelPlantilla;
	private ZalvovexButton objZalvovexButtonBusquedaPlantilla;
	private ErrorProvider objErrorProviderCodigoPlantilla;
	private ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
	private ErrorProvider objErrorProviderCodigoCapitulo;

	private System.DateTime objDateTimeRegeneracion = new System.DateTime();

	private System.ComponentModel.IContainer components = null;

	private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassNecesidades;
	private bool bSubcontratadoCapituloEntero;
	private ZalvovexButton objZalvovexButtonSalir;
	private long iCodigoPlantilla;

	private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;

	private VelvoRia.Core.ICore objCore;
	public FormNecesidadesSubcontratas()
	{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
		InitializeComponent();
		InitializeForm();
		ZalvovexBussinessUtils.Regionalizar.recorrerControles(this, "1200182", VelvoRia.LogicaNegocio.DatosUser.Idioma);
		setScreenId();
	}
	protected override void Dispose(bool bDisposing)
	{
		if (bDisposing)
		{
			if (null != components)
			{
				components.Dispose();
			}
		}
		base.Dispose(bDisposing);
	}
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		this.objZalvovexButtonRegenerarPeticiones = new ZalvovexButton();
		this.objZalvovexLabelSubcontratado = new ZalvovexLabel();
		this.objZalvovexUltraPictureBoxSubcontratado = new ZalvovexUltraPictureBox();
		this.objZalvovexLabelAutorizado = new ZalvovexLabel();
		this.objZalvovexUltraPictureBoxAutorizado = new ZalvovexUltraPictureBox();
		this.objErrorProviderGridNecesidades = new ErrorProvider(this.components);
		this.objZalvovexLabelPropuesto = new ZalvovexLabel();
		this.objZalvovexUltraPictureBoxPropuesto = new ZalvovexUltraPictureBox();
		this.objZalvovexLabelRecibidoPrecio = new ZalvovexLabel();
		this.objZalvovexUltraPictureBoxRecibidoPrecio = new ZalvovexUltraPictureBox();
		this.objZalvovexLabelPedidoPrecio = new ZalvovexLabel();
		this.objZalvovexUltraPictureBoxPedidoPrecio = new ZalvovexUltraPictureBox();
		this.objErrorProviderCodigoObra = new ErrorProvider(this.components);
		this.objZalvovexLabelNoPedidoPrecio = new ZalvovexLabel();
		this.objZalvovexUltraPictureBoxNoPedidoPrecio = new ZalvovexUltraPictureBox();
		this.objZalvovexPanelFiltro = new ZalvovexPanel();
		this.objZalvovexTextEditorDescripcionCapitulo = new ZalvovexTextEditor();
		this.objZalvovexLabelCapitulo = new ZalvovexLabel();
		this.objZalvovexTextEditorCodigoCapitulo = new ZalvovexTextEditor();
		this.objZalvovexButtonBusquedaCapitulo = new ZalvovexButton();
		this.objZalvovexTextEditorDescripcionObra = new ZalvovexTextEditor();
		this.objZalvovexLabelObra = new ZalvovexLabel();
		this.objZalvovexLabelTipoNecesidades = new ZalvovexLabel();
		this.objZalvovexTextEditorCodigoObra = new ZalvovexTextEditor();
		this.objZalvovexComboEditorTipoNecesidades = new ZalvovexComboEditor();
		this.objZalvovexButtonBusquedaObras = new ZalvovexButton();
		this.objZalvovexButtonRefrescar = new ZalvovexButton();
		this.objZalvovexWinGridNecesidades = new ZalvovexWinGrid();
		this.objZalvovexButtonGenerarPeticiones = new ZalvovexButton();
		this.objZalvovexCheckEditorImprimir = new ZalvovexCheckEditor();
		this.objZalvovexCheckEditorEnviarEmail = new ZalvovexCheckEditor();
		this.objPanelPeticiones = new System.Windows.Forms.Panel();
		this.objZalvovexTextEditorDescripcionPlantilla = new ZalvovexTextEditor();
		this.objZalvovexLabelPlantilla = new ZalvovexLabel();
		this.objZalvovexButtonBusquedaPlantilla = new ZalvovexButton();
		this.objZalvovexNumericEditorCodigoPlantilla = new ZalvovexNumericEditor();
		this.objErrorProviderCodigoPlantilla = new ErrorProvider(this.components);
		this.objErrorProviderCodigoCapitulo = new ErrorProvider(this.components);
		this.objZalvovexButtonSalir = new ZalvovexButton();
		((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridNecesidades)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
		this.objZalvovexPanelFiltro.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoNecesidades)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridNecesidades)).BeginInit();
		this.objPanelPeticiones.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCapitulo)).BeginInit();
		this.SuspendLayout();
		// 
		// objZalvovexButtonRegenerarPeticiones
		// 
		this.objZalvovexButtonRegenerarPeticiones.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.objZalvovexButtonRegenerarPeticiones.Clave = false;
		this.objZalvovexButtonRegenerarPeticiones.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonRegenerarPeticiones.Location = new System.Drawing.Point(616, 5);
		this.objZalvovexButtonRegenerarPeticiones.ModificableDiseño = true;
		this.objZalvovexButtonRegenerarPeticiones.ModificableHabilitado = true;
		this.objZalvovexButtonRegenerarPeticiones.ModificableVisible = true;
		this.objZalvovexButtonRegenerarPeticiones.Name = "objZalvovexButtonRegenerarPeticiones";
		this.objZalvovexButtonRegenerarPeticiones.ZalvovexVisible = true;
		this.objZalvovexButtonRegenerarPeticiones.Size = new System.Drawing.Size(140, 23);
		this.objZalvovexButtonRegenerarPeticiones.SoloLectura = false;
		this.objZalvovexButtonRegenerarPeticiones.TabIndex = 7;
		this.objZalvovexButtonRegenerarPeticiones.Text = "Regenerar peticiones";
		this.objZalvovexButtonRegenerarPeticiones.Click += new System.EventHandler(this.objZalvovexButtonRegenerarPeticiones_Click);
		// 
		// objZalvovexLabelSubcontratado
		// 
		this.objZalvovexLabelSubcontratado.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexLabelSubcontratado.Clave = false;
		this.objZalvovexLabelSubcontratado.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelSubcontratado.Location = new System.Drawing.Point(396, 547);
		this.objZalvovexLabelSubcontratado.ModificableDiseño = true;
		this.objZalvovexLabelSubcontratado.ModificableHabilitado = true;
		this.objZalvovexLabelSubcontratado.ModificableVisible = true;
		this.objZalvovexLabelSubcontratado.Name = "objZalvovexLabelSubcontratado";
		this.objZalvovexLabelSubcontratado.ZalvovexVisible = true;
		this.objZalvovexLabelSubcontratado.Size = new System.Drawing.Size(91, 14);
		this.objZalvovexLabelSubcontratado.SoloLectura = false;
		this.objZalvovexLabelSubcontratado.TabIndex = 15;
		this.objZalvovexLabelSubcontratado.Text = "Subcontratado";
		// 
		// objZalvovexUltraPictureBoxSubcontratado
		// 
		this.objZalvovexUltraPictureBoxSubcontratado.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexUltraPictureBoxSubcontratado.BorderShadowColor = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxSubcontratado.Clave = false;
		this.objZalvovexUltraPictureBoxSubcontratado.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxSubcontratado.Location = new System.Drawing.Point(354, 547);
		this.objZalvovexUltraPictureBoxSubcontratado.ModificableDiseño = true;
		this.objZalvovexUltraPictureBoxSubcontratado.ModificableHabilitado = true;
		this.objZalvovexUltraPictureBoxSubcontratado.ModificableVisible = true;
		this.objZalvovexUltraPictureBoxSubcontratado.Name = "objZalvovexUltraPictureBoxSubcontratado";
		this.objZalvovexUltraPictureBoxSubcontratado.ZalvovexVisible = true;
		this.objZalvovexUltraPictureBoxSubcontratado.Size = new System.Drawing.Size(36, 14);
		this.objZalvovexUltraPictureBoxSubcontratado.SoloLectura = false;
		this.objZalvovexUltraPictureBoxSubcontratado.TabIndex = 14;
		// 
		// objZalvovexLabelAutorizado
		// 
		this.objZalvovexLabelAutorizado.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexLabelAutorizado.Clave = false;
		this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(223, 547);
		this.objZalvovexLabelAutorizado.ModificableDiseño = true;
		this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
		this.objZalvovexLabelAutorizado.ModificableVisible = true;
		this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
		this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
		this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
		this.objZalvovexLabelAutorizado.SoloLectura = false;
		this.objZalvovexLabelAutorizado.TabIndex = 13;
		this.objZalvovexLabelAutorizado.Text = "Autorizado";
		// 
		// objZalvovexUltraPictureBoxAutorizado
		// 
		this.objZalvovexUltraPictureBoxAutorizado.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
		this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(181, 547);
		this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
		this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
		this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
		this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
		this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
		this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
		this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
		this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 12;
		// 
		// objErrorProviderGridNecesidades
		// 
		this.objErrorProviderGridNecesidades.ContainerControl = this;
		// 
		// objZalvovexLabelPropuesto
		// 
		this.objZalvovexLabelPropuesto.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexLabelPropuesto.Clave = false;
		this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(50, 547);
		this.objZalvovexLabelPropuesto.ModificableDiseño = true;
		this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
		this.objZalvovexLabelPropuesto.ModificableVisible = true;
		this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
		this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
		this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
		this.objZalvovexLabelPropuesto.SoloLectura = false;
		this.objZalvovexLabelPropuesto.TabIndex = 11;
		this.objZalvovexLabelPropuesto.Text = "Propuesto";
		// 
		// objZalvovexUltraPictureBoxPropuesto
		// 
		this.objZalvovexUltraPictureBoxPropuesto.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
		this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(8, 547);
		this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
		this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
		this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
		this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
		this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
		this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
		this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
		this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 10;
		// 
		// objZalvovexLabelRecibidoPrecio
		// 
		this.objZalvovexLabelRecibidoPrecio.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexLabelRecibidoPrecio.Clave = false;
		this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(396, 530);
		this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
		this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
		this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
		this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
		this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
		this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
		this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
		this.objZalvovexLabelRecibidoPrecio.TabIndex = 9;
		this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
		// 
		// objZalvovexUltraPictureBoxRecibidoPrecio
		// 
		this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
		this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(354, 530);
		this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
		this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
		this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
		this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
		this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
		this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
		this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
		this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 8;
		// 
		// objZalvovexLabelPedidoPrecio
		// 
		this.objZalvovexLabelPedidoPrecio.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexLabelPedidoPrecio.Clave = false;
		this.objZalvovexLabelPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelPedidoPrecio.Location = new System.Drawing.Point(223, 530);
		this.objZalvovexLabelPedidoPrecio.ModificableDiseño = true;
		this.objZalvovexLabelPedidoPrecio.ModificableHabilitado = true;
		this.objZalvovexLabelPedidoPrecio.ModificableVisible = true;
		this.objZalvovexLabelPedidoPrecio.Name = "objZalvovexLabelPedidoPrecio";
		this.objZalvovexLabelPedidoPrecio.ZalvovexVisible = true;
		this.objZalvovexLabelPedidoPrecio.Size = new System.Drawing.Size(91, 14);
		this.objZalvovexLabelPedidoPrecio.SoloLectura = false;
		this.objZalvovexLabelPedidoPrecio.TabIndex = 7;
		this.objZalvovexLabelPedidoPrecio.Text = "Pedido precio";
		// 
		// objZalvovexUltraPictureBoxPedidoPrecio
		// 
		this.objZalvovexUltraPictureBoxPedidoPrecio.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexUltraPictureBoxPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxPedidoPrecio.Clave = false;
		this.objZalvovexUltraPictureBoxPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxPedidoPrecio.Location = new System.Drawing.Point(181, 530);
		this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableDiseño = true;
		this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableHabilitado = true;
		this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableVisible = true;
		this.objZalvovexUltraPictureBoxPedidoPrecio.Name = "objZalvovexUltraPictureBoxPedidoPrecio";
		this.objZalvovexUltraPictureBoxPedidoPrecio.ZalvovexVisible = true;
		this.objZalvovexUltraPictureBoxPedidoPrecio.Size = new System.Drawing.Size(36, 14);
		this.objZalvovexUltraPictureBoxPedidoPrecio.SoloLectura = false;
		this.objZalvovexUltraPictureBoxPedidoPrecio.TabIndex = 6;
		// 
		// objErrorProviderCodigoObra
		// 
		this.objErrorProviderCodigoObra.ContainerControl = this;
		// 
		// objZalvovexLabelNoPedidoPrecio
		// 
		this.objZalvovexLabelNoPedidoPrecio.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexLabelNoPedidoPrecio.Clave = false;
		this.objZalvovexLabelNoPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelNoPedidoPrecio.Location = new System.Drawing.Point(50, 530);
		this.objZalvovexLabelNoPedidoPrecio.ModificableDiseño = true;
		this.objZalvovexLabelNoPedidoPrecio.ModificableHabilitado = true;
		this.objZalvovexLabelNoPedidoPrecio.ModificableVisible = true;
		this.objZalvovexLabelNoPedidoPrecio.Name = "objZalvovexLabelNoPedidoPrecio";
		this.objZalvovexLabelNoPedidoPrecio.ZalvovexVisible = true;
		this.objZalvovexLabelNoPedidoPrecio.Size = new System.Drawing.Size(91, 14);
		this.objZalvovexLabelNoPedidoPrecio.SoloLectura = false;
		this.objZalvovexLabelNoPedidoPrecio.TabIndex = 5;
		this.objZalvovexLabelNoPedidoPrecio.Text = "No pedido precio";
		// 
		// objZalvovexUltraPictureBoxNoPedidoPrecio
		// 
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.Clave = false;
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.Location = new System.Drawing.Point(8, 530);
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableDiseño = true;
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableHabilitado = true;
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableVisible = true;
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.Name = "objZalvovexUltraPictureBoxNoPedidoPrecio";
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.ZalvovexVisible = true;
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.Size = new System.Drawing.Size(36, 14);
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.SoloLectura = false;
		this.objZalvovexUltraPictureBoxNoPedidoPrecio.TabIndex = 4;
		// 
		// objZalvovexPanelFiltro
		// 
		this.objZalvovexPanelFiltro.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
		this.objZalvovexPanelFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.objZalvovexPanelFiltro.Clave = false;
		this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionCapitulo);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelCapitulo);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoCapitulo);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonBusquedaCapitulo);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelTipoNecesidades);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexComboEditorTipoNecesidades);
		this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonBusquedaObras);
		this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(8, 39);
		this.objZalvovexPanelFiltro.ModificableDiseño = true;
		this.objZalvovexPanelFiltro.ModificableHabilitado = true;
		this.objZalvovexPanelFiltro.ModificableVisible = false;
		this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
		this.objZalvovexPanelFiltro.ZalvovexVisible = true;
		this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(765, 62);
		this.objZalvovexPanelFiltro.SoloLectura = false;
		this.objZalvovexPanelFiltro.TabIndex = 0;
		// 
		// objZalvovexTextEditorDescripcionCapitulo
		// 
		this.objZalvovexTextEditorDescripcionCapitulo.Clave = false;
		this.objZalvovexTextEditorDescripcionCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditorDescripcionCapitulo.Location = new System.Drawing.Point(144, 35);
		this.objZalvovexTextEditorDescripcionCapitulo.ModificableDiseño = true;
		this.objZalvovexTextEditorDescripcionCapitulo.ModificableHabilitado = true;
		this.objZalvovexTextEditorDescripcionCapitulo.ModificableVisible = false;
		this.objZalvovexTextEditorDescripcionCapitulo.Name = "objZalvovexTextEditorDescripcionCapitulo";
		this.objZalvovexTextEditorDescripcionCapitulo.ReadOnly = true;
		this.objZalvovexTextEditorDescripcionCapitulo.ZalvovexVisible = true;
		this.objZalvovexTextEditorDescripcionCapitulo.Size = new System.Drawing.Size(273, 21);
		this.objZalvovexTextEditorDescripcionCapitulo.SoloLectura = true;
		this.objZalvovexTextEditorDescripcionCapitulo.TabIndex = 7;
		this.objZalvovexTextEditorDescripcionCapitulo.TabStop = false;
		// 
		// objZalvovexLabelCapitulo
		// 
		this.objZalvovexLabelCapitulo.Clave = false;
		this.objZalvovexLabelCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelCapitulo.Location = new System.Drawing.Point(8, 38);
		this.objZalvovexLabelCapitulo.ModificableDiseño = true;
		this.objZalvovexLabelCapitulo.ModificableHabilitado = true;
		this.objZalvovexLabelCapitulo.ModificableVisible = true;
		this.objZalvovexLabelCapitulo.Name = "objZalvovexLabelCapitulo";
		this.objZalvovexLabelCapitulo.ZalvovexVisible = true;
		this.objZalvovexLabelCapitulo.Size = new System.Drawing.Size(48, 15);
		this.objZalvovexLabelCapitulo.SoloLectura = false;
		this.objZalvovexLabelCapitulo.TabIndex = 4;
		this.objZalvovexLabelCapitulo.Text = "Capítulo";
		// 
		// objZalvovexTextEditorCodigoCapitulo
		// 
		appearance4.TextHAlignAsString = "Left";
		this.objZalvovexTextEditorCodigoCapitulo.Appearance = appearance4;
		this.objZalvovexTextEditorCodigoCapitulo.Clave = false;
		this.objZalvovexTextEditorCodigoCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditorCodigoCapitulo.Location = new System.Drawing.Point(57, 35);
		this.objZalvovexTextEditorCodigoCapitulo.ModificableDiseño = true;
		this.objZalvovexTextEditorCodigoCapitulo.ModificableHabilitado = true;
		this.objZalvovexTextEditorCodigoCapitulo.ModificableVisible = false;
		this.objZalvovexTextEditorCodigoCapitulo.Name = "objZalvovexTextEditorCodigoCapitulo";
		this.objZalvovexTextEditorCodigoCapitulo.ZalvovexVisible = true;
		this.objZalvovexTextEditorCodigoCapitulo.Size = new System.Drawing.Size(52, 21);
		this.objZalvovexTextEditorCodigoCapitulo.SoloLectura = false;
		this.objZalvovexTextEditorCodigoCapitulo.TabIndex = 5;
		this.objZalvovexTextEditorCodigoCapitulo.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorCodigoCapitulo_AfterEnterEditMode);
		this.objZalvovexTextEditorCodigoCapitulo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCapitulo_Leave);
		// 
		// objZalvovexButtonBusquedaCapitulo
		// 
		this.objZalvovexButtonBusquedaCapitulo.Clave = false;
		this.objZalvovexButtonBusquedaCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonBusquedaCapitulo.Location = new System.Drawing.Point(111, 33);
		this.objZalvovexButtonBusquedaCapitulo.ModificableDiseño = true;
		this.objZalvovexButtonBusquedaCapitulo.ModificableHabilitado = true;
		this.objZalvovexButtonBusquedaCapitulo.ModificableVisible = true;
		this.objZalvovexButtonBusquedaCapitulo.Name = "objZalvovexButtonBusquedaCapitulo";
		this.objZalvovexButtonBusquedaCapitulo.ZalvovexVisible = true;
		this.objZalvovexButtonBusquedaCapitulo.Size = new System.Drawing.Size(24, 24);
		this.objZalvovexButtonBusquedaCapitulo.SoloLectura = false;
		this.objZalvovexButtonBusquedaCapitulo.TabIndex = 6;
		this.objZalvovexButtonBusquedaCapitulo.Text = "B";
		this.objZalvovexButtonBusquedaCapitulo.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCapitulo_Click);
		// 
		// objZalvovexTextEditorDescripcionObra
		// 
		this.objZalvovexTextEditorDescripcionObra.Clave = false;
		this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(144, 6);
		this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
		this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
		this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
		this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
		this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
		this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
		this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(273, 21);
		this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
		this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
		this.objZalvovexTextEditorDescripcionObra.TabStop = false;
		// 
		// objZalvovexLabelObra
		// 
		this.objZalvovexLabelObra.Clave = false;
		this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 8);
		this.objZalvovexLabelObra.ModificableDiseño = true;
		this.objZalvovexLabelObra.ModificableHabilitado = true;
		this.objZalvovexLabelObra.ModificableVisible = true;
		this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
		this.objZalvovexLabelObra.ZalvovexVisible = true;
		this.objZalvovexLabelObra.Size = new System.Drawing.Size(29, 15);
		this.objZalvovexLabelObra.SoloLectura = false;
		this.objZalvovexLabelObra.TabIndex = 0;
		this.objZalvovexLabelObra.Text = "Obra";
		// 
		// objZalvovexLabelTipoNecesidades
		// 
		this.objZalvovexLabelTipoNecesidades.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.objZalvovexLabelTipoNecesidades.Clave = false;
		this.objZalvovexLabelTipoNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelTipoNecesidades.Location = new System.Drawing.Point(449, 9);
		this.objZalvovexLabelTipoNecesidades.ModificableDiseño = true;
		this.objZalvovexLabelTipoNecesidades.ModificableHabilitado = true;
		this.objZalvovexLabelTipoNecesidades.ModificableVisible = true;
		this.objZalvovexLabelTipoNecesidades.Name = "objZalvovexLabelTipoNecesidades";
		this.objZalvovexLabelTipoNecesidades.ZalvovexVisible = true;
		this.objZalvovexLabelTipoNecesidades.Size = new System.Drawing.Size(93, 15);
		this.objZalvovexLabelTipoNecesidades.SoloLectura = false;
		this.objZalvovexLabelTipoNecesidades.TabIndex = 8;
		this.objZalvovexLabelTipoNecesidades.Text = "Tipo necesidades";
		// 
		// objZalvovexTextEditorCodigoObra
		// 
		appearance2.TextHAlignAsString = "Left";
		this.objZalvovexTextEditorCodigoObra.Appearance = appearance2;
		this.objZalvovexTextEditorCodigoObra.Clave = false;
		this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(57, 6);
		this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
		this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
		this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
		this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
		this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
		this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 21);
		this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
		this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
		this.objZalvovexTextEditorCodigoObra.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_AfterEnterEditMode);
		this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
		// 
		// objZalvovexComboEditorTipoNecesidades
		// 
		this.objZalvovexComboEditorTipoNecesidades.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.objZalvovexComboEditorTipoNecesidades.Clave = false;
		this.objZalvovexComboEditorTipoNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexComboEditorTipoNecesidades.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.objZalvovexComboEditorTipoNecesidades.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.objZalvovexComboEditorTipoNecesidades.Location = new System.Drawing.Point(544, 6);
		this.objZalvovexComboEditorTipoNecesidades.ModificableDiseño = true;
		this.objZalvovexComboEditorTipoNecesidades.ModificableHabilitado = true;
		this.objZalvovexComboEditorTipoNecesidades.ModificableVisible = false;
		this.objZalvovexComboEditorTipoNecesidades.Name = "objZalvovexComboEditorTipoNecesidades";
		this.objZalvovexComboEditorTipoNecesidades.ZalvovexVisible = true;
		this.objZalvovexComboEditorTipoNecesidades.Size = new System.Drawing.Size(212, 21);
		this.objZalvovexComboEditorTipoNecesidades.SoloLectura = false;
		this.objZalvovexComboEditorTipoNecesidades.TabIndex = 9;
		// 
		// objZalvovexButtonBusquedaObras
		// 
		this.objZalvovexButtonBusquedaObras.Clave = false;
		this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(111, 4);
		this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
		this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
		this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
		this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
		this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
		this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 24);
		this.objZalvovexButtonBusquedaObras.SoloLectura = false;
		this.objZalvovexButtonBusquedaObras.TabIndex = 2;
		this.objZalvovexButtonBusquedaObras.Text = "B";
		this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
		// 
		// objZalvovexButtonRefrescar
		// 
		this.objZalvovexButtonRefrescar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.objZalvovexButtonRefrescar.Clave = false;
		this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(681, 10);
		this.objZalvovexButtonRefrescar.ModificableDiseño = true;
		this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
		this.objZalvovexButtonRefrescar.ModificableVisible = true;
		this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
		this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
		this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
		this.objZalvovexButtonRefrescar.SoloLectura = false;
		this.objZalvovexButtonRefrescar.TabIndex = 2;
		this.objZalvovexButtonRefrescar.Text = "Refrescar";
		this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
		// 
		// objZalvovexWinGridNecesidades
		// 
		this.objZalvovexWinGridNecesidades.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right)));
		this.objZalvovexWinGridNecesidades.Clave = false;
		this.objZalvovexWinGridNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexWinGridNecesidades.Cursor = System.Windows.Forms.Cursors.Default;
		this.objZalvovexWinGridNecesidades.Location = new System.Drawing.Point(11, 151);
		this.objZalvovexWinGridNecesidades.ModificableDiseño = true;
		this.objZalvovexWinGridNecesidades.ModificableHabilitado = true;
		this.objZalvovexWinGridNecesidades.ModificableVisible = false;
		this.objZalvovexWinGridNecesidades.Name = "objZalvovexWinGridNecesidades";
		this.objZalvovexWinGridNecesidades.ZalvovexVisible = true;
		this.objZalvovexWinGridNecesidades.Size = new System.Drawing.Size(765, 370);
		this.objZalvovexWinGridNecesidades.SoloLectura = false;
		this.objZalvovexWinGridNecesidades.TabIndex = 3;
		this.objZalvovexWinGridNecesidades.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		this.objZalvovexWinGridNecesidades.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridNecesidades_ClickCellButton);
		// 
		// objZalvovexButtonGenerarPeticiones
		// 
		this.objZalvovexButtonGenerarPeticiones.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.objZalvovexButtonGenerarPeticiones.Clave = false;
		this.objZalvovexButtonGenerarPeticiones.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonGenerarPeticiones.Location = new System.Drawing.Point(483, 5);
		this.objZalvovexButtonGenerarPeticiones.ModificableDiseño = true;
		this.objZalvovexButtonGenerarPeticiones.ModificableHabilitado = true;
		this.objZalvovexButtonGenerarPeticiones.ModificableVisible = true;
		this.objZalvovexButtonGenerarPeticiones.Name = "objZalvovexButtonGenerarPeticiones";
		this.objZalvovexButtonGenerarPeticiones.ZalvovexVisible = true;
		this.objZalvovexButtonGenerarPeticiones.Size = new System.Drawing.Size(130, 23);
		this.objZalvovexButtonGenerarPeticiones.SoloLectura = false;
		this.objZalvovexButtonGenerarPeticiones.TabIndex = 6;
		this.objZalvovexButtonGenerarPeticiones.Text = "Generar peticiones";
		this.objZalvovexButtonGenerarPeticiones.Click += new System.EventHandler(this.objZalvovexButtonGenerarPeticiones_Click);
		// 
		// objZalvovexCheckEditorImprimir
		// 
		this.objZalvovexCheckEditorImprimir.Clave = false;
		this.objZalvovexCheckEditorImprimir.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(331, 9);
		this.objZalvovexCheckEditorImprimir.ModificableDiseño = true;
		this.objZalvovexCheckEditorImprimir.ModificableHabilitado = true;
		this.objZalvovexCheckEditorImprimir.ModificableVisible = true;
		this.objZalvovexCheckEditorImprimir.Name = "objZalvovexCheckEditorImprimir";
		this.objZalvovexCheckEditorImprimir.ZalvovexVisible = true;
		this.objZalvovexCheckEditorImprimir.Size = new System.Drawing.Size(62, 14);
		this.objZalvovexCheckEditorImprimir.SoloLectura = false;
		this.objZalvovexCheckEditorImprimir.TabIndex = 4;
		this.objZalvovexCheckEditorImprimir.Text = "Imprimir";
		// 
		// objZalvovexCheckEditorEnviarEmail
		// 
		this.objZalvovexCheckEditorEnviarEmail.Clave = false;
		this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(396, 9);
		this.objZalvovexCheckEditorEnviarEmail.ModificableDiseño = true;
		this.objZalvovexCheckEditorEnviarEmail.ModificableHabilitado = true;
		this.objZalvovexCheckEditorEnviarEmail.ModificableVisible = true;
		this.objZalvovexCheckEditorEnviarEmail.Name = "objZalvovexCheckEditorEnviarEmail";
		this.objZalvovexCheckEditorEnviarEmail.ZalvovexVisible = true;
		this.objZalvovexCheckEditorEnviarEmail.Size = new System.Drawing.Size(87, 14);
		this.objZalvovexCheckEditorEnviarEmail.SoloLectura = false;
		this.objZalvovexCheckEditorEnviarEmail.TabIndex = 5;
		this.objZalvovexCheckEditorEnviarEmail.Text = "Enviar e-mail";
		// 
		// objPanelPeticiones
		// 
		this.objPanelPeticiones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.objPanelPeticiones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.objPanelPeticiones.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
		this.objPanelPeticiones.Controls.Add(this.objZalvovexLabelPlantilla);
		this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
		this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorImprimir);
		this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonRegenerarPeticiones);
		this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonGenerarPeticiones);
		this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
		this.objPanelPeticiones.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
		this.objPanelPeticiones.Location = new System.Drawing.Point(8, 109);
		this.objPanelPeticiones.Name = "objPanelPeticiones";
		this.objPanelPeticiones.Size = new System.Drawing.Size(765, 33);
		this.objPanelPeticiones.TabIndex = 1;
		// 
		// objZalvovexTextEditorDescripcionPlantilla
		// 
		this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
		this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(143, 6);
		this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
		this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
		this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
		this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
		this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
		this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(182, 21);
		this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = false;
		this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
		// 
		// objZalvovexLabelPlantilla
		// 
		this.objZalvovexLabelPlantilla.Clave = false;
		this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 9);
		this.objZalvovexLabelPlantilla.ModificableDiseño = true;
		this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
		this.objZalvovexLabelPlantilla.ModificableVisible = true;
		this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
		this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
		this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(46, 15);
		this.objZalvovexLabelPlantilla.SoloLectura = false;
		this.objZalvovexLabelPlantilla.TabIndex = 0;
		this.objZalvovexLabelPlantilla.Text = "Plantilla";
		// 
		// objZalvovexButtonBusquedaPlantilla
		// 
		this.objZalvovexButtonBusquedaPlantilla.Clave = false;
		this.objZalvovexButtonBusquedaPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(114, 4);
		this.objZalvovexButtonBusquedaPlantilla.ModificableDiseño = true;
		this.objZalvovexButtonBusquedaPlantilla.ModificableHabilitado = true;
		this.objZalvovexButtonBusquedaPlantilla.ModificableVisible = true;
		this.objZalvovexButtonBusquedaPlantilla.Name = "objZalvovexButtonBusquedaPlantilla";
		this.objZalvovexButtonBusquedaPlantilla.ZalvovexVisible = true;
		this.objZalvovexButtonBusquedaPlantilla.Size = new System.Drawing.Size(24, 24);
		this.objZalvovexButtonBusquedaPlantilla.SoloLectura = false;
		this.objZalvovexButtonBusquedaPlantilla.TabIndex = 2;
		this.objZalvovexButtonBusquedaPlantilla.Text = "B";
		this.objZalvovexButtonBusquedaPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPlantilla_Click);
		// 
		// objZalvovexNumericEditorCodigoPlantilla
		// 
		this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
		this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(57, 6);
		this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = 999;
		this.objZalvovexNumericEditorCodigoPlantilla.MinValue = 0;
		this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
		this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
		this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
		this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
		this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
		this.objZalvovexNumericEditorCodigoPlantilla.ZalvovexVisible = true;
		this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(52, 21);
		this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
		this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 1;
		this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
		// 
		// objErrorProviderCodigoPlantilla
		// 
		this.objErrorProviderCodigoPlantilla.ContainerControl = this;
		// 
		// objErrorProviderCodigoCapitulo
		// 
		this.objErrorProviderCodigoCapitulo.ContainerControl = this;
		// 
		// objZalvovexButtonSalir
		// 
		this.objZalvovexButtonSalir.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
		this.objZalvovexButtonSalir.Clave = false;
		this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonSalir.Location = new System.Drawing.Point(695, 531);
		this.objZalvovexButtonSalir.ModificableDiseño = true;
		this.objZalvovexButtonSalir.ModificableHabilitado = true;
		this.objZalvovexButtonSalir.ModificableVisible = true;
		this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
		this.objZalvovexButtonSalir.ZalvovexVisible = true;
		this.objZalvovexButtonSalir.Size = new System.Drawing.Size(85, 23);
		this.objZalvovexButtonSalir.SoloLectura = false;
		this.objZalvovexButtonSalir.TabIndex = 16;
		this.objZalvovexButtonSalir.Text = "Salir";
		this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
		// 
		// FormNecesidadesSubcontratas
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(792, 566);
		this.Controls.Add(this.objZalvovexButtonSalir);
		this.Controls.Add(this.objPanelPeticiones);
		this.Controls.Add(this.objZalvovexLabelSubcontratado);
		this.Controls.Add(this.objZalvovexUltraPictureBoxSubcontratado);
		this.Controls.Add(this.objZalvovexLabelAutorizado);
		this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
		this.Controls.Add(this.objZalvovexLabelPropuesto);
		this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
		this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
		this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
		this.Controls.Add(this.objZalvovexButtonRefrescar);
		this.Controls.Add(this.objZalvovexLabelPedidoPrecio);
		this.Controls.Add(this.objZalvovexUltraPictureBoxPedidoPrecio);
		this.Controls.Add(this.objZalvovexLabelNoPedidoPrecio);
		this.Controls.Add(this.objZalvovexUltraPictureBoxNoPedidoPrecio);
		this.Controls.Add(this.objZalvovexPanelFiltro);
		this.Controls.Add(this.objZalvovexWinGridNecesidades);
		this.Name = "FormNecesidadesSubcontratas";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "Necesidades de subcontratas";
		this.Closed += new System.EventHandler(this.FormNecesidadesSubcontratas_Closed);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNecesidadesSubcontratas_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridNecesidades)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
		this.objZalvovexPanelFiltro.ResumeLayout(false);
		this.objZalvovexPanelFiltro.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoNecesidades)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridNecesidades)).EndInit();
		this.objPanelPeticiones.ResumeLayout(false);
		this.objPanelPeticiones.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCapitulo)).EndInit();
		this.ResumeLayout(false);

        }

		private void InitializeForm()
		{
			try
			{
							// Establecemos la conexión por defecto contra la base de datos de Orathor
				Comunicacion.BBDDOrathor.GetConexionPrincipal();
					//
					// establecemos propiedades sobre los ErrorProvider
					//
				objErrorProviderCodigoPlantilla.SetIconAlignment(objZalvovexNumericEditorCodigoPlantilla, ErrorIconAlignment.MiddleRight);
				objErrorProviderCodigoPlantilla.SetIconPadding(objZalvovexNumericEditorCodigoPlantilla, 2);

				objErrorProviderCodigoObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra, ErrorIconAlignment.MiddleRight);
				objErrorProviderCodigoObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra, 2);

				objErrorProviderCodigoCapitulo.SetIconAlignment(objZalvovexTextEditorCodigoCapitulo, ErrorIconAlignment.MiddleRight);
				objErrorProviderCodigoCapitulo.SetIconPadding(objZalvovexTextEditorCodigoCapitulo, 2);
									
				objErrorProviderGridNecesidades.SetIconAlignment(objZalvovexWinGridNecesidades, ErrorIconAlignment.TopRight);
				objErrorProviderGridNecesidades.SetIconPadding(objZalvovexWinGridNecesidades, 2);

					//
					// establecemos propiedades sobre controles del formulario
					//
				this.objZalvovexCheckEditorImprimir.Checked = true;
				VelvoRia.LogicaNegocio.Combos.CargarComboEstadosDescompSubcontrata(this.objZalvovexComboEditorTipoNecesidades);
				this.objZalvovexComboEditorTipoNecesidades.Items.Add("Todos", "Todos");
				this.objZalvovexComboEditorTipoNecesidades.SelectedIndex = VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio);
				this.objZalvovexTextEditorDescripcionObra.Enabled = false;
				this.objZalvovexTextEditorDescripcionCapitulo.Enabled = false;

				this.objZalvovexButtonGenerarPeticiones.Appearance.Image = IxraRex.Imagenes.GetImagenMailImprimir();
				this.objZalvovexButtonRegenerarPeticiones.Appearance.Image = IxraRex.Imagenes.GetImagenMailImprimir();

				this.objZalvovexUltraPictureBoxNoPedidoPrecio.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio);
				this.objZalvovexUltraPictureBoxPedidoPrecio.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.PedidoPrecio);
				this.objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.RecibidoPrecio);
				this.objZalvovexUltraPictureBoxPropuesto.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Propuesto);
				this.objZalvovexUltraPictureBoxAutorizado.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Autorizado);
				this.objZalvovexUltraPictureBoxSubcontratado.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Subcontratado);
									
					//
					// refrescamos el grid del formulario
					//
				RefrescarGrid();
			}
			catch(GarlaVan.BrariTorException ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private bool ComprobacionesErrorProvider()
		{
			Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			bool bComprobacion = true;

			if(iCodigoPlantilla == 0)
			{
				objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla para poder generar o regenerar peticiones");
				bComprobacion = false;

			}
			else if(!VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Existe(iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, objBBDD))
			{
				objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " + VelvoRia.LogicaNegocio.Enumerados.ToString(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos));
				bComprobacion = false;
			}
			else
			{
				objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
			}

			if(this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe seleccionar un código de obra para poder generar o regenerar peticiones");
				bComprobacion = false;

			}
			else if(!VelvoRia.SQLOrathor.Tablas.Obra.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(), objBBDD))
			{
				objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existe ese código de obra");
				bComprobacion = false;
			}
			else
			{
				objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
			}
			
			if(this.objZalvovexTextEditorCodigoCapitulo.Text.Trim().Equals(""))
			{
				objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "Debe seleccionar un código de capítulo para poder generar o regenerar peticiones");
				bComprobacion = false;

			}
			else if(!VelvoRia.SQLOrathor.Tablas.Capitulo.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(), objBBDD))
			{
				objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "No existe ese código de capítulo");
				bComprobacion = false;
			}
			else
			{
				objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "");
			}
		
			return bComprobacion;
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			RefrescarGrid();
		}

		private void RefrescarGrid()
		{
			try
			{
				Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

				string sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text.Trim();
				string sCodigoCapitulo = this.objZalvovexTextEditorCodigoCapitulo.Text.Trim();
				
				DataSet objDataSet = new DataSet();
				if(VelvoRia.SQLOrathor.Tablas.Capitulo.Marcado(sCodigoObra, sCodigoCapitulo, objBBDD))
				{
					bSubcontratadoCapituloEntero = true;
					if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio))
					{
						objDataSet = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeCapituloNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);
					}
					else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.PedidoPrecio))
					{
						objDataSet = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeCapituloPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);
					}
					else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.RecibidoPrecio))
					{
						objDataSet = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeCapituloRecibidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);
					}
					else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Propuesto))
					{
						objDataSet = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeCapituloPropuesto(sCodigoObra, sCodigoCapitulo, objBBDD);
					}
					else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Autorizado))
					{
						objDataSet = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeCapituloAutorizado(sCodigoObra, sCodigoCapitulo, objBBDD);
					}
					else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Subcontratado))
					{
						objDataSet = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeCapituloSubContratado(sCodigoObra, sCodigoCapitulo, objBBDD);
					}
					else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ObtenerArrayListEstadosDescompSubcontrata().Count)
					{
						objDataSet = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeCapituloTodas(sCodigoObra, sCodigoCapitulo, objBBDD);
					}
					
					objZalvovexGridClassNecesidades = new Zalvovex.Interfaces.ZalvovexGridClass(ref objZalvovexWinGridNecesidades, ref objDataSet, false, objBBDD, new string[]{objDataSet.Tables[0].TableName, objDataSet.Tables[1].TableName});
						
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("CodigoCapituloC", "Codigo Capítulo", 100, 50, 200, 20, false, true, true, "Izquierda", 0);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("DescripcionCapituloC", "Descripción Descompuesto", 250, 100, 400, 255, false, true, true, "Izquierda", 0);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("TipoSubcontrataC", "", 50, 50, 50, 0, false, true, true, "Izquierda", 0);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("UnidadesC", "Unidades", 100, 50, 200, 20, false, true, true, "Derecha", 0);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("ImporteC", "Importe", 100, 50, 200, 20, false, true, true, "Derecha", 0);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("BotonProveedoresManoObra", "", 40, 40, 40, 0, false, false, true, "Derecha", 0);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("EstadoDescompSubcontrataC", "E. Subcontrata", 100, 50, 200, 20, false, true, false, "Izquierda", 0);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("CheckGenerarPeticionC", "", 40, 40, 40, 0, false, false, true, "Derecha", 0);
				
					objZalvovexGridClassNecesidades.setDecimal("UnidadesC", 2);
					objZalvovexGridClassNecesidades.setMoneda("ImporteC");
					objZalvovexGridClassNecesidades.SetCheck("CheckGenerarPeticionC");
					objZalvovexGridClassNecesidades.setColumnaExterna("BotonProveedoresManoObra", true, 7);
					objZalvovexGridClassNecesidades.setBotonEditar("BotonProveedoresManoObra", IxraRex.Imagenes.GetBotonClientes());
					objZalvovexGridClassNecesidades.setPermitirFiltros("BotonProveedoresManoObra", false);
					objZalvovexGridClassNecesidades.setPermitirSumarios("BotonProveedoresManoObra", false);
					objZalvovexGridClassNecesidades.setPermitirBorradoFilas(false);

					objZalvovexGridClassNecesidades.InsertarColumnaGrid("CodigoDescompuestoD", "Codigo de Descompuesto", 100, 50, 200, 20, false, true, true, "Izquierda", 1);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("DescripcionDescompuestoD", "Descripcion Descompuesto", 250, 50, 200, 20, false, true, true, "Izquierda", 1);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("TipoSubcontrataD", "", 50, 50, 50, 0, false, true, true, "Izquierda", 1);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("UnidadesD", "Unidades", 100, 50, 200, 20, false, true, true, "Derecha", 1);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("ImporteD", "Importe", 100, 50, 200, 20, false, true, true, "Derecha", 1);
					objZalvovexGridClassNecesidades.InsertarColumnaGrid("EstadoDescompSubcontrataD", "E. Subcontrata", 100, 50, 200, 20, false, true, false, "Izquierda", 1);
				
					objZalvovexGridClassNecesidades.setDecimal("UnidadesD", 2);
					objZalvovexGridClassNecesidades.setMoneda("ImporteD");
					objZalvovexGridClassNecesidades.setPermitirBorradoFilas(false);

					objZalvovexGridClassNecesidades.RefrescarGrid();

					if(objZalvovexWinGridNecesidades.Rows.Count > 0)
					{
						foreach(Infragistics.Win.UltraWinGrid.UltraGridRow objWinGridRow in objZalvovexWinGridNecesidades.Rows)
						{
							string sStringEstado = Convert.ToString(objWinGridRow.Cells["EstadoDescompSubcontrataC"].Value);
							VelvoRia.LogicaNegocio.Enumerados.TipoUnitario objTipoUnitario = VelvoRia.LogicaNegocio.Enumerados.ToTipoUnitario(Convert.ToString(objWinGridRow.Cells["TipoSubcontrataC"].Value).Trim());
											
							VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata objEstadoDescompSubcontrata = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoCapitulo(sCodigoObra, sCodigoCapitulo, objTipoUnitario, objBBDD);
							if(sStringEstado.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Autorizado.ToString()) || sStringEstado.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Subcontratado.ToString()))
							{
								objWinGridRow.Cells["CheckGenerarPeticionC"].Value = 0;
								objWinGridRow.Cells["CheckGenerarPeticionC"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
							}
							else if(VelvoRia.SQLOrathor.Tablas.G12ProSu.ExisteProveedorSinPedirPrecio(sCodigoObra, sCodigoCapitulo, objTipoUnitario, objBBDD))
							{
								objWinGridRow.Cells["CheckGenerarPeticionC"].Value = 1;
								objWinGridRow.Cells["CheckGenerarPeticionC"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
							}
							else
							{
								objWinGridRow.Cells["CheckGenerarPeticionC"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
								objWinGridRow.Cells["CheckGenerarPeticionC"].Value = 0;
							}

							if(objZalvovexComboEditorTipoNecesidades.SelectedIndex != VelvoRia.LogicaNegocio.Enumerados.ObtenerArrayListEstadosDescompSubcontrata().Count)
							{
								objZalvovexComboEditorTipoNecesidades.SelectedIndex = VelvoRia.LogicaNegocio.Enumerados.ToInt(objEstadoDescompSubcontrata);
							}

							Infragistics.Win.Appearance objWinGridRowAppearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(objEstadoDescompSubcontrata);
							objZalvovexGridClassNecesidades.setAparienciaCeldasFila(objWinGridRow, objWinGridRowAppearance);
							if(objZalvovexWinGridNecesidades.Rows[0].HasChild())
							{
								foreach(Infragistics.Win.UltraWinGrid.UltraGridRow objWinGridRowChild in objWinGridRow.ChildBands[0].Rows)
								{
									objZalvovexGridClassNecesidades.setAparienciaCeldasFila(objWinGridRowChild, objWinGridRowAppearance);
								}
							}
						}
					}
				}
				else
				{
					bSubcontratadoCapituloEntero = false;
					
						if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio))
						{
							objDataSet.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeDescompuestosNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD));
						}
						else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.PedidoPrecio))
						{
							objDataSet.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeDescompuestosPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD));
						}
						else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.RecibidoPrecio))
						{
							objDataSet.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeDescompuestosRecibidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD));
						}
						else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Propuesto))
						{
							objDataSet.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeDescompuestosPropuestos(sCodigoObra, sCodigoCapitulo, objBBDD));
						}
						else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Autorizado))
						{
							objDataSet.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeDescompuestosAutorizados(sCodigoObra, sCodigoCapitulo, objBBDD));
						}
						else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Subcontratado))
						{
							objDataSet.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeDescompuestosSubcontratados(sCodigoObra, sCodigoCapitulo, objBBDD));
						}
						else if(objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ObtenerArrayListEstadosDescompSubcontrata().Count)
						{
							objDataSet.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.NecesidadesDeDescompuestosTodas(sCodigoObra, sCodigoCapitulo, objBBDD));
						}
						
					objZalvovexGridClassNecesidades = new Zalvovex.Interfaces.ZalvovexGridClass(ref objZalvovexWinGridNecesidades, ref objDataSet, false, objBBDD, new string[]{objDataSet.Tables[0].TableName});
						
						objZalvovexGridClassNecesidades.InsertarColumnaGrid("CodigoDescompuesto", "Codigo de Descompuesto", 100, 50, 200, 20, false, true, true, "Izquierda", 0);
						objZalvovexGridClassNecesidades.InsertarColumnaGrid("DescripcionDescompuesto", "Descripción Descompuesto", 250, 100, 400, 255, false, true, true, "Izquierda", 0);
						objZalvovexGridClassNecesidades.InsertarColumnaGrid("TipoSubcontrata", "", 50, 50, 50, 0, false, true, true, "Izquierda", 0);
						objZalvovexGridClassNecesidades.InsertarColumnaGrid("Unidades", "Unidades", 100, 50, 200, 20, false, true, true, "Derecha", 0);
						objZalvovexGridClassNecesidades.InsertarColumnaGrid("Importe", "Importe", 100, 50, 200, 20, false, true, true, "Derecha", 0);
						objZalvovexGridClassNecesidades.InsertarColumnaGrid("BotonProveedoresManoObra", "", 20, 20, 20, 0, false, false, true, "Derecha", 0);
						objZalvovexGridClassNecesidades.InsertarColumnaGrid("EstadoDescompSubcontrata", "E. Subcontrata", 100, 50, 200, 20, false, true, false, "Izquierda", 0);
						objZalvovexGridClassNecesidades.InsertarColumnaGrid("CheckGenerarPeticion", "", 20, 20, 20, 0, false, false, true, "Derecha", 0);

						objZalvovexGridClassNecesidades.IdFormulario = "1200182";
						objZalvovexWinGridNecesidades.Tag = "1200182-1";
						objZalvovexGridClassNecesidades.IdGrid = objZalvovexWinGridNecesidades.Tag.ToString();
						bool band = false;
						VelvoRia.Core.Seguridad.RolOrathor rol = null;
						roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
						for (int i = 0; i < roles.getSize() && !band; i++)
						{
							rol = roles.getAt(i);
							band = rol.tienePermisos("1200182");
						}
						if(band)
						{
							objZalvovexGridClassNecesidades.IdRol = rol.Codigo;
						}
						
						objZalvovexGridClassNecesidades.setDecimal("Unidades", 2);
						objZalvovexGridClassNecesidades.setMoneda("Importe");
						objZalvovexGridClassNecesidades.SetCheck("CheckGenerarPeticion");
						objZalvovexGridClassNecesidades.setColumnaExterna("BotonProveedoresManoObra", true, 7);
						objZalvovexGridClassNecesidades.setBotonEditar("BotonProveedoresManoObra", IxraRex.Imagenes.GetBotonClientes());
						objZalvovexGridClassNecesidades.setPermitirFiltros("BotonProveedoresManoObra", false);
						objZalvovexGridClassNecesidades.setPermitirSumarios("BotonProveedoresManoObra", false);
						objZalvovexGridClassNecesidades.setPermitirBorradoFilas(false);

					objZalvovexGridClassNecesidades.RefrescarGrid();
					
					foreach(Infragistics.Win.UltraWinGrid.UltraGridRow objWinGridRow in objZalvovexWinGridNecesidades.Rows)
					{
						string sStringEstado = Convert.ToString(objWinGridRow.Cells["EstadoDescompSubcontrata"].Value);
						VelvoRia.LogicaNegocio.Enumerados.TipoUnitario objTipoUnitario = VelvoRia.LogicaNegocio.Enumerados.ToTipoUnitario(Convert.ToString(objWinGridRow.Cells["TipoSubcontrata"].Value).Trim());

						if(sStringEstado.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Autorizado.ToString()) || sStringEstado.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata.Subcontratado.ToString()))
						{
							objWinGridRow.Cells["CheckGenerarPeticion"].Value = 0;
							objWinGridRow.Cells["CheckGenerarPeticion"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
						}
						else if(VelvoRia.SQLOrathor.Tablas.G12ProSu.ExisteProveedorSinPedirPrecio(sCodigoObra, sCodigoCapitulo, Convert.ToString(objWinGridRow.Cells["CodigoDescompuesto"].Value), objTipoUnitario, objBBDD))
						{
							objWinGridRow.Cells["CheckGenerarPeticion"].Value = 1;
							objWinGridRow.Cells["CheckGenerarPeticion"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
						}
						else
						{
							objWinGridRow.Cells["CheckGenerarPeticion"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
							objWinGridRow.Cells["CheckGenerarPeticion"].Value = 0;
						}

						objZalvovexGridClassNecesidades.setAparienciaCeldasFila(objWinGridRow, VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, sCodigoCapitulo, Convert.ToString(objWinGridRow.Cells["CodigoDescompuesto"].Value), objTipoUnitario, objBBDD)));
					}
				}
			}
			catch(GarlaVan.BrariTorException ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}

		}

		private VelvoRia.Core.ICore GetCore()
		{
			if (objCore == null)
			{
				objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return objCore;
		}

		private void objZalvovexButtonBusquedaPlantilla_Click(object sender, System.EventArgs e)
		{
			if (VelvoRia.Config.Configuration.DevelopmentMode)
			{
				ORATHOR.ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm objFormSeleccionPlantilla = ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, this.Name);
				objFormSeleccionPlantilla.ShowDialog(this);
			}
			else
			{
				ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla objFormSeleccionPlantilla = ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, this.Name);
				objFormSeleccionPlantilla.ShowDialog(this);
			}
			
			this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
			this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
		}

		private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
		{
			if(objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value)
			{
				iCodigoPlantilla = Convert.ToInt64(this.objZalvovexNumericEditorCodigoPlantilla.Value);
				this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}

		private void objZalvovexButtonGenerarPeticiones_Click(object sender, System.EventArgs e)
		{
			if(ComprobacionesErrorProvider())
			{
				string sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text.Trim();
				string sCodigoCapitulo = this.objZalvovexTextEditorCodigoCapitulo.Text.Trim();
				System.DateTime objDateTimeHora = DateTime.Now;
				long iCodigoDocumento = 0;

				System.Collections.ArrayList objArrayListPeticionProveedores = new System.Collections.ArrayList();
				System.Collections.ArrayList objArrayListTipoSubcontrataSinPedirPrecio = new System.Collections.ArrayList();

				VelvoRia.LogicaNegocio.Enumerados.TipoUnitario objTipoUnitario;
				DataTable objDataTable = new DataTable("Descompuestos");
				objDataTable.Columns.Add("Codigo", System.Type.GetType("System.String"));
				objDataTable.Columns.Add("Descripcion", System.Type.GetType("System.String"));
				objDataTable.Columns.Add("DescripcionLarga", System.Type.GetType("System.String"));
				objDataTable.Columns.Add("Tipo", System.Type.GetType("System.String"));
				objDataTable.Columns.Add("Unidades", System.Type.GetType("System.Decimal"));
				objDataTable.Columns.Add("Aval", System.Type.GetType("System.Decimal"));
				objDataTable.Columns.Add("PreObservaciones", System.Type.GetType("System.String"));
				DataRow objDataRowNewRow;

				Zalvovex.BasesDatos.BBDD objConexionPrincipal = Comunicacion.BBDDOrathor.GetConexionPrincipal();
				try
				{
					objConexionPrincipal.beginTransaction();
									
					if(bSubcontratadoCapituloEntero)
					{
						System.Collections.ArrayList objArrayListCodigoDescompuestos = VelvoRia.SQLOrathor.Tablas.Descomp.DescompuestosDeUnCapitulo(sCodigoObra, sCodigoCapitulo, objConexionPrincipal);
						if(objArrayListCodigoDescompuestos.Count > 0)
						{
							objArrayListPeticionProveedores = VelvoRia.SQLOrathor.Tablas.G12ProSu.ProveedoresSinPedirPrecio(sCodigoObra, sCodigoCapitulo, Convert.ToString(objArrayListCodigoDescompuestos[0]), objConexionPrincipal);
							
							foreach(long iCodigoProveedor in objArrayListPeticionProveedores)
							{
								objDataTable.Clear();
								objArrayListTipoSubcontrataSinPedirPrecio = VelvoRia.SQLOrathor.Tablas.G12ProSu.TiposSubcontrataSinPedirPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, objConexionPrincipal);
								foreach(string sTipoUnitario in objArrayListTipoSubcontrataSinPedirPrecio)
								{
									objTipoUnitario = VelvoRia.LogicaNegocio.Enumerados.ToTipoUnitario(sTipoUnitario.Trim());
									foreach(string sCodigoDescompuesto in objArrayListCodigoDescompuestos)
									{
										VelvoRia.SQLOrathor.Tablas.G12ProSu.UpdateFechaPeticion(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objTipoUnitario, objDateTimeHora, objConexionPrincipal);

										objDataRowNewRow = objDataTable.NewRow();
										objDataRowNewRow["Codigo"] = sCodigoDescompuesto;
										objDataRowNewRow["Descripcion"] = VelvoRia.SQLOrathor.Tablas.Pardesco.Descripcion(sCodigoObra, sCodigoDescompuesto, objConexionPrincipal);
										objDataRowNewRow["DescripcionLarga"] = VelvoRia.SQLOrathor.Tablas.Pardesc1.GetDescripcionLargaDescompuestos(sCodigoObra, VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objConexionPrincipal), sCodigoDescompuesto, objConexionPrincipal);
										objDataRowNewRow["Tipo"] = sTipoUnitario;
										objDataRowNewRow["Unidades"] = VelvoRia.SQLOrathor.Tablas.G12ProSu.Unidades(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objTipoUnitario, objConexionPrincipal);
										objDataRowNewRow["Aval"] = VelvoRia.SQLOrathor.Tablas.G12ProSu.Aval(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objTipoUnitario, objConexionPrincipal);
										objDataRowNewRow["PreObservaciones"] = VelvoRia.SQLOrathor.Tablas.G12ProSu.PreObservaciones(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objTipoUnitario, objConexionPrincipal);
										objDataTable.Rows.Add(objDataRowNewRow);
									}
								}
								string sPathFicheroAdjunto = GenerarDocumento(++iCodigoDocumento, sCodigoObra, iCodigoProveedor, objDateTimeHora, objDataTable, objConexionPrincipal);
								if(this.objZalvovexCheckEditorEnviarEmail.Checked)
								{
									EnviarDocumento(iCodigoProveedor, sPathFicheroAdjunto, objConexionPrincipal);
								}
							}
						}
																
					}
					else
					{
						System.Collections.ArrayList objArrayListProveedores = new System.Collections.ArrayList();
						System.Collections.ArrayList objArrayListCodigoDescompuesto = new System.Collections.ArrayList();
						foreach(Infragistics.Win.UltraWinGrid.UltraGridRow objWinGridRow in objZalvovexWinGridNecesidades.Rows)
						{
							if(Convert.ToInt64(objWinGridRow.Cells["CheckGenerarPeticion"].Value) == 1)
							{
								objArrayListCodigoDescompuesto.Add(Convert.ToString(objWinGridRow.Cells["CodigoDescompuesto"].Value));
								objArrayListPeticionProveedores = VelvoRia.SQLOrathor.Tablas.G12ProSu.ProveedoresSinPedirPrecio(sCodigoObra, sCodigoCapitulo, Convert.ToString(objWinGridRow.Cells["CodigoDescompuesto"].Value), objConexionPrincipal);
								foreach(long iCodigoProveedor in objArrayListPeticionProveedores)
								{
									if(!objArrayListProveedores.Contains(iCodigoProveedor))
									{
										objArrayListProveedores.Add(iCodigoProveedor);
									}
								}
							}
						}

						foreach(long iCodigoProveedor in objArrayListProveedores)
						{
							objDataTable.Clear();
							foreach(string sCodigoDescompuesto in objArrayListCodigoDescompuesto)
							{
								objArrayListTipoSubcontrataSinPedirPrecio = VelvoRia.SQLOrathor.Tablas.G12ProSu.TiposSubcontrataSinPedirPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objConexionPrincipal);
								foreach(string sTipoUnitario in objArrayListTipoSubcontrataSinPedirPrecio)
								{
									objTipoUnitario = VelvoRia.LogicaNegocio.Enumerados.ToTipoUnitario(sTipoUnitario.Trim());
									VelvoRia.SQLOrathor.Tablas.G12ProSu.UpdateFechaPeticion(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objTipoUnitario, objDateTimeHora, objConexionPrincipal);

									objDataRowNewRow = objDataTable.NewRow();
									objDataRowNewRow["Codigo"] = sCodigoDescompuesto;
									objDataRowNewRow["Descripcion"] = VelvoRia.SQLOrathor.Tablas.Pardesco.Descripcion(sCodigoObra, sCodigoDescompuesto, objConexionPrincipal);
									objDataRowNewRow["DescripcionLarga"] = VelvoRia.SQLOrathor.Tablas.Pardesc1.GetDescripcionLargaDescompuestos(sCodigoObra, VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objConexionPrincipal), sCodigoDescompuesto, objConexionPrincipal);
									objDataRowNewRow["Tipo"] = sTipoUnitario;
									objDataRowNewRow["Unidades"] = VelvoRia.SQLOrathor.Tablas.G12ProSu.Unidades(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objTipoUnitario, objConexionPrincipal);
									objDataRowNewRow["Aval"] = VelvoRia.SQLOrathor.Tablas.G12ProSu.Aval(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objTipoUnitario, objConexionPrincipal);
									objDataRowNewRow["PreObservaciones"] = VelvoRia.SQLOrathor.Tablas.G12ProSu.PreObservaciones(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objTipoUnitario, objConexionPrincipal);
									objDataTable.Rows.Add(objDataRowNewRow);	
								}
							}
							string sPathFicheroAdjunto = GenerarDocumento(++iCodigoDocumento, sCodigoObra, iCodigoProveedor, objDateTimeHora, objDataTable, objConexionPrincipal);
							if(this.objZalvovexCheckEditorEnviarEmail.Checked)
							{
								EnviarDocumento(iCodigoProveedor, sPathFicheroAdjunto, objConexionPrincipal);
							}
						}
					}

					objConexionPrincipal.commitTransaction();
					RefrescarGrid();
				}
				catch(Exception ex)
				{
					objConexionPrincipal.rollbackTransaction();
					BrariTor.Log.LogException(ex);
					ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
				}
			}
		}

		private void objZalvovexButtonRegenerarPeticiones_Click(object sender, System.EventArgs e)
		{
			if(ComprobacionesErrorProvider())
			{
				try
				{
					objDateTimeRegeneracion = new DateTime();
					ORATHOR.Comunicacion.Global.GetFormPeticionFecha(this.Name).ShowDialog();
					if(!Comunicacion.BBDDOrathor.GetConexionPrincipal().IsNulo(objDateTimeRegeneracion, typeof(System.DateTime)))
					{
						ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormRegenerarPeticionesSubcontratas(this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(), objDateTimeRegeneracion, iCodigoPlantilla, this.objZalvovexCheckEditorImprimir.Checked, this.objZalvovexCheckEditorEnviarEmail.Checked).ShowDialog();
					}
				}
				catch(GarlaVan.BrariTorException ex)
				{
					BrariTor.Log.LogException(ex);
					ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
				}
				catch(Exception ex)
				{
					BrariTor.Log.LogException(ex);
					ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
				}
			}
		}

		private string GenerarDocumento(long iContadorDocumentos, string sCodigoObra, long iCodigoProveedor, System.DateTime objDateTimePeticion, System.Data.DataTable objDataTableDescompuestos, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos objGeneradorDeDocumentos = new BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos(iCodigoPlantilla, objBBDD, "Petición de precio de descompuestos" + Convert.ToString(iContadorDocumentos));
			VelvoRia.LogicaNegocio.PlantillaRTF objPlantillaRTF = new VelvoRia.LogicaNegocio.PlantillaRTF(objGeneradorDeDocumentos);
			objPlantillaRTF.PeticionPrecioDescompuestos(sCodigoObra, iCodigoProveedor, objDateTimePeticion, objDataTableDescompuestos, this.objZalvovexCheckEditorImprimir.Checked);
			return objGeneradorDeDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
		}

		private void EnviarDocumento(long iCodigoProveedor, string sPathFicheroAdjunto, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			try
			{
				System.Collections.ArrayList objArrayListPathFicherosAdjuntos = new System.Collections.ArrayList();
				objArrayListPathFicherosAdjuntos.Add(sPathFicheroAdjunto);

				string sBodyEmail = "Apreciados Srs.:\n\nRogamos nos envíen, con la mayor celeridad posible, los precios solicitados en el documento que se adjunta.\n\nReciban un afectuoso saludo.\n\n" + VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objTransaccion);

				BrariTor.Email.EnviarCorreo(VelvoRia.SQLOrathor.Tablas.UserSG.MailDireccion(objTransaccion), VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor, objTransaccion), "Petición de precios", sBodyEmail, VelvoRia.SQLOrathor.Tablas.UserSG.MailServidorSMTP(objTransaccion), VelvoRia.SQLOrathor.Tablas.UserSG.MailLogin(objTransaccion), VelvoRia.SQLOrathor.Tablas.UserSG.MailPassword(objTransaccion), objArrayListPathFicherosAdjuntos);
			}
			catch(GarlaVan.BrariTorException ex)
			{
				if(ex.GetCodigo() == 24)
				{
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ZalvovexBussinessUtils.Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, objTransaccion)), ZalvovexBussinessUtils.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
				}
				else
				{
					throw ex;
				}
			}
		}

		private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
		{
			objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
			try
			{
				DataTable objDataTableFormBusquedaObrasConContrato = Busquedas.ObrasConContrato(BrariTor.DatosUserGeneral.Empresa);
				if(objDataTableFormBusquedaObrasConContrato.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoObra.Text = Convert.ToString(objDataTableFormBusquedaObrasConContrato.Rows[0][0]);
					this.objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(objDataTableFormBusquedaObrasConContrato.Rows[0][1]);
				}
			}
			catch(GarlaVan.BrariTorException ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
			Zalvovex.BasesDatos.BBDD objBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
			DataTable objDataTableObrasConContrato = new DataTable();
			try
			{
				objDataTableObrasConContrato = VelvoRia.SQLOrathor.Tablas.Obra.ObrasConContrato(BrariTor.DatosUserGeneral.Empresa, objBBDD);
				if(objDataTableObrasConContrato.Rows.Count > 0)
				{
					DataRow[] objDataRowArray = objDataTableObrasConContrato.Select("ObrCod = '" + this.objZalvovexTextEditorCodigoObra.Text.Trim().Replace("'", "''") + "'");
					if(objDataRowArray.Length > 0)
					{
						this.objZalvovexTextEditorDescripcionObra.Text = objDataRowArray[0]["ObrDes"].ToString().Trim();
					}
					else
					{
						objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "La obra no existe o no tiene contrato");
					}
				}
				else
				{  
					objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existen obras para la empresa seleccionada");
				}		 
			}
			catch(GarlaVan.BrariTorException ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexTextEditorCodigoObra_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
		}

		private void objZalvovexButtonBusquedaCapitulo_Click(object sender, System.EventArgs e)
		{
			objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "");
			try
			{
				if(!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
				{
					DataTable objDataTableFormBusquedaCapitulos = Busquedas.CapitulosSubcontratados(this.objZalvovexTextEditorCodigoObra.Text.Trim());
					if(objDataTableFormBusquedaCapitulos.Rows.Count > 0)
					{
						this.objZalvovexTextEditorCodigoCapitulo.Text = Convert.ToString(objDataTableFormBusquedaCapitulos.Rows[0][0]);
						this.objZalvovexTextEditorDescripcionCapitulo.Text = Convert.ToString(objDataTableFormBusquedaCapitulos.Rows[0][1]);
					}
				}
				else
				{
					objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe ingresar un código de obra");
				}		
			}
			catch(GarlaVan.BrariTorException ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexTextEditorCodigoCapitulo_Leave(object sender, System.EventArgs e)
		{
			Zalvovex.BasesDatos.BBDD objBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
			DataTable objDataTableCapitulosContratados = new DataTable();
			try
			{
				if(!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
				{
					objDataTableCapitulosContratados = VelvoRia.SQLOrathor.Tablas.Capitulo.CapitulosContratados(this.objZalvovexTextEditorCodigoObra.Text.Trim(), objBBDD);
					if(objDataTableCapitulosContratados.Rows.Count > 0)
					{
						DataRow[] objDataRowArray = objDataTableCapitulosContratados.Select("capcod = '" + this.objZalvovexTextEditorCodigoCapitulo.Text.Trim().Replace("'", "''") + "'");
						if(objDataRowArray.Length > 0)
						{
							this.objZalvovexTextEditorDescripcionCapitulo.Text = objDataRowArray[0]["capdes"].ToString().Trim();
						}
						else
						{
							objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "El capitulo no existe para la obra");
						}
					}
					else
					{  
						objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "No existen capitulos para la empresa seleccionada");
					}		 
				}
				else
				{
					objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "Debe seleccionar un código de obra");
				}
			}
			catch(GarlaVan.BrariTorException ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexTextEditorCodigoCapitulo_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			this.objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "");
		}

		private void objZalvovexWinGridNecesidades_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			try
			{
				string sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text.Trim();
				string sCodigoCapitulo = this.objZalvovexTextEditorCodigoCapitulo.Text.Trim();

				if(e.Cell.Column.Key.ToUpper().Equals("BOTONPROVEEDORESMANOOBRA"))
				{
					VelvoRia.LogicaNegocio.Enumerados.TipoUnitario objTipoUnitario;
					if(bSubcontratadoCapituloEntero)
					{
						objTipoUnitario = VelvoRia.LogicaNegocio.Enumerados.ToTipoUnitario(Convert.ToString(e.Cell.Row.Cells["TipoSubcontrataC"].Value).Trim());
						ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormProveedoresCapitulo(sCodigoObra, sCodigoCapitulo, objTipoUnitario).ShowDialog();
					}
					else
					{
						objTipoUnitario = VelvoRia.LogicaNegocio.Enumerados.ToTipoUnitario(Convert.ToString(e.Cell.Row.Cells["TipoSubcontrata"].Value).Trim());
						ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormProveedoresDescompuesto(sCodigoObra, sCodigoCapitulo, Convert.ToString(e.Cell.Row.Cells["CodigoDescompuesto"].Value), Convert.ToDecimal(e.Cell.Row.Cells["Unidades"].Value), objTipoUnitario).ShowDialog();
					}
				}
				RefrescarGrid();
			}
			catch(GarlaVan.BrariTorException ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		public void Mensaje(System.Collections.ArrayList objArrayList)
		{
			try
			{
				string sNombreFormulario = (string) objArrayList[0];
				if(sNombreFormulario.Equals("FormPeticionFecha"))
				{
					objDateTimeRegeneracion = Convert.ToDateTime(objArrayList[1]);
				}
				else if(sNombreFormulario.Equals("SeleccionPlantillaBoundForm"))
				{
					iCodigoPlantilla = (int) objArrayList[1];
					this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
				}
				else if(sNombreFormulario.Equals("FormSeleccionPlantilla"))
				{
					iCodigoPlantilla = (int) objArrayList[1];
					this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
				}
			}
			catch(GarlaVan.BrariTorException ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void FormNecesidadesSubcontratas_Closed(object sender, System.EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}

		private void FormNecesidadesSubcontratas_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}


	public void setScreenId()
	{
		VelvoRia.WinForms.Util.ScreenId sid=new VelvoRia.WinForms.Util.ScreenId("12", "1200182");
		this.Text+=sid;
	}
	}
}

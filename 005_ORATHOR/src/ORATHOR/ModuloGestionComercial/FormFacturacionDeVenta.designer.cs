namespace ORATHOR.ModuloGestionComercial {
    using Infragistics.Win.UltraWinGrid;
    using WelriTor;
    using Zalvovex.BasesDatos;
    using ORATHOR.Comunicacion;
    using System.Data;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion;
    using VelvoRia.SQLOrathor.ServiciosDeConsulta.Albaranes;
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zalvovex.WinForms.Util;
	using IxraRex;
    using Zalvovex.Interfaces.Util;
    using BrariTor; 
    using VelvoRia.LogicaNegocio;
    
    public partial class FormFacturacionDeVenta : Form, IScreenId {
        
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
        private DataSet objDataSetAlbaranesNoFacturados;
        private DataSet objDataSetVistaPreviaFacturas;
        private DataSet objDataSetFacturasAgenerar;
        
        private bool bPermitirExcepciones;
        private bool bAlbaranesNoFacturadosEnGrid;
        private bool bVistaPreviaFacturasEnGrid;
        
        private DateTime objDateTimeDesdeFechaAlbaran;
        private DateTime objDateTimeHastaFechaAlbaran;
        private string sSerieFacturacion;
        private DateTime objDateTimeFechaFactura;
        private string sCodigoFormaPago;
        private string sCodigoCliente;
        private string sCodigoDelegacion;
        private long iDesdeNumeroFactura;
        private long iHastaNumeroFactura;
        private ZalvovexLabel objZalvovexLabel_TipoFacturacion;
        private ZalvovexOptionSet objZalvovexOptionSet_TipoFacturacion;
        private ZalvovexPanel zalvovexPanel1;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditor_HastaFechaAlbaran;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditor_DesdeFechaAlbaran;
        private ZalvovexLabel objZalvovexLabel_HastaFechaAlbaran;
        private ZalvovexLabel objZalvovexLabel_DesdeFechaAlbaran;
        private ZalvovexTextEditor objZalvovexTextEditor_HastaNumeroFactura;
        private ZalvovexTextEditor objZalvovexTextEditor_DesdeNumeroFactura;
        private ZalvovexLabel objZalvovexLabel_HastaNumeroFactura;
        private ZalvovexLabel objZalvovexLabel_DesdeNumeroFactura;
        private ZalvovexButton objZalvovexButton_BuscarCliente;
        private ZalvovexTextEditor objZalvovexTextEditor_NombreCliente;
        private ZalvovexTextEditor objZalvovexTextEditor_CodigoCliente;
        private ZalvovexLabel objZalvovexLabel_Cliente;
        private ZalvovexButton objZalvovexButton_Facturar;
        private ZalvovexButton objZalvovexButton_BuscarSerieFacturacion;
        private ZalvovexButton objZalvovexButton_BuscarFormaPago;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionFormaPago;
        private ZalvovexTextEditor objZalvovexTextEditor_CodigoFormaPago;
        private ZalvovexTextEditor objZalvovexTextEditor_SerieFacturacion;
        private ZalvovexLabel objZalvovexLabel_FormaPago;
        private ZalvovexLabel objZalvovexLabel_FechaFactura;
        private ZalvovexLabel objZalvovexLabel_SerieFacturacion;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditor_FechaFactura;
        private ZalvovexButton objZalvovexButton_BuscarDelegacionObra;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionDelegacionObra;
        private ZalvovexTextEditor objZalvovexTextEditor_CodigoDelegacionObra;
        private ZalvovexLabel objZalvovexLabel_DelegacionObra;
        private ZalvovexWinGrid objZalvovexWinGrid_AlbaranesFacturas;
        private ZalvovexButton objZalvovexButton_AlbaranesNoFacturados;
        private ErrorProvider objErrorProvider_HastaFechaAlbaran;
        private ErrorProvider objErrorProvider_SerieFacturacion;
        private ErrorProvider objErrorProvider_FechaFactura;
        private ZalvovexButton objZalvovexButton_AlbaranesNoFacturadosTodos;
        private ZalvovexButton objZalvovexButton_ReImprimir;
        private ZalvovexButton objZalvovexButton_VistaPreviaFacturas;
        private ErrorProvider objErrorProvider_DesdeNumeroFactura;
        private ErrorProvider objErrorProvider_HastaNumeroFactura;
        private ErrorProvider objErrorProvider_CodigoDelegacion;
        private ErrorProvider objErrorProvider_CodigoCliente;
        private ErrorProvider objErrorProvider_FormaPago;
        private ZalvovexLabel objZalvovexLabel_ColorFactuado;
        private ZalvovexLabel objZalvovexLabel_AlbaranFacturado;
        private ZalvovexLabel objZalvovexLabel_ColorNoFacturado;
        private ZalvovexLabel objshmLabel_AlbaranNoFacturado;
        private ZalvovexOptionSet objZalvovexOptionSetTipoAgrupacion;
        
        private System.ComponentModel.IContainer components;
        
        public FormFacturacionDeVenta() {
            this.InitializeComponent();
            // IDIOMA
            Regionalizar.recorrerControles(this, "1100117", DatosUser.Idioma);
            setScreenId();
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            this.objZalvovexLabel_TipoFacturacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexOptionSet_TipoFacturacion = new WelriTor.ZalvovexOptionSet();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.objZalvovexButton_BuscarDelegacionObra = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_DescripcionDelegacionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_CodigoDelegacionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel_DelegacionObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditor_FechaFactura = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditor_HastaNumeroFactura = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_DesdeNumeroFactura = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel_HastaNumeroFactura = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_DesdeNumeroFactura = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_BuscarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_NombreCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_CodigoCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel_Cliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_BuscarSerieFacturacion = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_BuscarFormaPago = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_DescripcionFormaPago = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_CodigoFormaPago = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_SerieFacturacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel_FormaPago = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_FechaFactura = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_SerieFacturacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabel_HastaFechaAlbaran = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_DesdeFechaAlbaran = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_Facturar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGrid_AlbaranesFacturas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_AlbaranesNoFacturados = new WelriTor.ZalvovexButton();
            this.objErrorProvider_HastaFechaAlbaran = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProvider_SerieFacturacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProvider_FechaFactura = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButton_AlbaranesNoFacturadosTodos = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_ReImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_VistaPreviaFacturas = new WelriTor.ZalvovexButton();
            this.objErrorProvider_DesdeNumeroFactura = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProvider_HastaNumeroFactura = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProvider_CodigoDelegacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProvider_CodigoCliente = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProvider_FormaPago = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabel_ColorFactuado = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_AlbaranFacturado = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_ColorNoFacturado = new WelriTor.ZalvovexLabel();
            this.objshmLabel_AlbaranNoFacturado = new WelriTor.ZalvovexLabel();
            this.objZalvovexOptionSetTipoAgrupacion = new WelriTor.ZalvovexOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet_TipoFacturacion)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionDelegacionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoDelegacionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_HastaNumeroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DesdeNumeroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_SerieFacturacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_HastaFechaAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_DesdeFechaAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AlbaranesFacturas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_HastaFechaAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_SerieFacturacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_FechaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_DesdeNumeroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_HastaNumeroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_CodigoDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_CodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_FormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoAgrupacion)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabel_TipoFacturacion
            // 
            this.objZalvovexLabel_TipoFacturacion.Clave = false;
            this.objZalvovexLabel_TipoFacturacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_TipoFacturacion.Location = new System.Drawing.Point(15, 15);
            this.objZalvovexLabel_TipoFacturacion.ModificableDiseño = true;
            this.objZalvovexLabel_TipoFacturacion.ModificableHabilitado = true;
            this.objZalvovexLabel_TipoFacturacion.ModificableVisible = true;
            this.objZalvovexLabel_TipoFacturacion.Name = "objZalvovexLabel_TipoFacturacion";
            this.objZalvovexLabel_TipoFacturacion.ZalvovexVisible = true;
            this.objZalvovexLabel_TipoFacturacion.Size = new System.Drawing.Size(101, 14);
            this.objZalvovexLabel_TipoFacturacion.SoloLectura = false;
            this.objZalvovexLabel_TipoFacturacion.TabIndex = 0;
            this.objZalvovexLabel_TipoFacturacion.Text = "Tipo de facturación";
            // 
            // objZalvovexOptionSet_TipoFacturacion
            // 
            this.objZalvovexOptionSet_TipoFacturacion.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexOptionSet_TipoFacturacion.Clave = false;
            this.objZalvovexOptionSet_TipoFacturacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexOptionSet_TipoFacturacion.ItemOrigin = new System.Drawing.Point(10, 10);
            valueListItem1.DataValue = "Automatica";
            valueListItem1.DisplayText = "Automática";
            valueListItem2.DataValue = "Repeticion";
            valueListItem2.DisplayText = "Repetición";
            valueListItem3.DataValue = "Reimprimir";
            valueListItem3.DisplayText = "Reimprimir";
            this.objZalvovexOptionSet_TipoFacturacion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.objZalvovexOptionSet_TipoFacturacion.ItemSpacingHorizontal = 10;
            this.objZalvovexOptionSet_TipoFacturacion.ItemSpacingVertical = 10;
            this.objZalvovexOptionSet_TipoFacturacion.Location = new System.Drawing.Point(15, 37);
            this.objZalvovexOptionSet_TipoFacturacion.ModificableDiseño = true;
            this.objZalvovexOptionSet_TipoFacturacion.ModificableHabilitado = true;
            this.objZalvovexOptionSet_TipoFacturacion.ModificableVisible = true;
            this.objZalvovexOptionSet_TipoFacturacion.Name = "objZalvovexOptionSet_TipoFacturacion";
            this.objZalvovexOptionSet_TipoFacturacion.ZalvovexVisible = true;
            this.objZalvovexOptionSet_TipoFacturacion.Size = new System.Drawing.Size(101, 93);
            this.objZalvovexOptionSet_TipoFacturacion.SoloLectura = false;
            this.objZalvovexOptionSet_TipoFacturacion.TabIndex = 1;
            this.objZalvovexOptionSet_TipoFacturacion.ValueChanged += new System.EventHandler(this.objZalvovexOptionSet_TipoFacturacion_ValueChanged);
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButton_BuscarDelegacionObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_DescripcionDelegacionObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_CodigoDelegacionObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_DelegacionObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditor_FechaFactura);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_HastaNumeroFactura);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_DesdeNumeroFactura);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_HastaNumeroFactura);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_DesdeNumeroFactura);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButton_BuscarCliente);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_NombreCliente);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_CodigoCliente);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_Cliente);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButton_BuscarSerieFacturacion);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButton_BuscarFormaPago);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_DescripcionFormaPago);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_CodigoFormaPago);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_SerieFacturacion);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_FormaPago);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_FechaFactura);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_SerieFacturacion);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditor_HastaFechaAlbaran);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditor_DesdeFechaAlbaran);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_HastaFechaAlbaran);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel_DesdeFechaAlbaran);
            this.zalvovexPanel1.Location = new System.Drawing.Point(122, 15);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(553, 203);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 2;
            // 
            // objZalvovexButton_BuscarDelegacionObra
            // 
            this.objZalvovexButton_BuscarDelegacionObra.Clave = false;
            this.objZalvovexButton_BuscarDelegacionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarDelegacionObra.Location = new System.Drawing.Point(225, 137);
            this.objZalvovexButton_BuscarDelegacionObra.ModificableDiseño = true;
            this.objZalvovexButton_BuscarDelegacionObra.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarDelegacionObra.ModificableVisible = true;
            this.objZalvovexButton_BuscarDelegacionObra.Name = "objZalvovexButton_BuscarDelegacionObra";
            this.objZalvovexButton_BuscarDelegacionObra.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarDelegacionObra.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButton_BuscarDelegacionObra.SoloLectura = false;
            this.objZalvovexButton_BuscarDelegacionObra.TabIndex = 19;
            this.objZalvovexButton_BuscarDelegacionObra.Text = "B";
            this.objZalvovexButton_BuscarDelegacionObra.Click += new System.EventHandler(this.objZalvovexButton_BuscarDelegacionObra_Click);
            // 
            // objZalvovexTextEditor_DescripcionDelegacionObra
            // 
            this.objZalvovexTextEditor_DescripcionDelegacionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_DescripcionDelegacionObra.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.Clave = false;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.Enabled = false;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.Location = new System.Drawing.Point(265, 139);
            this.objZalvovexTextEditor_DescripcionDelegacionObra.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.Name = "objZalvovexTextEditor_DescripcionDelegacionObra";
            this.objZalvovexTextEditor_DescripcionDelegacionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.Size = new System.Drawing.Size(277, 20);
            this.objZalvovexTextEditor_DescripcionDelegacionObra.SoloLectura = false;
            this.objZalvovexTextEditor_DescripcionDelegacionObra.TabIndex = 20;
            // 
            // objZalvovexTextEditor_CodigoDelegacionObra
            // 
            this.objZalvovexTextEditor_CodigoDelegacionObra.AutoSize = false;
            this.objZalvovexTextEditor_CodigoDelegacionObra.Clave = false;
            this.objZalvovexTextEditor_CodigoDelegacionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoDelegacionObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_CodigoDelegacionObra.Location = new System.Drawing.Point(130, 139);
            this.objZalvovexTextEditor_CodigoDelegacionObra.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoDelegacionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoDelegacionObra.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoDelegacionObra.Name = "objZalvovexTextEditor_CodigoDelegacionObra";
            this.objZalvovexTextEditor_CodigoDelegacionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoDelegacionObra.Size = new System.Drawing.Size(93, 20);
            this.objZalvovexTextEditor_CodigoDelegacionObra.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoDelegacionObra.TabIndex = 18;
            this.objZalvovexTextEditor_CodigoDelegacionObra.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoDelegacionObra_ValueChanged);
            this.objZalvovexTextEditor_CodigoDelegacionObra.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoDelegacionObra_Leave);
            // 
            // objZalvovexLabel_DelegacionObra
            // 
            this.objZalvovexLabel_DelegacionObra.Clave = false;
            this.objZalvovexLabel_DelegacionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_DelegacionObra.Location = new System.Drawing.Point(5, 142);
            this.objZalvovexLabel_DelegacionObra.ModificableDiseño = true;
            this.objZalvovexLabel_DelegacionObra.ModificableHabilitado = true;
            this.objZalvovexLabel_DelegacionObra.ModificableVisible = true;
            this.objZalvovexLabel_DelegacionObra.Name = "objZalvovexLabel_DelegacionObra";
            this.objZalvovexLabel_DelegacionObra.ZalvovexVisible = true;
            this.objZalvovexLabel_DelegacionObra.Size = new System.Drawing.Size(116, 15);
            this.objZalvovexLabel_DelegacionObra.SoloLectura = false;
            this.objZalvovexLabel_DelegacionObra.TabIndex = 17;
            this.objZalvovexLabel_DelegacionObra.Text = "Delegación/Obra";
            // 
            // objZalvovexDateTimeEditor_FechaFactura
            // 
            this.objZalvovexDateTimeEditor_FechaFactura.Clave = false;
            this.objZalvovexDateTimeEditor_FechaFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditor_FechaFactura.Location = new System.Drawing.Point(360, 41);
            this.objZalvovexDateTimeEditor_FechaFactura.ModificableDiseño = true;
            this.objZalvovexDateTimeEditor_FechaFactura.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditor_FechaFactura.ModificableVisible = true;
            this.objZalvovexDateTimeEditor_FechaFactura.Name = "objZalvovexDateTimeEditor_FechaFactura";
            this.objZalvovexDateTimeEditor_FechaFactura.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditor_FechaFactura.Size = new System.Drawing.Size(93, 21);
            this.objZalvovexDateTimeEditor_FechaFactura.SoloLectura = false;
            this.objZalvovexDateTimeEditor_FechaFactura.TabIndex = 8;
            this.objZalvovexDateTimeEditor_FechaFactura.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditor_FechaFactura_ValueChanged);
            // 
            // objZalvovexTextEditor_HastaNumeroFactura
            // 
            this.objZalvovexTextEditor_HastaNumeroFactura.AutoSize = false;
            this.objZalvovexTextEditor_HastaNumeroFactura.Clave = false;
            this.objZalvovexTextEditor_HastaNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_HastaNumeroFactura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_HastaNumeroFactura.Location = new System.Drawing.Point(273, 172);
            this.objZalvovexTextEditor_HastaNumeroFactura.ModificableDiseño = true;
            this.objZalvovexTextEditor_HastaNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexTextEditor_HastaNumeroFactura.ModificableVisible = false;
            this.objZalvovexTextEditor_HastaNumeroFactura.Name = "objZalvovexTextEditor_HastaNumeroFactura";
            this.objZalvovexTextEditor_HastaNumeroFactura.ZalvovexVisible = true;
            this.objZalvovexTextEditor_HastaNumeroFactura.Size = new System.Drawing.Size(99, 20);
            this.objZalvovexTextEditor_HastaNumeroFactura.SoloLectura = false;
            this.objZalvovexTextEditor_HastaNumeroFactura.TabIndex = 24;
            this.objZalvovexTextEditor_HastaNumeroFactura.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_HastaNumeroFactura_ValueChanged);
            // 
            // objZalvovexTextEditor_DesdeNumeroFactura
            // 
            this.objZalvovexTextEditor_DesdeNumeroFactura.AutoSize = false;
            this.objZalvovexTextEditor_DesdeNumeroFactura.Clave = false;
            this.objZalvovexTextEditor_DesdeNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DesdeNumeroFactura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_DesdeNumeroFactura.Location = new System.Drawing.Point(130, 172);
            this.objZalvovexTextEditor_DesdeNumeroFactura.ModificableDiseño = true;
            this.objZalvovexTextEditor_DesdeNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DesdeNumeroFactura.ModificableVisible = false;
            this.objZalvovexTextEditor_DesdeNumeroFactura.Name = "objZalvovexTextEditor_DesdeNumeroFactura";
            this.objZalvovexTextEditor_DesdeNumeroFactura.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DesdeNumeroFactura.Size = new System.Drawing.Size(93, 20);
            this.objZalvovexTextEditor_DesdeNumeroFactura.SoloLectura = false;
            this.objZalvovexTextEditor_DesdeNumeroFactura.TabIndex = 22;
            this.objZalvovexTextEditor_DesdeNumeroFactura.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_DesdeNumeroFactura_ValueChanged);
            // 
            // objZalvovexLabel_HastaNumeroFactura
            // 
            this.objZalvovexLabel_HastaNumeroFactura.Clave = false;
            this.objZalvovexLabel_HastaNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_HastaNumeroFactura.Location = new System.Drawing.Point(236, 173);
            this.objZalvovexLabel_HastaNumeroFactura.ModificableDiseño = true;
            this.objZalvovexLabel_HastaNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexLabel_HastaNumeroFactura.ModificableVisible = true;
            this.objZalvovexLabel_HastaNumeroFactura.Name = "objZalvovexLabel_HastaNumeroFactura";
            this.objZalvovexLabel_HastaNumeroFactura.ZalvovexVisible = true;
            this.objZalvovexLabel_HastaNumeroFactura.Size = new System.Drawing.Size(48, 17);
            this.objZalvovexLabel_HastaNumeroFactura.SoloLectura = false;
            this.objZalvovexLabel_HastaNumeroFactura.TabIndex = 23;
            this.objZalvovexLabel_HastaNumeroFactura.Text = "Hasta";
            // 
            // objZalvovexLabel_DesdeNumeroFactura
            // 
            this.objZalvovexLabel_DesdeNumeroFactura.Clave = false;
            this.objZalvovexLabel_DesdeNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_DesdeNumeroFactura.Location = new System.Drawing.Point(5, 175);
            this.objZalvovexLabel_DesdeNumeroFactura.ModificableDiseño = true;
            this.objZalvovexLabel_DesdeNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexLabel_DesdeNumeroFactura.ModificableVisible = true;
            this.objZalvovexLabel_DesdeNumeroFactura.Name = "objZalvovexLabel_DesdeNumeroFactura";
            this.objZalvovexLabel_DesdeNumeroFactura.ZalvovexVisible = true;
            this.objZalvovexLabel_DesdeNumeroFactura.Size = new System.Drawing.Size(116, 15);
            this.objZalvovexLabel_DesdeNumeroFactura.SoloLectura = false;
            this.objZalvovexLabel_DesdeNumeroFactura.TabIndex = 21;
            this.objZalvovexLabel_DesdeNumeroFactura.Text = "Desde número factura";
            // 
            // objZalvovexButton_BuscarCliente
            // 
            this.objZalvovexButton_BuscarCliente.Clave = false;
            this.objZalvovexButton_BuscarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarCliente.Location = new System.Drawing.Point(225, 104);
            this.objZalvovexButton_BuscarCliente.ModificableDiseño = true;
            this.objZalvovexButton_BuscarCliente.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarCliente.ModificableVisible = true;
            this.objZalvovexButton_BuscarCliente.Name = "objZalvovexButton_BuscarCliente";
            this.objZalvovexButton_BuscarCliente.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarCliente.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButton_BuscarCliente.SoloLectura = false;
            this.objZalvovexButton_BuscarCliente.TabIndex = 15;
            this.objZalvovexButton_BuscarCliente.Text = "B";
            this.objZalvovexButton_BuscarCliente.Click += new System.EventHandler(this.objZalvovexButton_BuscarCliente_Click);
            // 
            // objZalvovexTextEditor_NombreCliente
            // 
            this.objZalvovexTextEditor_NombreCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_NombreCliente.AutoSize = false;
            this.objZalvovexTextEditor_NombreCliente.Clave = false;
            this.objZalvovexTextEditor_NombreCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_NombreCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_NombreCliente.Enabled = false;
            this.objZalvovexTextEditor_NombreCliente.Location = new System.Drawing.Point(265, 106);
            this.objZalvovexTextEditor_NombreCliente.ModificableDiseño = true;
            this.objZalvovexTextEditor_NombreCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditor_NombreCliente.ModificableVisible = false;
            this.objZalvovexTextEditor_NombreCliente.Name = "objZalvovexTextEditor_NombreCliente";
            this.objZalvovexTextEditor_NombreCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditor_NombreCliente.Size = new System.Drawing.Size(277, 20);
            this.objZalvovexTextEditor_NombreCliente.SoloLectura = false;
            this.objZalvovexTextEditor_NombreCliente.TabIndex = 16;
            // 
            // objZalvovexTextEditor_CodigoCliente
            // 
            this.objZalvovexTextEditor_CodigoCliente.AutoSize = false;
            this.objZalvovexTextEditor_CodigoCliente.Clave = false;
            this.objZalvovexTextEditor_CodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_CodigoCliente.Location = new System.Drawing.Point(130, 106);
            this.objZalvovexTextEditor_CodigoCliente.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoCliente.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoCliente.Name = "objZalvovexTextEditor_CodigoCliente";
            this.objZalvovexTextEditor_CodigoCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoCliente.Size = new System.Drawing.Size(93, 20);
            this.objZalvovexTextEditor_CodigoCliente.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoCliente.TabIndex = 14;
            this.objZalvovexTextEditor_CodigoCliente.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoCliente_ValueChanged);
            this.objZalvovexTextEditor_CodigoCliente.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoCliente_Leave);
            // 
            // objZalvovexLabel_Cliente
            // 
            this.objZalvovexLabel_Cliente.Clave = false;
            this.objZalvovexLabel_Cliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Cliente.Location = new System.Drawing.Point(5, 109);
            this.objZalvovexLabel_Cliente.ModificableDiseño = true;
            this.objZalvovexLabel_Cliente.ModificableHabilitado = true;
            this.objZalvovexLabel_Cliente.ModificableVisible = true;
            this.objZalvovexLabel_Cliente.Name = "objZalvovexLabel_Cliente";
            this.objZalvovexLabel_Cliente.ZalvovexVisible = true;
            this.objZalvovexLabel_Cliente.Size = new System.Drawing.Size(116, 15);
            this.objZalvovexLabel_Cliente.SoloLectura = false;
            this.objZalvovexLabel_Cliente.TabIndex = 13;
            this.objZalvovexLabel_Cliente.Text = "Cliente";
            // 
            // objZalvovexButton_BuscarSerieFacturacion
            // 
            this.objZalvovexButton_BuscarSerieFacturacion.Clave = false;
            this.objZalvovexButton_BuscarSerieFacturacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarSerieFacturacion.Location = new System.Drawing.Point(225, 39);
            this.objZalvovexButton_BuscarSerieFacturacion.ModificableDiseño = true;
            this.objZalvovexButton_BuscarSerieFacturacion.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarSerieFacturacion.ModificableVisible = true;
            this.objZalvovexButton_BuscarSerieFacturacion.Name = "objZalvovexButton_BuscarSerieFacturacion";
            this.objZalvovexButton_BuscarSerieFacturacion.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarSerieFacturacion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButton_BuscarSerieFacturacion.SoloLectura = false;
            this.objZalvovexButton_BuscarSerieFacturacion.TabIndex = 6;
            this.objZalvovexButton_BuscarSerieFacturacion.Text = "B";
            this.objZalvovexButton_BuscarSerieFacturacion.Click += new System.EventHandler(this.objZalvovexButton_BuscarSerieFacturacion_Click);
            // 
            // objZalvovexButton_BuscarFormaPago
            // 
            this.objZalvovexButton_BuscarFormaPago.Clave = false;
            this.objZalvovexButton_BuscarFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarFormaPago.Location = new System.Drawing.Point(225, 71);
            this.objZalvovexButton_BuscarFormaPago.ModificableDiseño = true;
            this.objZalvovexButton_BuscarFormaPago.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarFormaPago.ModificableVisible = true;
            this.objZalvovexButton_BuscarFormaPago.Name = "objZalvovexButton_BuscarFormaPago";
            this.objZalvovexButton_BuscarFormaPago.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarFormaPago.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButton_BuscarFormaPago.SoloLectura = false;
            this.objZalvovexButton_BuscarFormaPago.TabIndex = 11;
            this.objZalvovexButton_BuscarFormaPago.Text = "B";
            this.objZalvovexButton_BuscarFormaPago.Click += new System.EventHandler(this.objZalvovexButton_BuscarFormaPago_Click);
            // 
            // objZalvovexTextEditor_DescripcionFormaPago
            // 
            this.objZalvovexTextEditor_DescripcionFormaPago.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_DescripcionFormaPago.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionFormaPago.Clave = false;
            this.objZalvovexTextEditor_DescripcionFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionFormaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_DescripcionFormaPago.Enabled = false;
            this.objZalvovexTextEditor_DescripcionFormaPago.Location = new System.Drawing.Point(265, 73);
            this.objZalvovexTextEditor_DescripcionFormaPago.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionFormaPago.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionFormaPago.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionFormaPago.Name = "objZalvovexTextEditor_DescripcionFormaPago";
            this.objZalvovexTextEditor_DescripcionFormaPago.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionFormaPago.Size = new System.Drawing.Size(277, 20);
            this.objZalvovexTextEditor_DescripcionFormaPago.SoloLectura = false;
            this.objZalvovexTextEditor_DescripcionFormaPago.TabIndex = 12;
            // 
            // objZalvovexTextEditor_CodigoFormaPago
            // 
            this.objZalvovexTextEditor_CodigoFormaPago.AutoSize = false;
            this.objZalvovexTextEditor_CodigoFormaPago.Clave = false;
            this.objZalvovexTextEditor_CodigoFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoFormaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_CodigoFormaPago.Location = new System.Drawing.Point(130, 73);
            this.objZalvovexTextEditor_CodigoFormaPago.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoFormaPago.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoFormaPago.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoFormaPago.Name = "objZalvovexTextEditor_CodigoFormaPago";
            this.objZalvovexTextEditor_CodigoFormaPago.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoFormaPago.Size = new System.Drawing.Size(93, 20);
            this.objZalvovexTextEditor_CodigoFormaPago.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoFormaPago.TabIndex = 10;
            this.objZalvovexTextEditor_CodigoFormaPago.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoFormaPago_ValueChanged);
            this.objZalvovexTextEditor_CodigoFormaPago.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoFormaPago_Leave);
            // 
            // objZalvovexTextEditor_SerieFacturacion
            // 
            this.objZalvovexTextEditor_SerieFacturacion.AutoSize = false;
            this.objZalvovexTextEditor_SerieFacturacion.Clave = false;
            this.objZalvovexTextEditor_SerieFacturacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_SerieFacturacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.objZalvovexTextEditor_SerieFacturacion.Location = new System.Drawing.Point(130, 41);
            this.objZalvovexTextEditor_SerieFacturacion.ModificableDiseño = true;
            this.objZalvovexTextEditor_SerieFacturacion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_SerieFacturacion.ModificableVisible = false;
            this.objZalvovexTextEditor_SerieFacturacion.Name = "objZalvovexTextEditor_SerieFacturacion";
            this.objZalvovexTextEditor_SerieFacturacion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_SerieFacturacion.Size = new System.Drawing.Size(93, 20);
            this.objZalvovexTextEditor_SerieFacturacion.SoloLectura = false;
            this.objZalvovexTextEditor_SerieFacturacion.TabIndex = 5;
            this.objZalvovexTextEditor_SerieFacturacion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_SerieFacturacion_ValueChanged);
            // 
            // objZalvovexLabel_FormaPago
            // 
            this.objZalvovexLabel_FormaPago.Clave = false;
            this.objZalvovexLabel_FormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_FormaPago.Location = new System.Drawing.Point(5, 76);
            this.objZalvovexLabel_FormaPago.ModificableDiseño = true;
            this.objZalvovexLabel_FormaPago.ModificableHabilitado = true;
            this.objZalvovexLabel_FormaPago.ModificableVisible = true;
            this.objZalvovexLabel_FormaPago.Name = "objZalvovexLabel_FormaPago";
            this.objZalvovexLabel_FormaPago.ZalvovexVisible = true;
            this.objZalvovexLabel_FormaPago.Size = new System.Drawing.Size(116, 15);
            this.objZalvovexLabel_FormaPago.SoloLectura = false;
            this.objZalvovexLabel_FormaPago.TabIndex = 9;
            this.objZalvovexLabel_FormaPago.Text = "Forma de pago";
            // 
            // objZalvovexLabel_FechaFactura
            // 
            this.objZalvovexLabel_FechaFactura.Clave = false;
            this.objZalvovexLabel_FechaFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_FechaFactura.Location = new System.Drawing.Point(254, 44);
            this.objZalvovexLabel_FechaFactura.ModificableDiseño = true;
            this.objZalvovexLabel_FechaFactura.ModificableHabilitado = true;
            this.objZalvovexLabel_FechaFactura.ModificableVisible = true;
            this.objZalvovexLabel_FechaFactura.Name = "objZalvovexLabel_FechaFactura";
            this.objZalvovexLabel_FechaFactura.ZalvovexVisible = true;
            this.objZalvovexLabel_FechaFactura.Size = new System.Drawing.Size(107, 15);
            this.objZalvovexLabel_FechaFactura.SoloLectura = false;
            this.objZalvovexLabel_FechaFactura.TabIndex = 7;
            this.objZalvovexLabel_FechaFactura.Text = "Fecha factura";
            // 
            // objZalvovexLabel_SerieFacturacion
            // 
            this.objZalvovexLabel_SerieFacturacion.Clave = false;
            this.objZalvovexLabel_SerieFacturacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_SerieFacturacion.Location = new System.Drawing.Point(5, 43);
            this.objZalvovexLabel_SerieFacturacion.ModificableDiseño = true;
            this.objZalvovexLabel_SerieFacturacion.ModificableHabilitado = true;
            this.objZalvovexLabel_SerieFacturacion.ModificableVisible = true;
            this.objZalvovexLabel_SerieFacturacion.Name = "objZalvovexLabel_SerieFacturacion";
            this.objZalvovexLabel_SerieFacturacion.ZalvovexVisible = true;
            this.objZalvovexLabel_SerieFacturacion.Size = new System.Drawing.Size(116, 15);
            this.objZalvovexLabel_SerieFacturacion.SoloLectura = false;
            this.objZalvovexLabel_SerieFacturacion.TabIndex = 4;
            this.objZalvovexLabel_SerieFacturacion.Text = "Serie facturación";
            // 
            // objZalvovexDateTimeEditor_HastaFechaAlbaran
            // 
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.Clave = false;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.Location = new System.Drawing.Point(360, 7);
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.ModificableDiseño = true;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.ModificableVisible = true;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.Name = "objZalvovexDateTimeEditor_HastaFechaAlbaran";
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.Size = new System.Drawing.Size(93, 21);
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.SoloLectura = false;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.TabIndex = 3;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditor_HastaFechaAlbaran_ValueChanged);
            // 
            // objZalvovexDateTimeEditor_DesdeFechaAlbaran
            // 
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Clave = false;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Location = new System.Drawing.Point(130, 7);
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.ModificableDiseño = true;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.ModificableVisible = true;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Name = "objZalvovexDateTimeEditor_DesdeFechaAlbaran";
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Size = new System.Drawing.Size(93, 21);
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.SoloLectura = false;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.TabIndex = 1;
            // 
            // objZalvovexLabel_HastaFechaAlbaran
            // 
            this.objZalvovexLabel_HastaFechaAlbaran.Clave = false;
            this.objZalvovexLabel_HastaFechaAlbaran.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_HastaFechaAlbaran.Location = new System.Drawing.Point(254, 10);
            this.objZalvovexLabel_HastaFechaAlbaran.ModificableDiseño = true;
            this.objZalvovexLabel_HastaFechaAlbaran.ModificableHabilitado = true;
            this.objZalvovexLabel_HastaFechaAlbaran.ModificableVisible = true;
            this.objZalvovexLabel_HastaFechaAlbaran.Name = "objZalvovexLabel_HastaFechaAlbaran";
            this.objZalvovexLabel_HastaFechaAlbaran.ZalvovexVisible = true;
            this.objZalvovexLabel_HastaFechaAlbaran.Size = new System.Drawing.Size(107, 15);
            this.objZalvovexLabel_HastaFechaAlbaran.SoloLectura = false;
            this.objZalvovexLabel_HastaFechaAlbaran.TabIndex = 2;
            this.objZalvovexLabel_HastaFechaAlbaran.Text = "Hasta fecha albarán";
            // 
            // objZalvovexLabel_DesdeFechaAlbaran
            // 
            this.objZalvovexLabel_DesdeFechaAlbaran.Clave = false;
            this.objZalvovexLabel_DesdeFechaAlbaran.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_DesdeFechaAlbaran.Location = new System.Drawing.Point(5, 10);
            this.objZalvovexLabel_DesdeFechaAlbaran.ModificableDiseño = true;
            this.objZalvovexLabel_DesdeFechaAlbaran.ModificableHabilitado = true;
            this.objZalvovexLabel_DesdeFechaAlbaran.ModificableVisible = true;
            this.objZalvovexLabel_DesdeFechaAlbaran.Name = "objZalvovexLabel_DesdeFechaAlbaran";
            this.objZalvovexLabel_DesdeFechaAlbaran.ZalvovexVisible = true;
            this.objZalvovexLabel_DesdeFechaAlbaran.Size = new System.Drawing.Size(116, 15);
            this.objZalvovexLabel_DesdeFechaAlbaran.SoloLectura = false;
            this.objZalvovexLabel_DesdeFechaAlbaran.TabIndex = 0;
            this.objZalvovexLabel_DesdeFechaAlbaran.Text = "Desde fecha albarán";
            // 
            // objZalvovexButton_Facturar
            // 
            this.objZalvovexButton_Facturar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_Facturar.Clave = false;
            this.objZalvovexButton_Facturar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Facturar.Location = new System.Drawing.Point(683, 152);
            this.objZalvovexButton_Facturar.ModificableDiseño = true;
            this.objZalvovexButton_Facturar.ModificableHabilitado = true;
            this.objZalvovexButton_Facturar.ModificableVisible = true;
            this.objZalvovexButton_Facturar.Name = "objZalvovexButton_Facturar";
            this.objZalvovexButton_Facturar.ZalvovexVisible = true;
            this.objZalvovexButton_Facturar.Size = new System.Drawing.Size(156, 21);
            this.objZalvovexButton_Facturar.SoloLectura = false;
            this.objZalvovexButton_Facturar.TabIndex = 6;
            this.objZalvovexButton_Facturar.Text = "Facturar";
            this.objZalvovexButton_Facturar.Click += new System.EventHandler(this.objZalvovexButton_Facturar_Click);
            // 
            // objZalvovexWinGrid_AlbaranesFacturas
            // 
            this.objZalvovexWinGrid_AlbaranesFacturas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_AlbaranesFacturas.Clave = false;
            this.objZalvovexWinGrid_AlbaranesFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_AlbaranesFacturas.Location = new System.Drawing.Point(6, 223);
            this.objZalvovexWinGrid_AlbaranesFacturas.ModificableDiseño = true;
            this.objZalvovexWinGrid_AlbaranesFacturas.ModificableHabilitado = true;
            this.objZalvovexWinGrid_AlbaranesFacturas.ModificableVisible = false;
            this.objZalvovexWinGrid_AlbaranesFacturas.Name = "objZalvovexWinGrid_AlbaranesFacturas";
            this.objZalvovexWinGrid_AlbaranesFacturas.ZalvovexVisible = true;
            this.objZalvovexWinGrid_AlbaranesFacturas.Size = new System.Drawing.Size(833, 464);
            this.objZalvovexWinGrid_AlbaranesFacturas.SoloLectura = false;
            this.objZalvovexWinGrid_AlbaranesFacturas.TabIndex = 8;
            this.objZalvovexWinGrid_AlbaranesFacturas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_AlbaranesFacturas.DoubleClick += new System.EventHandler(this.objZalvovexWinGrid_AlbaranesFacturas_DoubleClick);
            // 
            // objZalvovexButton_AlbaranesNoFacturados
            // 
            this.objZalvovexButton_AlbaranesNoFacturados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_AlbaranesNoFacturados.Clave = false;
            this.objZalvovexButton_AlbaranesNoFacturados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_AlbaranesNoFacturados.Location = new System.Drawing.Point(683, 66);
            this.objZalvovexButton_AlbaranesNoFacturados.ModificableDiseño = true;
            this.objZalvovexButton_AlbaranesNoFacturados.ModificableHabilitado = true;
            this.objZalvovexButton_AlbaranesNoFacturados.ModificableVisible = true;
            this.objZalvovexButton_AlbaranesNoFacturados.Name = "objZalvovexButton_AlbaranesNoFacturados";
            this.objZalvovexButton_AlbaranesNoFacturados.ZalvovexVisible = true;
            this.objZalvovexButton_AlbaranesNoFacturados.Size = new System.Drawing.Size(156, 23);
            this.objZalvovexButton_AlbaranesNoFacturados.SoloLectura = false;
            this.objZalvovexButton_AlbaranesNoFacturados.TabIndex = 4;
            this.objZalvovexButton_AlbaranesNoFacturados.Text = "Aplicar filtro";
            this.objZalvovexButton_AlbaranesNoFacturados.Click += new System.EventHandler(this.objZalvovexButton_AlbaranesNoFacturados_Click);
            // 
            // objErrorProvider_HastaFechaAlbaran
            // 
            this.objErrorProvider_HastaFechaAlbaran.ContainerControl = this;
            // 
            // objErrorProvider_SerieFacturacion
            // 
            this.objErrorProvider_SerieFacturacion.ContainerControl = this;
            // 
            // objErrorProvider_FechaFactura
            // 
            this.objErrorProvider_FechaFactura.ContainerControl = this;
            // 
            // objZalvovexButton_AlbaranesNoFacturadosTodos
            // 
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Clave = false;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Location = new System.Drawing.Point(683, 15);
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.ModificableDiseño = true;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.ModificableHabilitado = true;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.ModificableVisible = true;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Name = "objZalvovexButton_AlbaranesNoFacturadosTodos";
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.ZalvovexVisible = true;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Size = new System.Drawing.Size(156, 33);
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.SoloLectura = false;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.TabIndex = 3;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Text = "Todos los albaranes no facturados";
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Click += new System.EventHandler(this.objZalvovexButton_AlbaranesNoFacturadosTodos_Click);
            // 
            // objZalvovexButton_ReImprimir
            // 
            this.objZalvovexButton_ReImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_ReImprimir.Clave = false;
            this.objZalvovexButton_ReImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_ReImprimir.Location = new System.Drawing.Point(683, 193);
            this.objZalvovexButton_ReImprimir.ModificableDiseño = true;
            this.objZalvovexButton_ReImprimir.ModificableHabilitado = true;
            this.objZalvovexButton_ReImprimir.ModificableVisible = true;
            this.objZalvovexButton_ReImprimir.Name = "objZalvovexButton_ReImprimir";
            this.objZalvovexButton_ReImprimir.ZalvovexVisible = true;
            this.objZalvovexButton_ReImprimir.Size = new System.Drawing.Size(156, 23);
            this.objZalvovexButton_ReImprimir.SoloLectura = false;
            this.objZalvovexButton_ReImprimir.TabIndex = 7;
            this.objZalvovexButton_ReImprimir.Text = "Reimprimir";
            this.objZalvovexButton_ReImprimir.Click += new System.EventHandler(this.objZalvovexButton_ReImprimir_Click);
            // 
            // objZalvovexButton_VistaPreviaFacturas
            // 
            this.objZalvovexButton_VistaPreviaFacturas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_VistaPreviaFacturas.Clave = false;
            this.objZalvovexButton_VistaPreviaFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_VistaPreviaFacturas.Location = new System.Drawing.Point(683, 109);
            this.objZalvovexButton_VistaPreviaFacturas.ModificableDiseño = true;
            this.objZalvovexButton_VistaPreviaFacturas.ModificableHabilitado = true;
            this.objZalvovexButton_VistaPreviaFacturas.ModificableVisible = true;
            this.objZalvovexButton_VistaPreviaFacturas.Name = "objZalvovexButton_VistaPreviaFacturas";
            this.objZalvovexButton_VistaPreviaFacturas.ZalvovexVisible = true;
            this.objZalvovexButton_VistaPreviaFacturas.Size = new System.Drawing.Size(156, 23);
            this.objZalvovexButton_VistaPreviaFacturas.SoloLectura = false;
            this.objZalvovexButton_VistaPreviaFacturas.TabIndex = 5;
            this.objZalvovexButton_VistaPreviaFacturas.Text = "Vista previa facturas";
            this.objZalvovexButton_VistaPreviaFacturas.Click += new System.EventHandler(this.objZalvovexButton_VistaPreviaFacturas_Click);
            // 
            // objErrorProvider_DesdeNumeroFactura
            // 
            this.objErrorProvider_DesdeNumeroFactura.ContainerControl = this;
            // 
            // objErrorProvider_HastaNumeroFactura
            // 
            this.objErrorProvider_HastaNumeroFactura.ContainerControl = this;
            // 
            // objErrorProvider_CodigoDelegacion
            // 
            this.objErrorProvider_CodigoDelegacion.ContainerControl = this;
            // 
            // objErrorProvider_CodigoCliente
            // 
            this.objErrorProvider_CodigoCliente.ContainerControl = this;
            // 
            // objErrorProvider_FormaPago
            // 
            this.objErrorProvider_FormaPago.ContainerControl = this;
            // 
            // objZalvovexLabel_ColorFactuado
            // 
            this.objZalvovexLabel_ColorFactuado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(73)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexLabel_ColorFactuado.Appearance = appearance1;
            this.objZalvovexLabel_ColorFactuado.Clave = false;
            this.objZalvovexLabel_ColorFactuado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_ColorFactuado.Location = new System.Drawing.Point(6, 691);
            this.objZalvovexLabel_ColorFactuado.ModificableDiseño = true;
            this.objZalvovexLabel_ColorFactuado.ModificableHabilitado = true;
            this.objZalvovexLabel_ColorFactuado.ModificableVisible = true;
            this.objZalvovexLabel_ColorFactuado.Name = "objZalvovexLabel_ColorFactuado";
            this.objZalvovexLabel_ColorFactuado.ZalvovexVisible = true;
            this.objZalvovexLabel_ColorFactuado.Size = new System.Drawing.Size(20, 15);
            this.objZalvovexLabel_ColorFactuado.SoloLectura = false;
            this.objZalvovexLabel_ColorFactuado.TabIndex = 9;
            // 
            // objZalvovexLabel_AlbaranFacturado
            // 
            this.objZalvovexLabel_AlbaranFacturado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabel_AlbaranFacturado.Clave = false;
            this.objZalvovexLabel_AlbaranFacturado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_AlbaranFacturado.Location = new System.Drawing.Point(29, 691);
            this.objZalvovexLabel_AlbaranFacturado.ModificableDiseño = true;
            this.objZalvovexLabel_AlbaranFacturado.ModificableHabilitado = true;
            this.objZalvovexLabel_AlbaranFacturado.ModificableVisible = true;
            this.objZalvovexLabel_AlbaranFacturado.Name = "objZalvovexLabel_AlbaranFacturado";
            this.objZalvovexLabel_AlbaranFacturado.ZalvovexVisible = true;
            this.objZalvovexLabel_AlbaranFacturado.Size = new System.Drawing.Size(95, 15);
            this.objZalvovexLabel_AlbaranFacturado.SoloLectura = false;
            this.objZalvovexLabel_AlbaranFacturado.TabIndex = 10;
            this.objZalvovexLabel_AlbaranFacturado.Text = "Albaran facturado";
            // 
            // objZalvovexLabel_ColorNoFacturado
            // 
            this.objZalvovexLabel_ColorNoFacturado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(245)))), ((int)(((byte)(192)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexLabel_ColorNoFacturado.Appearance = appearance2;
            this.objZalvovexLabel_ColorNoFacturado.Clave = false;
            this.objZalvovexLabel_ColorNoFacturado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_ColorNoFacturado.Location = new System.Drawing.Point(149, 691);
            this.objZalvovexLabel_ColorNoFacturado.ModificableDiseño = true;
            this.objZalvovexLabel_ColorNoFacturado.ModificableHabilitado = true;
            this.objZalvovexLabel_ColorNoFacturado.ModificableVisible = true;
            this.objZalvovexLabel_ColorNoFacturado.Name = "objZalvovexLabel_ColorNoFacturado";
            this.objZalvovexLabel_ColorNoFacturado.ZalvovexVisible = true;
            this.objZalvovexLabel_ColorNoFacturado.Size = new System.Drawing.Size(20, 15);
            this.objZalvovexLabel_ColorNoFacturado.SoloLectura = false;
            this.objZalvovexLabel_ColorNoFacturado.TabIndex = 11;
            // 
            // objshmLabel_AlbaranNoFacturado
            // 
            this.objshmLabel_AlbaranNoFacturado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.objshmLabel_AlbaranNoFacturado.Clave = false;
            this.objshmLabel_AlbaranNoFacturado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel_AlbaranNoFacturado.Location = new System.Drawing.Point(170, 691);
            this.objshmLabel_AlbaranNoFacturado.ModificableDiseño = true;
            this.objshmLabel_AlbaranNoFacturado.ModificableHabilitado = true;
            this.objshmLabel_AlbaranNoFacturado.ModificableVisible = true;
            this.objshmLabel_AlbaranNoFacturado.Name = "objshmLabel_AlbaranNoFacturado";
            this.objshmLabel_AlbaranNoFacturado.ZalvovexVisible = true;
            this.objshmLabel_AlbaranNoFacturado.Size = new System.Drawing.Size(109, 15);
            this.objshmLabel_AlbaranNoFacturado.SoloLectura = false;
            this.objshmLabel_AlbaranNoFacturado.TabIndex = 12;
            this.objshmLabel_AlbaranNoFacturado.Text = "Albaran no facturado";
            // 
            // objZalvovexOptionSetTipoAgrupacion
            // 
            this.objZalvovexOptionSetTipoAgrupacion.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexOptionSetTipoAgrupacion.Clave = false;
            this.objZalvovexOptionSetTipoAgrupacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexOptionSetTipoAgrupacion.ItemOrigin = new System.Drawing.Point(10, 10);
            valueListItem5.DataValue = "Consolidada";
            valueListItem5.DisplayText = "Consolidada";
            valueListItem6.DataValue = "Detallada";
            valueListItem6.DisplayText = "Detallada";
            this.objZalvovexOptionSetTipoAgrupacion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.objZalvovexOptionSetTipoAgrupacion.ItemSpacingHorizontal = 10;
            this.objZalvovexOptionSetTipoAgrupacion.ItemSpacingVertical = 10;
            this.objZalvovexOptionSetTipoAgrupacion.Location = new System.Drawing.Point(15, 151);
            this.objZalvovexOptionSetTipoAgrupacion.ModificableDiseño = true;
            this.objZalvovexOptionSetTipoAgrupacion.ModificableHabilitado = true;
            this.objZalvovexOptionSetTipoAgrupacion.ModificableVisible = true;
            this.objZalvovexOptionSetTipoAgrupacion.Name = "objZalvovexOptionSetTipoAgrupacion";
            this.objZalvovexOptionSetTipoAgrupacion.ZalvovexVisible = true;
            this.objZalvovexOptionSetTipoAgrupacion.Size = new System.Drawing.Size(101, 67);
            this.objZalvovexOptionSetTipoAgrupacion.SoloLectura = false;
            this.objZalvovexOptionSetTipoAgrupacion.TabIndex = 13;
            // 
            // FormFacturacionDeVenta
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(846, 711);
            this.Controls.Add(this.objZalvovexOptionSetTipoAgrupacion);
            this.Controls.Add(this.objshmLabel_AlbaranNoFacturado);
            this.Controls.Add(this.objZalvovexLabel_ColorNoFacturado);
            this.Controls.Add(this.objZalvovexLabel_AlbaranFacturado);
            this.Controls.Add(this.objZalvovexLabel_ColorFactuado);
            this.Controls.Add(this.objZalvovexButton_VistaPreviaFacturas);
            this.Controls.Add(this.objZalvovexButton_ReImprimir);
            this.Controls.Add(this.objZalvovexButton_AlbaranesNoFacturadosTodos);
            this.Controls.Add(this.objZalvovexButton_AlbaranesNoFacturados);
            this.Controls.Add(this.zalvovexPanel1);
            this.Controls.Add(this.objZalvovexOptionSet_TipoFacturacion);
            this.Controls.Add(this.objZalvovexLabel_TipoFacturacion);
            this.Controls.Add(this.objZalvovexButton_Facturar);
            this.Controls.Add(this.objZalvovexWinGrid_AlbaranesFacturas);
            this.Name = "FormFacturacionDeVenta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Facturación de venta";
            this.Closed += new System.EventHandler(this.FormFacturacionDeVenta_Closed);
            this.Load += new System.EventHandler(this.FormFacturacionDeVenta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet_TipoFacturacion)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionDelegacionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoDelegacionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_HastaNumeroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DesdeNumeroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_SerieFacturacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_HastaFechaAlbaran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_DesdeFechaAlbaran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AlbaranesFacturas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_HastaFechaAlbaran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_SerieFacturacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_FechaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_DesdeNumeroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_HastaNumeroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_CodigoDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_CodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider_FormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoAgrupacion)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

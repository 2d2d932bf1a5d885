namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores.Reportes
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    
    public partial class CuadroComparativoProveedor : ActiveReport3
    {
        /// <summary>
        /// Control names don't match their fields: textBoxUnidades binds codArticulos, and
        /// textBoxPrecio binds Unidades.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CuadroComparativoProveedor));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.labelTitulo = new DataDynamics.ActiveReports.Label();
			this.textBoxNombreObra = new DataDynamics.ActiveReports.TextBox();
			this.textBoxCodObra = new DataDynamics.ActiveReports.TextBox();
			this.labelObra = new DataDynamics.ActiveReports.Label();
			this.labelFecha = new DataDynamics.ActiveReports.Label();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBoxOrden = new DataDynamics.ActiveReports.TextBox();
			this.textBoxUnidades = new DataDynamics.ActiveReports.TextBox();
			this.textBoxConcepto = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPrecio = new DataDynamics.ActiveReports.TextBox();
			this.textBoxImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBoxImporteEmp1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPrecioEmp1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDtoEmp1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxImporteEmp2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPrecioEmp2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDtoEmp2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxImporteEmp3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPrecioEmp3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDtoEmp3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxImporteEmp4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPrecioEmp4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDtoEmp4 = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.textBoxPopuestEmp1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPropuestEmp2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPropuestEmp3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPropuestEmp4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxProveedores = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFormaPago1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFormaPago2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFormaPago3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFormaPago4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxRetencion1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxRetencion2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxRetencion3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxRetencion4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxAval1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxAval2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxAval3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxAval4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.labelPagina = new DataDynamics.ActiveReports.Label();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.labelSProyecto = new DataDynamics.ActiveReports.Label();
			this.labelOrden = new DataDynamics.ActiveReports.Label();
			this.labelUnidades = new DataDynamics.ActiveReports.Label();
			this.labelConcepto = new DataDynamics.ActiveReports.Label();
			this.labelProveedores = new DataDynamics.ActiveReports.Label();
			this.labelSECPrecio = new DataDynamics.ActiveReports.Label();
            this.labelSEEImporte = new DataDynamics.ActiveReports.Label();
			this.labelEmpresa1 = new DataDynamics.ActiveReports.Label();
			this.labelTel1 = new DataDynamics.ActiveReports.Label();
			this.labelContacto1 = new DataDynamics.ActiveReports.Label();
			this.labelFax1 = new DataDynamics.ActiveReports.Label();
			this.textBoxTelefono1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFax = new DataDynamics.ActiveReports.TextBox();
			this.textBoxContacto1 = new DataDynamics.ActiveReports.TextBox();
			this.labelImporteEmp1 = new DataDynamics.ActiveReports.Label();
			this.labelPrecioEmp1 = new DataDynamics.ActiveReports.Label();
			this.labelDtoEmp1 = new DataDynamics.ActiveReports.Label();
			this.labelEmpresa2 = new DataDynamics.ActiveReports.Label();
			this.labelTelefono2 = new DataDynamics.ActiveReports.Label();
			this.labelContacto2 = new DataDynamics.ActiveReports.Label();
			this.labelFax2 = new DataDynamics.ActiveReports.Label();
			this.textBoxEmpresa2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTelefono2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFax2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxContacto2 = new DataDynamics.ActiveReports.TextBox();
			this.labelImporteEmp2 = new DataDynamics.ActiveReports.Label();
			this.labelPrecioEmp2 = new DataDynamics.ActiveReports.Label();
			this.labelDtoEmp2 = new DataDynamics.ActiveReports.Label();
			this.labelTelefono3 = new DataDynamics.ActiveReports.Label();
			this.labelContacto3 = new DataDynamics.ActiveReports.Label();
			this.labelFax3 = new DataDynamics.ActiveReports.Label();
			this.textBoxTelefono3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFax3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxContacto3 = new DataDynamics.ActiveReports.TextBox();
			this.labelImporteEmp3 = new DataDynamics.ActiveReports.Label();
            this.labelPrecioEmp3 = new DataDynamics.ActiveReports.Label();
			this.labelDtpEmp3 = new DataDynamics.ActiveReports.Label();
			this.labelEmpresa3 = new DataDynamics.ActiveReports.Label();
			this.textBoxEmpresa3 = new DataDynamics.ActiveReports.TextBox();
			this.labelEmpresa4 = new DataDynamics.ActiveReports.Label();
			this.labelContacto = new DataDynamics.ActiveReports.Label();
			this.labelFax4 = new DataDynamics.ActiveReports.Label();
			this.textBoxTelefono4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFax4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxContacto4 = new DataDynamics.ActiveReports.TextBox();
			this.labelImporte4 = new DataDynamics.ActiveReports.Label();
			this.labelPrecioEmp4 = new DataDynamics.ActiveReports.Label();
			this.labelDtpEmp4 = new DataDynamics.ActiveReports.Label();
			this.labelTelefono4 = new DataDynamics.ActiveReports.Label();
			this.textBoxEmpresa4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxEmpresa1 = new DataDynamics.ActiveReports.TextBox();
			this.shape3 = new DataDynamics.ActiveReports.Shape();
			this.shape5 = new DataDynamics.ActiveReports.Shape();
			this.shape2 = new DataDynamics.ActiveReports.Shape();
			this.shape4 = new DataDynamics.ActiveReports.Shape();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.labelIntereses = new DataDynamics.ActiveReports.Label();
			this.labelRetencion = new DataDynamics.ActiveReports.Label();
			this.labelAval = new DataDynamics.ActiveReports.Label();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.textBoxSumImporteEmp4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSumImporteEmp3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSumImporteEmp2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSumImporteEmp1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSumaImporteSEE = new DataDynamics.ActiveReports.TextBox();
			this.labelSumas = new DataDynamics.ActiveReports.Label();
			this.textBoxIntereses1 = new DataDynamics.ActiveReports.TextBox();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.textBoxIntereses2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxIntereses3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxIntereses4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxValRetencion1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxValRetencion2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxValRetencion3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxValRetencion4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxValAval1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxValAval4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxValAval3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxValAval2 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotalP1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotalP4 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotalP3 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotalP2 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.labelTitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxNombreObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCodObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxOrden)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxUnidades)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPrecio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxImporteEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPrecioEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDtoEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxImporteEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPrecioEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDtoEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxImporteEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPrecioEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDtoEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxImporteEmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPrecioEmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDtoEmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPopuestEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPropuestEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPropuestEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPropuestEmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxProveedores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFormaPago1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFormaPago2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFormaPago3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFormaPago4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxRetencion1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxRetencion2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxRetencion3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxRetencion4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxAval1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxAval2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxAval3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxAval4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPagina)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelSProyecto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelOrden)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelUnidades)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelProveedores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelSECPrecio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelSEEImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelEmpresa1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelContacto1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFax1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTelefono1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxContacto1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelImporteEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPrecioEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDtoEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelEmpresa2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTelefono2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelContacto2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFax2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEmpresa2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTelefono2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFax2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxContacto2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelImporteEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPrecioEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDtoEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTelefono3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelContacto3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFax3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTelefono3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFax3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxContacto3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelImporteEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPrecioEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDtpEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelEmpresa3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEmpresa3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelEmpresa4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelContacto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFax4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTelefono4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFax4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxContacto4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelImporte4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPrecioEmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDtpEmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTelefono4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEmpresa4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEmpresa1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelIntereses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelRetencion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumImporteEmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumImporteEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumImporteEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumImporteEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumaImporteSEE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelSumas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxIntereses1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxIntereses2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxIntereses3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxIntereses4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxValRetencion1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxValRetencion2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxValRetencion3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxValRetencion4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxValAval1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxValAval4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxValAval3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxValAval2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotalP1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotalP4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotalP3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotalP2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.labelTitulo,
            this.textBoxNombreObra,
            this.textBoxCodObra,
            this.labelObra,
            this.labelFecha});
			this.pageHeader.Height = 0.6458333F;
			this.pageHeader.Name = "pageHeader";
			this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
			// 
			// labelTitulo
			// 
			this.labelTitulo.Border.BottomColor = System.Drawing.Color.Black;
			this.labelTitulo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTitulo.Border.LeftColor = System.Drawing.Color.Black;
			this.labelTitulo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTitulo.Border.RightColor = System.Drawing.Color.Black;
			this.labelTitulo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTitulo.Border.TopColor = System.Drawing.Color.Black;
			this.labelTitulo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTitulo.Height = 0.25F;
			this.labelTitulo.HyperLink = null;
			this.labelTitulo.Left = 3.75F;
			this.labelTitulo.Name = "labelTitulo";
			this.labelTitulo.Style = "font-weight: bold; font-size: 16pt; ";
			this.labelTitulo.Text = "Cuadro Comparativo de Precios";
			this.labelTitulo.Top = 0F;
			this.labelTitulo.Width = 3.875F;
			// 
			// textBoxNombreObra
			// 
			this.textBoxNombreObra.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxNombreObra.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxNombreObra.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxNombreObra.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxNombreObra.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxNombreObra.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxNombreObra.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxNombreObra.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxNombreObra.DataField = "nombreObra";
			this.textBoxNombreObra.Height = 0.1875F;
			this.textBoxNombreObra.Left = 2F;
			this.textBoxNombreObra.Name = "textBoxNombreObra";
			this.textBoxNombreObra.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Microsoft Sans Serif; ";
			this.textBoxNombreObra.Text = "NombreObra";
			this.textBoxNombreObra.Top = 0.4375F;
			this.textBoxNombreObra.Width = 2.0625F;
			// 
			// textBoxCodObra
			// 
			this.textBoxCodObra.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxCodObra.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodObra.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxCodObra.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodObra.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxCodObra.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodObra.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxCodObra.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodObra.DataField = "codObra";
			this.textBoxCodObra.Height = 0.1875F;
			this.textBoxCodObra.Left = 1.3125F;
			this.textBoxCodObra.Name = "textBoxCodObra";
			this.textBoxCodObra.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Microsoft Sans Serif; ";
			this.textBoxCodObra.Text = "CodObra";
			this.textBoxCodObra.Top = 0.4375F;
			this.textBoxCodObra.Width = 0.6875F;
			// 
			// labelObra
			// 
			this.labelObra.Border.BottomColor = System.Drawing.Color.Black;
			this.labelObra.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelObra.Border.LeftColor = System.Drawing.Color.Black;
			this.labelObra.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelObra.Border.RightColor = System.Drawing.Color.Black;
			this.labelObra.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelObra.Border.TopColor = System.Drawing.Color.Black;
			this.labelObra.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelObra.Height = 0.1875F;
			this.labelObra.HyperLink = null;
			this.labelObra.Left = 0.875F;
			this.labelObra.Name = "labelObra";
			this.labelObra.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; font-family: Microsoft Sans" +
    " Serif; ";
			this.labelObra.Text = "Obra:";
			this.labelObra.Top = 0.4375F;
			this.labelObra.Width = 0.4375F;
			// 
			// labelFecha
			// 
			this.labelFecha.Border.BottomColor = System.Drawing.Color.Black;
			this.labelFecha.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFecha.Border.LeftColor = System.Drawing.Color.Black;
			this.labelFecha.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFecha.Border.RightColor = System.Drawing.Color.Black;
			this.labelFecha.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFecha.Border.TopColor = System.Drawing.Color.Black;
			this.labelFecha.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFecha.Height = 0.1875F;
			this.labelFecha.HyperLink = null;
			this.labelFecha.Left = 10F;
			this.labelFecha.Name = "labelFecha";
			this.labelFecha.Style = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 8.25pt; font-" +
    "family: Microsoft Sans Serif; ";
			this.labelFecha.Text = "Fecha";
			this.labelFecha.Top = 0.0625F;
			this.labelFecha.Width = 0.75F;
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBoxOrden,
            this.textBoxUnidades,
            this.textBoxConcepto,
            this.textBoxPrecio,
            this.textBoxImporte,
            this.textBoxImporteEmp1,
            this.textBoxPrecioEmp1,
            this.textBoxDtoEmp1,
            this.textBoxImporteEmp2,
            this.textBoxPrecioEmp2,
            this.textBoxDtoEmp2,
            this.textBoxImporteEmp3,
            this.textBoxPrecioEmp3,
            this.textBoxDtoEmp3,
            this.textBoxImporteEmp4,
            this.textBoxPrecioEmp4,
            this.textBoxDtoEmp4,
            this.line1,
            this.textBoxPopuestEmp1,
            this.textBoxPropuestEmp2,
            this.textBoxPropuestEmp3,
            this.textBoxPropuestEmp4,
            this.textBoxProveedores,
            this.textBoxFormaPago1,
            this.textBoxFormaPago2,
            this.textBoxFormaPago3,
            this.textBoxFormaPago4,
            this.textBoxRetencion1,
            this.textBoxRetencion2,
            this.textBoxRetencion3,
            this.textBoxRetencion4,
            this.textBoxAval1,
            this.textBoxAval2,
            this.textBoxAval3,
            this.textBoxAval4,
            this.textBox1,
            this.textBox2,
            this.textBox3});
			this.detail.Height = 0.3645833F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
			// 
			// textBoxOrden
			// 
			this.textBoxOrden.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxOrden.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxOrden.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxOrden.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxOrden.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxOrden.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxOrden.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxOrden.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxOrden.DataField = "TipArt";
			this.textBoxOrden.Height = 0.125F;
			this.textBoxOrden.Left = 0F;
			this.textBoxOrden.Name = "textBoxOrden";
			this.textBoxOrden.Style = "text-align: center; font-size: 7pt; ";
			this.textBoxOrden.Text = "A";
			this.textBoxOrden.Top = 0.1875F;
			this.textBoxOrden.Width = 0.25F;
			// 
			// textBoxUnidades
			// 
			this.textBoxUnidades.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxUnidades.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxUnidades.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxUnidades.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxUnidades.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxUnidades.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxUnidades.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxUnidades.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxUnidades.DataField = "codArticulos";
			this.textBoxUnidades.Height = 0.125F;
			this.textBoxUnidades.Left = 0.25F;
			this.textBoxUnidades.Name = "textBoxUnidades";
			this.textBoxUnidades.OutputFormat = resources.GetString("textBoxUnidades.OutputFormat");
			this.textBoxUnidades.Style = "text-align: left; font-size: 7pt; ";
			this.textBoxUnidades.Text = "Codigo";
			this.textBoxUnidades.Top = 0.1875F;
			this.textBoxUnidades.Width = 0.6875F;
			// 
			// textBoxConcepto
			// 
			this.textBoxConcepto.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxConcepto.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxConcepto.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxConcepto.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxConcepto.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxConcepto.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxConcepto.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxConcepto.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxConcepto.DataField = "conceptoArt";
			this.textBoxConcepto.Height = 0.125F;
			this.textBoxConcepto.Left = 0.9375F;
			this.textBoxConcepto.Name = "textBoxConcepto";
			this.textBoxConcepto.Style = "font-size: 7pt; ";
			this.textBoxConcepto.Text = "Descripcion";
			this.textBoxConcepto.Top = 0.1875F;
			this.textBoxConcepto.Width = 1.25F;
			// 
			// textBoxPrecio
			// 
			this.textBoxPrecio.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPrecio.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecio.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPrecio.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecio.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPrecio.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecio.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPrecio.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecio.DataField = "Unidades";
			this.textBoxPrecio.Height = 0.125F;
			this.textBoxPrecio.Left = 2.1875F;
			this.textBoxPrecio.Name = "textBoxPrecio";
			this.textBoxPrecio.OutputFormat = resources.GetString("textBoxPrecio.OutputFormat");
			this.textBoxPrecio.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxPrecio.Text = "Cantidad";
			this.textBoxPrecio.Top = 0.1875F;
			this.textBoxPrecio.Width = 0.625F;
			// 
			// textBoxImporte
			// 
			this.textBoxImporte.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxImporte.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporte.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxImporte.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporte.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxImporte.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporte.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxImporte.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporte.DataField = "Importe";
			this.textBoxImporte.Height = 0.125F;
			this.textBoxImporte.Left = 2.8125F;
			this.textBoxImporte.Name = "textBoxImporte";
			this.textBoxImporte.OutputFormat = resources.GetString("textBoxImporte.OutputFormat");
			this.textBoxImporte.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxImporte.Text = "Importe";
			this.textBoxImporte.Top = 0.1875F;
			this.textBoxImporte.Width = 0.6875F;
			// 
			// textBoxImporteEmp1
			// 
			this.textBoxImporteEmp1.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp1.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp1.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp1.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp1.DataField = "ImporteEmp1";
			this.textBoxImporteEmp1.Height = 0.125F;
			this.textBoxImporteEmp1.Left = 4.625F;
			this.textBoxImporteEmp1.Name = "textBoxImporteEmp1";
			this.textBoxImporteEmp1.OutputFormat = resources.GetString("textBoxImporteEmp1.OutputFormat");
			this.textBoxImporteEmp1.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxImporteEmp1.Text = "Importe";
			this.textBoxImporteEmp1.Top = 0.1875F;
			this.textBoxImporteEmp1.Width = 0.75F;
			// 
			// textBoxPrecioEmp1
			// 
			this.textBoxPrecioEmp1.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp1.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp1.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp1.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp1.DataField = "PrecioEmp1";
			this.textBoxPrecioEmp1.Height = 0.125F;
			this.textBoxPrecioEmp1.Left = 3.5F;
			this.textBoxPrecioEmp1.Name = "textBoxPrecioEmp1";
			this.textBoxPrecioEmp1.OutputFormat = resources.GetString("textBoxPrecioEmp1.OutputFormat");
			this.textBoxPrecioEmp1.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxPrecioEmp1.Text = "Precio";
			this.textBoxPrecioEmp1.Top = 0.1875F;
			this.textBoxPrecioEmp1.Width = 0.75F;
			// 
			// textBoxDtoEmp1
			// 
			this.textBoxDtoEmp1.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp1.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp1.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp1.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp1.DataField = "DtoEmp1";
			this.textBoxDtoEmp1.Height = 0.125F;
			this.textBoxDtoEmp1.Left = 4.25F;
			this.textBoxDtoEmp1.Name = "textBoxDtoEmp1";
			this.textBoxDtoEmp1.OutputFormat = resources.GetString("textBoxDtoEmp1.OutputFormat");
			this.textBoxDtoEmp1.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxDtoEmp1.Text = "Dto";
			this.textBoxDtoEmp1.Top = 0.1875F;
			this.textBoxDtoEmp1.Width = 0.375F;
			// 
			// textBoxImporteEmp2
			// 
			this.textBoxImporteEmp2.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp2.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp2.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp2.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp2.DataField = "ImporteEmp2";
			this.textBoxImporteEmp2.Height = 0.125F;
			this.textBoxImporteEmp2.Left = 6.5F;
			this.textBoxImporteEmp2.Name = "textBoxImporteEmp2";
			this.textBoxImporteEmp2.OutputFormat = resources.GetString("textBoxImporteEmp2.OutputFormat");
			this.textBoxImporteEmp2.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxImporteEmp2.Text = "Importe";
			this.textBoxImporteEmp2.Top = 0.1875F;
			this.textBoxImporteEmp2.Width = 0.75F;
			// 
			// textBoxPrecioEmp2
			// 
			this.textBoxPrecioEmp2.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp2.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp2.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp2.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp2.DataField = "PrecioEmp2";
			this.textBoxPrecioEmp2.Height = 0.125F;
			this.textBoxPrecioEmp2.Left = 5.375F;
			this.textBoxPrecioEmp2.Name = "textBoxPrecioEmp2";
			this.textBoxPrecioEmp2.OutputFormat = resources.GetString("textBoxPrecioEmp2.OutputFormat");
			this.textBoxPrecioEmp2.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxPrecioEmp2.Text = "Precio";
			this.textBoxPrecioEmp2.Top = 0.1875F;
			this.textBoxPrecioEmp2.Width = 0.75F;
			// 
			// textBoxDtoEmp2
			// 
			this.textBoxDtoEmp2.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp2.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp2.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp2.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp2.DataField = "DtoEmp2";
			this.textBoxDtoEmp2.Height = 0.125F;
			this.textBoxDtoEmp2.Left = 6.125F;
			this.textBoxDtoEmp2.Name = "textBoxDtoEmp2";
			this.textBoxDtoEmp2.OutputFormat = resources.GetString("textBoxDtoEmp2.OutputFormat");
			this.textBoxDtoEmp2.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxDtoEmp2.Text = "Dto";
			this.textBoxDtoEmp2.Top = 0.1875F;
			this.textBoxDtoEmp2.Width = 0.375F;
			// 
			// textBoxImporteEmp3
			// 
			this.textBoxImporteEmp3.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp3.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp3.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp3.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp3.DataField = "ImporteEmp3";
			this.textBoxImporteEmp3.Height = 0.125F;
			this.textBoxImporteEmp3.Left = 8.375F;
			this.textBoxImporteEmp3.Name = "textBoxImporteEmp3";
			this.textBoxImporteEmp3.OutputFormat = resources.GetString("textBoxImporteEmp3.OutputFormat");
			this.textBoxImporteEmp3.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxImporteEmp3.Text = "Importe";
			this.textBoxImporteEmp3.Top = 0.1875F;
			this.textBoxImporteEmp3.Width = 0.75F;
			// 
			// textBoxPrecioEmp3
			// 
			this.textBoxPrecioEmp3.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp3.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp3.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp3.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp3.DataField = "PrecioEmp3";
			this.textBoxPrecioEmp3.Height = 0.125F;
			this.textBoxPrecioEmp3.Left = 7.25F;
			this.textBoxPrecioEmp3.Name = "textBoxPrecioEmp3";
			this.textBoxPrecioEmp3.OutputFormat = resources.GetString("textBoxPrecioEmp3.OutputFormat");
			this.textBoxPrecioEmp3.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxPrecioEmp3.Text = "Precio";
			this.textBoxPrecioEmp3.Top = 0.1875F;
			this.textBoxPrecioEmp3.Width = 0.75F;
			// 
			// textBoxDtoEmp3
			// 
			this.textBoxDtoEmp3.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp3.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp3.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp3.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp3.DataField = "DtoEmp3";
			this.textBoxDtoEmp3.Height = 0.125F;
			this.textBoxDtoEmp3.Left = 8F;
			this.textBoxDtoEmp3.Name = "textBoxDtoEmp3";
			this.textBoxDtoEmp3.OutputFormat = resources.GetString("textBoxDtoEmp3.OutputFormat");
			this.textBoxDtoEmp3.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxDtoEmp3.Text = "Dto";
			this.textBoxDtoEmp3.Top = 0.1875F;
			this.textBoxDtoEmp3.Width = 0.375F;
			// 
			// textBoxImporteEmp4
			// 
			this.textBoxImporteEmp4.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp4.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp4.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp4.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxImporteEmp4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxImporteEmp4.DataField = "ImporteEmp4";
			this.textBoxImporteEmp4.Height = 0.125F;
			this.textBoxImporteEmp4.Left = 10.25F;
			this.textBoxImporteEmp4.Name = "textBoxImporteEmp4";
			this.textBoxImporteEmp4.OutputFormat = resources.GetString("textBoxImporteEmp4.OutputFormat");
			this.textBoxImporteEmp4.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxImporteEmp4.Text = "Importe";
			this.textBoxImporteEmp4.Top = 0.1875F;
			this.textBoxImporteEmp4.Width = 0.75F;
			// 
			// textBoxPrecioEmp4
			// 
			this.textBoxPrecioEmp4.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp4.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp4.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp4.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPrecioEmp4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPrecioEmp4.DataField = "PrecioEmp4";
			this.textBoxPrecioEmp4.Height = 0.125F;
			this.textBoxPrecioEmp4.Left = 9.125F;
			this.textBoxPrecioEmp4.Name = "textBoxPrecioEmp4";
			this.textBoxPrecioEmp4.OutputFormat = resources.GetString("textBoxPrecioEmp4.OutputFormat");
			this.textBoxPrecioEmp4.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxPrecioEmp4.Text = "Precio";
			this.textBoxPrecioEmp4.Top = 0.1875F;
			this.textBoxPrecioEmp4.Width = 0.75F;
			// 
			// textBoxDtoEmp4
			// 
			this.textBoxDtoEmp4.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp4.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp4.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
        }
    }
}

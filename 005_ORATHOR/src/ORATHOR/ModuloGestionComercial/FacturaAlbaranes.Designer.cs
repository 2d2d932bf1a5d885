#pragma warning disable 1591

namespace ORATHOR.ModuloGestionComercial {
    partial class FacturaAlbaranes {
        #region ActiveReport Designer generated code
		#region INIT_REPORT
		public void InitializeComponent()
        {
            this.Detail = new DataDynamics.ActiveReports.Detail();
            this.PageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.PageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.objTextBoxFormaPagoValor = new DataDynamics.ActiveReports.TextBox();
            this.objShapeFormaPagoFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objShapeFormaPagoFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objShapeDirObraFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objShapeDirObraFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objLabelDirObraCabecera = new DataDynamics.ActiveReports.Label();
            this.objShapeDirFiscalFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.Shape4 = new DataDynamics.ActiveReports.Shape();
            this.objTextBoxDirFiscalNombre = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDirFiscalDireccion = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDirFiscalCodPostal = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDirFiscalPoblacion = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDirFiscalProvincia = new DataDynamics.ActiveReports.TextBox();
            this.objLabelDirFiscalDNICabecera = new DataDynamics.ActiveReports.Label();
            this.objTextBoxDirFiscalDNIValor = new DataDynamics.ActiveReports.TextBox();
            this.objLabelDescArt = new DataDynamics.ActiveReports.Label();
            this.objLabelDto = new DataDynamics.ActiveReports.Label();
            this.objLabelUnidades = new DataDynamics.ActiveReports.Label();
            this.objLabelPrecUnitario = new DataDynamics.ActiveReports.Label();
            this.objLabelImp = new DataDynamics.ActiveReports.Label();
            this.objShapeClienteFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objTextBoxClienteValor = new DataDynamics.ActiveReports.TextBox();
            this.objShapeClienteFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objShapeNumFacturaFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objTextBoxNumFacturaValor = new DataDynamics.ActiveReports.TextBox();
            this.objShapeNumFacturaFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objShapeFechaFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objTextBoxFechaValor = new DataDynamics.ActiveReports.TextBox();
            this.objShapeFechaFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objShapeNumPaginaFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objTextBoxNumPaginaValor = new DataDynamics.ActiveReports.TextBox();
            this.objShapeNumPaginaFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objShapeDirFiscalFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objLabelDirFiscalCabecera = new DataDynamics.ActiveReports.Label();
            this.objTextBoxDirObraNombre = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDirObraDireccion = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDirObraCodPostal = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDirObraPoblacion = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDirObraProvincia = new DataDynamics.ActiveReports.TextBox();
            this.objLabelCodAlbaran = new DataDynamics.ActiveReports.Label();
            this.objTextBoxNumPaginaTotalValor = new DataDynamics.ActiveReports.TextBox();
            this.objLabelCodArt = new DataDynamics.ActiveReports.Label();
            this.objLabelClienteCabecera = new DataDynamics.ActiveReports.Label();
            this.objLabelNumFacturaCabecera = new DataDynamics.ActiveReports.Label();
            this.objLabelFechaCabecera = new DataDynamics.ActiveReports.Label();
            this.objLabelNumPaginaCabecera = new DataDynamics.ActiveReports.Label();
            this.objLabelFormaPagoCabecera = new DataDynamics.ActiveReports.Label();
            this.objTextBoxImporte = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxPrecUnit = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxUnid = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDto = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDescArt = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCodArt = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCodAlbaran = new DataDynamics.ActiveReports.TextBox();
            this.objLineIzqDescuento = new DataDynamics.ActiveReports.Line();
            this.objLineIzqDescripcionArticulo = new DataDynamics.ActiveReports.Line();
            this.objLineDchaImporte = new DataDynamics.ActiveReports.Line();
            this.objLineIzqAlbaran = new DataDynamics.ActiveReports.Line();
            this.objLineIzqPrecioUnitario = new DataDynamics.ActiveReports.Line();
            this.objLineIzqUnidades = new DataDynamics.ActiveReports.Line();
            this.objLineIzqCodigoArticulo = new DataDynamics.ActiveReports.Line();
            this.objLineHorizontal = new DataDynamics.ActiveReports.Line();
            this.objLineIzqImporte = new DataDynamics.ActiveReports.Line();
            this.Shape3 = new DataDynamics.ActiveReports.Shape();
            this.objTextBoxD2Nro1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Importe2 = new DataDynamics.ActiveReports.TextBox();
            this.objShapeTotalIVAFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objShapeTotalFactFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objShapeTotalFactFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objLabelTotalFactCabecera = new DataDynamics.ActiveReports.Label();
            this.Shape1 = new DataDynamics.ActiveReports.Shape();
            this.Shape2 = new DataDynamics.ActiveReports.Shape();
            this.objShapeDesgloseIVA = new DataDynamics.ActiveReports.Shape();
            this.objLabelD1Nro = new DataDynamics.ActiveReports.Label();
            this.objLabelD1Vto = new DataDynamics.ActiveReports.Label();
            this.objLabelD1Importe = new DataDynamics.ActiveReports.Label();
            this.objLabelD2Nro = new DataDynamics.ActiveReports.Label();
            this.objLabelD2Vto = new DataDynamics.ActiveReports.Label();
            this.objLabelD2Importe = new DataDynamics.ActiveReports.Label();
            this.objLabelIRI = new DataDynamics.ActiveReports.Label();
            this.objLabelDR = new DataDynamics.ActiveReports.Label();
            this.objLabelDIVA = new DataDynamics.ActiveReports.Label();
            this.objLabelDBI = new DataDynamics.ActiveReports.Label();
            this.objLabelVIVA = new DataDynamics.ActiveReports.Label();
            this.objShapeInformeFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objShapeImporteFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objLabelOtrosVenc = new DataDynamics.ActiveReports.Label();
            this.objLabelImporteCabecera = new DataDynamics.ActiveReports.Label();
            this.objShapeDtoFinancieroFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objShapeDtoFinancieroFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objLabelDtoFinancieroCabecera = new DataDynamics.ActiveReports.Label();
            this.objShapeTotalIVAFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objLabelTotalIVACabecera = new DataDynamics.ActiveReports.Label();
            this.objShapeBaseImpFondoBlanco = new DataDynamics.ActiveReports.Shape();
            this.objShapeBaseImpFondoAzul = new DataDynamics.ActiveReports.Shape();
            this.objLabelBaseImpCabecera = new DataDynamics.ActiveReports.Label();
            this.Line12 = new DataDynamics.ActiveReports.Line();
            this.Line13 = new DataDynamics.ActiveReports.Line();
            this.Line14 = new DataDynamics.ActiveReports.Line();
            this.Line15 = new DataDynamics.ActiveReports.Line();
            this.Line16 = new DataDynamics.ActiveReports.Line();
            this.Line17 = new DataDynamics.ActiveReports.Line();
            this.Line18 = new DataDynamics.ActiveReports.Line();
            this.Line19 = new DataDynamics.ActiveReports.Line();
            this.Line20 = new DataDynamics.ActiveReports.Line();
            this.objTextBoxD2Importe1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD2Importe2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Importe1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Importe3 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD2Vto1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD2Vto2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Vto1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Vto2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Vto3 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Nro1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Nro2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD1Nro3 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxD2Nro2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxIRI1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxIRI2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxIRI3 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDR1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDR2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDR3 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxVIVA1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxVIVA2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxVIVA3 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDBI1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDBI2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDBI3 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDIVA1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDIVA2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDIVA3 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxTotalFactValor = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxTotalIVAValor = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxBaseImpValor = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDtoFinancieroValor = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxInformeValor = new DataDynamics.ActiveReports.TextBox();
            this.objLineDesglose1 = new DataDynamics.ActiveReports.Line();
            this.objLineDesglose2 = new DataDynamics.ActiveReports.Line();
            this.objLineVenc1 = new DataDynamics.ActiveReports.Line();
            this.Line23 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFormaPagoValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDirObraCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirFiscalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirFiscalDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirFiscalCodPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirFiscalPoblacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirFiscalProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDirFiscalDNICabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirFiscalDNIValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDescArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelUnidades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelPrecUnitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelImp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxClienteValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNumFacturaValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFechaValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNumPaginaValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDirFiscalCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirObraNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirObraDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirObraCodPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirObraPoblacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDirObraProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCodAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNumPaginaTotalValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCodArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelClienteCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumFacturaCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFechaCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumPaginaCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFormaPagoCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxPrecUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxUnid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDescArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCodArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCodAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD2Nro1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Importe2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTotalFactCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelD1Nro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelD1Vto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelD1Importe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelD2Nro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelD2Vto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelD2Importe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelIRI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDBI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelVIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelOtrosVenc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelImporteCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDtoFinancieroCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTotalIVACabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelBaseImpCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD2Importe1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD2Importe2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Importe1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Importe3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD2Vto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD2Vto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Vto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Vto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Vto3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Nro1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Nro2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD1Nro3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxD2Nro2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxIRI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxIRI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxIRI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDR3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxVIVA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxVIVA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxVIVA3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDBI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDBI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDBI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDIVA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDIVA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDIVA3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxTotalFactValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxTotalIVAValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxBaseImpValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDtoFinancieroValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxInformeValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.objTextBoxImporte,
            this.objTextBoxPrecUnit,
            this.objTextBoxUnid,
            this.objTextBoxDto,
            this.objTextBoxDescArt,
            this.objTextBoxCodArt,
            this.objTextBoxCodAlbaran,
            this.objLineIzqDescuento,
            this.objLineIzqDescripcionArticulo,
            this.objLineDchaImporte,
            this.objLineIzqAlbaran,
            this.objLineIzqPrecioUnitario,
            this.objLineIzqUnidades,
            this.objLineIzqCodigoArticulo,
            this.objLineHorizontal,
            this.objLineIzqImporte});
            this.Detail.Height = 0.16875F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.objTextBoxFormaPagoValor,
            this.objShapeFormaPagoFondoBlanco,
            this.objShapeFormaPagoFondoAzul,
            this.objShapeDirObraFondoBlanco,
            this.objShapeDirObraFondoAzul,
            this.objLabelDirObraCabecera,
            this.objShapeDirFiscalFondoBlanco,
            this.Shape4,
            this.objTextBoxDirFiscalNombre,
            this.objTextBoxDirFiscalDireccion,
            this.objTextBoxDirFiscalCodPostal,
            this.objTextBoxDirFiscalPoblacion,
            this.objTextBoxDirFiscalProvincia,
            this.objLabelDirFiscalDNICabecera,
            this.objTextBoxDirFiscalDNIValor,
            this.objLabelDescArt,
            this.objLabelDto,
            this.objLabelUnidades,
            this.objLabelPrecUnitario,
            this.objLabelImp,
            this.objShapeClienteFondoBlanco,
            this.objTextBoxClienteValor,
            this.objShapeClienteFondoAzul,
            this.objShapeNumFacturaFondoBlanco,
            this.objTextBoxNumFacturaValor,
            this.objShapeNumFacturaFondoAzul,
            this.objShapeFechaFondoBlanco,
            this.objTextBoxFechaValor,
            this.objShapeFechaFondoAzul,
            this.objShapeNumPaginaFondoBlanco,
            this.objTextBoxNumPaginaValor,
            this.objShapeNumPaginaFondoAzul,
            this.objShapeDirFiscalFondoAzul,
            this.objLabelDirFiscalCabecera,
            this.objTextBoxDirObraNombre,
            this.objTextBoxDirObraDireccion,
            this.objTextBoxDirObraCodPostal,
            this.objTextBoxDirObraPoblacion,
            this.objTextBoxDirObraProvincia,
            this.objLabelCodAlbaran,
            this.objTextBoxNumPaginaTotalValor,
            this.objLabelCodArt,
            this.objLabelClienteCabecera,
            this.objLabelNumFacturaCabecera,
            this.objLabelFechaCabecera,
            this.objLabelNumPaginaCabecera,
            this.objLabelFormaPagoCabecera});
            this.PageHeader.Height = 3.291667F;
            this.PageHeader.Name = "PageHeader";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.Shape3,
            this.objTextBoxD2Nro1,
            this.objTextBoxD1Importe2,
            this.objShapeTotalIVAFondoBlanco,
            this.objShapeTotalFactFondoBlanco,
            this.objShapeTotalFactFondoAzul,
            this.objLabelTotalFactCabecera,
            this.Shape1,
            this.Shape2,
            this.objShapeDesgloseIVA,
            this.objLabelD1Nro,
            this.objLabelD1Vto,
            this.objLabelD1Importe,
            this.objLabelD2Nro,
            this.objLabelD2Vto,
            this.objLabelD2Importe,
            this.objLabelIRI,
            this.objLabelDR,
            this.objLabelDIVA,
            this.objLabelDBI,
            this.objLabelVIVA,
            this.objShapeInformeFondoBlanco,
            this.objShapeImporteFondoAzul,
            this.objLabelOtrosVenc,
            this.objLabelImporteCabecera,
            this.objShapeDtoFinancieroFondoBlanco,
            this.objShapeDtoFinancieroFondoAzul,
            this.objLabelDtoFinancieroCabecera,
            this.objShapeTotalIVAFondoAzul,
            this.objLabelTotalIVACabecera,
            this.objShapeBaseImpFondoBlanco,
            this.objShapeBaseImpFondoAzul,
            this.objLabelBaseImpCabecera,
            this.Line12,
            this.Line13,
            this.Line14,
            this.Line15,
            this.Line16,
            this.Line17,
            this.Line18,
            this.Line19,
            this.Line20,
            this.objTextBoxD2Importe1,
            this.objTextBoxD2Importe2,
            this.objTextBoxD1Importe1,
            this.objTextBoxD1Importe3,
            this.objTextBoxD2Vto1,
            this.objTextBoxD2Vto2,
            this.objTextBoxD1Vto1,
            this.objTextBoxD1Vto2,
            this.objTextBoxD1Vto3,
            this.objTextBoxD1Nro1,
            this.objTextBoxD1Nro2,
            this.objTextBoxD1Nro3,
            this.objTextBoxD2Nro2,
            this.objTextBoxIRI1,
            this.objTextBoxIRI2,
            this.objTextBoxIRI3,
            this.objTextBoxDR1,
            this.objTextBoxDR2,
            this.objTextBoxDR3,
            this.objTextBoxVIVA1,
            this.objTextBoxVIVA2,
            this.objTextBoxVIVA3,
            this.objTextBoxDBI1,
            this.objTextBoxDBI2,
            this.objTextBoxDBI3,
            this.objTextBoxDIVA1,
            this.objTextBoxDIVA2,
            this.objTextBoxDIVA3,
            this.objTextBoxTotalFactValor,
            this.objTextBoxTotalIVAValor,
            this.objTextBoxBaseImpValor,
            this.objTextBoxDtoFinancieroValor,
            this.objTextBoxInformeValor,
            this.objLineDesglose1,
            this.objLineDesglose2,
            this.objLineVenc1,
            this.Line23});
            this.PageFooter.Height = 1.402778F;
            this.PageFooter.Name = "PageFooter";
            // 
            // objTextBoxFormaPagoValor
            // 
            this.objTextBoxFormaPagoValor.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxFormaPagoValor.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxFormaPagoValor.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxFormaPagoValor.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxFormaPagoValor.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxFormaPagoValor.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxFormaPagoValor.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxFormaPagoValor.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxFormaPagoValor.Height = 0.1875F;
            this.objTextBoxFormaPagoValor.Left = 0.0625F;
            this.objTextBoxFormaPagoValor.MultiLine = false;
            this.objTextBoxFormaPagoValor.Name = "objTextBoxFormaPagoValor";
            this.objTextBoxFormaPagoValor.Style = "text-align: center; font-size: 8pt; vertical-align: middle; ";
            this.objTextBoxFormaPagoValor.Top = 2.8125F;
            this.objTextBoxFormaPagoValor.Width = 3.375F;
            // 
            // objShapeFormaPagoFondoBlanco
            // 
            this.objShapeFormaPagoFondoBlanco.Border.BottomColor = System.Drawing.Color.Black;
            this.objShapeFormaPagoFondoBlanco.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeFormaPagoFondoBlanco.Border.LeftColor = System.Drawing.Color.Black;
            this.objShapeFormaPagoFondoBlanco.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeFormaPagoFondoBlanco.Border.RightColor = System.Drawing.Color.Black;
            this.objShapeFormaPagoFondoBlanco.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeFormaPagoFondoBlanco.Border.TopColor = System.Drawing.Color.Black;
            this.objShapeFormaPagoFondoBlanco.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeFormaPagoFondoBlanco.Height = 0.1875F;
            this.objShapeFormaPagoFondoBlanco.Left = 0F;
            this.objShapeFormaPagoFondoBlanco.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.objShapeFormaPagoFondoBlanco.Name = "objShapeFormaPagoFondoBlanco";
            this.objShapeFormaPagoFondoBlanco.RoundingRadius = 9.999999F;
            this.objShapeFormaPagoFondoBlanco.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
            this.objShapeFormaPagoFondoBlanco.Top = 2.822917F;
            this.objShapeFormaPagoFondoBlanco.Width = 3.5F;
            // 
            // objShapeFormaPagoFondoAzul
            // 
            this.objShapeFormaPagoFondoAzul.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.objShapeFormaPagoFondoAzul.Border.BottomColor = System.Drawing.Color.Black;
            this.objShapeFormaPagoFondoAzul.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeFormaPagoFondoAzul.Border.LeftColor = System.Drawing.Color.Black;
            this.objShapeFormaPagoFondoAzul.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeFormaPagoFondoAzul.Border.RightColor = System.Drawing.Color.Black;
            this.objShapeFormaPagoFondoAzul.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeFormaPagoFondoAzul.Border.TopColor = System.Drawing.Color.Black;
            this.objShapeFormaPagoFondoAzul.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeFormaPagoFondoAzul.Height = 0.1875F;
            this.objShapeFormaPagoFondoAzul.Left = 0F;
            this.objShapeFormaPagoFondoAzul.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.objShapeFormaPagoFondoAzul.Name = "objShapeFormaPagoFondoAzul";
            this.objShapeFormaPagoFondoAzul.RoundingRadius = 9.999999F;
            this.objShapeFormaPagoFondoAzul.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
            this.objShapeFormaPagoFondoAzul.Top = 2.635417F;
            this.objShapeFormaPagoFondoAzul.Width = 3.5F;
            // 
            // objShapeDirObraFondoBlanco
            // 
            this.objShapeDirObraFondoBlanco.Border.BottomColor = System.Drawing.Color.Black;
            this.objShapeDirObraFondoBlanco.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirObraFondoBlanco.Border.LeftColor = System.Drawing.Color.Black;
            this.objShapeDirObraFondoBlanco.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirObraFondoBlanco.Border.RightColor = System.Drawing.Color.Black;
            this.objShapeDirObraFondoBlanco.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirObraFondoBlanco.Border.TopColor = System.Drawing.Color.Black;
            this.objShapeDirObraFondoBlanco.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirObraFondoBlanco.Height = 1.125F;
            this.objShapeDirObraFondoBlanco.Left = 0F;
            this.objShapeDirObraFondoBlanco.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.objShapeDirObraFondoBlanco.Name = "objShapeDirObraFondoBlanco";
            this.objShapeDirObraFondoBlanco.RoundingRadius = 9.999999F;
            this.objShapeDirObraFondoBlanco.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
            this.objShapeDirObraFondoBlanco.Top = 1.4375F;
            this.objShapeDirObraFondoBlanco.Width = 3.5625F;
            // 
            // objShapeDirObraFondoAzul
            // 
            this.objShapeDirObraFondoAzul.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.objShapeDirObraFondoAzul.Border.BottomColor = System.Drawing.Color.Black;
            this.objShapeDirObraFondoAzul.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirObraFondoAzul.Border.LeftColor = System.Drawing.Color.Black;
            this.objShapeDirObraFondoAzul.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirObraFondoAzul.Border.RightColor = System.Drawing.Color.Black;
            this.objShapeDirObraFondoAzul.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirObraFondoAzul.Border.TopColor = System.Drawing.Color.Black;
            this.objShapeDirObraFondoAzul.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirObraFondoAzul.Height = 0.125F;
            this.objShapeDirObraFondoAzul.Left = 0F;
            this.objShapeDirObraFondoAzul.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.objShapeDirObraFondoAzul.Name = "objShapeDirObraFondoAzul";
            this.objShapeDirObraFondoAzul.RoundingRadius = 9.999999F;
            this.objShapeDirObraFondoAzul.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
            this.objShapeDirObraFondoAzul.Top = 1.375F;
            this.objShapeDirObraFondoAzul.Width = 3.5625F;
            // 
            // objLabelDirObraCabecera
            // 
            this.objLabelDirObraCabecera.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDirObraCabecera.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirObraCabecera.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDirObraCabecera.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirObraCabecera.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDirObraCabecera.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirObraCabecera.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDirObraCabecera.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirObraCabecera.Height = 0.125F;
            this.objLabelDirObraCabecera.HyperLink = null;
            this.objLabelDirObraCabecera.Left = 0.0625F;
            this.objLabelDirObraCabecera.MultiLine = false;
            this.objLabelDirObraCabecera.Name = "objLabelDirObraCabecera";
            this.objLabelDirObraCabecera.Style = "color: White; ddo-char-set: 1; text-align: center; font-weight: normal; font-size" +
    ": 7pt; vertical-align: middle; ";
            this.objLabelDirObraCabecera.Text = "Direccion de Obra / Delegacion";
            this.objLabelDirObraCabecera.Top = 1.375F;
            this.objLabelDirObraCabecera.Width = 3.4375F;
            // 
            // objShapeDirFiscalFondoBlanco
            // 
            this.objShapeDirFiscalFondoBlanco.Border.BottomColor = System.Drawing.Color.Black;
            this.objShapeDirFiscalFondoBlanco.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirFiscalFondoBlanco.Border.LeftColor = System.Drawing.Color.Black;
            this.objShapeDirFiscalFondoBlanco.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirFiscalFondoBlanco.Border.RightColor = System.Drawing.Color.Black;
            this.objShapeDirFiscalFondoBlanco.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirFiscalFondoBlanco.Border.TopColor = System.Drawing.Color.Black;
            this.objShapeDirFiscalFondoBlanco.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeDirFiscalFondoBlanco.Height = 1.125F;
            this.objShapeDirFiscalFondoBlanco.Left = 3.625F;
            this.objShapeDirFiscalFondoBlanco.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.objShapeDirFiscalFondoBlanco.Name = "objShapeDirFiscalFondoBlanco";
            this.objShapeDirFiscalFondoBlanco.RoundingRadius = 9.999999F;
            this.objShapeDirFiscalFondoBlanco.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
            this.objShapeDirFiscalFondoBlanco.Top = 1.4375F;
            this.objShapeDirFiscalFondoBlanco.Width = 3.625F;
            // 
            // Shape4
            // 
            this.Shape4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.Shape4.Border.BottomColor = System.Drawing.Color.Black;
            this.Shape4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Shape4.Border.LeftColor = System.Drawing.Color.Black;
            this.Shape4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Shape4.Border.RightColor = System.Drawing.Color.Black;
            this.Shape4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Shape4.Border.TopColor = System.Drawing.Color.Black;
            this.Shape4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Shape4.Height = 0.2F;
            this.Shape4.Left = 0F;
            this.Shape4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(176)))));
            this.Shape4.Name = "Shape4";
            this.Shape4.RoundingRadius = 9.999999F;
            this.Shape4.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
            this.Shape4.Top = 3.104167F;
            this.Shape4.Width = 7.25F;
            // 
            // objTextBoxDirFiscalNombre
            // 
            this.objTextBoxDirFiscalNombre.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalNombre.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalNombre.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalNombre.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalNombre.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalNombre.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalNombre.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalNombre.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalNombre.Height = 0.1875F;
            this.objTextBoxDirFiscalNombre.Left = 3.6875F;
            this.objTextBoxDirFiscalNombre.MultiLine = false;
            this.objTextBoxDirFiscalNombre.Name = "objTextBoxDirFiscalNombre";
            this.objTextBoxDirFiscalNombre.Style = "font-size: 9pt; ";
            this.objTextBoxDirFiscalNombre.Text = " ";
            this.objTextBoxDirFiscalNombre.Top = 1.5625F;
            this.objTextBoxDirFiscalNombre.Width = 3.5F;
            // 
            // objTextBoxDirFiscalDireccion
            // 
            this.objTextBoxDirFiscalDireccion.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalDireccion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalDireccion.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalDireccion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalDireccion.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalDireccion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalDireccion.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalDireccion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalDireccion.Height = 0.1875F;
            this.objTextBoxDirFiscalDireccion.Left = 3.6875F;
            this.objTextBoxDirFiscalDireccion.MultiLine = false;
            this.objTextBoxDirFiscalDireccion.Name = "objTextBoxDirFiscalDireccion";
            this.objTextBoxDirFiscalDireccion.Style = "font-size: 9pt; ";
            this.objTextBoxDirFiscalDireccion.Text = " ";
            this.objTextBoxDirFiscalDireccion.Top = 1.8125F;
            this.objTextBoxDirFiscalDireccion.Width = 3.5F;
            // 
            // objTextBoxDirFiscalCodPostal
            // 
            this.objTextBoxDirFiscalCodPostal.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalCodPostal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalCodPostal.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalCodPostal.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalCodPostal.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalCodPostal.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalCodPostal.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalCodPostal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalCodPostal.Height = 0.1875F;
            this.objTextBoxDirFiscalCodPostal.Left = 3.6875F;
            this.objTextBoxDirFiscalCodPostal.MultiLine = false;
            this.objTextBoxDirFiscalCodPostal.Name = "objTextBoxDirFiscalCodPostal";
            this.objTextBoxDirFiscalCodPostal.Style = "font-size: 9pt; ";
            this.objTextBoxDirFiscalCodPostal.Text = " ";
            this.objTextBoxDirFiscalCodPostal.Top = 2.0625F;
            this.objTextBoxDirFiscalCodPostal.Width = 0.5F;
            // 
            // objTextBoxDirFiscalPoblacion
            // 
            this.objTextBoxDirFiscalPoblacion.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalPoblacion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalPoblacion.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalPoblacion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalPoblacion.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalPoblacion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalPoblacion.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalPoblacion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalPoblacion.Height = 0.1875F;
            this.objTextBoxDirFiscalPoblacion.Left = 4.25F;
            this.objTextBoxDirFiscalPoblacion.MultiLine = false;
            this.objTextBoxDirFiscalPoblacion.Name = "objTextBoxDirFiscalPoblacion";
            this.objTextBoxDirFiscalPoblacion.Style = "font-size: 9pt; ";
            this.objTextBoxDirFiscalPoblacion.Text = " ";
            this.objTextBoxDirFiscalPoblacion.Top = 2.0625F;
            this.objTextBoxDirFiscalPoblacion.Width = 2.9375F;
            // 
            // objTextBoxDirFiscalProvincia
            // 
            this.objTextBoxDirFiscalProvincia.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalProvincia.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalProvincia.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalProvincia.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalProvincia.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalProvincia.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalProvincia.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalProvincia.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalProvincia.Height = 0.1875F;
            this.objTextBoxDirFiscalProvincia.Left = 3.6875F;
            this.objTextBoxDirFiscalProvincia.MultiLine = false;
            this.objTextBoxDirFiscalProvincia.Name = "objTextBoxDirFiscalProvincia";
            this.objTextBoxDirFiscalProvincia.Style = "font-size: 9pt; ";
            this.objTextBoxDirFiscalProvincia.Text = " ";
            this.objTextBoxDirFiscalProvincia.Top = 2.3125F;
            this.objTextBoxDirFiscalProvincia.Width = 1.8125F;
            // 
            // objLabelDirFiscalDNICabecera
            // 
            this.objLabelDirFiscalDNICabecera.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDirFiscalDNICabecera.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirFiscalDNICabecera.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDirFiscalDNICabecera.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirFiscalDNICabecera.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDirFiscalDNICabecera.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirFiscalDNICabecera.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDirFiscalDNICabecera.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirFiscalDNICabecera.Height = 0.1875F;
            this.objLabelDirFiscalDNICabecera.HyperLink = null;
            this.objLabelDirFiscalDNICabecera.Left = 5.5625F;
            this.objLabelDirFiscalDNICabecera.MultiLine = false;
            this.objLabelDirFiscalDNICabecera.Name = "objLabelDirFiscalDNICabecera";
            this.objLabelDirFiscalDNICabecera.Style = "text-align: center; font-size: 9pt; ";
            this.objLabelDirFiscalDNICabecera.Text = "DNI / CIF:";
            this.objLabelDirFiscalDNICabecera.Top = 2.3125F;
            this.objLabelDirFiscalDNICabecera.Width = 0.625F;
            // 
            // objTextBoxDirFiscalDNIValor
            // 
            this.objTextBoxDirFiscalDNIValor.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalDNIValor.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalDNIValor.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalDNIValor.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalDNIValor.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalDNIValor.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalDNIValor.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxDirFiscalDNIValor.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDirFiscalDNIValor.Height = 0.1875F;
            this.objTextBoxDirFiscalDNIValor.Left = 6.25F;
            this.objTextBoxDirFiscalDNIValor.MultiLine = false;
            this.objTextBoxDirFiscalDNIValor.Name = "objTextBoxDirFiscalDNIValor";
            this.objTextBoxDirFiscalDNIValor.Style = "font-size: 9pt; ";
            this.objTextBoxDirFiscalDNIValor.Text = " ";
            this.objTextBoxDirFiscalDNIValor.Top = 2.3125F;
            this.objTextBoxDirFiscalDNIValor.Width = 0.9375F;
            // 
            // objLabelDescArt
            // 
            this.objLabelDescArt.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDescArt.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDescArt.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDescArt.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDescArt.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDescArt.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDescArt.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDescArt.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDescArt.Height = 0.2F;
            this.objLabelDescArt.HyperLink = null;
            this.objLabelDescArt.Left = 1.6875F;
            this.objLabelDescArt.MultiLine = false;
            this.objLabelDescArt.Name = "objLabelDescArt";
            this.objLabelDescArt.Style = "color: White; ddo-char-set: 0; text-align: center; font-weight: bold; font-size: " +
    "9pt; vertical-align: middle; ";
            this.objLabelDescArt.Text = "Descripcion Articulo";
            this.objLabelDescArt.Top = 3.104167F;
            this.objLabelDescArt.Width = 2.8125F;
            // 
            // objLabelDto
            // 
            this.objLabelDto.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDto.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDto.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDto.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDto.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDto.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDto.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDto.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDto.Height = 0.2F;
            this.objLabelDto.HyperLink = null;
            this.objLabelDto.Left = 4.5F;
            this.objLabelDto.MultiLine = false;
            this.objLabelDto.Name = "objLabelDto";
            this.objLabelDto.Style = "color: White; text-align: center; font-weight: bold; font-size: 8pt; vertical-ali" +
    "gn: middle; ";
            this.objLabelDto.Text = "%Dto";
            this.objLabelDto.Top = 3.104167F;
            this.objLabelDto.Width = 0.3125F;
            // 
            // objLabelUnidades
            // 
            this.objLabelUnidades.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelUnidades.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelUnidades.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelUnidades.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelUnidades.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelUnidades.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelUnidades.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelUnidades.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelUnidades.Height = 0.2F;
            this.objLabelUnidades.HyperLink = null;
            this.objLabelUnidades.Left = 4.8125F;
            this.objLabelUnidades.MultiLine = false;
            this.objLabelUnidades.Name = "objLabelUnidades";
            this.objLabelUnidades.Style = "color: White; text-align: center; font-weight: bold; font-size: 9pt; vertical-ali" +
    "gn: middle; ";
            this.objLabelUnidades.Text = "Unid.";
            this.objLabelUnidades.Top = 3.104167F;
            this.objLabelUnidades.Width = 0.7505F;
            // 
            // objLabelPrecUnitario
            // 
            this.objLabelPrecUnitario.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelPrecUnitario.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelPrecUnitario.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelPrecUnitario.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelPrecUnitario.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelPrecUnitario.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelPrecUnitario.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelPrecUnitario.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelPrecUnitario.Height = 0.2F;
            this.objLabelPrecUnitario.HyperLink = null;
            this.objLabelPrecUnitario.Left = 5.5625F;
            this.objLabelPrecUnitario.MultiLine = false;
            this.objLabelPrecUnitario.Name = "objLabelPrecUnitario";
            this.objLabelPrecUnitario.Style = "color: White; text-align: center; font-weight: bold; font-size: 9pt; vertical-ali" +
    "gn: middle; ";
            this.objLabelPrecUnitario.Text = "Prec. Unit.";
            this.objLabelPrecUnitario.Top = 3.104167F;
            this.objLabelPrecUnitario.Width = 0.7505F;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
        #endregion
    }
}

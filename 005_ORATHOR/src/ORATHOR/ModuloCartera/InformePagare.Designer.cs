using System;
using System.Drawing;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace ORATHOR.ModuloCartera
{
	public partial class InformePagare : ActiveReport3
	{
		public InformePagare() : base()
		{
			// Must run before any label text is set or the report is run, because every control
			// field stays null until InitializeComponent creates it.
			InitializeComponent();
		}

		#region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.Detail Detail;
        private DataDynamics.ActiveReports.PageHeader PageHeader;
        private DataDynamics.ActiveReports.PageFooter PageFooter;
        /// <summary>
        /// Labels created with empty text have no content in the layout itself. The header labels
        /// form the letter, and the footer labels form the total and the note.
        /// </summary>
        private DataDynamics.ActiveReports.Label objLabelNomProveedor;
        private DataDynamics.ActiveReports.Label objLabelDirProveedor;
        private DataDynamics.ActiveReports.Label objLabelCP;
        private DataDynamics.ActiveReports.Label objLabelCiudadProve;
        private DataDynamics.ActiveReports.Label objLabelProvinciaPro;
        private DataDynamics.ActiveReports.Label objLabelCiudadYFecha;
        private DataDynamics.ActiveReports.Label objLabelTexto1;
        private DataDynamics.ActiveReports.Label objLabelTexto2;
        private DataDynamics.ActiveReports.Label objLabelSerieYNumero;
        private DataDynamics.ActiveReports.Label objLabelTexto3;
        private DataDynamics.ActiveReports.Label objLabelImporteC;
        private DataDynamics.ActiveReports.Label objLabelTexto5;
        private DataDynamics.ActiveReports.Label objLabelTexto4;
        private DataDynamics.ActiveReports.Label objLabelFecha;
        /// <summary>
        /// The headings' lefts and widths line up with the detail text boxes below them. Moving one
        /// means moving its column in the Detail band too.
        /// </summary>
        private DataDynamics.ActiveReports.Label objLabelImporte1;
        private DataDynamics.ActiveReports.Label objLabelNumFactura1;
        private DataDynamics.ActiveReports.Label objLabelFechaFactura1;
        private DataDynamics.ActiveReports.Label objLabelImporte2;
        private DataDynamics.ActiveReports.Label objLabelNumFactura2;
        private DataDynamics.ActiveReports.Label objLabelFechaFactura2;
        /// <summary>
        /// The black strips split the two column pairs: SeparadorSuperior does it in the header and
        /// SeparadorInferior in each detail row. Their left edges, 3.70 and 3.69, must stay between
        /// the first column block, which ends near 3.69, and the second, which starts at 3.75.
        /// </summary>
        private DataDynamics.ActiveReports.Label objLabelSeparadorSuperior;
        private DataDynamics.ActiveReports.Label objLabelSeparadorInferior;
        /// <summary>
        /// The Detail band prints two invoices per row. The columns ending in 1 bind to
        /// FechaFactura1, NumeroFactura1 and Importe1, and the columns ending in 2 bind to the
        /// fields ending in 2. The data source must supply all six fields. CanGrow and MultiLine
        /// are off, so long values are clipped instead of changing the 0.26 inch row height.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox objTextBoxFechaFactura1;
        private DataDynamics.ActiveReports.TextBox objTextBoxNumFactura1;
        private DataDynamics.ActiveReports.TextBox objTextBoxImporte1;
        private DataDynamics.ActiveReports.TextBox objTextBoxFechaFactura2;
        private DataDynamics.ActiveReports.TextBox objTextBoxNumFactura2;
        private DataDynamics.ActiveReports.TextBox objTextBoxImporte2;
        private DataDynamics.ActiveReports.Label objLabelTexto6;
        private DataDynamics.ActiveReports.Line Line1;
        private DataDynamics.ActiveReports.Line Line2;
        private DataDynamics.ActiveReports.Label objLabelTotalImporte;
        private DataDynamics.ActiveReports.Label objLabelTexto7;
        private DataDynamics.ActiveReports.Label objLabelEntidad;
        private DataDynamics.ActiveReports.Label objLabelDCCuentaBancaria;
        private DataDynamics.ActiveReports.Label objLabelSerieR;
        private DataDynamics.ActiveReports.Label objLabelOficina;
        private DataDynamics.ActiveReports.Label objLabelNumCuenta;
        private DataDynamics.ActiveReports.Label objLabelNPagareR;
        private DataDynamics.ActiveReports.Label objLabelDCNCodIdent;
        private DataDynamics.ActiveReports.Label objLabelDCNPagare;
        private DataDynamics.ActiveReports.Label objLabelCodigoIdent;
        private DataDynamics.ActiveReports.Label objLabelNomEmpresa;
        private DataDynamics.ActiveReports.Label objLabelTotalLetra2;
        private DataDynamics.ActiveReports.Label objLabelVencDia;
        private DataDynamics.ActiveReports.Label objLabelVencMes;
        private DataDynamics.ActiveReports.Label objLabelVencAno;
        private DataDynamics.ActiveReports.Label objLabelTotal2;
        private DataDynamics.ActiveReports.Label objLabelCiudadYDia;
        private DataDynamics.ActiveReports.Label objLabelNomProv2;
        private DataDynamics.ActiveReports.Label objLabelFinalMes;
        private DataDynamics.ActiveReports.Label objLabelFinalAno;
        private DataDynamics.ActiveReports.Label objLabelIBAN;
        private DataDynamics.ActiveReports.Line Line13;
        private DataDynamics.ActiveReports.Line Line14;
        private DataDynamics.ActiveReports.Line Line15;
        private DataDynamics.ActiveReports.Line Line16;
        private DataDynamics.ActiveReports.Line Line17;
        private DataDynamics.ActiveReports.Line Line18;
        private DataDynamics.ActiveReports.Line Line19;
        /// <summary>
        /// These are the fixed captions and boxes of the printed note. They only carry positions,
        /// and no values are bound to them.
        /// </summary>
        private DataDynamics.ActiveReports.Label Label3;
        private DataDynamics.ActiveReports.Label Label4;
        private DataDynamics.ActiveReports.Label Label5;
        private DataDynamics.ActiveReports.Label Label6;
        private DataDynamics.ActiveReports.Label Label7;
        private DataDynamics.ActiveReports.Line Line21;
        private DataDynamics.ActiveReports.Label Label8;
        private DataDynamics.ActiveReports.Line Line22;
        private DataDynamics.ActiveReports.Label Label9;
        private DataDynamics.ActiveReports.Line Line23;
        private DataDynamics.ActiveReports.Label Label10;
        private DataDynamics.ActiveReports.Line Line24;
        private DataDynamics.ActiveReports.Label Label11;
        private DataDynamics.ActiveReports.Label Label12;
        private DataDynamics.ActiveReports.Label Label13;
        private DataDynamics.ActiveReports.Line Line25;
        private DataDynamics.ActiveReports.Line Line26;
        private DataDynamics.ActiveReports.Label Label14;
        private DataDynamics.ActiveReports.Label Label15;
        private DataDynamics.ActiveReports.Label Label16;
        private DataDynamics.ActiveReports.Label Label17;
        private DataDynamics.ActiveReports.Line Line27;
        private DataDynamics.ActiveReports.Line Line28;
        private DataDynamics.ActiveReports.Line Line29;
        private DataDynamics.ActiveReports.Line Line30;
        private DataDynamics.ActiveReports.Line Line31;
        private DataDynamics.ActiveReports.Line Line32;
        private DataDynamics.ActiveReports.Line Line33;
        private DataDynamics.ActiveReports.Line Line34;
        private DataDynamics.ActiveReports.Line Line35;
        private DataDynamics.ActiveReports.Line Line36;
        private DataDynamics.ActiveReports.Label Label18;
        private DataDynamics.ActiveReports.Label Label19;
        private DataDynamics.ActiveReports.Label objLabelNombreBanco;
        private DataDynamics.ActiveReports.Label objLabelDireccionBanco;
        private DataDynamics.ActiveReports.Label objLabelComplementoDireccion;
        /// <summary>
        /// The four Grupo labels print the code line in the CMC7 font at a fixed height and
        /// position. If that font is not installed, the line comes out in a substitute font and
        /// cannot be machine-read. Keep their left positions and widths as they are, because the
        /// groups sit side by side.
        /// </summary>
        private DataDynamics.ActiveReports.Label objLabelGrupo1;
        private DataDynamics.ActiveReports.Label objLabelGrupo2;
        private DataDynamics.ActiveReports.Label objLabelGrupo3;
        private DataDynamics.ActiveReports.Label objLabelGrupo4;
        private DataDynamics.ActiveReports.Label objLabelNoALaOrdenAuxiliar;
        /// <summary>
        /// Builds the whole layout on an A4 page (8.27 x 11.69 inches) with a 7.267 inch print
        /// width. The PageHeader and PageFooter Format handlers are attached only after every
        /// control has finished EndInit, so they never run against a half-built report.
        /// </summary>
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ORATHOR.ModuloCartera.InformePagare));
            this.Detail = new DataDynamics.ActiveReports.Detail();
            this.PageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.PageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.objLabelNomProveedor = new DataDynamics.ActiveReports.Label();
            this.objLabelDirProveedor = new DataDynamics.ActiveReports.Label();
            this.objLabelCP = new DataDynamics.ActiveReports.Label();
            this.objLabelCiudadProve = new DataDynamics.ActiveReports.Label();
            this.objLabelProvinciaPro = new DataDynamics.ActiveReports.Label();
            this.objLabelCiudadYFecha = new DataDynamics.ActiveReports.Label();
            this.objLabelTexto1 = new DataDynamics.ActiveReports.Label();
            this.objLabelTexto2 = new DataDynamics.ActiveReports.Label();
            this.objLabelSerieYNumero = new DataDynamics.ActiveReports.Label();
            this.objLabelTexto3 = new DataDynamics.ActiveReports.Label();
            this.objLabelImporteC = new DataDynamics.ActiveReports.Label();
            this.objLabelTexto5 = new DataDynamics.ActiveReports.Label();
            this.objLabelTexto4 = new DataDynamics.ActiveReports.Label();
            this.objLabelFecha = new DataDynamics.ActiveReports.Label();
            this.objLabelImporte1 = new DataDynamics.ActiveReports.Label();
            this.objLabelNumFactura1 = new DataDynamics.ActiveReports.Label();
            this.objLabelFechaFactura1 = new DataDynamics.ActiveReports.Label();
            this.objLabelImporte2 = new DataDynamics.ActiveReports.Label();
            this.objLabelNumFactura2 = new DataDynamics.ActiveReports.Label();
            this.objLabelFechaFactura2 = new DataDynamics.ActiveReports.Label();
            this.objLabelSeparadorSuperior = new DataDynamics.ActiveReports.Label();
            this.objLabelSeparadorInferior = new DataDynamics.ActiveReports.Label();
            this.objTextBoxFechaFactura1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxNumFactura1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxImporte1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxFechaFactura2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxNumFactura2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxImporte2 = new DataDynamics.ActiveReports.TextBox();
            this.objLabelTexto6 = new DataDynamics.ActiveReports.Label();
            this.Line1 = new DataDynamics.ActiveReports.Line();
            this.Line2 = new DataDynamics.ActiveReports.Line();
            this.objLabelTotalImporte = new DataDynamics.ActiveReports.Label();
            this.objLabelTexto7 = new DataDynamics.ActiveReports.Label();
            this.objLabelEntidad = new DataDynamics.ActiveReports.Label();
            this.objLabelDCCuentaBancaria = new DataDynamics.ActiveReports.Label();
            this.objLabelSerieR = new DataDynamics.ActiveReports.Label();
            this.objLabelOficina = new DataDynamics.ActiveReports.Label();
            this.objLabelNumCuenta = new DataDynamics.ActiveReports.Label();
            this.objLabelNPagareR = new DataDynamics.ActiveReports.Label();
            this.objLabelDCNCodIdent = new DataDynamics.ActiveReports.Label();
            this.objLabelDCNPagare = new DataDynamics.ActiveReports.Label();
            this.objLabelCodigoIdent = new DataDynamics.ActiveReports.Label();
            this.objLabelNomEmpresa = new DataDynamics.ActiveReports.Label();
            this.objLabelTotalLetra2 = new DataDynamics.ActiveReports.Label();
            this.objLabelVencDia = new DataDynamics.ActiveReports.Label();
            this.objLabelVencMes = new DataDynamics.ActiveReports.Label();
            this.objLabelVencAno = new DataDynamics.ActiveReports.Label();
            this.objLabelTotal2 = new DataDynamics.ActiveReports.Label();
            this.objLabelCiudadYDia = new DataDynamics.ActiveReports.Label();
            this.objLabelNomProv2 = new DataDynamics.ActiveReports.Label();
            this.objLabelFinalMes = new DataDynamics.ActiveReports.Label();
            this.objLabelFinalAno = new DataDynamics.ActiveReports.Label();
            this.objLabelIBAN = new DataDynamics.ActiveReports.Label();
            this.Line13 = new DataDynamics.ActiveReports.Line();
            this.Line14 = new DataDynamics.ActiveReports.Line();
            this.Line15 = new DataDynamics.ActiveReports.Line();
            this.Line16 = new DataDynamics.ActiveReports.Line();
            this.Line17 = new DataDynamics.ActiveReports.Line();
            this.Line18 = new DataDynamics.ActiveReports.Line();
            this.Line19 = new DataDynamics.ActiveReports.Line();
            this.Label3 = new DataDynamics.ActiveReports.Label();
            this.Label4 = new DataDynamics.ActiveReports.Label();
            this.Label5 = new DataDynamics.ActiveReports.Label();
            this.Label6 = new DataDynamics.ActiveReports.Label();
            this.Label7 = new DataDynamics.ActiveReports.Label();
            this.Line21 = new DataDynamics.ActiveReports.Line();
            this.Label8 = new DataDynamics.ActiveReports.Label();
            this.Line22 = new DataDynamics.ActiveReports.Line();
            this.Label9 = new DataDynamics.ActiveReports.Label();
            this.Line23 = new DataDynamics.ActiveReports.Line();
            this.Label10 = new DataDynamics.ActiveReports.Label();
            this.Line24 = new DataDynamics.ActiveReports.Line();
            this.Label11 = new DataDynamics.ActiveReports.Label();
            this.Label12 = new DataDynamics.ActiveReports.Label();
            this.Label13 = new DataDynamics.ActiveReports.Label();
            this.Line25 = new DataDynamics.ActiveReports.Line();
            this.Line26 = new DataDynamics.ActiveReports.Line();
            this.Label14 = new DataDynamics.ActiveReports.Label();
            this.Label15 = new DataDynamics.ActiveReports.Label();
            this.Label16 = new DataDynamics.ActiveReports.Label();
            this.Label17 = new DataDynamics.ActiveReports.Label();
            this.Line27 = new DataDynamics.ActiveReports.Line();
            this.Line28 = new DataDynamics.ActiveReports.Line();
            this.Line29 = new DataDynamics.ActiveReports.Line();
            this.Line30 = new DataDynamics.ActiveReports.Line();
            this.Line31 = new DataDynamics.ActiveReports.Line();
            this.Line32 = new DataDynamics.ActiveReports.Line();
            this.Line33 = new DataDynamics.ActiveReports.Line();
            this.Line34 = new DataDynamics.ActiveReports.Line();
            this.Line35 = new DataDynamics.ActiveReports.Line();
            this.Line36 = new DataDynamics.ActiveReports.Line();
            this.Label18 = new DataDynamics.ActiveReports.Label();
            this.Label19 = new DataDynamics.ActiveReports.Label();
            this.objLabelNombreBanco = new DataDynamics.ActiveReports.Label();
            this.objLabelDireccionBanco = new DataDynamics.ActiveReports.Label();
            this.objLabelComplementoDireccion = new DataDynamics.ActiveReports.Label();
            this.objLabelGrupo1 = new DataDynamics.ActiveReports.Label();
            this.objLabelGrupo2 = new DataDynamics.ActiveReports.Label();
            this.objLabelGrupo3 = new DataDynamics.ActiveReports.Label();
            this.objLabelGrupo4 = new DataDynamics.ActiveReports.Label();
            this.objLabelNoALaOrdenAuxiliar = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNomProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDirProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCiudadProve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelProvinciaPro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCiudadYFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelSerieYNumero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelImporteC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelImporte1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumFactura1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFechaFactura1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelImporte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumFactura2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFechaFactura2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelSeparadorSuperior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelSeparadorInferior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFechaFactura1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNumFactura1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxImporte1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFechaFactura2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNumFactura2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxImporte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTotalImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelEntidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDCCuentaBancaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelSerieR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelOficina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNPagareR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDCNCodIdent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDCNPagare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCodigoIdent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNomEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTotalLetra2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelVencDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelVencMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelVencAno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTotal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCiudadYDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNomProv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFinalMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFinalAno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelIBAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNombreBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDireccionBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelComplementoDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelGrupo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelGrupo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelGrupo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelGrupo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNoALaOrdenAuxiliar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.objLabelSeparadorInferior,
            this.objTextBoxFechaFactura1,
            this.objTextBoxNumFactura1,
            this.objTextBoxImporte1,
            this.objTextBoxFechaFactura2,
            this.objTextBoxNumFactura2,
            this.objTextBoxImporte2});
            this.Detail.Height = 0.2597222F;
            this.Detail.Name = "Detail";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.objLabelNomProveedor,
            this.objLabelDirProveedor,
            this.objLabelCP,
            this.objLabelCiudadProve,
            this.objLabelProvinciaPro,
            this.objLabelCiudadYFecha,
            this.objLabelTexto1,
            this.objLabelTexto2,
            this.objLabelSerieYNumero,
            this.objLabelTexto3,
            this.objLabelImporteC,
            this.objLabelTexto5,
            this.objLabelTexto4,
            this.objLabelFecha,
            this.objLabelImporte1,
            this.objLabelNumFactura1,
            this.objLabelFechaFactura1,
            this.objLabelImporte2,
            this.objLabelNumFactura2,
            this.objLabelFechaFactura2,
            this.objLabelSeparadorSuperior});
            this.PageHeader.Height = 4.636111F;
            this.PageHeader.Name = "PageHeader";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.objLabelTexto6,
            this.Line1,
            this.Line2,
            this.objLabelTotalImporte,
            this.objLabelTexto7,
            this.objLabelEntidad,
            this.objLabelDCCuentaBancaria,
            this.objLabelSerieR,
            this.objLabelOficina,
            this.objLabelNumCuenta,
            this.objLabelNPagareR,
            this.objLabelDCNCodIdent,
            this.objLabelDCNPagare,
            this.objLabelCodigoIdent,
            this.objLabelNomEmpresa,
            this.objLabelTotalLetra2,
            this.objLabelVencDia,
            this.objLabelVencMes,
            this.objLabelVencAno,
            this.objLabelTotal2,
            this.objLabelCiudadYDia,
            this.objLabelNomProv2,
            this.objLabelFinalMes,
            this.objLabelFinalAno,
            this.objLabelIBAN,
            this.Line13,
            this.Line14,
            this.Line15,
            this.Line16,
            this.Line17,
            this.Line18,
            this.Line19,
            this.Label3,
            this.Label4,
            this.Label5,
            this.Label6,
            this.Label7,
            this.Line21,
            this.Label8,
            this.Line22,
            this.Label9,
            this.Line23,
            this.Label10,
            this.Line24,
            this.Label11,
            this.Label12,
            this.Label13,
            this.Line25,
            this.Line26,
            this.Label14,
            this.Label15,
            this.Label16,
            this.Label17,
            this.Line27,
            this.Line28,
            this.Line29,
            this.Line30,
            this.Line31,
            this.Line32,
            this.Line33,
            this.Line34,
            this.Line35,
            this.Line36,
            this.Label18,
            this.Label19,
            this.objLabelNombreBanco,
            this.objLabelDireccionBanco,
            this.objLabelComplementoDireccion,
            this.objLabelGrupo1,
            this.objLabelGrupo2,
            this.objLabelGrupo3,
            this.objLabelGrupo4,
            this.objLabelNoALaOrdenAuxiliar});
            this.PageFooter.Height = 4.40625F;
            this.PageFooter.Name = "PageFooter";
            // 
            // objLabelNomProveedor
            // 
            this.objLabelNomProveedor.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNomProveedor.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomProveedor.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNomProveedor.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomProveedor.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNomProveedor.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomProveedor.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNomProveedor.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomProveedor.Height = 0.2F;
            this.objLabelNomProveedor.HyperLink = "";
            this.objLabelNomProveedor.Left = 3.3750F;
            this.objLabelNomProveedor.Name = "objLabelNomProveedor";
            this.objLabelNomProveedor.Style = "ddo-char-set: 1; font-weight: bold; ";
            this.objLabelNomProveedor.Text = "";
            this.objLabelNomProveedor.Top = 1.7500F;
            this.objLabelNomProveedor.Width = 3.8125F;
            // 
            // objLabelDirProveedor
            // 
            this.objLabelDirProveedor.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDirProveedor.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirProveedor.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDirProveedor.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirProveedor.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDirProveedor.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirProveedor.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDirProveedor.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDirProveedor.Height = 0.2F;
            this.objLabelDirProveedor.HyperLink = "";
            this.objLabelDirProveedor.Left = 3.3750F;
            this.objLabelDirProveedor.Name = "objLabelDirProveedor";
            this.objLabelDirProveedor.Style = "font-weight: bold; ";
            this.objLabelDirProveedor.Text = "";
            this.objLabelDirProveedor.Top = 2.0625F;
            this.objLabelDirProveedor.Width = 3.8125F;
            // 
            // objLabelCP
            // 
            this.objLabelCP.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCP.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCP.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCP.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCP.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCP.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCP.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCP.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCP.Height = 0.2F;
            this.objLabelCP.HyperLink = "";
            this.objLabelCP.Left = 3.3750F;
            this.objLabelCP.Name = "objLabelCP";
            this.objLabelCP.Style = "font-weight: bold; ";
            this.objLabelCP.Text = "";
            this.objLabelCP.Top = 2.3750F;
            this.objLabelCP.Width = 0.4375F;
            // 
            // objLabelCiudadProve
            // 
            this.objLabelCiudadProve.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCiudadProve.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadProve.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCiudadProve.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadProve.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCiudadProve.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadProve.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCiudadProve.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadProve.Height = 0.2F;
            this.objLabelCiudadProve.HyperLink = "";
            this.objLabelCiudadProve.Left = 3.8750F;
            this.objLabelCiudadProve.Name = "objLabelCiudadProve";
            this.objLabelCiudadProve.Style = "font-weight: bold; ";
            this.objLabelCiudadProve.Text = "";
            this.objLabelCiudadProve.Top = 2.3750F;
            this.objLabelCiudadProve.Width = 3.3125F;
            // 
            // objLabelProvinciaPro
            // 
            this.objLabelProvinciaPro.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelProvinciaPro.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelProvinciaPro.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelProvinciaPro.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelProvinciaPro.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelProvinciaPro.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelProvinciaPro.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelProvinciaPro.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelProvinciaPro.Height = 0.2F;
            this.objLabelProvinciaPro.HyperLink = "";
            this.objLabelProvinciaPro.Left = 3.3750F;
            this.objLabelProvinciaPro.Name = "objLabelProvinciaPro";
            this.objLabelProvinciaPro.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9.75pt; ";
            this.objLabelProvinciaPro.Text = "";
            this.objLabelProvinciaPro.Top = 2.6875F;
            this.objLabelProvinciaPro.Width = 3.8125F;
            // 
            // objLabelCiudadYFecha
            // 
            this.objLabelCiudadYFecha.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCiudadYFecha.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadYFecha.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCiudadYFecha.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadYFecha.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCiudadYFecha.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadYFecha.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCiudadYFecha.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadYFecha.Height = 0.2F;
            this.objLabelCiudadYFecha.HyperLink = "";
            this.objLabelCiudadYFecha.Left = 0.3750F;
            this.objLabelCiudadYFecha.Name = "objLabelCiudadYFecha";
            this.objLabelCiudadYFecha.Style = "ddo-char-set: 1; font-size: 10pt; ";
            this.objLabelCiudadYFecha.Text = "";
            this.objLabelCiudadYFecha.Top = 3.0625F;
            this.objLabelCiudadYFecha.Width = 5.9375F;
            // 
            // objLabelTexto1
            // 
            this.objLabelTexto1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTexto1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTexto1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTexto1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTexto1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto1.Height = 0.2F;
            this.objLabelTexto1.HyperLink = "";
            this.objLabelTexto1.Left = 0.3750F;
            this.objLabelTexto1.Name = "objLabelTexto1";
            this.objLabelTexto1.Style = "ddo-char-set: 1; ";
            this.objLabelTexto1.Text = "Muy Sres. Nuestros:";
            this.objLabelTexto1.Top = 3.4375F;
            this.objLabelTexto1.Width = 1.5F;
            // 
            // objLabelTexto2
            // 
            this.objLabelTexto2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTexto2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTexto2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTexto2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTexto2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto2.Height = 0.2F;
            this.objLabelTexto2.HyperLink = "";
            this.objLabelTexto2.Left = 0.3750F;
            this.objLabelTexto2.Name = "objLabelTexto2";
            this.objLabelTexto2.Style = "";
            this.objLabelTexto2.Text = "Adjunto les remitimos Pagaré Nº";
            this.objLabelTexto2.Top = 3.7500F;
            this.objLabelTexto2.Width = 2.1875F;
            // 
            // objLabelSerieYNumero
            // 
            this.objLabelSerieYNumero.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelSerieYNumero.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSerieYNumero.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelSerieYNumero.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSerieYNumero.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelSerieYNumero.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSerieYNumero.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelSerieYNumero.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSerieYNumero.Height = 0.2F;
            this.objLabelSerieYNumero.HyperLink = "";
            this.objLabelSerieYNumero.Left = 2.5625F;
            this.objLabelSerieYNumero.Name = "objLabelSerieYNumero";
            this.objLabelSerieYNumero.Style = "text-align: center; ";
            this.objLabelSerieYNumero.Text = "";
            this.objLabelSerieYNumero.Top = 3.7500F;
            this.objLabelSerieYNumero.Width = 1.125F;
            // 
            // objLabelTexto3
            // 
            this.objLabelTexto3.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTexto3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto3.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTexto3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto3.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTexto3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto3.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTexto3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto3.Height = 0.2F;
            this.objLabelTexto3.HyperLink = "";
            this.objLabelTexto3.Left = 3.6875F;
            this.objLabelTexto3.Name = "objLabelTexto3";
            this.objLabelTexto3.Style = "vertical-align: top; ";
            this.objLabelTexto3.Text = "por Euros.";
            this.objLabelTexto3.Top = 3.7500F;
            this.objLabelTexto3.Width = 0.7375F;
            // 
            // objLabelImporteC
            // 
            this.objLabelImporteC.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelImporteC.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporteC.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelImporteC.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporteC.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelImporteC.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporteC.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelImporteC.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporteC.Height = 0.2F;
            this.objLabelImporteC.HyperLink = "";
            this.objLabelImporteC.Left = 4.4375F;
            this.objLabelImporteC.Name = "objLabelImporteC";
            this.objLabelImporteC.Style = "text-align: center; ";
            this.objLabelImporteC.Text = "";
            this.objLabelImporteC.Top = 3.7500F;
            this.objLabelImporteC.Width = 1.875F;
            // 
            // objLabelTexto5
            // 
            this.objLabelTexto5.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTexto5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto5.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTexto5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto5.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTexto5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto5.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTexto5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto5.Height = 0.2F;
            this.objLabelTexto5.HyperLink = "";
            this.objLabelTexto5.Left = 2.4375F;
            this.objLabelTexto5.Name = "objLabelTexto5";
            this.objLabelTexto5.Style = "";
            this.objLabelTexto5.Text = "correspondiente a su/s fra./s que se relacionan a continuación:";
            this.objLabelTexto5.Top = 3.9700F;
            this.objLabelTexto5.Width = 4.0625F;
            // 
            // objLabelTexto4
            // 
            this.objLabelTexto4.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTexto4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto4.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTexto4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto4.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTexto4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto4.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTexto4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto4.Height = 0.2F;
            this.objLabelTexto4.HyperLink = "";
            this.objLabelTexto4.Left = 0.3750F;
            this.objLabelTexto4.Name = "objLabelTexto4";
            this.objLabelTexto4.Style = "";
            this.objLabelTexto4.Text = "y vencimiento";
            this.objLabelTexto4.Top = 3.9700F;
            this.objLabelTexto4.Width = 1F;
            // 
            // objLabelFecha
            // 
            this.objLabelFecha.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelFecha.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFecha.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelFecha.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFecha.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelFecha.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFecha.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelFecha.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFecha.Height = 0.2F;
            this.objLabelFecha.HyperLink = "";
            this.objLabelFecha.Left = 1.3750F;
            this.objLabelFecha.Name = "objLabelFecha";
            this.objLabelFecha.Style = "";
            this.objLabelFecha.Text = "";
            this.objLabelFecha.Top = 3.9700F;
            this.objLabelFecha.Width = 1.0625F;
            // 
            // objLabelImporte1
            // 
            this.objLabelImporte1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelImporte1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporte1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelImporte1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporte1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelImporte1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporte1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelImporte1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporte1.Height = 0.2F;
            this.objLabelImporte1.HyperLink = "";
            this.objLabelImporte1.Left = 2.2000F;
            this.objLabelImporte1.Name = "objLabelImporte1";
            this.objLabelImporte1.Style = "color: White; text-decoration: underline; text-align: center; font-weight: bold;" +
    " background-color: Black; font-size: 9pt; ";
            this.objLabelImporte1.Text = "IMPORTE";
            this.objLabelImporte1.Top = 4.4375F;
            this.objLabelImporte1.Width = 1.488F;
            // 
            // objLabelNumFactura1
            // 
            this.objLabelNumFactura1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNumFactura1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumFactura1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNumFactura1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumFactura1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNumFactura1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumFactura1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNumFactura1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumFactura1.Height = 0.2F;
            this.objLabelNumFactura1.HyperLink = "";
            this.objLabelNumFactura1.Left = 1.0000F;
            this.objLabelNumFactura1.Name = "objLabelNumFactura1";
            this.objLabelNumFactura1.Style = "color: White; text-decoration: underline; text-align: center; font-weight: bold;" +
    " background-color: Black; font-size: 9pt; ";
            this.objLabelNumFactura1.Text = "NRO. FACTURA";
            this.objLabelNumFactura1.Top = 4.4375F;
            this.objLabelNumFactura1.Width = 1.19F;
            // 
            // objLabelFechaFactura1
            // 
            this.objLabelFechaFactura1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelFechaFactura1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFechaFactura1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelFechaFactura1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFechaFactura1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelFechaFactura1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFechaFactura1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelFechaFactura1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFechaFactura1.Height = 0.2F;
            this.objLabelFechaFactura1.HyperLink = "";
            this.objLabelFechaFactura1.Left = 0.3750F;
            this.objLabelFechaFactura1.Name = "objLabelFechaFactura1";
            this.objLabelFechaFactura1.Style = "color: White; text-decoration: underline; text-align: center; font-weight: bold;" +
    " background-color: Black; font-size: 9pt; ";
            this.objLabelFechaFactura1.Text = "FECHA";
            this.objLabelFechaFactura1.Top = 4.4375F;
            this.objLabelFechaFactura1.Width = 0.61F;
            // 
            // objLabelImporte2
            // 
            this.objLabelImporte2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelImporte2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporte2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelImporte2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporte2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelImporte2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporte2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelImporte2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelImporte2.Height = 0.2F;
            this.objLabelImporte2.HyperLink = "";
            this.objLabelImporte2.Left = 5.5750F;
            this.objLabelImporte2.Name = "objLabelImporte2";
            this.objLabelImporte2.Style = "color: White; text-decoration: underline; text-align: center; font-weight: bold;" +
    " background-color: Black; font-size: 9pt; ";
            this.objLabelImporte2.Text = "IMPORTE";
            this.objLabelImporte2.Top = 4.4375F;
            this.objLabelImporte2.Width = 1.488F;
            // 
            // objLabelNumFactura2
            // 
            this.objLabelNumFactura2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNumFactura2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumFactura2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNumFactura2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumFactura2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNumFactura2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumFactura2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNumFactura2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumFactura2.Height = 0.2F;
            this.objLabelNumFactura2.HyperLink = "";
            this.objLabelNumFactura2.Left = 4.3750F;
            this.objLabelNumFactura2.Name = "objLabelNumFactura2";
            this.objLabelNumFactura2.Style = "color: White; text-decoration: underline; text-align: center; font-weight: bold;" +
    " background-color: Black; font-size: 9pt; ";
            this.objLabelNumFactura2.Text = "NRO. FACTURA";
            this.objLabelNumFactura2.Top = 4.4375F;
            this.objLabelNumFactura2.Width = 1.19F;
            // 
            // objLabelFechaFactura2
            // 
            this.objLabelFechaFactura2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelFechaFactura2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFechaFactura2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelFechaFactura2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFechaFactura2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelFechaFactura2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFechaFactura2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelFechaFactura2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFechaFactura2.Height = 0.2F;
            this.objLabelFechaFactura2.HyperLink = "";
            this.objLabelFechaFactura2.Left = 3.7500F;
            this.objLabelFechaFactura2.Name = "objLabelFechaFactura2";
            this.objLabelFechaFactura2.Style = "color: White; text-decoration: underline; text-align: center; font-weight: bold;" +
    " background-color: Black; font-size: 9pt; ";
            this.objLabelFechaFactura2.Text = "FECHA";
            this.objLabelFechaFactura2.Top = 4.4375F;
            this.objLabelFechaFactura2.Width = 0.61F;
            // 
            // objLabelSeparadorSuperior
            // 
            this.objLabelSeparadorSuperior.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelSeparadorSuperior.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSeparadorSuperior.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelSeparadorSuperior.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSeparadorSuperior.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelSeparadorSuperior.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSeparadorSuperior.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelSeparadorSuperior.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSeparadorSuperior.Height = 0.2F;
            this.objLabelSeparadorSuperior.HyperLink = "";
            this.objLabelSeparadorSuperior.Left = 3.7000F;
            this.objLabelSeparadorSuperior.Name = "objLabelSeparadorSuperior";
            this.objLabelSeparadorSuperior.Style = "background-color: Black; ";
            this.objLabelSeparadorSuperior.Text = "";
            this.objLabelSeparadorSuperior.Top = 4.4375F;
            this.objLabelSeparadorSuperior.Width = 0.04F;
            // 
            // objLabelSeparadorInferior
            // 
            this.objLabelSeparadorInferior.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelSeparadorInferior.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSeparadorInferior.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelSeparadorInferior.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSeparadorInferior.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelSeparadorInferior.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSeparadorInferior.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelSeparadorInferior.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSeparadorInferior.Height = 0.26F;
            this.objLabelSeparadorInferior.HyperLink = "";
            this.objLabelSeparadorInferior.Left = 3.6900F;
            this.objLabelSeparadorInferior.Name = "objLabelSeparadorInferior";
            this.objLabelSeparadorInferior.Style = "background-color: Black; ";
            this.objLabelSeparadorInferior.Text = "Label2";
            this.objLabelSeparadorInferior.Top = 0F;
            this.objLabelSeparadorInferior.Width = 0.0610F;
            // 
            // objTextBoxFechaFactura1
            // 
            this.objTextBoxFechaFactura1.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxFechaFactura1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFechaFactura1.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxFechaFactura1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFechaFactura1.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxFechaFactura1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFechaFactura1.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxFechaFactura1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFechaFactura1.CanGrow = false;
            this.objTextBoxFechaFactura1.DataField = "FechaFactura1";
            this.objTextBoxFechaFactura1.Height = 0.25F;
            this.objTextBoxFechaFactura1.Left = 0.3750F;
            this.objTextBoxFechaFactura1.MultiLine = false;
            this.objTextBoxFechaFactura1.Name = "objTextBoxFechaFactura1";
            this.objTextBoxFechaFactura1.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxFechaFactura1.Top = 0F;
            this.objTextBoxFechaFactura1.Width = 0.61F;
            // 
            // objTextBoxNumFactura1
            // 
            this.objTextBoxNumFactura1.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxNumFactura1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNumFactura1.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxNumFactura1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNumFactura1.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxNumFactura1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNumFactura1.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxNumFactura1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNumFactura1.CanGrow = false;
            this.objTextBoxNumFactura1.DataField = "NumeroFactura1";
            this.objTextBoxNumFactura1.Height = 0.25F;
            this.objTextBoxNumFactura1.Left = 1.0000F;
            this.objTextBoxNumFactura1.MultiLine = false;
            this.objTextBoxNumFactura1.Name = "objTextBoxNumFactura1";
            this.objTextBoxNumFactura1.Style = "text-align: right; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxNumFactura1.Top = 0F;
            this.objTextBoxNumFactura1.Width = 1.195F;
            // 
            // objTextBoxImporte1
            // 
            this.objTextBoxImporte1.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxImporte1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxImporte1.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxImporte1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxImporte1.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxImporte1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxImporte1.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxImporte1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxImporte1.CanGrow = false;
            this.objTextBoxImporte1.DataField = "Importe1";
            this.objTextBoxImporte1.Height = 0.25F;
            this.objTextBoxImporte1.Left = 2.1875F;
            this.objTextBoxImporte1.MultiLine = false;
            this.objTextBoxImporte1.Name = "objTextBoxImporte1";
            this.objTextBoxImporte1.Style = "text-align: right; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxImporte1.Top = 0F;
            this.objTextBoxImporte1.Width = 1.5F;
            // 
            // objTextBoxFechaFactura2
            // 
            this.objTextBoxFechaFactura2.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxFechaFactura2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFechaFactura2.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxFechaFactura2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFechaFactura2.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxFechaFactura2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFechaFactura2.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxFechaFactura2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFechaFactura2.CanGrow = false;
            this.objTextBoxFechaFactura2.DataField = "FechaFactura2";
            this.objTextBoxFechaFactura2.Height = 0.25F;
            this.objTextBoxFechaFactura2.Left = 3.7500F;
            this.objTextBoxFechaFactura2.MultiLine = false;
            this.objTextBoxFechaFactura2.Name = "objTextBoxFechaFactura2";
            this.objTextBoxFechaFactura2.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxFechaFactura2.Top = 0F;
            this.objTextBoxFechaFactura2.Width = 0.61F;
            // 
            // objTextBoxNumFactura2
            // 
            this.objTextBoxNumFactura2.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxNumFactura2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNumFactura2.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxNumFactura2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNumFactura2.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxNumFactura2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNumFactura2.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxNumFactura2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNumFactura2.CanGrow = false;
            this.objTextBoxNumFactura2.DataField = "NumeroFactura2";
            this.objTextBoxNumFactura2.Height = 0.25F;
            this.objTextBoxNumFactura2.Left = 4.3750F;
            this.objTextBoxNumFactura2.MultiLine = false;
            this.objTextBoxNumFactura2.Name = "objTextBoxNumFactura2";
            this.objTextBoxNumFactura2.Style = "text-align: right; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxNumFactura2.Top = 0F;
            this.objTextBoxNumFactura2.Width = 1.195F;
            // 
            // objTextBoxImporte2
            // 
            this.objTextBoxImporte2.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxImporte2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxImporte2.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxImporte2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxImporte2.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxImporte2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxImporte2.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxImporte2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxImporte2.CanGrow = false;
            this.objTextBoxImporte2.DataField = "Importe2";
            this.objTextBoxImporte2.Height = 0.25F;
            this.objTextBoxImporte2.Left = 5.5625F;
            this.objTextBoxImporte2.MultiLine = false;
            this.objTextBoxImporte2.Name = "objTextBoxImporte2";
            this.objTextBoxImporte2.Style = "text-align: right; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxImporte2.Top = 0F;
            this.objTextBoxImporte2.Width = 1.5F;
            // 
            // objLabelTexto6
            // 
            this.objLabelTexto6.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTexto6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto6.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTexto6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto6.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTexto6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto6.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTexto6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto6.Height = 0.2F;
            this.objLabelTexto6.HyperLink = "";
            this.objLabelTexto6.Left = 4.1875F;
            this.objLabelTexto6.Name = "objLabelTexto6";
            this.objLabelTexto6.Style = "ddo-char-set: 1; font-weight: bold; font-size: 12pt; ";
            this.objLabelTexto6.Text = "TOTAL";
            this.objLabelTexto6.Top = 0.1354167F;
            this.objLabelTexto6.Width = 0.625F;
            // 
            // Line1
            // 
            this.Line1.Border.BottomColor = System.Drawing.Color.Black;
            this.Line1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line1.Border.LeftColor = System.Drawing.Color.Black;
            this.Line1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line1.Border.RightColor = System.Drawing.Color.Black;
            this.Line1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line1.Border.TopColor = System.Drawing.Color.Black;
            this.Line1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line1.Height = 0F;
            this.Line1.Left = 4.1875F;
            this.Line1.LineWeight = 1F;
            this.Line1.Name = "Line1";
            this.Line1.Top = 0.3854167F;
            this.Line1.Width = 2.875F;
            this.Line1.X1 = 4.1875F;
            this.Line1.X2 = 7.0625F;
            this.Line1.Y1 = 0.3854167F;
            this.Line1.Y2 = 0.3854167F;
            // 
            // Line2
            // 
            this.Line2.Border.BottomColor = System.Drawing.Color.Black;
            this.Line2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line2.Border.LeftColor = System.Drawing.Color.Black;
            this.Line2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line2.Border.RightColor = System.Drawing.Color.Black;
            this.Line2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line2.Border.TopColor = System.Drawing.Color.Black;
            this.Line2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line2.Height = 0F;
            this.Line2.Left = 4.1875F;
            this.Line2.LineWeight = 1F;
            this.Line2.Name = "Line2";
            this.Line2.Top = 0.4479167F;
            this.Line2.Width = 2.875F;
            this.Line2.X1 = 4.1875F;
            this.Line2.X2 = 7.0625F;
            this.Line2.Y1 = 0.4479167F;
            this.Line2.Y2 = 0.4479167F;
            // 
            // objLabelTotalImporte
            // 
            this.objLabelTotalImporte.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTotalImporte.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotalImporte.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTotalImporte.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotalImporte.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTotalImporte.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotalImporte.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTotalImporte.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotalImporte.Height = 0.2F;
            this.objLabelTotalImporte.HyperLink = "";
            this.objLabelTotalImporte.Left = 4.8750F;
            this.objLabelTotalImporte.Name = "objLabelTotalImporte";
            this.objLabelTotalImporte.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; font-size: 12pt; ";
            this.objLabelTotalImporte.Text = "";
            this.objLabelTotalImporte.Top = 0.1354167F;
            this.objLabelTotalImporte.Width = 2.1875F;
            // 
            // objLabelTexto7
            // 
            this.objLabelTexto7.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTexto7.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto7.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTexto7.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto7.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTexto7.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto7.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTexto7.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTexto7.Height = 0.2F;
            this.objLabelTexto7.HyperLink = "";
            this.objLabelTexto7.Left = 0.3750F;
            this.objLabelTexto7.Name = "objLabelTexto7";
            this.objLabelTexto7.Style = "";
            this.objLabelTexto7.Text = "Atentamente";
            this.objLabelTexto7.Top = 0.5729167F;
            this.objLabelTexto7.Width = 0.875F;
            // 
            // objLabelEntidad
            // 
            this.objLabelEntidad.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelEntidad.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelEntidad.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelEntidad.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelEntidad.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelEntidad.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelEntidad.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelEntidad.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelEntidad.Height = 0.2F;
            this.objLabelEntidad.HyperLink = "";
            this.objLabelEntidad.Left = 4.2500F;
            this.objLabelEntidad.Name = "objLabelEntidad";
            this.objLabelEntidad.Style = "text-align: center; font-weight: bold; ";
            this.objLabelEntidad.Text = "";
            this.objLabelEntidad.Top = 2.150417F;
            this.objLabelEntidad.Width = 0.375F;
            // 
            // objLabelDCCuentaBancaria
            // 
            this.objLabelDCCuentaBancaria.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDCCuentaBancaria.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCCuentaBancaria.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDCCuentaBancaria.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCCuentaBancaria.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDCCuentaBancaria.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCCuentaBancaria.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDCCuentaBancaria.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCCuentaBancaria.Height = 0.2F;
            this.objLabelDCCuentaBancaria.HyperLink = "";
            this.objLabelDCCuentaBancaria.Left = 5.4100F;
            this.objLabelDCCuentaBancaria.Name = "objLabelDCCuentaBancaria";
            this.objLabelDCCuentaBancaria.Style = "text-align: center; font-weight: bold; ";
            this.objLabelDCCuentaBancaria.Text = "";
            this.objLabelDCCuentaBancaria.Top = 2.150417F;
            this.objLabelDCCuentaBancaria.Width = 0.25F;
            // 
            // objLabelSerieR
            // 
            this.objLabelSerieR.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelSerieR.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSerieR.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelSerieR.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSerieR.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelSerieR.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSerieR.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelSerieR.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelSerieR.Height = 0.18F;
            this.objLabelSerieR.HyperLink = "";
            this.objLabelSerieR.Left = 0.3750F;
            this.objLabelSerieR.Name = "objLabelSerieR";
            this.objLabelSerieR.Style = "ddo-char-set: 1; text-align: center; font-weight: normal; font-size: 9pt; ";
            this.objLabelSerieR.Text = "";
            this.objLabelSerieR.Top = 3.823417F;
            this.objLabelSerieR.Width = 0.5F;
            // 
            // objLabelOficina
            // 
            this.objLabelOficina.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelOficina.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelOficina.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelOficina.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelOficina.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelOficina.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelOficina.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelOficina.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelOficina.Height = 0.2F;
            this.objLabelOficina.HyperLink = "";
            this.objLabelOficina.Left = 4.8125F;
            this.objLabelOficina.Name = "objLabelOficina";
            this.objLabelOficina.Style = "text-align: center; font-weight: bold; ";
            this.objLabelOficina.Text = "";
            this.objLabelOficina.Top = 2.150417F;
            this.objLabelOficina.Width = 0.375F;
            // 
            // objLabelNumCuenta
            // 
            this.objLabelNumCuenta.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNumCuenta.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumCuenta.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNumCuenta.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumCuenta.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNumCuenta.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumCuenta.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNumCuenta.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNumCuenta.Height = 0.1875F;
            this.objLabelNumCuenta.HyperLink = "";
            this.objLabelNumCuenta.Left = 5.8200F;
            this.objLabelNumCuenta.Name = "objLabelNumCuenta";
            this.objLabelNumCuenta.Style = "text-align: center; font-weight: bold; font-size: 10pt; font-family: Arial; ";
            this.objLabelNumCuenta.Text = "";
            this.objLabelNumCuenta.Top = 2.150417F;
            this.objLabelNumCuenta.Width = 0.875F;
            // 
            // objLabelNPagareR
            // 
            this.objLabelNPagareR.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNPagareR.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNPagareR.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNPagareR.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNPagareR.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNPagareR.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNPagareR.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNPagareR.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNPagareR.Height = 0.18F;
            this.objLabelNPagareR.HyperLink = "";
            this.objLabelNPagareR.Left = 1.0200F;
            this.objLabelNPagareR.Name = "objLabelNPagareR";
            this.objLabelNPagareR.Style = "text-align: center; font-weight: normal; ";
            this.objLabelNPagareR.Text = "";
            this.objLabelNPagareR.Top = 3.822917F;
            this.objLabelNPagareR.Width = 1.125F;
            // 
            // objLabelDCNCodIdent
            // 
            this.objLabelDCNCodIdent.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDCNCodIdent.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCNCodIdent.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDCNCodIdent.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCNCodIdent.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDCNCodIdent.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCNCodIdent.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDCNCodIdent.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCNCodIdent.Height = 0.2F;
            this.objLabelDCNCodIdent.HyperLink = "";
            this.objLabelDCNCodIdent.Left = 3.2180F;
            this.objLabelDCNCodIdent.Name = "objLabelDCNCodIdent";
            this.objLabelDCNCodIdent.Style = "ddo-char-set: 1; text-align: center; font-weight: normal; background-color: #63B" +
    "9DA; ";
            this.objLabelDCNCodIdent.Text = "";
            this.objLabelDCNCodIdent.Top = 3.803417F;
            this.objLabelDCNCodIdent.Width = 0.1824999F;
            // 
            // objLabelDCNPagare
            // 
            this.objLabelDCNPagare.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDCNPagare.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCNPagare.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDCNPagare.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCNPagare.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDCNPagare.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCNPagare.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDCNPagare.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDCNPagare.Height = 0.2F;
            this.objLabelDCNPagare.HyperLink = "";
            this.objLabelDCNPagare.Left = 2.3700F;
            this.objLabelDCNPagare.Name = "objLabelDCNPagare";
            this.objLabelDCNPagare.Style = "ddo-char-set: 1; text-align: center; font-weight: normal; background-color: #63B" +
    "9DA; ";
            this.objLabelDCNPagare.Text = "";
            this.objLabelDCNPagare.Top = 3.803417F;
            this.objLabelDCNPagare.Width = 0.1875F;
            // 
            // objLabelCodigoIdent
            // 
            this.objLabelCodigoIdent.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCodigoIdent.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCodigoIdent.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCodigoIdent.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCodigoIdent.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCodigoIdent.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCodigoIdent.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCodigoIdent.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCodigoIdent.Height = 0.2F;
            this.objLabelCodigoIdent.HyperLink = "";
            this.objLabelCodigoIdent.Left = 2.8430F;
            this.objLabelCodigoIdent.Name = "objLabelCodigoIdent";
            this.objLabelCodigoIdent.Style = "text-align: center; font-weight: normal; ";
            this.objLabelCodigoIdent.Text = "";
            this.objLabelCodigoIdent.Top = 3.803417F;
            this.objLabelCodigoIdent.Width = 0.375F;
            // 
            // objLabelNomEmpresa
            // 
            this.objLabelNomEmpresa.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNomEmpresa.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomEmpresa.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNomEmpresa.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomEmpresa.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNomEmpresa.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomEmpresa.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNomEmpresa.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomEmpresa.Height = 0.2F;
            this.objLabelNomEmpresa.HyperLink = "";
            this.objLabelNomEmpresa.Left = 4.0000F;
            this.objLabelNomEmpresa.Name = "objLabelNomEmpresa";
            this.objLabelNomEmpresa.Style = "font-weight: normal; font-size: 9pt; ";
            this.objLabelNomEmpresa.Text = "";
            this.objLabelNomEmpresa.Top = 3.843417F;
            this.objLabelNomEmpresa.Width = 2.875F;
            // 
            // objLabelTotalLetra2
            // 
            this.objLabelTotalLetra2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTotalLetra2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotalLetra2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTotalLetra2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotalLetra2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTotalLetra2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotalLetra2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTotalLetra2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotalLetra2.Height = 0.3125F;
            this.objLabelTotalLetra2.HyperLink = "";
            this.objLabelTotalLetra2.Left = 0.6875F;
            this.objLabelTotalLetra2.Name = "objLabelTotalLetra2";
            this.objLabelTotalLetra2.Style = "ddo-char-set: 1; text-align: left; font-weight: normal; ";
            this.objLabelTotalLetra2.Tag = "";
            this.objLabelTotalLetra2.Text = "";
            this.objLabelTotalLetra2.Top = 3.150417F;
            this.objLabelTotalLetra2.Width = 6.0000F;
            // 
            // objLabelVencDia
            // 
            this.objLabelVencDia.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelVencDia.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencDia.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelVencDia.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencDia.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelVencDia.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencDia.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelVencDia.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencDia.Height = 0.2F;
            this.objLabelVencDia.HyperLink = "";
            this.objLabelVencDia.Left = 1.0000F;
            this.objLabelVencDia.Name = "objLabelVencDia";
            this.objLabelVencDia.Style = "";
            this.objLabelVencDia.Text = "";
            this.objLabelVencDia.Top = 2.697917F;
            this.objLabelVencDia.Width = 0.1875F;
            // 
            // objLabelVencMes
            // 
            this.objLabelVencMes.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelVencMes.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencMes.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelVencMes.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencMes.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelVencMes.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencMes.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelVencMes.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencMes.Height = 0.2F;
            this.objLabelVencMes.HyperLink = "";
            this.objLabelVencMes.Left = 1.4375F;
            this.objLabelVencMes.Name = "objLabelVencMes";
            this.objLabelVencMes.Style = "text-align: center; ";
            this.objLabelVencMes.Text = "";
            this.objLabelVencMes.Top = 2.697917F;
            this.objLabelVencMes.Width = 1.0000F;
            // 
            // objLabelVencAno
            // 
            this.objLabelVencAno.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelVencAno.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencAno.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelVencAno.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencAno.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelVencAno.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencAno.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelVencAno.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelVencAno.Height = 0.2F;
            this.objLabelVencAno.HyperLink = "";
            this.objLabelVencAno.Left = 2.6875F;
            this.objLabelVencAno.Name = "objLabelVencAno";
            this.objLabelVencAno.Style = "";
            this.objLabelVencAno.Text = "";
            this.objLabelVencAno.Top = 2.697917F;
            this.objLabelVencAno.Width = 0.375F;
            // 
            // objLabelTotal2
            // 
            this.objLabelTotal2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelTotal2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotal2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelTotal2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotal2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelTotal2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotal2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelTotal2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelTotal2.Height = 0.2F;
            this.objLabelTotal2.HyperLink = "";
            this.objLabelTotal2.Left = 4.2500F;
            this.objLabelTotal2.Name = "objLabelTotal2";
            this.objLabelTotal2.Style = "text-align: left; ";
            this.objLabelTotal2.Text = "";
            this.objLabelTotal2.Top = 2.702917F;
            this.objLabelTotal2.Width = 2.4375F;
            // 
            // objLabelCiudadYDia
            // 
            this.objLabelCiudadYDia.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCiudadYDia.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadYDia.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCiudadYDia.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadYDia.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCiudadYDia.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadYDia.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCiudadYDia.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCiudadYDia.Height = 0.18F;
            this.objLabelCiudadYDia.HyperLink = "";
            this.objLabelCiudadYDia.Left = 0.3125F;
            this.objLabelCiudadYDia.Name = "objLabelCiudadYDia";
            this.objLabelCiudadYDia.Style = "";
            this.objLabelCiudadYDia.Text = "";
            this.objLabelCiudadYDia.Top = 3.468417F;
            this.objLabelCiudadYDia.Width = 3.8125F;
            // 
            // objLabelNomProv2
            // 
            this.objLabelNomProv2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNomProv2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomProv2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNomProv2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomProv2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNomProv2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomProv2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNomProv2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNomProv2.Height = 0.18F;
            this.objLabelNomProv2.HyperLink = "";
            this.objLabelNomProv2.Left = 0.5000F;
            this.objLabelNomProv2.Name = "objLabelNomProv2";
            this.objLabelNomProv2.Style = "ddo-char-set: 1; ";
            this.objLabelNomProv2.Text = "";
            this.objLabelNomProv2.Top = 2.965417F;
            this.objLabelNomProv2.Width = 6.188001F;
            // 
            // objLabelFinalMes
            // 
            this.objLabelFinalMes.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelFinalMes.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFinalMes.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelFinalMes.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFinalMes.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelFinalMes.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFinalMes.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelFinalMes.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFinalMes.Height = 0.18F;
            this.objLabelFinalMes.HyperLink = "";
            this.objLabelFinalMes.Left = 4.4380F;
            this.objLabelFinalMes.Name = "objLabelFinalMes";
            this.objLabelFinalMes.Style = "text-align: center; ";
            this.objLabelFinalMes.Text = "";
            this.objLabelFinalMes.Top = 3.465417F;
            this.objLabelFinalMes.Width = 1.2500F;
            // 
            // objLabelFinalAno
            // 
            this.objLabelFinalAno.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelFinalAno.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFinalAno.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelFinalAno.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFinalAno.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelFinalAno.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFinalAno.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelFinalAno.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelFinalAno.Height = 0.18F;
            this.objLabelFinalAno.HyperLink = "";
            this.objLabelFinalAno.Left = 6.2500F;
            this.objLabelFinalAno.Name = "objLabelFinalAno";
            this.objLabelFinalAno.Style = "";
            this.objLabelFinalAno.Text = "";
            this.objLabelFinalAno.Top = 3.468417F;
            this.objLabelFinalAno.Width = 0.4375F;
            // 
            // objLabelIBAN
            // 
            this.objLabelIBAN.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelIBAN.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelIBAN.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelIBAN.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelIBAN.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelIBAN.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelIBAN.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelIBAN.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelIBAN.Height = 0.18F;
            this.objLabelIBAN.HyperLink = "";
            this.objLabelIBAN.Left = 3.8750F;
            this.objLabelIBAN.Name = "objLabelIBAN";
            this.objLabelIBAN.Style = "font-size: 9pt; ";
            this.objLabelIBAN.Text = "";
            this.objLabelIBAN.Top = 2.385417F;
            this.objLabelIBAN.Width = 2.8125F;
            // 
            // Line13
            // 
            this.Line13.Border.BottomColor = System.Drawing.Color.Black;
            this.Line13.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line13.Border.LeftColor = System.Drawing.Color.Black;
            this.Line13.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line13.Border.RightColor = System.Drawing.Color.Black;
            this.Line13.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line13.Border.TopColor = System.Drawing.Color.Black;
            this.Line13.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line13.Height = 0F;
            this.Line13.Left = 4.1875F;
            this.Line13.LineWeight = 1F;
            this.Line13.Name = "Line13";
            this.Line13.Top = 2.345417F;
            this.Line13.Width = 2.5000F;
            this.Line13.X1 = 4.1875F;
            this.Line13.X2 = 6.6875F;
            this.Line13.Y1 = 2.345417F;
            this.Line13.Y2 = 2.345417F;
            // 
            // Line14
            // 
            this.Line14.Border.BottomColor = System.Drawing.Color.Black;
            this.Line14.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line14.Border.LeftColor = System.Drawing.Color.Black;
            this.Line14.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line14.Border.RightColor = System.Drawing.Color.Black;
            this.Line14.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line14.Border.TopColor = System.Drawing.Color.Black;
            this.Line14.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line14.Height = 0F;
            this.Line14.Left = 4.1875F;
            this.Line14.LineWeight = 1F;
            this.Line14.Name = "Line14";
            this.Line14.Top = 2.010417F;
            this.Line14.Width = 2.5000F;
            this.Line14.X1 = 4.1875F;
            this.Line14.X2 = 6.6875F;
            this.Line14.Y1 = 2.010417F;
            this.Line14.Y2 = 2.010417F;
            // 
            // Line15
            // 
            this.Line15.Border.BottomColor = System.Drawing.Color.Black;
            this.Line15.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line15.Border.LeftColor = System.Drawing.Color.Black;
            this.Line15.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line15.Border.RightColor = System.Drawing.Color.Black;
            this.Line15.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line15.Border.TopColor = System.Drawing.Color.Black;
            this.Line15.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line15.Height = 0.3200002F;
            this.Line15.Left = 4.1875F;
            this.Line15.LineWeight = 1F;
            this.Line15.Name = "Line15";
            this.Line15.Top = 2.010417F;
            this.Line15.Width = 0F;
            this.Line15.X1 = 4.1875F;
            this.Line15.X2 = 4.1875F;
            this.Line15.Y1 = 2.010417F;
            this.Line15.Y2 = 2.330417F;
            // 
            // Line16
            // 
            this.Line16.Border.BottomColor = System.Drawing.Color.Black;
            this.Line16.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line16.Border.LeftColor = System.Drawing.Color.Black;
            this.Line16.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line16.Border.RightColor = System.Drawing.Color.Black;
            this.Line16.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line16.Border.TopColor = System.Drawing.Color.Black;
            this.Line16.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line16.Height = 0.3200002F;
            this.Line16.Left = 6.6875F;
            this.Line16.LineWeight = 1F;
            this.Line16.Name = "Line16";
            this.Line16.Top = 2.010417F;
            this.Line16.Width = 0F;
            this.Line16.X1 = 6.6875F;
            this.Line16.X2 = 6.6875F;
            this.Line16.Y1 = 2.010417F;
            this.Line16.Y2 = 2.330417F;
            // 
            // Line17
            // 
            this.Line17.Border.BottomColor = System.Drawing.Color.Black;
            this.Line17.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line17.Border.LeftColor = System.Drawing.Color.Black;
            this.Line17.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line17.Border.RightColor = System.Drawing.Color.Black;
            this.Line17.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line17.Border.TopColor = System.Drawing.Color.Black;
            this.Line17.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line17.Height = 0.1250F;
            this.Line17.Left = 4.6875F;
            this.Line17.LineWeight = 1F;
            this.Line17.Name = "Line17";
            this.Line17.Top = 2.010417F;
            this.Line17.Width = 0F;
            this.Line17.X1 = 4.6875F;
            this.Line17.X2 = 4.6875F;
            this.Line17.Y1 = 2.010417F;
            this.Line17.Y2 = 2.135417F;
            // 
            // Line18
            // 
            this.Line18.Border.BottomColor = System.Drawing.Color.Black;
            this.Line18.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line18.Border.LeftColor = System.Drawing.Color.Black;
            this.Line18.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line18.Border.RightColor = System.Drawing.Color.Black;
            this.Line18.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line18.Border.TopColor = System.Drawing.Color.Black;
            this.Line18.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line18.Height = 0.1250F;
            this.Line18.Left = 5.3125F;
            this.Line18.LineWeight = 1F;
            this.Line18.Name = "Line18";
            this.Line18.Top = 2.010417F;
            this.Line18.Width = 0F;
            this.Line18.X1 = 5.3125F;
            this.Line18.X2 = 5.3125F;
            this.Line18.Y1 = 2.010417F;
            this.Line18.Y2 = 2.135417F;
            // 
            // Line19
            // 
            this.Line19.Border.BottomColor = System.Drawing.Color.Black;
            this.Line19.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line19.Border.LeftColor = System.Drawing.Color.Black;
            this.Line19.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line19.Border.RightColor = System.Drawing.Color.Black;
            this.Line19.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line19.Border.TopColor = System.Drawing.Color.Black;
            this.Line19.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line19.Height = 0.1250F;
            this.Line19.Left = 5.7600F;
            this.Line19.LineWeight = 1F;
            this.Line19.Name = "Line19";
            this.Line19.Top = 2.010417F;
            this.Line19.Width = 0F;
            this.Line19.X1 = 5.7600F;
            this.Line19.X2 = 5.7600F;
            this.Line19.Y1 = 2.010417F;
            this.Line19.Y2 = 2.135417F;
            // 
            // Label3
            // 
            this.Label3.Border.BottomColor = System.Drawing.Color.Black;
            this.Label3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label3.Border.LeftColor = System.Drawing.Color.Black;
            this.Label3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label3.Border.RightColor = System.Drawing.Color.Black;
            this.Label3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label3.Border.TopColor = System.Drawing.Color.Black;
            this.Label3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label3.Height = 0.1250F;
            this.Label3.HyperLink = "";
            this.Label3.Left = 4.2800F;
            this.Label3.Name = "Label3";
            this.Label3.Style = "font-size: 6pt; ";
            this.Label3.Text = "Entidad";
            this.Label3.Top = 2.030417F;
            this.Label3.Width = 0.3125F;
            // 
            // Label4
            // 
            this.Label4.Border.BottomColor = System.Drawing.Color.Black;
            this.Label4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label4.Border.LeftColor = System.Drawing.Color.Black;
            this.Label4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label4.Border.RightColor = System.Drawing.Color.Black;
            this.Label4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label4.Border.TopColor = System.Drawing.Color.Black;
            this.Label4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label4.Height = 0.1250F;
            this.Label4.HyperLink = "";
            this.Label4.Left = 4.865001F;
            this.Label4.Name = "Label4";
            this.Label4.Style = "font-size: 6pt; ";
            this.Label4.Text = "Oficina";
            this.Label4.Top = 2.030417F;
            this.Label4.Width = 0.3125F;
            // 
            // Label5
            // 
            this.Label5.Border.BottomColor = System.Drawing.Color.Black;
            this.Label5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label5.Border.LeftColor = System.Drawing.Color.Black;
            this.Label5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label5.Border.RightColor = System.Drawing.Color.Black;
            this.Label5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label5.Border.TopColor = System.Drawing.Color.Black;
            this.Label5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label5.Height = 0.1100F;
            this.Label5.HyperLink = "";
            this.Label5.Left = 5.4375F;
            this.Label5.Name = "Label5";
            this.Label5.Style = "font-size: 6pt; ";
            this.Label5.Text = "D.C.";
            this.Label5.Top = 2.030417F;
            this.Label5.Width = 0.2000F;
            // 
            // Label6
            // 
            this.Label6.Border.BottomColor = System.Drawing.Color.Black;
            this.Label6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label6.Border.LeftColor = System.Drawing.Color.Black;
            this.Label6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label6.Border.RightColor = System.Drawing.Color.Black;
            this.Label6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label6.Border.TopColor = System.Drawing.Color.Black;
            this.Label6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label6.Height = 0.1250F;
            this.Label6.HyperLink = "";
            this.Label6.Left = 5.9375F;
            this.Label6.Name = "Label6";
            this.Label6.Style = "font-size: 6pt; ";
            this.Label6.Text = "Nº de Cuenta";
            this.Label6.Top = 2.030417F;
            this.Label6.Width = 0.5324998F;
            // 
            // Label7
            // 
            this.Label7.Border.BottomColor = System.Drawing.Color.Black;
            this.Label7.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label7.Border.LeftColor = System.Drawing.Color.Black;
            this.Label7.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label7.Border.RightColor = System.Drawing.Color.Black;
            this.Label7.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label7.Border.TopColor = System.Drawing.Color.Black;
            this.Label7.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label7.Height = 0.1250F;
            this.Label7.HyperLink = "";
            this.Label7.Left = 5.1875F;
            this.Label7.Name = "Label7";
            this.Label7.Style = "font-size: 6.4pt; ";
            this.Label7.Text = "CÓDIGO CUENTA CLIENTE (C.C.C.)";
            this.Label7.Top = 1.880417F;
            this.Label7.Width = 1.5500F;
            // 
            // Line21
            // 
            this.Line21.Border.BottomColor = System.Drawing.Color.Black;
            this.Line21.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line21.Border.LeftColor = System.Drawing.Color.Black;
            this.Line21.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line21.Border.RightColor = System.Drawing.Color.Black;
            this.Line21.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line21.Border.TopColor = System.Drawing.Color.Black;
            this.Line21.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line21.Height = 0F;
            this.Line21.Left = 3.8125F;
            this.Line21.LineWeight = 1F;
            this.Line21.Name = "Line21";
            this.Line21.Top = 2.895416F;
            this.Line21.Width = 2.8750F;
            this.Line21.X1 = 3.8125F;
            this.Line21.X2 = 6.6875F;
            this.Line21.Y1 = 2.895416F;
            this.Line21.Y2 = 2.895416F;
            // 
            // Label8
            // 
            this.Label8.Border.BottomColor = System.Drawing.Color.Black;
            this.Label8.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label8.Border.LeftColor = System.Drawing.Color.Black;
            this.Label8.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label8.Border.RightColor = System.Drawing.Color.Black;
            this.Label8.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label8.Border.TopColor = System.Drawing.Color.Black;
            this.Label8.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label8.Height = 0.1250F;
            this.Label8.HyperLink = "";
            this.Label8.Left = 3.8125F;
            this.Label8.Name = "Label8";
            this.Label8.Style = "font-size: 6.5pt; ";
            this.Label8.Text = "EUROS";
            this.Label8.Top = 2.760417F;
            this.Label8.Width = 0.3750F;
            // 
            // Line22
            // 
            this.Line22.Border.BottomColor = System.Drawing.Color.Black;
            this.Line22.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line22.Border.LeftColor = System.Drawing.Color.Black;
            this.Line22.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line22.Border.RightColor = System.Drawing.Color.Black;
            this.Line22.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line22.Border.TopColor = System.Drawing.Color.Black;
            this.Line22.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line22.Height = 0F;
            this.Line22.Left = 0.3125F;
            this.Line22.LineWeight = 1F;
            this.Line22.Name = "Line22";
            this.Line22.Top = 3.145416F;
            this.Line22.Width = 6.3750F;
            this.Line22.X1 = 0.3125F;
            this.Line22.X2 = 6.6875F;
            this.Line22.Y1 = 3.145416F;
            this.Line22.Y2 = 3.145416F;
            // 
            // Label9
            // 
            this.Label9.Border.BottomColor = System.Drawing.Color.Black;
            this.Label9.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label9.Border.LeftColor = System.Drawing.Color.Black;
            this.Label9.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label9.Border.RightColor = System.Drawing.Color.Black;
            this.Label9.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label9.Border.TopColor = System.Drawing.Color.Black;
            this.Label9.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label9.Height = 0.1250F;
            this.Label9.HyperLink = "";
            this.Label9.Left = 0.3125F;
            this.Label9.Name = "Label9";
            this.Label9.Style = "font-size: 6.5pt; ";
            this.Label9.Text = "A";
            this.Label9.Top = 3.010417F;
            this.Label9.Width = 0.1250F;
            // 
            // Line23
            // 
            this.Line23.Border.BottomColor = System.Drawing.Color.Black;
            this.Line23.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line23.Border.LeftColor = System.Drawing.Color.Black;
            this.Line23.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line23.Border.RightColor = System.Drawing.Color.Black;
            this.Line23.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line23.Border.TopColor = System.Drawing.Color.Black;
            this.Line23.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line23.Height = 0F;
            this.Line23.Left = 0.3125F;
            this.Line23.LineWeight = 1F;
            this.Line23.Name = "Line23";
            this.Line23.Top = 3.322917F;
            this.Line23.Width = 6.3750F;
            this.Line23.X1 = 0.3125F;
            this.Line23.X2 = 6.6875F;
            this.Line23.Y1 = 3.322917F;
            this.Line23.Y2 = 3.322917F;
            // 
            // Label10
            // 
            this.Label10.Border.BottomColor = System.Drawing.Color.Black;
            this.Label10.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label10.Border.LeftColor = System.Drawing.Color.Black;
            this.Label10.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label10.Border.RightColor = System.Drawing.Color.Black;
            this.Label10.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label10.Border.TopColor = System.Drawing.Color.Black;
            this.Label10.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label10.Height = 0.1250F;
            this.Label10.HyperLink = "";
            this.Label10.Left = 0.3100F;
            this.Label10.Name = "Label10";
            this.Label10.Style = "font-size: 6.5pt; ";
            this.Label10.Text = "EUROS";
            this.Label10.Top = 3.197917F;
            this.Label10.Width = 0.3750F;
            // 
            // Line24
            // 
            this.Line24.Border.BottomColor = System.Drawing.Color.Black;
            this.Line24.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line24.Border.LeftColor = System.Drawing.Color.Black;
            this.Line24.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line24.Border.RightColor = System.Drawing.Color.Black;
            this.Line24.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line24.Border.TopColor = System.Drawing.Color.Black;
            this.Line24.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line24.Height = 0F;
            this.Line24.Left = 0.3125F;
            this.Line24.LineWeight = 1F;
            this.Line24.Name = "Line24";
            this.Line24.Top = 2.895416F;
            this.Line24.Width = 2.8125F;
            this.Line24.X1 = 0.3125F;
            this.Line24.X2 = 3.1250F;
            this.Line24.Y1 = 2.895416F;
            this.Line24.Y2 = 2.895416F;
            // 
            // Label11
            // 
            this.Label11.Border.BottomColor = System.Drawing.Color.Black;
            this.Label11.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label11.Border.LeftColor = System.Drawing.Color.Black;
            this.Label11.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label11.Border.RightColor = System.Drawing.Color.Black;
            this.Label11.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label11.Border.TopColor = System.Drawing.Color.Black;
            this.Label11.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label11.Height = 0.1250F;
            this.Label11.HyperLink = "";
            this.Label11.Left = 0.3125F;
            this.Label11.Name = "Label11";
            this.Label11.Style = "font-size: 6.5pt; ";
            this.Label11.Text = "VENCIMIENTO";
            this.Label11.Top = 2.760417F;
            this.Label11.Width = 0.6875F;
            // 
            // Label12
            // 
            this.Label12.Border.BottomColor = System.Drawing.Color.Black;
            this.Label12.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label12.Border.LeftColor = System.Drawing.Color.Black;
            this.Label12.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label12.Border.RightColor = System.Drawing.Color.Black;
            this.Label12.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label12.Border.TopColor = System.Drawing.Color.Black;
            this.Label12.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label12.Height = 0.1250F;
            this.Label12.HyperLink = "";
            this.Label12.Left = 1.2200F;
            this.Label12.Name = "Label12";
            this.Label12.Style = "font-size: 6.5pt; ";
            this.Label12.Text = "DE";
            this.Label12.Top = 2.760417F;
            this.Label12.Width = 0.1875F;
            // 
            // Label13
            // 
            this.Label13.Border.BottomColor = System.Drawing.Color.Black;
            this.Label13.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label13.Border.LeftColor = System.Drawing.Color.Black;
            this.Label13.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label13.Border.RightColor = System.Drawing.Color.Black;
            this.Label13.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label13.Border.TopColor = System.Drawing.Color.Black;
            this.Label13.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label13.Height = 0.1250F;
            this.Label13.HyperLink = "";
            this.Label13.Left = 2.4700F;
            this.Label13.Name = "Label13";
            this.Label13.Style = "font-size: 6.5pt; ";
            this.Label13.Text = "DE";
            this.Label13.Top = 2.760417F;
            this.Label13.Width = 0.1875F;
            // 
            // Line25
            // 
            this.Line25.Border.BottomColor = System.Drawing.Color.Black;
            this.Line25.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line25.Border.LeftColor = System.Drawing.Color.Black;
            this.Line25.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line25.Border.RightColor = System.Drawing.Color.Black;
            this.Line25.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line25.Border.TopColor = System.Drawing.Color.Black;
            this.Line25.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line25.Height = 0F;
            this.Line25.Left = 0.3125F;
            this.Line25.LineWeight = 1F;
            this.Line25.Name = "Line25";
            this.Line25.Top = 3.453416F;
            this.Line25.Width = 6.3750F;
            this.Line25.X1 = 0.3125F;
            this.Line25.X2 = 6.6875F;
            this.Line25.Y1 = 3.453416F;
            this.Line25.Y2 = 3.453416F;
            // 
            // Line26
            // 
            this.Line26.Border.BottomColor = System.Drawing.Color.Black;
            this.Line26.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line26.Border.LeftColor = System.Drawing.Color.Black;
            this.Line26.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line26.Border.RightColor = System.Drawing.Color.Black;
            this.Line26.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line26.Border.TopColor = System.Drawing.Color.Black;
            this.Line26.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line26.Height = 0F;
            this.Line26.Left = 0.3125F;
            this.Line26.LineWeight = 1F;
            this.Line26.Name = "Line26";
            this.Line26.Top = 3.655416F;
            this.Line26.Width = 6.3750F;
            this.Line26.X1 = 0.3125F;
            this.Line26.X2 = 6.6875F;
            this.Line26.Y1 = 3.655416F;
            this.Line26.Y2 = 3.655416F;
            // 
            // Label14
            // 
            this.Label14.Border.BottomColor = System.Drawing.Color.Black;
            this.Label14.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label14.Border.LeftColor = System.Drawing.Color.Black;
            this.Label14.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label14.Border.RightColor = System.Drawing.Color.Black;
            this.Label14.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label14.Border.TopColor = System.Drawing.Color.Black;
            this.Label14.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label14.Height = 0.1250F;
            this.Label14.HyperLink = "";
            this.Label14.Left = 4.1875F;
            this.Label14.Name = "Label14";
            this.Label14.Style = "font-size: 6.5pt; ";
            this.Label14.Text = "DE";
            this.Label14.Top = 3.520416F;
            this.Label14.Width = 0.1875F;
            // 
            // Label15
            // 
            this.Label15.Border.BottomColor = System.Drawing.Color.Black;
            this.Label15.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label15.Border.LeftColor = System.Drawing.Color.Black;
            this.Label15.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label15.Border.RightColor = System.Drawing.Color.Black;
            this.Label15.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label15.Border.TopColor = System.Drawing.Color.Black;
            this.Label15.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label15.Height = 0.1250F;
            this.Label15.HyperLink = "";
            this.Label15.Left = 5.8750F;
            this.Label15.Name = "Label15";
            this.Label15.Style = "font-size: 6.5pt; ";
            this.Label15.Text = "DE";
            this.Label15.Top = 3.520416F;
            this.Label15.Width = 0.1875F;
            // 
            // Label16
            // 
            this.Label16.Border.BottomColor = System.Drawing.Color.Black;
            this.Label16.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label16.Border.LeftColor = System.Drawing.Color.Black;
            this.Label16.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label16.Border.RightColor = System.Drawing.Color.Black;
            this.Label16.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label16.Border.TopColor = System.Drawing.Color.Black;
            this.Label16.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label16.Height = 0.1250F;
            this.Label16.HyperLink = "";
            this.Label16.Left = 0.0625F;
            this.Label16.Name = "Label16";
            this.Label16.Style = "font-size: 6.5pt; ";
            this.Label16.Text = "SERIE";
            this.Label16.Top = 3.885417F;
            this.Label16.Width = 0.3125F;
            // 
            // Label17
            // 
            this.Label17.Border.BottomColor = System.Drawing.Color.Black;
            this.Label17.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label17.Border.LeftColor = System.Drawing.Color.Black;
            this.Label17.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label17.Border.RightColor = System.Drawing.Color.Black;
            this.Label17.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label17.Border.TopColor = System.Drawing.Color.Black;
            this.Label17.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label17.Height = 0.1250F;
            this.Label17.HyperLink = "";
            this.Label17.Left = 0.8750F;
            this.Label17.Name = "Label17";
            this.Label17.Style = "font-size: 6.5pt; ";
            this.Label17.Text = "Nº";
            this.Label17.Top = 3.885417F;
            this.Label17.Width = 0.1650F;
            // 
            // Line27
            // 
            this.Line27.Border.BottomColor = System.Drawing.Color.Black;
            this.Line27.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line27.Border.LeftColor = System.Drawing.Color.Black;
            this.Line27.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line27.Border.RightColor = System.Drawing.Color.Black;
            this.Line27.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line27.Border.TopColor = System.Drawing.Color.Black;
            this.Line27.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line27.Height = 0.1999998F;
            this.Line27.Left = 2.3600F;
            this.Line27.LineWeight = 1F;
            this.Line27.Name = "Line27";
            this.Line27.Top = 3.803417F;
            this.Line27.Width = 0F;
            this.Line27.X1 = 2.3600F;
            this.Line27.X2 = 2.3600F;
            this.Line27.Y1 = 3.803417F;
            this.Line27.Y2 = 4.003417F;
            // 
            // Line28
            // 
            this.Line28.Border.BottomColor = System.Drawing.Color.Black;
            this.Line28.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line28.Border.LeftColor = System.Drawing.Color.Black;
            this.Line28.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line28.Border.RightColor = System.Drawing.Color.Black;
            this.Line28.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line28.Border.TopColor = System.Drawing.Color.Black;
            this.Line28.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line28.Height = 0.1999998F;
            this.Line28.Left = 2.5625F;
            this.Line28.LineWeight = 1F;
            this.Line28.Name = "Line28";
            this.Line28.Top = 3.803417F;
            this.Line28.Width = 0F;
            this.Line28.X1 = 2.5625F;
            this.Line28.X2 = 2.5625F;
            this.Line28.Y1 = 3.803417F;
            this.Line28.Y2 = 4.003417F;
            // 
            // Line29
            // 
            this.Line29.Border.BottomColor = System.Drawing.Color.Black;
            this.Line29.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line29.Border.LeftColor = System.Drawing.Color.Black;
            this.Line29.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line29.Border.RightColor = System.Drawing.Color.Black;
            this.Line29.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line29.Border.TopColor = System.Drawing.Color.Black;
            this.Line29.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line29.Height = 0F;
            this.Line29.Left = 2.3650F;
            this.Line29.LineWeight = 1F;
            this.Line29.Name = "Line29";
            this.Line29.Top = 3.803417F;
            this.Line29.Width = 0.2000003F;
            this.Line29.X1 = 2.3650F;
            this.Line29.X2 = 2.5650F;
            this.Line29.Y1 = 3.803417F;
            this.Line29.Y2 = 3.803417F;
            // 
            // Line30
            // 
            this.Line30.Border.BottomColor = System.Drawing.Color.Black;
            this.Line30.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line30.Border.LeftColor = System.Drawing.Color.Black;
            this.Line30.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line30.Border.RightColor = System.Drawing.Color.Black;
            this.Line30.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line30.Border.TopColor = System.Drawing.Color.Black;
            this.Line30.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line30.Height = 0F;
            this.Line30.Left = 2.3650F;
            this.Line30.LineWeight = 1F;
            this.Line30.Name = "Line30";
            this.Line30.Top = 4.003417F;
            this.Line30.Width = 0.2000003F;
            this.Line30.X1 = 2.3650F;
            this.Line30.X2 = 2.5650F;
            this.Line30.Y1 = 4.003417F;
            this.Line30.Y2 = 4.003417F;
            // 
            // Line31
            // 
            this.Line31.Border.BottomColor = System.Drawing.Color.Black;
            this.Line31.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line31.Border.LeftColor = System.Drawing.Color.Black;
            this.Line31.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line31.Border.RightColor = System.Drawing.Color.Black;
            this.Line31.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line31.Border.TopColor = System.Drawing.Color.Black;
            this.Line31.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line31.Height = 0F;
            this.Line31.Left = 2.8430F;
            this.Line31.LineWeight = 1F;
            this.Line31.Name = "Line31";
            this.Line31.Top = 4.003417F;
            this.Line31.Width = 0.6250F;
            this.Line31.X1 = 2.8430F;
            this.Line31.X2 = 3.4680F;
            this.Line31.Y1 = 4.003417F;
            this.Line31.Y2 = 4.003417F;
            // 
            // Line32
            // 
            this.Line32.Border.BottomColor = System.Drawing.Color.Black;
            this.Line32.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line32.Border.LeftColor = System.Drawing.Color.Black;
            this.Line32.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line32.Border.RightColor = System.Drawing.Color.Black;
            this.Line32.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line32.Border.TopColor = System.Drawing.Color.Black;
            this.Line32.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line32.Height = 0.1999998F;
            this.Line32.Left = 2.8330F;
            this.Line32.LineWeight = 1F;
            this.Line32.Name = "Line32";
            this.Line32.Top = 3.803417F;
            this.Line32.Width = 0F;
            this.Line32.X1 = 2.8330F;
            this.Line32.X2 = 2.8330F;
            this.Line32.Y1 = 3.803417F;
            this.Line32.Y2 = 4.003417F;
            // 
            // Line33
            // 
            this.Line33.Border.BottomColor = System.Drawing.Color.Black;
            this.Line33.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line33.Border.LeftColor = System.Drawing.Color.Black;
            this.Line33.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line33.Border.RightColor = System.Drawing.Color.Black;
            this.Line33.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line33.Border.TopColor = System.Drawing.Color.Black;
            this.Line33.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line33.Height = 0F;
            this.Line33.Left = 2.8430F;
            this.Line33.LineWeight = 1F;
            this.Line33.Name = "Line33";
            this.Line33.Top = 3.803417F;
            this.Line33.Width = 0.6250F;
            this.Line33.X1 = 2.8430F;
            this.Line33.X2 = 3.4680F;
            this.Line33.Y1 = 3.803417F;
            this.Line33.Y2 = 3.803417F;
            // 
            // Line34
            // 
            this.Line34.Border.BottomColor = System.Drawing.Color.Black;
            this.Line34.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line34.Border.LeftColor = System.Drawing.Color.Black;
            this.Line34.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line34.Border.RightColor = System.Drawing.Color.Black;
            this.Line34.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line34.Border.TopColor = System.Drawing.Color.Black;
            this.Line34.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line34.Height = 0.1999998F;
            this.Line34.Left = 3.2180F;
            this.Line34.LineWeight = 1F;
            this.Line34.Name = "Line34";
            this.Line34.Top = 3.803417F;
            this.Line34.Width = 0F;
            this.Line34.X1 = 3.2180F;
            this.Line34.X2 = 3.2180F;
            this.Line34.Y1 = 3.803417F;
            this.Line34.Y2 = 4.003417F;
            // 
            // Line35
            // 
            this.Line35.Border.BottomColor = System.Drawing.Color.Black;
            this.Line35.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line35.Border.LeftColor = System.Drawing.Color.Black;
            this.Line35.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line35.Border.RightColor = System.Drawing.Color.Black;
            this.Line35.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line35.Border.TopColor = System.Drawing.Color.Black;
            this.Line35.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line35.Height = 0.1999998F;
            this.Line35.Left = 3.4100F;
            this.Line35.LineWeight = 1F;
            this.Line35.Name = "Line35";
            this.Line35.Top = 3.803417F;
            this.Line35.Width = 0F;
            this.Line35.X1 = 3.4100F;
            this.Line35.X2 = 3.4100F;
            this.Line35.Y1 = 3.803417F;
            this.Line35.Y2 = 4.003417F;
            // 
            // Line36
            // 
            this.Line36.Border.BottomColor = System.Drawing.Color.Black;
            this.Line36.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line36.Border.LeftColor = System.Drawing.Color.Black;
            this.Line36.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line36.Border.RightColor = System.Drawing.Color.Black;
            this.Line36.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line36.Border.TopColor = System.Drawing.Color.Black;
            this.Line36.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line36.Height = 0.1999998F;
            this.Line36.Left = 3.4700F;
            this.Line36.LineWeight = 1F;
            this.Line36.Name = "Line36";
            this.Line36.Top = 3.803417F;
            this.Line36.Width = 0F;
            this.Line36.X1 = 3.4700F;
            this.Line36.X2 = 3.4700F;
            this.Line36.Y1 = 3.803417F;
            this.Line36.Y2 = 4.003417F;
            // 
            // Label18
            // 
            this.Label18.Border.BottomColor = System.Drawing.Color.Black;
            this.Label18.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label18.Border.LeftColor = System.Drawing.Color.Black;
            this.Label18.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label18.Border.RightColor = System.Drawing.Color.Black;
            this.Label18.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label18.Border.TopColor = System.Drawing.Color.Black;
            this.Label18.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label18.Height = 0.1250F;
            this.Label18.HyperLink = "";
            this.Label18.Left = 4.1250F;
            this.Label18.Name = "Label18";
            this.Label18.Style = "font-size: 6pt; ";
            this.Label18.Text = "(Lugar y Fecha de Emisión)";
            this.Label18.Top = 3.697917F;
            this.Label18.Width = 1.0530F;
            // 
            // Label19
            // 
            this.Label19.Border.BottomColor = System.Drawing.Color.Black;
            this.Label19.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label19.Border.LeftColor = System.Drawing.Color.Black;
            this.Label19.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label19.Border.RightColor = System.Drawing.Color.Black;
            this.Label19.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label19.Border.TopColor = System.Drawing.Color.Black;
            this.Label19.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Label19.Height = 0.1000F;
            this.Label19.HyperLink = "";
            this.Label19.Left = 3.2900F;
            this.Label19.Name = "Label19";
            this.Label19.Style = "text-align: center; font-size: 6pt; ";
            this.Label19.Text = "POR ESTE PAGARÉ ME COMPROMETO A PAGAR EL DÍA DEL VENCIMIENTO INDICADO";
            this.Label19.Top = 2.910417F;
            this.Label19.Width = 3.5100F;
            // 
            // objLabelNombreBanco
            // 
            this.objLabelNombreBanco.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNombreBanco.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNombreBanco.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNombreBanco.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNombreBanco.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNombreBanco.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNombreBanco.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNombreBanco.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNombreBanco.Height = 0.2F;
            this.objLabelNombreBanco.HyperLink = "";
            this.objLabelNombreBanco.Left = 0.3130F;
            this.objLabelNombreBanco.Name = "objLabelNombreBanco";
            this.objLabelNombreBanco.Style = "text-align: left; ";
            this.objLabelNombreBanco.Text = "";
            this.objLabelNombreBanco.Top = 1.880417F;
            this.objLabelNombreBanco.Width = 3.1870F;
            // 
            // objLabelDireccionBanco
            // 
            this.objLabelDireccionBanco.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDireccionBanco.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDireccionBanco.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDireccionBanco.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDireccionBanco.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDireccionBanco.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDireccionBanco.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDireccionBanco.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDireccionBanco.Height = 0.2F;
            this.objLabelDireccionBanco.HyperLink = "";
            this.objLabelDireccionBanco.Left = 0.3125F;
            this.objLabelDireccionBanco.Name = "objLabelDireccionBanco";
            this.objLabelDireccionBanco.Style = "text-align: left; ";
            this.objLabelDireccionBanco.Text = "";
            this.objLabelDireccionBanco.Top = 2.072917F;
            this.objLabelDireccionBanco.Width = 3.1875F;
            // 
            // objLabelComplementoDireccion
            // 
            this.objLabelComplementoDireccion.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelComplementoDireccion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelComplementoDireccion.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelComplementoDireccion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelComplementoDireccion.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelComplementoDireccion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelComplementoDireccion.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelComplementoDireccion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelComplementoDireccion.Height = 0.2F;
            this.objLabelComplementoDireccion.HyperLink = "";
            this.objLabelComplementoDireccion.Left = 0.3125F;
            this.objLabelComplementoDireccion.Name = "objLabelComplementoDireccion";
            this.objLabelComplementoDireccion.Style = "text-align: left; ";
            this.objLabelComplementoDireccion.Text = "";
            this.objLabelComplementoDireccion.Top = 2.2500F;
            this.objLabelComplementoDireccion.Width = 3.1875F;
            // 
            // objLabelGrupo1
            // 
            this.objLabelGrupo1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelGrupo1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelGrupo1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelGrupo1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelGrupo1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo1.Height = 0.2F;
            this.objLabelGrupo1.HyperLink = "";
            this.objLabelGrupo1.Left = 0.0625F;
            this.objLabelGrupo1.MultiLine = false;
            this.objLabelGrupo1.Name = "objLabelGrupo1";
            this.objLabelGrupo1.Style = "text-align: left; font-weight: normal; font-family: CMC7; ";
            this.objLabelGrupo1.Text = "";
            this.objLabelGrupo1.Top = 4.1875F;
            this.objLabelGrupo1.Width = 1.5000F;
            // 
            // objLabelGrupo2
            // 
            this.objLabelGrupo2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelGrupo2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelGrupo2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelGrupo2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelGrupo2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo2.Height = 0.2F;
            this.objLabelGrupo2.HyperLink = "";
            this.objLabelGrupo2.Left = 1.5625F;
            this.objLabelGrupo2.MultiLine = false;
            this.objLabelGrupo2.Name = "objLabelGrupo2";
            this.objLabelGrupo2.Style = "text-align: right; font-weight: normal; font-family: CMC7; ";
            this.objLabelGrupo2.Text = "";
            this.objLabelGrupo2.Top = 4.1875F;
            this.objLabelGrupo2.Width = 0.5625F;
            // 
            // objLabelGrupo3
            // 
            this.objLabelGrupo3.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelGrupo3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo3.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelGrupo3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo3.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelGrupo3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo3.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelGrupo3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo3.Height = 0.2F;
            this.objLabelGrupo3.HyperLink = "";
            this.objLabelGrupo3.Left = 2.1875F;
            this.objLabelGrupo3.Name = "objLabelGrupo3";
            this.objLabelGrupo3.Style = "text-align: center; font-weight: normal; font-family: CMC7; ";
            this.objLabelGrupo3.Text = "";
            this.objLabelGrupo3.Top = 4.1875F;
            this.objLabelGrupo3.Width = 1.1875F;
            // 
            // objLabelGrupo4
            // 
            this.objLabelGrupo4.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelGrupo4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo4.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelGrupo4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo4.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelGrupo4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo4.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelGrupo4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelGrupo4.Height = 0.2F;
            this.objLabelGrupo4.HyperLink = "";
            this.objLabelGrupo4.Left = 3.4375F;
            this.objLabelGrupo4.Name = "objLabelGrupo4";
            this.objLabelGrupo4.Style = "ddo-char-set: 1; text-align: center; font-weight: normal; font-family: CMC7; ";
            this.objLabelGrupo4.Text = "";
            this.objLabelGrupo4.Top = 4.1875F;
            this.objLabelGrupo4.Width = 0.5625F;
            // 
            // objLabelNoALaOrdenAuxiliar
            // 
            this.objLabelNoALaOrdenAuxiliar.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNoALaOrdenAuxiliar.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNoALaOrdenAuxiliar.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNoALaOrdenAuxiliar.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNoALaOrdenAuxiliar.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNoALaOrdenAuxiliar.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNoALaOrdenAuxiliar.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNoALaOrdenAuxiliar.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelNoALaOrdenAuxiliar.Height = 0.1000F;
            this.objLabelNoALaOrdenAuxiliar.HyperLink = "";
            this.objLabelNoALaOrdenAuxiliar.Left = 2.0625F;
            this.objLabelNoALaOrdenAuxiliar.Name = "objLabelNoALaOrdenAuxiliar";
            this.objLabelNoALaOrdenAuxiliar.Style = "text-align: right; font-size: 6pt; ";
            this.objLabelNoALaOrdenAuxiliar.Text = "";
            this.objLabelNoALaOrdenAuxiliar.Top = 2.9100F;
            this.objLabelNoALaOrdenAuxiliar.Width = 4.5625F;
            // 
            // InformePagare
            // 
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 7.267F;
            this.Sections.Add(this.PageHeader);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.PageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bo" +
                        "ld; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-we" +
                        "ight: bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bo" +
                        "ld; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNomProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDirProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCiudadProve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelProvinciaPro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCiudadYFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelSerieYNumero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelImporteC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelImporte1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumFactura1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFechaFactura1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelImporte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumFactura2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFechaFactura2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelSeparadorSuperior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelSeparadorInferior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFechaFactura1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNumFactura1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxImporte1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFechaFactura2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNumFactura2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxImporte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTotalImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTexto7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelEntidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDCCuentaBancaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelSerieR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelOficina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNPagareR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDCNCodIdent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDCNPagare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCodigoIdent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNomEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTotalLetra2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelVencDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelVencMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelVencAno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelTotal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCiudadYDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNomProv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFinalMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFinalAno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelIBAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNombreBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDireccionBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelComplementoDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelGrupo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelGrupo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelGrupo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelGrupo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNoALaOrdenAuxiliar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.PageHeader.Format += new System.EventHandler(this.PageHeader_Format);
            this.PageFooter.Format += new System.EventHandler(this.PageFooter_Format);
        }
        #endregion
    }
}

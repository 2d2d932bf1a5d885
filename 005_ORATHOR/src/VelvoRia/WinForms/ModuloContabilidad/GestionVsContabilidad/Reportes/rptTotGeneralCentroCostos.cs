/*
 * Renders a company and cost-centre results report with the ActiveReports engine, laid out by
 * InitializeComponent. Detail rows are grouped by the codEmpresa field: each company group ends
 * with per-company subtotals, and a final footer shows running grand totals over all rows. The
 * Format handlers run as each section is laid out. They turn the summed sales and result text back
 * into decimals to print a result-over-sales percentage, and they stamp the page number and print
 * date. The caller supplies the period text through setFechasEjercicio before running the report.
 */
using System;

namespace VelvoRia.WinForms.ModuloContabilidad.GestionVsContabilidad.Reportes
{
	public class rptTotGeneralCentroCostos : DataDynamics.ActiveReports.ActiveReport3
	{
		public rptTotGeneralCentroCostos()
		{
			//
			// Required for Win32 Designer support
			//
			InitializeComponent();

			// Sets a first value for the print date; groupHeader1_Format writes it again each time
			// that header is laid out.
			this.labelFechaActual.Text = System.DateTime.Now.ToShortDateString();
		}

		/// <summary>
		/// Copies the caller's strings into the period boxes as given, with no parsing or checks.
		/// </summary>
		public void setFechasEjercicio(string fechaDesde, string fechaHasta)
		{
			this.textBoxFechaInicio.Text = fechaDesde;
			this.textBoxFechaFin.Text = fechaHasta;
		}

		private void pageFooter_Format(object sender, System.EventArgs e)
		{
			// PageNumber is the engine's current page, read when this footer is formatted.
			this.paginaTextBox.Text = PageNumber.ToString();
		}

		/// <summary>
		/// Runs after the engine has filled the subtotal boxes for the company, so their Text holds
		/// that company's sums.
		/// </summary>
		private void empresaGroupFooter_Format(object sender, System.EventArgs e)
		{
			decimal totVentas = decimal.Parse(this.ventasTotTextBox.Text);
			decimal totRdo = decimal.Parse(this.resultadoTotTextBox.Text);
			
			decimal porc = 0;
			// The check keeps a zero sales sum out of the division. A zero result would give 0
			// anyway, so the second test does not change the output.
			if (totVentas != 0 && totRdo != 0)
			{
				// Example: result 250 and sales 1000 give (250/1000)*100 = 25, printed with two
				// decimals.
				porc = (totRdo/totVentas)*100;
			}
			this.ptjeTotTextBox.Text = porc.ToString("#,##0.00");
		}

		private void groupHeader1_Format(object sender, System.EventArgs e)
		{
			this.labelFechaActual.Text = System.DateTime.Now.ToShortDateString();

		}

		private void groupFooter1_Format(object sender, System.EventArgs e)
		{
			// Starts the box at zero before the sums are parsed.
			this.textBoxPorc.Text = "0";
			// These boxes are grand totals with running summaries over all rows, so by this footer
			// they hold the whole report's sums.
			decimal totVentas = decimal.Parse(this.textBoxSumVentas.Text);
			decimal totRdo = decimal.Parse(this.textBoxSumRdo.Text);
			
			decimal porc = 0;
			// Only sales is checked here, because it is the divisor. A zero result with nonzero
			// sales still yields 0.
			if (totVentas != 0)
			{
				porc = (totRdo/totVentas)*100;
			}
			this.textBoxPorc.Text = porc.ToString("#,##0.00");
		}

		#region ActiveReports Designer generated code
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.ReportHeader reportHeader;
		private DataDynamics.ActiveReports.ReportFooter reportFooter;
		private DataDynamics.ActiveReports.GroupHeader empresaGroupHeader;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.TextBox codEmpresaTextBox;
		private DataDynamics.ActiveReports.TextBox descEmpresaTextBox;
		private DataDynamics.ActiveReports.GroupFooter empresaGroupFooter;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.Label label6;
		private DataDynamics.ActiveReports.Label label7;
		private DataDynamics.ActiveReports.Label label8;
		private DataDynamics.ActiveReports.Label label9;
		private DataDynamics.ActiveReports.Label label10;
		private DataDynamics.ActiveReports.Label label11;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.TextBox tipoTextBox;
		private DataDynamics.ActiveReports.TextBox centroTextBox;
		private DataDynamics.ActiveReports.TextBox nombreTextBox;
		private DataDynamics.ActiveReports.TextBox gastosTextBox;
		private DataDynamics.ActiveReports.TextBox ventasTextBox;
		private DataDynamics.ActiveReports.TextBox resultadoTextBox;
		private DataDynamics.ActiveReports.TextBox ptjeTextBox;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.TextBox paginaTextBox;
		private DataDynamics.ActiveReports.TextBox groupByTextBox;
		private DataDynamics.ActiveReports.Label labelTituloTot;
		private DataDynamics.ActiveReports.Label labelFechaActual;
		private DataDynamics.ActiveReports.TextBox textBoxFechaFin;
		private DataDynamics.ActiveReports.Label labelPeriodo;
		private DataDynamics.ActiveReports.Label labelAl;
		private DataDynamics.ActiveReports.TextBox textBoxFechaInicio;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.Shape shape1;
		private DataDynamics.ActiveReports.Label labelTotGral;
		private DataDynamics.ActiveReports.TextBox textBoxSumGastos;
		private DataDynamics.ActiveReports.TextBox textBoxSumVentas;
		private DataDynamics.ActiveReports.TextBox textBoxSumRdo;
		private DataDynamics.ActiveReports.TextBox textBoxPorc;
		private DataDynamics.ActiveReports.TextBox gastosTotTextBox;
		private DataDynamics.ActiveReports.TextBox ventasTotTextBox;
		private DataDynamics.ActiveReports.TextBox resultadoTotTextBox;
		private DataDynamics.ActiveReports.TextBox ptjeTotTextBox;

		/// <summary>
		/// Defers all cleanup to the ActiveReports base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptTotGeneralCentroCostos));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.tipoTextBox = new DataDynamics.ActiveReports.TextBox();
			this.centroTextBox = new DataDynamics.ActiveReports.TextBox();
			this.nombreTextBox = new DataDynamics.ActiveReports.TextBox();
			this.gastosTextBox = new DataDynamics.ActiveReports.TextBox();
			this.ventasTextBox = new DataDynamics.ActiveReports.TextBox();
			this.resultadoTextBox = new DataDynamics.ActiveReports.TextBox();
			this.ptjeTextBox = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter = new DataDynamics.ActiveReports.ReportFooter();
			this.empresaGroupHeader = new DataDynamics.ActiveReports.GroupHeader();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.codEmpresaTextBox = new DataDynamics.ActiveReports.TextBox();
			this.descEmpresaTextBox = new DataDynamics.ActiveReports.TextBox();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.label9 = new DataDynamics.ActiveReports.Label();
			this.label10 = new DataDynamics.ActiveReports.Label();
			this.label11 = new DataDynamics.ActiveReports.Label();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.groupByTextBox = new DataDynamics.ActiveReports.TextBox();
			this.empresaGroupFooter = new DataDynamics.ActiveReports.GroupFooter();
			this.gastosTotTextBox = new DataDynamics.ActiveReports.TextBox();
			this.ventasTotTextBox = new DataDynamics.ActiveReports.TextBox();
			this.resultadoTotTextBox = new DataDynamics.ActiveReports.TextBox();
			this.ptjeTotTextBox = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.labelTituloTot = new DataDynamics.ActiveReports.Label();
			this.labelFechaActual = new DataDynamics.ActiveReports.Label();
			this.textBoxFechaFin = new DataDynamics.ActiveReports.TextBox();
			this.labelPeriodo = new DataDynamics.ActiveReports.Label();
			this.labelAl = new DataDynamics.ActiveReports.Label();
			this.textBoxFechaInicio = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.paginaTextBox = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.shape1 = new DataDynamics.ActiveReports.Shape();
			this.labelTotGral = new DataDynamics.ActiveReports.Label();
			this.textBoxSumGastos = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSumVentas = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSumRdo = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPorc = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.tipoTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.centroTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nombreTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gastosTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ventasTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultadoTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ptjeTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.codEmpresaTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.descEmpresaTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupByTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gastosTotTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ventasTotTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultadoTotTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ptjeTotTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTituloTot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFechaActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFechaFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPeriodo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFechaInicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paginaTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTotGral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumGastos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumVentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumRdo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPorc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.tipoTextBox,
						this.centroTextBox,
						this.nombreTextBox,
						this.gastosTextBox,
						this.ventasTextBox,
						this.resultadoTextBox,
						this.ptjeTextBox});
			this.detail.Height = 0.1458333F;
			this.detail.Name = "detail";
			// 
			// tipoTextBox
			// 
			this.tipoTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.tipoTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.tipoTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.tipoTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.tipoTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.tipoTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.tipoTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.tipoTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.tipoTextBox.DataField = "tipo";
			this.tipoTextBox.Height = 0.125F;
			this.tipoTextBox.Left = 0.375F;
			this.tipoTextBox.Name = "tipoTextBox";
			this.tipoTextBox.Style = "ddo-char-set: 1; font-size: 7pt; ";
			this.tipoTextBox.Text = "tipo";
			this.tipoTextBox.Top = 0F;
			this.tipoTextBox.Width = 0.3125F;
			// 
			// centroTextBox
			// 
			this.centroTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.centroTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.centroTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.centroTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.centroTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.centroTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.centroTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.centroTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.centroTextBox.DataField = "centro";
			this.centroTextBox.Height = 0.125F;
			this.centroTextBox.Left = 0.6875F;
			this.centroTextBox.Name = "centroTextBox";
			this.centroTextBox.Style = "ddo-char-set: 1; font-size: 7pt; ";
			this.centroTextBox.Text = "centro";
			this.centroTextBox.Top = 0F;
			this.centroTextBox.Width = 0.875F;
			// 
			// nombreTextBox
			// 
			this.nombreTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.nombreTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.nombreTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.nombreTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.nombreTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.nombreTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.nombreTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.nombreTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.nombreTextBox.DataField = "nombre";
			this.nombreTextBox.Height = 0.125F;
			this.nombreTextBox.Left = 1.5625F;
			this.nombreTextBox.Name = "nombreTextBox";
			this.nombreTextBox.Style = "ddo-char-set: 1; font-size: 7pt; ";
			this.nombreTextBox.Text = "nombre";
			this.nombreTextBox.Top = 0F;
			this.nombreTextBox.Width = 1.9375F;
			// 
			// gastosTextBox
			// 
			this.gastosTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.gastosTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.gastosTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.gastosTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.gastosTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.gastosTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.gastosTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.gastosTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.gastosTextBox.DataField = "gastos";
			this.gastosTextBox.Height = 0.125F;
			this.gastosTextBox.Left = 3.5F;
			this.gastosTextBox.Name = "gastosTextBox";
			this.gastosTextBox.OutputFormat = resources.GetString("gastosTextBox.OutputFormat");
			this.gastosTextBox.Style = "ddo-char-set: 1; text-align: right; font-size: 7pt; ";
			this.gastosTextBox.Text = "gastos";
			this.gastosTextBox.Top = 0F;
			this.gastosTextBox.Width = 1F;
			// 
			// ventasTextBox
			// 
			this.ventasTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.ventasTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ventasTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.ventasTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ventasTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.ventasTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ventasTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.ventasTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ventasTextBox.DataField = "ventas";
			this.ventasTextBox.Height = 0.125F;
			this.ventasTextBox.Left = 4.5F;
			this.ventasTextBox.Name = "ventasTextBox";
			this.ventasTextBox.OutputFormat = resources.GetString("ventasTextBox.OutputFormat");
			this.ventasTextBox.Style = "ddo-char-set: 1; text-align: right; font-size: 7pt; ";
			this.ventasTextBox.Text = "ventas";
			this.ventasTextBox.Top = 0F;
			this.ventasTextBox.Width = 0.9375F;
			// 
			// resultadoTextBox
			// 
			this.resultadoTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.resultadoTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.resultadoTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.resultadoTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.resultadoTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.resultadoTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.resultadoTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.resultadoTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.resultadoTextBox.DataField = "resultado";
			this.resultadoTextBox.Height = 0.125F;
			this.resultadoTextBox.Left = 5.4375F;
			this.resultadoTextBox.Name = "resultadoTextBox";
			this.resultadoTextBox.OutputFormat = resources.GetString("resultadoTextBox.OutputFormat");
			this.resultadoTextBox.Style = "ddo-char-set: 1; text-align: right; font-size: 7pt; ";
			this.resultadoTextBox.Text = "resultado";
			this.resultadoTextBox.Top = 0F;
			this.resultadoTextBox.Width = 1F;
			// 
			// ptjeTextBox
			// 
			this.ptjeTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.ptjeTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ptjeTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.ptjeTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ptjeTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.ptjeTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ptjeTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.ptjeTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ptjeTextBox.DataField = "ptje";
			this.ptjeTextBox.Height = 0.125F;
			this.ptjeTextBox.Left = 6.4375F;
			this.ptjeTextBox.Name = "ptjeTextBox";
			this.ptjeTextBox.OutputFormat = resources.GetString("ptjeTextBox.OutputFormat");
			this.ptjeTextBox.Style = "ddo-char-set: 1; text-align: right; font-size: 7pt; ";
			this.ptjeTextBox.Text = "ptje";
			this.ptjeTextBox.Top = 0F;
			this.ptjeTextBox.Width = 0.6875F;
			// 
			// reportHeader
			// 
			this.reportHeader.Height = 0.02083333F;
			this.reportHeader.Name = "reportHeader";
			// 
			// reportFooter
			// 
			this.reportFooter.Height = 0F;
			this.reportFooter.Name = "reportFooter";
			this.reportFooter.NewPage = DataDynamics.ActiveReports.NewPage.Before;
			// 
			// empresaGroupHeader
			// 
			this.empresaGroupHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.label4,
						this.codEmpresaTextBox,
						this.descEmpresaTextBox,
						this.label5,
						this.label6,
						this.label7,
						this.label8,
						this.label9,
						this.label10,
						this.label11,
						this.line1,
						this.groupByTextBox});
			this.empresaGroupHeader.DataField = "codEmpresa";
			this.empresaGroupHeader.GroupKeepTogether = DataDynamics.ActiveReports.GroupKeepTogether.FirstDetail;
			this.empresaGroupHeader.Height = 0.46875F;
			this.empresaGroupHeader.KeepTogether = true;
			this.empresaGroupHeader.Name = "empresaGroupHeader";
			this.empresaGroupHeader.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			// 
			// label4
			// 
			this.label4.Border.BottomColor = System.Drawing.Color.Black;
			this.label4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label4.Border.LeftColor = System.Drawing.Color.Black;
			this.label4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label4.Border.RightColor = System.Drawing.Color.Black;
			this.label4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label4.Border.TopColor = System.Drawing.Color.Black;
			this.label4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label4.Height = 0.1875F;
			this.label4.HyperLink = null;
			this.label4.Left = 0.125F;
			this.label4.Name = "label4";
			this.label4.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.label4.Text = "Empresa";
			this.label4.Top = 0F;
			this.label4.Width = 0.5625F;
			// 
			// codEmpresaTextBox
			// 
			this.codEmpresaTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.codEmpresaTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.codEmpresaTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.codEmpresaTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.codEmpresaTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.codEmpresaTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.codEmpresaTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.codEmpresaTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.codEmpresaTextBox.DataField = "codEmpresa";
			this.codEmpresaTextBox.Height = 0.1875F;
			this.codEmpresaTextBox.Left = 0.6875F;
			this.codEmpresaTextBox.Name = "codEmpresaTextBox";
			this.codEmpresaTextBox.Style = "ddo-char-set: 0; font-size: 8.25pt; ";
			this.codEmpresaTextBox.Text = "codEmpresa";
			this.codEmpresaTextBox.Top = 0F;
			this.codEmpresaTextBox.Width = 1.0625F;
			// 
			// descEmpresaTextBox
			// 
			this.descEmpresaTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.descEmpresaTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.descEmpresaTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.descEmpresaTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.descEmpresaTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.descEmpresaTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.descEmpresaTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.descEmpresaTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.descEmpresaTextBox.DataField = "descEmpresa";
			this.descEmpresaTextBox.Height = 0.1875F;
			this.descEmpresaTextBox.Left = 1.75F;
			this.descEmpresaTextBox.Name = "descEmpresaTextBox";
			this.descEmpresaTextBox.Style = "ddo-char-set: 0; font-size: 8.25pt; ";
			this.descEmpresaTextBox.Text = "descEmpresa";
			this.descEmpresaTextBox.Top = 0F;
			this.descEmpresaTextBox.Width = 2.8125F;
			// 
			// label5
			// 
			this.label5.Border.BottomColor = System.Drawing.Color.Black;
			this.label5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label5.Border.LeftColor = System.Drawing.Color.Black;
			this.label5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label5.Border.RightColor = System.Drawing.Color.Black;
			this.label5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label5.Border.TopColor = System.Drawing.Color.Black;
			this.label5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label5.Height = 0.1875F;
			this.label5.HyperLink = null;
			this.label5.Left = 0.375F;
			this.label5.Name = "label5";
			this.label5.Style = "ddo-char-set: 1; font-weight: bold; font-size: 8pt; ";
			this.label5.Text = "Tipo";
			this.label5.Top = 0.25F;
			this.label5.Width = 0.3125F;
			// 
			// label6
			// 
			this.label6.Border.BottomColor = System.Drawing.Color.Black;
			this.label6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label6.Border.LeftColor = System.Drawing.Color.Black;
			this.label6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label6.Border.RightColor = System.Drawing.Color.Black;
			this.label6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label6.Border.TopColor = System.Drawing.Color.Black;
			this.label6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label6.Height = 0.1875F;
			this.label6.HyperLink = null;
			this.label6.Left = 0.6875F;
			this.label6.Name = "label6";
			this.label6.Style = "ddo-char-set: 1; font-weight: bold; font-size: 8pt; ";
			this.label6.Text = "Centro";
			this.label6.Top = 0.25F;
			this.label6.Width = 0.875F;
			// 
			// label7
			// 
			this.label7.Border.BottomColor = System.Drawing.Color.Black;
			this.label7.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label7.Border.LeftColor = System.Drawing.Color.Black;
			this.label7.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label7.Border.RightColor = System.Drawing.Color.Black;
			this.label7.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label7.Border.TopColor = System.Drawing.Color.Black;
			this.label7.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label7.Height = 0.1875F;
			this.label7.HyperLink = null;
			this.label7.Left = 1.5625F;
			this.label7.Name = "label7";
			this.label7.Style = "ddo-char-set: 1; font-weight: bold; font-size: 8pt; ";
			this.label7.Text = "Nombre";
			this.label7.Top = 0.25F;
			this.label7.Width = 1.9375F;
			// 
			// label8
			// 
			this.label8.Border.BottomColor = System.Drawing.Color.Black;
			this.label8.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label8.Border.LeftColor = System.Drawing.Color.Black;
			this.label8.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label8.Border.RightColor = System.Drawing.Color.Black;
			this.label8.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label8.Border.TopColor = System.Drawing.Color.Black;
			this.label8.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label8.Height = 0.1875F;
			this.label8.HyperLink = null;
			this.label8.Left = 3.5F;
			this.label8.Name = "label8";
			this.label8.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; font-size: 8pt; ";
			this.label8.Text = "Gastos";
			this.label8.Top = 0.25F;
			this.label8.Width = 1F;
			// 
			// label9
			// 
			this.label9.Border.BottomColor = System.Drawing.Color.Black;
			this.label9.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label9.Border.LeftColor = System.Drawing.Color.Black;
			this.label9.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label9.Border.RightColor = System.Drawing.Color.Black;
			this.label9.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label9.Border.TopColor = System.Drawing.Color.Black;
			this.label9.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label9.Height = 0.1875F;
			this.label9.HyperLink = null;
			this.label9.Left = 4.5F;
			this.label9.Name = "label9";
			this.label9.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; font-size: 8pt; ";
			this.label9.Text = "Ingresos";
			this.label9.Top = 0.25F;
			this.label9.Width = 0.9375F;
			// 
			// label10
			// 
			this.label10.Border.BottomColor = System.Drawing.Color.Black;
			this.label10.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label10.Border.LeftColor = System.Drawing.Color.Black;
			this.label10.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label10.Border.RightColor = System.Drawing.Color.Black;
			this.label10.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label10.Border.TopColor = System.Drawing.Color.Black;
			this.label10.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label10.Height = 0.1875F;
			this.label10.HyperLink = null;
			this.label10.Left = 5.4375F;
			this.label10.Name = "label10";
			this.label10.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; font-size: 8pt; ";
			this.label10.Text = "Resultado";
			this.label10.Top = 0.25F;
			this.label10.Width = 1F;
			// 
			// label11
			// 
			this.label11.Border.BottomColor = System.Drawing.Color.Black;
			this.label11.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label11.Border.LeftColor = System.Drawing.Color.Black;
			this.label11.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label11.Border.RightColor = System.Drawing.Color.Black;
			this.label11.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label11.Border.TopColor = System.Drawing.Color.Black;
			this.label11.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label11.Height = 0.1875F;
			this.label11.HyperLink = null;
			this.label11.Left = 6.4375F;
			this.label11.Name = "label11";
			this.label11.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; font-size: 8pt; ";
			this.label11.Text = "%";
			this.label11.Top = 0.25F;
			this.label11.Width = 0.6875F;
			// 
			// line1
			// 
			this.line1.Border.BottomColor = System.Drawing.Color.Black;
			this.line1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.LeftColor = System.Drawing.Color.Black;
			this.line1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.RightColor = System.Drawing.Color.Black;
			this.line1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.TopColor = System.Drawing.Color.Black;
			this.line1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Height = 0F;
			this.line1.Left = 0.375F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.4375F;
			this.line1.Width = 6.75F;
			this.line1.X1 = 7.125F;
			this.line1.X2 = 0.375F;
			this.line1.Y1 = 0.4375F;
			this.line1.Y2 = 0.4375F;
			// 
			// groupByTextBox
			// 
			this.groupByTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.groupByTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.groupByTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.groupByTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.groupByTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.groupByTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.groupByTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.groupByTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.groupByTextBox.DataField = "groupby";
			this.groupByTextBox.Height = 0.1875F;
			this.groupByTextBox.Left = 4.875F;
			this.groupByTextBox.Name = "groupByTextBox";
			this.groupByTextBox.Style = "ddo-char-set: 0; font-size: 8.25pt; ";
			this.groupByTextBox.Text = "groupby";
			this.groupByTextBox.Top = 0F;
			this.groupByTextBox.Visible = false;
			this.groupByTextBox.Width = 1.0625F;
			// 
			// empresaGroupFooter
			// 
			this.empresaGroupFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.gastosTotTextBox,
						this.ventasTotTextBox,
						this.resultadoTotTextBox,
						this.ptjeTotTextBox});
			this.empresaGroupFooter.Height = 0.3229167F;
			this.empresaGroupFooter.Name = "empresaGroupFooter";
			this.empresaGroupFooter.Format += new System.EventHandler(this.empresaGroupFooter_Format);
			// 
			// gastosTotTextBox
			// 
			this.gastosTotTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.gastosTotTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.gastosTotTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.gastosTotTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.gastosTotTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.gastosTotTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.gastosTotTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.gastosTotTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.gastosTotTextBox.DataField = "gastos";
			this.gastosTotTextBox.Height = 0.125F;
			this.gastosTotTextBox.Left = 3.5F;
			this.gastosTotTextBox.Name = "gastosTotTextBox";
			this.gastosTotTextBox.OutputFormat = resources.GetString("gastosTotTextBox.OutputFormat");
			this.gastosTotTextBox.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; background-color: #E9E9E9; font-size: 7pt; ";
			this.gastosTotTextBox.SummaryGroup = "empresaGroupHeader";
			this.gastosTotTextBox.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.gastosTotTextBox.Text = "gastos";
			this.gastosTotTextBox.Top = 0.0625F;
			this.gastosTotTextBox.Width = 1F;
			// 
			// ventasTotTextBox
			// 
			this.ventasTotTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.ventasTotTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ventasTotTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.ventasTotTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ventasTotTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.ventasTotTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ventasTotTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.ventasTotTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ventasTotTextBox.DataField = "ventas";
			this.ventasTotTextBox.Height = 0.125F;
			this.ventasTotTextBox.Left = 4.5F;
			this.ventasTotTextBox.Name = "ventasTotTextBox";
			this.ventasTotTextBox.OutputFormat = resources.GetString("ventasTotTextBox.OutputFormat");
			this.ventasTotTextBox.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; background-color: #E9E9E9; font-size: 7pt; ";
			this.ventasTotTextBox.SummaryGroup = "empresaGroupHeader";
			this.ventasTotTextBox.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.ventasTotTextBox.Text = "ventas";
			this.ventasTotTextBox.Top = 0.0625F;
			this.ventasTotTextBox.Width = 0.9375F;
			// 
			// resultadoTotTextBox
			// 
			this.resultadoTotTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.resultadoTotTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.resultadoTotTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.resultadoTotTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.resultadoTotTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.resultadoTotTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.resultadoTotTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.resultadoTotTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.resultadoTotTextBox.DataField = "resultado";
			this.resultadoTotTextBox.Height = 0.125F;
			this.resultadoTotTextBox.Left = 5.4375F;
			this.resultadoTotTextBox.Name = "resultadoTotTextBox";
			this.resultadoTotTextBox.OutputFormat = resources.GetString("resultadoTotTextBox.OutputFormat");
			this.resultadoTotTextBox.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; background-color: #E9E9E9; font-size: 7pt; ";
			this.resultadoTotTextBox.SummaryGroup = "empresaGroupHeader";
			this.resultadoTotTextBox.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.resultadoTotTextBox.Text = "resultado";
			this.resultadoTotTextBox.Top = 0.0625F;
			this.resultadoTotTextBox.Width = 1F;
			// 
			// ptjeTotTextBox
			// 
			this.ptjeTotTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.ptjeTotTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ptjeTotTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.ptjeTotTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ptjeTotTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.ptjeTotTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ptjeTotTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.ptjeTotTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ptjeTotTextBox.Height = 0.125F;
			this.ptjeTotTextBox.Left = 6.4375F;
			this.ptjeTotTextBox.Name = "ptjeTotTextBox";
			this.ptjeTotTextBox.OutputFormat = resources.GetString("ptjeTotTextBox.OutputFormat");
			this.ptjeTotTextBox.Style = "ddo-char-set: 1; text-align: right; font-weight: bold; background-color: #E9E9E9; font-size: 7pt; ";
			this.ptjeTotTextBox.Text = "ptjeTot";
			this.ptjeTotTextBox.Top = 0.0625F;
			this.ptjeTotTextBox.Width = 0.6875F;
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// labelTituloTot
			// 
			this.labelTituloTot.Border.BottomColor = System.Drawing.Color.Black;
			this.labelTituloTot.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTituloTot.Border.LeftColor = System.Drawing.Color.Black;
			this.labelTituloTot.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTituloTot.Border.RightColor = System.Drawing.Color.Black;
			this.labelTituloTot.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTituloTot.Border.TopColor = System.Drawing.Color.Black;
			this.labelTituloTot.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTituloTot.Height = 0.25F;
			this.labelTituloTot.HyperLink = null;
			this.labelTituloTot.Left = 1.375F;
			this.labelTituloTot.Name = "labelTituloTot";
			this.labelTituloTot.Style = "ddo-char-set: 0; text-align: center; font-weight: bold; font-size: 12pt; ";
			this.labelTituloTot.Text = "RESULTADOS POR EMPRESA Y CENTROS";
			this.labelTituloTot.Top = 0.0625F;
			this.labelTituloTot.Width = 4.5F;
			// 
			// labelFechaActual
			// 
			this.labelFechaActual.Border.BottomColor = System.Drawing.Color.Black;
			this.labelFechaActual.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFechaActual.Border.LeftColor = System.Drawing.Color.Black;
			this.labelFechaActual.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFechaActual.Border.RightColor = System.Drawing.Color.Black;
			this.labelFechaActual.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFechaActual.Border.TopColor = System.Drawing.Color.Black;
			this.labelFechaActual.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFechaActual.Height = 0.1875F;
			this.labelFechaActual.HyperLink = null;
			this.labelFechaActual.Left = 6.25F;
			this.labelFechaActual.Name = "labelFechaActual";
			this.labelFechaActual.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; ";
			this.labelFechaActual.Text = "Fecha";
			this.labelFechaActual.Top = 0.1875F;
			this.labelFechaActual.Width = 0.875F;
			// 
			// textBoxFechaFin
			// 
			this.textBoxFechaFin.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxFechaFin.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFechaFin.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxFechaFin.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFechaFin.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxFechaFin.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFechaFin.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxFechaFin.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFechaFin.DataField = "fechaFin";
			this.textBoxFechaFin.Height = 0.1875F;
			this.textBoxFechaFin.Left = 6.125F;
			this.textBoxFechaFin.Name = "textBoxFechaFin";
			this.textBoxFechaFin.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.textBoxFechaFin.Text = "FechaFin";
			this.textBoxFechaFin.Top = 0.5F;
			this.textBoxFechaFin.Width = 1F;
			// 
			// labelPeriodo
			// 
			this.labelPeriodo.Border.BottomColor = System.Drawing.Color.Black;
			this.labelPeriodo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelPeriodo.Border.LeftColor = System.Drawing.Color.Black;
			this.labelPeriodo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelPeriodo.Border.RightColor = System.Drawing.Color.Black;
			this.labelPeriodo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelPeriodo.Border.TopColor = System.Drawing.Color.Black;
			this.labelPeriodo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelPeriodo.Height = 0.1875F;
			this.labelPeriodo.HyperLink = null;
			this.labelPeriodo.Left = 4.5625F;
			this.labelPeriodo.Name = "labelPeriodo";
			this.labelPeriodo.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.labelPeriodo.Text = "Período";
			this.labelPeriodo.Top = 0.5F;
			this.labelPeriodo.Width = 0.5625F;
			// 
			// labelAl
			// 
			this.labelAl.Border.BottomColor = System.Drawing.Color.Black;
			this.labelAl.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelAl.Border.LeftColor = System.Drawing.Color.Black;
			this.labelAl.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelAl.Border.RightColor = System.Drawing.Color.Black;
			this.labelAl.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelAl.Border.TopColor = System.Drawing.Color.Black;
			this.labelAl.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelAl.Height = 0.1875F;
			this.labelAl.HyperLink = null;
			this.labelAl.Left = 5.9375F;
			this.labelAl.Name = "labelAl";
			this.labelAl.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.labelAl.Text = "al";
			this.labelAl.Top = 0.5F;
			this.labelAl.Width = 0.1875F;
			// 
			// textBoxFechaInicio
			// 
			this.textBoxFechaInicio.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxFechaInicio.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFechaInicio.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxFechaInicio.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFechaInicio.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxFechaInicio.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFechaInicio.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxFechaInicio.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFechaInicio.DataField = "fechaInicio";
			this.textBoxFechaInicio.Height = 0.1875F;
			this.textBoxFechaInicio.Left = 5.125F;
			this.textBoxFechaInicio.Name = "textBoxFechaInicio";
			this.textBoxFechaInicio.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.textBoxFechaInicio.Text = "FechaInicio";
			this.textBoxFechaInicio.Top = 0.5F;
			this.textBoxFechaInicio.Width = 0.8125F;
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.paginaTextBox});
			this.pageFooter.Height = 0.3229167F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// paginaTextBox
			// 
			this.paginaTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.paginaTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.paginaTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.paginaTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.paginaTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.paginaTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.paginaTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.paginaTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.paginaTextBox.Height = 0.1875F;
			this.paginaTextBox.Left = 6.5625F;
			this.paginaTextBox.Name = "paginaTextBox";
			this.paginaTextBox.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; vertical-align: bottom; ";
			this.paginaTextBox.Text = "pagina";
			this.paginaTextBox.Top = 0.0625F;
			this.paginaTextBox.Width = 0.4375F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.labelTituloTot,
						this.labelFechaActual,
						this.textBoxFechaInicio,
						this.labelAl,
						this.textBoxFechaFin,
						this.labelPeriodo});
			this.groupHeader1.Height = 0.7604167F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.shape1,
						this.labelTotGral,
						this.textBoxSumGastos,
						this.textBoxSumVentas,
						this.textBoxSumRdo,
						this.textBoxPorc});
			this.groupFooter1.Height = 0.53125F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// shape1
			// 
			this.shape1.BackColor = System.Drawing.Color.LightGray;
			this.shape1.Border.BottomColor = System.Drawing.Color.Black;
			this.shape1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape1.Border.LeftColor = System.Drawing.Color.Black;
			this.shape1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape1.Border.RightColor = System.Drawing.Color.Black;
			this.shape1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape1.Border.TopColor = System.Drawing.Color.Black;
			this.shape1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape1.Height = 0.25F;
			this.shape1.Left = 1.5F;
			this.shape1.Name = "shape1";
			this.shape1.RoundingRadius = 9.999999F;
			this.shape1.Top = 0.125F;
			this.shape1.Width = 5.6875F;
			// 
			// labelTotGral
			// 
			this.labelTotGral.Border.BottomColor = System.Drawing.Color.Black;
			this.labelTotGral.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTotGral.Border.LeftColor = System.Drawing.Color.Black;
			this.labelTotGral.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTotGral.Border.RightColor = System.Drawing.Color.Black;
			this.labelTotGral.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTotGral.Border.TopColor = System.Drawing.Color.Black;
			this.labelTotGral.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTotGral.Height = 0.125F;
			this.labelTotGral.HyperLink = null;
			this.labelTotGral.Left = 1.5625F;
			this.labelTotGral.Name = "labelTotGral";
			this.labelTotGral.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.labelTotGral.Text = "Total General";
			this.labelTotGral.Top = 0.1875F;
			this.labelTotGral.Width = 1F;
			// 
			// textBoxSumGastos
			// 
			this.textBoxSumGastos.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxSumGastos.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumGastos.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxSumGastos.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumGastos.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxSumGastos.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumGastos.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxSumGastos.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumGastos.DataField = "gastos";
			this.textBoxSumGastos.Height = 0.1875F;
			this.textBoxSumGastos.Left = 3.5F;
			this.textBoxSumGastos.Name = "textBoxSumGastos";
			this.textBoxSumGastos.OutputFormat = resources.GetString("textBoxSumGastos.OutputFormat");
			this.textBoxSumGastos.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; vertical-align: top; ";
			this.textBoxSumGastos.SummaryGroup = "empresaGroupHeader";
			this.textBoxSumGastos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBoxSumGastos.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBoxSumGastos.Text = "sumGastos";
			this.textBoxSumGastos.Top = 0.1875F;
			this.textBoxSumGastos.Width = 1F;
			// 
			// textBoxSumVentas
			// 
			this.textBoxSumVentas.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxSumVentas.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumVentas.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxSumVentas.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumVentas.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxSumVentas.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumVentas.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxSumVentas.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumVentas.DataField = "ventas";
			this.textBoxSumVentas.Height = 0.1875F;
			this.textBoxSumVentas.Left = 4.5F;
			this.textBoxSumVentas.Name = "textBoxSumVentas";
			this.textBoxSumVentas.OutputFormat = resources.GetString("textBoxSumVentas.OutputFormat");
			this.textBoxSumVentas.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; vertical-align: top; ";
			this.textBoxSumVentas.SummaryGroup = "empresaGroupHeader";
			this.textBoxSumVentas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBoxSumVentas.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBoxSumVentas.Text = "sumVentas";
			this.textBoxSumVentas.Top = 0.1875F;
			this.textBoxSumVentas.Width = 0.9375F;
			// 
			// textBoxSumRdo
			// 
			this.textBoxSumRdo.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxSumRdo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumRdo.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxSumRdo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumRdo.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxSumRdo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumRdo.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxSumRdo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSumRdo.DataField = "resultado";
			this.textBoxSumRdo.Height = 0.1875F;
			this.textBoxSumRdo.Left = 5.4375F;
			this.textBoxSumRdo.Name = "textBoxSumRdo";
			this.textBoxSumRdo.OutputFormat = resources.GetString("textBoxSumRdo.OutputFormat");
			this.textBoxSumRdo.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; vertical-align: top; ";
			this.textBoxSumRdo.SummaryGroup = "empresaGroupHeader";
			this.textBoxSumRdo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBoxSumRdo.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBoxSumRdo.Text = "sumRdo";
			this.textBoxSumRdo.Top = 0.1875F;
			this.textBoxSumRdo.Width = 1F;
			// 
			// textBoxPorc
			// 
			this.textBoxPorc.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPorc.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPorc.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPorc.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPorc.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPorc.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPorc.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPorc.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPorc.Height = 0.1875F;
			this.textBoxPorc.Left = 6.4375F;
			this.textBoxPorc.Name = "textBoxPorc";
			this.textBoxPorc.OutputFormat = resources.GetString("textBoxPorc.OutputFormat");
			this.textBoxPorc.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; vertical-align: top; ";
			this.textBoxPorc.Text = "%";
			this.textBoxPorc.Top = 0.1875F;
			this.textBoxPorc.Width = 0.6875F;
			// 
			// rptTotGeneralCentroCostos
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Bottom = 0.1F;
			this.PageSettings.Margins.Left = 0.1F;
			this.PageSettings.Margins.Right = 0.1F;
			this.PageSettings.Margins.Top = 0.5F;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 7.25F;
			this.Sections.Add(this.reportHeader);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.empresaGroupHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.empresaGroupFooter);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.tipoTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.centroTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nombreTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gastosTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ventasTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultadoTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ptjeTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.codEmpresaTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.descEmpresaTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupByTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gastosTotTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ventasTotTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultadoTotTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ptjeTotTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTituloTot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFechaActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFechaFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPeriodo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFechaInicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paginaTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTotGral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumGastos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumVentas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSumRdo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPorc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}

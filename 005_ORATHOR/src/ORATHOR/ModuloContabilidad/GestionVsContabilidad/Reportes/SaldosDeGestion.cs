/*
 * Prints account rows with debe and haber amounts and derives each row's saldo as the absolute
 * difference between them, with a D or H marker. Rows are grouped by tipoCC, then codCC, then
 * codEmpresa. The company and codCC footers repeat the same derivation on subtotals the engine
 * accumulates. Callers pass a DataSet through setDataSet and may call setMostrarTotGenerales(true)
 * before the report runs. In that case the report footer binds a subreport to the DataSet's
 * "TotGeneralCentroCostos" table.
 */
using System;

namespace ORATHOR.ModuloContabilidad.GestionVsContabilidad.Reportes
{
	public class SaldosDeGestion : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// Read only in reportFooter1_Format, where its "TotGeneralCentroCostos" table feeds the
		/// totals subreport.
		/// </summary>
		private System.Data.DataSet dataset;
		/// <summary>
		/// Starts empty, and groupHeader1_Format overwrites it with textBoxCodEmp's text on each
		/// company header.
		/// </summary>
		public string salto = string.Empty;

		private System.ComponentModel.IContainer components;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.Label labelTitulo;
		private DataDynamics.ActiveReports.Label labelFecha;
		private DataDynamics.ActiveReports.Label labelCentro;
		private DataDynamics.ActiveReports.Shape shape1;
		private DataDynamics.ActiveReports.Shape shape2;
		private DataDynamics.ActiveReports.Label labelPeriodo;
		private DataDynamics.ActiveReports.Label labelAl;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.PageHeader pageHeader1;
		private DataDynamics.ActiveReports.PageFooter pageFooter1;
		private DataDynamics.ActiveReports.Shape shape3;
		private DataDynamics.ActiveReports.Label labelEmpresa;
		private DataDynamics.ActiveReports.TextBox textBoxTipoCC;
		private DataDynamics.ActiveReports.TextBox textBoxDesTipoCC;
		private DataDynamics.ActiveReports.TextBox textBoxCodObra;
		private DataDynamics.ActiveReports.TextBox textBoxDesCodCC;
		private DataDynamics.ActiveReports.TextBox textBoxFechaInicio;
		private DataDynamics.ActiveReports.TextBox textBoxFechaFin;
		private DataDynamics.ActiveReports.TextBox textBoxCodEmpresa;
		private DataDynamics.ActiveReports.TextBox textBoxDesEmp;
		private DataDynamics.ActiveReports.Shape shape4;
		private DataDynamics.ActiveReports.Shape shape5;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.Label labelCuentas;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.Label labelDescripcion;
		private DataDynamics.ActiveReports.Label labelSaldos;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.Line line4;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.TextBox textBoxCuenta;
		private DataDynamics.ActiveReports.TextBox textBoxDes;
		private DataDynamics.ActiveReports.TextBox textBoxDebe;
		private DataDynamics.ActiveReports.TextBox textBoxHaber;
		private DataDynamics.ActiveReports.TextBox textBoxSaldo;
		private DataDynamics.ActiveReports.Label labelTotEmp;
		private DataDynamics.ActiveReports.TextBox textBoxCodEmp;
		private DataDynamics.ActiveReports.TextBox textBoxTotDebe;
		private DataDynamics.ActiveReports.TextBox textBoxTotHaber;
		private DataDynamics.ActiveReports.TextBox textBoxTotSaldo;
		private DataDynamics.ActiveReports.TextBox textBoxTipo;
		private DataDynamics.ActiveReports.TextBox textBoxTotTipo;
		private DataDynamics.ActiveReports.Label labelPagina;
		private DataDynamics.ActiveReports.TextBox textBoxDesEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupHeader2;
		private DataDynamics.ActiveReports.GroupFooter groupFooter2;
		private DataDynamics.ActiveReports.Label labelTotGral;
		private DataDynamics.ActiveReports.TextBox textBoxTotGralTipo;
		private DataDynamics.ActiveReports.TextBox textBoxTotGralCod;
		private DataDynamics.ActiveReports.TextBox textBoxTotGralDebe;
		private DataDynamics.ActiveReports.TextBox textBoxTotGralHaber;
		private DataDynamics.ActiveReports.TextBox textBoxTotGralSaldo;
		private DataDynamics.ActiveReports.TextBox textBoxGralTipo;
		private DataDynamics.ActiveReports.Shape shape6;
		private DataDynamics.ActiveReports.SubReport totGeneralesSubReport;
		private DataDynamics.ActiveReports.GroupHeader groupHeader3;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter3;
		
		public SaldosDeGestion()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// The container holds this report among its components, so disposing the container also
		/// disposes the report.
		/// </summary>
		public SaldosDeGestion(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		private void reportHeader1_Format(object sender, System.EventArgs eArgs)
		{
			// Uses the machine's current date in the current culture's short format. labelFecha
			// sits in groupHeader2, so this value is what every repeated codCC header shows.
			labelFecha.Text = System.DateTime.Now.ToShortDateString();
		}

		private void groupHeader1_Format(object sender, System.EventArgs eArgs)
		{
			// Both branches end with salto holding textBoxCodEmp's current text.
			if (salto.Equals(string.Empty))
			{
				salto = this.textBoxCodEmp.Text;
			}
			else
			{
				if(!salto.Equals(this.textBoxCodEmp.Text))
				{
					salto = this.textBoxCodEmp.Text;
				}

			}
		}

		private void detail_BeforePrint(object sender, System.EventArgs eArgs)
		{
			// The marker is cleared first, so equal debe and haber leave it blank. For example,
			// debe 150 and haber 200 gives "H" and saldo "50.00", because the "#,##0.#0" format
			// turns 1234.5 into "1,234.50". decimal.Parse throws FormatException if a box's text
			// is not a number in the current culture.
			textBoxTipo.Text = "";
			if(decimal.Parse(textBoxDebe.Text) > decimal.Parse(textBoxHaber.Text))
			{
				textBoxTipo.Text = "D";
			}
			if(decimal.Parse(textBoxDebe.Text) < decimal.Parse(textBoxHaber.Text))
			{
				textBoxTipo.Text = "H";
			}
			textBoxSaldo.Text = Math.Abs(decimal.Parse(textBoxDebe.Text) - decimal.Parse(textBoxHaber.Text)).ToString("#,##0.#0");
		}

		/// <summary>
		/// Applies the row rule to the company subtotals, which the engine sums over groupHeader1
		/// (codEmpresa).
		/// </summary>
		private void groupFooter1_Format(object sender, System.EventArgs eArgs)
		{
			textBoxTotTipo.Text = "";
			if(decimal.Parse(textBoxTotDebe.Text) > decimal.Parse(textBoxTotHaber.Text))
			{
				textBoxTotTipo.Text = "D";
			}
			if(decimal.Parse(textBoxTotDebe.Text) < decimal.Parse(textBoxTotHaber.Text))
			{
				textBoxTotTipo.Text = "H";
			}
			textBoxTotSaldo.Text = Math.Abs(decimal.Parse(textBoxTotDebe.Text) - decimal.Parse(textBoxTotHaber.Text)).ToString("#,##0.#0");
		}

		/// <summary>
		/// Applies the same rule to the subtotals summed over groupHeader2 (codCC).
		/// </summary>
		private void groupFooter2_Format(object sender, System.EventArgs eArgs)
		{
			textBoxGralTipo.Text = "";
			if(decimal.Parse(textBoxTotGralDebe.Text) > decimal.Parse(textBoxTotGralHaber.Text))
			{
				textBoxGralTipo.Text = "D";
			}
			if(decimal.Parse(textBoxTotGralDebe.Text) < decimal.Parse(textBoxTotGralHaber.Text))
			{
				textBoxGralTipo.Text = "H";
			}
			textBoxTotGralSaldo.Text = Math.Abs(decimal.Parse(textBoxTotGralDebe.Text) - decimal.Parse(textBoxTotGralHaber.Text)).ToString("#,##0.#0");
		}

		private void pageFooter1_Format(object sender, System.EventArgs eArgs)
		{
			// PageNumber is the engine's running page count at the time this footer formats.
			labelPagina.Text = "Página: " + PageNumber.ToString();
		}
		
		private void reportFooter1_Format(object sender, System.EventArgs eArgs)
		{
			// reportFooter1 is created hidden, so without the flag the footer and its subreport
			// print nothing. The period dates are passed to the subreport as the text already
			// shown in the codCC header.
			if (mostrarTotGenerales)
			{ 
				VelvoRia.WinForms.ModuloContabilidad.GestionVsContabilidad.Reportes.rptTotGeneralCentroCostos rpt = new VelvoRia.WinForms.ModuloContabilidad.GestionVsContabilidad.Reportes.rptTotGeneralCentroCostos();
				rpt.setFechasEjercicio(textBoxFechaInicio.Text, textBoxFechaFin.Text);
				rpt.DataSource = dataset.Tables["TotGeneralCentroCostos"];
				rpt.DataMember = "TotGeneralCentroCostos";
				totGeneralesSubReport.Report = rpt;
				this.reportFooter1.Visible = true;
			}
		}

		/// <summary>
		/// Stores the reference only. It must be called before the report runs whenever the totals
		/// footer is enabled, because reportFooter1_Format indexes its Tables.
		/// </summary>
		public void setDataSet(System.Data.DataSet dataset)
		{
			this.dataset = dataset;
		}

		/// <summary>
		/// Defaults to false, which keeps the totals subreport hidden.
		/// </summary>
		private bool mostrarTotGenerales = false;
		public void setMostrarTotGenerales(bool mostrarTot)
		{
			mostrarTotGenerales = mostrarTot;
		}

		private void groupHeader2_Format(object sender, System.EventArgs eArgs)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in the shown code, so the null check guards this call.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code
		/// <summary>
		/// The sections nest groupHeader3 (tipoCC) outermost, then groupHeader2 (codCC), then
		/// groupHeader1 (codEmpresa). A group breaks whenever its field changes between consecutive
		/// rows, so rows must arrive ordered by those fields in that order. groupFooter2's
		/// NewPage.After starts each codCC on a fresh page. The paper is set to 8.27 by 11.69
		/// inches.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SaldosDeGestion));
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.shape1 = new DataDynamics.ActiveReports.Shape();
			this.labelTitulo = new DataDynamics.ActiveReports.Label();
			this.labelFecha = new DataDynamics.ActiveReports.Label();
			this.labelCentro = new DataDynamics.ActiveReports.Label();
			this.shape2 = new DataDynamics.ActiveReports.Shape();
			this.labelPeriodo = new DataDynamics.ActiveReports.Label();
			this.labelAl = new DataDynamics.ActiveReports.Label();
			this.textBoxTipoCC = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDesTipoCC = new DataDynamics.ActiveReports.TextBox();
			this.textBoxCodObra = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDesCodCC = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFechaInicio = new DataDynamics.ActiveReports.TextBox();
			this.textBoxFechaFin = new DataDynamics.ActiveReports.TextBox();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBoxCuenta = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDes = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDebe = new DataDynamics.ActiveReports.TextBox();
			this.textBoxHaber = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSaldo = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTipo = new DataDynamics.ActiveReports.TextBox();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.totGeneralesSubReport = new DataDynamics.ActiveReports.SubReport();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.shape3 = new DataDynamics.ActiveReports.Shape();
			this.labelEmpresa = new DataDynamics.ActiveReports.Label();
			this.textBoxCodEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.shape4 = new DataDynamics.ActiveReports.Shape();
			this.shape5 = new DataDynamics.ActiveReports.Shape();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.labelCuentas = new DataDynamics.ActiveReports.Label();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.labelDescripcion = new DataDynamics.ActiveReports.Label();
			this.labelSaldos = new DataDynamics.ActiveReports.Label();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.textBoxDesEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.labelTotEmp = new DataDynamics.ActiveReports.Label();
			this.textBoxCodEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDesEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotDebe = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotHaber = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotSaldo = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotTipo = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
			this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
			this.labelPagina = new DataDynamics.ActiveReports.Label();
			this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.shape6 = new DataDynamics.ActiveReports.Shape();
			this.labelTotGral = new DataDynamics.ActiveReports.Label();
			this.textBoxTotGralTipo = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotGralCod = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotGralDebe = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotGralHaber = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotGralSaldo = new DataDynamics.ActiveReports.TextBox();
			this.textBoxGralTipo = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader3 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.labelTitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCentro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPeriodo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTipoCC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDesTipoCC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCodObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDesCodCC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFechaInicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFechaFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDebe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxHaber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSaldo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCodEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCuentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelSaldos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDesEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTotEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCodEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDesEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotDebe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotHaber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotSaldo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotTipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPagina)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTotGral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralTipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralCod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralDebe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralHaber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralSaldo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxGralTipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			this.reportHeader1.Format += new System.EventHandler(this.reportHeader1_Format);
			// 
			// shape1
			// 
			this.shape1.Border.BottomColor = System.Drawing.Color.Black;
			this.shape1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape1.Border.LeftColor = System.Drawing.Color.Black;
			this.shape1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape1.Border.RightColor = System.Drawing.Color.Black;
			this.shape1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape1.Border.TopColor = System.Drawing.Color.Black;
			this.shape1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape1.Height = 0.5625F;
			this.shape1.Left = 0.125F;
			this.shape1.Name = "shape1";
			this.shape1.RoundingRadius = 9.999999F;
			this.shape1.Top = 0.375F;
			this.shape1.Width = 3.875F;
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
			this.labelTitulo.Left = 2F;
			this.labelTitulo.Name = "labelTitulo";
			this.labelTitulo.Style = "ddo-char-set: 0; text-align: center; font-weight: bold; font-size: 12pt; ";
			this.labelTitulo.Text = "SALDOS DE GESTIÓN";
			this.labelTitulo.Top = 0.0625F;
			this.labelTitulo.Width = 2.9375F;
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
			this.labelFecha.Left = 6F;
			this.labelFecha.Name = "labelFecha";
			this.labelFecha.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; ";
			this.labelFecha.Text = "Fecha";
			this.labelFecha.Top = 0.125F;
			this.labelFecha.Width = 0.875F;
			// 
			// labelCentro
			// 
			this.labelCentro.Border.BottomColor = System.Drawing.Color.Black;
			this.labelCentro.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelCentro.Border.LeftColor = System.Drawing.Color.Black;
			this.labelCentro.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelCentro.Border.RightColor = System.Drawing.Color.Black;
			this.labelCentro.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelCentro.Border.TopColor = System.Drawing.Color.Black;
			this.labelCentro.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelCentro.Height = 0.1875F;
			this.labelCentro.HyperLink = null;
			this.labelCentro.Left = 0.1875F;
			this.labelCentro.Name = "labelCentro";
			this.labelCentro.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.labelCentro.Text = "Centro";
			this.labelCentro.Top = 0.4375F;
			this.labelCentro.Width = 0.75F;
			// 
			// shape2
			// 
			this.shape2.Border.BottomColor = System.Drawing.Color.Black;
			this.shape2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape2.Border.LeftColor = System.Drawing.Color.Black;
			this.shape2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape2.Border.RightColor = System.Drawing.Color.Black;
			this.shape2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape2.Border.TopColor = System.Drawing.Color.Black;
			this.shape2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape2.Height = 0.3125F;
			this.shape2.Left = 4.1875F;
			this.shape2.Name = "shape2";
			this.shape2.RoundingRadius = 9.999999F;
			this.shape2.Top = 0.375F;
			this.shape2.Width = 2.6875F;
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
			this.labelPeriodo.Left = 4.25F;
			this.labelPeriodo.Name = "labelPeriodo";
			this.labelPeriodo.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.labelPeriodo.Text = "Período";
			this.labelPeriodo.Top = 0.4375F;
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
			this.labelAl.Left = 5.625F;
			this.labelAl.Name = "labelAl";
			this.labelAl.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.labelAl.Text = "al";
			this.labelAl.Top = 0.4375F;
			this.labelAl.Width = 0.1875F;
			// 
			// textBoxTipoCC
			// 
			this.textBoxTipoCC.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTipoCC.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTipoCC.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTipoCC.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTipoCC.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTipoCC.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTipoCC.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTipoCC.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTipoCC.DataField = "tipoCC";
			this.textBoxTipoCC.Height = 0.1875F;
			this.textBoxTipoCC.Left = 1F;
			this.textBoxTipoCC.Name = "textBoxTipoCC";
			this.textBoxTipoCC.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.textBoxTipoCC.Text = "TipoCC";
			this.textBoxTipoCC.Top = 0.4375F;
			this.textBoxTipoCC.Width = 0.625F;
			// 
			// textBoxDesTipoCC
			// 
			this.textBoxDesTipoCC.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDesTipoCC.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesTipoCC.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDesTipoCC.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesTipoCC.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDesTipoCC.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesTipoCC.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDesTipoCC.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesTipoCC.DataField = "desTipoCC";
			this.textBoxDesTipoCC.Height = 0.1875F;
			this.textBoxDesTipoCC.Left = 1.6875F;
			this.textBoxDesTipoCC.Name = "textBoxDesTipoCC";
			this.textBoxDesTipoCC.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.textBoxDesTipoCC.Text = "DesTipoCC";
			this.textBoxDesTipoCC.Top = 0.4375F;
			this.textBoxDesTipoCC.Width = 2.25F;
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
			this.textBoxCodObra.DataField = "codCC";
			this.textBoxCodObra.Height = 0.1875F;
			this.textBoxCodObra.Left = 1.0625F;
			this.textBoxCodObra.Name = "textBoxCodObra";
			this.textBoxCodObra.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.textBoxCodObra.Text = "CodCC";
			this.textBoxCodObra.Top = 0.6875F;
			this.textBoxCodObra.Width = 0.5625F;
			// 
			// textBoxDesCodCC
			// 
			this.textBoxDesCodCC.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDesCodCC.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesCodCC.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDesCodCC.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesCodCC.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDesCodCC.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesCodCC.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDesCodCC.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesCodCC.DataField = "desCodCC";
			this.textBoxDesCodCC.Height = 0.1875F;
			this.textBoxDesCodCC.Left = 1.6875F;
			this.textBoxDesCodCC.Name = "textBoxDesCodCC";
			this.textBoxDesCodCC.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.textBoxDesCodCC.Text = "DesCodCC";
			this.textBoxDesCodCC.Top = 0.6875F;
			this.textBoxDesCodCC.Width = 2.25F;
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
			this.textBoxFechaInicio.Left = 4.8125F;
			this.textBoxFechaInicio.Name = "textBoxFechaInicio";
			this.textBoxFechaInicio.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.textBoxFechaInicio.Text = "FechaInicio";
			this.textBoxFechaInicio.Top = 0.4375F;
			this.textBoxFechaInicio.Width = 0.8125F;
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
			this.textBoxFechaFin.Left = 5.8125F;
			this.textBoxFechaFin.Name = "textBoxFechaFin";
			this.textBoxFechaFin.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.textBoxFechaFin.Text = "FechaFin";
			this.textBoxFechaFin.Top = 0.4375F;
			this.textBoxFechaFin.Width = 1F;
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBoxCuenta,
						this.textBoxDes,
						this.textBoxDebe,
						this.textBoxHaber,
						this.textBoxSaldo,
						this.textBoxTipo});
			this.detail.Height = 0.1666667F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
			// 
			// textBoxCuenta
			// 
			this.textBoxCuenta.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxCuenta.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCuenta.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxCuenta.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCuenta.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxCuenta.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCuenta.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxCuenta.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCuenta.DataField = "cuenta";
			this.textBoxCuenta.Height = 0.125F;
			this.textBoxCuenta.Left = 0.4375F;
			this.textBoxCuenta.Name = "textBoxCuenta";
			this.textBoxCuenta.Style = "ddo-char-set: 0; font-size: 7pt; ";
			this.textBoxCuenta.Text = "cuenta";
			this.textBoxCuenta.Top = 0F;
			this.textBoxCuenta.Width = 1.5F;
			// 
			// textBoxDes
			// 
			this.textBoxDes.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDes.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDes.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDes.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDes.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDes.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDes.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDes.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDes.DataField = "descripcion";
			this.textBoxDes.Height = 0.125F;
			this.textBoxDes.Left = 2F;
			this.textBoxDes.Name = "textBoxDes";
			this.textBoxDes.Style = "ddo-char-set: 0; font-size: 7pt; ";
			this.textBoxDes.Text = "descripcion";
			this.textBoxDes.Top = 0F;
			this.textBoxDes.Width = 1.6875F;
			// 
			// textBoxDebe
			// 
			this.textBoxDebe.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDebe.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDebe.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDebe.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDebe.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDebe.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDebe.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDebe.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDebe.DataField = "debe";
			this.textBoxDebe.Height = 0.125F;
			this.textBoxDebe.Left = 3.75F;
			this.textBoxDebe.Name = "textBoxDebe";
			this.textBoxDebe.OutputFormat = resources.GetString("textBoxDebe.OutputFormat");
			this.textBoxDebe.Style = "ddo-char-set: 0; text-align: right; font-size: 7pt; ";
			this.textBoxDebe.Text = "debe";
			this.textBoxDebe.Top = 0F;
			this.textBoxDebe.Width = 0.9375F;
			// 
			// textBoxHaber
			// 
			this.textBoxHaber.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxHaber.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxHaber.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxHaber.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxHaber.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxHaber.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxHaber.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxHaber.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxHaber.DataField = "haber";
			this.textBoxHaber.Height = 0.125F;
			this.textBoxHaber.Left = 4.75F;
			this.textBoxHaber.Name = "textBoxHaber";
			this.textBoxHaber.OutputFormat = resources.GetString("textBoxHaber.OutputFormat");
			this.textBoxHaber.Style = "ddo-char-set: 0; text-align: right; font-size: 7pt; ";
			this.textBoxHaber.Text = "haber";
			this.textBoxHaber.Top = 0F;
			this.textBoxHaber.Width = 0.9375F;
			// 
			// textBoxSaldo
			// 
			this.textBoxSaldo.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxSaldo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSaldo.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxSaldo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSaldo.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxSaldo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSaldo.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxSaldo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxSaldo.DataField = "saldo";
			this.textBoxSaldo.Height = 0.125F;
			this.textBoxSaldo.Left = 5.75F;
			this.textBoxSaldo.Name = "textBoxSaldo";
			this.textBoxSaldo.OutputFormat = resources.GetString("textBoxSaldo.OutputFormat");
			this.textBoxSaldo.Style = "ddo-char-set: 0; text-align: right; font-size: 7pt; ";
			this.textBoxSaldo.Text = "saldo";
			this.textBoxSaldo.Top = 0F;
			this.textBoxSaldo.Width = 0.9375F;
			// 
			// textBoxTipo
			// 
			this.textBoxTipo.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTipo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTipo.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTipo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTipo.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTipo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTipo.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTipo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTipo.Height = 0.125F;
			this.textBoxTipo.Left = 6.6875F;
			this.textBoxTipo.Name = "textBoxTipo";
			this.textBoxTipo.Style = "ddo-char-set: 0; font-size: 7pt; ";
			this.textBoxTipo.Text = "T";
			this.textBoxTipo.Top = 0F;
			this.textBoxTipo.Width = 0.25F;
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.totGeneralesSubReport});
			this.reportFooter1.Height = 0.3541667F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Visible = false;
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// totGeneralesSubReport
			// 
			this.totGeneralesSubReport.Border.BottomColor = System.Drawing.Color.Black;
			this.totGeneralesSubReport.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.totGeneralesSubReport.Border.LeftColor = System.Drawing.Color.Black;
			this.totGeneralesSubReport.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.totGeneralesSubReport.Border.RightColor = System.Drawing.Color.Black;
			this.totGeneralesSubReport.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.totGeneralesSubReport.Border.TopColor = System.Drawing.Color.Black;
			this.totGeneralesSubReport.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.totGeneralesSubReport.CloseBorder = false;
			this.totGeneralesSubReport.Height = 0.1875F;
			this.totGeneralesSubReport.Left = 0F;
			this.totGeneralesSubReport.Name = "totGeneralesSubReport";
			this.totGeneralesSubReport.Report = null;
			this.totGeneralesSubReport.ReportName = "subReport1";
			this.totGeneralesSubReport.Top = 0.0625F;
			this.totGeneralesSubReport.Width = 7.5625F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.shape3,
						this.labelEmpresa,
						this.textBoxCodEmpresa,
						this.shape4,
						this.shape5,
						this.line1,
						this.labelCuentas,
						this.line2,
						this.labelDescripcion,
						this.labelSaldos,
						this.line3,
						this.line4,
						this.label1,
						this.label2,
						this.label3,
						this.textBoxDesEmpresa});
			this.groupHeader1.DataField = "codEmpresa";
			this.groupHeader1.Height = 1.010417F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// shape3
			// 
			this.shape3.Border.BottomColor = System.Drawing.Color.Black;
			this.shape3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape3.Border.LeftColor = System.Drawing.Color.Black;
			this.shape3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape3.Border.RightColor = System.Drawing.Color.Black;
			this.shape3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape3.Border.TopColor = System.Drawing.Color.Black;
			this.shape3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape3.Height = 0.3125F;
			this.shape3.Left = 0.125F;
			this.shape3.Name = "shape3";
			this.shape3.RoundingRadius = 9.999999F;
			this.shape3.Top = 0.125F;
			this.shape3.Width = 3.875F;
			// 
			// labelEmpresa
			// 
			this.labelEmpresa.Border.BottomColor = System.Drawing.Color.Black;
			this.labelEmpresa.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEmpresa.Border.LeftColor = System.Drawing.Color.Black;
			this.labelEmpresa.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEmpresa.Border.RightColor = System.Drawing.Color.Black;
			this.labelEmpresa.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEmpresa.Border.TopColor = System.Drawing.Color.Black;
			this.labelEmpresa.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEmpresa.Height = 0.1875F;
			this.labelEmpresa.HyperLink = null;
			this.labelEmpresa.Left = 0.25F;
			this.labelEmpresa.Name = "labelEmpresa";
			this.labelEmpresa.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.labelEmpresa.Text = "Empresa";
			this.labelEmpresa.Top = 0.1875F;
			this.labelEmpresa.Width = 0.6875F;
			// 
			// textBoxCodEmpresa
			// 
			this.textBoxCodEmpresa.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxCodEmpresa.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodEmpresa.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxCodEmpresa.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodEmpresa.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxCodEmpresa.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodEmpresa.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxCodEmpresa.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodEmpresa.DataField = "codEmpresa";
			this.textBoxCodEmpresa.Height = 0.1875F;
			this.textBoxCodEmpresa.Left = 1F;
			this.textBoxCodEmpresa.Name = "textBoxCodEmpresa";
			this.textBoxCodEmpresa.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.textBoxCodEmpresa.Text = "CodEmpresa";
			this.textBoxCodEmpresa.Top = 0.1875F;
			this.textBoxCodEmpresa.Width = 0.625F;
			// 
			// shape4
			// 
			this.shape4.Border.BottomColor = System.Drawing.Color.Black;
			this.shape4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape4.Border.LeftColor = System.Drawing.Color.Black;
			this.shape4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape4.Border.RightColor = System.Drawing.Color.Black;
			this.shape4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape4.Border.TopColor = System.Drawing.Color.Black;
			this.shape4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape4.Height = 0.5F;
			this.shape4.Left = 3.75F;
			this.shape4.Name = "shape4";
			this.shape4.RoundingRadius = 9.999999F;
			this.shape4.Top = 0.5F;
			this.shape4.Width = 3.1875F;
			// 
			// shape5
			// 
			this.shape5.Border.BottomColor = System.Drawing.Color.Black;
			this.shape5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape5.Border.LeftColor = System.Drawing.Color.Black;
			this.shape5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape5.Border.RightColor = System.Drawing.Color.Black;
			this.shape5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape5.Border.TopColor = System.Drawing.Color.Black;
			this.shape5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape5.Height = 0.25F;
			this.shape5.Left = 0.375F;
			this.shape5.Name = "shape5";
			this.shape5.RoundingRadius = 9.999999F;
			this.shape5.Top = 0.75F;
			this.shape5.Width = 3.375F;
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
			this.line1.Left = 3.75F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.75F;
			this.line1.Width = 3.1875F;
			this.line1.X1 = 3.75F;
			this.line1.X2 = 6.9375F;
			this.line1.Y1 = 0.75F;
			this.line1.Y2 = 0.75F;
			// 
			// labelCuentas
			// 
			this.labelCuentas.Border.BottomColor = System.Drawing.Color.Black;
			this.labelCuentas.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelCuentas.Border.LeftColor = System.Drawing.Color.Black;
			this.labelCuentas.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelCuentas.Border.RightColor = System.Drawing.Color.Black;
			this.labelCuentas.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelCuentas.Border.TopColor = System.Drawing.Color.Black;
			this.labelCuentas.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelCuentas.Height = 0.125F;
			this.labelCuentas.HyperLink = null;
			this.labelCuentas.Left = 0.4375F;
			this.labelCuentas.Name = "labelCuentas";
			this.labelCuentas.Style = "ddo-char-set: 0; font-weight: normal; font-size: 8.25pt; font-family: Arial; ";
			this.labelCuentas.Text = "Cuentas";
			this.labelCuentas.Top = 0.8125F;
			this.labelCuentas.Width = 1.5F;
			// 
			// line2
			// 
			this.line2.Border.BottomColor = System.Drawing.Color.Black;
			this.line2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line2.Border.LeftColor = System.Drawing.Color.Black;
			this.line2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line2.Border.RightColor = System.Drawing.Color.Black;
			this.line2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line2.Border.TopColor = System.Drawing.Color.Black;
			this.line2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line2.Height = 0.25F;
			this.line2.Left = 2F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.75F;
			this.line2.Width = 0F;
			this.line2.X1 = 2F;
			this.line2.X2 = 2F;
			this.line2.Y1 = 0.75F;
			this.line2.Y2 = 1F;
			// 
			// labelDescripcion
			// 
			this.labelDescripcion.Border.BottomColor = System.Drawing.Color.Black;
			this.labelDescripcion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelDescripcion.Border.LeftColor = System.Drawing.Color.Black;
			this.labelDescripcion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelDescripcion.Border.RightColor = System.Drawing.Color.Black;
			this.labelDescripcion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelDescripcion.Border.TopColor = System.Drawing.Color.Black;
			this.labelDescripcion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelDescripcion.Height = 0.125F;
			this.labelDescripcion.HyperLink = null;
			this.labelDescripcion.Left = 2.0625F;
			this.labelDescripcion.Name = "labelDescripcion";
			this.labelDescripcion.Style = "ddo-char-set: 0; font-size: 8.25pt; ";
			this.labelDescripcion.Text = "Descripción";
			this.labelDescripcion.Top = 0.8125F;
			this.labelDescripcion.Width = 1.625F;
			// 
			// labelSaldos
			// 
			this.labelSaldos.Border.BottomColor = System.Drawing.Color.Black;
			this.labelSaldos.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelSaldos.Border.LeftColor = System.Drawing.Color.Black;
			this.labelSaldos.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelSaldos.Border.RightColor = System.Drawing.Color.Black;
			this.labelSaldos.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelSaldos.Border.TopColor = System.Drawing.Color.Black;
			this.labelSaldos.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelSaldos.Height = 0.1875F;
			this.labelSaldos.HyperLink = null;
			this.labelSaldos.Left = 5F;
			this.labelSaldos.Name = "labelSaldos";
			this.labelSaldos.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 8.25pt; ";
			this.labelSaldos.Text = "Saldos";
			this.labelSaldos.Top = 0.5625F;
			this.labelSaldos.Width = 1F;
			// 
			// line3
			// 
			this.line3.Border.BottomColor = System.Drawing.Color.Black;
			this.line3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line3.Border.LeftColor = System.Drawing.Color.Black;
			this.line3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line3.Border.RightColor = System.Drawing.Color.Black;
			this.line3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line3.Border.TopColor = System.Drawing.Color.Black;
			this.line3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line3.Height = 0.25F;
			this.line3.Left = 4.75F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0.75F;
			this.line3.Width = 0F;
			this.line3.X1 = 4.75F;
			this.line3.X2 = 4.75F;
			this.line3.Y1 = 1F;
			this.line3.Y2 = 0.75F;
			// 
			// line4
			// 
			this.line4.Border.BottomColor = System.Drawing.Color.Black;
			this.line4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line4.Border.LeftColor = System.Drawing.Color.Black;
			this.line4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line4.Border.RightColor = System.Drawing.Color.Black;
			this.line4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line4.Border.TopColor = System.Drawing.Color.Black;
			this.line4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line4.Height = 0.25F;
			this.line4.Left = 5.75F;
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 0.75F;
			this.line4.Width = 0F;
			this.line4.X1 = 5.75F;
			this.line4.X2 = 5.75F;
			this.line4.Y1 = 1F;
			this.line4.Y2 = 0.75F;
			// 
			// label1
			// 
			this.label1.Border.BottomColor = System.Drawing.Color.Black;
			this.label1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label1.Border.LeftColor = System.Drawing.Color.Black;
			this.label1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label1.Border.RightColor = System.Drawing.Color.Black;
			this.label1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label1.Border.TopColor = System.Drawing.Color.Black;
			this.label1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label1.Height = 0.125F;
			this.label1.HyperLink = null;
			this.label1.Left = 3.75F;
			this.label1.Name = "label1";
			this.label1.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; ";
			this.label1.Text = "Debe";
			this.label1.Top = 0.8125F;
			this.label1.Width = 0.9375F;
			// 
			// label2
			// 
			this.label2.Border.BottomColor = System.Drawing.Color.Black;
			this.label2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label2.Border.LeftColor = System.Drawing.Color.Black;
			this.label2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label2.Border.RightColor = System.Drawing.Color.Black;
			this.label2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label2.Border.TopColor = System.Drawing.Color.Black;
			this.label2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label2.Height = 0.125F;
			this.label2.HyperLink = null;
			this.label2.Left = 4.75F;
			this.label2.Name = "label2";
			this.label2.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; ";
			this.label2.Text = "Haber";
			this.label2.Top = 0.8125F;
			this.label2.Width = 0.9375F;
			// 
			// label3
			// 
			this.label3.Border.BottomColor = System.Drawing.Color.Black;
			this.label3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label3.Border.LeftColor = System.Drawing.Color.Black;
			this.label3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label3.Border.RightColor = System.Drawing.Color.Black;
			this.label3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label3.Border.TopColor = System.Drawing.Color.Black;
			this.label3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.label3.Height = 0.125F;
			this.label3.HyperLink = null;
			this.label3.Left = 5.75F;
			this.label3.Name = "label3";
			this.label3.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; ";
			this.label3.Text = "Saldo";
			this.label3.Top = 0.8125F;
			this.label3.Width = 0.9375F;
			// 
			// textBoxDesEmpresa
			// 
			this.textBoxDesEmpresa.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDesEmpresa.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesEmpresa.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDesEmpresa.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesEmpresa.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDesEmpresa.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesEmpresa.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDesEmpresa.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesEmpresa.DataField = "desEmpresa";
			this.textBoxDesEmpresa.Height = 0.1875F;
			this.textBoxDesEmpresa.Left = 1.6875F;
			this.textBoxDesEmpresa.Name = "textBoxDesEmpresa";
			this.textBoxDesEmpresa.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; ";
			this.textBoxDesEmpresa.Text = "DesEmpresa";
			this.textBoxDesEmpresa.Top = 0.1875F;
			this.textBoxDesEmpresa.Width = 2.25F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.labelTotEmp,
						this.textBoxCodEmp,
						this.textBoxDesEmp,
						this.textBoxTotDebe,
						this.textBoxTotHaber,
						this.textBoxTotSaldo,
						this.textBoxTotTipo});
			this.groupFooter1.Height = 0.28125F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// labelTotEmp
			// 
			this.labelTotEmp.Border.BottomColor = System.Drawing.Color.Black;
			this.labelTotEmp.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTotEmp.Border.LeftColor = System.Drawing.Color.Black;
			this.labelTotEmp.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTotEmp.Border.RightColor = System.Drawing.Color.Black;
			this.labelTotEmp.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTotEmp.Border.TopColor = System.Drawing.Color.Black;
			this.labelTotEmp.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTotEmp.Height = 0.1875F;
			this.labelTotEmp.HyperLink = null;
			this.labelTotEmp.Left = 0.4375F;
			this.labelTotEmp.Name = "labelTotEmp";
			this.labelTotEmp.Style = "ddo-char-set: 0; font-weight: bold; font-size: 7pt; ";
			this.labelTotEmp.Text = "Total Empresa ";
			this.labelTotEmp.Top = 0.0625F;
			this.labelTotEmp.Width = 0.8125F;
			// 
			// textBoxCodEmp
			// 
			this.textBoxCodEmp.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxCodEmp.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodEmp.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxCodEmp.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodEmp.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxCodEmp.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodEmp.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxCodEmp.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxCodEmp.DataField = "codEmpresa";
			this.textBoxCodEmp.Height = 0.1875F;
			this.textBoxCodEmp.Left = 1.25F;
			this.textBoxCodEmp.Name = "textBoxCodEmp";
			this.textBoxCodEmp.Style = "ddo-char-set: 0; font-weight: bold; font-size: 7pt; ";
			this.textBoxCodEmp.Text = "CodEmpresa";
			this.textBoxCodEmp.Top = 0.0625F;
			this.textBoxCodEmp.Width = 0.75F;
			// 
			// textBoxDesEmp
			// 
			this.textBoxDesEmp.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDesEmp.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesEmp.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDesEmp.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesEmp.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDesEmp.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesEmp.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDesEmp.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDesEmp.DataField = "desEmpresa";
			this.textBoxDesEmp.Height = 0.1875F;
			this.textBoxDesEmp.Left = 2F;
			this.textBoxDesEmp.Name = "textBoxDesEmp";
			this.textBoxDesEmp.Style = "ddo-char-set: 0; font-weight: bold; font-size: 7pt; ";
			this.textBoxDesEmp.Text = "DesEmpresa";
			this.textBoxDesEmp.Top = 0.0625F;
			this.textBoxDesEmp.Width = 1.6875F;
			// 
			// textBoxTotDebe
			// 
			this.textBoxTotDebe.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotDebe.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotDebe.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotDebe.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotDebe.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotDebe.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotDebe.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotDebe.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotDebe.DataField = "debe";
			this.textBoxTotDebe.Height = 0.1875F;
			this.textBoxTotDebe.Left = 3.75F;
			this.textBoxTotDebe.Name = "textBoxTotDebe";
			this.textBoxTotDebe.OutputFormat = resources.GetString("textBoxTotDebe.OutputFormat");
			this.textBoxTotDebe.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 7pt; ";
			this.textBoxTotDebe.SummaryGroup = "groupHeader1";
			this.textBoxTotDebe.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBoxTotDebe.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBoxTotDebe.Text = "TotalDebe";
			this.textBoxTotDebe.Top = 0.05208333F;
			this.textBoxTotDebe.Width = 0.9375F;
			// 
			// textBoxTotHaber
			// 
			this.textBoxTotHaber.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotHaber.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotHaber.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotHaber.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotHaber.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotHaber.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotHaber.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotHaber.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotHaber.DataField = "haber";
			this.textBoxTotHaber.Height = 0.1875F;
			this.textBoxTotHaber.Left = 4.75F;
			this.textBoxTotHaber.Name = "textBoxTotHaber";
			this.textBoxTotHaber.OutputFormat = resources.GetString("textBoxTotHaber.OutputFormat");
			this.textBoxTotHaber.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 7pt; ";
			this.textBoxTotHaber.SummaryGroup = "groupHeader1";
			this.textBoxTotHaber.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBoxTotHaber.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBoxTotHaber.Text = "TotalHaber";
			this.textBoxTotHaber.Top = 0.05208333F;
			this.textBoxTotHaber.Width = 0.9375F;
			// 
			// textBoxTotSaldo
			// 
			this.textBoxTotSaldo.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotSaldo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotSaldo.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotSaldo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotSaldo.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotSaldo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotSaldo.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotSaldo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotSaldo.Height = 0.1875F;
			this.textBoxTotSaldo.Left = 5.75F;
			this.textBoxTotSaldo.Name = "textBoxTotSaldo";
			this.textBoxTotSaldo.OutputFormat = resources.GetString("textBoxTotSaldo.OutputFormat");
			this.textBoxTotSaldo.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 7pt; ";
			this.textBoxTotSaldo.Text = "TotalSaldo";
			this.textBoxTotSaldo.Top = 0.05208333F;
			this.textBoxTotSaldo.Width = 0.9375F;
			// 
			// textBoxTotTipo
			// 
			this.textBoxTotTipo.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotTipo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotTipo.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotTipo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotTipo.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotTipo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotTipo.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotTipo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotTipo.Height = 0.1875F;
			this.textBoxTotTipo.Left = 6.6875F;
			this.textBoxTotTipo.Name = "textBoxTotTipo";
			this.textBoxTotTipo.Style = "ddo-char-set: 0; font-weight: bold; font-size: 7pt; ";
			this.textBoxTotTipo.Text = "T";
			this.textBoxTotTipo.Top = 0.05208333F;
			this.textBoxTotTipo.Width = 0.25F;
			// 
			// pageHeader1
			// 
			this.pageHeader1.Height = 0F;
			this.pageHeader1.Name = "pageHeader1";
			// 
			// pageFooter1
			// 
			this.pageFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.labelPagina});
			this.pageFooter1.Height = 0.25F;
			this.pageFooter1.Name = "pageFooter1";
			this.pageFooter1.Format += new System.EventHandler(this.pageFooter1_Format);
			// 
			// labelPagina
			// 
			this.labelPagina.Border.BottomColor = System.Drawing.Color.Black;
			this.labelPagina.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelPagina.Border.LeftColor = System.Drawing.Color.Black;
			this.labelPagina.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelPagina.Border.RightColor = System.Drawing.Color.Black;
			this.labelPagina.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelPagina.Border.TopColor = System.Drawing.Color.Black;
			this.labelPagina.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelPagina.Height = 0.1875F;
			this.labelPagina.HyperLink = null;
			this.labelPagina.Left = 5.8125F;
			this.labelPagina.Name = "labelPagina";
			this.labelPagina.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; vertical-align: bottom; ";
			this.labelPagina.Text = "Pagina: ";
			this.labelPagina.Top = 0F;
			this.labelPagina.Width = 1.125F;
			// 
			// groupHeader2
			// 
			this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.labelTitulo,
						this.shape1,
						this.labelFecha,
						this.labelCentro,
						this.shape2,
						this.labelPeriodo,
						this.labelAl,
						this.textBoxTipoCC,
						this.textBoxDesTipoCC,
						this.textBoxCodObra,
						this.textBoxDesCodCC,
						this.textBoxFechaInicio,
						this.textBoxFechaFin});
			this.groupHeader2.DataField = "codCC";
			this.groupHeader2.Height = 0.9375F;
			this.groupHeader2.Name = "groupHeader2";
			this.groupHeader2.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			this.groupHeader2.Format += new System.EventHandler(this.groupHeader2_Format);
			// 
			// groupFooter2
			// 
			this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.shape6,
						this.labelTotGral,
						this.textBoxTotGralTipo,
						this.textBoxTotGralCod,
						this.textBoxTotGralDebe,
						this.textBoxTotGralHaber,
						this.textBoxTotGralSaldo,
						this.textBoxGralTipo});
			this.groupFooter2.Height = 0.6354167F;
			this.groupFooter2.Name = "groupFooter2";
			this.groupFooter2.NewPage = DataDynamics.ActiveReports.NewPage.After;
			this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
			// 
			// shape6
			// 
			this.shape6.BackColor = System.Drawing.Color.LightGray;
			this.shape6.Border.BottomColor = System.Drawing.Color.Black;
			this.shape6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape6.Border.LeftColor = System.Drawing.Color.Black;
			this.shape6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape6.Border.RightColor = System.Drawing.Color.Black;
			this.shape6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape6.Border.TopColor = System.Drawing.Color.Black;
			this.shape6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.shape6.Height = 0.5F;
			this.shape6.Left = 0.375F;
			this.shape6.Name = "shape6";
			this.shape6.RoundingRadius = 9.999999F;
			this.shape6.Top = 0.0625F;
			this.shape6.Width = 6.625F;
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
			this.labelTotGral.Height = 0.25F;
			this.labelTotGral.HyperLink = null;
			this.labelTotGral.Left = 0.4375F;
			this.labelTotGral.Name = "labelTotGral";
			this.labelTotGral.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; vertical-align: middle; ";
			this.labelTotGral.Text = "Total general";
			this.labelTotGral.Top = 0.1875F;
			this.labelTotGral.Width = 0.8125F;
			// 
			// textBoxTotGralTipo
			// 
			this.textBoxTotGralTipo.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotGralTipo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralTipo.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotGralTipo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralTipo.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotGralTipo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralTipo.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotGralTipo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralTipo.DataField = "desTipoCC";
			this.textBoxTotGralTipo.Height = 0.25F;
			this.textBoxTotGralTipo.Left = 1.25F;
			this.textBoxTotGralTipo.Name = "textBoxTotGralTipo";
			this.textBoxTotGralTipo.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; vertical-align: middle; ";
			this.textBoxTotGralTipo.Text = "DesTipoCC";
			this.textBoxTotGralTipo.Top = 0.1875F;
			this.textBoxTotGralTipo.Width = 0.875F;
			// 
			// textBoxTotGralCod
			// 
			this.textBoxTotGralCod.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotGralCod.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralCod.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotGralCod.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralCod.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotGralCod.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralCod.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotGralCod.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralCod.DataField = "desCodCC";
			this.textBoxTotGralCod.Height = 0.25F;
			this.textBoxTotGralCod.Left = 2.25F;
			this.textBoxTotGralCod.Name = "textBoxTotGralCod";
			this.textBoxTotGralCod.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; vertical-align: middle; ";
			this.textBoxTotGralCod.Text = "DesCodCC";
			this.textBoxTotGralCod.Top = 0.1875F;
			this.textBoxTotGralCod.Width = 1.4375F;
			// 
			// textBoxTotGralDebe
			// 
			this.textBoxTotGralDebe.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotGralDebe.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralDebe.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotGralDebe.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralDebe.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotGralDebe.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralDebe.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotGralDebe.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralDebe.DataField = "debe";
			this.textBoxTotGralDebe.Height = 0.25F;
			this.textBoxTotGralDebe.Left = 3.8125F;
			this.textBoxTotGralDebe.Name = "textBoxTotGralDebe";
			this.textBoxTotGralDebe.OutputFormat = resources.GetString("textBoxTotGralDebe.OutputFormat");
			this.textBoxTotGralDebe.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; vertical-align: middle; ";
			this.textBoxTotGralDebe.SummaryGroup = "groupHeader2";
			this.textBoxTotGralDebe.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBoxTotGralDebe.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBoxTotGralDebe.Text = "TotGralDebe";
			this.textBoxTotGralDebe.Top = 0.1875F;
			this.textBoxTotGralDebe.Width = 0.9375F;
			// 
			// textBoxTotGralHaber
			// 
			this.textBoxTotGralHaber.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotGralHaber.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralHaber.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotGralHaber.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralHaber.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotGralHaber.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralHaber.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotGralHaber.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralHaber.DataField = "haber";
			this.textBoxTotGralHaber.Height = 0.25F;
			this.textBoxTotGralHaber.Left = 4.75F;
			this.textBoxTotGralHaber.Name = "textBoxTotGralHaber";
			this.textBoxTotGralHaber.OutputFormat = resources.GetString("textBoxTotGralHaber.OutputFormat");
			this.textBoxTotGralHaber.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; vertical-align: middle; ";
			this.textBoxTotGralHaber.SummaryGroup = "groupHeader2";
			this.textBoxTotGralHaber.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBoxTotGralHaber.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBoxTotGralHaber.Text = "TotGralHaber";
			this.textBoxTotGralHaber.Top = 0.1875F;
			this.textBoxTotGralHaber.Width = 0.9375F;
			// 
			// textBoxTotGralSaldo
			// 
			this.textBoxTotGralSaldo.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotGralSaldo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralSaldo.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotGralSaldo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralSaldo.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotGralSaldo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralSaldo.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotGralSaldo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotGralSaldo.Height = 0.25F;
			this.textBoxTotGralSaldo.Left = 5.75F;
			this.textBoxTotGralSaldo.Name = "textBoxTotGralSaldo";
			this.textBoxTotGralSaldo.OutputFormat = resources.GetString("textBoxTotGralSaldo.OutputFormat");
			this.textBoxTotGralSaldo.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 8.25pt; vertical-align: middle; ";
			this.textBoxTotGralSaldo.Text = "TotGralSaldo";
			this.textBoxTotGralSaldo.Top = 0.1875F;
			this.textBoxTotGralSaldo.Width = 0.9375F;
			// 
			// textBoxGralTipo
			// 
			this.textBoxGralTipo.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxGralTipo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxGralTipo.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxGralTipo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxGralTipo.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxGralTipo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxGralTipo.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxGralTipo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxGralTipo.Height = 0.25F;
			this.textBoxGralTipo.Left = 6.75F;
			this.textBoxGralTipo.Name = "textBoxGralTipo";
			this.textBoxGralTipo.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 8.25pt; vertical-align: middle; ";
			this.textBoxGralTipo.Text = "T";
			this.textBoxGralTipo.Top = 0.1875F;
			this.textBoxGralTipo.Width = 0.1875F;
			// 
			// groupHeader3
			// 
			this.groupHeader3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox1});
			this.groupHeader3.DataField = "tipoCC";
			this.groupHeader3.Height = 0.25F;
			this.groupHeader3.Name = "groupHeader3";
			// 
			// textBox1
			// 
			this.textBox1.Border.BottomColor = System.Drawing.Color.Black;
			this.textBox1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox1.Border.LeftColor = System.Drawing.Color.Black;
			this.textBox1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox1.Border.RightColor = System.Drawing.Color.Black;
			this.textBox1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox1.Border.TopColor = System.Drawing.Color.Black;
			this.textBox1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox1.DataField = "tipoCC";
			this.textBox1.Height = 0.125F;
			this.textBox1.Left = 0.25F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "";
			this.textBox1.Text = "textBox1";
			this.textBox1.Top = 0.0625F;
			this.textBox1.Visible = false;
			this.textBox1.Width = 0.75F;
			// 
			// groupFooter3
			// 
			this.groupFooter3.Height = 0.25F;
			this.groupFooter3.Name = "groupFooter3";
			// 
			// SaldosDeGestion
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Left = 0.3F;
			this.PageSettings.Margins.Right = 0.2F;
			this.PageSettings.Margins.Top = 0.5F;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 7.59375F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader1);
			this.Sections.Add(this.groupHeader3);
			this.Sections.Add(this.groupHeader2);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.groupFooter3);
			this.Sections.Add(this.pageFooter1);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.labelTitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCentro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPeriodo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTipoCC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDesTipoCC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCodObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDesCodCC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFechaInicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFechaFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDebe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxHaber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCodEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCuentas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelSaldos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDesEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTotEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxCodEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDesEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotDebe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotHaber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotTipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPagina)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTotGral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralTipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralCod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralDebe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralHaber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotGralSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxGralTipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}

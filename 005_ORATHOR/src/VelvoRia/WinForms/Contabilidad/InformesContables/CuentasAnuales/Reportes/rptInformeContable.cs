/*
 * Lays out and fills an ActiveReports accounting report with one or two amount columns, drawn from
 * the "ReporteInforme" table. Callers hand over the data, the column configuration, the title, the
 * company and the date range through the setter methods before the report runs. setConfigInforme
 * binds the amount boxes to fields named "Ej" plus each heading, and pageHeader_Format reads those
 * same headings, so the configuration must be set first. For each row, detail_Format picks the
 * font and page break from row fields, then detail_BeforePrint blanks the text the row should not
 * show.
 */
namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.Reportes {
	
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using System.Collections.Generic;
	using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
	using VelvoRia.Core.Comunes;
	
	/// <summary>
	/// Descripción breve de rptInformeContable.
	/// </summary>
	public class rptInformeContable : DataDynamics.ActiveReports.ActiveReport3 {
		
		private string sTitulo = string.Empty;
		private ConfigInforme objConfigInforme;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.Label labelEjercicio1;
		private DataDynamics.ActiveReports.Label labelEjercicio2;
		private DataDynamics.ActiveReports.Label labelTitulo;
		private DataDynamics.ActiveReports.TextBox textBoxDescripcion;
		private DataDynamics.ActiveReports.TextBox textBoxTotalEj1;
		private DataDynamics.ActiveReports.TextBox textBoxTotalEj2;
		private DataDynamics.ActiveReports.Label labelNroPagina;
		private DataDynamics.ActiveReports.Label labelNif;
		private DataDynamics.ActiveReports.Label labelDenominacion;
		private DataDynamics.ActiveReports.Label labelFecha;
		private DataDynamics.ActiveReports.TextBox textBoxFecha;
		private DataDynamics.ActiveReports.TextBox textBoxNif;
		private DataDynamics.ActiveReports.TextBox textBoxDenominacion;
		private DataDynamics.ActiveReports.TextBox textBoxPagina;
		private DataDynamics.ActiveReports.Label labelFechaEj;
		private DataDynamics.ActiveReports.Label labelRango;
		private DataSet dataset;
		private EmpresaOrathor objEmpresa;
		private DateTime fIni;
		private DateTime fFin;
		/// <summary>
		/// When false, the page header hides the company, date, page number and range controls
		/// instead of filling them.
		/// </summary>
		private bool bImprimeCabezal = true;

		public rptInformeContable() {
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
		}

		//setteres
		public void setDataSet(DataSet dataset)
		{
			this.dataset = dataset;
			// The report reads rows from the "ReporteInforme" table, so the dataset must contain a
			// table with that name.
			this.DataSource = dataset.Tables["ReporteInforme"];
			this.DataMember = "ReporteInforme";
		}
		
		/// <summary>
		/// Encabezados must hold at least one entry, because index 0 is read with no check; for
		/// example, a heading "A" binds the first amount box to field "EjA".
		/// </summary>
		public void setConfigInforme(ConfigInforme objConfigInforme)
		{
			this.objConfigInforme = objConfigInforme;
			
			//columnas
			textBoxDescripcion.DataField = "DescripcionCuenta";
			
			//ejercicio1
			textBoxTotalEj1.DataField = "Ej" + this.objConfigInforme.Encabezados[0];
			this.textBoxTotalEj1.Alignment = TextAlignment.Center;
			this.textBoxTotalEj1.OutputFormat = "#,##0.00";
			
			
			//ejercicio2
			if(this.objConfigInforme.Encabezados.Count > 1)
			{
				//si hay ejercicio2
				textBoxTotalEj2.DataField = "Ej" + this.objConfigInforme.Encabezados[1];
				this.textBoxTotalEj2.Alignment = TextAlignment.Center;
				this.textBoxTotalEj2.OutputFormat = "#,##0.00";
			}
			else
			{
				//si no hay ejercicio 2
				this.textBoxTotalEj2.Visible = false;
				this.labelEjercicio2.Visible = false;
                // With a single heading, the first column moves into the second column's slot at
                // Left 5.5, so the only amount prints at the right edge.
                this.textBoxTotalEj1.Location = this.textBoxTotalEj2.Location;
                this.labelEjercicio1.Location = this.labelEjercicio2.Location;
			}
		}
		
		public void setTitulo(string sTitulo)
		{
			this.sTitulo = sTitulo;
		}

		public void setEmpresa(EmpresaOrathor objEmpresa)
		{
			this.objEmpresa = objEmpresa;
		}
		
		public void setFechaIni(DateTime fIni)
		{
			this.fIni = fIni;
		}
		
		public void setFechaFin(DateTime fFin)
		{
			this.fFin = fFin;
		}

		public void setImprimeCabezal(bool bImprimeCabezal)
		{
			this.bImprimeCabezal = bImprimeCabezal;
		}
		
		//handlers
		private void reportHeader_Format(object sender, EventArgs e) {
		}
		/// <summary>
		/// Runs for every page and dereferences objConfigInforme, and objEmpresa when the header is
		/// printed, so both must be set before the report runs.
		/// </summary>
		private void pageHeader_Format(object sender, EventArgs e) {
			this.labelTitulo.Text = sTitulo;
			this.labelEjercicio1.Text = objConfigInforme.Encabezados[0];
			if(objConfigInforme.Encabezados.Count > 1)
			{
				//si hay ejercicio 2
				this.labelEjercicio2.Text = objConfigInforme.Encabezados[1];
			}
			else
			{
				//si no hay ejercicio2
				this.labelEjercicio2.Visible = false;
			}

			if(bImprimeCabezal == true)
			{
				this.textBoxFecha.Text = System.DateTime.Now.ToShortDateString();
				this.textBoxPagina.Text = this.PageNumber.ToString();
				this.textBoxNif.Text = objEmpresa.Cif;
				this.textBoxDenominacion.Text = objEmpresa.Denominacion;
				// Both dates use the current culture's short date format.
				this.labelRango.Text = "Desde Fecha " + fIni.ToShortDateString() + "  Hasta Fecha " + fFin.ToShortDateString();
			}
			else
			{
				this.labelFecha.Visible = false;
				this.textBoxFecha.Visible = false;
				this.labelNroPagina.Visible = false;
				this.textBoxPagina.Visible = false;
				this.labelNif.Visible = false;
				this.textBoxNif.Visible = false;
				this.labelDenominacion.Visible = false;
				this.textBoxDenominacion.Visible = false;
				this.labelRango.Visible = false;
				this.labelFechaEj.Visible = false;
			}
		}
		
		
		private void detail_Format(object sender, EventArgs e) {

			// TamañoLetra goes through ToString and float.Parse, so it must parse under the
			// current culture; the three style fields are unboxed to bool, so they must be
			// non-null booleans.
			float DetailTamagnoLetra = float.Parse(this.Fields["TamañoLetra"].Value.ToString());
			bool DetailNegrita = (bool)this.Fields["Negrita"].Value;
			bool DetailSubrayado = (bool)this.Fields["Subrayado"].Value;
			bool DetailCursiva = (bool)this.Fields["Cursiva"].Value;
			FontStyle fStyle = FontStyle.Regular;
			// The flags combine; for example, Negrita and Cursiva both true give Bold | Italic.
			if(DetailNegrita == true)
				fStyle = fStyle | FontStyle.Bold;
			if(DetailSubrayado == true)
				fStyle = fStyle | FontStyle.Underline;
			if(DetailCursiva == true)
				fStyle = fStyle | FontStyle.Italic;
			// A new Font is built for each row and shared by all three detail boxes, so the
			// description and amounts always match in size and style.
			Font newFont = new Font("Arial", DetailTamagnoLetra, fStyle);
			this.textBoxDescripcion.Font = newFont;
			this.textBoxTotalEj1.Font = newFont;
			this.textBoxTotalEj2.Font = newFont;
			
			// NewPage is set on the shared detail section, so it is set on every row; otherwise
			// one row's page break would carry over to the rows after it.
			if((bool)this.Fields["SaltoPagina"].Value == true)
				this.detail.NewPage = NewPage.After;
			else
				this.detail.NewPage = NewPage.None;
		}

		private void detail_BeforePrint(object sender, EventArgs e) {

			DataDynamics.ActiveReports.Detail _rpt = (DataDynamics.ActiveReports.Detail)sender;
			// A row whose IdNodoPadre is zero or less prints as a blank line. A row with a parent
			// keeps its description, and keeps its amounts only when Totales is true.
			long IdPadre = (long)this.Fields["IdNodoPadre"].Value;
			if(IdPadre > 0)
			{
				bool bTotales = (bool)this.Fields["Totales"].Value;
				if(bTotales == false)
				{
					this.textBoxTotalEj1.Text = "";
					this.textBoxTotalEj2.Text = "";
				}
			}
			else
			{
				this.textBoxDescripcion.Text = "";
				this.textBoxTotalEj1.Text = "";
				this.textBoxTotalEj2.Text = "";
			}
		}
    
    protected override void Dispose( bool disposing )
    {
			base.Dispose (disposing);
		}

		/// <summary>
		/// Sizes and positions are in inches, on an 8.27 by 11.69 page with a 7.125 print width.
		/// </summary>
		private void InitializeComponent() {
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.labelEjercicio1 = new DataDynamics.ActiveReports.Label();
			this.labelEjercicio2 = new DataDynamics.ActiveReports.Label();
			this.labelTitulo = new DataDynamics.ActiveReports.Label();
			this.labelNif = new DataDynamics.ActiveReports.Label();
			this.labelDenominacion = new DataDynamics.ActiveReports.Label();
			this.labelFecha = new DataDynamics.ActiveReports.Label();
			this.labelNroPagina = new DataDynamics.ActiveReports.Label();
			this.textBoxFecha = new DataDynamics.ActiveReports.TextBox();
			this.textBoxNif = new DataDynamics.ActiveReports.TextBox();
			this.textBoxDenominacion = new DataDynamics.ActiveReports.TextBox();
			this.textBoxPagina = new DataDynamics.ActiveReports.TextBox();
			this.labelFechaEj = new DataDynamics.ActiveReports.Label();
			this.labelRango = new DataDynamics.ActiveReports.Label();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBoxDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotalEj1 = new DataDynamics.ActiveReports.TextBox();
			this.textBoxTotalEj2 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			((System.ComponentModel.ISupportInitialize)(this.labelEjercicio1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelEjercicio2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelNif)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDenominacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelNroPagina)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxNif)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDenominacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPagina)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFechaEj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelRango)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotalEj1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotalEj2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
									this.labelEjercicio1,
									this.labelEjercicio2,
									this.labelTitulo,
									this.labelNif,
									this.labelDenominacion,
									this.labelFecha,
									this.labelNroPagina,
									this.textBoxFecha,
									this.textBoxNif,
									this.textBoxDenominacion,
									this.textBoxPagina,
									this.labelFechaEj,
									this.labelRango});
			this.pageHeader.Height = 1.40625F;
			this.pageHeader.Name = "pageHeader";
			this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
			// 
			// labelEjercicio1
			// 
			this.labelEjercicio1.Border.BottomColor = System.Drawing.Color.Black;
			this.labelEjercicio1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEjercicio1.Border.LeftColor = System.Drawing.Color.Black;
			this.labelEjercicio1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEjercicio1.Border.RightColor = System.Drawing.Color.Black;
			this.labelEjercicio1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEjercicio1.Border.TopColor = System.Drawing.Color.Black;
			this.labelEjercicio1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEjercicio1.Height = 0.1875F;
			this.labelEjercicio1.HyperLink = null;
			this.labelEjercicio1.Left = 4F;
			this.labelEjercicio1.Name = "labelEjercicio1";
			this.labelEjercicio1.RightToLeft = true;
			this.labelEjercicio1.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 9pt; ";
			this.labelEjercicio1.Text = "";
			this.labelEjercicio1.Top = 1.1875F;
			this.labelEjercicio1.Width = 1.5F;
			// 
			// labelEjercicio2
			// 
			this.labelEjercicio2.Border.BottomColor = System.Drawing.Color.Black;
			this.labelEjercicio2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEjercicio2.Border.LeftColor = System.Drawing.Color.Black;
			this.labelEjercicio2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEjercicio2.Border.RightColor = System.Drawing.Color.Black;
			this.labelEjercicio2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEjercicio2.Border.TopColor = System.Drawing.Color.Black;
			this.labelEjercicio2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEjercicio2.Height = 0.1875F;
			this.labelEjercicio2.HyperLink = null;
			this.labelEjercicio2.Left = 5.5F;
			this.labelEjercicio2.Name = "labelEjercicio2";
			this.labelEjercicio2.RightToLeft = true;
			this.labelEjercicio2.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 9pt; ";
			this.labelEjercicio2.Text = "";
			this.labelEjercicio2.Top = 1.1875F;
			this.labelEjercicio2.Width = 1.5F;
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
			this.labelTitulo.Left = 0.1875F;
			this.labelTitulo.Name = "labelTitulo";
			this.labelTitulo.Style = "ddo-char-set: 0; text-align: center; font-weight: bold; font-size: 12pt; ";
			this.labelTitulo.Text = "";
			this.labelTitulo.Top = 0.4375F;
			this.labelTitulo.Width = 6.8125F;
			// 
			// labelNif
			// 
			this.labelNif.Border.BottomColor = System.Drawing.Color.Black;
			this.labelNif.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelNif.Border.LeftColor = System.Drawing.Color.Black;
			this.labelNif.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelNif.Border.RightColor = System.Drawing.Color.Black;
			this.labelNif.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelNif.Border.TopColor = System.Drawing.Color.Black;
			this.labelNif.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelNif.Height = 0.1875F;
			this.labelNif.HyperLink = null;
			this.labelNif.Left = 0.1875F;
			this.labelNif.Name = "labelNif";
			this.labelNif.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 9pt; ";
			this.labelNif.Text = "NIF: ";
			this.labelNif.Top = 0.9375F;
			this.labelNif.Width = 0.3125F;
			// 
			// labelDenominacion
			// 
			this.labelDenominacion.Border.BottomColor = System.Drawing.Color.Black;
			this.labelDenominacion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelDenominacion.Border.LeftColor = System.Drawing.Color.Black;
			this.labelDenominacion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelDenominacion.Border.RightColor = System.Drawing.Color.Black;
			this.labelDenominacion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelDenominacion.Border.TopColor = System.Drawing.Color.Black;
			this.labelDenominacion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelDenominacion.Height = 0.1875F;
			this.labelDenominacion.HyperLink = null;
			this.labelDenominacion.Left = 0.1875F;
			this.labelDenominacion.Name = "labelDenominacion";
			this.labelDenominacion.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 9pt; ";
			this.labelDenominacion.Text = "Denominación Social:";
			this.labelDenominacion.Top = 0.75F;
			this.labelDenominacion.Width = 1.4375F;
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
			this.labelFecha.Left = 5.6875F;
			this.labelFecha.Name = "labelFecha";
			this.labelFecha.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 9pt; ";
			this.labelFecha.Text = "Fecha:";
			this.labelFecha.Top = 0F;
			this.labelFecha.Width = 0.4375F;
			// 
			// labelNroPagina
			// 
			this.labelNroPagina.Border.BottomColor = System.Drawing.Color.Black;
			this.labelNroPagina.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelNroPagina.Border.LeftColor = System.Drawing.Color.Black;
			this.labelNroPagina.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelNroPagina.Border.RightColor = System.Drawing.Color.Black;
			this.labelNroPagina.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelNroPagina.Border.TopColor = System.Drawing.Color.Black;
			this.labelNroPagina.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelNroPagina.Height = 0.1875F;
			this.labelNroPagina.HyperLink = null;
			this.labelNroPagina.Left = 5.6875F;
			this.labelNroPagina.Name = "labelNroPagina";
			this.labelNroPagina.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.labelNroPagina.Text = "Página:";
			this.labelNroPagina.Top = 0.1875F;
			this.labelNroPagina.Width = 0.5625F;
			// 
			// textBoxFecha
			// 
			this.textBoxFecha.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxFecha.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFecha.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxFecha.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFecha.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxFecha.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFecha.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxFecha.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxFecha.CanShrink = true;
			this.textBoxFecha.Height = 0.1875F;
			this.textBoxFecha.Left = 6.125F;
			this.textBoxFecha.MultiLine = false;
			this.textBoxFecha.Name = "textBoxFecha";
			this.textBoxFecha.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 9pt; ";
			this.textBoxFecha.Text = null;
			this.textBoxFecha.Top = 0F;
			this.textBoxFecha.Width = 0.6875F;
			// 
			// textBoxNif
			// 
			this.textBoxNif.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxNif.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxNif.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxNif.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxNif.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxNif.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxNif.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxNif.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxNif.CanShrink = true;
			this.textBoxNif.Height = 0.1875F;
			this.textBoxNif.Left = 0.5F;
			this.textBoxNif.MultiLine = false;
			this.textBoxNif.Name = "textBoxNif";
			this.textBoxNif.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.textBoxNif.Text = null;
			this.textBoxNif.Top = 0.9375F;
			this.textBoxNif.Width = 1.375F;
			// 
			// textBoxDenominacion
			// 
			this.textBoxDenominacion.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDenominacion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDenominacion.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDenominacion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDenominacion.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDenominacion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDenominacion.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDenominacion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDenominacion.CanShrink = true;
			this.textBoxDenominacion.Height = 0.1875F;
			this.textBoxDenominacion.Left = 1.5625F;
			this.textBoxDenominacion.MultiLine = false;
			this.textBoxDenominacion.Name = "textBoxDenominacion";
			this.textBoxDenominacion.Style = "ddo-char-set: 0; font-weight: bold; font-size: 9pt; ";
			this.textBoxDenominacion.Text = null;
			this.textBoxDenominacion.Top = 0.75F;
			this.textBoxDenominacion.Width = 3.1875F;
			// 
			// textBoxPagina
			// 
			this.textBoxPagina.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPagina.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPagina.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPagina.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPagina.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPagina.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPagina.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPagina.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPagina.CanShrink = true;
			this.textBoxPagina.Height = 0.1875F;
			this.textBoxPagina.Left = 6.1875F;
			this.textBoxPagina.MultiLine = false;
			this.textBoxPagina.Name = "textBoxPagina";
			this.textBoxPagina.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 9pt; ";
			this.textBoxPagina.Text = null;
			this.textBoxPagina.Top = 0.1875F;
			this.textBoxPagina.Width = 0.625F;
			// 
			// labelFechaEj
			// 
			this.labelFechaEj.Border.BottomColor = System.Drawing.Color.Black;
			this.labelFechaEj.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFechaEj.Border.LeftColor = System.Drawing.Color.Black;
			this.labelFechaEj.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFechaEj.Border.RightColor = System.Drawing.Color.Black;
			this.labelFechaEj.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFechaEj.Border.TopColor = System.Drawing.Color.Black;
			this.labelFechaEj.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelFechaEj.Height = 0.1875F;
			this.labelFechaEj.HyperLink = null;
			this.labelFechaEj.Left = 4.875F;
			this.labelFechaEj.Name = "labelFechaEj";
			this.labelFechaEj.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 9pt; ";
			this.labelFechaEj.Text = "Fecha Ejercicio";
			this.labelFechaEj.Top = 0.75F;
			this.labelFechaEj.Width = 1F;
			// 
			// labelRango
			// 
			this.labelRango.Border.BottomColor = System.Drawing.Color.Black;
			this.labelRango.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelRango.Border.LeftColor = System.Drawing.Color.Black;
			this.labelRango.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelRango.Border.RightColor = System.Drawing.Color.Black;
			this.labelRango.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelRango.Border.TopColor = System.Drawing.Color.Black;
			this.labelRango.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelRango.Height = 0.1875F;
			this.labelRango.HyperLink = null;
			this.labelRango.Left = 3.75F;
			this.labelRango.Name = "labelRango";
			this.labelRango.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 9pt; ";
			this.labelRango.Text = "";
			this.labelRango.Top = 0.9375F;
			this.labelRango.Width = 3.25F;
			// 
			// detail
			// 
			this.detail.CanShrink = true;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
									this.textBoxDescripcion,
									this.textBoxTotalEj1,
									this.textBoxTotalEj2});
			this.detail.Height = 0.1875F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
			// 
			// textBoxDescripcion
			// 
			this.textBoxDescripcion.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxDescripcion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDescripcion.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxDescripcion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDescripcion.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxDescripcion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDescripcion.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDescripcion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDescripcion.CanShrink = true;
			this.textBoxDescripcion.Height = 0.1875F;
			this.textBoxDescripcion.Left = 0.1875F;
			this.textBoxDescripcion.MultiLine = false;
			this.textBoxDescripcion.Name = "textBoxDescripcion";
			this.textBoxDescripcion.Style = "ddo-char-set: 0; font-size: 9pt; ";
			this.textBoxDescripcion.Text = null;
			this.textBoxDescripcion.Top = 0F;
			this.textBoxDescripcion.Width = 3.8125F;
			// 
			// textBoxTotalEj1
			// 
			this.textBoxTotalEj1.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotalEj1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotalEj1.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotalEj1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotalEj1.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotalEj1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotalEj1.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotalEj1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotalEj1.CanShrink = true;
			this.textBoxTotalEj1.Height = 0.1875F;
			this.textBoxTotalEj1.Left = 4F;
			this.textBoxTotalEj1.MultiLine = false;
			this.textBoxTotalEj1.Name = "textBoxTotalEj1";
			this.textBoxTotalEj1.Style = "ddo-char-set: 0; font-size: 9pt; ";
			this.textBoxTotalEj1.Text = null;
			this.textBoxTotalEj1.Top = 0F;
			this.textBoxTotalEj1.Width = 1.5F;
			// 
			// textBoxTotalEj2
			// 
			this.textBoxTotalEj2.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxTotalEj2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotalEj2.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxTotalEj2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotalEj2.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxTotalEj2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotalEj2.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxTotalEj2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxTotalEj2.CanShrink = true;
			this.textBoxTotalEj2.Height = 0.1875F;
			this.textBoxTotalEj2.Left = 5.5F;
			this.textBoxTotalEj2.MultiLine = false;
			this.textBoxTotalEj2.Name = "textBoxTotalEj2";
			this.textBoxTotalEj2.OutputFormat = "";
			this.textBoxTotalEj2.Style = "ddo-char-set: 0; font-size: 9pt; ";
			this.textBoxTotalEj2.Text = null;
			this.textBoxTotalEj2.Top = 0F;
			this.textBoxTotalEj2.Width = 1.5F;
			// 
			// pageFooter
			// 
			this.pageFooter.CanShrink = true;
			this.pageFooter.Height = 0.25F;
			this.pageFooter.Name = "pageFooter";
			// 
			// rptInformeContable
			// 
			this.PageSettings.Margins.Bottom = 0.5F;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.Margins.Right = 0.4F;
			this.PageSettings.Margins.Top = 0.5F;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 7.125F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
 "-size: 10pt; color: Black; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
 "ic; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.labelEjercicio1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelEjercicio2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelNif)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDenominacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelNroPagina)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxNif)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDenominacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPagina)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelFechaEj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelRango)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotalEj1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxTotalEj2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}

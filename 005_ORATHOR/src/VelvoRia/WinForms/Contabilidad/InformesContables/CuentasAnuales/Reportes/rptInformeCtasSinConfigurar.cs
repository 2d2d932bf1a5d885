namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.Reportes {

	using System;
	using System.Data;
	using DataDynamics.ActiveReports;

	/// <summary>
	/// Listado de las cuentas con movimientos que no estan en la configuracion del informe: una linea por cuenta
	/// con el comentario del error (tabla "CuentasSinConfiguracion" de generarDataSetCtasSinConfigInforme).
	/// </summary>
	public class rptInformeCtasSinConfigurar : DataDynamics.ActiveReports.ActiveReport3 {

		protected string sTitulo = string.Empty;
		protected string sNombreTabla = "CuentasSinConfiguracion";
		protected PageHeader pageHeader;
		protected Detail detail;
		protected PageFooter pageFooter;
		protected Label labelTitulo;
		protected Label labelCuenta;
		protected Label labelComentario;
		protected Label labelPagina;
		protected TextBox textBoxCuenta;
		protected TextBox textBoxComentario;

		/// <summary>
		/// By default the second column prints the "Comentario" field under the heading
		/// "Comentario". The protected constructor lets a subclass show another field instead.
		/// </summary>
		public rptInformeCtasSinConfigurar() : this("Comentario", "Comentario") { }

		/// <summary>
		/// Arma el listado de dos columnas: la cuenta y el campo sCampoSegundo con el encabezado sEncabezadoSegundo.
		/// </summary>
		protected rptInformeCtasSinConfigurar(string sCampoSegundo, string sEncabezadoSegundo) {
			pageHeader = new PageHeader { Name = "pageHeader", Height = 0.75F };
			detail = new Detail { Name = "detail", Height = 0.1875F, CanShrink = true };
			pageFooter = new PageFooter { Name = "pageFooter", Height = 0.25F };
			labelTitulo = new Label { Name = "labelTitulo", Left = 0.1875F, Top = 0F, Width = 6.8125F, Height = 0.25F, Style = "text-align: center; font-weight: bold; font-size: 12pt; " };
			labelCuenta = new Label { Name = "labelCuenta", Text = "Cuenta", Left = 0.1875F, Top = 0.5F, Width = 1.5F, Height = 0.1875F, Style = "font-weight: bold; font-size: 9pt; " };
			labelComentario = new Label { Name = "labelComentario", Text = sEncabezadoSegundo, Left = 1.75F, Top = 0.5F, Width = 5.25F, Height = 0.1875F, Style = "font-weight: bold; font-size: 9pt; " };
			textBoxCuenta = new TextBox { Name = "textBoxCuenta", DataField = "Cuenta", Left = 0.1875F, Width = 1.5F, Height = 0.1875F, Style = "font-size: 9pt; " };
			// sCampoSegundo must name a column of the bound table, just as "Cuenta" must.
			textBoxComentario = new TextBox { Name = "textBoxComentario", DataField = sCampoSegundo, Left = 1.75F, Width = 5.25F, Height = 0.1875F, Style = "font-size: 9pt; " };
			labelPagina = new Label { Name = "labelPagina", Left = 5.5F, Width = 1.5F, Height = 0.1875F, Style = "text-align: right; font-size: 9pt; " };
			pageHeader.Controls.AddRange(new ARControl[] { labelTitulo, labelCuenta, labelComentario });
			detail.Controls.AddRange(new ARControl[] { textBoxCuenta, textBoxComentario });
			pageFooter.Controls.AddRange(new ARControl[] { labelPagina });
			pageHeader.Format += new EventHandler(pageHeader_Format);
			pageFooter.Format += new EventHandler(pageFooter_Format);
			// Covers the rightmost edges: the comment column and the page label both end at 7.0
			// (1.75 + 5.25 and 5.5 + 1.5).
			PrintWidth = 7.125F;
			Sections.Add(pageHeader);
			Sections.Add(detail);
			Sections.Add(pageFooter);
		}

		/// <summary>
		/// Only the table named sNombreTabla is bound, so the dataset must contain a table with
		/// exactly that name.
		/// </summary>
		public void setDataSet(DataSet dataset) {
			this.DataSource = dataset.Tables[sNombreTabla];
			this.DataMember = sNombreTabla;
		}

		public void setTitulo(string sTitulo) {
			this.sTitulo = sTitulo;
		}

		/// <summary>
		/// The title is read each time a page header is formatted, so setTitulo must be called
		/// before the report runs. Every page repeats it.
		/// </summary>
		private void pageHeader_Format(object sender, EventArgs e) {
			labelTitulo.Text = sTitulo;
		}

		private void pageFooter_Format(object sender, EventArgs e) {
			// PageNumber is read while the footer is formatted, so each footer shows its own page.
			labelPagina.Text = "Página: " + PageNumber;
		}
	}
}

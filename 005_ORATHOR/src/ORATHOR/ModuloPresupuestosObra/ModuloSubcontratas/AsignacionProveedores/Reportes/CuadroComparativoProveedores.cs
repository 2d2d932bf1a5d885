/*
 * Builds a report that compares a baseline column (Importe) with four parallel sets of columns,
 * Emp1 to Emp4, and groups the rows by the text in textBoxProveedores. As each detail row is about
 * to print, detail_BeforePrint highlights the Emp price cells that have a proposal and adds the
 * row's Importe, Aval, Retencion and FormaPago values into private fields. When a group footer is
 * formatted, calculaTotales turns those fields into interest, retention, Aval and total text for
 * each Emp column and then sets the numeric fields back to zero. The group header starts a new
 * page when the grouping text changes, the report header prints the current date, and the page
 * footer prints the page number.
 */
using System;
using VelvoRia.Core;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores.Reportes
{
	/// <summary>
	/// Descripción breve de CuadroComparativoProveedores.
	/// </summary>
	public partial class CuadroComparativoProveedores : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// Created on the first call to calculaTotales and then reused for the interest calculation
		/// of every group.
		/// </summary>
		private ICore coreFactory;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.Label labelObra;
		private DataDynamics.ActiveReports.TextBox textBoxCodObra;
		private DataDynamics.ActiveReports.TextBox textBoxNombreObra;
		private DataDynamics.ActiveReports.Label labelCapitulo;
		private DataDynamics.ActiveReports.TextBox textBoxCodCapitulo;
		private DataDynamics.ActiveReports.TextBox textBoxNombreCapitulo;
		private DataDynamics.ActiveReports.Label labelElemento;
		private DataDynamics.ActiveReports.TextBox textBoxCodElemento;
		private DataDynamics.ActiveReports.TextBox textBoxNombreElemento;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.TextBox textBoxOrden;
		private DataDynamics.ActiveReports.TextBox textBoxUnidades;
		private DataDynamics.ActiveReports.TextBox textBoxConcepto;
		private DataDynamics.ActiveReports.TextBox textBoxPrecio;
		private DataDynamics.ActiveReports.TextBox textBoxImporte;
		private DataDynamics.ActiveReports.TextBox textBoxImporteEmp1;
		private DataDynamics.ActiveReports.TextBox textBoxPrecioEmp1;
		private DataDynamics.ActiveReports.TextBox textBoxDtoEmp1;
		private DataDynamics.ActiveReports.TextBox textBoxImporteEmp2;
		private DataDynamics.ActiveReports.TextBox textBoxPrecioEmp2;
		private DataDynamics.ActiveReports.TextBox textBoxDtoEmp2;
		private DataDynamics.ActiveReports.TextBox textBoxImporteEmp3;
		private DataDynamics.ActiveReports.TextBox textBoxPrecioEmp3;
		private DataDynamics.ActiveReports.TextBox textBoxDtoEmp3;
		private DataDynamics.ActiveReports.TextBox textBoxImporteEmp4;
		private DataDynamics.ActiveReports.TextBox textBoxPrecioEmp4;
		private DataDynamics.ActiveReports.TextBox textBoxDtoEmp4;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.TextBox textBoxPopuestEmp1;
		private DataDynamics.ActiveReports.TextBox textBoxPropuestEmp2;
		private DataDynamics.ActiveReports.TextBox textBoxPropuestEmp3;
		private DataDynamics.ActiveReports.TextBox textBoxPropuestEmp4;
		private DataDynamics.ActiveReports.Label labelTitulo;
		private DataDynamics.ActiveReports.Label labelPagina;
		private DataDynamics.ActiveReports.TextBox textBoxProveedores;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.Label labelSProyecto;
		private DataDynamics.ActiveReports.Label labelOrden;
		private DataDynamics.ActiveReports.Label labelUnidades;
		private DataDynamics.ActiveReports.Label labelConcepto;
		private DataDynamics.ActiveReports.Label labelProveedores;
		private DataDynamics.ActiveReports.Label labelSEstudioEconomico1;
		private DataDynamics.ActiveReports.Label labelSECPrecio;
		private DataDynamics.ActiveReports.Label labelSEEImporte;
		private DataDynamics.ActiveReports.Label labelEmpresa1;
		private DataDynamics.ActiveReports.Label labelTel1;
		private DataDynamics.ActiveReports.Label labelContacto1;
		private DataDynamics.ActiveReports.Label labelFax1;
		private DataDynamics.ActiveReports.Label labelSEEconomico2;
		private DataDynamics.ActiveReports.TextBox textBoxTelefono1;
		private DataDynamics.ActiveReports.TextBox textBoxFax;
		private DataDynamics.ActiveReports.TextBox textBoxContacto1;
		private DataDynamics.ActiveReports.Label labelImporteEmp1;
		private DataDynamics.ActiveReports.Label labelPrecioEmp1;
		private DataDynamics.ActiveReports.Label labelDtoEmp1;
		private DataDynamics.ActiveReports.Label labelSEEconomico3;
		private DataDynamics.ActiveReports.Label labelEmpresa2;
		private DataDynamics.ActiveReports.Label labelTelefono2;
		private DataDynamics.ActiveReports.Label labelContacto2;
		private DataDynamics.ActiveReports.Label labelFax2;
		private DataDynamics.ActiveReports.TextBox textBoxEmpresa2;
		private DataDynamics.ActiveReports.TextBox textBoxTelefono2;
		private DataDynamics.ActiveReports.TextBox textBoxFax2;
		private DataDynamics.ActiveReports.TextBox textBoxContacto2;
		private DataDynamics.ActiveReports.Label labelImporteEmp2;
		private DataDynamics.ActiveReports.Label labelPrecioEmp2;
		private DataDynamics.ActiveReports.Label labelDtoEmp2;
		private DataDynamics.ActiveReports.Label labelTelefono3;
		private DataDynamics.ActiveReports.Label labelContacto3;
		private DataDynamics.ActiveReports.Label labelFax3;
		private DataDynamics.ActiveReports.TextBox textBoxTelefono3;
		private DataDynamics.ActiveReports.TextBox textBoxFax3;
		private DataDynamics.ActiveReports.TextBox textBoxContacto3;
		private DataDynamics.ActiveReports.Label labelImporteEmp3;
		private DataDynamics.ActiveReports.Label labelPrecioEmp3;
		private DataDynamics.ActiveReports.Label labelDtpEmp3;
		private DataDynamics.ActiveReports.Label labelEmpresa3;
		private DataDynamics.ActiveReports.TextBox textBoxEmpresa3;
		private DataDynamics.ActiveReports.Label labelEmpresa4;
		private DataDynamics.ActiveReports.Label labelContacto;
		private DataDynamics.ActiveReports.Label labelFax4;
		private DataDynamics.ActiveReports.TextBox textBoxTelefono4;
		private DataDynamics.ActiveReports.TextBox textBoxFax4;
		private DataDynamics.ActiveReports.TextBox textBoxContacto4;
		private DataDynamics.ActiveReports.Label labelImporte4;
		private DataDynamics.ActiveReports.Label labelPrecioEmp4;
		private DataDynamics.ActiveReports.Label labelDtpEmp4;
		private DataDynamics.ActiveReports.Label labelTelefono4;
		private DataDynamics.ActiveReports.TextBox textBoxEmpresa4;
		private DataDynamics.ActiveReports.TextBox textBoxEmpresa1;
		private DataDynamics.ActiveReports.Shape shape1;
		private DataDynamics.ActiveReports.Shape shape2;
		private DataDynamics.ActiveReports.Shape shape3;
		private DataDynamics.ActiveReports.Shape shape4;
		private DataDynamics.ActiveReports.Shape shape5;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.Label labelFecha;
		private DataDynamics.ActiveReports.TextBox textBoxFormaPago1;
		private DataDynamics.ActiveReports.TextBox textBoxFormaPago2;
		private DataDynamics.ActiveReports.TextBox textBoxFormaPago3;
		private DataDynamics.ActiveReports.TextBox textBoxFormaPago4;
		private DataDynamics.ActiveReports.TextBox textBoxRetencion1;
		private DataDynamics.ActiveReports.TextBox textBoxRetencion2;
		private DataDynamics.ActiveReports.TextBox textBoxRetencion3;
		private DataDynamics.ActiveReports.TextBox textBoxRetencion4;
		private DataDynamics.ActiveReports.TextBox textBoxAval1;
		private DataDynamics.ActiveReports.TextBox textBoxAval2;
		private DataDynamics.ActiveReports.TextBox textBoxAval3;
		private DataDynamics.ActiveReports.TextBox textBoxAval4;
		private DataDynamics.ActiveReports.Label labelIntereses;
		private DataDynamics.ActiveReports.Label labelRetencion;
		private DataDynamics.ActiveReports.Label labelAval;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.TextBox textBoxSumImporteEmp4;
		private DataDynamics.ActiveReports.TextBox textBoxSumImporteEmp3;
		private DataDynamics.ActiveReports.TextBox textBoxSumImporteEmp2;
		private DataDynamics.ActiveReports.TextBox textBoxSumImporteEmp1;
		private DataDynamics.ActiveReports.TextBox textBoxSumaImporteSEE;
		private DataDynamics.ActiveReports.Label labelSumas;
		private DataDynamics.ActiveReports.TextBox textBoxIntereses1;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.TextBox textBoxIntereses2;
		private DataDynamics.ActiveReports.TextBox textBoxIntereses3;
		private DataDynamics.ActiveReports.TextBox textBoxIntereses4;
		private DataDynamics.ActiveReports.TextBox textBoxValRetencion1;
		private DataDynamics.ActiveReports.TextBox textBoxValRetencion2;
		private DataDynamics.ActiveReports.TextBox textBoxValRetencion3;
		private DataDynamics.ActiveReports.TextBox textBoxValRetencion4;
		private DataDynamics.ActiveReports.TextBox textBoxValAval1;
		private DataDynamics.ActiveReports.TextBox textBoxValAval4;
		private DataDynamics.ActiveReports.TextBox textBoxValAval3;
		private DataDynamics.ActiveReports.TextBox textBoxValAval2;
		private DataDynamics.ActiveReports.TextBox textBoxTotalP1;
		private DataDynamics.ActiveReports.TextBox textBoxTotalP4;
		private DataDynamics.ActiveReports.TextBox textBoxTotalP3;
		private DataDynamics.ActiveReports.TextBox textBoxTotalP2;
		/// <summary>
		/// Holds the textBoxProveedores text of the group currently being printed. An empty value
		/// means no group header has been formatted yet.
		/// </summary>
		public string salto=string.Empty;
        /// <summary>
        /// Running Aval totals for each Emp column. detail_BeforePrint adds to them and
        /// calculaTotales prints them and then sets them back to zero.
        /// </summary>
        private decimal sumAval1=0;
        private decimal sumAval2=0;
        private decimal sumAval3 = 0;
        private decimal sumAval4= 0;
        /// <summary>
        /// Running Importe totals for each Emp column within the current group. They are the base
        /// for the interest, retention and total figures.
        /// </summary>
        private decimal impEmp1 = 0;
        private decimal impEmp2 = 0;
        private decimal impEmp3 = 0;
        private decimal impEmp4 = 0;
        /// <summary>
        /// Retention percentages, one per Emp column. They are overwritten rather than summed, so
        /// the last non-blank row of the group sets the value: rows with 5, blank and 3 leave 3.
        /// </summary>
        private decimal retEmp1 = 0;
        private decimal retEmp2 = 0;
        private decimal retEmp3 = 0;
        private decimal retEmp4 = 0;
        /// <summary>
        /// Running total of the baseline textBoxImporte column within the current group.
        /// </summary>
        private decimal totalSE = 0;
        /// <summary>
        /// Last payment-method text seen for each Emp column. calculaTotales passes it to
        /// calculaInteres and compares it with "NoHay".
        /// </summary>
        private string formaPago1 = "";
        private string formaPago2 = "";
        private string formaPago3 = "";
        private string formaPago4 = "";
		/// <summary>
		/// InitializeComponent must run before any of the event handlers below can use the section
		/// and control fields.
		/// </summary>
		public CuadroComparativoProveedores()
		{
			//
			// Necesario para admitir el Diseñador
			//
			InitializeComponent();
		}


		/// <summary>
		/// Runs once for each detail row, after the row's fields are bound and before it is
		/// rendered. That is why reading the text boxes here gives the current row's values and why
		/// running sums can be built up across a group.
		/// </summary>
		private void detail_BeforePrint(object sender, System.EventArgs e)
		{
			// The same control instances are reused for every row, so each branch must set the
			// colour explicitly. A proposal counts as present only when its text is non-empty and
			// does not start with "0": "12,5" highlights the cells, while "0" or "0,00" leaves
			// them transparent.
			if(this.textBoxPopuestEmp1.Text != null && !this.textBoxPopuestEmp1.Text.Equals(String.Empty) && !this.textBoxPopuestEmp1.Text.StartsWith("0"))
			{
				// The colour is set here and cleared in the else branch when there is no proposal.
				this.textBoxPrecioEmp1.BackColor = System.Drawing.Color.LightYellow;
				this.textBoxDtoEmp1.BackColor = System.Drawing.Color.LightYellow;
				this.textBoxImporteEmp1.BackColor = System.Drawing.Color.LightYellow;
			}
			else
			{
				this.textBoxPrecioEmp1.BackColor = System.Drawing.Color.Transparent;
				this.textBoxDtoEmp1.BackColor = System.Drawing.Color.Transparent;
				this.textBoxImporteEmp1.BackColor = System.Drawing.Color.Transparent;
			}
			// Same rule as for column 1, applied to the Emp2 price, discount and amount cells.
			if(this.textBoxPropuestEmp2.Text != null && !this.textBoxPropuestEmp2.Text.Equals(String.Empty) && !this.textBoxPropuestEmp2.Text.StartsWith("0"))
			{
				this.textBoxPrecioEmp2.BackColor = System.Drawing.Color.LightYellow;
				this.textBoxDtoEmp2.BackColor = System.Drawing.Color.LightYellow;
				this.textBoxImporteEmp2.BackColor = System.Drawing.Color.LightYellow;
			}
			else
			{
				this.textBoxPrecioEmp2.BackColor = System.Drawing.Color.Transparent;
				this.textBoxDtoEmp2.BackColor = System.Drawing.Color.Transparent;
				this.textBoxImporteEmp2.BackColor = System.Drawing.Color.Transparent;
			}
			// Same rule, applied to the Emp3 cells.
			if(this.textBoxPropuestEmp3.Text != null && !this.textBoxPropuestEmp3.Text.Equals(String.Empty) && !this.textBoxPropuestEmp3.Text.StartsWith("0"))
			{
				this.textBoxPrecioEmp3.BackColor = System.Drawing.Color.LightYellow;
				this.textBoxDtoEmp3.BackColor = System.Drawing.Color.LightYellow;
				this.textBoxImporteEmp3.BackColor = System.Drawing.Color.LightYellow;
			}
			else
			{
				this.textBoxPrecioEmp3.BackColor = System.Drawing.Color.Transparent;
				this.textBoxDtoEmp3.BackColor = System.Drawing.Color.Transparent;
				this.textBoxImporteEmp3.BackColor = System.Drawing.Color.Transparent;
			}
			// Same rule, applied to the Emp4 cells.
			if(this.textBoxPropuestEmp4.Text != null && !this.textBoxPropuestEmp4.Text.Equals(String.Empty) && !this.textBoxPropuestEmp4.Text.StartsWith("0"))
			{
				this.textBoxPrecioEmp4.BackColor = System.Drawing.Color.LightYellow;
				this.textBoxDtoEmp4.BackColor = System.Drawing.Color.LightYellow;
				this.textBoxImporteEmp4.BackColor = System.Drawing.Color.LightYellow;
			}
			else
			{
				this.textBoxPrecioEmp4.BackColor = System.Drawing.Color.Transparent;
				this.textBoxDtoEmp4.BackColor = System.Drawing.Color.Transparent;
				this.textBoxImporteEmp4.BackColor = System.Drawing.Color.Transparent;
			}
            // Aval values are summed per group. Empty text and a single space are skipped. Any
            // other text goes to Decimal.Parse with the current culture, which accepts group
            // separators, so "1.200,50" parses under a comma-decimal culture.
            if (this.textBoxAval1.Text != null && !this.textBoxAval1.Text.Equals(String.Empty) && !this.textBoxAval1.Text.Equals(" ")) 
            {
                this.sumAval1 += System.Decimal.Parse(this.textBoxAval1.Text);
            }
            if (this.textBoxAval2.Text != null && !this.textBoxAval2.Text.Equals(String.Empty) && !this.textBoxAval2.Text.Equals(" "))
            {
                this.sumAval2 += System.Decimal.Parse(this.textBoxAval2.Text);
            }
            if (this.textBoxAval3.Text != null && !this.textBoxAval3.Text.Equals(String.Empty) && !this.textBoxAval3.Text.Equals(" "))
            {
                this.sumAval3 += System.Decimal.Parse(this.textBoxAval3.Text);
            }
            if (this.textBoxAval4.Text != null && !this.textBoxAval4.Text.Equals(String.Empty) && !this.textBoxAval4.Text.Equals(" "))
            {
                this.sumAval4 += System.Decimal.Parse(this.textBoxAval4.Text);
            }
            // Sums each Emp column's row Importe into impEmp1 to impEmp4, skipping blank cells in
            // the same way as the Aval sums.
            if (this.textBoxImporteEmp1.Text != null && !this.textBoxImporteEmp1.Text.Equals(String.Empty) && !this.textBoxImporteEmp1.Text.Equals(" "))
            {
                this.impEmp1 += System.Decimal.Parse(this.textBoxImporteEmp1.Text);
            }
            if (this.textBoxImporteEmp2.Text != null && !this.textBoxImporteEmp2.Text.Equals(String.Empty) && !this.textBoxImporteEmp2.Text.Equals(" "))
            {
                this.impEmp2 += System.Decimal.Parse(this.textBoxImporteEmp2.Text);
            }
            if (this.textBoxImporteEmp3.Text != null && !this.textBoxImporteEmp3.Text.Equals(String.Empty) && !this.textBoxImporteEmp3.Text.Equals(" "))
            {
                this.impEmp3 += System.Decimal.Parse(this.textBoxImporteEmp3.Text);
            }
            if (this.textBoxImporteEmp4.Text != null && !this.textBoxImporteEmp4.Text.Equals(String.Empty) && !this.textBoxImporteEmp4.Text.Equals(" "))
            {
                this.impEmp4 += System.Decimal.Parse(this.textBoxImporteEmp4.Text);
            }
            // Uses plain assignment, not +=, so the retention percentage is taken from the latest
            // non-blank row rather than added up.
            if (this.textBoxRetencion1.Text != null && !this.textBoxRetencion1.Text.Equals(String.Empty) && !this.textBoxRetencion1.Text.Equals(" "))
            {
                this.retEmp1 = System.Decimal.Parse(this.textBoxRetencion1.Text);
           
            }
            if (this.textBoxRetencion2.Text != null && !this.textBoxRetencion2.Text.Equals(String.Empty) && !this.textBoxRetencion2.Text.Equals(" "))
            {
                this.retEmp2 = System.Decimal.Parse(this.textBoxRetencion2.Text);
            }
            if (this.textBoxRetencion3.Text != null && !this.textBoxRetencion3.Text.Equals(String.Empty) && !this.textBoxRetencion3.Text.Equals(" "))
            {
                this.retEmp3 = System.Decimal.Parse(this.textBoxRetencion3.Text);

            }
            if (this.textBoxRetencion4.Text != null && !this.textBoxRetencion4.Text.Equals(String.Empty) && !this.textBoxRetencion4.Text.Equals(" "))
            {
                this.retEmp4 = System.Decimal.Parse(this.textBoxRetencion4.Text);

            }
            // Only null is skipped here, so an empty FormaPago text on a later row replaces an
            // earlier non-empty one.
            if (this.textBoxFormaPago1.Text != null )
            {
                this.formaPago1 = this.textBoxFormaPago1.Text;
            }
            if (this.textBoxFormaPago2.Text != null)
            {
                this.formaPago2 = this.textBoxFormaPago2.Text;
            }
            if (this.textBoxFormaPago3.Text != null)
            {
                this.formaPago3 = this.textBoxFormaPago3.Text;
            }
            if (this.textBoxFormaPago4.Text != null)
            {
                this.formaPago4 = this.textBoxFormaPago4.Text;
            }
            // Accumulates the baseline Importe column, which is printed as textBoxSumaImporteSEE
            // in the group footer.
            if (this.textBoxImporte.Text != null && !this.textBoxImporte.Text.Equals(String.Empty) && !this.textBoxImporte.Text.Equals(" "))
            {
                this.totalSE += System.Decimal.Parse(this.textBoxImporte.Text);
            }

		}

		/// <summary>
		/// Sets the label each time a page footer is formatted, so PageNumber is the number of the
		/// page being built; on the third page it reads "Pagina: 3".
		/// </summary>
		private void pageFooter_Format(object sender, System.EventArgs e)
		{
			this.labelPagina.Text="Pagina: "+this.PageNumber.ToString();
		}

		/// <summary>
		/// Decides the page break for the group header. For the first group it only records the
		/// grouping text, so the report does not begin with a page break.
		/// </summary>
		private void groupHeader1_Format(object sender, System.EventArgs e)
		{
			if(this.salto.Equals(String.Empty)) 
			{
				this.salto=this.textBoxProveedores.Text;
				return;
			}
			// When the grouping text differs from the stored value, the new value is stored and
			// NewPage is set to Before, so the header prints at the top of a fresh page.
			if(!this.salto.Equals(this.textBoxProveedores.Text))
			{
				this.salto=this.textBoxProveedores.Text;
				this.groupHeader1.NewPage=DataDynamics.ActiveReports.NewPage.Before;
			}
		}

		/// <summary>
		/// Prints today's date in the current culture's short date format, once at the top of the
		/// report.
		/// </summary>
		private void reportHeader1_Format(object sender, System.EventArgs e)
		{
			this.labelFecha.Text=System.DateTime.Now.ToShortDateString();
		}

		private void groupFooter1_BeforePrint(object sender, System.EventArgs e)
		{
           
		}

		private void pageFooter_BeforePrint(object sender, System.EventArgs e)
		{
		
		}
        /// <summary>
        /// Turns the per-group sums into footer text for each Emp column. Each column follows the
        /// same steps: set "0,00" placeholders, blank everything if the payment method is "NoHay",
        /// and then, if the summed Importe is positive, compute interest, retention and total. At
        /// the end, the sums and retentions are set back to zero for the next group.
        /// </summary>
        private void calculaTotales() 
        {
            // The core object is created lazily, so the report can be built without it, and the
            // first group footer creates it.
            if (this.coreFactory == null)
            {
                this.coreFactory = CoreFactory.createCore();
            }
            //Calculamos el total de cada proveedor
            this.textBoxTotalP1.Text = "0,00";
            // These placeholders remain if impEmp1 is zero or negative, because the block that
            // fills in real values is skipped.
            this.textBoxValRetencion1.Text = "0,00";
            this.textBoxValAval1.Text = "0,00";
            // "NoHay" blanks all four footer values. Otherwise the interest cell starts with "No
            // hay intereses" and keeps that text unless a positive interest is found below.
            if (formaPago1.Equals("NoHay")) 
            {
                this.textBoxIntereses1.Text = "";
                this.textBoxTotalP1.Text = "";
                this.textBoxValRetencion1.Text = "";
                this.textBoxValAval1.Text = "";
              
            }
            else
            {
                this.textBoxIntereses1.Text = "No hay intereses";
            }
            // This runs even after the "NoHay" branch, so a positive impEmp1 fills the blanked
            // cells again with computed values.
            if (impEmp1 > 0)
            {
                // Interest comes from the core using this column's payment method and summed
                // amount. Only a positive result replaces the "No hay intereses" text.
                decimal inter = this.coreFactory.calculaInteres(formaPago1, impEmp1);
                if (inter > 0)
                {
                    // The "#,##0.#0" format shows group separators and always two decimals: 1234.5
                    // gives "1,234.50", or "1.234,50" under a comma-decimal culture.
                    this.textBoxIntereses1.Text = inter.ToString("#,##0.#0");
                }
                // Retention is the percentage applied to the summed amount: impEmp1 = 1000 with
                // retEmp1 = 5 gives 1000 × 0,05 = 50.
                decimal val=impEmp1*(retEmp1/100);
                this.textBoxValRetencion1.Text = val.ToString("#,##0.#0");
                // The printed total is the amount minus interest: 1000 with interest 20 gives 980.
                // A zero interest leaves the total equal to the amount.
                decimal total = impEmp1 - inter;
                this.textBoxTotalP1.Text = total.ToString("#,##0.#0");
                // The "0,00" placeholder stays unless at least one row in the group added a
                // positive Aval sum.
                if (this.sumAval1 > 0)
                {
                    this.textBoxValAval1.Text = sumAval1.ToString("#,##0.#0");
                }
               

            }
            //Fin Calculo Total Proveedor 1
            this.textBoxTotalP2.Text = "0,00";
            this.textBoxValRetencion2.Text = "0,00";
            this.textBoxValAval2.Text = "0,00";
            // Column 2 follows the same steps as column 1, using formaPago2, impEmp2, retEmp2 and
            // sumAval2.
            if (formaPago2.Equals("NoHay"))
            {
                this.textBoxIntereses2.Text = "";
                this.textBoxTotalP2.Text = "";
                this.textBoxValRetencion2.Text = "";
                this.textBoxValAval2.Text = "";
                
            }
            else
            {
                this.textBoxIntereses2.Text = "No hay intereses";
            }
            // Same calculation as column 1: interest from the core, retention as impEmp2 × retEmp2
            // / 100, and total as impEmp2 minus interest.
            if (impEmp2 > 0)
            {
                decimal inter = this.coreFactory.calculaInteres(formaPago2, impEmp2);
                if (inter > 0)
                {
                    this.textBoxIntereses2.Text = inter.ToString("#,##0.#0");
                }
                decimal val = impEmp2 * (retEmp2 / 100);
                this.textBoxValRetencion2.Text = val.ToString("#,##0.#0");
                decimal total = impEmp2 - inter;
                this.textBoxTotalP2.Text = total.ToString("#,##0.#0");
                if (this.sumAval2 > 0)
                {
                    this.textBoxValAval2.Text = sumAval2.ToString("#,##0.#0");
                }

            }
            //Fin calculo total Proveedor 2
            this.textBoxTotalP3.Text = "0,00";
            this.textBoxValRetencion3.Text = "0,00";
            this.textBoxValAval3.Text = "0,00";
            // Column 3 follows the same steps, using the Emp3 fields.
            if (formaPago3.Equals("NoHay"))
            {
                this.textBoxIntereses3.Text = "";
                this.textBoxTotalP3.Text = "";
                this.textBoxValRetencion3.Text = "";
                this.textBoxValAval3.Text = "";
               
            } 
            else{
                this.textBoxIntereses3.Text = "No hay intereses";
            }

            // Same interest, retention and total arithmetic, using impEmp3 and retEmp3.
            if (impEmp3 > 0)
            {
                decimal inter = this.coreFactory.calculaInteres(formaPago3, impEmp3);
                if (inter > 0)
                {
                    this.textBoxIntereses3.Text = inter.ToString("#,##0.#0");
                }
                decimal val = impEmp3 * (retEmp3 / 100);
                this.textBoxValRetencion3.Text = val.ToString("#,##0.#0");
                decimal total = impEmp3- inter;
                this.textBoxTotalP3.Text = total.ToString("#,##0.#0");
                if (this.sumAval3 > 0)
                {
                    this.textBoxValAval3.Text = sumAval3.ToString("#,##0.#0");
                }

            }
            //Fin calculo total Proveedor 3
            this.textBoxTotalP4.Text = "0,00";
            this.textBoxValRetencion4.Text = "0,00";
            this.textBoxValAval4.Text = "0,00";
            // Column 4 follows the same steps, using the Emp4 fields.
            if (formaPago4.Equals("NoHay"))
            {
                this.textBoxIntereses4.Text = "";
                this.textBoxTotalP4.Text = "";
                this.textBoxValRetencion4.Text = "";
                this.textBoxValAval4.Text = "";
              
            }
            else
            {
                this.textBoxIntereses4.Text = "No hay intereses";
            }

            // Same interest, retention and total arithmetic, using impEmp4 and retEmp4.
            if (impEmp4 > 0)
            {
                decimal inter = this.coreFactory.calculaInteres(this.formaPago4, this.impEmp4);
                if (inter > 0)
                {
                    this.textBoxIntereses4.Text = inter.ToString("#,##0.#0");
                }
                decimal val = impEmp4 * (retEmp4 / 100);
                this.textBoxValRetencion4.Text = val.ToString("#,##0.#0");
                decimal total = impEmp4 - inter;
                this.textBoxTotalP4.Text = total.ToString("#,##0.#0");
                if (this.sumAval4 > 0)
                {
                    this.textBoxValAval4.Text = sumAval4.ToString("#,##0.#0");
                }

            }
            //Fin calculo Total Proveedor 4
            //Presentar la suma del importe de lo proveedores
            this.textBoxSumImporteEmp1.Text = this.impEmp1.ToString("#,##0.#0");
            // The raw sums are printed here, before the reset below, so each footer shows the
            // totals of its own group only; a group with no amounts shows "0.00" in the current
            // culture's format.
            this.textBoxSumImporteEmp2.Text = this.impEmp2.ToString("#,##0.#0");
            this.textBoxSumImporteEmp3.Text = this.impEmp3.ToString("#,##0.#0");
            this.textBoxSumImporteEmp4.Text = this.impEmp4.ToString("#,##0.#0");
            this.textBoxSumaImporteSEE.Text = this.totalSE.ToString("#,##0.#0");
            //Reiniciamos
            this.sumAval1 = 0;
            // Zeroing the sums and retentions is what makes the totals per group rather than
            // running totals for the whole report. The payment-method fields are not cleared; they
            // change only when later rows supply a non-null text.
            this.sumAval2 = 0;
            this.sumAval3 = 0;
            this.sumAval4 = 0;
            this.impEmp1 = 0;
            this.impEmp2 = 0;
            this.impEmp3 = 0;
            this.impEmp4 = 0;
            this.totalSE = 0;
            this.retEmp1 = 0;
            this.retEmp2 = 0;
            this.retEmp3 = 0;
            this.retEmp4 = 0;
        }

        /// <summary>
        /// The group footer is formatted after all detail rows of its group, so the sums built in
        /// detail_BeforePrint are complete when calculaTotales reads and resets them.
        /// </summary>
        private void groupFooter1_Format(object sender, System.EventArgs e)
        {
            this.calculaTotales();
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

    }
}

/*
 * Builds a report that compares up to four supplier bids side by side on each row and totals them
 * for each supplier group. detail_BeforePrint runs for every detail row. It highlights a
 * supplier's price, discount and amount cells when that supplier's proposal field holds a value,
 * and adds the row's Importe, Aval and importe values into per-supplier fields.
 * groupFooter1_Format then calls calculaTotales, which turns those accumulated fields into
 * interest, retention, Aval and total text and clears them, so each group is summed on its own.
 * The group header starts each new supplier on a new page, and the page header repeats the title
 * and project values that the report header captures.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataDynamics.ActiveReports;

using VelvoRia.Core;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores.Reportes
{
    public partial class CuadroComparativoProveedor : DataDynamics.ActiveReports.ActiveReport3
    {
        #region Variables Locales
        /// <summary>
        /// Created on the first call to calculaTotales and reused for every later group; only its
        /// calculaInteres method is used here.
        /// </summary>
        private ICore coreFactory;
        /// <summary>
        /// Holds the textBoxProveedores value of the last group header seen. It is public, so code
        /// outside the class can read or set it, and an empty value makes the next header count as
        /// the first one.
        /// </summary>
        public string salto = string.Empty;
        /// <summary>
        /// Each holds the payment text from its supplier's textBoxFormaPago on the latest detail
        /// row. The literal "NoHay" blanks that supplier's footer values; any other value,
        /// including an empty one, is passed to calculaInteres.
        /// </summary>
        private string formaPago1 = "";
        private string formaPago2 = "";
        private string formaPago3 = "";
        private string formaPago4 = "";
        /// <summary>
        /// Copied from the header controls by reportHeader1_Format and written back onto the same
        /// controls by pageHeader_Format for every page.
        /// </summary>
        private string titulo = "";
        private string obra = "";
        private string descripcion="";
        /// <summary>
        /// Running per-group sums of each row's textBoxAval value. They are shown in the footer
        /// only when above 0 and set back to 0 at the end of calculaTotales.
        /// </summary>
        private decimal sumAval1=0;
        private decimal sumAval2=0;
        private decimal sumAval3=0;
        private decimal sumAval4=0;
        /// <summary>
        /// Running per-group sums of each supplier's row amount. calculaTotales computes interest,
        /// retention and total for a supplier only when its sum is above 0.
        /// </summary>
        private decimal impEmp1 = 0;
        private decimal impEmp2 = 0;
        private decimal impEmp3 = 0;
        private decimal impEmp4 = 0;
        /// <summary>
        /// A stored 5 means 5 percent, because calculaTotales divides it by 100 before multiplying
        /// by the supplier's summed amount.
        /// </summary>
        private decimal retEmp1 = 0;
        private decimal retEmp2 = 0;
        private decimal retEmp3 = 0;
        private decimal retEmp4 = 0;
        /// <summary>
        /// Per-group sum of the textBoxImporte column, shown in textBoxSumaImporteSEE in the group
        /// footer.
        /// </summary>
        private decimal totalSE = 0;
        #endregion Variables Locales

        #region Controles
        /// <summary>
        /// Report sections and controls. Each set numbered 1 to 4, or Emp1 to Emp4, belongs to one
        /// supplier column, and the handlers below read and write them by that number.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.Label labelObra;
        private DataDynamics.ActiveReports.TextBox textBoxCodObra;
        private DataDynamics.ActiveReports.TextBox textBoxNombreObra;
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
        /// <summary>
        /// The four proposal boxes, named textBoxPopuestEmp1 and textBoxPropuestEmp2 to 4, are read
        /// only to decide how their supplier's cells are shaded on each detail row.
        /// </summary>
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
        private DataDynamics.ActiveReports.Label labelSECPrecio;
        private DataDynamics.ActiveReports.Label labelSEEImporte;
        private DataDynamics.ActiveReports.Label labelEmpresa1;
        private DataDynamics.ActiveReports.Label labelTel1;
        private DataDynamics.ActiveReports.Label labelContacto1;
        private DataDynamics.ActiveReports.Label labelFax1;
        private DataDynamics.ActiveReports.TextBox textBoxTelefono1;
        private DataDynamics.ActiveReports.TextBox textBoxFax;
        private DataDynamics.ActiveReports.TextBox textBoxContacto1;
        private DataDynamics.ActiveReports.Label labelImporteEmp1;
        private DataDynamics.ActiveReports.Label labelPrecioEmp1;
        private DataDynamics.ActiveReports.Label labelDtoEmp1;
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
        /// <summary>
        /// textBoxRetencion and textBoxAval hold row values that detail_BeforePrint reads. The Val,
        /// TotalP and Intereses boxes further down are footer results that calculaTotales writes.
        /// </summary>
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
        /// <summary>
        /// Footer results per supplier. They are reset to defaults and then overwritten by
        /// calculaTotales every time a group footer is formatted.
        /// </summary>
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
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        #endregion Controles

        /// <summary>
        /// InitializeComponent builds the designed layout; the handlers below use the control
        /// fields and expect them to be set.
        /// </summary>
        public CuadroComparativoProveedor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #region Funciones
        /// <summary>
        /// Runs once per detail row before that row prints, so each Text holds the current row's
        /// values. The same control objects serve every row, so each step sets a value for every
        /// case instead of relying on what the previous row left behind.
        /// </summary>
        private void detail_BeforePrint(object sender, EventArgs e)
        {
            #region Rellenar Campos Seleccionados
            // A supplier counts as proposed only when its text is non-empty and does not start
            // with the character 0. For example, "12" turns the three cells light yellow, while
            // "", "0" or any text beginning with 0 leaves them white.
            if (textBoxPopuestEmp1.Text != null && !textBoxPopuestEmp1.Text.Equals(string.Empty) && !textBoxPopuestEmp1.Text.StartsWith("0"))
            {
                textBoxPrecioEmp1.BackColor = Color.LightYellow;
                textBoxDtoEmp1.BackColor = Color.LightYellow;
                textBoxImporteEmp1.BackColor = Color.LightYellow;
            }
            else {
                // Resetting to white is needed because BackColor stays on the shared control.
                // Without this branch, a yellow set on one row would carry over to the rows after
                // it.
                textBoxPrecioEmp1.BackColor = Color.White;
                textBoxDtoEmp1.BackColor = Color.White;
                textBoxImporteEmp1.BackColor = Color.White;
            }
            if (textBoxPropuestEmp2.Text != null && !textBoxPropuestEmp2.Text.Equals(string.Empty) && !textBoxPropuestEmp2.Text.StartsWith("0"))
            {
                textBoxPrecioEmp2.BackColor = Color.LightYellow;
                textBoxDtoEmp2.BackColor = Color.LightYellow;
                textBoxImporteEmp2.BackColor = Color.LightYellow;
            }
            else {
                textBoxPrecioEmp2.BackColor = Color.White;
                textBoxDtoEmp2.BackColor = Color.White;
                textBoxImporteEmp2.BackColor = Color.White;
            }
            if (textBoxPropuestEmp3.Text != null && !textBoxPropuestEmp3.Text.Equals(string.Empty) && !textBoxPropuestEmp3.Text.StartsWith("0"))
            {
                textBoxPrecioEmp3.BackColor = Color.LightYellow;
                textBoxDtoEmp3.BackColor = Color.LightYellow;
                textBoxImporteEmp3.BackColor = Color.LightYellow;
            }
            else {
                textBoxPrecioEmp3.BackColor = Color.White;
                textBoxDtoEmp3.BackColor = Color.White;
                textBoxImporteEmp3.BackColor = Color.White;
            }
            if (textBoxPropuestEmp4.Text != null && !textBoxPropuestEmp4.Text.Equals(string.Empty) && !textBoxPropuestEmp4.Text.StartsWith("0"))
            {
                textBoxPrecioEmp4.BackColor = Color.LightYellow;
                textBoxDtoEmp4.BackColor = Color.LightYellow;
                textBoxImporteEmp4.BackColor = Color.LightYellow;
            }
            else {
                textBoxPrecioEmp4.BackColor = Color.White;
                textBoxDtoEmp4.BackColor = Color.White;
                textBoxImporteEmp4.BackColor = Color.White;
            }
            #endregion Rellenar Campos Seleccionados

            #region Sumas de Totales Sacados del Detail
            // Blank or single-space text is skipped. Any other text goes to decimal.Parse, which
            // reads it with the current culture and throws a FormatException on text it cannot
            // read.
            if (textBoxAval1.Text != null && !textBoxAval1.Text.Equals(string.Empty)&& !textBoxAval1.Text.Equals(" "))
            {
                sumAval1 += decimal.Parse(textBoxAval1.Text);
            }
            if (textBoxAval2.Text != null && !textBoxAval2.Text.Equals(string.Empty)&& !textBoxAval2.Text.Equals(" "))
            {
                sumAval2 += decimal.Parse(textBoxAval2.Text);
            }
            if (textBoxAval3.Text != null && !textBoxAval3.Text.Equals(string.Empty)&& !textBoxAval3.Text.Equals(" "))
            {
                sumAval3 += decimal.Parse(textBoxAval3.Text);
            }
            if (textBoxAval4.Text != null && !textBoxAval4.Text.Equals(string.Empty) && !textBoxAval4.Text.Equals(" "))
            {
                sumAval4 += decimal.Parse(textBoxAval4.Text);
            }
            // These are the amount cells shaded above. The supplier's rows add up, so rows of 100
            // and 250 leave impEmp1 at 350 when the group footer runs.
            if (textBoxImporteEmp1.Text != null && !textBoxImporteEmp1.Text.Equals(string.Empty) && !textBoxImporteEmp1.Text.Equals(" "))
            {
                impEmp1 += decimal.Parse(textBoxImporteEmp1.Text);
            }
            if (textBoxImporteEmp2.Text != null && !textBoxImporteEmp2.Text.Equals(string.Empty) && !textBoxImporteEmp2.Text.Equals(" "))
            {
                impEmp2 += decimal.Parse(textBoxImporteEmp2.Text);
            }
            if (textBoxImporteEmp3.Text != null && !textBoxImporteEmp3.Text.Equals(string.Empty) && !textBoxImporteEmp3.Text.Equals(" "))
            {
                impEmp3 += decimal.Parse(textBoxImporteEmp3.Text);
            }
            if (textBoxImporteEmp4.Text != null && !textBoxImporteEmp4.Text.Equals(string.Empty) && !textBoxImporteEmp4.Text.Equals(" "))
            {
                impEmp4 += decimal.Parse(textBoxImporteEmp4.Text);
            }
            // The retention is a percentage, not an amount. It is assigned here, not added, so the
            // last non-blank row in the group sets the rate. Like the sums, it is reset after each
            // group, so a group whose rows are all blank has a rate of 0.
            if (textBoxRetencion1.Text != null && !textBoxRetencion1.Text.Equals(string.Empty) && !textBoxRetencion1.Text.Equals(" "))
            {
                retEmp1 = decimal.Parse(textBoxRetencion1.Text);
            }
            if (textBoxRetencion2.Text != null && !textBoxRetencion2.Text.Equals(string.Empty) && !textBoxRetencion2.Text.Equals(" "))
            {
                retEmp2 = decimal.Parse(textBoxRetencion2.Text);
            }
            if (textBoxRetencion3.Text != null && !textBoxRetencion3.Text.Equals(string.Empty) && !textBoxRetencion3.Text.Equals(" "))
            {
                retEmp3 = decimal.Parse(textBoxRetencion3.Text);
            }
            if (textBoxRetencion4.Text != null && !textBoxRetencion4.Text.Equals(string.Empty) && !textBoxRetencion4.Text.Equals(" "))
            {
                retEmp4 =decimal.Parse(textBoxRetencion4.Text);
            }
            // Only null is skipped, so an empty text also overwrites the stored value. The last
            // row of the group therefore decides the payment text that calculaTotales tests for
            // "NoHay" and passes to calculaInteres.
            if (textBoxFormaPago1.Text != null)
            {
                formaPago1 = textBoxFormaPago1.Text;
            }
            if (textBoxFormaPago2.Text != null)
            {
                formaPago2 = textBoxFormaPago2.Text;
            }
            if (textBoxFormaPago3.Text != null)
            {
                formaPago3 = textBoxFormaPago3.Text;
            }
            if (textBoxFormaPago4.Text != null)
            {
                formaPago4 = textBoxFormaPago4.Text;
            }
            // Adds up the textBoxImporte column for the whole group, regardless of which supplier
            // is proposed.
            if (textBoxImporte.Text != null && !textBoxImporte.Text.Equals(string.Empty) && !textBoxImporte.Text.Equals(" "))
            {
                totalSE += decimal.Parse(textBoxImporte.Text);
            }
            #endregion Sumas de Totales Sacados del Detail
        }

        /// <summary>
        /// PageNumber is the report's current page, so the label reads "Pagina: 1", "Pagina: 2" and
        /// so on as pages are formatted.
        /// </summary>
        private void pageFooter_Format(object sender, EventArgs e)
        {
            labelPagina.Text = "Pagina: "+PageNumber.ToString();
        }

        /// <summary>
        /// Tracks the supplier group through the public field salto. The first header only records
        /// the group value. A later header with a different value sets NewPage.Before on this
        /// section, so the new group starts on a fresh page. A header of the same group sets it
        /// back to NewPage.None.
        /// </summary>
        private void groupHeader1_Format(object sender, EventArgs e)
        {
            // An empty salto is treated as "no group seen yet". If a group's textBoxProveedores
            // text is itself empty, salto stays empty and the next header is again handled as the
            // first, with no page break.
            if (salto.Equals(string.Empty))
            {
                salto = this.textBoxProveedores.Text;
            }
            else {
                if (!salto.Equals(this.textBoxProveedores.Text))
                {
                    salto = this.textBoxProveedores.Text;
                    groupHeader1.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                }
                else {
                    groupHeader1.NewPage = DataDynamics.ActiveReports.NewPage.None;
                }
            }
        }

        /// <summary>
        /// Captures the title and project values once, so that pageHeader_Format can put them back
        /// on each page.
        /// </summary>
        private void reportHeader1_Format(object sender, EventArgs e)
        {
            titulo = this.labelTitulo.Text;
            obra = this.textBoxCodObra.Text;
            descripcion = this.textBoxNombreObra.Text;
        }

        /// <summary>
        /// Has no body; the group totals are filled in by groupFooter1_Format instead.
        /// </summary>
        private void groupFooter1_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Has no body; the page number is set in pageFooter_Format.
        /// </summary>
        private void pageFooter_BeforePrint(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Turns the per-group sums into footer text for each of the four suppliers in turn, then
        /// clears every accumulator. Worked example for supplier 1: impEmp1 = 1000, retEmp1 = 15,
        /// calculaInteres returns 20. That gives ValRetencion1 = 150, Intereses1 = 20 and TotalP1 =
        /// 980. Retention and Aval are shown but are not part of the total.
        /// </summary>
        private void calculaTotales()
        {
            // The core object is created only when first needed, so a report with no group footer
            // never creates it.
            if (this.coreFactory == null)
            {
                this.coreFactory = CoreFactory.createCore();
            }
            // Defaults are written before the "NoHay" test, so a supplier whose summed amount is 0
            // shows "0,00" in each box unless its payment text is "NoHay".
            this.textBoxTotalP1.Text = "0,00";
            this.textBoxValRetencion1.Text = "0,00";
            this.textBoxValAval1.Text = "0,00";
            // With "NoHay" all four boxes are blanked. Otherwise Intereses shows the placeholder
            // "No hay intereses", which stays unless calculaInteres later returns a positive
            // value. An empty payment text, such as from a group with no rows, is not "NoHay" and
            // gets the placeholder.
            if (formaPago1.Equals("NoHay"))
            {
                this.textBoxIntereses1.Text = "";
                this.textBoxTotalP1.Text = "";
                this.textBoxValRetencion1.Text = "";
                this.textBoxValAval1.Text = "";
            }
            else {
                this.textBoxIntereses1.Text = "No hay intereses";
            }
            // Runs even after a "NoHay" blanking. With impEmp1 = 500 and "NoHay", TotalP1 and
            // ValRetencion1 are refilled, while Intereses1 and ValAval1 stay blank unless interest
            // or sumAval1 is positive.
            if (impEmp1 > 0)
            {
                decimal interes = coreFactory.calculaInteres(formaPago1, impEmp1);
                if (interes > 0)
                {
                    this.textBoxIntereses1.Text = interes.ToString("#,##0.#0");
                }
                else {
                    // Zero or negative interest is treated as 0, so the total is never larger than
                    // the summed amount.
                    interes = 0;
                }
                // Percent to fraction: retEmp1 = 15 becomes 0.15, and 0.15 × 1000 = 150.
                decimal ret = impEmp1 * (retEmp1 / 100);
                this.textBoxValRetencion1.Text = ret.ToString("#,##0.#0");
                decimal suma = impEmp1 - interes;
                // The format adds group separators and always two decimals in the current culture;
                // with comma decimals, 1234.5 prints as 1.234,50.
                this.textBoxTotalP1.Text = suma.ToString("#,##0.#0");
                if (sumAval1 > 0)
                {
                    this.textBoxValAval1.Text = sumAval1.ToString("#,##0.#0");
                }
             }
            // Supplier 2 follows exactly the same steps, using formaPago2, impEmp2, retEmp2 and
            // sumAval2.
            this.textBoxTotalP2.Text = "0,00";
            this.textBoxValRetencion2.Text = "0,00";
            this.textBoxValAval2.Text = "0,00";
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
            if (impEmp2 > 0)
            {
                decimal interes = coreFactory.calculaInteres(formaPago2, impEmp2);
                if (interes > 0)
                {
                    this.textBoxIntereses2.Text = interes.ToString("#,##0.#0");
                }
                else
                {
                    interes = 0;
                }
                decimal ret = impEmp2 * (retEmp2 / 100);
                this.textBoxValRetencion2.Text = ret.ToString("#,##0.#0");
                decimal suma = impEmp2 - interes;
                this.textBoxTotalP2.Text = suma.ToString("#,##0.#0");
                if (sumAval2 > 0)
                {
                    this.textBoxValAval2.Text = sumAval2.ToString("#,##0.#0");
                }
            }
            // Supplier 3 follows the same steps, using its own accumulators.
            this.textBoxTotalP3.Text = "0,00";
            this.textBoxValRetencion3.Text = "0,00";
            this.textBoxValAval3.Text = "0,00";
            if (formaPago3.Equals("NoHay"))
            {
                this.textBoxIntereses3.Text = "";
                this.textBoxTotalP3.Text = "";
                this.textBoxValRetencion3.Text = "";
                this.textBoxValAval3.Text = "";
            }
            else
            {
                this.textBoxIntereses3.Text = "No hay intereses";
            }
            if (impEmp3 > 0)
            {
                decimal interes = coreFactory.calculaInteres(formaPago3, impEmp3);
                if (interes > 0)
                {
                    this.textBoxIntereses3.Text = interes.ToString("#,##0.#0");
                }
                else
                {
                    interes = 0;
                }
                decimal ret = impEmp3 * (retEmp3 / 100);
                this.textBoxValRetencion3.Text = ret.ToString("#,##0.#0");
                decimal suma = impEmp3 - interes;
                this.textBoxTotalP3.Text = suma.ToString("#,##0.#0");
                if (sumAval3 > 0)
                {
                    this.textBoxValAval3.Text = sumAval3.ToString("#,##0.#0");
                }
            }

            // Supplier 4 follows the same steps, using its own accumulators.
            this.textBoxTotalP4.Text = "0,00";
            this.textBoxValRetencion4.Text = "0,00";
            this.textBoxValAval4.Text = "0,00";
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
            if (impEmp4 > 0)
            {
                decimal interes = coreFactory.calculaInteres(formaPago4, impEmp4);
                if (interes > 0)
                {
                    this.textBoxIntereses4.Text = interes.ToString("#,##0.#0");
                }
                else
                {
                    interes = 0;
                }
                decimal ret = impEmp4 * (retEmp4 / 100);
                this.textBoxValRetencion4.Text = ret.ToString("#,##0.#0");
                decimal suma = impEmp4 - interes;
                this.textBoxTotalP4.Text = suma.ToString("#,##0.#0");
                if (sumAval4 > 0)
                {
                    this.textBoxValAval4.Text = sumAval4.ToString("#,##0.#0");
                }
            }

            // The summed amounts are shown for every supplier, even one marked "NoHay" or with a
            // sum of 0, in which case the box reads 0,00.
            this.textBoxSumImporteEmp1.Text = impEmp1.ToString("#,##0.#0");
            this.textBoxSumImporteEmp2.Text = impEmp2.ToString("#,##0.#0");
            this.textBoxSumImporteEmp3.Text = impEmp3.ToString("#,##0.#0");
            this.textBoxSumImporteEmp4.Text = impEmp4.ToString("#,##0.#0");
            this.textBoxSumaImporteSEE.Text = totalSE.ToString("#,##0.#0");

            // The summed fields, retention rates and payment terms are reset here so the next
            // group starts clean.
            retEmp1 = 0;
            retEmp2 = 0;
            retEmp3 = 0;
            retEmp4 = 0;
            formaPago1 = "";
            formaPago2 = "";
            formaPago3 = "";
            formaPago4 = "";
            sumAval1 = 0;
            sumAval2 = 0;
            sumAval3 = 0;
            sumAval4 = 0;
            impEmp1 = 0;
            impEmp2 = 0;
            impEmp3 = 0;
            impEmp4 = 0;
            totalSE = 0;
        }

        /// <summary>
        /// Depends on detail_BeforePrint having added up the group's rows. Because calculaTotales
        /// clears those sums, it must run once per group footer, after that group's rows.
        /// </summary>
        private void groupFooter1_Format(object sender, EventArgs e)
        {
            calculaTotales();
        }

        private void reportHeader1_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs for each page. The date comes from the machine clock in the current culture's short
        /// date format, and the other three lines restore the values saved by reportHeader1_Format.
        /// </summary>
        private void pageHeader_Format(object sender, EventArgs e)
        {
            this.labelFecha.Text = DateTime.Now.ToShortDateString();
            this.labelTitulo.Text = titulo;
            this.textBoxCodObra.Text = obra;
            this.textBoxNombreObra.Text = descripcion;
        }
        /// <summary>
        /// Only forwards to the base report's Dispose; this class frees nothing of its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion Funciones

    }
}

/*
 * Shows an accounts report in a form derived from ReporteGenerico. One report instance is created
 * with the form, the dataset constructor passes it the data and title, and each constructor ends
 * by running it. getActiveReport binds that instance to its table whenever the base class asks for
 * it.
 */
using Orathor.Reports.Generico;

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.Reportes
{
    public class FormReporteCuentasOtroMaestro : ReporteGenerico
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// C# runs field initializers before the base constructor, so rpt already exists if the
        /// base calls the overridden members.
        /// </summary>
        rptInformeCtasOtroMaestro rpt = new rptInformeCtasOtroMaestro();

        public FormReporteCuentasOtroMaestro(string sTitulo)
            : base(sTitulo)
        {
            InitializeComponent();
            runReport();
        }
        public FormReporteCuentasOtroMaestro(string sTitulo,System.Data.DataSet ds)
            : base( ds,sTitulo)
        {
            InitializeComponent();

            rpt.setDataSet(ds);
            rpt.setTitulo(sTitulo);

            this.Text = sTitulo;

            runReport();
        }

        protected override void runReport()
        {
            rpt.Run();

        }

        protected override DataDynamics.ActiveReports.ActiveReport3 getActiveReport()
        {
            // Binds to the "CuentasOtroMaestro" table that generarDataSetCtasOtroMaestro builds.
            rpt.DataMember = "CuentasOtroMaestro";
            return rpt;
        }

        #region Componentes instalados: 

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormReporteCuentasOtroMaestro";
        }

        #endregion
    }
}

/*
 * Repeats that form pattern for the report of accounts without configuration. A single report
 * object gets the dataset and title in the constructor, runs at its end, and is handed to the base
 * class with its DataMember set to the CuentasSinConfiguracion table.
 */
using Orathor.Reports.Generico;

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.Reportes
{
    public class FormReporteCuentasSinConfigurar : ReporteGenerico
    {
        private System.ComponentModel.IContainer components;
        rptInformeCtasSinConfigurar rpt = new rptInformeCtasSinConfigurar();

        public FormReporteCuentasSinConfigurar(string sTitulo)
            : base(sTitulo)
        {
            InitializeComponent();
            runReport();
        }
        public FormReporteCuentasSinConfigurar(string sTitulo,System.Data.DataSet ds)
            : base( ds,sTitulo)
        {
            InitializeComponent();

            rpt.setDataSet(ds);
            rpt.setTitulo(sTitulo);

            // This comes after InitializeComponent, so the title replaces the default text that
            // method assigns.
            this.Text = sTitulo;

            runReport();
        }

        protected override void runReport()
        {
            rpt.Run();

        }

        protected override DataDynamics.ActiveReports.ActiveReport3 getActiveReport()
        {
            rpt.DataMember = "CuentasSinConfiguracion";
            return rpt;
        }

        #region Componentes instalados: 

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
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
            this.Text = "FormReporteCuentasSinConfigurar";
        }

        #endregion
    }
}

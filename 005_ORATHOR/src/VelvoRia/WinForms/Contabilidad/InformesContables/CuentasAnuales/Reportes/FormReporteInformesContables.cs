
/*
 * Hosts the accounting report form. The full constructor passes the company, report configuration,
 * dataset, title, date range and header flag to the report object, then runs it. getActiveReport
 * gives the base class that object bound to the ReporteInforme table. The title-only constructor
 * runs the report without calling any of these setters.
 */
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;

using System.Data;
using System.Windows.Forms;
using System;
using Orathor.Reports.Generico;

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.Reportes
{
	public class FormReporteInformesContables : ReporteGenerico
	{
		private System.ComponentModel.IContainer components;
		rptInformeContable rpt = new rptInformeContable();

		public FormReporteInformesContables(string sTitulo) : base(sTitulo)
		{
			InitializeComponent();
			runReport();
		}

		public FormReporteInformesContables(EmpresaOrathor objEmpresa, ConfigInforme objConfigInforme, DataSet dsDatosImpresion, string sTitulo, DateTime fIni, DateTime fFin, bool bImprimeCabezal):
                                      base( dsDatosImpresion ,sTitulo)
		{
			InitializeComponent();

            this.Text = sTitulo;

            // All setters come before runReport at the end of the constructor, so the run sees the
            // configuration, data, company, dates and header flag.
            rpt.setConfigInforme(objConfigInforme);
            rpt.setDataSet(dsDatosImpresion);
            rpt.setTitulo(sTitulo);

            rpt.setEmpresa( objEmpresa);
            rpt.setFechaIni(fIni);
            rpt.setFechaFin(fFin);
            rpt.setImprimeCabezal(bImprimeCabezal);

            runReport();
		}

		protected override DataDynamics.ActiveReports.ActiveReport3 getActiveReport(){
     
			rpt.DataMember = "ReporteInforme";

            return rpt ;
		}
         
		protected override void runReport(){

			rpt.Run();

		}


		 #region Componentes instalados: 

		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FormReporteInformesContrables";
		}

		  #endregion
	}
}

namespace ORATHOR.ModuloContabilidad.GestionVsContabilidad.Reportes
{
	///<summary>
	/// Summary description for FormReporteSaldosDeGestion.
	///</summary>
	public class FormReporteSaldosDeGestion : Orathor.Reports.Generico.ReporteGenerico
	{
		#region Constructores
		/// <summary>
		/// Constructor normal del formulario
		/// </summary>
		/// <param name="titulo">Título del informe</param>
		public FormReporteSaldosDeGestion(string titulo): base(titulo)
		{
			InitializeComponent();
			runReport();
		}

		/// <summary>
		/// Formateamos el resultado que obtenemos en un dataset y mostramos el resultado en pantalla
		/// </summary>
		/// <param name="dataSet">dataset</param>
		/// <param name="mostrarTotGenerales">true- mostramos el pie - false- no mostramos el pie</param>
		public FormReporteSaldosDeGestion(System.Data.DataSet dataSet, bool mostrarTotGenerales, string titulo): base(dataSet, titulo)
		{
			InitializeComponent();
			rpt.setDataSet(dataSet);
			rpt.setMostrarTotGenerales(mostrarTotGenerales);
			runReport();
			this.Text = titulo;
		}
 
		#endregion 

		#region Reports
		/// <summary>
		/// Cargamos el informe que corresponda con los datos correspondientes
		/// </summary>
		/// <returns>informe cargado con sus datos</returns>
		protected override DataDynamics.ActiveReports.ActiveReport3 getActiveReport()
		{	
			rpt.DataMember = "SaldosDeGestion";
			return rpt;
		}
		
		/// <summary>
		/// Ejecuta el reporte /preview del informe 
		/// </summary>
		protected override void runReport()
		{
			rpt.Run();
		}
		
		/// <summary>
		/// Ejecuta el reporte residente en rpt (preview)
		/// </summary>
		public void runRep()
		{
			runReport();	
		}

		#endregion
		#region Windows Asistente
		/// <summary>
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Defincion de Controles
		private System.ComponentModel.IContainer components;
		private SaldosDeGestion rpt = new SaldosDeGestion();
	
		#region Windows Designados - NO Permitido El Editor
		/// <summary>
		/// Permitodo Manualmente El editor de este espacio.
		/// Aquí hay que definir todos los componentes que se añadirán manualmente.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Form1";
		}
		#endregion
		#endregion
	}
}

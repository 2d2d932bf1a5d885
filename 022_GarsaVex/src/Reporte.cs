using DataDynamics.ActiveReports;

namespace GarsaVex
{
	/// <summary>
	/// The blank report ClassFuncionesReport fills (it was in no file): one section of each kind,
	/// named as ClassFuncionesReport looks them up, and nothing else; the controls are added at run time.
	/// </summary>
	public class Reporte : ActiveReport3
	{
		public Reporte()
		{
			AgregarSeccion(new ReportHeader(), "ReportHeader");
			AgregarSeccion(new PageHeader(), "PageHeader");
			AgregarSeccion(new Detail(), "Detail");
			AgregarSeccion(new PageFooter(), "PageFooter");
			AgregarSeccion(new ReportFooter(), "ReportFooter");
		}

		private void AgregarSeccion(Section objSection, string sNombre)
		{
			objSection.Name = sNombre;
			Sections.Add(objSection);
		}
	}
}

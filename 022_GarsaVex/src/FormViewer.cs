using System.Windows.Forms;
using DataDynamics.ActiveReports.Viewer;

namespace GarsaVex
{
	/// <summary>
	/// Window that shows a report built by ClassFuncionesReport (it was in no file): an ActiveReports
	/// viewer over the report's Document.
	/// </summary>
	public class FormViewer : System.Windows.Forms.Form
	{
		private Viewer objViewer;

		public FormViewer()
		{
			objViewer = new Viewer();
			objViewer.Dock = DockStyle.Fill;
			Controls.Add(objViewer);
			Text = "Informe";
			WindowState = FormWindowState.Maximized;
		}

		public void setDocumentVisorInformes(DataDynamics.ActiveReports.Document.Document objDocument)
		{
			objViewer.Document = objDocument;
		}
	}
}

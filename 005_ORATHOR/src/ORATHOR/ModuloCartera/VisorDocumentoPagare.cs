namespace ORATHOR.ModuloCartera
{
	/// <summary>
	/// Visor del documento de pagares: muestra en objViewer las paginas del informe que InformeDocumentoPagare le da.
	/// </summary>
	public class VisorDocumentoPagare : System.Windows.Forms.Form
	{
		public DataDynamics.ActiveReports.Viewer.Viewer objViewer;

		public VisorDocumentoPagare()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.objViewer = new DataDynamics.ActiveReports.Viewer.Viewer();
			this.SuspendLayout();
			this.objViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objViewer.Name = "objViewer";
			this.ClientSize = new System.Drawing.Size(857, 778);
			this.Controls.Add(this.objViewer);
			this.Name = "VisorDocumentoPagare";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pagarés";
			this.ResumeLayout(false);
		}
	}
}

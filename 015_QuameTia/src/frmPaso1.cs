using System.Windows.Forms;
using DorvoLia;
using DorvoLia.Controls;

namespace QuameTia
{
	/// <summary>
	/// First page of the chart wizard (frmAsistente starts on "frmPaso1"; frmPaso2 goes back to it):
	/// the welcome page listing the steps that follow. Written from its callers, in the shape of the
	/// finish page frmPaso5.
	/// </summary>
	public class frmPaso1 : DorvoLia.BaseExteriorStep
	{
		private BulletList objBulletListPasos;

		public frmPaso1()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.objBulletListPasos = new BulletList();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Description.Size = new System.Drawing.Size(256, 48);
			this.Description.Text = "Asistente de Diseño de Gráficos";
			// 
			// objBulletListPasos
			// 
			this.objBulletListPasos.Location = new System.Drawing.Point(29, 80);
			this.objBulletListPasos.Name = "objBulletListPasos";
			this.objBulletListPasos.Size = new System.Drawing.Size(400, 120);
			this.objBulletListPasos.Text = "Este asistente le guiará en:";
			this.objBulletListPasos.Items.AddRange(new string[] {
				"Selección de Información",
				"Selección de Columnas a Mostrar",
				"Selección del Tipo de Gráfico",
				"Personalizar Gráfico"});
			// 
			// frmPaso1
			// 
			this.Controls.Add(this.objBulletListPasos);
			this.Name = "frmPaso1";
			this.NextStep = "frmPaso2";
			this.StepDescription = "Asistente de Diseño de Gráficos";
			this.StepTitle = "Asistente de Diseño de Gráficos";
			this.ResumeLayout(false);
		}
	}
}

using System;
using System.Collections;
using System.Windows.Forms;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Window showing a grid's saved charts (written from its caller, ZalvovexGridBaseClass): each
	/// UsrGrafico of the list, skipping removed or disposed ones, one below the other with a scroll bar.
	/// </summary>
	public class FormContenedor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.FlowLayoutPanel objFlowLayoutPanelGraficos;

		public FormContenedor(ArrayList objListGraficos)
		{
			objFlowLayoutPanelGraficos = new FlowLayoutPanel();
			objFlowLayoutPanelGraficos.Dock = DockStyle.Fill;
			objFlowLayoutPanelGraficos.AutoScroll = true;
			Controls.Add(objFlowLayoutPanelGraficos);
			Text = "Gráficos";
			Width = 700;
			Height = 500;
			foreach (object objGrafico in objListGraficos)
			{
				if (objGrafico is UsrGrafico && !((UsrGrafico)objGrafico).IsDisposed)
				{
					objFlowLayoutPanelGraficos.Controls.Add((UsrGrafico)objGrafico);
				}
			}
		}
	}
}

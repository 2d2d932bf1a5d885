/*
 * Declares the page layout choices and the signature for step events.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using DorvoLia;

namespace DorvoLia
{
	public enum PageLayout
	{
		InteriorPage = 0,
		ExteriorPage,
		None
	}

	public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);
}

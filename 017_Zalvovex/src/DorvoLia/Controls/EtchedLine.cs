/*
 * A separator control two pixels high: a gray line on row 0 over a white line on row 1 gives an
 * etched look.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorvoLia.Controls
{
	/// <summary>
	/// Summary description for EtchedLine.
	/// </summary>
	public class EtchedLine : System.Windows.Forms.Control
	{
		public EtchedLine()
		{
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			using(Pen p = new Pen(Color.FromArgb(128,128,128)))
			{
				g.DrawLine(p,new Point(0,0), new Point(Width, 0));
			}
			g.DrawLine(Pens.White, new Point(0,1), new Point(Width,1));
			base.OnPaint (pe);
		}

		protected override Size DefaultSize
		{ get{ return new Size(75, 2); } }

		[Browsable(true),
		Category("Layout"),
		Description("Gets/Sets the width of the line")]
		public int Width
		{
			get { return Size.Width; }
			// Each set also resets the height, so Width=200 gives a size of 200x2.
			set { Size = new Size(value, 2); }
		}
	}
}

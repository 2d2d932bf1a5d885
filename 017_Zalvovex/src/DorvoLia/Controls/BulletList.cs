/*
 * A label that paints its own Text at the top left, then draws each string in Items on its own
 * line below, each line starting with BulletCharacter and a space. Items has no setter, so the
 * designer edits the collection's contents in place.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace DorvoLia.Controls
{
	/// <summary>
	/// Summary description for BulletList.
	/// </summary>
	public class BulletList : System.Windows.Forms.Label
	{
		private StringCollection items;
		/// <summary>
		/// The default is U+2022. It matches the DefaultValue attribute on BulletCharacter, so the
		/// designer only serializes a changed character.
		/// </summary>
		private char bulletCharacter = '•';//2022 bullet

		public BulletList()
		{
			items = new StringCollection();
		}

		[Browsable(true),
		Category("Appearance"),
		Description("A collection of items to appear with a bullet"),
		Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual StringCollection Items
		{
			get{ return items; }
		}

		[Category("Appearance"),
		Browsable(true),
		DefaultValue('•'),
		Description("Gets/Sets the character that will be displayed before each bulleted item")]
		public virtual char BulletCharacter
		{
			get{ return bulletCharacter; }
			set{ bulletCharacter=value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			PointF offset = new PointF(0,0);

			using(Brush b = new SolidBrush(ForeColor))
			{
				StringFormat sf = StringFormat.GenericTypographic;

				//draw the label text...
				SizeF size = g.MeasureString(Text, Font);
				g.DrawString(Text,Font,b,offset,sf);

				string line;
				//loop through our colletion, and draw those items right below the label, 
				//with a bullet character in front
				foreach(string s in items)
				{
					line = BulletCharacter + " " + s;
					// Each line moves down by the height of the line before it: the label text for
					// the first item, then each earlier item. For example, text 15 high puts the
					// first item at Y=15, and a 15-high item puts the next at Y=30.
					offset.Y += size.Height;
					size = g.MeasureString(line,Font);
					System.Diagnostics.Trace.WriteLine(offset.ToString());
					g.DrawString(line,Font,b,offset,sf);
				}
			}
		}
	}
}

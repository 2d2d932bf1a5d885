/*
 * Layout contract: an item reports its minimum, maximum and preferred sizes and takes a size and a
 * location. A manager is itself an item and holds items with per-item constraints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Layout
{
	/// <summary>
	/// Summary description for ILayoutManager.
	/// </summary>
	public interface ILayoutManager : ILayoutable
	{
		void AddLayoutable(ILayoutable l, object constraints);
		void RemoveLayoutable(ILayoutable l);
		void RemoveAll();
	}

	public interface ILayoutable
	{
		Size GetMinimumSize();
		Size GetMaximumSize();
		Size GetPreferredSize();
		void Layout();
		void SetSize(Size s);
		void SetLocation(Point p);
	}
}

// Written for the gap FormPresupuesto names (Layout.AreaPane, ResizeablePane, BorderLayout, ContainerBox,
// GridLayout; only the interfaces ILayoutManager/ILayoutable stand in 017_Zalvovex/src/Layout): the
// layout of the budget sub-panels, a box laying its panels out in a grid of cells and a pane docking
// parts on its sides around a filling part, both following the size of the control they sit on.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Layout
{
	/// <summary>A control as an ILayoutable.</summary>
	internal class ControlLayoutable : ILayoutable
	{
		internal readonly Control Control;
		internal ControlLayoutable(Control control) { Control = control; }
		public Size GetMinimumSize() { return Control.MinimumSize; }
		public Size GetMaximumSize() { return Control.MaximumSize; }
		public Size GetPreferredSize() { return Control.Size; }
		public void Layout() { }
		public void SetSize(Size s) { Control.Size = s; }
		public void SetLocation(Point p) { Control.Location = p; }
	}

	/// <summary>Lays its parts out in rows x columns equal cells, filled row by row.</summary>
	public class GridLayout : ILayoutManager
	{
		private readonly int rows, columns;
		private readonly List<ILayoutable> items = new List<ILayoutable>();
		private Point location; private Size size;
		public GridLayout(int rows, int columns) { this.rows = rows; this.columns = columns; }
		public void AddLayoutable(ILayoutable l, object constraints) { items.Add(l); }
		public void RemoveLayoutable(ILayoutable l) { items.Remove(l); }
		public void RemoveAll() { items.Clear(); }
		public Size GetMinimumSize() { return Size.Empty; }
		public Size GetMaximumSize() { return size; }
		public Size GetPreferredSize() { return size; }
		public void SetSize(Size s) { size = s; }
		public void SetLocation(Point p) { location = p; }
		public void Layout()
		{
			int width = size.Width / columns, height = size.Height / rows;
			for (int i = 0; i < items.Count && i < rows * columns; i++)
			{
				items[i].SetLocation(new Point(location.X + (i % columns) * width, location.Y + (i / columns) * height));
				items[i].SetSize(new Size(width, height));
				items[i].Layout();
			}
		}
	}

	/// <summary>Lays parts on the sides of its area (a side part takes a third of it) and one part over the rest.</summary>
	public class BorderLayout : ILayoutManager
	{
		public enum Direction { Top, Bottom, Left, Right, Fill }
		private readonly List<KeyValuePair<ILayoutable, Direction>> items = new List<KeyValuePair<ILayoutable, Direction>>();
		private Point location; private Size size;
		public void AddLayoutable(ILayoutable l, object constraints) { items.Add(new KeyValuePair<ILayoutable, Direction>(l, constraints is Direction ? (Direction)constraints : Direction.Fill)); }
		public void RemoveLayoutable(ILayoutable l) { items.RemoveAll(item => item.Key == l || (item.Key is ControlLayoutable && l is ControlLayoutable && ((ControlLayoutable)item.Key).Control == ((ControlLayoutable)l).Control)); }
		public void RemoveAll() { items.Clear(); }
		public Size GetMinimumSize() { return Size.Empty; }
		public Size GetMaximumSize() { return size; }
		public Size GetPreferredSize() { return size; }
		public void SetSize(Size s) { size = s; }
		public void SetLocation(Point p) { location = p; }
		public void Layout()
		{
			Rectangle rest = new Rectangle(location, size);
			foreach (KeyValuePair<ILayoutable, Direction> item in items)
			{
				Rectangle part;
				switch (item.Value)
				{
					case Direction.Top: part = new Rectangle(rest.X, rest.Y, rest.Width, size.Height / 3); rest.Y += part.Height; rest.Height -= part.Height; break;
					case Direction.Bottom: part = new Rectangle(rest.X, rest.Bottom - size.Height / 3, rest.Width, size.Height / 3); rest.Height -= part.Height; break;
					case Direction.Left: part = new Rectangle(rest.X, rest.Y, size.Width / 3, rest.Height); rest.X += part.Width; rest.Width -= part.Width; break;
					case Direction.Right: part = new Rectangle(rest.Right - size.Width / 3, rest.Y, size.Width / 3, rest.Height); rest.Width -= part.Width; break;
					default: continue;
				}
				item.Key.SetLocation(part.Location); item.Key.SetSize(part.Size); item.Key.Layout();
			}
			foreach (KeyValuePair<ILayoutable, Direction> item in items)
				if (item.Value == Direction.Fill) { item.Key.SetLocation(rest.Location); item.Key.SetSize(rest.Size); item.Key.Layout(); }
		}
	}

	/// <summary>A panel holding controls placed by its LayoutManager.</summary>
	public class ContainerBox : ILayoutable
	{
		internal readonly Control Panel;
		public ILayoutManager LayoutManager { get; set; }
		public ContainerBox(Control panel) { Panel = panel; }
		public void Add(Control control) { Panel.Controls.Add(control); LayoutManager?.AddLayoutable(new ControlLayoutable(control), null); }
		public void Remove(Control control)
		{
			Panel.Controls.Remove(control);
			// The manager is given the controls left, in their order.
			LayoutManager?.RemoveAll();
			foreach (Control rest in Panel.Controls) LayoutManager?.AddLayoutable(new ControlLayoutable(rest), null);
		}
		public Size GetMinimumSize() { return Panel.MinimumSize; }
		public Size GetMaximumSize() { return Panel.MaximumSize; }
		public Size GetPreferredSize() { return Panel.Size; }
		public void SetSize(Size s) { Panel.Size = s; }
		public void SetLocation(Point p) { Panel.Location = p; }
		public void Layout()
		{
			if (LayoutManager == null) return;
			LayoutManager.SetLocation(Point.Empty);
			LayoutManager.SetSize(Panel.ClientSize);
			LayoutManager.Layout();
		}
	}

	/// <summary>An area of a control whose parts are laid out by a layout manager.</summary>
	public abstract class AreaPane
	{
		protected readonly Control parent;
		protected Rectangle bounds;
		protected readonly ILayoutManager layoutManager;
		protected AreaPane(Control parent, Rectangle bounds, ILayoutManager layoutManager) { this.parent = parent; this.bounds = bounds; this.layoutManager = layoutManager; }
		public void Add(Control control, object constraints) { parent.Controls.Add(control); layoutManager.AddLayoutable(new ControlLayoutable(control), constraints); }
		public void Add(ContainerBox box, object constraints) { parent.Controls.Add(box.Panel); layoutManager.AddLayoutable(box, constraints); }
		public void Remove(Control control) { parent.Controls.Remove(control); layoutManager.RemoveLayoutable(new ControlLayoutable(control)); }
		public virtual void Layout()
		{
			layoutManager.SetLocation(bounds.Location);
			layoutManager.SetSize(bounds.Size);
			layoutManager.Layout();
		}
	}

	/// <summary>An area pane covering its control's client area, laid out again whenever the control is resized.</summary>
	public class ResizeablePane : AreaPane
	{
		public ResizeablePane(Control parent, Rectangle bounds, ILayoutManager layoutManager) : base(parent, bounds, layoutManager)
		{
			parent.Resize += delegate { this.bounds = parent.ClientRectangle; Layout(); };
		}
	}
}

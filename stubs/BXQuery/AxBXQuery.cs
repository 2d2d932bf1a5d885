// Stand-in for AxBXQuery, the WinForms wrappers of the BXQuery ActiveX panes: plain controls that hold the query
// builder, the diagram's objects and the grid's cell values; a right click raises MouseUpEvent. The grid's editing and
// the diagram's drawing are not part of the stand-in.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxBXQuery
{
	public class __GridControl_BeforeCellValueChangeEvent
	{
		public int pRowIndex;
		public int pColumnIndex;
		public string pNewValue;
		public bool pCancel;
	}

	public class __GridControl_BeforeActiveCellChangeEvent
	{
		public int pRowIndex;
		public int pColumnIndex;
		public bool pCancel;
	}

	public class __DiagramPane_MouseUpEvent
	{
		public short pButton;
		public int x;
		public int y;
	}

	public class __DiagramPane_ObjectContextMenuEvent
	{
	}

	public delegate void __GridControl_BeforeCellValueChangeEventHandler(object sender, __GridControl_BeforeCellValueChangeEvent e);
	public delegate void __GridControl_BeforeActiveCellChangeEventHandler(object sender, __GridControl_BeforeActiveCellChangeEvent e);
	public delegate void __DiagramPane_MouseUpEventHandler(object sender, __DiagramPane_MouseUpEvent e);
	public delegate void __DiagramPane_ObjectContextMenuEventHandler(object sender, __DiagramPane_ObjectContextMenuEvent e);

	public class AxBXControl : Control, ISupportInitialize
	{
		protected BXQuery.BXQueryBuilder queryBuilder;

		public AxHost.State OcxState { get; set; }

		public void InitQueryBuilder(BXQuery.BXQueryBuilder queryBuilder)
		{
			this.queryBuilder = queryBuilder;
		}

		/// <summary>
		/// BeginInit and EndInit do nothing in this stub and OcxState is only stored, whereas
		/// AxHost uses them to create the ActiveX control and apply that saved state.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class AxGridControl : AxBXControl
	{
		private readonly Dictionary<long, string> celdas = new Dictionary<long, string>();

		public event __GridControl_BeforeCellValueChangeEventHandler BeforeCellValueChange;
		public event __GridControl_BeforeActiveCellChangeEventHandler BeforeActiveCellChange;

		public int ActiveRow { get; set; }
		public int ActiveColumn { get; set; }

		public string get_CellValue(int row, int column)
		{
			string valor;
			return celdas.TryGetValue(((long)row << 32) | (uint)column, out valor) ? valor : "";
		}

		public void set_CellValue(int row, int column, string value)
		{
			__GridControl_BeforeCellValueChangeEvent e = new __GridControl_BeforeCellValueChangeEvent { pRowIndex = row, pColumnIndex = column, pNewValue = value };
			if (BeforeCellValueChange != null)
				BeforeCellValueChange(this, e);
			if (!e.pCancel)
				celdas[((long)row << 32) | (uint)column] = value;
		}
	}

	public class DiagramObject
	{
		public int ID;
	}

	public class DiagramObjects
	{
		private readonly List<DiagramObject> lista = new List<DiagramObject>();

		public void Remove(int id)
		{
			lista.RemoveAll(o => o.ID == id);
		}
	}

	public class AxDiagramPane : AxBXControl
	{
		public readonly DiagramObjects DiagramObjects = new DiagramObjects();

		public event __DiagramPane_MouseUpEventHandler MouseUpEvent;
		public event __DiagramPane_ObjectContextMenuEventHandler ObjectContextMenu;

		public DiagramObject SelectedObject { get; set; }

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (MouseUpEvent != null)
				MouseUpEvent(this, new __DiagramPane_MouseUpEvent { pButton = (short)(e.Button == MouseButtons.Right ? 2 : 1), x = e.X, y = e.Y });
		}
	}
}

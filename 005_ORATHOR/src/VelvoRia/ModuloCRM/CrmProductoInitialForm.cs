/*
 * Lists CRM products in a searchable grid and lets the user create, edit or delete them by
 * overriding the hooks of InitialForm. searchObj passes the search box text and a row limit to the
 * core factory, and getColumns supplies the grid's headers and widths. The record methods open
 * CrmProductoEditForm, or delete through the factory after a Yes/No prompt. Failures in search,
 * delete and edit are shown in a FormException dialog and become a null result or Cancel. On close
 * the form releases its CRM reference under its Name.
 */
using System;
using System.Windows.Forms;


using GarlaVan;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.CRM;
using Zalvovex.WinForms.Util;
using CRM = ORATHOR.Comunicacion.ModuloCRM.CRM;

namespace VelvoRia.ModuloCRM
{
	public class CrmProductoInitialForm : InitialForm
	{

		public CrmProductoInitialForm() : base("Productos CRM")
		{
			InitializeComponent();
		}

		public CrmProductoInitialForm(System.Windows.Forms.Form formParent) : base("Productos CRM", formParent)
		{
			InitializeComponent();
		}

		protected override Core.BusinessObjectContainer searchObj(int rows)
		{
			string filtro = "";
			// A null or empty box leaves the filter as the empty string, so the factory is still
			// queried with "" and the row limit.
			if (this.searchTextBox.Text != null && this.searchTextBox.Text.Length > 0)
			{
				filtro = this.searchTextBox.Text;
			}
			Core.CRM.CrmProductoContainer res = null;
			try
			{
				res = this.getCoreFactory().readCrmProductosByDesc(filtro,rows);
			}
			catch(Exception ex) 
			{
				Zalvovex.WinForms.Util.FormException fe = new FormException(ex);
				fe.ShowDialog();
			}
			return res;
		}

		protected override string[][] getColumns()
		{
			// Each entry pairs a header with its width, both written as text, in display order.
			string[][] columns = new string[2][];

			string[] column1 = {"Código", "150"};
			string[] column2 = {"Descripción", "500"};

			columns[0] = column1;
			columns[1] = column2;

			return columns;
		}

		protected override System.Windows.Forms.DialogResult deleteRecord()
		{
			try
			{
				// A null selection, a No answer or any exception ends in Cancel; only a confirmed
				// delete by CodProducto returns OK.
				Core.CRM.CrmProducto producto = (Core.CRM.CrmProducto)getSelectedObject();
				if (producto != null)
				{
					DialogResult result = ZalvovexMessageBox.Show("¿Desea eliminar el producto seleccionado?","Confirmación", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
					if (result == DialogResult.Yes)
					{
						this.getCoreFactory().deleteCrmProducto(producto.CodProducto);
						return DialogResult.OK;
					}
				}
			}
			catch(Exception ex) 
			{
				Zalvovex.WinForms.Util.FormException fe = new FormException(ex);
				fe.ShowDialog();
			}
			return DialogResult.Cancel;
		}

		protected override System.Windows.Forms.DialogResult updateRecord()
		{
			try
			{
				Core.CRM.CrmProducto producto = (Core.CRM.CrmProducto)getSelectedObject();
				using (CrmProductoEditForm frm = new CrmProductoEditForm(producto))
					return frm.ShowDialog(this);
			}
			catch(Exception ex) 
			{
				Zalvovex.WinForms.Util.FormException fe = new FormException(ex);
				fe.ShowDialog();
			}
			return DialogResult.Cancel;
		}

		protected override System.Windows.Forms.DialogResult newRecord()
		{
			using (CrmProductoEditForm frm = new CrmProductoEditForm())
				return frm.ShowDialog(this);
		}
		protected override void setInitialScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("14","1400018");
			this.Text += screenId.ToString();
		}

		/// <summary>
		/// Name is set to the class name in InitializeComponent, which also subscribes this
		/// handler.
		/// </summary>
		private void CrmProductoInitialForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Siempre habrá que liberar el registro actual
			CRM.LiberarReferencia(this.Name);
		}

		private void InitializeComponent()
		{
			this.searchTextBox = new System.Windows.Forms.TextBox();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(616, 24);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.searchTextBox);
			this.topPanel.Size = new System.Drawing.Size(720, 56);
			this.topPanel.Controls.SetChildIndex(this.searchTextBox, 0);
			this.topPanel.Controls.SetChildIndex(this.btnSearch, 0);
			// 
			// middlePanel
			// 
			this.middlePanel.Location = new System.Drawing.Point(16, 56);
			this.middlePanel.Size = new System.Drawing.Size(720, 230);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Location = new System.Drawing.Point(16, 286);
			this.bottomPanel.Size = new System.Drawing.Size(720, 56);
			// 
			// rightPanel
			// 
			this.rightPanel.Location = new System.Drawing.Point(736, 0);
			this.rightPanel.Size = new System.Drawing.Size(16, 342);
			// 
			// leftPanel
			// 
			this.leftPanel.Size = new System.Drawing.Size(16, 342);
			// 
			// panelButtons
			// 
			this.panelButtons.Size = new System.Drawing.Size(720, 40);
			// 
			// searchListView
			// 
			this.searchListView.Size = new System.Drawing.Size(716, 166);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Location = new System.Drawing.Point(32, 24);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.Size = new System.Drawing.Size(552, 20);
			this.searchTextBox.TabIndex = 2;
			// 
			// CrmProductoInitialForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(752, 342);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "CrmProductoInitialForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CrmProductoInitialForm_FormClosed);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}

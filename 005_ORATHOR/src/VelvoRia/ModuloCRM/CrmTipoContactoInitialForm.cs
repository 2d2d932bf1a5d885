/*
 * Gives CRM contact types a searchable list screen built on InitialForm, with create, edit and
 * delete. searchObj reads the search box and asks the core factory for contact types by
 * description, up to the requested number of rows, and getColumns describes the two grid columns.
 * New and edited records go through CrmTipoContactoEditForm shown modally, and deletes go to the
 * factory after a Yes/No confirmation. Exceptions in search, edit and delete are reported in a
 * FormException dialog instead of being rethrown.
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
	public class CrmTipoContactoInitialForm : InitialForm
	{

		public CrmTipoContactoInitialForm() : base("Tipos de Contacto CRM")
		{
			InitializeComponent();
		}

		public CrmTipoContactoInitialForm(System.Windows.Forms.Form formParent) : base("Tipos de Contacto CRM", formParent)
		{
			InitializeComponent();
		}

		protected override Core.BusinessObjectContainer searchObj(int rows)
		{
			string filtro = "";
			// Null or empty text leaves filtro as the empty string for the factory call.
			if (this.searchTextBox.Text != null && this.searchTextBox.Text.Length > 0)
			{
				filtro = this.searchTextBox.Text;
			}
			Core.CRM.CrmTipoContactoContainer res = null;
			try
			{
				// If this call throws, the error dialog is shown and null is returned instead of a
				// container.
				res = this.getCoreFactory().readCrmTiposContactoByDesc(filtro,rows);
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
			string[][] columns = new string[2][];

			string[] column1 = {"Código", "100"};
			string[] column2 = {"Descripción", "500"};

			columns[0] = column1;
			columns[1] = column2;

			return columns;
		}

		protected override System.Windows.Forms.DialogResult deleteRecord()
		{
			try
			{
				Core.CRM.CrmTipoContacto tipoContacto = (Core.CRM.CrmTipoContacto)getSelectedObject();
				if (tipoContacto != null)
				{
					// Only a Yes answer deletes by CodTipoContacto and yields OK; a null selection
					// or a No falls through to Cancel.
					DialogResult result = ZalvovexMessageBox.Show("¿Desea eliminar el tipo de contacto seleccionado?","Confirmación", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
					if (result == DialogResult.Yes)
					{
						this.getCoreFactory().deleteCrmTipoContacto(tipoContacto.CodTipoContacto);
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
				Core.CRM.CrmTipoContacto tipoContacto = (Core.CRM.CrmTipoContacto)getSelectedObject();
				// The edit form's own dialog result is returned unchanged, and the using block
				// disposes the form once ShowDialog returns.
				using (CrmTipoContactoEditForm frm = new CrmTipoContactoEditForm(tipoContacto))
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
			// Unlike updateRecord, this method has no catch, so an exception from the edit form
			// reaches the caller.
			using (CrmTipoContactoEditForm frm = new CrmTipoContactoEditForm())
				return frm.ShowDialog(this);
		}
		protected override void setInitialScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("14","1400019");
			this.Text += screenId.ToString();
		}

		private void CrmTipoContactoInitialForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
			// CrmTipoContactoInitialForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(752, 342);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "CrmTipoContactoInitialForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CrmTipoContactoInitialForm_FormClosed);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

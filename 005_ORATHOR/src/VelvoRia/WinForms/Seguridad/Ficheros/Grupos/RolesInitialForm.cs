using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.Seguridad.Ficheros.Grupos
{
	/// <summary>
	/// Formulario de administración de los roles de usuario de Orathor.
	/// </summary>
	public class RolesInitialForm : InitialForm
	{
		#region Private members
		private ICore coreFactory = CoreFactory.createCore();
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor. Crea una nueva instancia de RolesInitialForm.
		/// </summary>
		public RolesInitialForm() : base("Roles")
		{
			InitializeComponent();
		}

		public RolesInitialForm(Form formParent) : base("Roles", formParent)
		{
			InitializeComponent();
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.Size = new System.Drawing.Size(720, 56);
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
			this.panelButtons.Size = new System.Drawing.Size(720, 50);
			// 
			// searchListView
			// 
			this.searchListView.Size = new System.Drawing.Size(716, 166);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(607, 24);
			// 
			// RolesInitialForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(752, 342);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "RolesInitialForm";
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Protected members
		/// <summary>
		/// Método que realiza la búsqueda.
		/// </summary>		
		/// <param name="rows">Número de elementos a mostrar.</param>
		/// <returns>Marco de negocio con los datos a actualizar.</returns>		
		protected override BusinessObjectContainer searchObj(int rows)
		{
			return null;
		}
		/// <summary>
		/// Método que retorna el contenido de las columnas a mostrar en el grid de resultados.
		/// </summary>
		/// <returns>Contenido de las columnas a mostrar en el grid de resultados.</returns>
		protected override string[][] getColumns()
		{
			// Each entry is a header text and a column width, in display order.
			return new string[][]{
									new string[]{"Código", "100"},
									new string[]{"Denominación","350"}
								};
		}
		/// <summary>
		/// Método que elimina el registro seleccionado del grid de resultados.
		/// </summary>
		protected override System.Windows.Forms.DialogResult deleteRecord()
		{
			// The selected grid object must be a RolOrathor; the cast throws otherwise, and that
			// happens outside the try block.
			RolOrathor rol = (RolOrathor)this.getSelectedObject();
			//mostramos mensaje de confirmación de borrado
			DialogResult Response = ZalvovexMessageBox.Show("¿Desea eliminar el item seleccionado?", "Confirmación", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
			// Answering No returns Cancel so the caller treats the record as untouched.
			if (Response == DialogResult.No)
			{
				return DialogResult.Cancel;
			}
			else
			{					
				try
				{
					// A role is deleted only when no user has it; otherwise the user is told why
					// and nothing is removed.
					if(!coreFactory.existsUserByRolOrathor(rol.Codigo))
                        coreFactory.deleteRolOrathor(rol.Codigo);
					else
					{
						ZalvovexMessageBox.Show("El rol <" + rol.Codigo + "> no se puede borrar, está asignado a uno o más usuarios.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
						return DialogResult.Cancel;
					}
				}
				catch(Exception exception)
				{
					// Any error from the existence check or the delete is shown in a dialog, and
					// Cancel is returned so the row is not treated as removed.
					using (FormException formException = new FormException(exception))
					{
						formException.ShowDialog();
					}
					return DialogResult.Cancel;
				}
			}
			// This point is reached only after deleteRolOrathor returned without throwing.
			ZalvovexMessageBox.Show("El item fue borrado con éxito!");

			return DialogResult.OK;
		}
		/// <summary>
		/// Método que edita el registro seleccionado del grid de resultados.
		/// </summary>
		protected override System.Windows.Forms.DialogResult updateRecord()
		{
			try
			{
				RolOrathor rol = (RolOrathor)this.getSelectedObject();
				using (RolesEditForm rolesEditForm = new RolesEditForm(rol))
				{
					// The edit form's result is passed back so the caller can tell a saved edit
					// from a cancelled one.
					return rolesEditForm.ShowDialog();
				}
			}
			catch(Exception exception)
			{
				using (FormException formException = new FormException(exception))
				{
					formException.ShowDialog();
				}
			}
            return DialogResult.Cancel;
		}
		/// <summary>
		/// Método que añade un nuevo registro al grid de resultados, editando un nuevo objeto.
		/// </summary>
		protected override System.Windows.Forms.DialogResult newRecord()
		{
			using (RolesEditForm rolesEditForm = new RolesEditForm())
			{
				return rolesEditForm.ShowDialog();
			}
		}
		/// <summary>
		/// Método que le asigna un valor a la variable idInitialScreen.
		/// </summary>
		protected override void setInitialScreenId()
		{}
		/// <summary>
		/// Método que retorna el número máximo de registros del grid de búsqueda.
		/// </summary>
		/// <returns>El número máximo de registros del grid de búsqueda.</returns>
		protected override int getMaxRecords()
		{
			// The search grid shows at most 50 records.
			return 50;
		}
		#endregion
	}
}

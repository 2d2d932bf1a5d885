using System;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.FormaDePago
{
	/// <summary>
	/// Formulario de busqueda de Formas de pago.
	/// </summary>
	public class FormaDePagoInitialForm : Zalvovex.WinForms.Util.InitialForm
	{
		private ICore coreFactory = CoreFactory.createCore();
		
		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public FormaDePagoInitialForm() : base("FormaDePago")
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor para cuando se usa desde dentro de orathor.
		/// Este constructor recibe como parámetro el <see cref="System.Windows.Forms.Form"/>
		/// padre o llamador.
		/// </summary>
		/// <param name="formParent">El <see cref="System.Windows.Forms.Form"/> padre.</param>
		public FormaDePagoInitialForm(Form formParent) : base("FormaDePago",formParent)
		{
			InitializeComponent();
		}
		
		private void InitializeComponent()
		{
			this.searchTextBox = new System.Windows.Forms.TextBox();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.searchTextBox);
			this.topPanel.Size = new System.Drawing.Size(727, 56);
			this.topPanel.Controls.SetChildIndex(this.searchTextBox, 0);
			this.topPanel.Controls.SetChildIndex(this.btnSearch, 0);
			// 
			// middlePanel
			// 
			this.middlePanel.Location = new System.Drawing.Point(16, 56);
			this.middlePanel.Size = new System.Drawing.Size(727, 290);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Location = new System.Drawing.Point(16, 346);
			this.bottomPanel.Size = new System.Drawing.Size(727, 56);
			// 
			// rightPanel
			// 
			this.rightPanel.Location = new System.Drawing.Point(743, 0);
			this.rightPanel.Size = new System.Drawing.Size(16, 402);
			// 
			// leftPanel
			// 
			this.leftPanel.Size = new System.Drawing.Size(16, 402);
			// 
			// panelButtons
			// 
			this.panelButtons.Size = new System.Drawing.Size(727, 50);
			// 
			// searchListView
			// 
			this.searchListView.Size = new System.Drawing.Size(723, 226);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(616, 24);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Location = new System.Drawing.Point(32, 24);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.Size = new System.Drawing.Size(552, 20);
			this.searchTextBox.TabIndex = 2;
			// 
			// FormaDePagoInitialForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(759, 402);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "FormaDePagoInitialForm";
			this.Text = "Forma de pago";
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Busca las formas de pago cuyo código, descripción o tipo contienen el texto buscado, con los valores en el
		/// orden de getColumns.
		/// </summary>
		protected override string[][] search(int rows)
		{
			return coreFactory.getFormaDePagoByDesc(searchTextBox.Text, rows);
		}

		/// <summary>
		/// Obtiene las columnas que se mostraran en la lista de busqueda. 
		/// </summary>
		/// <returns>Columnas, En las filas las columnas a mostrar [nombre,ancho].</returns>
		protected override string[][] getColumns()
		{
			// One row per column as [name, width]; the width is kept as a string, so each second
			// value must stay numeric text.
			string[][] columns = new string[10][];
			
			columns[0] = new string[2]{ "Codigo" , "100" };
			columns[1] = new string[2]{ "Descripción" , "100" };
            columns[2] = new string[2] { "Numero de vencimientos", "150"};
            columns[3] = new string[2] { "Dias Primer Vto", "130"};
            columns[4] = new string[2] { "Dias Entre Vtos", "130"};
            columns[5] = new string[2] { "% Rec.Apla", "100"};
            columns[6] = new string[2] { "% Dto. P.P.", "100"};
            columns[7] = new string[2] { "% Gtos. Financieros", "100"};
            columns[8] = new string[2] { "Tipo", "100"};
            columns[9] = new string[2] { "Recibos Iguales", "120" };
			
			return columns;
		}

		/// <summary>
		/// Elimina el registro seleccionado.
		/// </summary>
		/// <returns>Resultado de la eliminación [<see cref="DialogResult.OK"/> --> Se ha eliminado el registro,
		/// <see cref="DialogResult.Cancel"/> --> No se ha eliminado el registro].
		/// </returns>
		protected override DialogResult deleteRecord()
		{
			VelvoRia.Core.Comunes.FormaDePago forma_pago = coreFactory.readFormaDePago(getSelected()[0]);

            DialogResult dialogResult = ZalvovexMessageBox.Show("¿Desea eliminar el item seleccionado?", "Confirmación", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);

			// Any answer other than No goes on to the delete, since only No is checked.
			if (dialogResult == DialogResult.No)
			{
				return DialogResult.Cancel;
			}

			try
			{
				// Only a Yes answer reaches the delete; the code is the only key passed, so the
				// rest of the selected record is not needed here.
				coreFactory.deleteFormaDePago(forma_pago.Codigo);
			}
			catch (Exception exc)
			{
				// On failure the error form is shown and Cancel is returned, so the caller treats
				// the record as not deleted and the success message is skipped.
				using (FormException formExcepcion = new FormException(exc))
				{
					formExcepcion.ShowDialog();
				}

				return DialogResult.Cancel;
			}

			ZalvovexMessageBox.Show("El item fue borrado con éxito!");

			return DialogResult.OK;
		}

		/// <summary>
		/// Actualiza el registro seleccionado.
		/// </summary>
		/// <returns>Resultado al llamar al formulario de Edición de la forma de pago [<see cref="DialogResult.OK"/> --> Se ha actualizado el registro,
		/// <see cref="DialogResult.Cancel"/> --> No se ha actualizado el registro].
		/// </returns>
		protected override DialogResult updateRecord()
		{
			try
			{
				VelvoRia.Core.Comunes.FormaDePago forma_pago = coreFactory.readFormaDePago(getSelected()[0]);

				// The edit form gets the selected object, so it opens in edit mode; newRecord uses
				// the parameterless constructor for creation.
				using (FormaDePagoEditForm form = new FormaDePagoEditForm( forma_pago ))
				{
					// Returning inside the using still disposes the form, and the caller receives
					// the edit form's own result, OK or Cancel.
					return form.ShowDialog();
				}
			}
			catch (Exception exc)
			{
				// Errors from reading the term or from the edit form are shown and end in Cancel, so
				// nothing is treated as updated.
				using (FormException formExcepcion = new FormException(exc))
				{
					formExcepcion.ShowDialog();
				}
			}

			return DialogResult.Cancel;
		}

		/// <summary>
		/// Añade un registro nuevo.
		/// </summary>
		/// <returns>Resultado al llamar al formulario de Creación de la forma de pago [<see cref="DialogResult.OK"/> --> Se ha añadido el registro,
		/// <see cref="DialogResult.Cancel"/> --> No se ha añadido el registro].
		/// </returns>
		protected override DialogResult newRecord()
		{
			using (FormaDePagoEditForm form = new FormaDePagoEditForm())
			{
				return form.ShowDialog();
			}
		}

		/// <summary>
		/// Establece el titulo del formulario personalizado, poniendo el ScreenId
		/// </summary>
		protected override void setInitialScreenId()
		{
			ScreenId screenId = new ScreenId("02", "0200131");

			// The screen identifier is appended to the title set in InitializeComponent, not
			// replacing it.
			Text += screenId;
		}
	}
}

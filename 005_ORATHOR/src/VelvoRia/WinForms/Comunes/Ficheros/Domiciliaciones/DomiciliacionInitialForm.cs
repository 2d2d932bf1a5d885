/*
 * Supplies the record-specific parts of a search-and-maintain screen for Domiciliacion records,
 * whose base class InitialForm receives the key "Domicili". The screen adds a search text box. Its
 * text drives searchObj, and getColumns describes how the results are laid out. The delete, update
 * and new actions open a confirmation dialog or an edit form and report the outcome as a
 * DialogResult. Any exception from the core layer is shown in a FormException dialog rather than
 * passed on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Interfaces = Zalvovex.Interfaces;

namespace VelvoRia.WinForms.Comunes.Ficheros.Domiciliaciones
{
    public class DomiciliacionInitialForm : InitialForm
    {
		/// <summary>
		/// Core instance created when the form is constructed; deleteRecord calls it directly,
		/// while searchObj goes through getCoreFactory().
		/// </summary>
		private VelvoRia.Core.ICore coreFactory = VelvoRia.Core.CoreFactory.createCore();
        
		public DomiciliacionInitialForm() : base("Domicili")
        {
            InitializeComponent();
        }

        public DomiciliacionInitialForm(Form formParent) : base("Domicili", formParent)
        {
            InitializeComponent();
        }

		private void InitializeComponent()
		{
			this.searchTextBox = new System.Windows.Forms.TextBox();
			this.topPanel.SuspendLayout();
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(616, 24);
			this.btnSearch.Name = "btnSearch";
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.searchTextBox);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(720, 56);
			this.topPanel.Controls.SetChildIndex(this.searchTextBox, 0);
			this.topPanel.Controls.SetChildIndex(this.btnSearch, 0);
			// 
			// middlePanel
			// 
			this.middlePanel.Location = new System.Drawing.Point(16, 56);
			this.middlePanel.Name = "middlePanel";
			this.middlePanel.Size = new System.Drawing.Size(720, 230);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Location = new System.Drawing.Point(32, 24);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.Size = new System.Drawing.Size(552, 20);
			this.searchTextBox.TabIndex = 2;
			this.searchTextBox.Text = "";
			// 
			// DomiciliacionInitialForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 342);
			this.Name = "DomiciliacionInitialForm";
			this.topPanel.ResumeLayout(false);
		}

        /// <summary>
        /// An empty search box leaves desc as "", so the core lookup still runs with an empty
        /// description, limited to rows results. If the lookup throws, the error dialog is shown
        /// and null is returned instead of a container.
        /// </summary>
        protected override BusinessObjectContainer searchObj(int rows)
        {
            string desc = "";
            if (searchTextBox.Text != null && searchTextBox.Text.Length > 0)
            {
                desc = searchTextBox.Text;
            }
            DomiciliacionContainer container = null;

            try
            {
                container = getCoreFactory().readDomiciliacionesByDesc(desc, rows);
            }
            catch (Exception e)
            {
				FormException formException = new FormException(e);
				formException.ShowDialog();
			}

            return container;
        }

        /// <summary>
        /// Each entry is {header, width, optional alignment}; the entries for Esp.Blan.Doc. and
        /// Sufijo omit alignment. Esp.Blan.Doc. and Archivo de control get width "0". The array
        /// size of 10 must match the number of entries filled in.
        /// </summary>
        protected override string[][] getColumns()
        {
            string[][] columns = new string[10][];
             
			string[] cols = new string[] {"Código","100","RIGHT"};
			columns[0] = cols;

			cols = new string[] {"Denominación","100","RIGHT"};
			columns[1] = cols;

			cols = new string[] {"Banco","100","RIGHT"};
			columns[2] = cols;

			cols = new string[] {"Línea","150","RIGHT"};
			columns[3] = cols;

			cols = new string[] {"Esp.Blan.Doc.","0"};
			columns[4] = cols;

			cols = new string[] {"Pagare/Talon Banco","150","RIGHT"};
			columns[5] = cols;

			cols = new string[] {"Carta Pagare","100","RIGHT"};
			columns[6] = cols;

			cols = new string[] {"Carta Talon","100","RIGHT"};
			columns[7] = cols;

			cols = new string[] {"Sufijo","80"};
			columns[8] = cols;

			cols = new string[] {"Archivo de control","0"};
			columns[9] = cols;

            return columns;
        }

        /// <summary>
        /// Answering No returns Cancel without touching data. A successful delete by Codigo returns
        /// OK after a notice, and a failed one returns Abort after the error dialog.
        /// </summary>
        protected override DialogResult deleteRecord()
        {
            Domiciliacion selectedObject = (Domiciliacion)getSelectedObject();
            DialogResult result = Interfaces.Util.ZalvovexMessageBox.Show(
                "¿Desea eliminar el item seleccionado?",
                "Confirmación",
                Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo,
                Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
            if (result == DialogResult.No)
            {
                return DialogResult.Cancel;
            }
            
            try
            {
                coreFactory.deleteDomiciliacion(selectedObject.Codigo);
                Interfaces.Util.ZalvovexMessageBox.Show("El item fue borrado con éxito!");
                return DialogResult.OK;
            }
            catch (Exception e)
            {
				using (FormException formException = new FormException(e))
                	formException.ShowDialog();
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// Returns whatever the edit form's dialog returns; Cancel is returned only when an
        /// exception was caught.
        /// </summary>
        protected override DialogResult updateRecord()
        {
            try
            {
                Domiciliacion domiciliacion = (Domiciliacion) getSelectedObject();
                using (DomiciliacionEditForm domiciliacionEditForm = new DomiciliacionEditForm(domiciliacion))
                {
                    return domiciliacionEditForm.ShowDialog();
                }
            }
            catch (Exception e)
            {
				using (FormException formException = new FormException(e))
					formException.ShowDialog();
            }
            return DialogResult.Cancel;
        }

        protected override DialogResult newRecord()
        {
            using (DomiciliacionEditForm domiciliacionEditForm = new DomiciliacionEditForm())
            {
                return domiciliacionEditForm.ShowDialog();
            }
        }

        protected override void setInitialScreenId()
        {
            ScreenId frmScreenId = new ScreenId("02", "0200092");
            // Appends the ScreenId's string form to the existing title.
            this.Text = this.Text+frmScreenId;
        }


    }
}

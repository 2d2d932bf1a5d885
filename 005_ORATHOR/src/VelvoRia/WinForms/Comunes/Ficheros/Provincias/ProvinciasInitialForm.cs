/*
 * List screen for provincias, built on InitialForm through overrides for search, columns, new,
 * edit and delete. A search sends the search box text and a row count to the core and gets rows of
 * strings back. Edit and delete take the first value of the selected row and parse it as the
 * numeric code. New and edit open ProvinciasEditForm modally and return its DialogResult.
 */
using System;
using System.Windows.Forms;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.Provincias
{
    public partial class ProvinciasInitialForm : Zalvovex.WinForms.Util.InitialForm
    {
        #region Constructor

        /// <summary>
        /// One core instance serves reading, searching and deleting for this form.
        /// </summary>
        private ICore coreFactory = CoreFactory.createCore();

        public ProvinciasInitialForm()
            : base("Provincia")
        {
            InitializeComponent();
        }

        public ProvinciasInitialForm(Form formParent)
            : base("Provincia", formParent)
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Métodos del Búscar

        protected override string[][] search(int rows)
        {
            string vigentes = "";
            string[][] result = null;
            // With an empty box, an empty string is sent to getProvinciaByDesc.
            if (this.searchTextBox.Text != null && this.searchTextBox.Text.Length > 0)
            {
                vigentes = this.searchTextBox.Text;
            }

            try
            {
                result = this.getCoreFactory().getProvinciaByDesc(vigentes, rows);
            }
            catch (Exception e)
            {
                // After an error the method returns null.
                Zalvovex.WinForms.Util.FormException ex = new Zalvovex.WinForms.Util.FormException(e);
                ex.ShowDialog();
            }

            return result;
        }

        protected override string[][] getColumns()
        {
            // Each column is a {header, width} pair, with the width as text, e.g. {"Código",
            // "80"}; five columns in all.
            string[][] columns = new string[5][];

            columns[0] = new string[2];
            columns[0][0] = "Código";
            columns[0][1] = "80";
            
            columns[1] = new string[2];
            columns[1][0] = "Denominación";
            columns[1][1] = "250";

            columns[2] = new string[2];
            columns[2][0] = "Zona Tributaria";
            columns[2][1] = "100"; 
            
            columns[3] = new string[2];
            columns[3][0] = "Provincia";
            columns[3][1] = "80";

            columns[4] = new string[2];
            columns[4][0] = "País";
            columns[4][1] = "80";


            return columns;
        }

        protected override DialogResult deleteRecord()
        {
            DialogResult dialogResult;
            // Fetched before the prompt; selected[0] is parsed as Int64 below, so a non-numeric
            // value throws and lands in the catch.
            string[] selected = this.getSelected();
            dialogResult = ZalvovexMessageBox.Show("¿Desea eliminar el item seleccionado?",
                               "Confirmación", ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                       ZalvovexMessageBox.ZalvovexIcon.Question);
            // Only No returns Cancel; Yes goes on to delete.
            if (dialogResult == DialogResult.No)
            {
                return DialogResult.Cancel;
            }

            try
            {
                this.coreFactory.deleteProvincia(System.Convert.ToInt64(selected[0]));
                ZalvovexMessageBox.Show("El item fue borrado con éxito!");
            }
            catch (Exception ex)
            {
                using (Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
            // OK is returned even when the delete failed and its error was shown.
            return DialogResult.OK;
        }

        protected override DialogResult updateRecord()
        {
            try
            {
                string[] selected = getSelected();
                // The record is read again from the core by its code rather than built from the
                // list row.
                Provincia provincia = coreFactory.readProvincia(Convert.ToInt64(selected[0]));
                using (ProvinciasEditForm form = new ProvinciasEditForm(provincia))
                {
                    return form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                using (Zalvovex.WinForms.Util.FormException form = new Zalvovex.WinForms.Util.FormException(ex))
                {
                    form.ShowDialog();
                }
            }
            // Reached only after an error was shown.
            return DialogResult.Cancel;
        }

        protected override DialogResult newRecord()
        {
            // This constructor takes the new code from the core's sequence.
            using (ProvinciasEditForm provinciasEditForm = new ProvinciasEditForm())
            {
                return provinciasEditForm.ShowDialog();
            }
        }

        protected override void setInitialScreenId()
        {
            // Uses id "0200096", while the edit form uses "0200123".
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("02", "0200096");
            this.Text = this.Text + screenId;
        }

        private void ProvinciasInitialForm_Load(object sender, EventArgs e)
        {

        }
        #endregion Métodos del Búscar
    }

}

/*
 * Shows a read-only, filterable grid of item families for the user to pick from. The only
 * constructor sets the title, runs Regionalizar.recorrerControles and calls inicializarGrid. That
 * method loads the families through readFamiliaArticulos with an empty filter and binds them to
 * the grid manager. It then declares the code and name columns on the FamiliaArticulos band, and
 * starts and expands the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos.Ficheros;

namespace Zalvovex.WinForms.Util
{
    public class FamiliaArticuloSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>Places of the columns shown (getSelectedRow): family, name.</summary>
        public enum enumDatosFamiliaArticulos { cod_familia, descripcion }

        private System.ComponentModel.IContainer components;

        #region Inicialización y reestructuración

        public FamiliaArticuloSearchBoundForm()
        {
            this.Text = "Búsqueda de Familia de Artículo";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            // The empty string and -1 are passed as they stand; no constructor argument narrows
            // this load.
            BusinessContainer<FamiliaArticulos> bcFamiliaArticulos = this.getCore().readFamiliaArticulos(string.Empty, -1);
            objZalvovexUltraGridManager.SetSource(bcFamiliaArticulos);

            // Columns are added code first, then name, matching enumDatosFamiliaArticulos. Each
            // block overwrites only the name, caption and widths of this shared description.
            ZalvovexUltraGridManager.StructColumnInfo sc = new ZalvovexUltraGridManager.StructColumnInfo();

            sc.BandName = "FamiliaArticulos";
            sc.ColHAlignment = ColHAlignment.Left;
            sc.AllowFiltering = true;
            sc.AllowGrouping = false;
            sc.ReadOnly = true;

            sc.ColumnName = "CodFamilia";
            sc.ColumnCaption = "Código Familia";
            sc.MinWidth = 90; sc.Width = 100; sc.MaxWidth = 250;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            sc.ColumnName = "Descripcion";
            sc.ColumnCaption = "Nombre";
            sc.MinWidth = 90; sc.Width = 100; sc.MaxWidth = 250;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            // Start is called only after the source, both columns and the core access are set on
            // the manager.
            objZalvovexUltraGridManager.CoreAccess = this.getCore();

            objZalvovexUltraGridManager.Start();

            objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }
        #endregion

        #region Finalizar
        protected override void Dispose(bool disposing)
        {
            // components is assigned only in InitializeComponent; while it is null, only the base
            // class dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FamiliaArticuloSearchBoundForm";
        }
        #endregion
    }
}

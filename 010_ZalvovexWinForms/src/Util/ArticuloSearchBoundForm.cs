/*
 * Shows a read-only, filterable grid of items for one company so the user can pick a row. Each
 * constructor sets the title, stores the company code and, in the three-argument one, the
 * active-only flag. It then runs Regionalizar.recorrerControles on the form and calls
 * inicializarGrid. That method loads the items from the core, binds them to the grid manager,
 * declares four visible columns on the Articulo band and starts the grid. The fields must be set
 * before inicializarGrid runs, because the load reads them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos.Ficheros;

namespace Zalvovex.WinForms.Util
{
    public class ArticuloSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>Places of the columns shown (getSelectedRow): item, family, subfamily, name.</summary>
        public enum enumDatosArticulos { cod_articulo, cod_familia, cod_subfamilia, descripcion }

        /// <summary>
        /// Items loaded by inicializarGrid and handed to the grid manager as its source; reassigned
        /// on each call.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<Articulo> bcArticulo;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Company code passed to both core loaders; stays empty with the parameterless
        /// constructor.
        /// </summary>
        string sEmpresa = string.Empty;
        /// <summary>
        /// Chooses the loader in inicializarGrid: true goes through readArticulos, false through
        /// readArticulosByFilter.
        /// </summary>
        bool bActivo = false;

        #region Inicialización y reestructuración

        public ArticuloSearchBoundForm()
        {
            this.Text = "Búsqueda de Articulo";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        public ArticuloSearchBoundForm(string empresa)
        {
            this.Text = "Búsqueda de Articulo [Empresa " + empresa + "]";
            this.sEmpresa = empresa;
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        public ArticuloSearchBoundForm(string empresa, bool activos)
        {
            this.Text = "Búsqueda de Articulo [Empresa " + empresa + "]";
            this.sEmpresa = empresa;
            this.bActivo = activos;
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            // Example: new ArticuloSearchBoundForm("01", true) loads readArticulos("01", true,
            // -1); passing false, or using either shorter constructor, loads readArticulosByFilter
            // with the company code and an empty filter.
            if (bActivo)
                bcArticulo = this.getCore().readArticulos(this.sEmpresa, bActivo, -1);
            else
                bcArticulo = this.getCore().readArticulosByFilter(this.sEmpresa, string.Empty);
            objZalvovexUltraGridManager.SetSource(this.bcArticulo);

            // A single column description is reused. The settings shared by all columns are set
            // once below, and each block then overwrites only the name, caption and widths before
            // adding the column. The order of the adds matches enumDatosArticulos.
            ZalvovexUltraGridManager.StructColumnInfo sc = new ZalvovexUltraGridManager.StructColumnInfo();

            sc.BandName = "Articulo";
            sc.ColHAlignment = ColHAlignment.Left;
            sc.AllowFiltering = true;
            sc.AllowGrouping = false;
            sc.ReadOnly = true;

            sc.ColumnName = "CodArticulo";
            sc.ColumnCaption = "Código de Articulo";
            sc.MinWidth = 90; sc.Width = 100; sc.MaxWidth = 250;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            sc.ColumnName = "CodFamilia";
            sc.ColumnCaption = "Familia";
            sc.MinWidth = 50; sc.Width = 80; sc.MaxWidth = 150;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            sc.ColumnName = "CodSubFamilia";
            sc.ColumnCaption = "SubFamilia";
            sc.MinWidth = 50; sc.Width = 80; sc.MaxWidth = 150;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            sc.ColumnName = "Descripcion";
            sc.ColumnCaption = "Nombre";
            sc.MinWidth = 90; sc.Width = 250; sc.MaxWidth = 300;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            // Start is called only after the source, every column and the core access have been
            // given to the manager, and the rows are expanded after that.
            objZalvovexUltraGridManager.CoreAccess = this.getCore();

            objZalvovexUltraGridManager.Start();

            objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }
        #endregion

        #region Finalizar
        protected override void Dispose(bool disposing)
        {
            // components is assigned only in InitializeComponent; while it is null, the call goes
            // straight to the base dispose.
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
            this.Text = "ArticuloSearchBoundForm";
        }
        #endregion
    }
}

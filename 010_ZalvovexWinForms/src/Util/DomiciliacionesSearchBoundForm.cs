/*
 * Shows a read-only lookup grid of bank direct-debit records (Domiciliacion) on top of
 * SearchBoundBaseForm. Each constructor sets the caption, passes the form through
 * Regionalizar.recorrerControles and then fills the grid, so the data are read once, at
 * construction. With an empty company code the core is queried with no company; a code passed to
 * the second constructor becomes the first query argument. The inherited grid manager gets the
 * data source first, then five column definitions, then the core, and is started last, after which
 * all rows are expanded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    public class DomiciliacionesSearchBoundForm : SearchBoundBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Company filter. It stays empty when the parameterless constructor is used, and
        /// inicializarGrid then queries with no company.
        /// </summary>
        private string sCodEmpresa = string.Empty;

        public DomiciliacionesSearchBoundForm()
        {
            this.Text = "Búsqueda de Domiciliaciones";
            Regionalizar.recorrerControles(this);
            inicializarGrid();

        }

        public DomiciliacionesSearchBoundForm(string sCodEmpresa)
        {
            // This must be set before inicializarGrid runs, because that method reads it to choose
            // the query; a null value would make its Equals check throw.
            this.sCodEmpresa = sCodEmpresa;
            this.Text = "Búsqueda de Domiciliaciones Bancarias [Empresa: " + sCodEmpresa + "]";
            Regionalizar.recorrerControles(this);
            inicializarGrid();

        }

        protected override void inicializarGrid()
        {
            BusinessContainer<Domiciliacion> c = null;
            // Both branches pass an empty second argument and -1; only the first argument differs,
            // e.g. code "01" gives readDomiciliaciones("01", "", -1).
            if (this.sCodEmpresa.Equals(string.Empty))
            {
                c = getCore().readDomiciliaciones("", "", -1);
            }
            else
            {
                c = getCore().readDomiciliaciones(this.sCodEmpresa, "", -1);
            }
            
            this.objZalvovexUltraGridManager.SetSource(c);

            // One column-info value is reused: band, alignment, filtering and grouping are set
            // once, and each block below overwrites name, caption and the three widths before
            // registering a column, so a new column must set every per-column field or it keeps
            // the previous column's values.
            ZalvovexUltraGridManager.StructColumnInfo ColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            ColumnInfo.BandName = "Domiciliacion";
            ColumnInfo.ColHAlignment = ColHAlignment.Left;
            ColumnInfo.AllowFiltering = true;
            ColumnInfo.AllowGrouping = false;
            ColumnInfo.ReadOnly = true;

            ColumnInfo.ColumnName = "Codigo";
            ColumnInfo.ColumnCaption = "Código";
            ColumnInfo.MinWidth = 90;
            ColumnInfo.Width = 100;
            ColumnInfo.MaxWidth = 250;
            ColumnInfo.ReadOnly = true;
            this.objZalvovexUltraGridManager.AddVisibleColumn(ColumnInfo);

            ColumnInfo.ColumnName = "Denominacion";
            ColumnInfo.ColumnCaption = "Nombre";
            ColumnInfo.MinWidth = 90;
            ColumnInfo.Width = 200;
            ColumnInfo.MaxWidth = 300;
            ColumnInfo.ReadOnly = true;
            this.objZalvovexUltraGridManager.AddVisibleColumn(ColumnInfo);

            ColumnInfo.ColumnName = "Cuenta";
            ColumnInfo.ColumnCaption = "Cta. Bancaria";
            ColumnInfo.MinWidth = 90;
            ColumnInfo.Width = 130;
            ColumnInfo.MaxWidth = 200;
            ColumnInfo.ReadOnly = true;
            this.objZalvovexUltraGridManager.AddVisibleColumn(ColumnInfo);

            ColumnInfo.ColumnName = "Banco";
            ColumnInfo.ColumnCaption = "Descripción";
            ColumnInfo.MinWidth = 90;
            ColumnInfo.Width = 200;
            ColumnInfo.MaxWidth = 300;
            ColumnInfo.ReadOnly = true;
            this.objZalvovexUltraGridManager.AddVisibleColumn(ColumnInfo);

            ColumnInfo.ColumnName = "CuentaCon";
            ColumnInfo.ColumnCaption = "Cta. Contable";
            ColumnInfo.MinWidth = 90;
            ColumnInfo.Width = 130;
            ColumnInfo.MaxWidth = 200;
            ColumnInfo.ReadOnly = true;
            this.objZalvovexUltraGridManager.AddVisibleColumn(ColumnInfo);

            this.objZalvovexUltraGridManager.CoreAccess = getCore();
            this.objZalvovexUltraGridManager.Start();
            this.objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Neither constructor calls InitializeComponent, so components stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "DomiciliacionesSearchBoundForm";
        }

        #endregion
    }
}

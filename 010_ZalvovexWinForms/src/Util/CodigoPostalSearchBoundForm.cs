/*
 * Shows a read-only, filterable grid of postal codes with town and province so the user can pick
 * one. Both constructors set the title, run Regionalizar.recorrerControles and call
 * inicializarGrid. The one taking a code first calls InitializeComponent and stores the code,
 * which inicializarGrid passes to readCodigoPostal as the filter. The loaded container is bound to
 * the grid manager, three columns are declared on the CodigoPostal band, and the grid is started
 * and expanded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    public class CodigoPostalSearchBoundForm : SearchBoundBaseForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Filter passed to readCodigoPostal; left empty by the parameterless constructor.
        /// </summary>
        private string codpost = string.Empty;

        #region Inicialización y reestructuración

        public CodigoPostalSearchBoundForm()
        {
            this.Text = "Búsqueda de Códigos Postales";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        public CodigoPostalSearchBoundForm(string codpostal)
            : base()
        {
            // Runs before Text is set, so the search title assigned below replaces the one
            // InitializeComponent gives.
            InitializeComponent();
            this.codpost = codpostal;
            this.Text = "Búsqueda de Códigos Postales";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            BusinessContainer<CodigoPostal> bcCodPost = null;
            // Both branches pass a value equal to codpost. A null codpostal would make Equals
            // throw a NullReferenceException here.
            if (codpost.Equals(string.Empty))
                bcCodPost = this.getCore().readCodigoPostal(string.Empty, -1);
            else
                bcCodPost = this.getCore().readCodigoPostal(codpost, -1);
            objZalvovexUltraGridManager.SetSource(bcCodPost);

            // The settings shared by all columns are set once. Each block then overwrites only the
            // name, caption and widths before adding its column.
            ZalvovexUltraGridManager.StructColumnInfo sc = new ZalvovexUltraGridManager.StructColumnInfo();

            sc.BandName = "CodigoPostal";
            sc.ColHAlignment = ColHAlignment.Left;
            sc.AllowFiltering = true;
            sc.AllowGrouping = false;
            sc.ReadOnly = true;

            sc.ColumnName = "CodPos";
            sc.ColumnCaption = "Código Postal";
            sc.MinWidth = 90; sc.Width = 100; sc.MaxWidth = 250;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            sc.ColumnName = "Poblacion";
            sc.ColumnCaption = "Población";
            sc.MinWidth = 90; sc.Width = 200; sc.MaxWidth = 300;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            sc.ColumnName = "Region";
            sc.ColumnCaption = "Provincia";
            sc.MinWidth = 90; sc.Width = 200; sc.MaxWidth = 300;
            sc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(sc);

            objZalvovexUltraGridManager.CoreAccess = this.getCore();

            objZalvovexUltraGridManager.Start();

            objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }
        #endregion

        #region Finalizar
        protected override void Dispose(bool disposing)
        {
            // Only the constructor taking a code calls InitializeComponent, so with the
            // parameterless one components stays null and is skipped.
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
            this.Text = "CodigoPostalSearchBoundForm";
        }
        #endregion
    }
}

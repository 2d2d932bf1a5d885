/*
 * Shows a read-only lookup grid of payment methods (FormaDePago) on top of SearchBoundBaseForm.
 * The constructor sets the caption, localises the controls and fills the grid once. The grid
 * manager receives the data source, three column definitions and the core, in that order, and is
 * then started with all rows expanded.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    public class FormaDePagoSearchBoundForm : SearchBoundBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        public FormaDePagoSearchBoundForm()
        {
            this.Text = "Búsqueda de Formas de Pago";
            Regionalizar.recorrerControles(this);
            inicializarGrid();

        }

        protected override void inicializarGrid()
        {
            // The same empty string and -1 are passed on every call, so the grid shows whatever
            // this call returns; users narrow the list with the column filters enabled below.
            BusinessContainer<FormaDePago> c = getCore().readFormaDePago("", -1);
            
            this.objZalvovexUltraGridManager.SetSource(c);

            ZalvovexUltraGridManager.StructColumnInfo ColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            ColumnInfo.BandName = "FormaDePago";
            ColumnInfo.ColHAlignment = ColHAlignment.Left;
            ColumnInfo.AllowFiltering = true;
            ColumnInfo.AllowGrouping = false;
            // ReadOnly is set only here, not per column, so all three columns rely on this shared
            // value staying true while the blocks below overwrite the other fields.
            ColumnInfo.ReadOnly = true;

            ColumnInfo.ColumnName = "Codigo";
            ColumnInfo.ColumnCaption = "Código";
            ColumnInfo.MinWidth = 90;
            ColumnInfo.Width = 100;
            ColumnInfo.MaxWidth = 250;
            this.objZalvovexUltraGridManager.AddVisibleColumn(ColumnInfo);

            ColumnInfo.ColumnName = "Descripcion";
            ColumnInfo.ColumnCaption = "Descripción";
            ColumnInfo.MinWidth = 90;
            ColumnInfo.Width = 230;
            ColumnInfo.MaxWidth = 300;
            this.objZalvovexUltraGridManager.AddVisibleColumn(ColumnInfo);

            ColumnInfo.ColumnName = "DescripcionTipo";
            ColumnInfo.ColumnCaption = "Tipo";
            ColumnInfo.MinWidth = 90;
            ColumnInfo.Width = 60;
            ColumnInfo.MaxWidth = 190;
            this.objZalvovexUltraGridManager.AddVisibleColumn(ColumnInfo);

            // The core is assigned after the columns are added and before Start, the same order
            // used in the other search forms.
            this.objZalvovexUltraGridManager.CoreAccess = getCore();
            this.objZalvovexUltraGridManager.Start();
            this.objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The constructor does not call InitializeComponent, so components is null and only
            // the base disposal runs.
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
            this.Text = "FormaDePagoSearchBoundForm";
        }

        #endregion
    }
}

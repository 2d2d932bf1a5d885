/*
 * Bound-grid search form for inmovilizados that loads its data at construction rather than on a
 * search request. The constructor fetches records with an empty filter and a -1 count into
 * bcInmovilizados. inicializarGrid then binds that container to the grid manager, declares two
 * read-only columns, sets the manager options and starts the grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VelvoRia;
using VelvoRia.Core;
using VelvoRia.Core.Gestion;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using WelriTor;

using Zalvovex.WinForms.Util;
using VelvoRia.Core.Inmovilizados;

namespace Zalvovex.WinForms.Util
{
    public class InmovilizadoSearchForm : SearchBoundBaseForm
    {
        
        /// <summary>
        /// Replaced in the constructor by the container that readInmovilizado returns, so this
        /// initial instance is discarded.
        /// </summary>
        private BusinessContainer<Inmovilizado> bcInmovilizados = new BusinessContainer<Inmovilizado>();

        public InmovilizadoSearchForm()
        {      
                      
            this.Text = "Búsqueda de Inmovilizados";
            Regionalizar.recorrerControles(this);

            // This call must come before inicializarGrid, which binds whatever bcInmovilizados
            // holds; in the reverse order the grid would be bound to the initial container.
            bcInmovilizados = getCore().readInmovilizado("", -1);
            inicializarGrid();            

            
        }


        protected override void inicializarGrid()
        {            
            //Carga informacion de recursos en el grid,
            objZalvovexUltraGridManager.SetSource(bcInmovilizados);

            // A single infoColumn is refilled for each column, so the band, alignment, filtering
            // and grouping values set here carry over to both Codigo and Descripcion.
            ZalvovexUltraGridManager.StructColumnInfo infoColumn = new ZalvovexUltraGridManager.StructColumnInfo();
            infoColumn.BandName = "Inmovilizado";   
            infoColumn.ColHAlignment = ColHAlignment.Left;
            infoColumn.AllowFiltering = true;
            infoColumn.AllowGrouping = false;
            infoColumn.ReadOnly = true;

            infoColumn.ColumnName = "Codigo";
            infoColumn.ColumnCaption = "Código";            
            infoColumn.MinWidth = 90;
            infoColumn.Width = 100;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);           

            infoColumn.ColumnName = "Descripcion";
            infoColumn.ColumnCaption = "Descripción";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 200;
            infoColumn.MaxWidth = 300;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);            

            // These options and CoreAccess are applied after both columns are added and before
            // Start, which is the last call.
            objZalvovexUltraGridManager.AvoidEditingKeys = true;
            objZalvovexUltraGridManager.Autosave = false;
            objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
            objZalvovexUltraGridManager.CoreAccess = this.getCore();
            objZalvovexUltraGridManager.Start();            
        }        

        #region Inicialización del Componente
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.Text = "FormBusquedaProveedores";
        }
        #endregion
    }
}

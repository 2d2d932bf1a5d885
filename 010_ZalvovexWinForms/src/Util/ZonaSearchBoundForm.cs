using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Infragistics.Win.UltraWinGrid;

using System.Windows.Forms;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Clase que representa el formulario que se mostrará como genérico del sistema para la 
    /// búsquedas de zonas.
    /// </summary>
    public class ZonaSearchBoundForm : SearchBoundBaseForm
    {
        #region Region Constructores de la clase
        /// <summary>
        /// Constructor por defecto de la clase
        /// </summary>
        public ZonaSearchBoundForm()
        {
            // The title is set before regionalising so the translation pass sees the final caption
            // text.
            this.Text = "Búsqueda de Zona";
            Regionalizar.recorrerControles(this); // Regionalizamos el formulario
            // The grid is built in the constructor, so the zone read happens as soon as the form
            // is created.
            inicializarGrid();
        }       
        #endregion

        protected override void inicializarGrid()
        {
            // An empty filter with -1 is passed to read the zones for the grid.
            BusinessContainer<Zona> data = this.getCore().readZona("", -1);
            objZalvovexUltraGridManager.SetSource(data);

            // One struct is reused for every column; fields not reset carry over from the previous
            // column.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo(); // Info de cada columna
            // The band name must match the band the bound container exposes.
            columnaInfo.BandName = "Zona"; // Nombre de la banda o tabla                    
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;
            // Primera columna, código
            columnaInfo.ColumnName = "Codigo";
            columnaInfo.ColumnCaption = "Código de Zona";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 100;
            columnaInfo.MaxWidth = 250;
            columnaInfo.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);
            // Segunda columna, descripción
            columnaInfo.ColumnName = "Denominacion";
            columnaInfo.ColumnCaption = "Denominación";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 100;
            columnaInfo.MaxWidth = 250;
            columnaInfo.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            // La capa de acceso a los datos será la misma que la de la del formulario
            objZalvovexUltraGridManager.CoreAccess = this.getCore();
            // Start runs after the columns and CoreAccess are set, so it sees the full
            // configuration.
            objZalvovexUltraGridManager.Start();

            // Al principio el grid aparecerá expandido siempre, todas las bandas (filas agrupadas)
            objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }

        #region Region Código del Diseñador
        /// <summary>
        /// Contenedor de componentes del formulario
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libera los recursos utilizados
        /// </summary>
        /// <param name="disposing">true si se deben liberar los recursos administrados</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializa los componentes del formulario
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ZonaSearchBoundForm";
        }
        #endregion
    }
}

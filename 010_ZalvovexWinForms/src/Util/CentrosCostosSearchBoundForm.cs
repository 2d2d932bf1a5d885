using VelvoRia.Core;
using VelvoRia.Core.Gestion;

using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Clase que representa el formulario genérico (no sé si habrá que hacer uno para crear) para la búsqueda
    /// de los Centros de Costos del sistema
    /// </summary>
    public class CentrosCostosSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Starts as an empty container and is replaced by the read in each constructor before the
        /// grid is built.
        /// </summary>
        BusinessContainer<CentroCostos> bcCCostos = new BusinessContainer<CentroCostos>();

        #region Region Constructores de la clase
        /// <summary>
        /// Constructor por defecto de la clase
        /// </summary>
        public CentrosCostosSearchBoundForm()
        {
            this.Text = "Búsqueda de Centros de Costos";
            Regionalizar.recorrerControles(this); // Regionalizamos el formulario
            // The data must be loaded before inicializarGrid, which binds whatever bcCCostos holds
            // at that moment.
            bcCCostos = getCore().readCentroCostos("", -1);
            inicializarGrid();
        }

        /// <summary>
        /// Loads only the cost centres returned for the given user, instead of the full list.
        /// </summary>
        public CentrosCostosSearchBoundForm(string usuario)
        {
            this.Text = "Búsqueda de Centros de Costos";
            Regionalizar.recorrerControles(this); // Regionalizamos el formulario
            // Same order as the default constructor: read first, then build the grid over the
            // result.
            bcCCostos = getCore().readCentroCostosByUser(usuario);
            inicializarGrid();
        }
        #endregion

        protected override void inicializarGrid()
        {            
            // Binds the container loaded by the constructor; no read happens here.
            objZalvovexUltraGridManager.SetSource(bcCCostos);

            // One struct is reused for every column; fields not reset carry over from the previous
            // column.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo(); // Info de cada columna
            // The band name must match the band the bound container exposes.
            columnaInfo.BandName = "CentroCostos"; // Nombre de la banda o tabla                    
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;
            // Primera columna, código
            columnaInfo.ColumnName = "CodPrimerNivel";
            columnaInfo.ColumnCaption = "Código";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 80;
            columnaInfo.MaxWidth = 150;
            columnaInfo.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);
            // Segunda columna, descripción
            columnaInfo.ColumnName = "DescPrimerNivel";
            columnaInfo.ColumnCaption = "Descripción";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 300;
            columnaInfo.MaxWidth = 350;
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
            this.Text = "CentrosCostosSearchBoundForm";
        }
        #endregion
    }
}

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Infragistics.Win.UltraWinGrid;

using System.Windows.Forms;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Clase que representa el formulario que se mostrará como genérico del sistema para la 
    /// búsquedas de paises
    /// </summary>
    public class PaisSearchBoundForm : SearchBoundBaseForm
    {
        #region Region Constructores de la clase
        /// <summary>
        /// Constructor por defecto de la clase
        /// </summary>
        public PaisSearchBoundForm()
        {
            // The title is set before regionalising so the translation pass sees the final caption
            // text.
            this.Text = "Búsqueda de Paises";
            Regionalizar.recorrerControles(this); // Regionalizamos el formulario
            // The grid is built in the constructor, so the country read happens as soon as the
            // form is created.
            inicializarGrid();
        }
        #endregion

        #region Region Metodos Protegidos

        /// <summary>
        /// Inicializa el UltraGridManager de esta clase.<br/>
        /// Y el Grid en sí.<br/>
        /// El UltraGridManager es en sí mismo el Grid, y los métodos que lo generan.
        /// </summary>
        protected override void inicializarGrid()
        {
            // An empty filter with -1 is passed to read the countries; this form uses the core
            // field directly rather than getCore().
            BusinessContainer<Pais> data = core.readPaises("", -1);
            objZalvovexUltraGridManager.SetSource(data);

            // One struct is reused for every column; fields not reset carry over from the previous
            // column.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            // The band name must match the band the bound container exposes.
            columnaInfo.BandName = "Pais";
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;

            columnaInfo.ColumnName = "Codigo";
            columnaInfo.ColumnCaption = "Código";
            columnaInfo.MinWidth = 90;
            // MinWidth (90) is larger than Width (80), so the starting width depends on how the
            // grid resolves the conflict.
            columnaInfo.Width = 80;
            columnaInfo.MaxWidth = 150;
            columnaInfo.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);
            //
            columnaInfo.ColumnName = "Nombre";
            columnaInfo.ColumnCaption = "Nombre";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 300;
            columnaInfo.MaxWidth = 350;
            columnaInfo.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            objZalvovexUltraGridManager.CoreAccess = core;
            // Start runs after the columns and CoreAccess are set, so it sees the full
            // configuration.
            objZalvovexUltraGridManager.Start();

            objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }
        #endregion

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
            this.Text = "FormBusquedaPaises";
        }
        #endregion
    }
}

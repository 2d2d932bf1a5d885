using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Retenciones desde un UltraDropDown o UltraCombo
    /// </summary>
    public class RetencionSearchBoundForm : SearchBoundBaseForm
    {
        #region Region Constructores de la clase
        /// <summary>
        /// Constructor por defecto de la clase
        /// </summary>
        public RetencionSearchBoundForm()
        {
            // The title is set before regionalising so the translation pass sees the final caption
            // text.
            this.Text = "Búsqueda de Retenciones";
            // Regionalisation runs before the grid is built, so grid captions added later are not
            // touched by this pass.
            Regionalizar.recorrerControles(this); // Regionalizamos el formulario
            // The grid is built in the constructor, so the data read happens as soon as the form
            // is created, not when it is shown.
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
            // Obtenemos de la capa de negocio los datos
            BusinessContainer<Retencion> data = getCore().readRetencion("", -1);
            // The source is bound before any column is described; the column info below refers to
            // the band of this source by name.
            objZalvovexUltraGridManager.SetSource(data);

            // One struct is reused for every column: each AddVisibleColumn call takes its values
            // at that moment, so fields not reset keep the previous column's value.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo(); // Info de cada columna
            // The band name must match the band the bound container exposes, or the column
            // settings find no band.
            columnaInfo.BandName = "Retencion"; // Nombre de la banda o tabla                    
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;

            // Column names must match the property names of the bound rows.
            columnaInfo.ColumnName = "CodRetencion";
            columnaInfo.ColumnCaption = "Código";
            // MinWidth (90) is larger than Width (80), so the effective starting width depends on
            // how the grid resolves the conflict.
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 80;
            columnaInfo.MaxWidth = 180;
            columnaInfo.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);
            //
            columnaInfo.ColumnName = "Descripcion";
            columnaInfo.ColumnCaption = "Descripción";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 300;
            columnaInfo.MaxWidth = 350;
            columnaInfo.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            // La capa de acceso a los datos será la misma que la de la del formulario
            objZalvovexUltraGridManager.CoreAccess = getCore();
            // Start runs after the columns and CoreAccess are set, so it sees the full
            // configuration.
            objZalvovexUltraGridManager.Start();

            // Al principio el grid aparecerá expandido siempre, todas las bandas (filas agrupadas)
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
            this.Text = "RetencionSearchBoundForm";
        }
        #endregion
    }
}

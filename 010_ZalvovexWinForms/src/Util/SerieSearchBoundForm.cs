using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Infragistics.Win.UltraWinGrid;

using System.Windows.Forms;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Clase que representa el formulario que se mostrará como genérico del sistema para la búsquedas
    /// de series desde un UltraDropDown o un UltraCombo
    /// </summary>
    public class SerieSearchBoundForm : SearchBoundBaseForm
    {
        #region Atributos
        /// <summary>
        /// Empresa
        /// </summary>
        private string empresa = string.Empty;
        #endregion

        #region Region Constructores de la clase
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="empresa">Código de la empresa</param>
        public SerieSearchBoundForm(string empresa)
        {
            // The company code is shown in the title, e.g. code 01 gives "[01]".
            this.Text = "Búsqueda de Series para la empresa [" + empresa + "]";
            // Must be set before inicializarGrid, which reads the series for this company.
            this.empresa = empresa;
            Regionalizar.recorrerControles(this); // Regionalizamos el formulario
            // The grid is built in the constructor, so the series read happens as soon as the form
            // is created.
            inicializarGrid();
        }
        #endregion


        #region Region Metodos Privados
        /// <summary>
        /// Este método inicializará el grid mostrando la data en forma de banda. Es decir
        /// los registros se agruparán por nivel
        /// </summary>
        protected override void inicializarGrid()
        {
            // Obtenemos de la capa de negocio los datos
            BusinessContainer<Serie> data = this.getCore().readSeriesByEmpresa(empresa);            
            // The source is bound before any column is described; the column info refers to this
            // source's band by name.
            objZalvovexUltraGridManager.SetSource(data);

            // One struct is reused; MaxWidth is never set here, so every column keeps the struct's
            // default for it.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo(); // Info de cada columna
            // The band name must match the band the bound container exposes.
            columnaInfo.BandName = "Serie"; // Nombre de la banda o tabla                    
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;
            // Primera columna, empresa
            columnaInfo.ColumnName = "CodEmpresa";
            columnaInfo.ColumnCaption = "Empresa";
            columnaInfo.MinWidth = 90;
            // MinWidth (90) is larger than Width (80), so the starting width depends on how the
            // grid resolves the conflict.
            columnaInfo.Width = 80;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);
            // Segunda columna, serie
            columnaInfo.ColumnName = "SerieLibre";
            columnaInfo.ColumnCaption = "Serie";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 150;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            // Tercera columna, tipo de serie
            columnaInfo.ColumnName = "TipoSerie";
            columnaInfo.ColumnCaption = "Tipo Serie";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 100;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);
            
            // Cuarta columna, Cantidad de Facturas
            columnaInfo.ColumnName = "CantFacturas";
            columnaInfo.ColumnCaption = "Cantidad de facturas";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 150;            
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);



            // La capa de acceso a los datos será la misma que la de la del formulario
            objZalvovexUltraGridManager.CoreAccess = this.getCore();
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
            this.Text = "SerieSearchBoundForm";
        }
        #endregion
    }
}

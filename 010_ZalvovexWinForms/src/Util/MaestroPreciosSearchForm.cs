using System.Windows.Forms;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Precios;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Metodos de operacion y funcionalidad para el formulario de busqueda de Bases de Precios
    /// SearcBound
    /// </summary>
    public class MaestroPreciosSearchForm : SearchBoundBaseForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lists every price base; unlike the other bound forms it calls InitializeComponent and
        /// opens centred on screen.
        /// </summary>
        public MaestroPreciosSearchForm()
        {
            // Runs first, so the title and start position set below are not overwritten by the
            // designer values.
            InitializeComponent();

            this.Text = "Búsqueda de Bases de Precios";
            Regionalizar.recorrerControles(this);
            this.StartPosition = FormStartPosition.CenterScreen;

            inicializarGrid();
        }

        #region Windows Forms Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // BasePreciosSearchForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "BasePreciosSearchForm";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Metodos privados para todas la funcionalidad del Search

        /// <summary>
        /// Este metodo es implementacion propia de la clase que hereda
        /// Es el encargado de configurar el zalvovexUltraGridManager y rellenar
        /// las PKs para el result
        /// </summary>
        protected override void inicializarGrid()
        {
            ZalvovexUltraGridManager.StructColumnInfo infoColumn;

            // An empty filter with -1 loads all price bases in one call.
            BusinessContainer<MaestroPrecios> bcMaestroPrecios = getCore().readMaestroPrecios("", -1);
            
            // Configuracion del UltraGridManager que controla el Grid que quieras mostrar
            // (Columnas a mostrar, campo de ordenacion, datasource, etc. )
            objZalvovexUltraGridManager.SetSource(bcMaestroPrecios);

            infoColumn = new ZalvovexUltraGridManager.StructColumnInfo();
            infoColumn.BandName = "MaestroPrecios";
            infoColumn.ColHAlignment = ColHAlignment.Left;
            infoColumn.AllowFiltering = true;
            infoColumn.AllowGrouping = false;
            infoColumn.ReadOnly = true;

            //Columns Visibles (Siempre, SEL, COD, DESC) - (mostramos)
            infoColumn.ColumnName = "IdBaseDatos";
            // No MinWidth is set for any column here, unlike the other search forms.
            infoColumn.ColumnCaption = "Id";
            infoColumn.Width = 150;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "Descripcion";
            // ReadOnly is not reset here and still holds true from the Id column.
            infoColumn.ColumnCaption = "Descripción";
            infoColumn.Width = 300;
            infoColumn.MaxWidth = 500;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);
            
            // Establecemos la capa de acceso al modelo
            objZalvovexUltraGridManager.CoreAccess = getCore();


            // LLamamos a Start (que llamará a la capa para conseguir los datos)
            objZalvovexUltraGridManager.Start();

        }

        #endregion
    }
}

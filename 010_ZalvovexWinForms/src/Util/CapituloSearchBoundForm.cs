using System.Windows.Forms;
using System.Data;
using BrariTor;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Lists the chapters of one work in a read-only grid; unlike the other bound forms it does not
    /// look up the budget type.
    /// </summary>
    public class CapituloSearchBoundForm : SearchBoundBaseForm
    {
        private System.ComponentModel.IContainer components;
        private string sCodObra = string.Empty;

        public CapituloSearchBoundForm(string sObra)
        {
            this.Text = "Búsqueda de Capitulos";
	        // Runs before sCodObra is set, so inicializarGrid below is the first place the work
	        // code is used.
	        Regionalizar.recorrerControles(this);

            sCodObra = sObra;

            // Must run after sCodObra is set, since the chapter query reads it.
            inicializarGrid();
        }

        /// <summary>
        /// Este metodo es implementacion propia de la clase que hereda
        /// Es el encargado de configurar el zalvovexUltraGridManager y rellenar
        /// las PKs para el result
        /// </summary>
        protected override void inicializarGrid()
        {
            ZalvovexUltraGridManager.StructColumnInfo infoColumn;

            BusinessContainer<Capitulo> bcCapitulos = getCore().readCapitulosSearch(sCodObra);

            // Configuracion del UltraGridManager que controla el Grid que quieras mostrar
            // (Columnas a mostrar, campo de ordenacion, datasource, etc. )
            objZalvovexUltraGridManager.SetSource(bcCapitulos);

            //ID_PRESUPUESTO
            infoColumn = new ZalvovexUltraGridManager.StructColumnInfo();
            // Every column added below inherits these flags from the shared struct.
            infoColumn.BandName = "Capitulo";
            infoColumn.ColHAlignment = ColHAlignment.Left;
            infoColumn.AllowFiltering = true;
            infoColumn.AllowGrouping = false;
            infoColumn.ReadOnly = true;

            //Columns Visibles (Siempre, SEL, COD, DESC) - (mostramos)
            infoColumn.ColumnName = "Codigo";
            infoColumn.ColumnCaption = "Código de Capitulo";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 100;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "Descripcion";
            infoColumn.ColumnCaption = "Descripción";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 250;
            infoColumn.MaxWidth = 350;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            // Establecemos la capa de acceso al modelo
            // (se ha sobrepasado el límite de líneas); usando el DataTable
            objZalvovexUltraGridManager.CoreAccess = getCore();

            // LLamamos a Start (que llamará a la capa para conseguir los datos)
            objZalvovexUltraGridManager.Start();

            //Ponemos por defecto las bandas en expandido
            this.objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Never called from the constructor, so the designer values set here do not apply to this
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // ZonaSearchBoundForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ZonaSearchBoundForm";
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
    }
}

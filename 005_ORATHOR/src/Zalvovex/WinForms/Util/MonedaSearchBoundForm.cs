using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Monedas: the currencies, code and description (the currency and exchange-rate
    /// screens read column 0 of the chosen row as the code and column 1 as the description, or the
    /// chosen Moneda itself).
    /// </summary>
    public class MonedaSearchBoundForm : SearchBoundBaseForm
    {
        public MonedaSearchBoundForm()
        {
            this.Text = "Búsqueda de Monedas";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        /// <summary>True lets several currencies be chosen (as EmpresasSearchBoundForm(bool)).</summary>
        public MonedaSearchBoundForm(bool seleccionMultiple)
            : this()
        {
            if (seleccionMultiple)
            {
                setSeleccionMultiple();
            }
        }

        protected override void inicializarGrid()
        {
            BusinessContainer<Moneda> data = core.readMoneda("", -1);
            objZalvovexUltraGridManager.SetSource(data);

            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "Moneda";
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;

            columnaInfo.ColumnName = "Codigo";
            columnaInfo.ColumnCaption = "Código";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 80;
            columnaInfo.MaxWidth = 150;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            columnaInfo.ColumnName = "Descripcion";
            columnaInfo.ColumnCaption = "Descripción";
            columnaInfo.MinWidth = 90;
            columnaInfo.Width = 300;
            columnaInfo.MaxWidth = 350;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.Start();
        }
    }
}

/*
 * Shows, in a read-only grid, the rates of one company. inicializarGrid reads the full rate
 * listing from the core and keeps the rates whose company equals the code passed to the
 * constructor. It binds them and declares code and description columns before starting the grid.
 */
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Tarifas of one company: the chosen Tarifa is getSelectedObject().
    /// </summary>
    public class TarifaSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Company filter. It is assigned before inicializarGrid is called, because that method
        /// reads it.
        /// </summary>
        private readonly string sEmpresa;

        public TarifaSearchBoundForm(string sEmpresa)
        {
            this.sEmpresa = sEmpresa;
            this.Text = "Búsqueda de Tarifas";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            BusinessContainer<Tarifa> data = new BusinessContainer<Tarifa>();
            foreach (Tarifa tarifa in core.readByDescTarifa("", 0))
            {
                // The comparison is an exact string match. A rate of another company is left out,
                // and so is one whose company code differs only in case or spaces. If no rate
                // matches, the grid is empty.
                if (tarifa.Empresa == sEmpresa)
                {
                    data.Add(tarifa);
                }
            }
            objZalvovexUltraGridManager.SetSource(data);

            // The settings made once here apply to both columns. Only the name, caption and widths
            // are set again for each one.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "Tarifa";
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;

            columnaInfo.ColumnName = "Codigo";
            columnaInfo.ColumnCaption = "Código";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 80;
            columnaInfo.MaxWidth = 180;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            columnaInfo.ColumnName = "Descripcion";
            columnaInfo.ColumnCaption = "Descripción";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 300;
            columnaInfo.MaxWidth = 400;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.Start();
        }
    }
}

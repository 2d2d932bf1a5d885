/*
 * Shows, in a read-only grid, the Delegacion records of the company whose code is passed to the
 * constructor. The core returns them already as a container for that company, and that container
 * is bound as it is. Two columns, code and description, are declared before the grid starts.
 */
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Delegaciones of one company: the chosen Delegacion is getSelectedObject().
    /// </summary>
    public class DelegacionSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Company code passed to the core. The constructor sets it before inicializarGrid, which
        /// reads it.
        /// </summary>
        private readonly string sEmpresa;

        public DelegacionSearchBoundForm(string sEmpresa)
        {
            this.sEmpresa = sEmpresa;
            this.Text = "Búsqueda de Delegaciones";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            // The company filter is applied by the core in this call. The representative and rate
            // searches instead filter a full listing themselves.
            BusinessContainer<Delegacion> data = core.readDelegacionesByEmpresa(sEmpresa, "", 0);
            objZalvovexUltraGridManager.SetSource(data);

            // These shared settings hold for both columns. Only the name, caption and widths are
            // set again for each one.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "Delegacion";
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

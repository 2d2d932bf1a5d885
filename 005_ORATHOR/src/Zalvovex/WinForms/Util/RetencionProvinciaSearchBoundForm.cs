/*
 * Shows, in a read-only grid, the provinces attached to one withholding, with province code,
 * province name and percentage. The core returns the rows for the withholding code passed to the
 * constructor as a container, and that container is bound directly. The three columns are then
 * declared and the grid is started.
 */
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Provincias of one withholding: the chosen RetencionProvincia is getSelectedObject().
    /// </summary>
    public class RetencionProvinciaSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Withholding code passed to the core. The constructor assigns it before inicializarGrid,
        /// which reads it.
        /// </summary>
        private readonly string sRetencion;

        public RetencionProvinciaSearchBoundForm(string sRetencion)
        {
            this.sRetencion = sRetencion;
            this.Text = "Búsqueda de Provincias de la Retención";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            // No further filtering or copying happens here: the grid shows what the core returns
            // for this code.
            BusinessContainer<RetencionProvincia> data = core.readRetencionProvincia(sRetencion, "", -1);
            objZalvovexUltraGridManager.SetSource(data);

            // The alignment, filtering and read-only settings made once here hold for all three
            // columns. Of the three, the percentage column is the narrowest: 90 wide by default,
            // with a range of 60 to 190.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "RetencionProvincia";
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;

            columnaInfo.ColumnName = "CodProvincia";
            columnaInfo.ColumnCaption = "Código";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 80;
            columnaInfo.MaxWidth = 180;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            columnaInfo.ColumnName = "Provincia";
            columnaInfo.ColumnCaption = "Provincia";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 250;
            columnaInfo.MaxWidth = 350;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            columnaInfo.ColumnName = "Porcentaje";
            columnaInfo.ColumnCaption = "Porcentaje";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 90;
            columnaInfo.MaxWidth = 190;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.Start();
        }
    }
}

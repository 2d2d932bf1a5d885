/*
 * Shows every VAT type in a read-only grid with code, description and percentage. The constructor
 * sets the title, passes the form to Regionalizar.recorrerControles and then fills the grid.
 * inicializarGrid binds the container the core returns as it is, declares the three columns and
 * starts the grid.
 */
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Tipos de I.V.A.: the chosen TipoIva is getSelectedObject().
    /// </summary>
    public class TipoIvaSearchBoundForm : SearchBoundBaseForm
    {
        public TipoIvaSearchBoundForm()
        {
            this.Text = "Búsqueda de Tipos de I.V.A.";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            // The core returns the container already built, so nothing is filtered or copied here.
            BusinessContainer<TipoIva> data = core.readTiposIva("", -1);
            objZalvovexUltraGridManager.SetSource(data);

            // The band, alignment, filtering and read-only settings are made once and carry into
            // each of the three AddVisibleColumn calls. Only the name, caption and widths change.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "TipoIva";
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

            columnaInfo.ColumnName = "Porcentaje";
            columnaInfo.ColumnCaption = "Porcentaje";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 90;
            columnaInfo.MaxWidth = 190;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            // Core access is given and the grid is started only after every column has been
            // declared.
            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.Start();
        }
    }
}

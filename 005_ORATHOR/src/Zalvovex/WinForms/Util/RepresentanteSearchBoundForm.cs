/*
 * Shows, in a read-only grid, the representatives of one company. inicializarGrid reads the full
 * representative listing from the core and keeps only those whose company equals the code passed
 * to the constructor. It binds them and declares code and name columns before starting the grid.
 */
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Representantes of one company: the chosen Representante is getSelectedObject().
    /// </summary>
    public class RepresentanteSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Company code that the listing is filtered by. It is set before the constructor calls
        /// inicializarGrid.
        /// </summary>
        private readonly string sEmpresa;

        public RepresentanteSearchBoundForm(string sEmpresa)
        {
            this.sEmpresa = sEmpresa;
            this.Text = "Búsqueda de Representantes";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            BusinessContainer<Representante> data = new BusinessContainer<Representante>();
            foreach (Representante representante in core.readByDescRepresentante("", 0))
            {
                // The test is exact string equality, so case and padding count: "01 " does not
                // match "01". A null company code keeps only representatives whose Empresa is
                // null. When nothing matches, the grid is empty.
                if (representante.Empresa == sEmpresa)
                {
                    data.Add(representante);
                }
            }
            objZalvovexUltraGridManager.SetSource(data);

            // The band, alignment, filtering and read-only settings made once here apply to both
            // columns. Only the name, caption and widths change between the calls.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "Representante";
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

            columnaInfo.ColumnName = "Nombre";
            columnaInfo.ColumnCaption = "Nombre";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 300;
            columnaInfo.MaxWidth = 400;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.Start();
        }
    }
}

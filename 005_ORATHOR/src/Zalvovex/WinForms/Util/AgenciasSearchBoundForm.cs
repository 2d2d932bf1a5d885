/*
 * Shows, in a read-only grid, the branches of the bank whose code is passed to the constructor.
 * inicializarGrid reads that bank through the inherited core, copies its branches into a new
 * container, binds it to the inherited grid manager, declares three visible columns and then
 * starts the grid. The constructor runs it once, after the bank code and the title are set.
 */
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Agencias of one bank: the chosen Agencia is getSelectedObject().
    /// </summary>
    public class AgenciasSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Bank code that inicializarGrid reads. The constructor assigns it before calling that
        /// method, because the method depends on it.
        /// </summary>
        private readonly string sBanco;

        public AgenciasSearchBoundForm(string sBanco)
        {
            this.sBanco = sBanco;
            this.Text = "Búsqueda de Agencias";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            BusinessContainer<Agencia> data = new BusinessContainer<Agencia>();
            Banco banco = core.readBanco(sBanco);
            // An unknown bank, or a bank with no branch list, leaves the container empty, so the
            // grid opens with no rows and nothing is thrown.
            if (banco != null && banco.Agencias != null)
            {
                foreach (Agencia agencia in banco.Agencias)
                {
                    data.Add(agencia);
                }
            }
            objZalvovexUltraGridManager.SetSource(data);

            // The band, alignment, filtering and read-only settings made once here carry into each
            // column added below. Between the AddVisibleColumn calls only the name, caption and
            // widths change.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "Agencia";
            columnaInfo.ColHAlignment = ColHAlignment.Left;
            columnaInfo.AllowFiltering = true;
            columnaInfo.AllowGrouping = false;
            columnaInfo.ReadOnly = true;

            columnaInfo.ColumnName = "Agecod";
            columnaInfo.ColumnCaption = "Código";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 80;
            columnaInfo.MaxWidth = 180;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            columnaInfo.ColumnName = "Denominacion";
            columnaInfo.ColumnCaption = "Denominación";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 250;
            columnaInfo.MaxWidth = 350;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            columnaInfo.ColumnName = "Direccion";
            columnaInfo.ColumnCaption = "Dirección";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 250;
            columnaInfo.MaxWidth = 350;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.Start();
        }
    }
}

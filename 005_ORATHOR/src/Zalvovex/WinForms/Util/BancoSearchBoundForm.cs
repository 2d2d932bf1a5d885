/*
 * Shows every bank in a read-only grid with code and denomination columns. inicializarGrid asks
 * the core for the bank listing with an empty search text and -1, then reads each listed bank in
 * full by its code. It binds the result to the inherited grid manager, declares the columns and
 * starts the grid.
 */
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Bancos: the chosen Banco is getSelectedObject().
    /// </summary>
    public class BancoSearchBoundForm : SearchBoundBaseForm
    {
        public BancoSearchBoundForm()
        {
            this.Text = "Búsqueda de Bancos";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            // The core lists the banks as rows of text (code first); each is read as a Banco.
            BusinessContainer<Banco> data = new BusinessContainer<Banco>();
            // A null listing is replaced by an empty array, so the grid opens empty and the loop
            // does not throw.
            foreach (string[] fila in core.getBancoByDesc("", -1) ?? new string[0][])
            {
                // Each listed row costs one readBanco call on its first column, so a listing of
                // three banks means three reads.
                data.Add(core.readBanco(fila[0]));
            }
            objZalvovexUltraGridManager.SetSource(data);

            // The band, alignment, filtering and read-only settings are made once and hold for
            // both columns. Only the name, caption and widths change between the two
            // AddVisibleColumn calls.
            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "Banco";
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

            columnaInfo.ColumnName = "Denominacion";
            columnaInfo.ColumnCaption = "Denominación";
            columnaInfo.MinWidth = 60;
            columnaInfo.Width = 300;
            columnaInfo.MaxWidth = 400;
            objZalvovexUltraGridManager.AddVisibleColumn(columnaInfo);

            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.Start();
        }
    }
}

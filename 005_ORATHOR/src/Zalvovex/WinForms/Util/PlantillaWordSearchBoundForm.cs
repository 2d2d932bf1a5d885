/*
 * Shows the Word templates whose kind starts with a prefix made from a module code and an optional
 * kind. inicializarGrid reads the whole template listing from the core and keeps the matching
 * templates in a new container. It then binds that container and declares code and description
 * columns before starting the grid.
 */
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Plantillas Word: the Word templates of one module, optionally of one kind within
    /// it. A template's Tipo is the module prefix followed by the kind ("MCCompleta", "FVCertificacion"),
    /// so the templates listed are those whose Tipo starts with module + kind.
    /// </summary>
    public class PlantillaWordSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Module code followed by kind, fixed at construction. A null for either part counts as an
        /// empty string.
        /// </summary>
        private readonly string prefijoTipo;

        /// <summary>
        /// With no kind, the prefix is the module alone, so every kind of that module is listed.
        /// For example, module "MC" matches both "MCCompleta" and any other Tipo that starts with
        /// "MC".
        /// </summary>
        public PlantillaWordSearchBoundForm(string modulo)
            : this(modulo, "")
        {
        }

        public PlantillaWordSearchBoundForm(string modulo, string tipo)
        {
            // Example: module "FV" and kind "Certificacion" give "FVCertificacion". If both are
            // null or empty, the prefix is "" and every template that has a Tipo matches.
            this.prefijoTipo = (modulo ?? "") + (tipo ?? "");
            this.Text = "Búsqueda de Plantillas";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            BusinessContainer<PlantillaWord> data = new BusinessContainer<PlantillaWord>();
            foreach (PlantillaWord plantilla in core.readPlantillaWord("", -1))
            {
                // A template with a null Tipo is skipped. Tipo is trimmed before the test, so
                // surrounding spaces do not matter, but the StartsWith test is case-sensitive.
                if (plantilla.Tipo != null && plantilla.Tipo.Trim().StartsWith(prefijoTipo))
                {
                    data.Add(plantilla);
                }
            }
            objZalvovexUltraGridManager.SetSource(data);

            ZalvovexUltraGridManager.StructColumnInfo columnaInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            columnaInfo.BandName = "PlantillaWord";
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

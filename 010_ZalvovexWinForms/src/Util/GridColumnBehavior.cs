using System.Windows.Forms;
using VelvoRia.Propiedades;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Gestores;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Metadata;

namespace Zalvovex.WinForms.Util
{
    public enum ColHAlignment
    {
        /// <summary>
        /// Default leaves the grid's own alignment in place.
        /// </summary>
        Default, Left, Center, Right
    }

    public enum ColVAlignment
    {
        /// <summary>
        /// Default leaves the grid's own alignment in place.
        /// </summary>
        Default, Top, Middle, Bottom
    }
}

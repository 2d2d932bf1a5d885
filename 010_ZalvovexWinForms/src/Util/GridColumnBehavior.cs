using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Controllers.Generic;

namespace Zalvovex.WinForms.Util
{
    public enum ColHAlignment
    {
        /// <summary>
        /// Default leaves the grid's own alignment in place.
        /// </summary>
        Default, Left, Center, Right,
        // Other names that callers give to these alignments.
        IZQUIERDA = Left, DERECHA = Right, LEFT = Left, Near = Left, Far = Right
    }

    public enum ColVAlignment
    {
        /// <summary>
        /// Default leaves the grid's own alignment in place.
        /// </summary>
        Default, Top, Middle, Bottom
    }
}

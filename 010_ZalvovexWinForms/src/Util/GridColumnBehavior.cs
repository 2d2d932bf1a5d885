/*
 * Declares the horizontal and vertical alignments a grid column can take, each starting with
 * Default.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Controllers.Generic;

namespace Zalvovex.WinForms.Util
{
    public enum ColHAlignment
    {
        /// <summary>
        /// Every alias shares an underlying value, so DERECHA equals Right and Enum.Parse of
        /// "centro" gives Center; ToString on a shared value may return any of its names.
        /// </summary>
        Default, Left, Center, Right,
        // Other names that callers give to these alignments.
        IZQUIERDA = Left, DERECHA = Right, LEFT = Left, Near = Left, Far = Right, colLeft = Left, colCenter = Center, colRight = Right, ALLigth = Left, ALCenter = Center, ALRight = Right, RIGHT = Right, RIGTH = Right, CENTER = Center, centro = Center, derecha = Right, CenterLeft = Left, CenterRight = Right
    }

    public enum ColVAlignment
    {
        Default, Top, Middle, Bottom
    }
}

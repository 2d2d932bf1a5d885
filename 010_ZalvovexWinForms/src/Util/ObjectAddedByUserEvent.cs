/*
 * Declares a handler signature for rows added by users, carrying grid InitializeRowEventArgs.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Zalvovex.WinForms.Util
{
    public delegate void ObjectAddedByUserEventHandler(object sender, InitializeRowEventArgs e);
}

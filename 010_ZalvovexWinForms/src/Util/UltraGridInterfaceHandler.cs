/*
 * Declares sender-plus-arguments handler signatures for grid events. They cover users deleting
 * objects, managed cell-button clicks, before and after a commit save, and before a delete.
 */
using Infragistics.Win.UltraWinGrid;


namespace Zalvovex.WinForms.Util
{
    public delegate void GridUserDeletedObjectsEventHandler(object sender, GridUserDeletedObjectsEventArgs objects);

    public delegate void ManagedClickCellButtonEventHandler(object sender,GridManagedClickCellButonEventArgs e);

    public delegate void GridBeforeCommitSaveEventHandler(object sender, GridBeforeCommitSaveEventArgs e);

    public delegate void GridAfterCommitSaveEventHandler(object sender, GridAfterCommitSaveEventArgs e);

    public delegate void GridBeforeDeleteEventHandler(object sender, GridBeforeDeleteEventArgs e);
}

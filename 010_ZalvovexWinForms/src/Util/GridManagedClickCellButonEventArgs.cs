/*
 * Pairs the grid's original cell-button click arguments with the outcome of an object locking
 * attempt and exposes both read-only; the constructor is internal, so only this assembly sets
 * them.
 */
using Infragistics.Win.UltraWinGrid;

using VelvoRia.Utils.Enums;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
   /// Параметры события <see cref="GridManaged.ClickCellButton"/>.
   /// </summary>
   public class GridManagedClickCellButonEventArgs
   {
      bool bLock;
      CellEventArgs baseE;
      
      LockingResult eLockRes;
      internal GridManagedClickCellButonEventArgs(LockingResult eLockResult, CellEventArgs e)
      {
         this.baseE = e;
         // The flag is true only for LockingResult.Success; every other result gives false.
         this.bLock = (eLockResult == LockingResult.Success);
         this.eLockRes = eLockResult;
      }

      /// <summary>
      /// Базовые параметры события нажатия кнопки в ячейке грида.
      /// </summary>
      public CellEventArgs BaseEvent
      {
         get
         {
            return this.baseE;
         }
      }

      /// <summary>
      /// Shortcut for LockingResult equal to Success.
      /// </summary>
      public bool GotObjectLocking
      {
         get
         {
            return this.bLock;
         }
      }

      public LockingResult LockingResult
      {
         get
         {
            return this.eLockRes;
         }
      }
   }

}

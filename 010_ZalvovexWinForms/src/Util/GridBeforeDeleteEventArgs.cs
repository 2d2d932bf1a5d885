using System;
using Infragistics.Win.UltraWinGrid;

namespace Zalvovex.WinForms.Util
{
   /// <summary>
   /// Параметры события BeforeDelete для <see cref="GridManaged"/>
   /// </summary>
   public class GridBeforeDeleteEventArgs : EventArgs
   {
      private SelectedRowsCollection rows;
      /// <summary>
      /// Defaults to false, so the rows are deleted unless some handler sets Cancel to true.
      /// </summary>
      private bool bCancel;

      /// <summary>
      /// Получить или установить признак отказа от удаления строк.
      /// </summary>
      public bool Cancel
      {
         get { return bCancel; }
         set { bCancel = value; }
      }

      public GridBeforeDeleteEventArgs(SelectedRowsCollection rows)
      {
         // The collection reference is stored as given, without copying, so handlers see the same
         // instance the caller passed.
         this.rows = rows;
      }

      /// <summary>
      /// Удаляемые строки.
      /// </summary>
      public SelectedRowsCollection RowsForDelete
      {
         get
         {
            return this.rows;
         }
      }      
   }
}

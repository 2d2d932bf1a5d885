/*
 * Holds one row of totals inside a segment: the amounts to pay and to receive for one cost center.
 * The row is identified by its cost center type and cost center. SegmentDetailContainer looks up a
 * row by those two strings and writes summed amounts back through the setters.
 */
using System;

namespace VelvoRia.LogicaNegocios.FlujoCaja {
   class SegmentDetail {
      private Decimal amountToPay;
      private Decimal amountToReceive;
      private String costCenterType;
      private String costCenter;
      /// <summary>
      /// Only the description given when the row was created is kept; later amounts for the same
      /// type and center do not change it.
      /// </summary>
      private String costCenterDescription;

      /// <summary>
      /// Amounts start at zero and the strings start empty rather than null. SegmentDetailContainer
      /// overwrites all five fields right after constructing a detail.
      /// </summary>
      public SegmentDetail() {
         amountToPay = 0;
         amountToReceive = 0;
         costCenterType = "";
         costCenter = "";
         costCenterDescription = "";
      }

      public void setAmountToPay(Decimal amountToPay) {
         this.amountToPay = amountToPay;
      }

      public void setAmountToReceive(Decimal amountToReceive) {
         this.amountToReceive = amountToReceive;
      }

      public void setCostCenterType(String costCenterType) {
         this.costCenterType = costCenterType;
      }

      public void setCostCenter(String costCenter) {
         this.costCenter = costCenter;
      }

      public void setCostCenterDescription(String costCenterDescription) {
         this.costCenterDescription = costCenterDescription;
      }

      public Decimal getAmountToPay() {
         return amountToPay;
      }

      public Decimal getAmountToReceive() {
         return amountToReceive;
      }

      public String getCostCenterType() {
         return costCenterType;
      }

      public String getCostCenter() {
         return costCenter;
      }

      public String getCostCenterDescription() {
         return costCenterDescription;
      }
   }
}

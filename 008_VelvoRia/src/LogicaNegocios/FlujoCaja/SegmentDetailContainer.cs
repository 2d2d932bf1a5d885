/*
 * Totals amounts per cost center within one segment. addValue adds to the row whose type and cost
 * center both match, or appends a new row when none does.
 */
using System;
using System.Collections;

namespace VelvoRia.LogicaNegocios.FlujoCaja {
   public class SegmentDetailContainer : ArrayList {
      public void addValue(Decimal amountToPay, Decimal amountToReceive, String costCenterType, String costCenter, String costCenterDescription) {
         // This is a linear scan. Each type and center pair has at most one row, because a row is
         // only appended when no row matched.
         for (int i = 0; i < Count; i++) {
            SegmentDetail segmentDetail = (SegmentDetail)this[i];

            // The comparison is ordinal and case-sensitive. It calls Equals on the incoming
            // strings, so they must not be null once any row exists.
            if (costCenterType.Equals(segmentDetail.getCostCenterType()) &&
                costCenter.Equals(segmentDetail.getCostCenter())) {
               // Amounts add up. For example, paying 100 and then 50 for the same pair leaves one
               // row with 150 to pay.
               segmentDetail.setAmountToPay(segmentDetail.getAmountToPay() + amountToPay);
               segmentDetail.setAmountToReceive(segmentDetail.getAmountToReceive() + amountToReceive);

               return;
            }
         }

         SegmentDetail newSegmentDetail = new SegmentDetail();
         newSegmentDetail.setCostCenterType(costCenterType);
         newSegmentDetail.setCostCenter(costCenter);
         newSegmentDetail.setCostCenterDescription(costCenterDescription);
         newSegmentDetail.setAmountToReceive(amountToReceive);
         newSegmentDetail.setAmountToPay(amountToPay);
         Add(newSegmentDetail);
      }
   }
}

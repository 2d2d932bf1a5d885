/*
 * Splits time from a start date into consecutive segments and puts each dated amount into the
 * segment that contains its date. generate must run first. It appends a leading segment for
 * everything before the start date, then 15-day, 7-day or calendar-month segments until one ends
 * on or after a year from today. addValue then routes each amount to the matching segment's detail
 * container. generate appends without clearing, so a second call adds a second set of segments.
 */
using System;
using System.Collections;

using VelvoRia.Core; 

namespace VelvoRia.LogicaNegocios.FlujoCaja {
   public class SegmentContainer : ArrayList {
      /// <summary>
      /// These are the mode strings generate recognises; any other string leaves only the leading
      /// segment.
      /// </summary>
      public const String MODO_15_DIAS = "Quincenal";
      public const String MODO_SEMANAL = "Semanal";
      public const String MODO_MENSUAL = "Mensual";

      public const String VISTA_COBROS = "VL_CC_COBROS_PENDIENTES ";
      public const String VISTA_PAGOS = "VL_CP_PAGOS_PENDIENTES";

      public void generate(String mode, DateTime dateFrom) {
         DateTime currentDate = DateTime.Today;
         DateTime maxAccountingDate = currentDate.AddYears(1);
         DateTime varMainDateFrom = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day);
         DateTime varDateTo = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day);
         Segment newSegment;

         newSegment = new Segment();
         // The leading segment runs from 200 years before dateFrom to the day before it, so it
         // catches all earlier dates.
         newSegment.setDateFrom(dateFrom.AddYears(-200));
         newSegment.setDateTo(dateFrom.AddDays(-1));
         Add(newSegment);

         switch (mode) {
            case MODO_15_DIAS:
               do {
                  // Each segment ends 15 days after its start, and the next one starts on that
                  // same day. For example, from 1 Mar the segments are 1–16 Mar and then 16–31
                  // Mar.
                  varDateTo = varDateTo.AddDays(15);

                  newSegment = new Segment();
                  newSegment.setDateFrom(varMainDateFrom);
                  newSegment.setDateTo(varDateTo);
                  Add(newSegment);

                  // The check runs after the add, so the last segment is the first one that
                  // reaches a year from today and may run past it.
                  if (DateTime.Compare(maxAccountingDate, varDateTo) <= 0) {
                     break;
                  }

                  varMainDateFrom = varMainDateFrom.AddDays(15);
               } while (true);
               break;

            case MODO_SEMANAL:
               do {
                  // As with 15 days, neighbouring segments share a day: 1–8 Mar, then 8–15 Mar.
                  varDateTo = varDateTo.AddDays(7);

                  Segment segment = new Segment();
                  segment.setDateFrom(varMainDateFrom);
                  segment.setDateTo(varDateTo);
                  Add(segment);

                  if (DateTime.Compare(maxAccountingDate, varDateTo) <= 0) {
                     break;
                  }

                  varMainDateFrom = varMainDateFrom.AddDays(7);
               } while (true);
               break;

            case MODO_MENSUAL:
               do {
                  // The period's start plus one month, minus its day number, is the last day of
                  // the start's month, e.g. 10 Mar gives 31 Mar, then 1 Apr gives 30 Apr.
                  varDateTo = varMainDateFrom.AddMonths(1);
                  varDateTo = varDateTo.AddDays(varDateTo.Day * -1);

                  Segment segment = new Segment();
                  segment.setDateFrom(varMainDateFrom);
                  segment.setDateTo(varDateTo);
                  Add(segment);

                  if (DateTime.Compare(maxAccountingDate, varDateTo) <= 0) {
                     break;
                  }

                  // Here the next month starts the day after the previous month ends, so monthly
                  // segments share no day.
                  varMainDateFrom = varDateTo.AddDays(1);
               } while (true);
               break;
         }
      }

      public void addValue(DateTime date, Decimal amountToPay, Decimal amountToReceive, String costCenterType, String costCenter, String costCenterDescription) {
         // Throws if generate has not run, because index 0 would not exist.
         Segment tSegment = (Segment)this[0];
         // This is a fast path for the leading segment: any date up to the day before the start
         // goes there without the scan.
         if (DateTime.Compare(tSegment.getDateTo(), date) >= 0) {
            tSegment.getSegmentDetailContainer().addValue(amountToPay, amountToReceive, costCenterType, costCenter, costCenterDescription);
            return;
         }

         for (int i = 0; i < this.Count; i++) {
            Segment segment = (Segment)this[i];

            // Both bounds count as inside the segment, and the first match wins, so a shared
            // boundary day goes to the earlier segment.
            if (DateTime.Compare(segment.getDateFrom(), date) <= 0 &&
                DateTime.Compare(segment.getDateTo(), date) >= 0) {
               segment.getSegmentDetailContainer().addValue(amountToPay, amountToReceive, costCenterType, costCenter, costCenterDescription);
               return;
            }
         }

         /* Fuera del intervalo */
      }
   }
}

/*
 * Holds one date range of the cash flow split together with the container that totals, per cost
 * center, the amounts dated inside it.
 */
using System;

namespace VelvoRia.LogicaNegocios.FlujoCaja {
   class Segment {
      private DateTime dateFrom;
      private DateTime dateTo;
      /// <summary>
      /// Created with the segment, so amounts can be added to a segment built by generate straight
      /// away; setDetailContainer replaces it.
      /// </summary>
      private SegmentDetailContainer segmentDetailContainer = new SegmentDetailContainer();

      /// <summary>
      /// Both bounds start at today, at midnight, until generate sets them.
      /// </summary>
      public Segment() {
         dateFrom = DateTime.Today;
         dateTo = DateTime.Today;
      }

      public void setDateFrom(DateTime dateFrom) {
         this.dateFrom = dateFrom;
      }

      public void setDateTo(DateTime dateTo) {
         this.dateTo = dateTo;
      }

      public void setDetailContainer(SegmentDetailContainer segmentDetailContainer) {
         this.segmentDetailContainer = segmentDetailContainer;
      }

      public DateTime getDateFrom() {
         return dateFrom;
      }

      public DateTime getDateTo() {
         return dateTo;
      }

      public SegmentDetailContainer getSegmentDetailContainer() {
         return segmentDetailContainer;
      }
   }
}

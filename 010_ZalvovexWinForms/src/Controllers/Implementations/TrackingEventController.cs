/*
 * Fills a plain combo with the tracking event names returned by getTrakingEvents on the core
 * factory, and selects the first name if there is one. Each name is passed to addItem twice, once
 * in each argument position, and getValue reports whatever getCode yields.
 */
using System;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils;
using System.Collections;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class TrackingEventController : GenericComboController
    {

        #region Constructores
        public TrackingEventController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public TrackingEventController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            combo.clearItems();

            // Each element of this list must be a string; a non-string element makes the cast
            // below throw InvalidCastException.
            ArrayList trackingEvents = coreFactory.getTrakingEvents();
            
            for(int i = 0; i< trackingEvents.Count; i++)
            {
                // The same string fills both addItem arguments, so code and shown text are
                // identical for every event.
                addItem((String)trackingEvents[i], (String)trackingEvents[i]);
            }

            // An empty event list leaves the combo without a selection.
            if (combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        protected override String getValue()
        {
            return getCode();
        }
        #endregion

    }
}

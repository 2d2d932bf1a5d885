/*
 * Loads the tracking status names returned by getTrakingStatus on the core factory into a plain
 * combo, then selects the first name if any were loaded. Each name goes to addItem in both
 * argument positions, and getValue reports whatever getCode returns.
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
    public class TrackingStatusController : GenericComboController
    {

        #region Constructores
        public TrackingStatusController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public TrackingStatusController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            combo.clearItems();

            // Elements are expected to be strings; any other element type fails the cast in the
            // loop.
            ArrayList trackingStatus = coreFactory.getTrakingStatus();
            
            for(int i = 0; i< trackingStatus.Count; i++)
            {
                // The status text doubles as its own code, so both addItem arguments are the same
                // string.
                addItem((String)trackingStatus[i], (String)trackingStatus[i]);
            }

            // The first status becomes the default only when the list is not empty; otherwise
            // index 0 would not exist.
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

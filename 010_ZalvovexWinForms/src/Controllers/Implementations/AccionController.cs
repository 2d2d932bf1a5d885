/*
 * Fills a plain combo box from the fixed list returned by Constants.getAcciones and then selects
 * the first entry if the list had any. Each entry passes its first and second string to addItem,
 * and getValue reports whatever getCode returns.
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
    public class AccionController : GenericComboController
    {

        #region Constructores
        public AccionController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public AccionController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            // Emptied before loading, so a repeated fill starts from the constant list alone.
            combo.clearItems();

            ArrayList acciones = Constants.getAcciones();
            
            for(int i = 0; i< acciones.Count; i++)
            {
                // Every list element must be a String array with at least two entries; any other
                // element type makes this cast throw InvalidCastException.
                String[] accion = (String[])acciones[i];
                addItem(accion[0], accion[1]);
            }

            // With an empty list nothing is selected, because index 0 would not exist.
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

/*
 * Loads the constant pairs from Constants.getResultados into a plain combo and preselects the
 * first one if any were loaded. Each pair's first and second strings are handed to addItem, and
 * getValue returns whatever getCode reports.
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
    public class ResultadoController : GenericComboController
    {

        #region Constructores
        public ResultadoController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public ResultadoController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            // Cleared first, so a second call to fill starts from the constant list alone.
            combo.clearItems();

            ArrayList resultados = Constants.getResultados();
            
            for(int i = 0; i< resultados.Count; i++)
            {
                // Elements of the list are cast to String arrays and must hold at least two
                // strings; otherwise the cast or the index throws.
                String[] tipoPago = (String[])resultados[i];
                addItem(tipoPago[0], tipoPago[1]);
            }

            // Skips the default selection when the list is empty, because index 0 would be out of
            // range.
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

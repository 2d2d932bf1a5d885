/*
 * Fills a plain combo from the constant list returned by Constants.getNivelEstados and selects the
 * first entry when the list is not empty. Each entry's first and second strings are passed to
 * addItem, and getValue returns whatever getCode yields.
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
    public class NivelEstadoController : GenericComboController
    {

        #region Constructores
        public NivelEstadoController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public NivelEstadoController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            // Cleared before loading, so calling fill again does not repeat entries from an
            // earlier fill.
            combo.clearItems();

            ArrayList nivelesEstado = Constants.getNivelEstados();

            for (int i = 0; i < nivelesEstado.Count; i++)
            {
                // The list must contain String arrays of length two or more; a different element
                // type fails this cast with InvalidCastException.
                String[] nivelProgramacion = (String[])nivelesEstado[i];
                addItem(nivelProgramacion[0], nivelProgramacion[1]);
            }

            // Guards the default selection, since an empty combo has no index 0 to select.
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

/*
 * Fills a plain combo from getUsuarioOrathorByDesc, called with an empty description and 0, and
 * selects the first row if any were loaded. Column 0 and column 1 of each row are passed to
 * addItem. Besides getValue, which reports getCode, getUsuario returns the Content of the selected
 * item as text.
 */
using System;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class UsuarioController : GenericComboController
    {

        #region Constructores
        public UsuarioController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public UsuarioController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            combo.clearItems();

            String[][] usuarios = coreFactory.getUsuarioOrathorByDesc(string.Empty, 0);

            // Each row must carry at least two strings, which go to addItem in column order.
            for (int i = 0; i < usuarios.Length; i++)
            {
                addItem(usuarios[i][0], usuarios[i][1]);
            }

            // The first user becomes the default selection only when rows were returned.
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

        /// <summary>
        /// Returns the empty string when nothing is selected, so callers never receive null. The
        /// cast assumes every item in the combo is a ComboBoxItem; any other item type throws
        /// InvalidCastException.
        /// </summary>
        internal string getUsuario()
        {
            if (combo.SelectedItem != null)
                return ((ComboBoxItem) combo.SelectedItem).Content.ToString();
            return string.Empty;
        }
    }
}

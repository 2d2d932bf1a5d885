/*
 * Loads third-party banks into a plain combo by calling getBancoTerceroByFilter with an empty
 * filter and 0, then sorts the items ascending by the controller's display format. Unlike the
 * constant-list controllers, fill sets no selection itself.
 */
using System;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class BancoTerceroController : GenericComboController
    {

        #region Constructores
        public BancoTerceroController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public BancoTerceroController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            combo.clearItems();

            String[][] bancos = coreFactory.getBancoTerceroByFilter("", 0);
            // Each row must hold at least two strings; column 0 and column 1 go to addItem in that
            // order.
            for (int i = 0; i < bancos.Length; i++)
            {
                addItem(bancos[i][0], bancos[i][1]);
            }

            // Sorting runs once, after every item has been added, so the order shown follows
            // displayFormat rather than the order in which the core returned the rows.
            ComboBoxItem.sortCombo(this.combo, SortOrder.Ascending, this.displayFormat);
        }

        protected override String getValue()
        {
            return getCode();
        }
        #endregion

    }
}

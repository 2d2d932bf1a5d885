/*
 * Fills a normal combo box with tax-zone (ZonaTributaria) entries taken from the core, then sorts
 * them ascending by display text; getValue returns the selected code.
 */
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using System.Windows.Forms;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Controllers.Generic;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class ZonaTributariaController : GenericComboController
    {
        public ZonaTributariaController(ZalvovexNormalComboBox combo, string errorMessage, ICore core) : base(combo, errorMessage, core) { }
        public ZonaTributariaController(ZalvovexNormalComboBox combo, ICore core) : base(combo, core) { }

        /// <summary>
        /// Clears the combo first so repeated calls do not duplicate entries. Each returned row
        /// gives its column 0 and column 1 to addItem, and the list is then sorted ascending using
        /// displayFormat.
        /// </summary>
        public override void fill()
        {
            combo.clearItems();
            string[][] res = coreFactory.getZonaTributariaByDesc("", 0);
            for (int i = 0; i < res.Length; i++)
            {
                addItem(res[i][0], res[i][1]);
            }
            ComboBoxItem.sortCombo(combo, SortOrder.Ascending, displayFormat);
        }


        protected override string getValue()
        {
            return getCode();
        }
    }
}

/*
 * Fills a plain combo with the rows returned by getWfDesignerByDesc for an empty description,
 * false and 0, and selects the first row when there is one. Column 0 and column 1 of each row go
 * to addItem, and getValue returns whatever getCode yields.
 */
using System;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class WorkflowController : GenericComboController
    {

        #region Constructores
        public WorkflowController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public WorkflowController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            combo.clearItems();

            String[][] workflows = coreFactory.getWfDesignerByDesc("", false, 0);

            // Each row must hold at least two strings; a shorter row throws
            // IndexOutOfRangeException.
            for (int i = 0; i < workflows.Length; i++)
            {
                addItem(workflows[i][0], workflows[i][1]);
            }

            // An empty result leaves nothing selected, since index 0 would be out of range.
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

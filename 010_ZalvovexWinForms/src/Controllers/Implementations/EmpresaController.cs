/*
 * Fills a plain combo with the EmpresaOrathor records that readEmpresaOrathor returns for an empty
 * filter and 0. Each company's CodEmpresa and Denominacion go to addItem, and the items are then
 * sorted ascending using displayFormat. fill sets no selection itself, and getValue reports
 * whatever getCode returns.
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
    public class EmpresaController : GenericComboController
    {

        #region Constructores
        public EmpresaController(ZalvovexNormalComboBox combo, string errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
            
        }

        public EmpresaController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        public override void fill()
        {
            combo.clearItems();

            // This overload takes a filter and a number and returns a container. The one-argument
            // overload in EmpresaFakeController returns a single company by code.
            BusinessContainer<EmpresaOrathor> empresas = coreFactory.readEmpresaOrathor("", 0);
            foreach (EmpresaOrathor empresa in empresas)
            {
                addItem(empresa.CodEmpresa, empresa.Denominacion);
            }

            ComboBoxItem.sortCombo(this.combo, SortOrder.Ascending, this.displayFormat);
        }

        protected override String getValue()
        {
            return getCode();
        }
        #endregion

    }
}

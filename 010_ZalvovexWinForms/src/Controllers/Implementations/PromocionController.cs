/*
 * Fake-combo controller for promotions (Promocion). The combo's Code is resolved to the
 * promotion's Denominacion, and a modal PromocionSearchForm lets the user pick a row whose code
 * and name fill the combo. The overrides share only the combo's Code, and each reports exceptions
 * through FormException instead of letting them propagate. This file has no using directive for
 * Zalvovex.Interfaces.Util, which is why showAddForm spells out the message-box types in full.
 */
using System;
using VelvoRia.Core;
using Zalvovex.WinForms.Controllers.Controls;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Implementations.Promotora;
using VelvoRia.Core.Promotora;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Controllers.Implementations
{

    #region Controlador de promoción

    public class PromocionController : GenericFakeComboController
    {
        public PromocionController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public PromocionController(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }


        /// <summary>
        /// Looks up the promotion by the current Code and returns Denominacion. The result is null
        /// when no promotion matches, or the empty string when the read throws.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                Promocion o = coreFactory.readPromocion(this.fakeCombo.Code);
                if (o != null)
                {
                    description = o.Denominacion;
                }
                else
                {
                    description = null;
                }
            }
            catch (Exception exception)
            {
                FormException fe = new FormException(exception);
                fe.Show();
            }
            return description;
        }

        /// <summary>
        /// True is returned only after OK with a selected row. Columns 0 and 1 supply the code and
        /// the name.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (PromocionSearchForm searchForm = new PromocionSearchForm())
                {
                    searchForm.ShowDialog(this.getParentForm());
                    if (searchForm.DialogResult == DialogResult.OK)
                    {
                        string[] row = searchForm.getSelectedRow();
                        if (row != null)
                        {
                            fakeCombo.Code = row[0];
                            setDescription(row[1]);
                            result = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                FormException fe = new FormException(exception);
                fe.Show();
            }
            return result;
        }
        /// <summary>
        /// Always declines to add a promotion: a message is shown and false returned.
        /// </summary>
        protected override bool showAddForm()
        {
            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Insertar no esta habilitado para ser usado desde aquí.", "Información", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            return false;
        }

        protected override string getValue()
        {
            return getCode();
        }


        public override string getCode()
        {
            return this.fakeCombo.Code;
        }

        /// <summary>
        /// Only replaces the code; the shown name is not reloaded here.
        /// </summary>
        public override void setCode(string code)
        {
            this.fakeCombo.Code = code;
        }
    }

    #endregion
}

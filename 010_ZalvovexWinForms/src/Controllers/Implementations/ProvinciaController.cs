/*
 * Fake-combo controller for provinces. The combo's Code is treated as a numeric key, and
 * readDescription returns the province's REGIDEN field. The search override uses
 * ProvinciasSearchForm and copies the chosen row's code and description into the combo. The only
 * state the overrides share is the combo's Code, and each catches its own exceptions and displays
 * them in a FormException window.
 */
using System;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using Zalvovex.WinForms.Searchs.Implementations.Provincias;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Controllers.Generic;
using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class ProvinciaController : GenericFakeComboController
    {
        public ProvinciaController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public ProvinciaController(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }
        /// <summary>
        /// Converts Code to a long before the lookup. Returns REGIDEN, null if no province matches,
        /// or the empty string if the read throws.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                long code = 0;
                // TryParse's result is ignored, and a failed parse leaves code at 0. For example,
                // a Code of "AB" looks up province 0, while "28" looks up province 28.
                long.TryParse(this.fakeCombo.Code, out code);
                Provincia o = coreFactory.readProvincia(code);
                if (o != null)
                {
                    description = o.REGIDEN;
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
        /// Only OK with a non-null row changes the combo. Column 0 becomes the code and column 1
        /// the description.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (ProvinciasSearchForm searchForm = new ProvinciasSearchForm())
                {
                    searchForm.ShowDialog(this.getParentForm());
                    if (searchForm.DialogResult == DialogResult.OK)
                    {
                        string[] row = searchForm.getSelectedRow();
                        if (row != null)
                        {
                            this.fakeCombo.Code = row[0];
                            this.setDescription(row[1]);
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
        /// Adding provinces is refused: a message is shown and false returned.
        /// </summary>
        protected override bool showAddForm()
        {
            ZalvovexMessageBox.Show("Insertar no esta habilitado para ser usado desde aquí.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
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
        /// Stores the code as text; parsing happens only later, in readDescription.
        /// </summary>
        public override void setCode(string code)
        {
            this.fakeCombo.Code = code;
        }
    }
}

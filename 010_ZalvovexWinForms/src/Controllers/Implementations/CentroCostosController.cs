/*
 * Links a fake combo to cost-centre records. The code typed in the combo is looked up to get the
 * record's first-level description, and a modal search form lets the user pick a code and
 * description pair, which is written back to the combo. The overrides share only the combo's Code:
 * readDescription reads it, while search and setCode write it. Errors from the core lookup or the
 * search dialog are caught and shown in a FormException window, so callers get a plain result
 * value instead of an exception.
 */
using System;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using Zalvovex.WinForms.Searchs.Implementations.Contabilidad;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Controllers.Generic;
using VelvoRia.Core.Gestion;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    /// <summary>
    /// Controlador de la fakeCombo de Centro de costes
    /// </summary>
    public class CentroCostosController : GenericFakeComboController
    {
        public CentroCostosController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public CentroCostosController(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }


        /// <summary>
        /// Looks up the cost centre for the current Code through coreFactory and returns its
        /// DescPrimerNivel. An unknown code returns null. A thrown exception leaves the initial
        /// empty string in place, so "not found" (null) can be told apart from "lookup failed"
        /// ("").
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                CentroCostos o = coreFactory.readCentroCostos(this.fakeCombo.Code);
                if (o != null)
                {
                    description = o.DescPrimerNivel;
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
        /// Returns true only when the dialog closes with OK and a row is selected. Cancelling, or
        /// confirming with no row selected, leaves Code and the description as they were.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (CentrosCostosSearchForm searchForm = new CentrosCostosSearchForm())
                {
                    searchForm.ShowDialog(this.getParentForm());
                    if (searchForm.DialogResult == DialogResult.OK)
                    {
                        string[] row = searchForm.getSelectedRow();
                        if (row != null)
                        {
                            // Column 0 of the selected row is used as the code and column 1 as its
                            // description.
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
        /// The combo never adds records. It shows an informational message and always reports that
        /// nothing was inserted.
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
        /// This only assigns Code. The shown description is not refreshed here.
        /// </summary>
        public override void setCode(string code)
        {
            this.fakeCombo.Code = code;
        }
    }
}

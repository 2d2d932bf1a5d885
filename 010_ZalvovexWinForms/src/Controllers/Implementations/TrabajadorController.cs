/*
 * Fake-combo controller for workers (TrabajadorOrathor), keyed by an integer code. readDescription
 * builds the shown text from the worker's first name and both surnames. The search override takes
 * the description from column 24 of the bound search form's row, so the two paths read the
 * description from different sources. The overrides share only the combo's Code, and each catches
 * exceptions and shows them in a FormException window.
 */
using System;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Controllers.Generic;
using VelvoRia.Core.ImputacionCostos.Ficheros;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class TrabajadorController : GenericFakeComboController
    {
        public TrabajadorController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public TrabajadorController(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }


        /// <summary>
        /// Returns the joined full name of the worker with the current Code, or null when no worker
        /// is found.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                int code;
                TrabajadorOrathor o = null;
                // If Code is not a valid int, no read is attempted: o stays null and the method
                // returns null. For example, "12a" returns null, while "12" triggers the lookup.
                bool ok = int.TryParse(this.fakeCombo.Code, out code);
                if (ok)
                {
                    o = coreFactory.readTrabajadorOrathor(code);
                }
                if (o != null)
                {
                    // Fields are joined with single spaces in the order Nombre, Apellido1,
                    // Apellido2.
                    description = o.Nombre + " " + o.Apellido1 + " " + o.Apellido2;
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
        /// The dialog is owned by the parent form. True is returned only after OK with a selected
        /// row, which supplies the code at index 0 and the description at index 24.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (TrabajadorSearchBoundForm searchForm = new TrabajadorSearchBoundForm())
                {
                    searchForm.ShowDialog(getParentForm());
                    if (searchForm.DialogResult == DialogResult.OK)
                    {
                        string[] row = searchForm.getSelectedRow();

                        if (row != null)
                        {
                            fakeCombo.Code = row[0];
                            setDescription(row[24]);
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
        /// Adding workers from here is disabled: a message is shown and false returned.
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
        /// Sets only the code; the full name is not rebuilt here.
        /// </summary>
        public override void setCode(string code)
        {
            this.fakeCombo.Code = code;
        }
    }
}

/*
 * Fake-combo controller for chart-of-accounts entries (PlanCuentas), whose lookups depend on a
 * company and fiscal year taken from an EjercicioController predecessor. setPredecessor must run
 * before readDescription or search, because both read the predecessor's getEmpresa and getCode.
 * setPredecessor also registers this controller as a child of the predecessor, and enables or
 * disables the combo when the company or year changes. Errors from the core or the dialog are
 * caught and shown through FormException.
 */
using System;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using Zalvovex.WinForms.Searchs.Implementations.Contabilidad;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Controllers.Generic;
using VelvoRia.Core.Contabilidad;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    /// <summary>
    /// Controlador de la fakeCombo de PlanCuentas
    /// </summary>
    public class PlanCuentasController : GenericFakeComboController
    {
        public PlanCuentasController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public PlanCuentasController(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }

        /// <summary>
        /// Snapshot of the predecessor's company and year taken when it is set, so later changes
        /// can be compared against these stored strings even when no controller reference is held.
        /// </summary>
        private struct FixedPredecessor
        {
            public string empresa;
            public string ejercicio;
        }

        private FixedPredecessor fixedPredecessor;
        /// <summary>
        /// Controller supplying the company (getEmpresa) and fiscal year (getCode) that scope every
        /// account lookup and search.
        /// </summary>
        private EjercicioController predecessor;


        /// <summary>
        /// Reads the account using the predecessor's company and year plus the combo's Code, and
        /// returns Descripcion or null. If no predecessor is set, the dereference throws, the error
        /// is shown, and the empty string is returned.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                string ej = this.predecessor.getCode();
                PlanCuentas o = coreFactory.readPlanCuentas(this.predecessor.getEmpresa(), ej, this.fakeCombo.Code);
                if (o != null)
                {
                    description = o.Descripcion;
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
        /// The search form is scoped to the predecessor's company and year. Its rows carry the code
        /// at index 2 and the description at index 3, unlike the two-column rows of other searches.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (PlanCuentasSearchForm searchForm = new PlanCuentasSearchForm(this.predecessor.getEmpresa(), this.predecessor.getCode()))
                {
                    searchForm.ShowDialog(this.getParentForm());
                    if (searchForm.DialogResult == DialogResult.OK && searchForm.getSelectedRow() != null)
                    {
                        string[] selected = searchForm.getSelectedRow();
                        this.fakeCombo.Code = selected[2];
                        this.setDescription(selected[3]);
                        result = true;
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

        public override void setCode(string code)
        {
            this.fakeCombo.Code = code;
        }

        /// <summary>
        /// Tracks whether the company/year pair changed, using the pair being replaced. Example:
        /// the previous pair is ("E1", "X") and the new controller reports ("E1", "Y"); the year
        /// differs, so triggerEnable is true. With no earlier predecessor, it is always true.
        /// </summary>
        public void setPredecessor(EjercicioController ejercicioController)
        {
            bool triggerEnable = false;
            if (!this.hasPredecessor)
                triggerEnable = true;
            else
                if (this.predecessor == null)
                {
                    // hasPredecessor is set but no controller is stored, so the comparison uses
                    // the saved snapshot.
                    triggerEnable = !fixedPredecessor.empresa.Equals(ejercicioController.getEmpresa()) || !fixedPredecessor.ejercicio.Equals(ejercicioController.getCode());
                }
                else
                {
                    triggerEnable = !this.predecessor.getEmpresa().Equals(ejercicioController.getEmpresa()) || !this.predecessor.getCode().Equals(ejercicioController.getCode());
                }

            // These assignments come after the comparisons. Overwriting first would make the old
            // and new values always equal.
            this.predecessor = ejercicioController;
            this.fixedPredecessor.empresa = ejercicioController.getEmpresa();
            this.fixedPredecessor.ejercicio = ejercicioController.getCode();

            this.hasPredecessor = true;
            // Registers this controller with the predecessor as a child.
            ejercicioController.addChild(this);
            if (triggerEnable)
            {
                // The combo is enabled only when the predecessor reports no error and a non-empty
                // year code; otherwise it is disabled. This only happens when triggerEnable is
                // true, so an unchanged pair leaves the enabled state untouched.
                if (ejercicioController.getError() == null && !ejercicioController.getCode().Equals(""))
                    this.enable();
                else
                    this.disable();
            }
        }
    }
}

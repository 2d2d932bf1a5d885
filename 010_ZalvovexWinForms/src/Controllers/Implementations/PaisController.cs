/*
 * Fake-combo controller for countries. The combo's Code is resolved to the country's Nombre
 * through coreFactory. A bound search form returns a whole Pais object, whose Codigo and Nombre
 * are then written into the combo. The overrides share only the combo's Code, and each catches its
 * own exceptions and shows them in a FormException window.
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
    public class PaisController : GenericFakeComboController
    {
        public PaisController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public PaisController(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }
        /// <summary>
        /// Returns the Nombre of the country whose code is in the combo, null if there is none, or
        /// the empty string if the read throws.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                Pais p = coreFactory.readPais(this.fakeCombo.Code);
                if (p != null)
                {
                    description = p.Nombre;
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
        /// Here the dialog's return value is checked directly, and the dialog is opened without an
        /// owner form. On OK, the selected object is cast to Pais. If the cast throws, the catch
        /// shows the error and false is returned.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (PaisSearchBoundForm searchForm = new PaisSearchBoundForm())
                {
                    if (searchForm.ShowDialog() == DialogResult.OK)
                    {
                        Pais p = (Pais)searchForm.getSelectedObject();
                        this.fakeCombo.Code = p.Codigo;
                        this.setDescription(p.Nombre);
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
        /// <summary>
        /// Country creation is not offered from the combo: a message is shown and false returned.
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
        /// Sets only the code; the name shown beside it is left as it was.
        /// </summary>
        public override void setCode(string code)
        {
            this.fakeCombo.Code = code;
        }
    }
}

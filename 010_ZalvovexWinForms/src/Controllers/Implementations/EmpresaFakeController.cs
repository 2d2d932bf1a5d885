/*
 * Drives a fake combo for companies: the user types or picks a code, and its description is
 * resolved as an EmpresaOrathor through the core factory. readDescription maps the current code to
 * the company's Denominacion. search opens a modal company search form and, on OK, writes the
 * chosen code and its description back. showAddForm only informs the user that inserting is
 * disabled here. getCode and setCode read and write fakeCombo.Code directly, and getValue returns
 * that code. Any exception in a lookup or search is displayed through FormException and swallowed.
 */
using System;
using GarlaVan;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Comunes;
using Zalvovex.WinForms.Searchs.Implementations.Empresas;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class EmpresaFakeController : GenericFakeComboController
    {

        #region Constructores
        public EmpresaFakeController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core)
            : base(fakeCombo, errorMessage, core)
        {
            
        }

        public EmpresaFakeController(ZalvovexFakeCombo fakeCombo, ICore core)
            : base(fakeCombo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        /// <summary>
        /// The result depends on the lookup. A company that is found yields its Denominacion. A
        /// missing company yields null. A lookup that throws yields the empty string, because the
        /// initial value survives when the catch only shows the error.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                // Uses the single-code overload, unlike the filtered overload that returns a
                // container.
                EmpresaOrathor empresa = coreFactory.readEmpresaOrathor(this.fakeCombo.Code);
                if (empresa != null)
                {
                    description = empresa.Denominacion;
                }
                else
                {
                    description = null;
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
            return description;
        }

        /// <summary>
        /// withDescription decides whether the search form opens pre-filtered by the current code.
        /// The control changes only when the dialog closes with OK, and the boolean tells the
        /// caller whether that happened.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool isOk = false;
            try
            {
                using (EmpresasSearchForm search = new EmpresasSearchForm())
                {
                    if (withDescription)
                    {
                        search.setSearchText(fakeCombo.Code);
                    }
                    // The dialog is modal to the parent form. The using block disposes it once the
                    // result has been read.
                    search.ShowDialog(getParentForm());
                    if (search.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // Column 0 of the selected row is treated as the company code and read
                        // again from the core, so the stored description is the record's
                        // Denominacion.
                        string[] item = search.getSelectedRow();
                        EmpresaOrathor moneda = coreFactory.readEmpresaOrathor(item[0]);
                        fakeCombo.Code = item[0];
                        this.setDescription(moneda.Denominacion);
                        isOk = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
            return isOk;
        }

        /// <summary>
        /// Always returns false after the information box, so the caller sees that nothing was
        /// added.
        /// </summary>
        protected override bool showAddForm()
        {
            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Insertar no esta habilitado para ser usado desde aquí.", "Información", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            return false;
        }

        protected override String getValue()
        {
            return getCode();
        }

        /// <summary>
        /// Reads the fake combo directly, so this is the raw code as typed or set, whether or not a
        /// company with that code exists.
        /// </summary>
        public override string getCode()
        {
            return this.fakeCombo.Code;
        }

        public override void setCode(string code)
        {
            fakeCombo.Code = code;
        }

        #endregion
    }
}

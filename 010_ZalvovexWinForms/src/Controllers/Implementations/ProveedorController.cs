/*
 * Connects a ZalvovexFakeCombo to suppliers: the combo's Code is the supplier number, and the
 * description is the supplier's name. readDescription looks up the name for the typed number.
 * search opens a modal supplier search and writes the picked code and name back to the combo.
 * Adding a supplier from here is refused with a message, and the value the controller reports is
 * the code itself.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Controllers.Controls;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Searchs.Implementations.Proveedores;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Terceros;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    /// <summary>
    /// Supplier selector of ZalvovexDomainFakeComboBox (FakeControllerType.Proveedor): the code is
    /// the supplier number, the description its name.
    /// </summary>
    public class ProveedorController : GenericFakeComboController
    {
        public ProveedorController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public ProveedorController(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }

        /// <summary>
        /// Returns the supplier's name, null when the code is not a supplier number or no supplier
        /// has it, or an empty string when the read throws after the error is shown.
        /// </summary>
        internal override string readDescription()
        {
            // Null stays the result when the code is not a number or no supplier has it.
            string description = null;
            try
            {
                int codigo;
                // Non-numeric text, including an empty code, skips the read altogether.
                if (int.TryParse(this.fakeCombo.Code, out codigo))
                {
                    ProveedorOrathor p = coreFactory.readProveedorOrathor(codigo);
                    if (p != null)
                    {
                        description = p.Nombre;
                    }
                }
            }
            catch (Exception exception)
            {
                // An empty string, unlike null, tells the caller that the read failed and the
                // error was already shown.
                description = "";
                FormException fe = new FormException(exception);
                fe.Show();
            }
            return description;
        }

        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (ProveedoresSearchForm searchForm = new ProveedoresSearchForm())
                {
                    // Opened modally over the parent form, so execution waits here until the
                    // search closes.
                    searchForm.ShowDialog(this.getParentForm());
                    if (searchForm.DialogResult == DialogResult.OK)
                    {
                        // Columns of the search: code, identity document, name.
                        string[] row = searchForm.getSelectedRow();
                        // With no row chosen, the combo is left as it was and the method returns
                        // false.
                        if (row != null)
                        {
                            this.fakeCombo.Code = row[0];
                            this.setDescription(row[2]);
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

        protected override bool showAddForm()
        {
            // Always declines: it shows the notice and returns false, so no supplier is ever
            // created from the combo.
            ZalvovexMessageBox.Show("Insertar no esta habilitado para ser usado desde aquí.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            return false;
        }

        protected override string getValue()
        {
            // The reported value is the raw text in the combo's Code, not a parsed supplier
            // number.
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
    }
}

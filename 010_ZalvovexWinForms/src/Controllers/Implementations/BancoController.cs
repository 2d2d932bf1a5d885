/*
 * Drives a fake combo whose code is typed or picked by the user and whose description is looked up
 * as a Banco through the core factory. readDescription turns the current code into the bank's
 * Denominacion. search opens a modal bank search form and, on OK, stores the chosen code and its
 * description. showAddForm only tells the user that inserting is not available here. Code reads
 * and writes go straight to fakeCombo.Code, and getValue returns that same code. Lookup errors are
 * shown in a FormException window and are not rethrown.
 */
using System;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using GarlaVan;
using Zalvovex.WinForms.Searchs.Implementations.Comunes;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class BancoController : GenericFakeComboController
    {

        #region Constructores
        public BancoController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core)
            : base(fakeCombo, errorMessage, core)
        {
            
        }

        public BancoController(ZalvovexFakeCombo fakeCombo, ICore core)
            : base(fakeCombo, core)
        {

        }
        #endregion

        #region Implementación de métodos abstractos de la clase base.

        /// <summary>
        /// The three outcomes can be told apart: the bank's Denominacion when the code is found,
        /// null when readBanco returns no bank, and the empty string when the lookup throws. The
        /// empty string comes from the initial value, which is kept because the catch only displays
        /// the error.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                Banco banco = coreFactory.readBanco(this.fakeCombo.Code);
                if (banco != null)
                {
                    description = banco.Denominacion;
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
        /// withDescription seeds the search box with the code already typed. Only an OK result
        /// changes the code and description. The return value reports whether that happened, and is
        /// false after a cancel or an error.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool isOk = false;
            try
            {
                using (BancoSearchForm search = new BancoSearchForm())
                {
                    if (withDescription)
                    {
                        search.setSearchText(fakeCombo.Code);
                    }
                    search.ShowDialog(getParentForm());
                    if (search.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // Column 0 of the selected row is taken as the bank code and read again,
                        // so the description comes from the bank record and not from the grid row.
                        string[] item = search.getSelectedRow();
                        Banco banco = coreFactory.readBanco(item[0]);
                        // The code is set before the description, so a description written
                        // afterwards matches the new code.
                        fakeCombo.Code = item[0];
                        this.setDescription(banco.Denominacion);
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
        /// Always returns false after the notice, so no bank is created from this control.
        /// </summary>
        protected override bool showAddForm()
        {
            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Insertar no esta habilitado para ser usado desde aquí.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            return false;
        }

        protected override String getValue()
        {
            return getCode();
        }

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

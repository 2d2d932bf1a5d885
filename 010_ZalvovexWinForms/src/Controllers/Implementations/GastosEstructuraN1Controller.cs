/*
 * Connects a fake combo to first-level structural expense records (GastosEstructuraN1). A code
 * entered in the combo is resolved to the record's DescrPrimerNivel, and a modal search form lets
 * the user pick a row whose code and description go back into the combo. The combo's Code is the
 * only state the overrides share: readDescription reads it, while search and setCode write it.
 * Exceptions from the core read or the dialog are caught and displayed in a FormException, and the
 * method returns its default result.
 */
using System;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using Zalvovex.WinForms.Searchs.Implementations.Estructuras;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Controllers.Generic;
using VelvoRia.Core.Estructuras;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class GastosEstructuraN1Controller : GenericFakeComboController
    {
        public GastosEstructuraN1Controller(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public GastosEstructuraN1Controller(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }


        /// <summary>
        /// Reads the record for the current Code and returns DescrPrimerNivel. If no record exists,
        /// the result is null. If the read throws, the result stays the initial empty string.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                GastosEstructuraN1 o = coreFactory.readGastosEstructuraN1(this.fakeCombo.Code);
                if (o != null)
                {
                    description = o.DescrPrimerNivel;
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
        /// Succeeds only if the dialog returns OK and getSelectedRow gives a row. Otherwise the
        /// combo keeps its previous code and description, and false is returned.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (GastosEstructuraN1SearchForm searchForm = new GastosEstructuraN1SearchForm())
                {
                    searchForm.ShowDialog(this.getParentForm());
                    if (searchForm.DialogResult == DialogResult.OK)
                    {
                        string[] row = searchForm.getSelectedRow();
                        if (row != null)
                        {
                            // In this search form's rows, column 0 holds the code and column 1 the
                            // description shown next to it.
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
        /// Adding new records from the combo is refused every time: a message is shown and false is
        /// returned.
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
        /// Only the code changes here. The description is not looked up again in this method.
        /// </summary>
        public override void setCode(string code)
        {
            this.fakeCombo.Code = code;
        }
    }
}

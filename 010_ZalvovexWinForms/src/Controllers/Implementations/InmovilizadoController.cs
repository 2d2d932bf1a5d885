/*
 * Ties a fake combo to fixed-asset (Inmovilizado) records. readDescription turns the combo's Code
 * into the asset's Descripcion. The search override opens a modal selection form and copies the
 * chosen asset's Codigo and Descripcion into the combo. Because both paths use the same
 * Descripcion field, the text shown after a search matches what a later lookup by code would give.
 * Errors are caught in each method and shown in a FormException window.
 */
using System;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Controllers.Generic;
using VelvoRia.Core.Inmovilizados;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class InmovilizadoController : GenericFakeComboController
    {
        public InmovilizadoController(ZalvovexFakeCombo fakeCombo, string errorMessage, ICore core) : base(fakeCombo, errorMessage, core) { }
        public InmovilizadoController(ZalvovexFakeCombo fakeCombo, ICore core) : base(fakeCombo, core) { }

        /// <summary>
        /// Fetches the asset matching Code through coreFactory. A missing asset yields null. An
        /// exception is shown to the user and leaves the empty string as the result.
        /// </summary>
        internal override string readDescription()
        {
            string description = "";
            try
            {
                Inmovilizado o = coreFactory.readInmovilizado(this.fakeCombo.Code);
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
        /// Unlike row-based searches, this form hands back the selected object itself, cast to
        /// Inmovilizado. A null selection under OK is ignored and the method returns false.
        /// </summary>
        protected override bool search(bool withDescription)
        {
            bool result = false;
            try
            {
                using (InmovilizadoSearchForm searchForm = new InmovilizadoSearchForm())
                {
                    searchForm.ShowDialog(this.getParentForm());
                    if (searchForm.DialogResult == DialogResult.OK)
                    {
                        Inmovilizado selected = (Inmovilizado) searchForm.getSelectedObject();
                        if(selected != null)
                        {
                            this.fakeCombo.Code = selected.Codigo;
                            this.setDescription(selected.Descripcion);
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
        /// Shows an informational message saying insertion is not enabled here, and returns false
        /// so no record is added.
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
        /// Writes the code straight into the combo without fetching or setting a description.
        /// </summary>
        public override void setCode(string code)
        {
            this.fakeCombo.Code = code;
        }
    }
}

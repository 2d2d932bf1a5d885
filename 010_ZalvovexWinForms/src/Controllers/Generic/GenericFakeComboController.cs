/*
 * Drives a ZalvovexFakeCombo, which is a code field paired with a description and search and add
 * buttons. Leaving the code field runs validate. validate gets the description from the subclass's
 * readDescription, may open the search dialog when nothing is found, marks or clears the error,
 * and then moves focus on. The search button calls search directly, and the add button calls
 * showAddForm. validate, setError and removeError share previousValue: validation is skipped while
 * the value equals it, and removeError re-enables children and raises onValueChanged only when it
 * differs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Zalvovex.WinForms.Controllers.Controls;
using Zalvovex.WinForms.Controllers.Generic;
using VelvoRia.Core;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Controllers.Generic
{
    public abstract class GenericFakeComboController : GenericController
    {
		#region atributos

        /// <summary>
        /// Null means no valid description was found. In that case the control itself shows an
        /// empty string, as setDescription does.
        /// </summary>
        protected String description;
        protected ZalvovexFakeCombo fakeCombo;
        /// <summary>
        /// validate treats a null result as an invalid code.
        /// </summary>
        internal abstract String readDescription();
        /// <summary>
        /// Click treats true as a valid pick. validate calls this with true after a failed lookup,
        /// and Click calls it with false.
        /// </summary>
        protected abstract Boolean search(Boolean withDescription);
        protected abstract Boolean showAddForm();
		#endregion


		#region Contructor
		
        public GenericFakeComboController(ZalvovexFakeCombo fakeCombo, String errorMessage, ICore core) : base(errorMessage, core) {
			this.fakeCombo = fakeCombo;

            this.fakeCombo.CodeKeyDown += new KeyEventHandler(KeyDown);
            this.fakeCombo.CodeLeave += new System.EventHandler(Leave);
            this.fakeCombo.SearchButtonClick += new System.EventHandler(Click);
            this.fakeCombo.AddButtonClick += new System.EventHandler(Add);
		}

        public GenericFakeComboController(ZalvovexFakeCombo fakeCombo, ICore core)
            : base(core)
        {
            this.fakeCombo = fakeCombo;

            this.fakeCombo.CodeKeyDown += new KeyEventHandler(KeyDown);
            this.fakeCombo.CodeLeave += new System.EventHandler(Leave);
            this.fakeCombo.SearchButtonClick += new System.EventHandler(Click);
            this.fakeCombo.AddButtonClick += new System.EventHandler(Add);
        }
		#endregion

		#region Public methods

		public override void clear()
		{
			this.fakeCombo.Code = "";
            this.fakeCombo.Description = "";
            this.previousValue = "";
            clearLastValueEventRaised();
			removeError();
            setReadOnly(false);
		}

		public override void setReadOnly(Boolean bvalue)
		{
            // The code is locked when the field is read-only or disabled. The buttons work only
            // when neither holds.
            this.fakeCombo.CodeReadOnly = bvalue || !isEnabled;
            this.fakeCombo.SearchButtonEnabled = !bvalue && isEnabled;
            this.fakeCombo.AddButtonEnabled = !bvalue && isEnabled;
            this.isReadOnly = bvalue;
		}

        public void setFilterByMode(String bvalue)
        {
        }

        public override void setAddButtonVisible(Boolean value)
        {
            fakeCombo.AddButtonVisible = value;
        }

        #endregion


		#region Private Methods
        protected override void Leave(object sender, System.EventArgs e)
        {
            if (ignoreNextLeave)
            {
                // The flag is consumed here, so only one Leave event is skipped.
                ignoreNextLeave = false; return;
            }
            validate(true);
        }

        protected void validate(Boolean openSearchWindow)
        {
            // Nothing has changed since the last validation, so no lookup, error change or focus
            // move happens. This also turns the second Leave after an Enter key into a no-op.
            if (this.previousValue.Equals(this.getValue()))
            {
                return;
            }
 
            // An allowed empty value has no description, so it also reaches setError below.
            // setError then clears the mark instead of showing it, and still disables children.
            if (allowEmpty && this.getValue().Equals(""))
            {

                setDescription(null);
            }
            else
            {

                setDescription(readDescription());
                if (this.getDescription() == null)
                {
                    // The search dialog can set both code and description. Its result is read back
                    // through getDescription just below.
                    if (openSearchWindow)
                    {
                        this.search(true);
                    }
                }
            }

            if (this.getDescription() == null)
            {
                setError();
            }
            else
            {
                removeError();
            }

            // Focus advances after every validation that gets this far, whether the value is valid
            // or not.
            selectNextControl();
        }

        protected override void KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // Enter validates at once. Focus is then moved forward by the form, and again by
            // selectNextControl if it is still on this combo.
            if (e.KeyData == Keys.Return)
            {
                Leave(sender, new System.EventArgs());
                this.getParentForm().SelectNextControl(this.fakeCombo, true, true, true, true);
                selectNextControl();
            }

        }

        protected void Click(object sender, System.EventArgs e)
        {
            // Only a confirmed pick clears the error. A cancelled search leaves the current state
            // as it was.
            if (search(false))
            {
                removeError();
                selectNextControl();
            }
            
        }

        protected void Add(object sender, System.EventArgs e)
        {
            showAddForm();

        }


            protected override void setError()
            {
                disableChilds();
                // Storing the invalid value means that leaving the field again without editing
                // skips validate, so the search window does not reopen on each focus loss.
                previousValue = this.getValue();
                if (allowEmpty == false || !fakeCombo.Code.Equals(""))
                {
                    currentError = errorMessage;
                    if (displayError)
                    {
                        getErrorProvider().SetError(fakeCombo, errorMessage);
                    }
                }
                else
                {
                    currentError = null;
                    getErrorProvider().SetError(fakeCombo, "");
                }
                onValueChanged();

            }


            public override void enable()
            {
                fakeCombo.Code = "";
                fakeCombo.Description = "";
                fakeCombo.Enabled = !isReadOnly;
                fakeCombo.CodeReadOnly = false;
                fakeCombo.SearchButtonEnabled = !isReadOnly;
                fakeCombo.AddButtonEnabled = !isReadOnly;
                removeError();
                // This runs after removeError, so children end disabled even if removeError
                // enabled them.
                disableChilds();
                this.isEnabled = true;
                
            }

            public override void disable()
            {
                fakeCombo.Code = "";
                fakeCombo.Description = "";
                fakeCombo.CodeReadOnly = true;
                fakeCombo.SearchButtonEnabled = false;
                fakeCombo.AddButtonEnabled = false;
                disableChilds();
                removeError();             
                this.isEnabled = false;
            }

            public override String getError()
            {
                // Lazily flags a required code that is empty and has never been validated.
                if (fakeCombo.Code.Equals("") && !allowEmpty && this.currentError == null)
                {
                    setError();
                }

                return currentError;
            }

            protected override void removeError()
            {
                this.currentError = null;
                getErrorProvider().SetError(fakeCombo, "");
                // This is the same change guard validate uses: only a new value re-enables
                // children and notifies, and only once.
                if (!previousValue.Equals(this.getValue()))
                {
                    enableChilds();
                    previousValue = this.getValue();
                    onValueChanged();
                }
            }

            protected void setDescription(String desc)
            {
                if (desc != null)
                {
                    fakeCombo.Description = desc;

                }
                else
                {
                    fakeCombo.Description = "";
                }
                // The raw value is stored, so null still marks a failed lookup even though the
                // control shows an empty string.
                this.description = desc;
            }

            protected String getDescription()
            {
                return this.description;
            }


            private void selectNextControl()
            {
                if (getParentForm().ActiveControl == null)
                {
                    return;
                }

                int i = 0;
                // Focus keeps moving on while the active control has this combo's Name, at most
                // twice, so a form where focus cannot leave does not loop forever.
                while (this.fakeCombo.Name.Equals(getParentForm().ActiveControl.Name) && i < 2)
                {
                    this.getParentForm().SelectNextControl(this.getParentForm().ActiveControl, true, true, true, true);
                    i++;
                }
            }


            public override void hideError()
            {
                this.getErrorProvider().SetError(this.fakeCombo, "");
                this.displayError = false;
            }

            public override void showError()
            {
                if (this.currentError != null)
                {
                    this.getErrorProvider().SetError(this.fakeCombo, this.currentError);
                }
                this.displayError = true;
            }

            public void validate()
            {
                // Clearing previousValue forces a lookup for any non-empty value, without opening
                // the search window. An empty value still equals it and returns at once.
                previousValue = String.Empty;
 
                validate(false);
            }

            public override void focus()
            {
                this.fakeCombo.Focus();
            }
        #endregion

            protected Form getParentForm()
            {
                // Assumes fakeCombo is also a ZalvovexDomainFakeComboBox. Any other type throws on
                // the cast.
                return ((ZalvovexDomainFakeComboBox)(object)fakeCombo).getParentForm();
            }

            protected ErrorProvider getErrorProvider()
            {
                Form frm = getParentForm();
                if (frm != null)
                {
                    return ((NormalWindow)(object)frm).getErrorProvider();
                }
                return new ErrorProvider();
            }

            /// <summary>
            /// Values come from lookups and the search dialog, not from a preloaded list, so there
            /// is nothing to fill.
            /// </summary>
            public override void fill()
            {
 
            }

    }

}

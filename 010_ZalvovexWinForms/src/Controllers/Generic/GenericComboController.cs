/*
 * Binds a ZalvovexNormalComboBox to the shared controller lifecycle. The constructor hooks the
 * combo's key, selection and focus-loss events, and each of them ends in Leave, which matches the
 * typed text against the item list and then sets or clears the error. setError and removeError
 * track previousValue, so children are re-enabled and onValueChanged is raised once per real
 * change rather than on every event. Subclasses supply fill, which loads items through addItem,
 * and getValue. enable, disable and clear reset the combo and then run that same validation path
 * again.
 */
using System;
using VelvoRia.Core;
using System.Windows.Forms;
using Zalvovex.WinForms.Controllers.Controls;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Util;


namespace Zalvovex.WinForms.Controllers.Generic
{
    public abstract class GenericComboController : GenericController
    {
        #region atributos

        protected ZalvovexNormalComboBox combo;
        /// <summary>
        /// Each item receives this format when addItem builds it. Replacing the field later leaves
        /// items already added unchanged.
        /// </summary>
        protected ComboDisplayFormat displayFormat = ComboDisplayFormat.CodeDescription;
        /// <summary>
        /// Code length passed to every item that addItem builds.
        /// </summary>
        protected ComboBoxItem.CodeLen len = new ComboBoxItem.CodeLen(0);

        #endregion

        #region Contructor

        public GenericComboController(ZalvovexNormalComboBox combo, String errorMessage, ICore core)
            : base(errorMessage, core)
        {
            this.combo = combo;
            this.combo.KeyDown += new KeyEventHandler(KeyDown);
            // SelectedIndexChanged is routed to Leave as well, so a pick from the list is
            // validated at once. Any code that sets SelectedIndex re-enters Leave, which is why
            // the ignoreNextLeave flag exists.
            this.combo.SelectedIndexChanged += new EventHandler(Leave);
            this.combo.Leave += new EventHandler(Leave);
            // Keeps items in the order addItem inserted them instead of sorting them
            // alphabetically.
            this.combo.Sorted = false;

        }

        public GenericComboController(ZalvovexNormalComboBox combo, ICore core)
            : base(core)
        {
            this.combo = combo;
            this.combo.KeyDown += new KeyEventHandler(KeyDown);
            this.combo.SelectedIndexChanged += new EventHandler(Leave);
            this.combo.Leave += new EventHandler(Leave);
            this.combo.Sorted = false;
        }

      #endregion


        #region Methods
        public override void clear()
        {
            this.combo.SelectedIndex = -1;
            this.combo.Text = "";
            // Leave runs first, so the emptied combo goes through the same error and previousValue
            // bookkeeping as user input. The removeError call below then clears any mark it set.
            this.Leave(combo, new System.EventArgs());
            clearLastValueEventRaised();
            removeError();
            setReadOnly(false);
        }


        public override void setReadOnly(Boolean bvalue)
        {
            // The combo stays usable only when it is neither read-only nor disabled. For example,
            // after disable() sets isEnabled to false, setReadOnly(false) still leaves it greyed.
            this.combo.Enabled = !bvalue && isEnabled;
            this.isReadOnly = bvalue;
        }

        public override void setAddButtonVisible(bool value)
        {
            
        }
        #endregion


        #region Private Methods
            protected override void Leave(object sender, System.EventArgs e)
            {
                // The flag is set when this controller changed SelectedIndex itself or has already
                // validated on a key press, so the event that follows is consumed exactly once.
                if (ignoreNextLeave)
                {
                    ignoreNextLeave = false;
                    return;
                }

                int selectPosition = ComboBoxItem.getCboItemLocation(combo.Text, combo);

                // There is neither a list selection nor an item matching the typed text. A
                // location of -1 is treated as no match.
                if (combo.SelectedIndex == -1 && selectPosition == -1)
                {
                    setError();
                }
                else
                {
                    if (combo.SelectedIndex == -1)
                    {
                        // Selecting the matched item raises SelectedIndexChanged, which calls
                        // Leave again. The flag makes that nested call return at once.
                        ignoreNextLeave = true;
                        combo.SelectedIndex = selectPosition;
                    }
                    removeError();
                }
            }

     


            protected override void KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                // Keys.LButton | Keys.Back equals Keys.Tab, so the third case is Shift+Tab.
                // Validation runs now, and the flag then swallows the Leave event fired as focus
                // moves.
                if (e.KeyData == Keys.Return || e.KeyData == Keys.Tab || e.KeyData == ((Keys)(Keys.LButton | Keys.Back | Keys.Shift)))
                {
                    Leave(sender, new System.EventArgs());
                    ignoreNextLeave = true;
                }

                if (e.KeyData == Keys.Return)
                {
                    // Enter is turned into a forward move to the next control in tab order,
                    // including nested containers, wrapping at the end.
                    getParentForm().SelectNextControl(combo, true, true, true, true);
                }
            }



            protected override void setError()
            {
                // Children depend on this value, so they are disabled while it is invalid.
                disableChilds();


                // Clearing previousValue makes sure the next removeError sees a difference, so it
                // re-enables children and raises onValueChanged.
                previousValue = "";

                // An empty combo is an error only when empty is not allowed. Non-empty unmatched
                // text is always an error.
                if (!allowEmpty || !combo.Text.Equals(""))
                {
                    currentError = errorMessage;
                    if (displayError)
                    {
                        // The mark is drawn only once the parent exists. currentError is kept
                        // either way, so showError or getError can report it later.
                        if (combo.Parent != null && combo.Parent.Created)
                        {
                            getErrorProvider().SetError(combo, errorMessage);
                            
                        }
                    }
                }
                else
                {
                    currentError = null;
                    getErrorProvider().SetError(combo, "");

                }
                onValueChanged();


            }


            protected override void removeError()
            {
                getErrorProvider().SetError(combo, "");
                this.currentError = null;
                // Only a real change of value re-enables children and notifies, so repeated Leave
                // events on the same value stay silent.
                if (!previousValue.Equals(getValue()))
                {
                    enableChilds();
                    previousValue = getValue();
                    onValueChanged();
                }
            }
        #endregion


        #region getters y setters

            public override void enable()
            {
                combo.SelectedIndex = -1;
                combo.Text = "";
                combo.Enabled = !isReadOnly;
                removeError();
                // Items are reloaded after the reset. Children are disabled afterwards, so they
                // stay off even if removeError or events raised while filling enabled them.
                fill();
                disableChilds();
                isEnabled = true;
                
            }

            public override void disable()
            {

                combo.SelectedIndex = -1;
                combo.Text = "";
                combo.Enabled = false;
                removeError();
                disableChilds();
                isEnabled = false;
            }

            public override String getError()
            {
                // Lazily flags a required combo that is empty and has not yet been through Leave,
                // so callers polling for errors still see it.
                if (combo.Text.Equals("") && !allowEmpty && this.currentError == null)
                {
                    setError();
                }

                return currentError;
            }

            public ComboDisplayFormat getDisplayFormat()
            {
                return displayFormat;
            }

            public void setDisplayFormat(ComboDisplayFormat displayFormat)
            {
                this.displayFormat = displayFormat;
            }

            public override void hideError()
            {
                this.getErrorProvider().SetError(this.combo, "");
                this.displayError = false;
            }

            public override void showError()
            {
                if (this.currentError != null)
                {
                    this.getErrorProvider().SetError(this.combo, this.currentError);
                }
                this.displayError = true;
            }

            public override void focus()
            {
                this.combo.Focus();
            }

            public override String getCode()
            {
                if (combo.SelectedItem != null)
                {
                    return ((ComboBoxItem)combo.SelectedItem).getCode();
                }

                return "";
            }

            public override void setCode(String code)
            {
                combo.SelectedIndex = ComboBoxItem.getCboItemLocation(code, combo);
                Leave(combo, new System.EventArgs());
            }

            protected void addItem(String code, String description)
            {
                combo.addItems(new ComboBoxItem(code, description, displayFormat, len));

            }

      #endregion

            protected Form getParentForm()
            {

                // Assumes the combo is also a ZalvovexDomainComboBox. Any other type throws
                // InvalidCastException.
                return ((ZalvovexDomainComboBox)(object)combo).getParentForm();
            }


            protected ErrorProvider getErrorProvider()
            {
                Form frm = getParentForm();
                if (frm != null)
                {
                    return ((NormalWindow)(object)frm).getErrorProvider();
                }
                // Without a parent form, a fresh provider is returned so SetError calls still
                // succeed.
                return new ErrorProvider();
            }



    }
}

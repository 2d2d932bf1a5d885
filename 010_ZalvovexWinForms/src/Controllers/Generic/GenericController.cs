using System;
using System.Collections.Generic;
using VelvoRia.Core;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.WinForms.Controllers.Controls;

namespace Zalvovex.WinForms.Controllers.Generic
{
    /// <summary>
    /// No explicit values, so reordering changes the underlying ints.
    /// </summary>
    public enum ControllerStatus
    {
        ValidData, InvalidData, Empty
    }

    public enum ComboDisplayFormat
    {
        Code, CodeDescription, Description
    }

    /// <summary>
    /// Raised with validation details when a controller value changes.
    /// </summary>
    public delegate void ControllerEventHandler(Object sender, ValidationEventArgs e);

    /// <summary>
    /// The value a controller has just validated and the error it holds for it (null when valid).
    /// </summary>
    public class ValidationEventArgs : EventArgs
    {
        private readonly String value;
        private readonly String error;

        public ValidationEventArgs(String value, String error)
        {
            this.value = value;
            this.error = error;
        }

        public String Value { get { return value; } }
        public String Error { get { return error; } }
    }

    /// <summary>
    /// Base of the combo and fake combo controllers: reads its data through the core, keeps the
    /// current error of its control, and enables or disables the controllers that depend on its
    /// value (its children).
    /// </summary>
    public abstract class GenericController
    {
        protected ICore coreFactory;
        protected String errorMessage = "";
        protected String currentError = null;
        protected Boolean displayError = true;
        protected Boolean allowEmpty = true;
        protected Boolean isEnabled = true;
        protected Boolean isReadOnly = false;
        protected Boolean ignoreNextLeave = false;
        protected Boolean hasPredecessor = false;
        // Last value that passed validation; subclasses compare against it to raise changes once.
        protected String previousValue = "";
        // Last value announced through ValueChanged.
        private String lastValueEventRaised = null;
        private readonly List<GenericController> childs = new List<GenericController>();

        public event ControllerEventHandler ValueChanged;

        public GenericController(String errorMessage, ICore core)
        {
            this.errorMessage = errorMessage;
            this.coreFactory = core;
        }

        public GenericController(ICore core)
        {
            this.coreFactory = core;
        }

        public abstract void clear();
        public abstract void setReadOnly(Boolean bvalue);
        public abstract void setAddButtonVisible(Boolean value);
        public abstract void enable();
        public abstract void disable();
        public abstract String getError();
        public abstract void hideError();
        public abstract void showError();
        public abstract void focus();
        public abstract void fill();
        public abstract String getCode();
        public abstract void setCode(String code);
        protected abstract String getValue();
        protected abstract void Leave(object sender, EventArgs e);
        protected abstract void KeyDown(object sender, KeyEventArgs e);
        protected abstract void setError();
        protected abstract void removeError();

        public void setAllowEmpty(Boolean allowEmpty)
        {
            this.allowEmpty = allowEmpty;
        }

        public void setErrorMessage(String errorMessage)
        {
            this.errorMessage = errorMessage;
            // An error already shown takes the new text.
            if (currentError != null)
            {
                currentError = errorMessage;
            }
        }

        /// <summary>
        /// Registers a controller whose list depends on this one's value.
        /// </summary>
        public void addChild(GenericController child)
        {
            if (!childs.Contains(child))
            {
                childs.Add(child);
            }
        }

        protected void enableChilds()
        {
            foreach (GenericController child in childs)
            {
                child.enable();
            }
        }

        protected void disableChilds()
        {
            foreach (GenericController child in childs)
            {
                child.disable();
            }
        }

        /// <summary>
        /// Announces the value once: a value already announced is not announced again until
        /// clearLastValueEventRaised forgets it.
        /// </summary>
        protected void onValueChanged()
        {
            String value = getValue();
            if (value.Equals(lastValueEventRaised))
            {
                return;
            }
            lastValueEventRaised = value;
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValidationEventArgs(value, currentError));
            }
        }

        protected void clearLastValueEventRaised()
        {
            lastValueEventRaised = null;
        }
    }

}

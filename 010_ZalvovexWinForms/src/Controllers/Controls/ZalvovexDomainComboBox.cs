/*
 * A combo box that lazily builds a domain controller, chosen by the TypeOf enum, and gives it a
 * core taken from the enclosing NormalWindow or from one fallback core shared by every instance.
 * The controller is built on first need: when the hosting form is activated, when the control is
 * entered, or when getController or Code is used. findParent hooks the form's Activated event or,
 * if the control is not yet inside a form, the topmost ancestor's ParentChanged, and then retries.
 * Property setters store values in fields and pass them on only once a controller exists, and
 * initialization applies the stored values. The controller's ValueChanged is raised again with
 * this control as sender.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Implementations;
using VelvoRia.Core;
using System.ComponentModel;
using System.Drawing;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Controllers.Controls
{
    public class ZalvovexDomainComboBox : ZalvovexNormalComboBox, IDomainControl
    {
        /// <summary>
        /// One fallback core shared by every instance of this class, created on first use when no
        /// NormalWindow supplies a core.
        /// </summary>
        private static ICore coreFactory;

        //domain's type
        private ComboControllerType _typeOf;
        /// <summary>
        /// Null until initializeController builds it, and reset to null when TypeOf changes; most
        /// members test it to decide whether to build it or to push a setting straight through.
        /// </summary>
        private GenericController controller;

        //ejemplo: tipo de deposito tendra como predecessor al puerto, que depende del pais y la
        //zona.
        private IDomainControl _predecessor;
        private string _errorMessage = "";

        //predecessors fixed by the UI developer.
        private string[] _fixedPredecessors;
        private ComboDisplayFormat _displayFormat=ComboDisplayFormat.CodeDescription;

        private bool isEnabled=true;
        private bool _allowEmpty = true;

        public ZalvovexDomainComboBox()
            : base()
        {
            this.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           
        }

        public void initializeController() {
            // In the designer no controller is built, so no core is requested.
            if (DesignMode)
                return;
            ICore core = null;
            try
            {
                getErrorProvider();
                core = getCoreFactory();
            }
            catch
            {
                //this is only for preview
                ErrorProvider ep = new ErrorProvider();
                // If finding the form or its core throws, the controller is still built, but with
                // a null core, and then only the error message and the event hookup below are
                // applied.
                core = null;
            }

            // Each case passes the prompt text shown for that domain. A _typeOf value not listed
            // here leaves controller null, so nothing is wired and a later trigger tries again.
            switch (_typeOf)
            {
                case ComboControllerType.Accion:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.AccionController(this, "Seleccione una Accion", core);
                    break;
                case ComboControllerType.BancoTercero:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.BancoTerceroController(this, "Seleccione un Banco Tercero", core);
                    break;
                case ComboControllerType.Empresa:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.EmpresaController(this, "Seleccione una Empresa", core);
                    break;
                case ComboControllerType.NivelEstado:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.NivelEstadoController(this, "Seleccione un Nivel", core);
                    break;
                case ComboControllerType.Usuario:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.UsuarioController(this, "Seleccione un Usuario", core);
                    break;
                case ComboControllerType.Resultado:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.ResultadoController(this, "Seleccione un Resultado", core);
                    break;
                case ComboControllerType.TrackingEvent:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.TrackingEventController(this, "Seleccione un Tracking Event", core);
                    break;
                case ComboControllerType.TrackingStatus:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.TrackingStatusController(this, "Seleccione un Tracking Status", core);
                    break;
                case ComboControllerType.Rol:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.RolController(this, "Seleccione un Rol", core);
                    break;
                case ComboControllerType.Workflow :
                        controller = new Zalvovex.WinForms.Controllers.Implementations.WorkflowController(this, "Seleccione un Workflow", core);
                    break;
                case ComboControllerType.ZonaTributaria:
                        controller = new Zalvovex.WinForms.Controllers.Implementations.ZonaTributariaController(this, "Seleccione una Zona Tributaria", core);
                    break;


            }//endswitch

            if (controller != null) {

                // Display format, predecessors, read-only state and empty-value rule are applied
                // only when a core was obtained.
                if (core != null)
                {
                    ((GenericComboController)controller).setDisplayFormat(_displayFormat);

                    // A set Predecessor takes precedence; when there is none, the list is loaded
                    // through fill.
                    if (_predecessor != null)
                        setControllerPredecessor();
                    else
                        setFixedPredecessors();

                    // Read-only is the inverse of this control's Enabled property.
                    controller.setReadOnly(!isEnabled);
                    controller.setAllowEmpty(_allowEmpty);
                }

                //fix for custom welcome text
                if (_errorMessage.Length > 0)
                    controller.setErrorMessage(_errorMessage);
                
                // Subscribed once per built controller; after TypeOf changes, the new controller
                // gets its own subscription.
                controller.ValueChanged += new ControllerEventHandler(controller_ValueChanged);
            }
        }//endinit

        private void setFixedPredecessors() {
            // setPredecessors calls this again to reload the items when the controller already
            // exists.
            controller.fill();
        }

        private void setControllerPredecessor() {
            // Returns at once when there is no predecessor or the predecessor has no controller.
            if (_predecessor == null || _predecessor.getController() == null)
                return;
        }


        /// <summary>
        /// Climbs the parent chain until a NormalWindow parent is found. Example: combo in a Panel
        /// in a NormalWindow, so ctrl stops at the Panel and the window is returned. With no
        /// NormalWindow ancestor the loop stops at the root, whose Parent is null, and null is
        /// returned.
        /// </summary>
        internal Form getParentForm() {
            Control ctrl = this;
            while (ctrl.Parent != null && !(ctrl.Parent is NormalWindow)) {
                ctrl = ctrl.Parent;
            }
            if(ctrl.Parent != null)
                return (Form)ctrl.Parent;
            return null;
        }

        private ICore getCoreFactory() {
            Form parent = getParentForm();
            if (parent != null) {
                try
                {
                    // Any failure asking the window for its core is swallowed, and the shared
                    // fallback core is used instead.
                    return ((NormalWindow)parent).getCore();
                }
                catch (Exception) { }
            }
            // Created lazily once and then reused by every instance that has no window core.
            if (coreFactory == null)
                coreFactory = CoreFactory.createCore();
            return coreFactory;
        }

        /// <summary>
        /// Gives the window's ErrorProvider, or a new one attached to nothing when there is no
        /// NormalWindow ancestor.
        /// </summary>
        public ErrorProvider getErrorProvider()
        {
            Form parent = getParentForm();
            if (parent != null)
                return ((NormalWindow)parent).getErrorProvider();
            return new ErrorProvider();
        }

        /// <summary>
        /// Each reparenting looks for the hosting window again so that initialization can be tied
        /// to its activation.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            findParent();
            base.OnParentChanged(e);
        }

        private void parent_ParentChanged(object sender, EventArgs e)
        {
            ((Control)sender).ParentChanged -= new EventHandler(parent_ParentChanged);
            findParent();
        }



        public void findParent() {
            Form parent = getParentForm();
            if (parent != null) {
                parent.Activated += new EventHandler(parent_Activated);
                return;
            }
            //control control not in a control oriented win form.
            Control ctrl = this;
            // Goes up to the topmost ancestor, or stays on this control if it has no parent, and
            // waits for that root to be attached elsewhere.
            while (ctrl.Parent != null)
            {
                ctrl = ctrl.Parent;
            }
            ctrl.ParentChanged += new EventHandler(parent_ParentChanged);
        }

        private void parent_Activated(object sender, EventArgs e)
        {
            // Builds the controller on the first activation only, and later activations leave it
            // as it is.
            if (controller == null)
            {
                initializeController();
            }
        }

        public GenericController getController()
        {
            return getController(_typeOf);
        }

        public GenericController getController(ZalvovexDomainFakeComboBox.FakeControllerType type)
        {
            // Fake controller types are not supported by this control and always throw.
            throw new Exception("Operacion no permitida");
        }

        public GenericController getController(ComboControllerType type)
        {
            // Design mode gives null, so callers such as the property setters must not depend on a
            // controller there.
            if (DesignMode)
                return null;

            // The type argument is used only when no controller exists. Example: with an Empresa
            // controller already built, getController(Rol) still returns the Empresa one.
            if (controller == null)
            {
                _typeOf = type;
                initializeController();
            }
            return controller;
        }//endf

        public void setPredecessors(string[] fixedPredecessors) {
            // Stored even before initialization; the items are reloaded only if the controller
            // already exists.
            _fixedPredecessors = fixedPredecessors;
            if (controller != null)
                setFixedPredecessors();
        }

        public event ControllerEventHandler ValueChanged;

        private void controller_ValueChanged(object sender, ValidationEventArgs e)
        {
            OnValueChanged(e);
        }

        /// <summary>
        /// Raised with this control as sender rather than the controller.
        /// </summary>
        protected void OnValueChanged(ValidationEventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        protected override void OnEnter(EventArgs e)
        {
            // Entering the control builds the controller before the base focus handling runs.
            if (controller == null)
                initializeController();
            base.OnEnter(e);
        }

        public String getError() {
            // Null until a controller exists.
            if(controller != null )
                return controller.getError();
            return null;
        }
        #region properties

        [DefaultValue("")]
        [DescriptionAttribute("Error message. Empty for default.")]
        [CategoryAttribute("Domain")]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set {
                // A non-empty value is also applied when the controller is built later.
                _errorMessage = value;
                if(controller != null)
                    getController().setErrorMessage(value);
            }
        }

        [CategoryAttribute("Domain")]
        [DefaultValue(ComboControllerType.Empresa)]
        [DescriptionAttribute("Type of getController() asociated to the control.")]
        public ComboControllerType TypeOf
        {
            get { return _typeOf; }
            set {
                // A changed type discards the controller. Setting the same value keeps the
                // controller, and getController just returns it.
                if (value != _typeOf) {
                    //controller has to be re-configured.
                    controller = null;
                }
                _typeOf = value;
                // Builds the new controller at once outside design mode, possibly before the
                // control sits in a NormalWindow, in which case the shared fallback core is used.
                getController();
            }
        }

        [CategoryAttribute("Domain")]
        [DescriptionAttribute("Predecessor asociated to this control.")]
        public IDomainControl Predecessor
        {
            get { return _predecessor; }
            set {
                _predecessor = value;
                if(controller!=null)
                    setControllerPredecessor();                
            }
        }

        [DefaultValue(ComboDisplayFormat.CodeDescription)]
        [CategoryAttribute("Domain")]
        public ComboDisplayFormat DisplayFormat
        {
            get { return _displayFormat; }
            set
            {
                _displayFormat = value;
                if (controller != null)
                    ((GenericComboController)getController()).setDisplayFormat(value);
            }
        }

        [CategoryAttribute("Domain")]
        [DescriptionAttribute("Inidicates whether the control is enabled.")]
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return isEnabled; }
            set
            {
                // Acts on the controller's read-only flag; the base control's Enabled is not set
                // here.
                isEnabled = value;
                if(controller!=null)
                    controller.setReadOnly(!isEnabled);
            }
        }

        [CategoryAttribute("Domain")]
        [DefaultValue(true)]
        [DescriptionAttribute("Inidicates whether the control allows empty values or not.")]
        public bool AllowEmpty
        {
            get { return _allowEmpty; }
            set 
            { 
                _allowEmpty = value;
                if( controller != null)
                    controller.setAllowEmpty(_allowEmpty);
            }
        }
        #endregion



        #region nasty hacks
        //added for code generator and stupid hacks
        [CategoryAttribute("Domain")]
        [BrowsableAttribute(false)]
        [DefaultValueAttribute("")]
        [DescriptionAttribute("Gets or set the code according to its domain.")]
        public String Code
        {
            get{
                if (!DesignMode)
                {
                    // Gives an empty code, rather than building a controller, when none exists and
                    // there is no NormalWindow ancestor; otherwise getController builds one if
                    // needed.
                    if (controller == null && !(getParentForm() is NormalWindow))
                        return "";
                    return getController().getCode();
                }
                else
                    return "";
            }

            set
            {
                if (!DesignMode) {
                    // Under the same conditions as the getter, the assigned code is dropped.
                    if (controller == null && !(getParentForm() is NormalWindow))
                        return;
                    getController().setCode(value);
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Insert calls showAddForm only once a controller exists.
            if (e.KeyCode.Equals(Keys.Insert) && controller != null)
            {
                showAddForm();
            }
        }

        public void showAddForm()
        { 
	    
        }
        #endregion
    }//end class

}//end ns

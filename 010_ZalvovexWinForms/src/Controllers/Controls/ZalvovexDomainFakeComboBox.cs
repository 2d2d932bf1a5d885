using System;
using System.Windows.Forms;
using System.ComponentModel;


using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Implementations;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;

namespace Zalvovex.WinForms.Controllers.Controls
{
    public class ZalvovexDomainFakeComboBox : ZalvovexFakeCombo, IDomainControl
    {
        private static ICore coreFactory;           // Unica Instacia del CoreFactory

        public enum FakeControllerType          // Enumeracion de los tipos de Controladores para los controles Genericos
        {
            Null,
            Empresa,
            Proveedor,
            Pais,
            Provincia,
            Ejercicio,
            PlanCuentas,
            BancoTercero,
            Banco,
            Obra,
            Promocion,
            Inmovilizado,
            GastosEstructuraN1,
            CentrosCostos,
            Trabajador,
            // Other names that callers give to these controllers.
            TrabajadorOrathor = Trabajador, CentroCostos = CentrosCostos, ObraOrathor = Obra,
            CUENTA = PlanCuentas, EJERCICIO = Ejercicio, EMPR = Empresa,
            // FormBusquedaPagares' supplier selector (its code is the proveedor the promissory notes are filtered by).
            CLIENTES = Proveedor
        };

        private FakeControllerType typeOf;      // El tipo de controlador de la instancia.

        private GenericController controller;

        //Antecedente del control en el dominio, por ejemplo, un Proveedor es antecedente de un Pais ya que un proveedor pertenece a un pais, por lo tanto
        //el dominio de ese combo son todos los paises de ese proveedor
        protected IDomainControl predecessor;
        
        private string [] fixedPredecessors;

        private ErrorProvider error;

        //Evento que se dispara cuando el control publicado en el dominio, esto es cuando cambia el item seleccionado
        public event ControllerEventHandler ValueChanged;

        private string errorMessage = "";

        private bool isEnabled = true;
        private bool allowEmpty = true;

        public ZalvovexDomainFakeComboBox() : base()
        {
        }


        private void setFixedPredecessors()
        {
            switch (typeOf)
            {
                case FakeControllerType.Proveedor:
                    break;
                case FakeControllerType.Pais:
                    break;
            }
        }  
      
        // Setea el predecesor del controlador interno del combo de acuerdo al predecesor ya establecido previamente
        private void setControllerPredecessor()
        {
            switch (typeOf)
            {
                case FakeControllerType.Ejercicio:
                    // The link is made only when the parent selector is a company selector. Any
                    // other predecessor leaves the fiscal year selector unnarrowed.
                    if (predecessor.getController() is EmpresaController)
                    {
                        ((EjercicioController)getController()).setPredecessor((EmpresaController)predecessor.getController());
                    }
                    break;
                case FakeControllerType.PlanCuentas:
                    // This asks the predecessor for its controller as an Ejercicio. If the
                    // predecessor already has a controller, that one comes back as it is, so the
                    // cast expects the predecessor to be an Ejercicio selector.
                    EjercicioController pred = (EjercicioController)predecessor.getController(FakeControllerType.Ejercicio);
                    ((PlanCuentasController)getController()).setPredecessor(pred);
                    break;
            }
        }

        /*
         * Crea la instancia de acuerdo al tipo del controlador y lo vincula al control.
         */
        public void initializeController()
        {

            // The designer must never build controllers or reach the core.
            if (this.DesignMode) return;
            
            error = null;

                ICore coreF = null;
                // A failure here is tolerated. coreF stays null, and then the predecessor,
                // read-only and allow-empty settings below are skipped.
                try
                {
                    error = getErrorProvider();
                    coreF = getCoreFactory();

                }
                catch
                {
                    error = new ErrorProvider();
                    coreF = null;
                }

                // FakeControllerType.Null and BancoTercero build nothing, so controller stays null
                // and the rest of the setup is skipped.
                switch (typeOf)
                {
                    case FakeControllerType.Proveedor:
                        controller = new ProveedorController(this, "Seleccione un Proveedor", getCoreFactory());
                        break;
                    case FakeControllerType.Pais:
                        controller = new PaisController(this, "Seleccione un País", getCoreFactory());
                        break;
                    case FakeControllerType.Empresa:
                        controller = new EmpresaFakeController(this, "Seleccione una Empresa", getCoreFactory());
                        break;
                    case FakeControllerType.Ejercicio:
                        controller = new EjercicioController(this, "Seleccione un Ejercicio", getCoreFactory());
                        break;
                    case FakeControllerType.PlanCuentas:
                        controller = new PlanCuentasController(this, "Seleccione un Plan de Cuentas", getCoreFactory());
                        break;
                    case FakeControllerType.Banco:
                        controller = new BancoController(this, "Seleccione un Banco", getCoreFactory());
                        break;
                    case FakeControllerType.Obra:
                        controller = new ObrasController(this, "Seleccione una Obra", getCoreFactory());
                        break;
                    case FakeControllerType.Promocion:
                        controller = new PromocionController(this, "Seleccione Promoción", getCoreFactory());
                        break;
                    case FakeControllerType.Inmovilizado:
                        controller = new InmovilizadoController(this, "Seleccione un Inmovilizado", getCoreFactory());
                        break;
                    case FakeControllerType.GastosEstructuraN1:
                        controller = new GastosEstructuraN1Controller(this, "Seleccione Gastos de Estructura", getCoreFactory());
                        break;
                    case FakeControllerType.CentrosCostos:
                        controller = new CentroCostosController(this, "Seleccione un Centro de Costos", getCoreFactory());
                        break;
                    case FakeControllerType.Trabajador:
                        controller = new TrabajadorController(this, "Seleccione un Trabajador", getCoreFactory());
                        break;
                    case FakeControllerType.Provincia:
                        controller = new ProvinciaController(this, "Seleccione una Provincia", getCoreFactory());
                        break;
                   
                }


                // Settings made on the properties before the controller existed are only stored in
                // fields. They are applied to the controller here.
                if (controller != null)
                {
                    if (coreF != null)
                    {
                        // A linked parent selector takes priority. The fixed predecessors set by
                        // setPredecessors are used only when there is no parent selector.
                        if (predecessor != null)            //Setear el predecesor del controlador del combo interno, asociado con el controlador del padre
                        {
                            setControllerPredecessor();
                        }
                        else
                        {
                            setFixedPredecessors();     //Setear los predecesores seleccionados manualmente
                        }
                        controller.setReadOnly(!isEnabled);
                        controller.setAllowEmpty(allowEmpty);
                    }
                    if (errorMessage.Length > 0)
                    {
                        getController().setErrorMessage(errorMessage);
                    }
                    // Forwards the inner controller's change event, so subscribers to ValueChanged
                    // see this control as the sender.
                    getController().ValueChanged += new ControllerEventHandler(controller_ValueChanged);    //vincular el EventHandler del FakeCombo con el controlador interno del combo
                }
        }


        /*
         * Retorna el controller por defecto, de acuerdo al tipo de este control.
         * Si el controlador no existe intenta crearlo.
         */
        public GenericController getController()
        {
            return getController(typeOf);
        }

        /*
         * Retorna el controlador de acuerdo al tipo especificado independiente del valor de TypeOf.
         */
        public GenericController getController(FakeControllerType type)
        {
            if (controller == null)
            {
                typeOf = type;
                // This can still leave controller null, for instance when typeOf is Null or in
                // design mode.
                initializeController();
            }
            return controller;
        }


        // Los controles deben llamar a este metodo getController(ControllerType type) y no al metodo getController(FakeControllerType type)
        public GenericController getController(ComboControllerType type)
        {
            // This overload always throws. Callers must use the FakeControllerType overload.
            throw new Exception("Operacion no permitida");
        }

        /// <summary>
        /// A core from the enclosing NormalWindow is returned without being cached. Only the
        /// fallback core is kept in the static field and shared by every instance that falls back.
        /// </summary>
        private ICore getCoreFactory()
        {
            Form parent = this.getParentForm();
            if (parent != null)
            {
                try
                {
                    // If the cast or the call fails, the error is ignored and the shared fallback
                    // core is used below.
                    return ((NormalWindow)parent).getCore();
                }
                catch (Exception)
                {
                    //Puede ser chequeado pero en realidad no queremos hacer nada si falla
                }
            }
            if(coreFactory == null)
                coreFactory = CoreFactory.createCore();
            return coreFactory;
        }

        /*
         * Busqueda recursiva del padre asociado al control. 
         */
        internal Form getParentForm()
        {
            Control parent = this;

            while (parent.Parent != null && !(parent.Parent is NormalWindow))
            {
                parent = parent.Parent;
            }

            if (parent.Parent != null)
            {
                return (Form)parent.Parent;
            }

            return null;
        }


        /// <summary>
        /// A new ErrorProvider is returned on every call, so nothing is shared between calls.
        /// </summary>
        public ErrorProvider getErrorProvider()
        {
            return new ErrorProvider();
        }

        //Establecer los dominios de los predecesores, por ejemplo, el dominio de los paises ahora seria el pais de un proveedor determinado.
        public void setPredecessors(string [] fixedPredecessors)
        {
            this.fixedPredecessors = fixedPredecessors;
            if (controller != null)
            {
                setFixedPredecessors();
            }
        }

        /// <summary>
        /// Builds the controller when the user enters the control, in case activation of the window
        /// has not done it yet.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (controller == null)
            {
                initializeController();
            }
            base.OnEnter(e);
        }

        # region Overriden EventHandler Methods

        /*
         * EventHandler del controlador, el evento del controlador se Dispara cuando el item seleccionado en el combo cambia.
         * Este metodo lo que hace es llamar al metodo OnValueChanged() que es por el que el control publica los cambios de si mismo.
         */
        private void controller_ValueChanged(object sender, ValidationEventArgs e)
        {
            OnValueChanged(e);
        }

        /*
         * Evento que se dispara cuando el valor del combo cambia.
         */
        protected void OnValueChanged(ValidationEventArgs e)
        {
            // Copying the delegate is not done. Handlers are called in order of subscription.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

      

        /*
         * OnParentChanged(EventArgs e), funcion OnParentChanged(EventArgs e) sobrecargada para asociar automaticamente el parent del control.
         */
        protected override void OnParentChanged(EventArgs e)
        {
            findParent();
            base.OnParentChanged(e);
        }


        private void parent_ParentChanged(object sender, EventArgs e)
        {
            ((Control)(sender)).ParentChanged -= new EventHandler(parent_ParentChanged);
            findParent();
            
        }

        /// <summary>
        /// Defers building the controller until the control sits inside a NormalWindow. If the
        /// window is already reachable, the controller is built on its Activated event. Otherwise
        /// the code listens on the topmost ancestor found so far.
        /// </summary>
        public void findParent()
        {
            Form parent = getParentForm();

            if (parent != null)
            {
                parent.Activated += new EventHandler(parent_Activated);                
                return;
            }

            Control parentObject;
            // The loop has an empty body and only climbs to the root of the current control tree.
            for (parentObject = (Control)this; parentObject.Parent != null; parentObject = parentObject.Parent);
            parentObject.ParentChanged += new EventHandler(parent_ParentChanged);
        }

        private void parent_Activated(object sender, EventArgs e)
        {
            if (controller == null)
            {
                initializeController();
            }
        }
        # endregion

        /// <summary>
        /// Returns null when no controller has been built, as opposed to an empty error text.
        /// </summary>
        public string getError()
        {
            if (controller != null)
            {
                return controller.getError();
            }
            return null;
        }

        # region Properties
        
        /*
         * Propiedades que podran ser visualizadas en el IDE de VisalStudio en modo Designer.
         */
       
        [Category("Domain"), DefaultValue(""), Description("Mensaje de error. La cultura es por defecto vacia.")]
        public string ErrorMessage
        {
            get { return errorMessage; }
            // The text is stored even without a controller. initializeController applies it later
            // if it is not empty.
            set { errorMessage = value;
                if (controller != null)
                {
                    getController().setErrorMessage(value);
                }
            }
        }

        [Category("Domain"), DefaultValue(ComboControllerType.Empresa), Description("Tipo de getController() asociado al control.")]
        public FakeControllerType TypeOf
        {
            get
            {
                return typeOf;
            }
            set
            {
                // Changing the type throws away the old controller, so a new one of the right kind
                // is built below. Setting the same type keeps the current one.
                if (value != typeOf)
                {
                    controller = null;
                }
                typeOf = value;
                if (!this.DesignMode && controller == null)
                {
                    controller = getController();
                }
                // The new controller has to be linked to the parent selector again, because the
                // old link went away with the old controller.
                if (!this.DesignMode && predecessor != null)
                {
                    setControllerPredecessor();
                }

            }
        }

        [Category("Domain"), Description("Predecesor asociado a este control.")]
        public IDomainControl Predecessor
        {
            get
            {
                return predecessor;
            }
            // Assigning a predecessor forces the controller to exist outside design mode, so the
            // link can be made at once rather than waiting for activation.
            set
            {
                predecessor = value;
                if (!this.DesignMode)
                {
                    controller = getController();
                }
                if (!this.DesignMode && controller != null)
                {
                    setControllerPredecessor();
                }
            }
        }

        
        [Category("Domain"), DefaultValue(true), Description("Indica si el control esta habilitado.")]
        public bool Enabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                isEnabled = value;
                // Unlike the other setters, this one calls getController(), so setting Enabled
                // builds the controller if none exists yet.
                if (getController() != null)
                {
                    controller.setReadOnly(!isEnabled);
                }
            }
        }

        [Category("Domain"), DefaultValue(true), Description("Indica si el control permite valores vacios o no.")]
        public bool AllowEmpty
        {
            get
            {
                return allowEmpty;
            }
            set
            {
                allowEmpty = value;
                if (controller != null)
                {
                    controller.setAllowEmpty(allowEmpty);
                }
            }
        }

        [Category("Domain"), Browsable(false), DefaultValue(""), Description("Obtiene o asigna el codigo de acuerdo al dominio.")]
        public string Code
        {
            get { if (!this.DesignMode)
            {
                // Reading Code before the control is inside a NormalWindow gives an empty string
                // rather than building a controller with no window core.
                if (controller == null && !(getParentForm() is NormalWindow))
                {
                    return "";
                }
                else
                {
                    return getController().getCode();
                }
            }
            return "";
            }
            set {
                if (!this.DesignMode)
                {
                    // Setting the code before the control is inside a NormalWindow is silently
                    // dropped, not queued.
                    if (controller == null && !(getParentForm() is NormalWindow))
                    {
                        return;
                    }
                    else
                    {
                        getController().setCode(value);
                        // After the code is set, the visible description is refreshed from the
                        // controller. This expects every built controller to be a
                        // GenericFakeComboController.
                        String desc = ((GenericFakeComboController)getController()).readDescription();
                        this.Description = desc;                          
                    }
                }
            }
        }





        #endregion
    }
}

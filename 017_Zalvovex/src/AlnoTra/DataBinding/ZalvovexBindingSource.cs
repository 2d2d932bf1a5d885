using System;
using System.Windows.Forms;
using MetodosDinamicos.DynamicExecution;
using VelvoRia.Core;

namespace AlnoTra.DataBinding
{
    /// <summary>
    /// BindingSource que permite que la creación de nuevos registros sea realizada
    /// llamando a métodos de obtención de registros
    /// </summary>
    public class ZalvovexBindingSource : BindingSource
    {
        #region Variables de clase

        /// <summary>
        /// Message used in the exception that AddNew throws when CoreAccess is not set.
        /// </summary>
        private const String MSG_NO_COREACCESS = "No se ha establecido la propiedad CoreAccess.";
        private Type objBoundType;
        private ICore objCoreAccess;
        
        #endregion

        #region Métodos públicos

        /// <summary>
        /// Constructor de clase.
        /// </summary>
        private ZalvovexBindingSource()
        {
        }

        /// <summary>
        /// Constructor de clase.
        /// </summary>
        /// <param name="BoundType">Tipo de elemento vinculado con la propiedad
        /// DataSource. En la DataSource deben existir las propiedades referentes
        /// a dicho tipo.</param>
        public ZalvovexBindingSource(Type BoundType)
        {
            this.objBoundType = BoundType;
            // AllowNew is set so bound grids offer a new-row action, which calls the AddNew
            // override.
            AllowNew = true;
        }

        /// <summary>
        /// Constructor de clase.
        /// </summary>
        /// <param name="BoundTypeParam">Tipo de elemento vinculado con la propiedad
        /// DataSource. En la DataSource deben existir las propiedades referentes
        /// a dicho tipo.</param>
        /// <param name="CoreAccessParam">Acceso a la capa core, donde estarán los métodos
        /// de obtención.</param>
        public ZalvovexBindingSource(Type BoundTypeParam, ICore CoreAccessParam)
        {
            this.objBoundType = BoundTypeParam;
            AllowNew = true;
            // Assigned through the property so the same setter path is used as when CoreAccess is
            // set later.
            this.CoreAccess = CoreAccessParam;
        }
        #endregion

        #region Propiedades públicas
        /// <summary>
        /// Propiedad que contiene la referencia a la capa core.
        /// </summary>
        public ICore CoreAccess
        {
            set
            {
                objCoreAccess = value;
            }
            get
            {
                return objCoreAccess;
            }
        }
        #endregion
        #region Métodos sobrescritos

        /// <summary>
        /// Añade un nuevo elemento. Para ello llama a la capa core a través del método
        /// create&lt;objeto&gt;, guardando en la DataSource el objeto resultante.
        /// </summary>
        /// <returns>El nuevo objeto creado.</returns>
        public override Object AddNew()
        {
            if (CoreAccess != null)
            {
                // The method name is derived from the bound type. For a type named Cliente, this
                // gives "createCliente()".
                String nombreMetodo = "create" + objBoundType.Name.ToString() + "()";
                DynamicMethodInvoker objInvoker = new DynamicMethodInvoker(CoreAccess, nombreMetodo);
                Object nuevoObjeto = objInvoker.ExecuteMethod();

                // The invoker returns failures as an Exception object instead of throwing them.
                // They are rethrown here so the caller sees the failure.
                if (!(nuevoObjeto is Exception))
                {
                    // The position is moved to the new object as it is added.
                    Position = Add(nuevoObjeto);
                    return nuevoObjeto;
                }
                else
                {
                    throw (Exception)nuevoObjeto;
                }
            }
            else
            {
                // AddNew cannot work without a core reference, so this fails immediately.
                throw new Exception(MSG_NO_COREACCESS);
            }
        }
        #endregion
    }
}

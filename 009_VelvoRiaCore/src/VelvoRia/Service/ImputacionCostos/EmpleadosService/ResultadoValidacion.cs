using System.Windows;
using VelvoRia.Core;

namespace VelvoRia.Service.ImputacionCostos.EmpleadosService
{
    /// <summary>
    /// Result of checking one imported worker; it has no DataContract or change tracking, and the
    /// setters store values directly.
    /// </summary>
    public class ResultadoValidacion : BusinessObject
    {
        #region Fields
        private string sDni;

        private string sNombre;

        private string sError;
        #endregion
        #region Constructors
        public ResultadoValidacion()
        {
            this.sDni = string.Empty;

            this.sNombre = string.Empty;

            this.sError = string.Empty;
        }

        /// <summary>
        /// Values are stored as given, including null.
        /// </summary>
        public ResultadoValidacion(string dni, string nombre, string error)
        {
            this.sDni = dni;
            this.sNombre = nombre;
            this.sError = error;
        }
        #endregion //Constructors
        #region Propiedades

        /// <summary>
        /// Obtiene o establece el error de la validación
        /// </summary>
        public string Error
        {
            get
            {
                return this.sError;
            }
            // Unlike the persisted objects, assigning here does not change the persistence state.
            set
            {
                this.sError = value;
            }
        }


        /// <summary>
        /// Obtiene o establece el DNI del trabajador que se importó
        /// </summary>
        public string Dni
        {
            get
            {
                return this.sDni;
            }
            set
            {
                this.sDni = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el nombre del trabajador que se importó
        /// </summary>
        public string Nombre
        {
            get
            {
                return this.sNombre;
            }
            set
            {
                this.sNombre = value;
            }
        }
        #endregion //Propiedades
        #region Metodos

        /// <summary>
        /// Copia en esta instancia los valores del ResultadoValidacion recibido.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if objBO is not a ResultadoValidacion.
            ResultadoValidacion instanciaBO = (ResultadoValidacion)objBO;

            this.Dni = instanciaBO.Dni;

            this.Nombre = instanciaBO.Nombre;

            this.Error = instanciaBO.Error;
        }
        #endregion //Metodos
    }
}

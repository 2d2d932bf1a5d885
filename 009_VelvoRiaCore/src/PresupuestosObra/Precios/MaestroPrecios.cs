using System;
using System.Runtime.Serialization;
using Validacion = EvilAttributes;


namespace VelvoRia.Core.PresupuestosObra.Precios
{
    /// <summary>
    /// 	Define una base de datos de Precios Generales de Renrerix.
    /// </summary>
    [DataContract(IsReference = true, Name = "PriceDatabase", Namespace = "Core")]
    public class MaestroPrecios : BusinessObject
    {
        #region Variables locales
        /// <summary>
        /// idBaseDatos is the only key of a price database. Equals and GetHashCode both depend on
        /// it alone.
        /// </summary>
        private string idBaseDatos;
        private string descripcion;
        private string moneda;
        /// <summary>
        /// _NombreCompuesto caches the last composed name. The getter rebuilds it on every read.
        /// </summary>
        private string _NombreCompuesto = string.Empty;
        #endregion Variables locales

        public MaestroPrecios()
            : base()
        {
            idBaseDatos = string.Empty;
            descripcion = string.Empty;
            moneda = string.Empty;
        }

        /// <summary>
        /// This constructor assigns the fields directly, so no Modified state or key change is
        /// recorded for the initial values.
        /// </summary>
        public MaestroPrecios(string idBaseDatos, string descripcion, string moneda)
            : base()
        {
            this.idBaseDatos = idBaseDatos;
            this.descripcion = descripcion;
            this.moneda = moneda;
        }

        #region Propiedades
        /// <summary>
        /// Representa el campo IDBASEDATOS en la base de datos.
        /// </summary>
        [DataMember(Name = "PriceDbId", Order = 10)]
        [Validacion.ValidateRequired("Campo obligatorio.")] // Campo requerido
        [Validacion.ValidateNotBlankString("El Código no puede quedar en blanco.")] // No admitir string's vacios ("")
        [Validacion.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")] // Largo máximo
        public string IdBaseDatos
        {
            get
            {
                return idBaseDatos;
            }
            set
            {
                if (idBaseDatos != value)
                {
                    idBaseDatos = value;
                    // Changing the identifier raises IsKeyChanged as well as Modified, so the save
                    // can tell that the key changed and not just a field.
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "IdBaseDatos");
                }
            }
        }

        /// <summary>
        /// Descripción de la base de datos.
        /// </summary>
        [DataMember(Name = "PriceDbDescription", Order = 20)]
        [Validacion.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")] // Largo máximo
        public string Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                if (descripcion != value)
                {
                    descripcion = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        /// <summary>
        /// Moneda de la base de datos de precios.
        /// </summary>
        [DataMember(Name = "PriceDbCurrency", Order = 30)]
        [Validacion.ValidateMaxLengthOrNull(5, int.MinValue, "El largo no puede superar 5 caracteres.")]  // Largo máximo o nulo
        public string Moneda 
        {
	        get { return moneda;}
	        set 
            {
                if (moneda != value)
                {
                    moneda = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda");
                }
            }
        }

        /// <summary>
        /// The composed name is exported as a read-only data member. Reading it always returns
        /// "Descripcion [IdBaseDatos]", for example "General prices [BD01]".
        /// </summary>
        [DataMember(Name = "readonly_PriceDbFullDescription", Order = 40)]
        public string NombreCompuesto 
        {
	        get
	        {
		        // The composed name is rebuilt on each read, so a value given to the setter (for
		        // example during deserialization) is overwritten the next time it is read.
		        _NombreCompuesto = this.Descripcion + " [" + this.idBaseDatos + "]";
                return _NombreCompuesto;
	        }
	        set 
	        {
                // The setter only exists so serialization can assign the value. It has no lasting
                // effect and does not mark the object Modified.
                _NombreCompuesto = value;
            }
        }

        #endregion Propiedades

        #region overrides
        /// <summary>
        /// Determina si el tipo de dato pasado es igual a esta instancia.
        /// </summary>
        /// <param name="obj">Objeto a comparar</param>
        /// <returns>Boleano</returns>
        public override bool Equals(object obj)
        {
            // Two price databases are equal when their identifiers match. This reads idBaseDatos
            // directly, so the identifier must not be null.
            return (obj is MaestroPrecios && this.idBaseDatos.Equals(((MaestroPrecios)obj).IdBaseDatos));
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is derived from the SHA-1 of the identifier, so equal identifiers always
            // give equal hashes, matching Equals.
            return getSHA1(this.idBaseDatos).GetHashCode();
        }

        #endregion overrides

        #region Metodos IClonable Interface

        /// <summary>
        /// Returns a typed clone made by GetClone in the base class. The cast throws if the base
        /// class returns another type.
        /// </summary>
        public MaestroPrecios Clone()
        {
            return (MaestroPrecios)base.GetClone();
        }

        #endregion

        #region Copy

        /// <summary>
        /// Copia ade los item de la instancia BaseDatos pasada como parámetro.
        /// </summary>
        /// <param name="objBO">Objeto BaseDatos</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is not a MaestroPrecios.
            MaestroPrecios bd = (MaestroPrecios)objBO;

            // Setting IdBaseDatos through the setter raises IsKeyChanged when the source has a
            // different identifier. NombreCompuesto needs no copy because it is derived.
            this.IdBaseDatos = bd.IdBaseDatos;
            this.Descripcion = bd.Descripcion;
            this.Moneda = bd.Moneda;
        }

        #endregion
    }
}

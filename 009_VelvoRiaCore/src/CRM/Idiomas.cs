using System;
using EvilAttributes;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace VelvoRia.Core.CRM
{
    /// <summary>
	/// Business Object de Idiomas
	/// </summary>
    [DataContract(IsReference = true)]
	public class Idiomas : BusinessObject{
		
		#region Variables
		/// <summary>
		/// The identity used by Equals and GetHashCode, together with nombre.
		/// </summary>
		long idIdioma;
		string codigo;
		string nombre;
		bool activo;
		#endregion
		
		#region Constructor
		/// <summary>
		/// Inicializa una nueva instancia de la clase: Idiomas.
		/// </summary>
		public Idiomas(){
			idIdioma = 0;
			codigo = string.Empty;
			nombre = string.Empty;
			// New languages start active.
			activo = true;
		}
		
		/// <summary>
		/// Inicializa una nueva instancia de la clase <see cref="Idiomas"/>.
		/// </summary>
		/// <param name="idIdioma">Parámetro de tipo long del Business Object.</param>
		/// <param name="codigo">Parámetro de tipo string del Business Object.</param>
		/// <param name="nombre">Parámetro de tipo string del Business Object.</param>
		/// <param name="activo">Parámetro de tipo bool del Business Object.</param>
		public Idiomas(long idIdioma, string codigo, string nombre, bool activo) {
			// Assigns the fields directly, so no Modified state and no key change is recorded.
			this.idIdioma = idIdioma;
			this.codigo = codigo;
			this.nombre = nombre;
			this.activo = activo;
		}
		#endregion
		
		#region Validation
		/// <summary>
		/// Obtiene o establece el IdIdioma.
		/// </summary>
		/// <value>Valor que identifica el (la) IdIdioma.</value>
		[DataMember(Order = 10, Name="LangueId")]
		[ValidateRequired("El campo IdIdioma es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo IdIdioma no puede superar 10 dígitos.")]
		public long IdIdioma {
			get {
                return idIdioma; 
			} 
            // Only a real change of id marks the object Modified and raises IsKeyChanged.
            set {
                if (idIdioma != value)
                {
                    idIdioma = value;
					IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdIdioma");
                }
			} 
		}
		
		/// <summary>
		/// Obtiene o establece el Codigo.
		/// </summary>
		/// <value>Valor que identifica el (la) Codigo.</value>
		[DataMember(Order = 20, Name="Code")]
        [ValidateMaxLength(10, "El largo del campo Codigo no puede superar 10 caracteres.")]
		public string Codigo {
			get {
                return codigo; 
			} 
            set {
                // Codigo is not required, so an empty code passes validation as long as it is at
                // most 10 characters.
                if (codigo != value)
                {
                    codigo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
			} 
		}
		
		/// <summary>
		/// Obtiene o establece el Nombre.
		/// </summary>
		/// <value>Valor que identifica el (la) Nombre.</value>
		[DataMember(Order = 30, Name="Name")]
        [ValidateMaxLength(100, "El largo del campo Nombre no puede superar 100 caracteres.")]
		[ValidateRequired("El campo Nombre es obligatorio.")]
		[ValidateNotBlankString("El Nombre no puede quedar en blanco.")]
		public string Nombre {
			get {
                return nombre; 
			} 
            set {
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
			} 
		}
		
		/// <summary>
		/// Obtiene o establece el Activo.
		/// </summary>
		/// <value>Valor que identifica el (la) Activo.</value>
		[DataMember(Order = 40, Name="Active")]
		public bool Activo {
			get {
                return activo; 
			} 
            set {
                if (activo != value)
                {
                    activo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
			} 
		}
        /// <summary>
        /// Backing field for the serialized label. The getter overwrites it on every read.
        /// </summary>
        string _NombreCompuesto;
        [DataMember]
        public string NombreCompuesto
        {
            get
            {
                // Always rebuilt from Nombre and Codigo, so a value received through the setter is
                // replaced on the next read. For example, Nombre "Español" and Codigo "es" give
                // "Español [es]". A null Codigo concatenates as empty, giving "Español []".
                _NombreCompuesto = this.Nombre + " [" + this.Codigo+ "]";
                return _NombreCompuesto;
            }
            set
            {
                // Lets deserialization assign the member. The stored value lasts only until the
                // getter runs.
                _NombreCompuesto = value;
            }
        }
		
		/// <summary>
		/// Determina si el objeto especificado es igual al objeto actual.
		/// </summary>
		/// <returns>true si el objeto especificado es igual al objeto actual; en caso contrario, false.</returns>
		/// <param name="obj">Objeto a comparar.</param>
        public override bool Equals(Object obj)
        {
			// Equality uses the id and the name. nombre must be non-null here, because Equals is
			// called on it.
			return obj is Idiomas && idIdioma.Equals(((Idiomas)obj).IdIdioma) && nombre.Equals(((Idiomas)obj).Nombre);
        }
		
		/// <summary>
		/// Obtiene el código hash de este objeto.
		/// </summary>
		/// <returns>Código hash de este objeto.</returns>
        public override int GetHashCode()
        {
			// Uses the same fields as Equals, so equal languages hash alike.
			return idIdioma.ToString().GetHashCode() + nombre.GetHashCode();
        }

        #endregion

		#region Methods
		/// <summary>
		/// Obtiene un clon del Business Object actual.
		/// </summary>
		public Idiomas Clone(){
			return (Idiomas)GetClone();
		}
		
		/// <summary>
		/// Copia la información del Business Object especificado como parámetro en el Business Object actual.
		/// </summary>
		/// <param name="objBO">Parámetro de tipo BusinessObject a ser copiado por el Business Object actual.</param>
        public override void Copy(BusinessObject objBO)
        {            
			// Throws InvalidCastException when objBO is not an Idiomas.
			var c =(Idiomas)objBO;
			// Each setter records a change only when the copied value differs.
			IdIdioma = c.IdIdioma;
			Codigo = c.Codigo;
			Nombre = c.Nombre;
			Activo = c.Activo;
        }
        #endregion
    }
}

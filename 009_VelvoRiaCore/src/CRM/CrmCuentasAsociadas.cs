using System;
using EvilAttributes;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace VelvoRia.Core.CRM
{
    /// <summary>
	/// Business Object de CrmCuentasAsociadas
	/// </summary>
    [DataContract(IsReference = true)]
	public class CrmCuentasAsociadas : BusinessObject{
		
		#region Variables
		/// <summary>
		/// Together with idCuentaAsociada, this forms the identity used by Equals and GetHashCode.
		/// Only those two setters raise IsKeyChanged.
		/// </summary>
		long idCuenta;
		long idCuentaAsociada;
		long idCuentaTipo;
		string comentario;
		#endregion
		
		#region Constructor
		/// <summary>
		/// Inicializa una nueva instancia de la clase: CrmCuentasAsociadas.
		/// </summary>
		public CrmCuentasAsociadas(){
			idCuenta = 0;
			idCuentaAsociada = 0;
			idCuentaTipo = 0;
			comentario = string.Empty;
		}
		
		/// <summary>
		/// Inicializa una nueva instancia de la clase <see cref="CrmCuentasAsociadas"/>.
		/// </summary>
		/// <param name="idCuenta">Parámetro de tipo long del Business Object.</param>
		/// <param name="idCuentaAsociada">Parámetro de tipo long del Business Object.</param>
		/// <param name="idCuentaTipo">Parámetro de tipo long del Business Object.</param>
		/// <param name="comentario">Parámetro de tipo string del Business Object.</param>
		public CrmCuentasAsociadas(long idCuenta, long idCuentaAsociada, long idCuentaTipo, string comentario) {
			// Assigns the fields directly, so a freshly built object records no Modified state and
			// no key change.
			this.idCuenta = idCuenta;
			this.idCuentaAsociada = idCuentaAsociada;
			this.idCuentaTipo = idCuentaTipo;
			this.comentario = comentario;
		}
		#endregion
		
		#region Validation
		/// <summary>
		/// Obtiene o establece el IdCuenta.
		/// </summary>
		/// <value>Valor que identifica el (la) IdCuenta.</value>
		[DataMember(Order = 10, Name="AccountId")]
		[ValidateRequired("El campo IdCuenta es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo IdCuenta no puede superar 10 dígitos.")]
		public long IdCuenta {
			get {
                return idCuenta; 
			} 
            // Assigning the same value does nothing, so re-setting a field never marks the object
            // Modified.
            set {
                if (idCuenta != value)
                {
                    idCuenta = value;
					// Changing either half of the account pair counts as a key change.
					IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuenta");
                }
			} 
		}
		
		/// <summary>
		/// Obtiene o establece el IdCuentaAsociada.
		/// </summary>
		/// <value>Valor que identifica el (la) IdCuentaAsociada.</value>
		[DataMember(Order = 20, Name="AssociatedAccountId")]
		[ValidateRequired("El campo IdCuentaAsociada es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo IdCuentaAsociada no puede superar 10 dígitos.")]
		public long IdCuentaAsociada {
			get {
                return idCuentaAsociada; 
			} 
            set {
                if (idCuentaAsociada != value)
                {
                    idCuentaAsociada = value;
					IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuentaAsociada");
                }
			} 
		}
		
		/// <summary>
		/// Obtiene o establece el IdCuentaTipo.
		/// </summary>
		/// <value>Valor que identifica el (la) IdCuentaTipo.</value>
		[DataMember(Order = 30, Name="AccountTypeId")]
		[ValidateRequired("El campo IdCuentaTipo es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo IdCuentaTipo no puede superar 10 dígitos.")]
		public long IdCuentaTipo {
			// Not part of the key, so changing it marks the object Modified but leaves
			// IsKeyChanged untouched.
			get {
                return idCuentaTipo; 
			} 
            set {
                if (idCuentaTipo != value)
                {
                    idCuentaTipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuentaTipo");
                }
			} 
		}
		
		/// <summary>
		/// Obtiene o establece el Comentario.
		/// </summary>
		/// <value>Valor que identifica el (la) Comentario.</value>
		[DataMember(Order = 40, Name="Comment")]
		public string Comentario {
			get {
                return comentario; 
			} 
            set {
                if (comentario != value)
                {
                    comentario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
			} 
		}

        /// <summary>
        /// A plain auto-property: no validation and no change tracking, so setting it never marks
        /// the object Modified.
        /// </summary>
        [DataMember]
        public string CuentaAsociada_NombreCompuesto { get; set; }
		
		/// <summary>
		/// Determina si el objeto especificado es igual al objeto actual.
		/// </summary>
		/// <returns>true si el objeto especificado es igual al objeto actual; en caso contrario, false.</returns>
		/// <param name="obj">Objeto a comparar.</param>
        public override bool Equals(Object obj)
        {
			// Two links are equal when both account ids match. The type and comment are ignored.
			return obj is CrmCuentasAsociadas && idCuenta.Equals(((CrmCuentasAsociadas)obj).idCuenta) && idCuentaAsociada.Equals(((CrmCuentasAsociadas)obj).IdCuentaAsociada);
        }
		
		/// <summary>
		/// Obtiene el código hash de este objeto.
		/// </summary>
		/// <returns>Código hash de este objeto.</returns>
        public override int GetHashCode()
        {
			// Built from the same two ids that Equals compares, so equal objects give equal
			// hashes.
			return idCuenta.ToString().GetHashCode() + idCuentaAsociada.GetHashCode();
        }

        #endregion

		#region Methods
		/// <summary>
		/// Obtiene un clon del Business Object actual.
		/// </summary>
		public CrmCuentasAsociadas Clone(){
			return (CrmCuentasAsociadas)GetClone();
		}
		
		/// <summary>
		/// Copia la información del Business Object especificado como parámetro en el Business Object actual.
		/// </summary>
		/// <param name="objBO">Parámetro de tipo BusinessObject a ser copiado por el Business Object actual.</param>
        public override void Copy(BusinessObject objBO)
        {            
			// Throws InvalidCastException when objBO is another BusinessObject type.
			var c =(CrmCuentasAsociadas)objBO;
			// Copying through the setters means only fields that differ are marked Modified. A
			// differing account id also raises IsKeyChanged.
			IdCuenta = c.IdCuenta;
			IdCuentaAsociada = c.IdCuentaAsociada;
			IdCuentaTipo = c.IdCuentaTipo;
			Comentario = c.Comentario;
        }
        #endregion
    }
}

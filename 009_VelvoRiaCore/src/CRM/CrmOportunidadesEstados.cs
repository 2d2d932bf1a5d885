using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
	/// <summary>
	/// Objeto de negocios de los Estados de una Oportunidad.
	/// </summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesEstados : BusinessObject
	{
		#region Variables miembro

		/// <summary>
		/// Equality uses the identifier and Nombre together, and the setters of both set
		/// IsKeyChanged.
		/// </summary>
		private long idOportunidadEstado;
		private string nombre;
		private bool activo;

        private string _NombreCompuesto = string.Empty;


		#endregion

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public CrmOportunidadesEstados()
		{
			idOportunidadEstado = 0;
			nombre = string.Empty;
			// A new status starts out active, with an empty name.
			activo = true;
		}

		/// <summary>
		/// Constructor sobrecargado con propiedades.
		/// </summary>
		/// <param id_oportunidad_estado="idOportunidadEstado">Identificador de Estado.</param>
		/// <param nombre="nombre">Nombre.</param>
		/// <param activo="activo">Activo.</param>
		public CrmOportunidadesEstados(long idOportunidadEstado, string nombre, bool activo)
		{
			this.idOportunidadEstado = idOportunidadEstado;
			this.nombre = nombre;
			this.activo = activo;
		}


        
		/// <summary>
		/// Identificador de Estado
		/// </summary>
		[DataMember]
        [ValidateRequired("Identificador de Estado: Campo obligatorio.")]
        [ValidateMaxLength(10, "Identificador de Estado: El largo no puede superar 10 dígitos.")]
		public long IdOportunidadEstado
		{
			get { return idOportunidadEstado; }
			set
			{
				if (idOportunidadEstado != value)
				{
					idOportunidadEstado = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadEstado");
				}
			}
		}

		/// <summary>
		/// Nombre
		/// </summary>
		[DataMember]
        [ValidateRequired("Nombre:Campo obligatorio.")]
        [ValidateNotBlankString("Nombre: El Código no puede quedar en blanco.")]
        [ValidateMaxLength(100, "Nombre: El largo no puede superar 100 caracteres.")]
		public string Nombre
		{
			get { return nombre; }
			set
			{
				if (nombre != value)
				{
					nombre = value;
					// Nombre counts as a key part, so renaming a status is flagged as a key
					// change.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
				}
			}
		}

		/// <summary>
		/// Activo
		/// </summary>
		[DataMember]
		public bool Activo
		{
			get { return activo; }
			set
			{
				if (activo != value)
				{
					activo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
				}
			}
		}

	    /// <summary>
	    /// NombreCompuesto
	    /// </summary>
	    [DataMember]
        public string NombreCompuesto
        {
            get
            {
                // The getter rebuilds the value every time from Nombre and the identifier, so any
                // value set earlier is overwritten on the next read. For example, Nombre "Abierta"
                // with id 7 gives "Abierta [7]".
                _NombreCompuesto = Nombre + " [" + IdOportunidadEstado + "]";
                return _NombreCompuesto;
            }
            set { _NombreCompuesto = value; }
        }


		/// <summary>
		/// Chequeo de igualdad entre objetos
		/// </summary>
		/// <param name="obj">Objeto a comparar.</param>
		public override bool Equals(Object obj)
		{
			// If this object's nombre is null, Equals throws, because nombre.Equals is called on
			// it.
			if (obj is CrmOportunidadesEstados)
				if (idOportunidadEstado.Equals(((CrmOportunidadesEstados)obj).IdOportunidadEstado) && nombre.Equals(((CrmOportunidadesEstados)obj).Nombre))
						return true;

			return false;
		}

		/// <summary>
		/// Hash por defecto para la colección.
		/// </summary>
		/// <returns>Retorna el objeto un HashCode.</returns>
		public override int GetHashCode()
		{
			// Hashing the name throws if nombre is null, which the overloaded constructor allows.
			return idOportunidadEstado.ToString().GetHashCode()+nombre.GetHashCode();
		}

		/// <summary>
		/// Obtiene un clon del objeto
		/// </summary>
		/// <returns>Objeto clonado.</returns>
		public CrmOportunidadesEstados Clone()
		{
			return (CrmOportunidadesEstados)this.GetClone();
		}

		#region ICopyable<CrmOportunidadesEstados> Members

		public override void Copy(BusinessObject objBO)
		{
            CrmOportunidadesEstados o = (CrmOportunidadesEstados)objBO;
			IdOportunidadEstado = o.IdOportunidadEstado;
			Nombre = o.Nombre;
			Activo = o.Activo;
		}

		#endregion

	}
}

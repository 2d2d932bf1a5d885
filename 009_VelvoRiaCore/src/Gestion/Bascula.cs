/*
 * Holds a record with a code, name, type, company code, path and a container of BasculaSub
 * entries, serialized as a data contract. Each scalar setter acts only when the value differs: it
 * calls ChangePersistenceState with Modified and the property name, sets IsKeyChanged, and then
 * stores the value. Equality and hashing rest on Codigo alone. Copy sends the scalar fields
 * through those setters, so the target's state changes as a side effect.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Core.GestionComercial;

namespace VelvoRia.Core.Gestion
{
    /// <summary>
    /// IsReference = true makes the data-contract serializer keep object identity, so an instance
    /// reached twice in one graph is written once and referenced after that.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Bascula : BusinessObject 
    {
        #region Declaraciones

		string codigo;
		string nombre;
        string tipo;
        string codEmpresa;
		string ruta;
		BusinessContainer<BasculaSub> subDirectorios;
        private string descEmpresa;
  
		#endregion

		#region Constructores

		/// <summary>
		/// Every string starts empty and the container is created here, so a new instance returns
		/// no nulls except DescEmpresa.
		/// </summary>
		public Bascula()
		{
			codigo = "";
			nombre = "";
			tipo = "";
            codEmpresa = "";
			ruta = "";
			subDirectorios = new BusinessContainer<BasculaSub>();
		}

        /// <summary>
        /// The fields are written directly, so building an object this way leaves persistence state
        /// untouched.
        /// </summary>
        public Bascula(string id, string nombre, string tipo, string empresa, string ruta)
		{
			codigo = id;
			this.nombre = nombre;
			this.tipo = tipo;
            codEmpresa = empresa;
			this.ruta = ruta;
            subDirectorios = new BusinessContainer<BasculaSub>();
		}
		#endregion

		#region Propiedades

		/// <summary>
		/// Propiedad Codigo.
		/// </summary>
        [ValidateRequired("Debe ingresar un código")]
		[DataMember]
        [ValidateMaxLength(5, "El Código no puede superar los 5 caracteres")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        public string Codigo
		{
			get { return codigo; }
			set
			{
				// The state change runs before the old value is overwritten. Assigning an equal
				// string changes nothing.
				if (value != codigo)
				{
					ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                    IsKeyChanged = true;
				}
				codigo = value;
			}
		}


		/// <summary>
		/// Propiedad Nombre.
		/// </summary>
        [DataMember]
        [ValidateMaxLength(30, "El nombre no puede superar los 30 caracteres")]
        [ValidateNotBlankString("El nombre no puede quedar en blanco")]
        public string Nombre
		{
			get { return nombre; }
			set
			{
				if (value != nombre)
				{
					ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                    IsKeyChanged = true;
				}
				nombre = value;
			}
		}

		/// <summary>
		/// Propiedad Tipo.
		/// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El tipo no puede superar 1 caracter")]
        [ValidateNotBlankString("El tipo no puede quedar en blanco")]
        public string Tipo
		{
			get { return tipo; }
			set
			{
				if (value != tipo)
				{
					ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                    IsKeyChanged = true;
				}
				tipo = value;
			}
		}

		/// <summary>
		/// Propiedad Empresa.
		/// </summary>
        [DataMember]
        [ValidateNotBlankString("La empresa no puede quedar en blanco")]
        [ValidateMaxLength(10, "La empresa no puede superar los 10 caracteres")]
        public string Empresa
        {
            get { return codEmpresa; }
            set
            {
                if (value != codEmpresa)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                    IsKeyChanged = true;
                }
                codEmpresa = value;
            }
        }

		/// <summary>
		/// Propiedad Ruta.
		/// </summary>
		[ValidateMaxLength(1000, "La ruta no puede superar los 1000 caracteres")]
		[DataMember]
		public string Ruta
		{
			get { return ruta; }
			set
			{
				if (value != ruta)
				{
					ChangePersistenceState(PersistenceStateEnum.Modified, "Ruta");
                    IsKeyChanged = true;
				}
				ruta = value;
			}
		}
		/// <summary>
		/// Propiedad SubDirectorios.
		/// </summary>
		[DataMember]
        public BusinessContainer<BasculaSub> SubDirectorios
		{
			get { return subDirectorios; }
			// This setter does no comparison, so it always reports SubDirectorios as Modified,
			// even when the same container is assigned again.
			set
			{
				subDirectorios = value;
				ChangePersistenceState(PersistenceStateEnum.Modified, "SubDirectorios");

			}
		}
		
		#endregion

		#region Metodos

		/// <summary>
		/// The comparison is ordinal on Codigo only, so two instances with code "B01" and different
		/// Nombre are equal. GetHashCode uses the same field.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return (obj is Bascula) && codigo.Equals(((Bascula)obj).Codigo);
		}

		public override int GetHashCode()
		{
			return Codigo.GetHashCode();
		}

		public Bascula Clone()
		{
			return (Bascula)GetClone();
		}

		/// <summary>
		/// Only the five scalar fields are copied, and each differing value marks this object
		/// Modified. SubDirectorios and DescEmpresa stay as they are. A non-Bascula argument throws
		/// InvalidCastException.
		/// </summary>
		public override void Copy(BusinessObject bascula)
		{
			Codigo = ((Bascula)bascula).Codigo;
			Nombre = ((Bascula)bascula).Nombre;
			Tipo = ((Bascula)bascula).Tipo;
            Empresa = ((Bascula)bascula).Empresa;
			Ruta = ((Bascula)bascula).Ruta;
        }

        #endregion

        /// <summary>
        /// This property has no change tracking, so setting it never alters persistence state.
        /// </summary>
        [DataMember]
        public string DescEmpresa
        {
            get { return descEmpresa; }
            set { descEmpresa = value; }
        }

    }
}

/*
 * Describes one kind of inventory adjustment as a serializable business object with a numeric id,
 * a name and an active flag. The id is the only key: its setter raises IsKeyChanged, and Equals
 * and GetHashCode look at nothing else. Two instances with the same id but different names
 * therefore compare equal.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes.Almacenes
{
    /// <summary>
    /// Representa los diferentes tipos de ajustes que se puede efectuar al inventario
    /// </summary>
    [DataContract(IsReference = true, Name = "InventoryAdjustmentType")]
    public class InventarioAjusteClasificacion : BusinessObject
    {        
        #region Instance Variables (private)

        long idAjusteClase;
        string nombre;
        bool activo;

        #endregion Instance Variables (private)

        #region Constructors
        /// <summary>
        /// New kinds start active. The parameterized constructor takes the flag as given and, like
        /// this one, assigns fields directly, so neither constructor marks the object Modified.
        /// </summary>
        public InventarioAjusteClasificacion(): base()
		{
			idAjusteClase = 0;
			nombre = String.Empty;
			activo = true;
		}
	
		public InventarioAjusteClasificacion(long idAjusteClase, string nombre, bool activo): base()
        {
			this.idAjusteClase = idAjusteClase;
			this.nombre = nombre;
			this.activo = activo;
        }
        #endregion Constructors

        #region Public Properties

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        [DataMember(Name = "AjustmentTypeId", Order = 10)]
        public long IdAjusteClase
        {
			get { return idAjusteClase;  }
			set
            {
                if (this.idAjusteClase != value)
                {
                    this.idAjusteClase = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdAjusteClase");
                }
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember(Name = "AjustmentTypeName", Order = 20)]
        public string Nombre
        {
			get { return nombre;  }
			set
            {
                // Renaming marks the object Modified but leaves the key, and so equality and hash,
                // unchanged.
                if (this.nombre != value)
                {
                    this.nombre = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember(Name = "IsActive", Order = 30)]
        public bool Activo
        {
			get { return activo;  }
			set
            {
                if (this.activo != value)
                {
                    this.activo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

        #endregion Public Properties

        #region Equals / GetHashCode

        /// <summary>
        /// Only the id decides equality, so a renamed or deactivated kind still equals its earlier
        /// state. The id is a long, so no null check is involved.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is InventarioAjusteClasificacion && 
					idAjusteClase.Equals(((InventarioAjusteClasificacion)obj).IdAjusteClase) 
				;
        }

        /// <summary>
        /// Hashes the decimal text of the id, so id 42 hashes as the string "42". This stays
        /// consistent with Equals, which compares only the id.
        /// </summary>
        public override int GetHashCode()
        {
			return idAjusteClase.ToString().GetHashCode();
		}

        /// <summary>
        /// Delegates to the base GetClone and casts the result.
        /// </summary>
        public InventarioAjusteClasificacion Clone()
        {
            return (InventarioAjusteClasificacion)this.GetClone();
        }

        /// <summary>
        /// Goes through the setters, so only values that differ mark the object Modified, and a
        /// differing id also raises IsKeyChanged. An argument of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            InventarioAjusteClasificacion newObj = (InventarioAjusteClasificacion)objBO;
            IdAjusteClase = newObj.IdAjusteClase;
            Nombre = newObj.Nombre;
            Activo = newObj.Activo;
        }
        #endregion Equals / GetHashCode
    }
}

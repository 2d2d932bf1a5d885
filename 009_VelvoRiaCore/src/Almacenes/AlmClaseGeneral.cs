/*
 * Stores a general class, identified by one numeric id, with a name and an active flag. The
 * constructors write the fields directly. The setters report Modified only when the value changes,
 * and changing the id also sets IsKeyChanged. Equals and GetHashCode depend only on the id, so an
 * instance stays findable in hash collections while its name or flag changes. Copy applies a
 * source's values through the setters.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes 
{
    /// <summary>
    /// Clase que representa a la entidad AlmClaseGeneral
    /// </summary>
    [DataContract(Name = "WarehouseGeneralClass", IsReference = true)]
    public class AlmClaseGeneral : BusinessObject
    {
        #region Atributos Privados
        
        private long idClaseGeneral; 
        private string nombre; 
        private bool activo; 
        
        #endregion

        #region Constructores

        /// <summary>
        /// An id of zero, an empty name and active. This is the unsaved default, and it carries no
        /// reported changes.
        /// </summary>
        public AlmClaseGeneral()
        {
            this.idClaseGeneral = 0;
            this.nombre = String.Empty;
            this.activo = true;
        }

        /// <summary>
        /// Builds an instance from known values without going through the change-reporting setters.
        /// </summary>
        public AlmClaseGeneral(long idClaseGeneral, string nombre, bool activo)
        {
            this.idClaseGeneral = idClaseGeneral;
            this.nombre = nombre;
            this.activo = activo;
        }

        #endregion

        #region Propiedades Públicas

        [DataMember(Name = "GeneralClassId", Order = 10)]        
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdClaseGeneral
        {
            get { return this.idClaseGeneral; }
            set
            {
                // Reassigning the same id is ignored. A new id is a key change and raises
                // IsKeyChanged.
                if (this.idClaseGeneral != value)
                {
                    this.idClaseGeneral = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdClaseGeneral");
                }
            }
        }

        [DataMember(Name = "Name", Order = 20)]
        [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                // Only text that differs by content counts as a modification.
                if (this.nombre != value)
                {
                    this.nombre = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember(Name = "Active", Order = 30)]
        public bool Activo
        {
            get { return this.activo; }
            set
            {
                if (this.activo != value)
                {
                    this.activo = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

        #endregion

        #region Funciones Públicas

        public override bool Equals(object obj)
        {
            // Equality rests on IdClaseGeneral alone. A null argument or one of another type
            // returns false.
            return (obj is AlmClaseGeneral && this.IdClaseGeneral.Equals(((AlmClaseGeneral)obj).IdClaseGeneral));
        }

        public override int GetHashCode()
        {
            // Hashes the id's decimal text, for example "7" for id 7, so equal ids always hash
            // equal.
            return this.IdClaseGeneral.ToString().GetHashCode();
        }

        public AlmClaseGeneral Clone()
        {
            return (AlmClaseGeneral)this.GetClone();
        }

        /// <summary>
        /// A source of another type throws InvalidCastException; values that differ are reported as
        /// Modified on the target.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmClaseGeneral objOrigenBO = (AlmClaseGeneral)objBO;
            this.IdClaseGeneral = objOrigenBO.IdClaseGeneral;
            this.Nombre = objOrigenBO.Nombre;
            this.Activo = objOrigenBO.Activo;
        }

        #endregion
    }
}

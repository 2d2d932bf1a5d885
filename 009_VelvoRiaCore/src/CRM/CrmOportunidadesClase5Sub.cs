/*
 * Holds one record keyed by a Clase5 and SubClase5 pair, with a name and an active flag, as a
 * serializable business object. Only the two keys take part in Equals and GetHashCode, and only
 * their setters raise IsKeyChanged. Every setter acts only when the value really changes and then
 * reports Modified with the property's name. Field writes in the constructors bypass that
 * reporting. Copy goes through the setters, so it reports each difference.
 */
using EvilAttributes;
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference = true preserves object identity in data contract serialization, so one instance
    /// referenced from several places stays one instance after reading.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmOportunidadesClase5Sub : BusinessObject
    {
        #region Atributos
        private long clase5;
        private long subClase5;
        private string nombre;
        private bool activo;
        #endregion Atributos

        #region Constructor
        /// <summary>
        /// Gives zero keys, an empty name and an active record without touching persistence state.
        /// </summary>
        public CrmOportunidadesClase5Sub()
        {
            clase5 = 0;
            subClase5 = 0;
            nombre = string.Empty;
            activo = true;
        }

        /// <summary>
        /// A null nombre is stored as given; the first setter call later compares against that
        /// null.
        /// </summary>
        public CrmOportunidadesClase5Sub(long clase5, long subClase5, string nombre, bool activo)
        {
            this.clase5 = clase5;
            this.subClase5 = subClase5;
            this.nombre = nombre;
            this.activo = activo;
        }
        #endregion Constructor

        #region Propiedades
        /// <summary>
        /// The required rule and the 10-digit rule are declared only; any long, negative ones
        /// included, is accepted by the setter.
        /// </summary>
        [DataMember]
        [ValidateRequired("El campo Clase5 es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo Clase5 no puede superar 10 dígitos.")]
        public long Clase5
        {
            get { return clase5; }
            set
            {
                // The equality guard means reassigning the same key neither flags a key change nor
                // marks the record modified.
                if (clase5 != value)
                {
                    clase5 = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Clase5");
                }
            }
        }

        [ValidateRequired("El campo SubClase5 es obligatorio.")]
        [DataMember]
        [ValidateMaxLength(10, "El largo del campo SubClase5 no puede superar 10 dígitos.")]
        public long SubClase5
        {
            get { return subClase5; }
            set
            {
                if (subClase5 != value)
                {
                    subClase5 = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SubClase5");
                }
            }
        }

        /// <summary>
        /// Nombre has a length limit but no required rule, so an empty name is allowed by the
        /// declared rules.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(100, "El largo del campo Nombre no puede superar 100 caracteres.")]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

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
        #endregion Propiedades

        #region Métodos
        public override bool Equals(Object obj)
        {
            // Matching Clase5 and SubClase5 make two records equal; a record with key (2, 9) named
            // "X" equals one with key (2, 9) named "Y".
            return (obj is CrmOportunidadesClase5Sub && ((this.clase5.Equals(((CrmOportunidadesClase5Sub)obj).Clase5) && (this.subClase5.Equals(((CrmOportunidadesClase5Sub)obj).SubClase5)))));
        }

        public override int GetHashCode()
        {
            // Sum of the keys' string hashes, e.g. (2, 9) gives hash("2") + hash("9"); (9, 2)
            // collides with it, which Equals resolves.
            return (this.clase5.ToString().GetHashCode() + this.subClase5.ToString().GetHashCode());
        }

        public CrmOportunidadesClase5Sub Clone()
        {
            return (CrmOportunidadesClase5Sub)this.GetClone();
        }

        /// <summary>
        /// Because each assignment runs a setter, copying a record with other keys raises
        /// IsKeyChanged; a wrong argument type throws InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CrmOportunidadesClase5Sub objBOClass = (CrmOportunidadesClase5Sub)objBO;
            this.Clase5 = objBOClass.Clase5;
            this.SubClase5 = objBOClass.SubClase5;
            this.Nombre = objBOClass.Nombre;
            this.Activo = objBOClass.Activo;
        }
        #endregion Métodos
    }
}

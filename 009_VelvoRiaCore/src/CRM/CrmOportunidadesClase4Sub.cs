/*
 * Holds one record that pairs a Clase4 value with a SubClase4 value, plus a name and an active
 * flag, as a serializable business object. The two longs are its identity: Equals and GetHashCode
 * read only them, and their setters raise IsKeyChanged as well as reporting a Modified state.
 * Nombre and Activo report only Modified. The constructors write the fields directly, so they
 * report no change. Copy goes through the setters, so copying from another instance reports each
 * value that differs.
 */
using EvilAttributes;
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so an instance
    /// reached twice in one serialized graph is written once and restored as one shared object.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmOportunidadesClase4Sub : BusinessObject
    {
        #region Atributos
        private long clase4;
        private long subClase4;
        private string nombre;
        private bool activo;
        #endregion Atributos

        #region Constructor
        /// <summary>
        /// Both keys start at 0, the name starts empty and the record starts active; no persistence
        /// state is reported here.
        /// </summary>
        public CrmOportunidadesClase4Sub()
        {
            clase4 = 0;
            subClase4 = 0;
            nombre = string.Empty;
            activo = true;
        }

        public CrmOportunidadesClase4Sub(long clase4, long subClase4, string nombre, bool activo)
        {
            this.clase4 = clase4;
            this.subClase4 = subClase4;
            this.nombre = nombre;
            this.activo = activo;
        }
        #endregion Constructor

        #region Propiedades

        /// <summary>
        /// The length and required rules are only declared by attributes; the setter itself accepts
        /// any long, including 0.
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo Clase4 no puede superar 10 dígitos.")]
        [ValidateRequired("El campo Clase4 es obligatorio.")]
        [DataMember]
        public long Clase4
        {
            get { return clase4; }
            set
            {
                // Writing the current value back is ignored, so no key change or Modified state is
                // raised for it.
                if (clase4 != value)
                {
                    clase4 = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Clase4");
                }
            }
        }

        [ValidateMaxLength(10, "El largo del campo SubClase4 no puede superar 10 dígitos.")]
        [ValidateRequired("El campo SubClase4 es obligatorio.")]
        [DataMember]
        public long SubClase4
        {
            get { return subClase4; }
            set
            {
                if (subClase4 != value)
                {
                    subClase4 = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SubClase4");
                }
            }
        }

        [ValidateMaxLength(100, "El largo del campo Nombre no puede superar 100 caracteres.")]
        [DataMember]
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
            // Two records are equal when both keys match, whatever their Nombre and Activo, so (1,
            // 2, "A") equals (1, 2, "B").
            return (obj is CrmOportunidadesClase4Sub && ((this.clase4.Equals(((CrmOportunidadesClase4Sub)obj).Clase4) && (this.subClase4.Equals(((CrmOportunidadesClase4Sub)obj).SubClase4)))));
        }

        public override int GetHashCode()
        {
            // Adds the hashes of the keys' decimal strings, e.g. keys 3 and 7 give hash("3") +
            // hash("7"); the swapped pair (7, 3) gets the same hash but Equals still tells them
            // apart.
            return (this.clase4.ToString().GetHashCode() + this.subClase4.ToString().GetHashCode());
        }

        public CrmOportunidadesClase4Sub Clone()
        {
            return (CrmOportunidadesClase4Sub)this.GetClone();
        }

        /// <summary>
        /// The cast throws InvalidCastException for another type, and a null argument fails on the
        /// first property read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CrmOportunidadesClase4Sub objBOClass = (CrmOportunidadesClase4Sub)objBO;
            this.Clase4 = objBOClass.Clase4;
            this.SubClase4 = objBOClass.SubClase4;
            this.Nombre = objBOClass.Nombre;
            this.Activo = objBOClass.Activo;
        }
        #endregion Métodos
    }
}

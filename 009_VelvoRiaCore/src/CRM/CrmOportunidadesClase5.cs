/*
 * Holds one record identified by a numeric id together with its name, plus an active flag, as a
 * serializable business object. Nombre is part of the identity: Equals and GetHashCode combine it
 * with the id, and the Nombre setter raises IsKeyChanged as the id setter does. Activo reports
 * only Modified. The constructors set the fields without reporting any change, while Copy uses the
 * setters.
 */
using EvilAttributes;
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference = true keeps shared references and cycles intact when the data contract
    /// serializer writes and reads instances.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmOportunidadesClase5 : BusinessObject
    {
        #region Atributos
        private long idOportunidadClase5;
        private string nombre;
        private bool activo;
        #endregion Atributos

        #region Constructor
        /// <summary>
        /// The id starts at 0, the name starts empty and the record starts active; nothing is
        /// reported as modified.
        /// </summary>
        public CrmOportunidadesClase5()
        {
            idOportunidadClase5 = 0;
            nombre = string.Empty;
            activo = true;
        }

        public CrmOportunidadesClase5(long idOportunidadClase5, string nombre, bool activo)
        {
            this.idOportunidadClase5 = idOportunidadClase5;
            this.nombre = nombre;
            this.activo = activo;
        }
        #endregion Constructor

        #region Propiedades

        [DataMember]
        [ValidateRequired("El campo IdOportunidadClase5 es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase5 no puede superar 10 dígitos.")]
        public long IdOportunidadClase5
        {
            get { return idOportunidadClase5; }
            set
            {
                if (idOportunidadClase5 != value)
                {
                    idOportunidadClase5 = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase5");
                }
            }
        }

        /// <summary>
        /// Besides the 100-character limit, Nombre is declared required and not blank, the only
        /// such string rule in these classes; the setter itself checks none of them.
        /// </summary>
        [ValidateMaxLength(100, "El largo del campo Nombre no puede superar 100 caracteres.")]
        [ValidateRequired("El campo Nombre es obligatorio.")]
        [DataMember]
        [ValidateNotBlankString("El Nombre no puede quedar en blanco.")]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    nombre = value;
                    // Renaming counts as a key change because Equals and GetHashCode both include
                    // the name.
                    IsKeyChanged = true;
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
            // Equal only when both the id and the name match; string Equals is ordinal and
            // case-sensitive, so (4, "Alta") differs from (4, "alta").
            return (obj is CrmOportunidadesClase5 && ((this.idOportunidadClase5.Equals(((CrmOportunidadesClase5)obj).IdOportunidadClase5) && (this.nombre.Equals(((CrmOportunidadesClase5)obj).Nombre)))));
        }

        public override int GetHashCode()
        {
            // Adds the hash of the id's decimal string to the name's hash, so records that Equals
            // treats as equal get the same hash.
            return (this.idOportunidadClase5.ToString().GetHashCode() + this.nombre.GetHashCode());
        }

        /// <summary>
        /// Casts the base GetClone result to this class so callers get a typed copy.
        /// </summary>
        public CrmOportunidadesClase5 Clone()
        {
            return (CrmOportunidadesClase5)this.GetClone();
        }

        /// <summary>
        /// A different id or name arriving through the setters raises IsKeyChanged as well as
        /// Modified; passing another type throws InvalidCastException at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CrmOportunidadesClase5 objBOClass = (CrmOportunidadesClase5)objBO;
            this.IdOportunidadClase5 = objBOClass.IdOportunidadClase5;
            this.Nombre = objBOClass.Nombre;
            this.Activo = objBOClass.Activo;
        }
        #endregion Métodos
    }
}

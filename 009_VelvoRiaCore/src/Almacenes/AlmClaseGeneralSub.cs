/*
 * Stores a subclass of a general class, keyed by the parent class id together with its own sub id,
 * with a name and an active flag. The constructors write the fields directly, so new and loaded
 * instances start without reported changes. Each setter reports Modified only on a real change,
 * and the two id setters also raise IsKeyChanged. Equality and hashing use only the two ids. Copy
 * goes through the setters, so the same change reporting applies when one instance is copied into
 * another.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes 
{
    /// <summary>
    /// Clase que representa a la entidad AlmClaseGeneralSub
    /// </summary>
    [DataContract(Name = "WarehouseGeneralClassSub", IsReference = true)]
    public class AlmClaseGeneralSub : BusinessObject
    {
        #region Atributos Privados
        
        private long idClaseGeneral; 
        private long idClaseGeneralSub; 
        private string nombre; 
        private bool activo; 
        
        #endregion

        #region Constructores

        /// <summary>
        /// Default: both ids zero, an empty name and active. The setters are bypassed, so no change
        /// is reported.
        /// </summary>
        public AlmClaseGeneralSub()
        {
            this.idClaseGeneral = 0;
            this.idClaseGeneralSub = 0;
            this.nombre = String.Empty;
            this.activo = true;
        }

        /// <summary>
        /// Used to rebuild a stored subclass without marking it as modified. Nothing here checks
        /// the name for null.
        /// </summary>
        public AlmClaseGeneralSub(long idClaseGeneral, long idClaseGeneralSub, string nombre, bool activo)
        {
            this.idClaseGeneral = idClaseGeneral;
            this.idClaseGeneralSub = idClaseGeneralSub;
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
                // The parent class id is half of the key, so a real change sets IsKeyChanged
                // before reporting Modified.
                if (this.idClaseGeneral != value)
                {
                    this.idClaseGeneral = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdClaseGeneral");
                }
            }
        }

        [DataMember(Name = "GeneralClassSubId", Order = 20)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdClaseGeneralSub
        {
            get { return this.idClaseGeneralSub; }
            set
            {
                // The sub id gets the same key-change handling as the parent id.
                if (this.idClaseGeneralSub != value)
                {
                    this.idClaseGeneralSub = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdClaseGeneralSub");
                }
            }
        }

        [DataMember(Name = "Name", Order = 30)]
        [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                // Strings equal by content leave the state untouched.
                if (this.nombre != value)
                {
                    this.nombre = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember(Name = "Active", Order = 40)]
        public bool Activo
        {
            get { return this.activo; }
            set
            {
                // A change of the active flag is a modification that does not touch the key.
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
            // Two subclasses are equal when both the class id and the sub id match. A null
            // argument or one of another type returns false.
            return (obj is AlmClaseGeneralSub && this.IdClaseGeneral.Equals(((AlmClaseGeneralSub)obj).IdClaseGeneral) && this.IdClaseGeneralSub.Equals(((AlmClaseGeneralSub)obj).IdClaseGeneralSub));
        }

        public override int GetHashCode()
        {
            // Adds the string hashes of both ids. The pair (2, 8) and the pair (8, 2) share a hash
            // without being equal.
            return this.IdClaseGeneral.ToString().GetHashCode() + this.IdClaseGeneralSub.ToString().GetHashCode();
        }

        public AlmClaseGeneralSub Clone()
        {
            return (AlmClaseGeneralSub)this.GetClone();
        }

        /// <summary>
        /// A source of another type throws InvalidCastException. A null source throws
        /// NullReferenceException when the first property is read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmClaseGeneralSub objOrigenBO = (AlmClaseGeneralSub)objBO;
            this.IdClaseGeneral = objOrigenBO.IdClaseGeneral;
            this.IdClaseGeneralSub = objOrigenBO.IdClaseGeneralSub;
            this.Nombre = objOrigenBO.Nombre;
            this.Activo = objOrigenBO.Activo;
        }
        #endregion
    }
}

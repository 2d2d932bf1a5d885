/*
 * Keeps one serializable record of thirteen text fields and one flag, identified by Codigo alone,
 * and reports each real edit to its BusinessObject base. The constructors fill the fields
 * directly, so building an instance records no change. After that, each property setter compares,
 * stores, then calls ChangePersistenceState with Modified and the property's name, and the Codigo
 * setter also raises IsKeyChanged. Equals and GetHashCode both read only codigo, so they agree
 * with each other. Copy replays another instance's values through the same setters, so only
 * differing values count as edits.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// With IsReference set, the DataContractSerializer writes an instance that is reached twice in
    /// one graph only once and refers back to it by id, so shared references survive a round trip.
    /// Only members marked DataMember are serialized, and here that is every public property.
    /// </summary>
    [DataContract(IsReference=true)]
    public class SusDistribuidor : BusinessObject
    {
        /// <summary>
        /// Backing field for the key. Equals, GetHashCode and the Codigo setter read this field
        /// directly rather than going through the property.
        /// </summary>
        private string codigo;
        private string nombre;
        private string empresa;
        private string email;
        private string pais;
        private bool activo;
        private string telefonoPais;
        private string telefonoArea;
        private string telefonoNumero;
        private string idFiscal;
        private string direccion;
        private string ciudad;
        private string codigoPostal;
        private string provincia;

        /// <summary>
        /// Starts each text field at string.Empty rather than null, so Equals and GetHashCode can
        /// call methods on codigo straight away; Activo starts false.
        /// </summary>
        public SusDistribuidor()
        {
            codigo = string.Empty;
            nombre = string.Empty;
            empresa = string.Empty;
            email = string.Empty;
            pais = string.Empty;
            activo = false;
            telefonoPais = string.Empty;
            telefonoArea = string.Empty;
            telefonoNumero = string.Empty;
            idFiscal = string.Empty;
            direccion = string.Empty;
            ciudad = string.Empty;
            codigoPostal = string.Empty;
            provincia = string.Empty;

        }
        /// <summary>
        /// Assigns the arguments to the fields without going through the setters, so no change is
        /// recorded. Pass a non-null codigo: Equals and GetHashCode call methods on it and would
        /// throw NullReferenceException while it is null.
        /// </summary>
        public SusDistribuidor(
            string codigo,
            string nombre,
            string empresa,
            string email,
            string pais,
            bool activo,
            string telefonoPais,
            string telefonoArea,
            string telefonoNumero,
            string idFiscal,
            string direccion,
            string ciudad,
            string codigoPostal,
            string provincia
      )
        {
            this.codigo = codigo;
            this.nombre = nombre;
            this.empresa = empresa;
            this.email = email;
            this.pais = pais;
            this.activo = activo;
            this.telefonoPais = telefonoPais;
            this.telefonoArea = telefonoArea;
            this.telefonoNumero = telefonoNumero;
            this.idFiscal = idFiscal;
            this.direccion = direccion;
            this.ciudad = ciudad;
            this.codigoPostal = codigoPostal;
            this.provincia = provincia;
        }


        /// <summary>
        /// The key property. Changing it, say from "A1" to "B2", stores the value, sets
        /// IsKeyChanged and marks the object Modified for "Codigo". Assigning "A1" while it already
        /// holds "A1" does nothing, because string != compares contents. The attributes declare
        /// non-blank, required and ten-character rules for whatever validation reads them.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength( 10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string Codigo
        {
            get { return codigo; }
            set
            {
                if (codigo != value)
                {
                    codigo = value;
                    // IsKeyChanged is set only here in this class, and nothing in this class
                    // clears it.
                    IsKeyChanged = true;
                    // Called after the field already holds the new value, so anything the base
                    // does on entering Modified sees the updated Codigo.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                // The inequality guard keeps a same-value assignment from marking the record
                // Modified. The setters below repeat this compare-store-flag pattern, each with
                // its own property name.
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Empresa
        {
            get { return empresa; }
            set
            {
                if (empresa != value)
                {
                    empresa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Email
        {
            get { return email; }
            set
            {
                if (email != value)
                {
                    email = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Email");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string Pais
        {
            get { return pais; }
            set
            {
                if (pais != value)
                {
                    pais = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Pais");
                }
            }
        }
        /// <summary>
        /// Same guard on a bool: toggling false to true and back to false calls
        /// ChangePersistenceState twice, even though the final value matches the original.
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
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string TelefonoPais
        {
            get { return telefonoPais; }
            set
            {
                if (telefonoPais != value)
                {
                    telefonoPais = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TelefonoPais");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string TelefonoArea
        {
            get { return telefonoArea; }
            set
            {
                if (telefonoArea != value)
                {
                    telefonoArea = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TelefonoArea");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string TelefonoNumero
        {
            get { return telefonoNumero; }
            set
            {
                if (telefonoNumero != value)
                {
                    telefonoNumero = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TelefonoNumero");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string IdFiscal
        {
            get { return idFiscal; }
            set
            {
                if (idFiscal != value)
                {
                    idFiscal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdFiscal");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Direccion
        {
            get { return direccion; }
            set
            {
                if (direccion != value)
                {
                    direccion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Ciudad
        {
            get { return ciudad; }
            set
            {
                if (ciudad != value)
                {
                    ciudad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Ciudad");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string CodigoPostal
        {
            get { return codigoPostal; }
            set
            {
                if (codigoPostal != value)
                {
                    codigoPostal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoPostal");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Provincia
        {
            get { return provincia; }
            set
            {
                if (provincia != value)
                {
                    provincia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Provincia");
                }
            }
        }

    
        #region Comparación

        /// <summary>
        /// Equal when the other object is a SusDistribuidor (derived types pass the is test) and
        /// its Codigo matches codigo by ordinal, case-sensitive string comparison. All other fields
        /// are ignored, so "A1" and "a1" differ, while two records both keyed "A1" with different
        /// Nombre are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is SusDistribuidor &&
               this.codigo.Equals(((SusDistribuidor)obj).Codigo));
        }
        /// <summary>
        /// Hashes only codigo so that equal objects hash alike. Codigo is settable, so leave it
        /// unchanged while the instance is a Dictionary key or HashSet member; otherwise lookups
        /// search under the new hash and miss it.
        /// </summary>
        public override int GetHashCode()
        {
            return codigo.GetHashCode() ;
        }
        #endregion
       
        /// <summary>
        /// objBO must be a non-null SusDistribuidor: another type fails at the cast with
        /// InvalidCastException, and null fails at the first property read. Values pass through
        /// this object's setters, so only differing fields call ChangePersistenceState, and a
        /// different Codigo also sets IsKeyChanged. Copying from an identical record changes
        /// nothing.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            SusDistribuidor otro = (SusDistribuidor)objBO;
            this.Codigo = otro.Codigo;
            this.Nombre = otro.Nombre;
            this.Empresa = otro.Empresa;
            this.Email = otro.Email;
            this.Pais = otro.Pais;
            this.Activo = otro.Activo;
            this.TelefonoPais = otro.TelefonoPais;
            this.TelefonoArea = otro.TelefonoArea;
            this.TelefonoNumero = otro.TelefonoNumero;
            this.IdFiscal = otro.IdFiscal;
            this.Direccion = otro.Direccion;
            this.Ciudad = otro.Ciudad;
            this.CodigoPostal = otro.CodigoPostal;
            this.Provincia = otro.Provincia;

        }

    }
}

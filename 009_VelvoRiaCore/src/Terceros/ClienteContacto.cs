/*
 * Holds one contact person of a client, keyed by Codigo plus Linea, with name, position, phones,
 * email, fax and assistant details. Each property setter compares the new value with the stored
 * one and, only when they differ, stores it and calls ChangePersistenceState with Modified and a
 * property name. Assigning an equal value therefore leaves the tracking untouched, and the two key
 * setters also raise IsKeyChanged. Equality and hashing use only the two keys, Copy pulls values
 * from another instance through the same setters, and IsValid clears external errors before
 * deferring to the base validation. Serialization goes through DataMember attributes on the
 * properties, which give English contract names and a fixed order from 10 to 110.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so one instance
    /// referenced twice in a graph is written once and restored as a shared reference.
    /// </summary>
    [DataContract(IsReference = true, Name = "ClientContacts", Namespace = "Core")]
    public class ClienteContacto : BusinessObject
    {
        /// <summary>
        /// Backing fields carry no DataMember; their values are serialized through the attributed
        /// properties instead.
        /// </summary>
        private int codigo;
        private int linea;
        private string contacto;
        private string cargo;
        private string telefono;
        private string mail;
        private string telMovil;
        private string fax;
        private string secretaria;
        private string telSecretaria;
        private string emailSecretaria;        
        /// <summary>
        /// Starts every string at empty and both keys at zero, so no property returns null after
        /// default construction.
        /// </summary>
        public ClienteContacto()
        {
            this.codigo = 0;
            this.linea = 0;
            this.contacto = string.Empty;
            this.cargo = string.Empty;
            this.telefono = string.Empty;
            this.mail = string.Empty;
            this.telMovil = string.Empty;
            this.fax = string.Empty;
            this.secretaria = string.Empty;
            this.telSecretaria = string.Empty;
            this.emailSecretaria = string.Empty;
        }
        /// <summary>
        /// This constructor goes through the setters, unlike the field-assigning constructors of
        /// ClienteCuenta and the other Cliente classes. The fields start at 0 and null, so every
        /// non-null string argument differs and triggers ChangePersistenceState, and a nonzero
        /// codigo or linea also sets IsKeyChanged.
        /// </summary>
        public ClienteContacto(int codigo, int linea, string contacto, string cargo,
        string telefono, string mail, string telmovil,
        string fax, string secretaria, string telsecretaria,
        string emailsecretaria)
        {
            this.Codigo = codigo;
            this.Linea = linea;
            this.Contacto = contacto;
            this.Cargo = cargo;
            this.Telefono = telefono;
            this.Mail = mail;
            this.TelMovil = telmovil;
            this.Fax = fax;
            this.Secretaria = secretaria;
            this.TelSecretaria = telsecretaria;
            this.EMailSecretaria = emailsecretaria;

        }
        #region Propiedades
        /// <summary>
        /// First part of the composite key with Linea; the attributes set a length limit of 5 and
        /// mark it required, and its contract name ClientId comes first, at order 10.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [DataMember(Name = "ClientId", Order = 10)]
        public int Codigo
        {
            get
            {
                return this.codigo;
            }
            set
            {
                // Because of the inequality guard, reassigning the current value neither flags the
                // key nor calls ChangePersistenceState.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    // A changed key is flagged separately from the ordinary modified state,
                    // because Codigo and Linea together are what Equals and GetHashCode compare.
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        /// <summary>
        /// Second half of the key with Codigo, limited to length 2 and required.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [DataMember(Name = "ContactId", Order = 20)]
        public int Linea
        {
            get
            {
                return this.linea;
            }
            set
            {
                if (this.linea != value)
                {
                    this.linea = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Linea");
                }
                
            }
        }
        /// <summary>
        /// Contacto is the only string property in this class marked required; the other strings
        /// carry just a length limit.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [EvilAttributes.ValidateRequired("El campo contacto es obligatorio.")]
        [DataMember(Name = "ContactName", Order = 30)]
        public string Contacto
        {
            get
            {
                return this.contacto;
            }
            set
            {
                // String inequality compares values ordinally, so a change in letter case alone
                // counts as a modification.
                if (this.contacto != value)
                {
                    this.contacto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Contacto");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        [DataMember(Name = "Position", Order = 40)]
        public string Cargo
        {
            get
            {
                return this.cargo;
            }
            set
            {
                if (this.cargo != value)
                {
                    this.cargo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Cargo");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name = "Telephone", Order = 50)]
        public string Telefono
        {
            get
            {
                return this.telefono;
            }
            set
            {
                if (this.telefono != value)
                {
                    this.telefono = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name = "Email", Order = 60)]
        public string Mail
        {
            get
            {
                return this.mail;
            }
            set
            {
                if (this.mail != value)
                {
                    this.mail = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Mail");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name = "Mobile", Order = 70)]
        public string TelMovil
        {
            get
            {
                return this.telMovil;
            }
            set
            {
                if (this.telMovil != value)
                {
                    this.telMovil = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TelMovil");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name = "Fax", Order = 80)]
        public string Fax
        {
            get
            {
                return this.fax;
            }
            set
            {
                if (this.fax != value)
                {
                    this.fax = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fax");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember(Name = "AssistantName", Order = 90)]
        public string Secretaria
        {
            get
            {
                return this.secretaria;
            }
            set
            {
                if (this.secretaria != value)
                {
                    this.secretaria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Secretaria");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name = "AssistantTelephone", Order = 100)]
        public string TelSecretaria
        {
            get
            {
                return this.telSecretaria;
            }
            set
            {
                if (this.telSecretaria != value)
                {
                    this.telSecretaria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TelSecretaria");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name = "AssistantEmail", Order = 110)]
        public string EMailSecretaria
        {
            get
            {
                return this.emailSecretaria;
            }
            set
            {
                if (this.emailSecretaria != value)
                {
                    this.emailSecretaria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MailSecretaria");
                }
            }
        }		
        #endregion
        /// <summary>
        /// Devuelve la igualdad de dos objetos del tipo 'ClienteContacto'
        /// </summary>
        /// <returns>Verdadero si son iguales, falso en caso contrario</returns>
        public override bool Equals(object obj)
        {
            // Any other type, including null, gives false. For two ClienteContacto objects only
            // Codigo and Linea are compared, so two contacts with the same keys but different
            // names are equal.
            if (obj is ClienteContacto)
            {
                return (((this.Codigo.Equals(((ClienteContacto)obj).Codigo) && (this.Linea.Equals(((ClienteContacto)obj).Linea))) ? true : false));
            }
            return false;
        }		
        public override int GetHashCode()
        {
            // Adds the hash codes of the two keys' decimal text, for example "12".GetHashCode()
            // plus "3".GetHashCode() for Codigo 12 and Linea 3. Equal keys give equal text and
            // therefore equal hashes, matching Equals, and the sum wraps silently in C#'s default
            // unchecked context.
            return this.codigo.ToString().GetHashCode() + this.linea.ToString().GetHashCode();
        }		
        public ClienteContacto Clone()
        {
            // Casts whatever GetClone returns to ClienteContacto, so callers get a typed result.
            return (ClienteContacto)GetClone();
        }		
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is another BusinessObject type; a
            // null objBO passes the cast and fails on the first property read.
            ClienteContacto objBOTemp = (ClienteContacto)objBO;
            // Copying through the setters rather than the fields means only values that actually
            // differ call ChangePersistenceState, and a differing Codigo or Linea also sets
            // IsKeyChanged on this instance.
            this.Codigo = objBOTemp.Codigo;
            this.Linea = objBOTemp.Linea;
            this.Contacto = objBOTemp.Contacto;
            this.Cargo = objBOTemp.Cargo;
            this.Telefono = objBOTemp.Telefono;
            this.Mail = objBOTemp.Mail;
            this.TelMovil = objBOTemp.TelMovil;
            this.Fax = objBOTemp.Fax;
            this.Secretaria = objBOTemp.Secretaria;
            this.TelSecretaria = objBOTemp.TelSecretaria;
            this.EMailSecretaria = objBOTemp.EMailSecretaria;
        }
        /// <summary>
        /// Valida el objeto
        /// </summary>
        public override bool IsValid()
        {
            // External errors are cleared first, and the return value is exactly what base.IsValid
            // reports after that clearing.
            this.CleanExternalErrors();
            return base.IsValid();
        }
    }
}

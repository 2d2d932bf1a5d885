/*
 * A supplier contact line, keyed by supplier code plus line number and serialized as
 * "SupplierContacts". Each property setter compares the new value with the current one and, only
 * on a change, calls ChangePersistenceState with Modified and a name. The two key setters also set
 * IsKeyChanged. Equals and GetHashCode look only at the two key fields. ProveedorBCtl assigns
 * CodProveedor to its contacts and computes the next Linea from them.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
namespace VelvoRia.Core.Terceros
{
    [DataContract(IsReference = true, Name = "SupplierContacts", Namespace = "Core")]
    public class ProveedorContacto : BusinessObject
    {
        #region Private members

        /// <summary>
        /// Codigo de proveedor
        /// </summary>
        private int codProveedor;
        /// <summary>
        /// Numero de línea
        /// </summary>
        private int linea;

        /// <summary>
        /// Nombre
        /// </summary>
        private string nombre;

        /// <summary>
        /// Cargo
        /// </summary>
        private string cargo;

        /// <summary>
        /// Telefono
        /// </summary>
        private string telefono;

        /// <summary>
        /// Email
        /// </summary>
        private string mail;

        /// <summary>
        /// Telefono Movil
        /// </summary>
        private string telMovil;

        /// <summary>
        /// Fax
        /// </summary>
        private string fax;

        /// <summary>
        /// Secretaria
        /// </summary>
        private string secretaria;

        /// <summary>
        /// Telefono Secretaria
        /// </summary>
        private string telSecretaria;

        /// <summary>
        /// E-mail Secretaria
        /// </summary>
        private string emailSecretaria;

       
        #endregion

        #region Constructors

        /// <summary>
        /// Starts every string empty rather than null and both keys at zero, so setter comparisons
        /// and string validation see empty text on a new contact.
        /// </summary>
        public ProveedorContacto()
        {
            codProveedor = 0;
            linea = 0;
            nombre = string.Empty;
            cargo = string.Empty;
            telefono = string.Empty;
            mail = string.Empty;
            telMovil = string.Empty;
            fax = string.Empty;
            secretaria = string.Empty;
            telSecretaria = string.Empty;
            emailSecretaria = string.Empty;
        }

        /// <summary>
        /// Constructor simple sin persistencia en la base de datos, de haber valores por defecto, sino se desean asignar por defecto el estado del objeto será nuevo y se aplicarán los valores por defecto indicados en la base de datos.
        /// </summary>
        public ProveedorContacto(int codProveedor, int linea, string nombre, string cargo, string telefono, string mail, string telmovil, string fax, string secretaria, string telsecretaria, string emailsecretaria)
        {
            // The first six values are written straight to the fields, so no change is recorded
            // for them. This constructor does not run the parameterless one, so the remaining
            // string fields start null.
            this.codProveedor = codProveedor;
            this.linea = linea;
            this.nombre = nombre;
            this.cargo = cargo;
            this.telefono = telefono;
            this.mail = mail;

            // mail was assigned just above, so this setter sees an equal value and records
            // nothing.
            this.Mail = mail;
            // These setters compare against null fields, so each non-null argument reports a
            // Modified change; a null argument matches and reports nothing.
            this.TelMovil = telmovil;
            this.Fax = fax;
            this.Secretaria = secretaria;
            this.TelSecretaria = telsecretaria;
            this.EMailSecretaria = emailsecretaria;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// CodProveedor
        /// DB Allows Nulls? False
        /// </summary>
        [DataMember(Name = "ClientId", Order = 10)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodProveedor
        {
            get { return this.codProveedor; }
            set
            {
                // CodProveedor is half of the key used by Equals and GetHashCode, so a real change
                // also raises IsKeyChanged before the state is marked Modified.
                // ProveedorBCtl.ActualizarColeccionesHijas writes this value from the parent
                // supplier.
                if (this.codProveedor != value)
                {
                    this.codProveedor = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        /// <summary>
        /// Linea
        /// DB Allows Nulls? False
        /// </summary>
        [DataMember(Name = "ContactId", Order = 20)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int Linea
        {
            get { return this.linea; }
            set
            {
                if (this.linea != value)
                {
                    this.linea = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Linea");
                }
            }
        }

        /// <summary>
        /// Nombre
        /// DB Allows Nulls? False
        /// </summary>
        [DataMember(Name = "ContactName", Order = 30)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateNotBlankString("El nombre no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                // The comparison is ordinal string equality, so a change in case alone, such as
                // "ana" to "Ana", still counts as a change and marks the contact Modified.
                if (this.nombre != value)
                {
                    this.nombre = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        /// <summary>
        /// Cargo
        /// </summary>
        [DataMember(Name = "Position", Order = 40)]
        [EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string Cargo
        {
            get { return this.cargo; }
            set
            {
                if (this.cargo != value)
                {
                    this.cargo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Cargo");
                }
            }
        }

        /// <summary>
        /// Telefono
        /// </summary>
        [DataMember(Name = "Telephone", Order = 50)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Telefono
        {
            get { return this.telefono; }
            set
            {
                if (this.telefono != value)
                {
                    this.telefono = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
                }
            }
        }

        /// <summary>
        /// Mail
        /// </summary>
        [DataMember(Name = "Email", Order = 60)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Mail
        {
            get { return this.mail; }
            set
            {
                if (this.mail != value)
                {
                    this.mail = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Mail");
                }
            }
        }

        /// <summary>
        /// TelMovil
        /// </summary>
        [DataMember(Name = "Mobile", Order = 70)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string TelMovil
        {
            get { return this.telMovil; }
            set
            {
                if (this.telMovil != value)
                {
                    this.telMovil = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "TelMovil");
                }
            }
        }

        /// <summary>
        /// Fax
        /// </summary>
        [DataMember(Name = "Fax", Order = 80)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Fax
        {
            get { return this.fax; }
            set
            {
                if (this.fax != value)
                {
                    this.fax = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Fax");
                }
            }
        }

        /// <summary>
        /// Secretaria
        /// </summary>
        [DataMember(Name = "AssistantName", Order = 90)]
        [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Secretaria
        {
            get { return this.secretaria; }
            set
            {
                if (this.secretaria != value)
                {
                    this.secretaria = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Secretaria");
                }
            }
        }

        /// <summary>
        /// TelSecretaria
        /// </summary>
        [DataMember(Name = "AssistantTelephone", Order = 100)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string TelSecretaria
        {
            get { return this.telSecretaria; }
            set
            {
                if (this.telSecretaria != value)
                {
                    this.telSecretaria = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "TelSecretaria");
                }
            }
        }

        /// <summary>
        /// MailSecretaria
        /// </summary>
        [DataMember(Name = "AssistantEmail", Order = 110)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string EMailSecretaria
        {
            get { return this.emailSecretaria; }
            set
            {
                if (this.emailSecretaria != value)
                {
                    this.emailSecretaria = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "MailSecretaria");
                }
            }
        }
        #endregion


        #region Generated Code

        #region Overriden methods

        public override bool Equals(object obj)
        {
            // The type test runs first, so null or any other type returns false before either
            // cast. Two contacts with the same supplier and line are equal even when their name,
            // phones or mail differ.
            return obj is ProveedorContacto && this.codProveedor.Equals(((ProveedorContacto)obj).CodProveedor) && this.linea.Equals(((ProveedorContacto)obj).Linea);
        }

        public override int GetHashCode()
        {
            // Adds the hash codes of the two keys' decimal texts. For example, (7, 2) and (2, 7)
            // hash alike, which keeps the hash consistent with Equals because equal keys always
            // give equal sums.
            return (codProveedor.ToString().GetHashCode() + linea.ToString().GetHashCode());
        }

        #region Non-generated Code

        public ProveedorContacto Clone()
        {
            // The result of base.GetClone is cast to this type, and the cast throws if GetClone
            // returns any other type.
            return (ProveedorContacto)base.GetClone();
        }


        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is another BusinessObject type, and
            // a null source fails at the first read of from.
            ProveedorContacto from = (ProveedorContacto)objBO;
            // Every field is copied through its setter, so copying differing values marks the
            // object as modified.
            this.CodProveedor = from.CodProveedor;
            // The key fields are copied as well, so copying from a contact with another supplier
            // or line changes this object's identity under Equals and sets IsKeyChanged.
            this.Linea = from.Linea;
            this.Nombre = from.Nombre;
            this.Cargo = from.Cargo;
            this.Telefono = from.Telefono;
            this.Mail = from.Mail;
            this.TelMovil = from.TelMovil;
            this.Fax = from.Fax;
            this.Secretaria = from.Secretaria;
            this.TelSecretaria = from.TelSecretaria;
            this.EMailSecretaria = from.EMailSecretaria;
        }

        /// <summary>
        /// Valida si el objeto se encuentra en un estado consistente, integro.
        /// </summary>
        public override bool IsValid()
        {
            // CleanExternalErrors runs before base.IsValid, so whatever it clears is gone before
            // the base validation produces the result.
            CleanExternalErrors();

            return base.IsValid();
        }
        #endregion
        #endregion

        #endregion
    }
}

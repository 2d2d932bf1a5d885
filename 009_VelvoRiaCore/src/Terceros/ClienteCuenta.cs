/*
 * Holds a client's account data for one company (Empresa): IVA code, Retencion, the bank code
 * parts Banco, Agencia, DC and Cuenta, the IBAN country and check parts, BIC, mandate reference,
 * sequence and date, and payer details. The key is Codigo plus Empresa, and their setters raise
 * IsKeyChanged; the tracked setters call ChangePersistenceState with Modified only when the value
 * changes. The description fields, Moneda and CodPostal have plain setters with no change
 * tracking. Iban is read-only and rebuilt from six stored parts on every read. Unlike the contact
 * class, here the fields themselves carry DataMember, so serialization bypasses the setters and
 * the computed iban field is left out.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Terceros
{
    [DataContract(IsReference = true)]
    public class ClienteCuenta : BusinessObject
    {
        /// <summary>
        /// Because the fields are the data members, deserializing writes them directly, without any
        /// setter's change tracking.
        /// </summary>
        [DataMember]
        private int codigo;
        [DataMember]
        private string empresa;
        /// <summary>
        /// Held as a long so it can reach the 15-digit limit declared on Inicio; an int stops at 10
        /// digits.
        /// </summary>
        [DataMember]
        private long inicio;
        [DataMember]
        private string iVA;
        /// <summary>
        /// Decimal keeps values such as 15.75 exact; the property's attribute caps it at 999.99.
        /// </summary>
        [DataMember]
        private decimal retencion;
        [DataMember]
        private string banco;
        [DataMember]
        private string agencia;
        [DataMember]
        private string dC;
        [DataMember]
        private string cuenta;
        /// <summary>
        /// Stored as a one-character flag string, "S" for true and a single space for false; the
        /// AceptaEftos property converts it to and from bool.
        /// </summary>
        [DataMember]
        private string aceptaEftos;
        [DataMember]
        private string ibanPais;
        [DataMember]
        private string ibanDC;
        [DataMember]
        private string bic;
        [DataMember]
        private string mandatoReferncia;
        [DataMember]
        private string mandatoSecuencia;
        [DataMember]
        private DateTime mandatoFecha;
        [DataMember]
        private string pagadorNombre;
        [DataMember]
        private string pagadorIdentificador;
        [DataMember]
        private string pagadorDireccion;
        [DataMember]
        private long pagadorCP;
        /// <summary>
        /// These initializers run before any constructor body, so they also hold when the
        /// parameterized constructor is used, since it does not assign these fields.
        /// </summary>
        [DataMember]
        private string descripcionEmpresa = string.Empty;
        [DataMember]
        private string descripcionIva = string.Empty;
        /// <summary>
        /// Defaults to EUR; in this class only the Moneda setter changes it.
        /// </summary>
        [DataMember]
        private string moneda = "EUR";
        /// <summary>
        /// Has no DataMember and is not serialized. The Iban getter resets and recomputes it on
        /// every read, so its stored value never outlives a call, even after deserialization, which
        /// skips field initializers.
        /// </summary>
        private string iban = string.Empty;
        [DataMember]
        private string codPostal = string.Empty;
        /// <summary>
        /// The sequence defaults to FRST and the mandate date to today's local date at midnight;
        /// every other string starts empty and the numbers start at zero.
        /// </summary>
        public ClienteCuenta()
        {
            this.codigo = 0;
            this.empresa = string.Empty;
            this.inicio = 0;
            this.iVA = string.Empty;
            this.retencion = 0;
            this.banco = string.Empty;
            this.agencia = string.Empty;
            this.dC = string.Empty;
            this.cuenta = string.Empty;
            this.aceptaEftos = string.Empty;
            this.ibanPais = string.Empty;
            this.ibanDC = string.Empty;
            this.bic = string.Empty;
            this.mandatoReferncia = string.Empty;
            this.mandatoSecuencia = "FRST";
            this.mandatoFecha = System.DateTime.Today;
            this.pagadorNombre = string.Empty;
            this.pagadorIdentificador = string.Empty;
            this.pagadorDireccion = string.Empty;
            this.pagadorCP = 0;
        }
        /// <summary>
        /// Assigns the fields directly, so construction neither calls ChangePersistenceState nor
        /// sets IsKeyChanged, and string arguments are stored as given, null included.
        /// </summary>
        public ClienteCuenta(int codigo, string empresa, long inicio, string iVA,
        decimal retencion, string banco, string agencia,
        string dC, string cuenta, string aceptaEftos,
        string ibanPais, string ibanDC, string bic,
        string mandatoReferncia, string mandatoSecuencia, DateTime mandatoFecha,
        string pagadorNombre, string pagadorIdentificador, string pagadorDireccion,
        long pagadorCP)
        {
            this.codigo = codigo;
            this.empresa = empresa;
            this.inicio = inicio;
            this.iVA = iVA;
            this.retencion = retencion;
            this.banco = banco;
            this.agencia = agencia;
            this.dC = dC;
            this.cuenta = cuenta;
            this.aceptaEftos = aceptaEftos;
            this.ibanPais = ibanPais;
            this.ibanDC = ibanDC;
            this.bic = bic;
            this.mandatoReferncia = mandatoReferncia;
            this.mandatoSecuencia = mandatoSecuencia;
            this.mandatoFecha = mandatoFecha;
            this.pagadorNombre = pagadorNombre;
            this.pagadorIdentificador = pagadorIdentificador;
            this.pagadorDireccion = pagadorDireccion;
            this.pagadorCP = pagadorCP;

        }
        #region Propiedades
        /// <summary>
        /// First key part; the attributes require it and cap the value at 99999, that is, five
        /// digits.
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxValue(99999, "El largo no puede superar 5 dígitos.")]
        public int Codigo
        {
            get
            {
                return this.codigo;
            }
            set
            {
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        /// <summary>
        /// Second key part, a company code of at most 10 characters that may not be blank; changing
        /// it sets IsKeyChanged, as Codigo does.
        /// </summary>
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public string Empresa
        {
            get
            {
                return this.empresa;
            }
            set
            {
                if (this.empresa != value)
                {
                    this.empresa = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }
        /// <summary>
        /// 999999999999999 is the largest 15-digit number, which is why the field is a long.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999999999999999, "El largo no puede superar 15 dígitos.")]
        public long Inicio
        {
            get
            {
                return this.inicio;
            }
            set
            {
                if (this.inicio != value)
                {
                    this.inicio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Inicio");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IVA
        {
            get
            {
                return this.iVA;
            }
            set
            {
                if (this.iVA != value)
                {
                    this.iVA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IVA");
                }
            }
        }
        [EvilAttributes.ValidateMaxValue(999.99, "El valor debe ser menor a 1000.")]
        public decimal Retencion
        {
            get
            {
                return this.retencion;
            }
            set
            {
                if (this.retencion != value)
                {
                    this.retencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Retencion");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string Banco
        {
            get
            {
                return this.banco;
            }
            set
            {
                if (this.banco != value)
                {
                    this.banco = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Banco");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string Agencia
        {
            get
            {
                return this.agencia;
            }
            set
            {
                if (this.agencia != value)
                {
                    this.agencia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Agencia");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string DC
        {
            get
            {
                return this.dC;
            }
            set
            {
                if (this.dC != value)
                {
                    this.dC = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DC");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 10 caracteres.")]
        public string Cuenta
        {
            get
            {
                return this.cuenta;
            }
            set
            {
                if (this.cuenta != value)
                {
                    this.cuenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Cuenta");
                }
            }
        }
        /// <summary>
        /// Exposes the one-character flag string as a bool.
        /// </summary>
        public bool AceptaEftos
        {
          get
            {
                // Only an exact, case-sensitive "S" gives true; a space, an empty string or a
                // lowercase "s" all read as false.
                if (this.aceptaEftos.Equals("S"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // This setter has no equality guard, unlike the other tracked setters, so every
            // assignment, even of the current value, calls ChangePersistenceState; Copy therefore
            // always reaches it.
            set
            {                
                if(value)
                {
                    this.aceptaEftos = "S";
                }
                else
                {
                    // False is written as a single space, not an empty string, so the stored flag
                    // keeps one character in both states.
                    this.aceptaEftos = " ";
                }
                ChangePersistenceState(PersistenceStateEnum.Modified, "AceptaEftos");
            }
        }
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IbanPais
        {
            get
            {
                return this.ibanPais;
            }
            set
            {
                if (this.ibanPais != value)
                {
                    this.ibanPais = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IbanPais");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IbanDC
        {
            get
            {
                return this.ibanDC;
            }
            set
            {
                if (this.ibanDC != value)
                {
                    this.ibanDC = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IbanDC");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(11, "El largo no puede superar 11 caracteres.")]
        public string Bic
        {
            get
            {
                return this.bic;
            }
            set
            {
                if (this.bic != value)
                {
                    this.bic = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Bic");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(35, "El largo no puede superar 35 caracteres.")]
        public string MandatoReferncia
        {
            get
            {
                return this.mandatoReferncia;
            }
            set
            {
                if (this.mandatoReferncia != value)
                {
                    this.mandatoReferncia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MandatoReferncia");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string MandatoSecuencia
        {
            get
            {
                return this.mandatoSecuencia;
            }
            set
            {
                if (this.mandatoSecuencia != value)
                {
                    this.mandatoSecuencia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MandatoSecuencia");
                }
            }
        }
        /// <summary>
        /// No validation attribute, only the change guard; DateTime inequality compares ticks, so a
        /// different time on the same day counts as a change.
        /// </summary>
        public DateTime MandatoFecha
        {
            get
            {
                return this.mandatoFecha;
            }
            set
            {
                if (this.mandatoFecha != value)
                {
                    this.mandatoFecha = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MandatoFecha");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(70, "El largo no puede superar 70 caracteres.")]
        public string PagadorNombre
        {
            get
            {
                return this.pagadorNombre;
            }
            set
            {
                if (this.pagadorNombre != value)
                {
                    this.pagadorNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PagadorNombre");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(35, "El largo no puede superar 35 caracteres.")]
        public string PagadorIdentificador
        {
            get
            {
                return this.pagadorIdentificador;
            }
            set
            {
                if (this.pagadorIdentificador != value)
                {
                    this.pagadorIdentificador = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PagadorIdentificador");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(70, "El largo no puede superar 70 caracteres.")]
        public string PagadorDireccion
        {
            get
            {
                return this.pagadorDireccion;
            }
            set
            {
                if (this.pagadorDireccion != value)
                {
                    this.pagadorDireccion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PagadorDireccion");
                }
            }
        }
        /// <summary>
        /// Up to 10 digits, which exceeds the int range of 2147483647 and explains the long type.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(9999999999, "El largo no puede superar 10 dígitos.")]
        public long PagadorCP
        {
            get
            {
                return this.pagadorCP;
            }
            set
            {
                if (this.pagadorCP != value)
                {
                    this.pagadorCP = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PagadorCP");
                }
            }
        }
        /// <summary>
        /// Untracked: the setter skips ChangePersistenceState, so filling this text never marks the
        /// account modified, and Copy does not transfer it.
        /// </summary>
        public string DescripcionEmpresa
        {
            get
            {
                return this.descripcionEmpresa;
            }
            set
            {
                if (this.descripcionEmpresa != value)
                {
                    this.descripcionEmpresa = value;
                }
            }
        }
        public string DescripcionIva
        {
            get
            {
                return this.descripcionIva;
            }
            set
            {
                if (this.descripcionIva != value)
                {
                    this.descripcionIva = value;
                }
            }
        }
        /// <summary>
        /// Same untracked pattern as the description fields; it keeps the EUR initializer until
        /// set.
        /// </summary>
        public string Moneda
        {
            get
            {
                return this.moneda;
            }
            set
            {
                if (this.moneda != value)
                {
                    this.moneda = value;
                }
            }
        }
        /// <summary>
        /// Read-only and rebuilt on every call: it resets the backing field, then appends trimmed
        /// IbanPais, IbanDC, Banco, Agencia, DC and Cuenta in that order, skipping any part that is
        /// null or empty.
        /// </summary>
        public string Iban
        {
            get
            {
                this.iban = string.Empty;
                // Example: ES, 91, 1234, 5678, 90 and 1234567890 produce ES9112345678901234567890;
                // with Banco null the result is ES915678901234567890, with no gap left for the
                // missing part.
                if(string.IsNullOrEmpty(this.ibanPais))
                {
                    this.iban += string.Empty;
                }
                else
                {
                    // Trim drops surrounding spaces, so " 91 " contributes 91, and a part made
                    // only of spaces passes the empty check but adds nothing.
                    this.iban += this.ibanPais.Trim();
                }
                if (string.IsNullOrEmpty(this.ibanDC))
                {
                    this.iban += string.Empty;
                }
                else
                {
                    this.iban += this.ibanDC.Trim();
                }
                if (string.IsNullOrEmpty(this.banco))
                {
                    this.iban += string.Empty;
                }
                else
                {
                    this.iban += this.banco.Trim();
                }
                if (string.IsNullOrEmpty(this.agencia))
                {
                    this.iban += string.Empty;
                }
                else
                {
                    this.iban += this.agencia.Trim();
                }
                if (string.IsNullOrEmpty(this.dC))
                {
                    this.iban += string.Empty;
                }
                else
                {
                    this.iban += this.dC.Trim();
                }
                if (string.IsNullOrEmpty(this.cuenta))
                {
                    this.iban += string.Empty;
                }
                else
                {
                    this.iban += this.cuenta.Trim();
                }
                return this.iban;
            }
        }
        /// <summary>
        /// A string field separate from the numeric PagadorCP; its setter is untracked and Copy
        /// does not transfer it.
        /// </summary>
        public string CodPostal
        {
            get
            {
                return this.codPostal;
            }
            set
            {
                if (this.codPostal != value)
                {
                    this.codPostal = value;
                }
            }
        }
        #endregion
        /// <summary>
        /// Devuelve la igualdad de dos objetos del tipo 'ClienteCuenta'
        /// </summary>
        /// <returns>Verdadero si son iguales, falso en caso contrario</returns>
        public override bool Equals(object obj)
        {
            // Key comparison only: the same Codigo and Empresa make two accounts equal whatever
            // their bank data, and Empresa is compared ordinally and case-sensitively.
            if (obj is ClienteCuenta)
            {
                return (((this.Codigo.Equals(((ClienteCuenta)obj).Codigo) && (this.Empresa.Equals(((ClienteCuenta)obj).Empresa))) ? true : false));
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Sum of the Codigo text hash and the Empresa hash, consistent with Equals because
            // both use the same two keys; overflow wraps silently.
            return this.codigo.ToString().GetHashCode() + this.empresa.GetHashCode();
        }
        public ClienteCuenta Clone()
        {
            // Typed wrapper over the base GetClone; the cast fails if that returns another type.
            return (ClienteCuenta)GetClone();
        }
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws for any other BusinessObject type.
            ClienteCuenta objBOTemp = (ClienteCuenta)objBO;
            // Transfers the 20 tracked properties through their setters, so only differing values
            // are reported; DescripcionEmpresa, DescripcionIva, Moneda and CodPostal keep this
            // instance's values.
            this.Codigo = objBOTemp.Codigo;
            this.Empresa = objBOTemp.Empresa;
            this.Inicio = objBOTemp.Inicio;
            this.IVA = objBOTemp.IVA;
            this.Retencion = objBOTemp.Retencion;
            this.Banco = objBOTemp.Banco;
            this.Agencia = objBOTemp.Agencia;
            this.DC = objBOTemp.DC;
            this.Cuenta = objBOTemp.Cuenta;
            this.AceptaEftos = objBOTemp.AceptaEftos;
            this.IbanPais = objBOTemp.IbanPais;
            this.IbanDC = objBOTemp.IbanDC;
            this.Bic = objBOTemp.Bic;
            this.MandatoReferncia = objBOTemp.MandatoReferncia;
            this.MandatoSecuencia = objBOTemp.MandatoSecuencia;
            this.MandatoFecha = objBOTemp.MandatoFecha;
            this.PagadorNombre = objBOTemp.PagadorNombre;
            this.PagadorIdentificador = objBOTemp.PagadorIdentificador;
            this.PagadorDireccion = objBOTemp.PagadorDireccion;
            this.PagadorCP = objBOTemp.PagadorCP;
        }
        /// <summary>
        /// Valida el objeto
        /// </summary>
        public override bool IsValid()
        {
            // Clears external errors, then returns the base validation result.
            this.CleanExternalErrors();
            return base.IsValid();
        }
    }
}

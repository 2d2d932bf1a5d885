using System;
using System.Linq;
using System.Runtime.Serialization;
namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// Per-company bank and tax settings of a supplier, keyed by supplier code and company code.
    /// Its fields carry DataMember, except the IBAN that the Iban property builds, so the contract
    /// serializes them.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProveedorCuenta : BusinessObject
    {
        #region Private members

        [DataMember]
        private string descripcionEmpresa = string.Empty;
        [DataMember]
        private string descripcionIva = string.Empty;
        /// <summary>
        /// The currency defaults to "EUR". It is not persisted state: its setter does not mark the
        /// object as modified.
        /// </summary>
        [DataMember]
        private string moneda = "EUR";
        private string iban = string.Empty;
        /// <summary>
        /// Código del proveedor al que pertenece la cuenta.
        /// </summary>
        [DataMember]
        private int codProveedor;

        /// <summary>
        /// Código de la empresa en la que se dará de alta la cuenta.
        /// </summary>
        [DataMember]
        private string codEmpresa;

        /// <summary>
        /// Número de la primera factura en la empresa.
        /// </summary>
        [DataMember]
        private long inicio;

        /// <summary>
        /// Tipo de IVA aplicado a las operaciones con este proveedor y empresa.
        /// </summary>
        [DataMember]
        private string iVAEmpresa;

        /// <summary>
        /// Porcentaje de retención aplicado a las operaciones con este proveedor y empresa.
        /// </summary>
        [DataMember]
        private decimal retencion;
            
        /// <summary>
        /// Porcentaje de retención que figurará en las facturas.
        /// </summary>
        [DataMember]
        private decimal retencionFactura;        

        /// <summary>
        /// Forma de pago aplicada a las operaciones con este proveedor y empresa.
        /// </summary>
        [DataMember]
        private string fPEmpresa;
        
        /// <summary>
        /// Código del banco a utilizar para las operaciones con este proveedor y empresa.
        /// </summary>
        [DataMember]
        private string banco;

        /// <summary>
        /// Código de la agencia a utilizar para las operaciones con este proveedor y empresa.
        /// </summary>
        [DataMember]
        private string agencia;

        /// <summary>
        /// Dígito de control de la cuenta de banco del proveedor.
        /// </summary>
        [DataMember]
        private string digitoControl;

        /// <summary>
        /// Cuenta de banco del proveedor a utilizar para las operaciones con este proveedor y empresa.
        /// </summary>
        [DataMember]
        private string ctaBancaria;

        /// <summary>
        /// IBAN reglamentario de transferencia europea (País).
        /// </summary>
        [DataMember]
        private string ibanPais;

        /// <summary>
        /// IBAN reglamentario de transferencia europea (DC).
        /// </summary>
        [DataMember]
        private string ibanDC;

        /// <summary>
        /// BIC coorporativo del SWIFT.
        /// </summary>
        [DataMember]
        private string bic;

        #endregion

        #region Constructors

        public ProveedorCuenta()
        {
            codProveedor = 0;
            codEmpresa = string.Empty;
            inicio = 0;
            iVAEmpresa = string.Empty;
            retencion = 0;
            retencionFactura = 0;
            fPEmpresa = string.Empty;
            banco = string.Empty;
            agencia = string.Empty;
            digitoControl = string.Empty;
            ctaBancaria = string.Empty;
            ibanPais = string.Empty;
            ibanDC = string.Empty;
            bic = string.Empty;
        }

        /// <summary>
        /// Constructor simple sin persistencia en la base de datos, de haber valores por defecto, sino se desean asignar por defecto el estado del objeto será nuevo y se aplicarán los valores por defecto indicados en la base de datos.
        /// </summary>
        /// <param name="codProveedor">Código del proveedor al que pertenece la cuenta.</param>
        /// <param name="codEmpresa">Código de la empresa en la que se dará de alta la cuenta.</param>
        /// <param name="inicio">Número de la primera factura en la empresa.</param>
        /// <param name="iVAEmpresa">Tipo de IVA aplicado a las operaciones con este proveedor y empresa.</param>
        /// <param name="retencion">Porcentaje de retención aplicado a las operaciones con este proveedor y empresa.</param>
        /// <param name="retencionFactura">Porcentaje de retención que figurará en las facturas.</param>
        /// <param name="fPEmpresa">Forma de pago aplicada a las operaciones con este proveedor y empresa.</param>
        /// <param name="banco">Código del banco a utilizar para las operaciones con este proveedor y empresa.</param>
        /// <param name="agencia">Código de la agencia a utilizar para las operaciones con este proveedor y empresa.</param>
        /// <param name="digitoControl">Dígito de control de la cuenta de banco del proveedor.</param>
        /// <param name="ctaBancaria">Cuenta de banco del proveedor a utilizar para las operaciones con este proveedor y empresa.</param>
        /// <param name="ibanPais">IBAN reglamentario de transferencia europea (País).</param>
        /// <param name="ibanDC">IBAN reglamentario de transferencia europea (DC).</param>
        /// <param name="bic">BIC coorporativo del SWIFT.</param>
        public ProveedorCuenta(int codProveedor, string codEmpresa, long inicio, string iVAEmpresa, decimal retencion, decimal retencionFactura, string fPEmpresa, string banco, string agencia, string digitoControl, string ctaBancaria, string ibanPais, string ibanDC, string bic)
        {
            // The constructor writes only the backing fields, so it does not change the
            // persistence state.
            this.codProveedor = codProveedor;
            this.codEmpresa = codEmpresa;
            this.inicio = inicio;
            this.iVAEmpresa = iVAEmpresa;
            this.retencion = retencion;
            this.retencionFactura = retencionFactura;
            this.fPEmpresa = fPEmpresa;
            this.banco = banco;
            this.agencia = agencia;
            this.digitoControl = digitoControl;
            this.ctaBancaria = ctaBancaria;
            this.ibanPais = ibanPais;
            this.ibanDC = ibanDC;
            this.bic = bic;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Código del proveedor al que pertenece la cuenta.
        /// DB Allows Nulls? False
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodProveedor
        {
            get { return this.codProveedor; }
            set
            {
                if (this.codProveedor != value)
                {
                    this.codProveedor = value;
                    // Supplier code and company code form the key, so changing either one also
                    // sets IsKeyChanged.
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        /// <summary>
        /// Código de la empresa en la que se dará de alta la cuenta.
        /// DB Allows Nulls? False
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodEmpresa
        {
            get { return this.codEmpresa; }
            set
            {
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        /// <summary>
        /// Número de la primera factura en la empresa.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long Inicio
        {
            get { return this.inicio; }
            set
            {
                if (this.inicio != value)
                {
                    this.inicio = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Inicio");
                }
            }
        }

        /// <summary>
        /// Tipo de IVA aplicado a las operaciones con este proveedor y empresa.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IVAEmpresa
        {
            get { return this.iVAEmpresa; }
            set
            {
                if (this.iVAEmpresa != value)
                {
                    this.iVAEmpresa = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "IVAEmpresa");
                }
            }
        }

        /// <summary>
        /// Porcentaje de retención aplicado a las operaciones con este proveedor y empresa.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal Retencion
        {
            get { return this.retencion; }
            set
            {
                if (this.retencion != value)
                {
                    this.retencion = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Retencion");
                }
            }
        }

        /// <summary>
        /// Porcentaje de retención que figurará en las facturas.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal RetencionFactura
        {
            get { return this.retencionFactura; }
            set
            {
                if (this.retencionFactura != value)
                {
                    this.retencionFactura = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "RetencionFactura");
                }
            }
        }

        /// <summary>
        /// Forma de pago aplicada a las operaciones con este proveedor y empresa.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FPEmpresa
        {
            get { return this.fPEmpresa; }
            set
            {
                if (this.fPEmpresa != value)
                {
                    this.fPEmpresa = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FPEmpresa");
                }
            }
        }

        /// <summary>
        /// Código del banco a utilizar para las operaciones con este proveedor y empresa.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string Banco
        {
            get { return this.banco; }
            set
            {
                if (this.banco != value)
                {
                    this.banco = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Banco");
                }
            }
        }

        /// <summary>
        /// Código de la agencia a utilizar para las operaciones con este proveedor y empresa.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string Agencia
        {
            get { return this.agencia; }
            set
            {
                if (this.agencia != value)
                {
                    this.agencia = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Agencia");
                }
            }
        }

        /// <summary>
        /// Dígito de control de la cuenta de banco del proveedor.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string DigitoControl
        {
            get { return this.digitoControl; }
            set
            {
                if (this.digitoControl != value)
                {
                    this.digitoControl = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "DigitoControl");
                }
            }
        }

        /// <summary>
        /// Cuenta de banco del proveedor a utilizar para las operaciones con este proveedor y empresa.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string CtaBancaria
        {
            get { return this.ctaBancaria; }
            set
            {
                if (this.ctaBancaria != value)
                {
                    this.ctaBancaria = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaBancaria");
                }
            }
        }

        /// <summary>
        /// IBAN reglamentario de transferencia europea (País).
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IbanPais
        {
            get { return this.ibanPais; }
            set
            {
                if (this.ibanPais != value)
                {
                    this.ibanPais = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "IbanPais");
                }
            }
        }

        /// <summary>
        /// IBAN reglamentario de transferencia europea (DC).
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IbanDC
        {
            get { return this.ibanDC; }
            set
            {
                if (this.ibanDC != value)
                {
                    this.ibanDC = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "IbanDC");
                }
            }
        }

        /// <summary>
        /// BIC coorporativo del SWIFT.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(11, "El largo no puede superar 11 caracteres.")]
        public string Bic
        {
            get { return this.bic; }
            set
            {
                if (this.bic != value)
                {
                    this.bic = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Bic");
                }
            }
        }


        #endregion

        #region Generated Code

        /// <summary>
        /// The display-only values below (company description, tax description, currency) never
        /// change the persistence state and are not part of Copy.
        /// </summary>
        public string DescripcionEmpresa
        {
            get { return this.descripcionEmpresa; }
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
            get { return this.descripcionIva; }
            set
            {
                if (this.descripcionIva != value)
                {
                    this.descripcionIva = value;
                }
            }
        }

        public string Moneda
        {
            get { return this.moneda; }
            set
            {
                if (this.moneda != value)
                {
                    this.moneda = value;
                }
            }
        }

        public string Iban
        {
           
            // Concatenates the country, IBAN check digits, bank, branch, control digits and
            // account number. Each part is trimmed, and null or empty parts are skipped. For
            // example, "ES" + "91" + "2100" + "0418" + "45" + "0200051332" gives a 24-character
            // string. The result is rebuilt on each read and is not validated.
            get
            {
                iban = string.Empty;
                if (string.IsNullOrEmpty(this.ibanPais))
                    this.iban += string.Empty;
                else
                    this.iban += this.ibanPais.Trim();
                if (string.IsNullOrEmpty(this.ibanDC))
                    this.iban += string.Empty;
                else
                    this.iban += this.ibanDC.Trim();
                if (string.IsNullOrEmpty(this.banco))
                    this.iban += string.Empty;
                else
                    this.iban += this.banco.Trim();
                if (string.IsNullOrEmpty(this.agencia))
                    this.iban += string.Empty;
                else
                    this.iban += this.agencia.Trim();
                if (string.IsNullOrEmpty(this.digitoControl))
                    this.iban += string.Empty;
                else
                    this.iban += this.digitoControl.Trim();
                if (string.IsNullOrEmpty(this.ctaBancaria))
                    this.iban += string.Empty;
                else
                    this.iban += this.ctaBancaria.Trim();
                
                return iban;
            }
        }

        #region Overriden methods

        public override bool Equals(object obj)
        {
            // Throws NullReferenceException when this object's company code is null. A new
            // instance holds an empty string instead.
            return obj is ProveedorCuenta && this.codProveedor.Equals(((ProveedorCuenta)obj).CodProveedor) && this.codEmpresa.Equals(((ProveedorCuenta)obj).CodEmpresa);
        }

        public override int GetHashCode()
        {
            // Hash is taken from the same two key fields that Equals compares.
            return (codProveedor.ToString().GetHashCode() + codEmpresa.GetHashCode());
        }

        #region Non-generated Code

        public ProveedorCuenta Clone()
        {
            return (ProveedorCuenta)base.GetClone();
        }


        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if the object passed is not a ProveedorCuenta.
            ProveedorCuenta from = (ProveedorCuenta)objBO;

            // Copies every persisted field through its setter, so differences mark the object as
            // modified and key differences set IsKeyChanged. The description fields and currency
            // are not copied.
            this.CodProveedor = from.CodProveedor;this.CodEmpresa = from.CodEmpresa;this.Inicio = from.Inicio;this.IVAEmpresa = from.IVAEmpresa;this.Retencion = from.Retencion;this.RetencionFactura = from.RetencionFactura;this.FPEmpresa = from.FPEmpresa;this.Banco = from.Banco;this.Agencia = from.Agencia;this.DigitoControl = from.DigitoControl;this.CtaBancaria = from.CtaBancaria;this.IbanPais = from.IbanPais;this.IbanDC = from.IbanDC;this.Bic = from.Bic;
        }

        /// <summary>
        /// Valida si el objeto se encuentra en un estado consistente, integro.
        /// </summary>
        public override bool IsValid()
        {
            CleanExternalErrors();

            return base.IsValid();
        }
        #endregion
        #endregion

        #endregion
    }
}

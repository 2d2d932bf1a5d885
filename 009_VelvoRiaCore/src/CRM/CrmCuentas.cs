/*
 * Holds one CRM account as a change-tracked business object. It carries identity, contact, billing
 * and delivery address, classification and audit values, plus display strings and child
 * collections of notes, files, images, contacts, opportunities, activities and linked accounts.
 * Each tracked setter compares the new value with the stored one, and only on a real difference
 * stores it and calls ChangePersistenceState with the property name; a subset of setters also sets
 * IsKeyChanged. The DataContract and DataMember attributes fix the wire names and their order for
 * serialization, and the Validate attributes attach required and length rules with Spanish
 * messages. Equality and hashing rest on Codigo alone, Copy pulls scalar values from another
 * account, and two helpers derive the next free note and file id from the child collections.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// Esta es la clase CRM Cuentas
    /// </summary>
    [DataContract(Name = "CRMAccount", Namespace = "Core", IsReference = true)]
    public class CrmCuentas : BusinessObject
    {
        #region constructores
        /// <summary>
        /// Sets every text field that has an editable property to empty rather than null, sets
        /// numbers to 0, and creates each child container empty. idtipocuenta, the readonly_
        /// display strings, NombreIdioma, NombreMoneda, ImagenPorDefecto and ImagenSituacion are
        /// not assigned here, so a new account has TipoCuenta 0 and null for those values.
        /// </summary>
        public CrmCuentas()
        {
            codigo = 0;
            codigousuario = string.Empty;
            nombre = string.Empty;
            idfiscal = string.Empty;
            telefono = string.Empty;
            telefono2 = string.Empty;
            mail = string.Empty;
            mail2 = string.Empty;
            ididioma = string.Empty;
            fax = string.Empty;
            web = string.Empty;
            direccionfactura = string.Empty;
            codPostalFactura = 0;
            facturaCodigoPostalReal = string.Empty;
            facturaCodigoPais = string.Empty;
            facturaNombrePais = string.Empty;
            facturaCodigoProvincia = string.Empty;
            facturaNombreProvincia = string.Empty;
            facturaPoblacion = string.Empty;
            direccionEntrega = string.Empty;
            codPostalEntrega = 0;
            entregaCodigoPostalReal = string.Empty;
            entregaCodigoPais = string.Empty;
            entregaNombrePais = string.Empty;
            entregaCodigoProvincia = string.Empty;
            entregaNombreProvincia = string.Empty;
            entregaPoblacion = string.Empty;
            ingresos = 0;
            cantEmpleados = 0;
            moneda = string.Empty;
            // "Cold" is the only non-empty text default; at 4 characters it fits the 5-character
            // limit on Clasificacion, which is also marked required.
            clasificacion = "Cold";
            // DateTime.Now gives local time with Kind Local. It is written straight to the field,
            // so construction records no change for FechaAlta.
            fechaAlta = DateTime.Now;
            // Unlike the neighbouring lines, this goes through the Activo setter. activo starts
            // false, so the setter sees a difference and calls ChangePersistenceState(Modified,
            // "Activo") during construction, before any caller has touched the object.
            Activo = true;
            usuario = string.Empty;
            origenDato = string.Empty;
            clase1 = string.Empty;
            subClase1 = string.Empty;
            clase2 = string.Empty;
            subClase2 = string.Empty;
            descripcion = string.Empty;
            codigoExterno = string.Empty;
            // The containers exist from the start so they can be enumerated at once; getNextIdNota
            // and getNextArchivoCod loop over Notas and Archivos, and a container later set to
            // null would make those loops throw NullReferenceException.
            notas = new BusinessContainer<CrmCuentasNotas>();
            imagenes = new BusinessContainer<CrmCuentasArchivos>();
            // Imagenes and Archivos are two separate containers of the same element type,
            // CrmCuentasArchivos; only Archivos is scanned by getNextArchivoCod.
            archivos = new BusinessContainer<CrmCuentasArchivos>();
            contactos = new BusinessContainer<CrmCuentasContactos>();
            oportunidades = new BusinessContainer<CrmOportunidades>();
            actividades = new BusinessContainer<CRMActividad>();
            // asociadacon and tieneasociada hold the same element type in two independent lists
            // that are exposed as CuentasAsociadaCon and TieneAsociada.
            asociadacon = new BusinessContainer<CrmCuentasAsociadas>();
            tieneasociada = new BusinessContainer<CrmCuentasAsociadas>();
        }
        #endregion constructores

        #region campos

        /// <summary>
        /// The account's identity for Equals and GetHashCode: two accounts with the same value
        /// count as equal even if every other field differs, and two freshly built accounts, both
        /// at 0, are equal as well.
        /// </summary>
        private long codigo;
        [DataMember(Name = "AccountId", Order = 10), ValidateRequired("Campo obligatorio."), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long Codigo
        {
            get
            {
                return this.codigo;
            }
            // Changing Codigo sets IsKeyChanged and marks the object Modified. Because the hash
            // code is derived from this value, changing it while the account is in a HashSet or is
            // a Dictionary key leaves the entry under its old hash, where lookups no longer find
            // it.
            set
            {
                // Every tracked setter follows this shape: compare, and only on a difference store
                // and report. Assigning Codigo = 5 when it is already 5 therefore records nothing
                // and leaves IsKeyChanged as it was.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        private string codigousuario;
        [DataMember(Name = "AccountManualCode", Order = 10), ValidateMaxLength(50, "El largo del campo Código no puede superar 50 dígitos.")]
        public string CodigoUsuario
        {
            get
            {
                return this.codigousuario;
            }
            // For strings, != compares content ordinally, so assigning an equal text held in a
            // different string instance is not a change. Unlike Codigo, this setter leaves
            // IsKeyChanged untouched.
            set
            {
                if (this.codigousuario != value)
                {
                    this.codigousuario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoUsuario");
                }
            }
        }

        private string nombre;
        [DataMember(Name="Name", Order = 20), ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Nombre
        {
            get
            {
                return nombre;
            }
            set
            {
                if (this.nombre != value)
                {
                    this.nombre = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified ,"Nombre");
                }
            }
        }

        /// <summary>
        /// Not assigned by the constructor, so a new account starts with TipoCuenta 0. The matching
        /// description lives in TipoCuenta_Desc, which this setter does not update.
        /// </summary>
        private long idtipocuenta;
        [DataMember(Name = "AccountTypeCode", Order = 30), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long TipoCuenta
        {
            get
            {
                return idtipocuenta;
            }
            // This setter sets IsKeyChanged as well as marking the object Modified, like Codigo
            // and unlike the contact fields that follow.
            set
            {
                if (idtipocuenta != value)
                {
                    this.idtipocuenta = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCuenta");
                }
            }
        }

        private string idfiscal;
        [DataMember(Name = "TaxID", Order = 40), ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string IdFiscal
        {
            get
            {
                return this.idfiscal;
            }
            set
            {
                if (this.idfiscal != value)
                {
                    this.idfiscal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdFiscal");
                }
            }
        }

        private string telefono;
        [DataMember(Name = "Phone1", Order = 50), ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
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
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
                }
            }
        }

        private string telefono2;
        [DataMember(Name = "Phone2", Order = 60), ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Telefono2
        {
            get
            {
                return this.telefono2;
            }
            set
            {
                if (this.telefono2 != value)
                {
                    this.telefono2 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono2");
                }
            }
        }

        private string mail;
        [DataMember(Name = "Email1", Order = 70), ValidateMaxLength(255, "El largo del campo Mail (1) no puede superar 255 caracteres.")]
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
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Mail");
                }
            }
        }

        private string mail2;
        [DataMember(Name = "Email2", Order = 80), ValidateMaxLength(255, "El largo del campo Mail (2) no puede superar 255 caracteres.")]
        public string Mail2
        {
            get
            {
                return this.mail2;
            }
            set
            {
                if (this.mail2 != value)
                {
                    this.mail2 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Mail2");
                }
            }
        }

        private string ididioma;
        [DataMember(Name = "LanguageId", Order = 90), ValidateMaxLength(10, "El largo del campo IdIdioma no puede superar 10 dígitos.")]
        public string IdIdioma
        {
            get
            {
                return this.ididioma;
            }
            set
            {
                if (this.ididioma != value)
                {
                    this.ididioma = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdIdioma");
                }
            }
        }

        private string fax;
        [DataMember(Name = "Fax", Order = 100), ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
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
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fax");
                }
            }
        }

        private string web;
        [DataMember(Name = "Web", Order = 110), ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Web
        {
            get
            {
                return this.web;
            }
            set
            {
                if (this.web != value)
                {
                    this.web = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Web");
                }
            }
        }

        private string direccionfactura;
        [DataMember(Name = "BillingAddress", Order = 120), ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string DireccionFactura
        {
            get
            {
                return this.direccionfactura;
            }
            // DireccionFactura is the only billing value whose setter leaves IsKeyChanged alone;
            // CodPostalFactura and the six Factura text properties below all set it.
            set
            {
                if (this.direccionfactura != value)
                {
                    this.direccionfactura = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DireccionFactura");
                }
            }
        }

        /// <summary>
        /// The billing postal code is kept as a number here and separately as text in
        /// FacturaCodigoPostalReal, which allows up to 20 characters. The two are set
        /// independently, and nothing in this class keeps them in step.
        /// </summary>
        private long codPostalFactura;
        [DataMember(Name = "BillingPostalCodeId", Order = 130), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long CodPostalFactura
        {
            get
            {
                return this.codPostalFactura;
            }
            set
            {
                if (this.codPostalFactura != value)
                {
                    this.codPostalFactura = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostalFactura");
                }
            }
        }

        private string facturaCodigoPostalReal;
        [DataMember(Name = "BillingPostalCode", Order = 131), ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string FacturaCodigoPostalReal
        {
            get { return facturaCodigoPostalReal; }
            // Copy writes this field and the other Factura and Entrega text fields directly rather
            // than through these setters. Values taken over by Copy therefore never reach
            // IsKeyChanged or ChangePersistenceState.
            set 
            {
                if (this.facturaCodigoPostalReal != value)
                {
                    this.facturaCodigoPostalReal = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FacturaCodigoPostalReal");
                }
            }
        }

        private string facturaCodigoPais;
        [DataMember(Name = "BillingCountryCode", Order = 132), ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string FacturaCodigoPais
        {
            get { return facturaCodigoPais; }
            set 
            {
                if (this.facturaCodigoPais != value)
                {
                    this.facturaCodigoPais = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FacturaCodigoPais");
                }
            }
        }

        /// <summary>
        /// Country and state names are limited to 30 characters and their codes to 10. Name and
        /// code are stored side by side, and no lookup ties one to the other.
        /// </summary>
        private string facturaNombrePais;
        [DataMember(Name = "BillingCountryName", Order = 133), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string FacturaNombrePais
        {
            get { return facturaNombrePais; }
            set 
            {
                if (this.facturaNombrePais != value)
                {
                    this.facturaNombrePais = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FacturaNombrePais");
                }
            }
        }

        private string facturaCodigoProvincia;
        [DataMember(Name = "BillingStateCode", Order = 134), ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string FacturaCodigoProvincia
        {
            get { return facturaCodigoProvincia; }
            set 
            {
                if (this.facturaCodigoProvincia != value)
                {
                    this.facturaCodigoProvincia = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FacturaCodigoProvincia");
                }
            }
        }

        private string facturaNombreProvincia;
        [DataMember(Name = "BillingStateName", Order = 135), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string FacturaNombreProvincia
        {
            get { return facturaNombreProvincia; }
            set 
            {
                if (this.facturaNombreProvincia != value)
                {
                    this.facturaNombreProvincia = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FacturaNombreProvincia");
                }
            }
        }

        private string facturaPoblacion;
        [DataMember(Name = "BillingCity", Order = 136), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string FacturaPoblacion
        {
            get { return facturaPoblacion; }
            set 
            {
                if (this.facturaPoblacion != value)
                {
                    this.facturaPoblacion = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FacturaPoblacion");
                }
            }
        }

        private string direccionEntrega;
        /// <summary>
        /// Order 149 places the delivery block after the billing fields (130 to 136) and after the
        /// billing display strings (141 to 143). The delivery display strings use 901 to 903, so
        /// they serialize after every child collection (400 to 450).
        /// </summary>
        [DataMember(Name = "DeliveryAddress", Order = 149), ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string DireccionEntrega
        {
            get
            {
                return this.direccionEntrega;
            }
            set
            {
                // The delivery side mirrors billing: DireccionEntrega leaves IsKeyChanged alone,
                // while CodPostalEntrega and the Entrega text properties set it.
                if (this.direccionEntrega != value)
                {
                    this.direccionEntrega = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DireccionEntrega");
                }
            }
        }

        /// <summary>
        /// Numeric delivery postal code, kept independently of the text code in
        /// EntregaCodigoPostalReal in the same way as the billing pair.
        /// </summary>
        private long codPostalEntrega;
        [DataMember(Name = "DeliveryPostalCodeId", Order = 150), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long CodPostalEntrega
        {
            get
            {
                return this.codPostalEntrega;
            }
            set
            {
                if (this.codPostalEntrega != value)
                {
                    this.codPostalEntrega = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostalEntrega");
                }
            }
        }

        private string entregaCodigoPostalReal;
        [DataMember(Name = "DeliveryPostalCode", Order = 151), ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string EntregaCodigoPostalReal
        {
            get { return entregaCodigoPostalReal; }
            set 
            {
                if (this.entregaCodigoPostalReal != value)
                {
                    this.entregaCodigoPostalReal = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EntregaCodigoPostalReal");
                }
            }
        }

        private string entregaCodigoPais;
        [DataMember(Name = "DeliveryCountryCode", Order = 152), ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EntregaCodigoPais
        {
            get { return entregaCodigoPais; }
            set 
            {
                if (this.entregaCodigoPais != value)
                {
                    this.entregaCodigoPais = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EntregaCodigoPais");
                }
            }
        }

        private string entregaNombrePais;
        [DataMember(Name = "DeliveryCountryName", Order = 153), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string EntregaNombrePais
        {
            get { return entregaNombrePais; }
            set 
            {
                if (this.entregaNombrePais != value)
                {
                    this.entregaNombrePais = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EntregaNombrePais");
                }
            }
        }

        private string entregaCodigoProvincia;
        [DataMember(Name = "DeliveryStateCode", Order = 154), ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EntregaCodigoProvincia
        {
            get { return entregaCodigoProvincia; }
            set 
            {
                if (this.entregaCodigoProvincia != value)
                {
                    this.entregaCodigoProvincia = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EntregaCodigoProvincia");
                }
            }
        }

        private string entregaNombreProvincia;
        [DataMember(Name = "DeliveryStateName", Order = 155), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string EntregaNombreProvincia
        {
            get { return entregaNombreProvincia; }
            set 
            {
                if (this.entregaNombreProvincia != value)
                {
                    this.entregaNombreProvincia = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EntregaNombreProvincia");
                }
            }
        }

        private string entregaPoblacion;
        [DataMember(Name = "DeliveryCity", Order = 156), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string EntregaPoblacion
        {
            get { return entregaPoblacion; }
            set 
            {
                if (this.entregaPoblacion != value)
                {
                    this.entregaPoblacion = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EntregaPoblacion");
                }
            }
        }

        private decimal ingresos;
        [DataMember(Name = "Revenue", Order = 160), ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public decimal Ingresos
        {
            get
            {
                return this.ingresos;
            }
            set
            {
                // decimal equality ignores scale, so assigning 1.00m over a stored 1.0m is not a
                // change. In that case the field keeps 1.0m and no change is recorded.
                if (this.ingresos != value)
                {
                    this.ingresos = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Ingresos");
                }
            }
        }

        private string moneda;
        [DataMember(Name = "CurrencyCode", Order = 170), ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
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
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda");
                }
            }
        }

        /// <summary>
        /// The field, the property (Empleados), the reported change name ("Empleados") and the wire
        /// name (EmployeesNumber) all differ. Anyone matching change notices or serialized data
        /// must use the right one of these names.
        /// </summary>
        private int cantEmpleados;
		[ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
        [DataMember(Name="EmployeesNumber", Order = 180)]
        public int Empleados 
        {
            get 
            {
                return cantEmpleados;
            }
            set 
            {
                if (this.cantEmpleados != value) 
                {
                    cantEmpleados = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Empleados");
                }
            }
        }

        private string clasificacion;
        /// <summary>
        /// Required and limited to 5 characters, and preset to "Cold" by the constructor. Its
        /// setter does not set IsKeyChanged.
        /// </summary>
        [DataMember(Name = "Situation", Order = 190),ValidateRequired("El campo 'Clasificación' es obligatorio."), ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Clasificacion
        {
            get
            {
                return this.clasificacion;
            }
            set
            {
                if (this.clasificacion != value)
                {
                    this.clasificacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Clasificacion");
                }
            }
        }

        private string clase1;
        [DataMember(Name = "Class1Code", Order = 200), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string Clase1
        {
            get
            {
                return this.clase1;
            }
            set
            {
                // Clase1, SubClase1, Clase2, SubClase2 and OrigenDato each set IsKeyChanged in
                // addition to marking the object Modified.
                if (this.clase1 != value)
                {
                    this.clase1 = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Clase1");
                }
            }
        }

        private string subClase1;
        [DataMember(Name = "Subclass1Code", Order = 210), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string SubClase1
        {
            get
            {
                return subClase1;
            }
            set
            {
                if (this.subClase1 != value)
                {
                    this.subClase1 = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubClase1");
                }
            }
        }

        private string clase2;
        [DataMember(Name = "Class2Code", Order = 220), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string Clase2
        {
            get
            {
                return clase2;
            }
            set
            {
                if (this.clase2 != value)
                {
                    this.clase2 = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Clase2");
                }
            }
        }

        private string subClase2;
        [DataMember(Name = "Subclass2Code", Order = 230), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string SubClase2
        {
            get
            {
                return subClase2;
            }
            set
            {
                if (this.subClase2 != value)
                {
                    this.subClase2 = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubClase2");
                }
            }
        }

		private string origenDato;
		[DataMember(Name="SourceCode", Order = 240), ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string OrigenDato 
        {
            get 
            {
                return origenDato;
            }
            set 
            {
                if (this.origenDato != value) 
                {
                    this.origenDato = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "OrigenDato");
                }
            }
        }

		private bool activo;
        [DataMember(Name = "Active", Order = 250)]
        public bool Activo
        {
            get
            {
                return activo;
            }
            set
            {
                // The constructor already passes through this comparison once, turning false into
                // true, so a new account has been reported Modified for Activo.
                if (this.activo != value)
                {
                    this.activo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

		private string usuario;
        [DataMember(Name="User", Order = 260), ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Usuario 
        {
            get 
            {
                return usuario;
            }
            set 
            {
                if (this.usuario != value) 
                {
                    usuario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }

		/// <summary>
		/// Declared between Usuario and Descripcion, but Order 290 makes it serialize after
		/// Descripcion (270) and CodigoExterno (280).
		/// </summary>
		private DateTime fechaAlta;
        [DataMember(Name = "CreationDate", Order = 290)]
        public DateTime FechaAlta 
        {
            get 
            {
                return fechaAlta;
            }
            set 
            {
                // DateTime != compares ticks only and ignores Kind. A UTC value and a local value
                // with the same ticks therefore count as equal, and the stored Kind stays
                // unchanged.
                if (this.fechaAlta != value) 
                {
                    fechaAlta = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

		private string descripcion;
        [DataMember(Name = "Description", Order = 270), ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
        public string Descripcion 
        {
            get 
            {
                return descripcion;
            }
            set 
            {
                if (this.descripcion != value) 
                {
                    descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

		private string codigoExterno;
        [DataMember(Name = "ExternalCode", Order = 280), ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string CodigoExterno 
        {
            get 
            {
                return codigoExterno;
            }
            set 
            {
                if (this.codigoExterno != value) 
                {
                    codigoExterno = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoExterno");
                }
            }
        }

        /// <summary>
        /// The readonly_ prefix appears only in the wire name. The property has a public setter
        /// with the same change tracking as the editable fields, and nothing in this class computes
        /// the combined text; it arrives only through this setter or deserialization.
        /// </summary>
        private string nombre_CodigoNombre;
        /// <summary>
        /// Order 25 places it between Name (20) and AccountTypeCode (30) in serialized output.
        /// </summary>
        [DataMember(Name = "readonly_NameAndCode", Order = 25)]
        public string Nombre_CodigoNombre
        {
            get { return nombre_CodigoNombre; }
            set 
            {
                if (this.nombre_CodigoNombre != value)
                {
                    this.nombre_CodigoNombre = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre_CodigoNombre");
                }
            }
        }

        /// <summary>
        /// Holds the account type's description next to the numeric TipoCuenta. It is not listed in
        /// notifyChanges.
        /// </summary>
        private string tipoCuenta_desc;
        [DataMember(Name = "readonly_AccountTypeDescription", Order = 35)]
        public string TipoCuenta_Desc
        {
            get
            {
                return this.tipoCuenta_desc;
            }
            set
            {
                if (this.tipoCuenta_desc != value)
                {
                    this.tipoCuenta_desc = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCuenta_Desc");
                }
            }
        }

 

        private string pais_CodigoPais;
        /// <summary>
        /// The billing display strings are declared country, state, city, but their orders run city
        /// (141), state (142), country (143), so they serialize in the reverse of declaration.
        /// </summary>
        [DataMember(Name="readonly_BillingCountryAndCountryCode", Order = 143)]
        public string Pais_CodigoPais
        {
            get { return pais_CodigoPais; }
            set 
            {
                if (this.pais_CodigoPais != value)
                {
                    this.pais_CodigoPais = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Pais_CodigoPais");
                }
            }
        }

        private string provincia_CodigoProvincia;
        [DataMember(Name="readonly_BillingStateAndStateCode", Order = 142)]
        public string Provincia_CodigoProvincia
        {
            get { return provincia_CodigoProvincia; }
            set
            {
                if (this.provincia_CodigoProvincia != value)
                {
                    this.provincia_CodigoProvincia = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Provincia_CodigoProvincia");
                }
            }
        }

        private string poblacion_CodigoPostal;
        [DataMember(Name="readonly_BillingCityAndPostalCode", Order = 141)]
        public string Poblacion_CodigoPostal
        {
            get { return poblacion_CodigoPostal; }
            set 
            {
                if (this.poblacion_CodigoPostal != value)
                {
                    this.poblacion_CodigoPostal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Poblacion_CodigoPostal");
                }
            }
        }

        private string codigoPostal = string.Empty;

        private string pais_CodigoPaisEntrega;
        /// <summary>
        /// The delivery display strings mirror the billing ones but have their own orders (901 to
        /// 903). notifyChanges does not raise notices for them.
        /// </summary>
        [DataMember(Name="readonly_DeliveryCountryAndCountryCode", Order = 901)]
        public string Pais_CodigoPaisEntrega
        {
            get { return pais_CodigoPaisEntrega; }
            set 
            {
                if (this.pais_CodigoPaisEntrega != value)
                {
                    this.pais_CodigoPaisEntrega = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Pais_CodigoPaisEntrega");
                }
            }
        }

        private string provincia_CodigoProvinciaEntrega;
        [DataMember(Name="readonly_DeliveryStateAndStateCode", Order = 902)]
        public string Provincia_CodigoProvinciaEntrega
        {
            get { return provincia_CodigoProvinciaEntrega; }
            set 
            {
                if (this.provincia_CodigoProvinciaEntrega != value)
                {
                    this.provincia_CodigoProvinciaEntrega = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Provincia_CodigoProvinciaEntrega");
                }
            }
        }

        private string poblacion_CodigoPostalEntrega;
        [DataMember(Name="readonly_DeliveryCityAndPostalCode", Order = 903)]
        public string Poblacion_CodigoPostalEntrega
        {
            get { return poblacion_CodigoPostalEntrega; }
            set 
            {
                if (this.poblacion_CodigoPostalEntrega != value)
                {
                    this.poblacion_CodigoPostalEntrega = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Poblacion_CodigoPostalEntrega");
                }
            }
        }

        /// <summary>
        /// This field is protected while the others are private, so derived classes can write it
        /// without going through the tracking setter.
        /// </summary>
        protected byte[] imagenPorDefecto;
        [DataMember(Name = "readonly_DefaultImage", Order = 300)]
        public byte[] ImagenPorDefecto
        {
            get { return imagenPorDefecto; }
            set
            {
                // For byte[], != compares references. Assigning a new array with identical bytes
                // counts as a change, while editing the stored array in place records nothing.
                if (this.imagenPorDefecto != value)
                {
                    this.imagenPorDefecto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImagenPorDefecto");
                }
            }
        }

        /// <summary>
        /// Child containers have plain setters: replacing one records no change, and null is
        /// accepted and stored.
        /// </summary>
        private BusinessContainer<CrmCuentasNotas> notas;
        [DataMember(Name = "AccountNotes", Order = 430)]
        public BusinessContainer<CrmCuentasNotas> Notas
        {
            get { return notas; }
            set { notas = value; }
        }

        private BusinessContainer<CrmCuentasArchivos> imagenes;
        [DataMember(Name = "AccountImages", Order = 440)]
        public BusinessContainer<CrmCuentasArchivos> Imagenes
        {
            get { return imagenes; }
            set { imagenes = value; }
        }

        private BusinessContainer<CrmCuentasArchivos> archivos;
        [DataMember(Name = "AccountDocs", Order = 450)]
        public BusinessContainer<CrmCuentasArchivos> Archivos
        {
            get { return archivos; }
            set { archivos = value; }
        }

        private BusinessContainer<CrmCuentasContactos> contactos;
        [DataMember(Name = "AccountContacts", Order = 400)]
        public BusinessContainer<CrmCuentasContactos> Contactos
        {
            get { return contactos; }
            set { contactos = value; }
        }

        private BusinessContainer<CrmOportunidades> oportunidades;
        [DataMember(Name = "AccountOpportunities", Order = 410)]
        public BusinessContainer<CrmOportunidades> Oportunidades
        {
            get { return oportunidades; }
            set { oportunidades = value; }
        }

        private BusinessContainer<CRMActividad> actividades;
        [DataMember(Name = "AccountActivities", Order = 420)]
        public BusinessContainer<CRMActividad> Actividades 
        {
            get { return actividades; }
            set { actividades = value; }
        }

        private BusinessContainer<CrmCuentasAsociadas> asociadacon;
        /// <summary>
        /// With an empty DataMember the wire name is the property name, and members without an
        /// Order are serialized before all members that have one. CuentasAsociadaCon,
        /// TieneAsociada, NombreIdioma and NombreMoneda therefore come first in the output.
        /// </summary>
        [DataMember()]
        public BusinessContainer<CrmCuentasAsociadas> CuentasAsociadaCon
        {
            get { return asociadacon; }
            set { asociadacon = value; }
        }

        private BusinessContainer<CrmCuentasAsociadas> tieneasociada;
        [DataMember()]
        public BusinessContainer<CrmCuentasAsociadas> TieneAsociada
        {
            get { return tieneasociada; }
            set { tieneasociada = value; }
        }

        /// <summary>
        /// Not set by the constructor and not copied by Copy, so it stays null until assigned.
        /// </summary>
        private string nombreIdioma;
        [DataMember()]
        public string NombreIdioma
        {
            get { return this.nombreIdioma; }
            set 
            {
                if (this.nombreIdioma != value)
                {
                    this.nombreIdioma = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreIdioma");
                }
            }
        }

        private string nombreMoneda;
        [DataMember()]
        public string NombreMoneda
        {
            get { return this.nombreMoneda; }
            set
            {
                if (this.nombreMoneda != value)
                {
                    this.nombreMoneda = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreMoneda");
                }
            }
        }

        #endregion campos

        #region métodos

		/// <summary>
		/// The is test accepts derived types as well and returns false for null. Only Codigo is
		/// compared, so, for example, two accounts with Codigo 42 and different names are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj is CrmCuentas) && (this.codigo.Equals(((CrmCuentas)obj).Codigo)));
		}

		/// <summary>
		/// Formats the long as text and hashes the string. Equal Codigo values give equal strings
		/// and equal hashes, which keeps this consistent with Equals. On .NET Core string hashes
		/// vary per process, so the value is not stable enough to persist.
		/// </summary>
		public override int GetHashCode()
		{
			return this.codigo.ToString().GetHashCode();
		}

        /// <summary>
        /// Returns whatever GetClone produces, cast to this type; the cast throws
        /// InvalidCastException if GetClone yields any other type.
        /// </summary>
        public CrmCuentas Clone()
        {
            return (CrmCuentas)GetClone();
        }

        /// <summary>
        /// Copia en la instancia actual los datos de la cuenta que recibe como parámetro.
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for a BusinessObject of another type, and a
            // null argument fails with NullReferenceException on the first read. Most values go
            // through the public setters, so each differing value is tracked and raises
            // IsKeyChanged where that setter does. Codigo is copied first, which gives this object
            // the source's equality and hash identity.
            CrmCuentas cuentas = (CrmCuentas)objBO;
            this.Codigo = cuentas.Codigo;
            this.CodigoUsuario = cuentas.CodigoUsuario;
            this.Nombre = cuentas.Nombre;
            this.TipoCuenta = cuentas.TipoCuenta;
            this.IdFiscal = cuentas.IdFiscal;
            this.Telefono = cuentas.Telefono;
            this.Telefono2 = cuentas.Telefono2;
            this.Mail = cuentas.Mail;
            this.Mail2 = cuentas.Mail2;
            this.IdIdioma = cuentas.IdIdioma;
            this.Fax = cuentas.Fax;
            this.Web = cuentas.Web;
            this.DireccionFactura = cuentas.DireccionFactura;
            this.CodPostalFactura = cuentas.CodPostalFactura;
            // These Factura and Entrega fields are copied field to field, reading the private
            // fields of the other instance. This skips their setters, so no change is recorded for
            // them even when they differ.
            this.facturaCodigoPostalReal = cuentas.facturaCodigoPostalReal;
            this.facturaCodigoPais = cuentas.facturaCodigoPais;
            this.facturaNombrePais = cuentas.facturaNombrePais;
            this.facturaCodigoProvincia = cuentas.facturaCodigoProvincia;
            this.facturaNombreProvincia = cuentas.facturaNombreProvincia;
            this.facturaPoblacion = cuentas.facturaPoblacion;
            this.DireccionEntrega = cuentas.DireccionEntrega;
            this.CodPostalEntrega = cuentas.CodPostalEntrega;
            this.entregaCodigoPostalReal = cuentas.entregaCodigoPostalReal;
            this.entregaCodigoPais = cuentas.entregaCodigoPais;
            this.entregaNombrePais = cuentas.entregaNombrePais;
            this.entregaCodigoProvincia = cuentas.entregaCodigoProvincia;
            this.entregaNombreProvincia = cuentas.entregaNombreProvincia;
            this.entregaPoblacion = cuentas.entregaPoblacion;
            this.Ingresos = cuentas.Ingresos;
            this.Moneda = cuentas.Moneda;
            this.Empleados = cuentas.Empleados;
            this.Clasificacion = cuentas.Clasificacion;
            this.Clase1 = cuentas.Clase1;
            this.SubClase1 = cuentas.SubClase1;
            this.Clase2 = cuentas.Clase2;
            this.SubClase2 = cuentas.SubClase2;
            this.OrigenDato = cuentas.OrigenDato;
            this.Activo = cuentas.Activo;
            this.Usuario = cuentas.Usuario;
            this.FechaAlta = cuentas.FechaAlta;
            this.Descripcion = cuentas.Descripcion;
            // Copy handles only scalar values. Child containers, the readonly_ display strings,
            // NombreIdioma, NombreMoneda and ImagenSituacion keep this object's current values.
            // ImagenPorDefecto is assigned by reference, so afterwards both accounts share one
            // array.
            this.CodigoExterno = cuentas.CodigoExterno;
            // ImagenPorDefecto
            this.ImagenPorDefecto = cuentas.ImagenPorDefecto;
        }

        /// <summary>
        /// Raises change notices for the billing city, state and country display strings and the
        /// name-and-code string, without checking or changing their values. The delivery display
        /// strings and TipoCuenta_Desc are not included.
        /// </summary>
        public void notifyChanges()
        {
            OnPropertyChanged("Poblacion_CodigoPostal");
            OnPropertyChanged("Provincia_CodigoProvincia");
            OnPropertyChanged("Pais_CodigoPais");
            OnPropertyChanged("Nombre_CodigoNombre");
        }

        /// <summary>
        /// Returns one more than the highest IdNota, or 1 when there are no notes or all ids are
        /// below 1. For ids 3, 1, 5 in that order: 3 ≥ 1 gives 4, 1 is skipped, 5 ≥ 4 gives 6, so
        /// the result is 6. Because max only grows and every id it meets ends up below it, the
        /// order of the notes does not change the result.
        /// </summary>
        public long getNextIdNota()
        {
            long max = 1;
            foreach (CrmCuentasNotas n in this.Notas)
            {
                if (n.IdNota >= max)
                {
                    max = n.IdNota + 1;
                }
            }
            return max;
        }
        /// <summary>
        /// Applies the same rule as getNextIdNota to IdArchivo over Archivos only; items in
        /// Imagenes are not scanned. With no files the result is 1, and with files 2 and 7 it is 8.
        /// </summary>
        public long getNextArchivoCod()
        {
            long max = 1;
            foreach (CrmCuentasArchivos item in Archivos)
            {
                if (item.IdArchivo >= max)
                    max = item.IdArchivo + 1;
            }
            return max;
        }
        /// <summary>
        /// Adds no checks of its own and returns the base class result unchanged.
        /// </summary>
        public override bool IsValid()
        {
            return base.IsValid();
        }

        #endregion métodos



        /// <summary>
        /// Carries no DataMember, so DataContractSerializer leaves it out. Its setter raises
        /// OnPropertyChanged on every assignment, even of the same value, and never calls
        /// ChangePersistenceState, so it is not change-tracked.
        /// </summary>
        private string imagensituacion;
        public string ImagenSituacion
        {
            get { return imagensituacion; }
            set { imagensituacion = value; OnPropertyChanged("ImagenSituacion"); }
        }
    }
}

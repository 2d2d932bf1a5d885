/*
 * Holds one client or third-party record: identity and tax data, personal and company names,
 * contact details, address and location codes, the Apod group of fields, tax, currency and payment
 * codes with their descriptions, and child containers for contacts, delivery addresses,
 * delegations, accounts, financial data, payments, images and documents. Most property setters
 * compare the new value with the stored one and, only when it differs, call the inherited
 * ChangePersistenceState with the property's name, so the base class learns which fields changed.
 * Several read-only display strings are rebuilt from the stored fields on every get and cached in
 * private fields. Equality and hashing depend only on Codigo. Copy pulls the scalar fields from
 * another instance, starting with Codigo.
 */
using System;
using System.CodeDom.Compiler;

using System.Runtime.Serialization;

using EvilAttributes;

namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer write object ids and references, so an
    /// instance reached twice, or through a cycle, comes back as one object. Only properties marked
    /// DataMember go on the wire, in ascending Order. Inicio, Contador, CodContadores, the Apod
    /// group, the IVA activity fields, Generico, ClienteDelegaciones, ClienteCuentas,
    /// ClienteFinancieros and ClientePagos are left out. DataContractSerializer does not run
    /// constructors when it deserializes. Members missing from the payload therefore stay null or
    /// zero, including the child containers and the strings the constructors would start as empty.
    /// </summary>
    [DataContract(IsReference = true, Name = "generalClient", Namespace = "Core")]
    public class ClienteTerceros : BusinessObject
    {
        #region Atributos

        /// <summary>
        /// Key of the record: Equals, GetHashCode and the bracketed suffix of NombreCompuesto all
        /// read it, and changing it through Codigo raises IsKeyChanged.
        /// </summary>
        protected int        codigo                ;
        protected long       inicio                ;
        protected string     dNI                   ;
        protected string     nombre                ;
        protected string     apellido1             ;
        protected string     apellido2             ;
        protected string     empresa               ;
        protected string     direccion             ;
        /// <summary>
        /// Numeric postal code, serialized as PostalCodeId; it is separate from the string
        /// codigoPostal further down, and neither field is derived from the other.
        /// </summary>
        protected long       codPostal             ;
        protected string     telefono              ;
        protected string     fax                   ;
        protected string     telex                 ;
        protected string     mail                  ;
        protected int        contador              ;
        protected int        codContadores         ;
        /// <summary>
        /// The Apod fields are set by both constructors and copied by Copy, but their properties
        /// carry no DataMember, so they are never serialized.
        /// </summary>
        protected string     nomApod               ;
        protected string     ape1Apod              ;
        protected string     ape2Apod              ;
        protected string     direcApod             ;
        protected long       codPosApod            ;
        protected string     cargoApod             ;
        protected string     notarioApod           ;
        protected DateTime   fechaPoder            ;
        protected string     nroEscritura          ;
        protected string     iVA                   ;
        protected string     codActividad          ;
        protected string     codCauce              ;
        protected string     denCauce              ;
        protected int        nroCopias             ;
        protected string     codActiv              ;
        protected string     descActiv             ;
        protected string     monedaLegal           ;
        protected string     codFP                 ;
        protected string     nombrecomercial       ;
        protected string     generico              ;
        protected string     codigoExterno         ;
        /// <summary>
        /// No constructor assigns it, so it is null until ImagenPorDefecto is set; Copy leaves it
        /// untouched.
        /// </summary>
        protected byte[]     imagenPorDefecto      ;
        /// <summary>
        /// Location fields. Their setters never call ChangePersistenceState. codigoPostal,
        /// codigoprovincia and codigopais are not set by either constructor, so they start null;
        /// the composite getters below treat null like an empty string.
        /// </summary>
        protected string     codigoPostal          ;
        protected string     poblacion             ;
        protected string     codigoprovincia       ;
        protected string     provincia             ;
        protected string     codigopais            ;
        protected string     pais                  ;
        /// <summary>
        /// Cache fields for the composite display properties. Each getter overwrites its cache
        /// before returning it, so a value stored through the matching setter is replaced on the
        /// next read.
        /// </summary>
        protected string     _poblacion_codigopostal;
        protected string     _pais_codigopais      ;
        protected string     _provincia_codigoprovincia;
        /// <summary>
        /// The three description fields are filled only through their properties; no constructor
        /// sets them, so they start null.
        /// </summary>
        protected string     _descripciontipoiva;
        protected string     _descripciontipoiva_codigotipoiva;
        protected string     _descripcionmoneda;
        protected string     _descripcionmoneda_codigomoneda;
        protected string     _descripcionformapago;
        protected string     _descripcionformapago_codigoformapago;
        /// <summary>
        /// Each container is created fresh in both constructors, so two instances never share a
        /// child list unless a setter assigns the same container to both.
        /// </summary>
        protected BusinessContainer<ClienteContacto> clienteContacto;
        protected BusinessContainer<ClienteDelegacion> clienteDelegacion;
        protected BusinessContainer<ClienteCuenta> clienteCuenta;
        protected BusinessContainer<ClienteFinanciero> clienteFinanciero;
        protected BusinessContainer<ClientePago> clientePago;
        protected BusinessContainer<ArchivoTercero> clienteImagenes;
        protected BusinessContainer<ArchivoTercero> clienteArchivos;
        protected BusinessContainer<ClienteDireccionEntrega> clienteDireccionesEntrega;
        
        /// <summary>
        /// Field initializers run before either constructor body, so both caches start empty; they
        /// do not run on deserialization.
        /// </summary>
        private string nombrecompleto = string.Empty;
        private string _nombrecompuesto = string.Empty;
        
        #endregion
        #region Constructores
        /// <summary>
        /// Starting every name string as empty lets the Trim calls in NombreCompleto and
        /// NombreCompuesto run on non-null values. The fields are written directly, so no
        /// persistence state is changed while building.
        /// </summary>
        public ClienteTerceros()
        {
            // Inicializo los atributos.
            this.codigo             = 0;
            this.inicio             = 0;
            this.dNI                = string.Empty;
            this.nombre             = string.Empty;
            this.apellido1          = string.Empty;
            this.apellido2          = string.Empty;
            this.empresa            = string.Empty;
            this.direccion          = string.Empty;
            this.codPostal          = 0;
            this.telefono           = string.Empty;
            this.fax                = string.Empty;
            this.telex              = string.Empty;
            this.mail               = string.Empty;
            this.contador           = 0;
            this.codContadores      = 0;
            this.nomApod            = string.Empty;
            this.ape1Apod           = string.Empty;
            this.ape2Apod           = string.Empty;
            this.direcApod          = string.Empty;
            this.codPosApod         = 0;
            this.cargoApod          = string.Empty;
            this.notarioApod        = string.Empty;
            // new DateTime() is the default DateTime value, the same as DateTime.MinValue, and it
            // stands for an unset date here.
            this.fechaPoder         = new DateTime();
            this.nroEscritura       = string.Empty;
            this.iVA                = string.Empty;
            this.codActividad       = string.Empty;
            this.codCauce           = string.Empty;
            this.denCauce           = string.Empty;
            this.nroCopias          = 0;
            this.codActiv           = string.Empty;
            this.descActiv          = string.Empty;
            // Only this constructor starts poblacion, provincia and pais as empty; the
            // parameterized constructor leaves them null.
            this.poblacion          = string.Empty;
            this.provincia          = string.Empty;
            this.pais               = string.Empty;
            this.monedaLegal        = string.Empty;
            this.codFP              = string.Empty;
            this.nombrecomercial    = string.Empty;
            this.generico           = string.Empty;
            this.codigoExterno      = string.Empty;

            this.clienteContacto    = new BusinessContainer<ClienteContacto>();
            this.clienteDelegacion  = new BusinessContainer<ClienteDelegacion>();
            this.clienteCuenta      = new BusinessContainer<ClienteCuenta>();
            this.clienteFinanciero  = new BusinessContainer<ClienteFinanciero>();
            this.clientePago        = new BusinessContainer<ClientePago>();
            this.clienteImagenes    = new BusinessContainer<ArchivoTercero>();
            this.clienteArchivos    = new BusinessContainer<ArchivoTercero>();
            this.clienteDireccionesEntrega = new BusinessContainer<ClienteDireccionEntrega>();
        }

        /// <summary>
        /// Assigns every argument directly to its field, bypassing the setters. No
        /// ChangePersistenceState call, no IsKeyChanged and no ActualizarColeccionesHijas happen,
        /// and null arguments are stored as given. A null empresa, nombre, apellido1 or apellido2
        /// makes the Trim calls in NombreCompleto and NombreCompuesto throw NullReferenceException.
        /// </summary>
        public ClienteTerceros( int      codigo       ,
                                long     inicio        ,
                                string   dNI           ,
                                string   nombre        ,
                                string   apellido1     ,
                                string   apellido2     ,
                                string   empresa       ,
                                string   direccion     ,
                                long     codPostal     ,
                                string   telefono      ,
                                string   fax           ,
                                string   telex         ,
                                string   mail          ,
                                int      contador      ,
                                int      codContadores ,
                                string   nomApod       ,
                                string   ape1Apod      ,
                                string   ape2Apod      ,
                                string   direcApod     ,
                                long     codPosApod    ,
                                string   cargoApod     ,
                                string   notarioApod   ,
                                DateTime fechaPoder    ,
                                string   nroEscritura  ,
                                string   iVA           ,
                                string   codActividad  ,
                                string   codCauce      ,
                                string   denCauce      ,
                                int      nroCopias     ,
                                string   codActiv      ,
                                string   descActiv     ,
                                string   monedaLegal   ,
                                string   codFP         ,
                                string   nombrecomercial,
                                string   generico      ,
                                string   codigoExterno)
        {
            // Inicializo los atributos.
            this.codigo              = codigo         ;
            this.inicio              = inicio         ;
            this.dNI                 = dNI            ;
            this.nombre              = nombre         ;
            this.apellido1           = apellido1      ;
            this.apellido2           = apellido2      ;
            this.empresa             = empresa        ;
            this.direccion           = direccion      ;
            this.codPostal           = codPostal      ;
            this.telefono            = telefono       ;
            this.fax                 = fax            ;
            this.telex               = telex          ;
            this.mail                = mail           ;
            this.contador            = contador       ;
            this.codContadores       = codContadores  ;
            this.nomApod             = nomApod        ;
            this.ape1Apod            = ape1Apod       ;
            this.ape2Apod            = ape2Apod       ;
            this.direcApod           = direcApod      ;
            this.codPosApod          = codPosApod     ;
            this.cargoApod           = cargoApod      ;
            this.notarioApod         = notarioApod    ;
            this.fechaPoder          = fechaPoder     ;
            this.nroEscritura        = nroEscritura   ;
            this.iVA                 = iVA            ;
            this.codActividad        = codActividad   ;
            this.codCauce            = codCauce       ;
            this.denCauce            = denCauce       ;
            this.nroCopias           = nroCopias      ;
            this.codActiv            = codActiv       ;
            this.descActiv           = descActiv      ;
            this.monedaLegal         = monedaLegal    ;
            this.codFP               = codFP          ;
            this.nombrecomercial     = nombrecomercial;
            this.generico            = generico       ;
            this.codigoExterno       = codigoExterno  ;

            // Same fresh, empty containers as the default constructor; the arguments carry no
            // child data.
            this.clienteContacto     = new BusinessContainer<ClienteContacto>();
            this.clienteDelegacion   = new BusinessContainer<ClienteDelegacion>();
            this.clienteCuenta       = new BusinessContainer<ClienteCuenta>();
            this.clienteFinanciero   = new BusinessContainer<ClienteFinanciero>();
            this.clientePago         = new BusinessContainer<ClientePago>();
            this.clienteImagenes     = new BusinessContainer<ArchivoTercero>();
            this.clienteArchivos     = new BusinessContainer<ArchivoTercero>();
            this.clienteDireccionesEntrega = new BusinessContainer<ClienteDireccionEntrega>();
        }
        #endregion
        #region Propiedades

        /// <summary>
        /// Declares the code as required, positive and at most 99999, so five digits. It is
        /// serialized as Id with Order 40, the lowest in this class, so it is written first.
        /// </summary>
        [ValidateRequired( "Campo obligatorio." )]
        [ValidatePositiveNumber( "Debe ingresar un codigo para el cliente" )]
        [DataMember( Name = "Id", Order = 40 )]
        [ValidateMaxValue( 99999, "El largo no puede superar 5 dígitos." )]
        public int Codigo
        {
            get { return this.codigo; }
            set
            {
                if( this.codigo != value )
                {
                    this.codigo     = value;
                    // IsKeyChanged is raised before the state change and the hook run, so both can
                    // already see it. This class only ever sets it to true; nothing here clears
                    // it.
                    IsKeyChanged    = true;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Codigo" );
                    // Runs after the new code is stored, so an override reads the new Codigo. It
                    // runs only when the code actually changed, including during Copy.
                    ActualizarColeccionesHijas();
                }
            }
        }

        /// <summary>
        /// Virtual hook with an empty body. Within this class, only the Codigo setter calls it, and
        /// only on a real change of value, so an override acts once per new key.
        /// </summary>
        protected virtual void ActualizarColeccionesHijas()
        {
            
        }

        /// <summary>
        /// A long under a length rule: fifteen digits allow values up to 999999999999999. Inicio
        /// has no DataMember and is not serialized.
        /// </summary>
        [ValidateMaxLength( 15, "El largo no puede superar 15 dígitos." )]
        public long Inicio
        {
            get { return this.inicio; }
            set
            {
                // Every tracked setter follows this shape: compare, store, then report the literal
                // property name. Assigning an equal value does nothing. Strings compare by
                // content, so an equal string in a new instance does not mark the record. The name
                // is a literal, not nameof, so it must be renamed together with the property.
                if( this.inicio != value )
                {
                    this.inicio = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Inicio" );
                }
            }
        }

        /// <summary>
        /// Serialized as TaxID, with Order 60 placing it after Id (40) and before ClientCompany
        /// (65).
        /// </summary>
        [DataMember( Name = "TaxID", Order = 60 )]
        [ValidateMaxLength( 100, "El largo no puede superar 100 caracteres." )]
        public string DNI
        {
            get { return this.dNI; }
            set
            {
                if( this.dNI != value )
                {
                    this.dNI = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "DNI" );
                }
            }
        }

        /// <summary>
        /// ClientName (70) follows ClientCompany (65) on the wire, even though Empresa is declared
        /// after this property.
        /// </summary>
        [ValidateMaxLength( 100, "El largo no puede superar 100 caracteres." )]
        [DataMember( Name = "ClientName", Order = 70 )]
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                if( this.nombre != value )
                {
                    this.nombre = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Nombre" );
                }
            }
        }

        [DataMember( Name = "ClientFirstName", Order = 80 )]
        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string Apellido1
        {
            get { return this.apellido1; }
            set
            {
                if( this.apellido1 != value )
                {
                    this.apellido1 = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Apellido1" );
                }
            }
        }

        [DataMember( Name = "ClientLastName", Order = 90 )]
        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string Apellido2
        {
            get { return this.apellido2; }
            set
            {
                if( this.apellido2 != value )
                {
                    this.apellido2 = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Apellido2" );
                }
            }
        }

        /// <summary>
        /// When it holds anything besides whitespace, it replaces the personal name in
        /// NombreCompleto and NombreCompuesto.
        /// </summary>
        [DataMember( Name = "ClientCompany", Order = 65 )]
        [ValidateMaxLength( 255, "El largo no puede superar 255 caracteres." )]
        public string Empresa
        {
            get { return this.empresa; }
            set
            {
                if( this.empresa != value )
                {
                    this.empresa = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Empresa" );
                }
            }
        }

        [ValidateMaxLength( 255, "El largo no puede superar 255 caracteres." )]
        [DataMember( Name = "Address", Order = 110 )]
        public string Direccion
        {
            get { return this.direccion; }
            set
            {
                if( this.direccion != value )
                {
                    this.direccion = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Direccion" );
                }
            }
        }

        /// <summary>
        /// Serialized as PostalCodeId at Order 120. The string CodigoPostal follows at 121, and the
        /// city, state and country members fill 122 to 126.
        /// </summary>
        [ValidateMaxLength( 10, "El largo no puede superar 10 dígitos." )]
        [DataMember( Name = "PostalCodeId", Order = 120 )]
        public long CodPostal
        {
            get { return this.codPostal; }
            set
            {
                if( this.codPostal != value )
                {
                    this.codPostal = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CodPostal" );
                }
            }
        }

        [DataMember( Name = "Telephone", Order = 130 )]
        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string Telefono
        {
            get { return this.telefono; }
            set
            {
                if( this.telefono != value )
                {
                    this.telefono = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Telefono" );
                }
            }
        }

        [DataMember( Name = "Fax", Order = 140 )]
        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string Fax
        {
            get { return this.fax; }
            set
            {
                if( this.fax != value )
                {
                    this.fax = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Fax" );
                }
            }
        }

        /// <summary>
        /// Serialized under the contract name WebPage, not Telex.
        /// </summary>
        [DataMember( Name = "WebPage", Order = 150 )]
        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string Telex
        {
            get { return this.telex; }
            set
            {
                if( this.telex != value )
                {
                    this.telex = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Telex" );
                }
            }
        }

        [DataMember( Name = "Email", Order = 160 )]
        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string Mail
        {
            get { return this.mail; }
            set
            {
                if( this.mail != value )
                {
                    this.mail = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Mail" );
                }
            }
        }

        /// <summary>
        /// Capped at 99 (two digits); CodContadores below is capped at 9. Neither is serialized.
        /// </summary>
        [ValidateMaxValue( 99, "El largo no puede superar los 2 dígitos." )]
        public int Contador
        {
            get { return this.contador; }
            set
            {
                if( this.contador != value )
                {
                    this.contador = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Contador" );
                }
            }
        }

        [ValidateMaxValue( 9, "El largo no puede superar 1 dígito." )]
        public int CodContadores
        {
            get { return this.codContadores; }
            set
            {
                if( this.codContadores != value )
                {
                    this.codContadores = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CodContadores" );
                }
            }
        }

        /// <summary>
        /// The Apod properties have length rules of 20 to 50 characters but no DataMember, so they
        /// travel only through Copy and the constructors.
        /// </summary>
        [ValidateMaxLength( 30, "El largo no puede superar 30 caracteres." )]
        public string NomApod
        {
            get { return this.nomApod; }
            set
            {
                if( this.nomApod != value )
                {
                    this.nomApod = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "NomApod" );
                }
            }
        }

        [ValidateMaxLength( 20, "El largo no puede superar 20 caracteres." )]
        public string Ape1Apod
        {
            get { return this.ape1Apod; }
            set
            {
                if( this.ape1Apod != value )
                {
                    this.ape1Apod = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Ape1Apod" );
                }
            }
        }

        [ValidateMaxLength( 20, "El largo no puede superar 20 caracteres." )]
        public string Ape2Apod
        {
            get { return this.ape2Apod; }
            set
            {
                if( this.ape2Apod != value )
                {
                    this.ape2Apod = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Ape2Apod" );
                }
            }
        }

        [ValidateMaxLength( 30, "El largo no puede superar 30 caracteres." )]
        public string DirecApod
        {
            get { return this.direcApod; }
            set
            {
                if( this.direcApod != value )
                {
                    this.direcApod = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "DirecApod" );
                }
            }
        }

        /// <summary>
        /// The cap of 9999999999, ten digits, is above the int maximum of 2147483647, which is why
        /// this field is a long.
        /// </summary>
        [ValidateMaxValue( 9999999999, "El largo no puede superar los 10 dígitos." )]
        public long CodPosApod
        {
            get { return this.codPosApod; }
            set
            {
                if( this.codPosApod != value )
                {
                    this.codPosApod = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CodPosApod" );
                }
            }
        }

        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string CargoApod
        {
            get { return this.cargoApod; }
            set
            {
                if( this.cargoApod != value )
                {
                    this.cargoApod = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CargoApod" );
                }
            }
        }

        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string NotarioApod
        {
            get { return this.notarioApod; }
            set
            {
                if( this.notarioApod != value )
                {
                    this.notarioApod = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "NotarioApod" );
                }
            }
        }

        /// <summary>
        /// No validation attribute and no DataMember. DateTime compares by value, so setting the
        /// same instant again does not mark the record.
        /// </summary>
        public DateTime FechaPoder
        {
            get { return this.fechaPoder; }
            set
            {
                if( this.fechaPoder != value )
                {
                    this.fechaPoder = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "FechaPoder" );
                }
            }
        }

        [ValidateMaxLength( 15, "El largo no puede superar 15 caracteres." )]
        public string NroEscritura
        {
            get { return this.nroEscritura; }
            set
            {
                if( this.nroEscritura != value )
                {
                    this.nroEscritura = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "NroEscritura" );
                }
            }
        }

        /// <summary>
        /// Two-character code, serialized as DefaultTax at 170. Its description is serialized at
        /// 171 and the combined text at 172, so the three sit together on the wire.
        /// </summary>
        [DataMember( Name = "DefaultTax", Order = 170 )]
        [ValidateMaxLength( 2, "El largo no puede superar 2 caracteres." )]
        public string IVA
        {
            get { return this.iVA; }
            set
            {
                if( this.iVA != value )
                {
                    this.iVA = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "IVA" );
                }
            }
        }

        /// <summary>
        /// CodActividad, CodCauce, DenCauce, NroCopias, CodActiv and DescActiv are tracked like the
        /// others but are not serialized.
        /// </summary>
        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres." )]
        public string CodActividad
        {
            get { return this.codActividad; }
            set
            {
                if( this.codActividad != value )
                {
                    this.codActividad = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CodActividad" );
                }
            }
        }

        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres." )]
        public string CodCauce
        {
            get { return this.codCauce; }
            set
            {
                if( this.codCauce != value )
                {
                    this.codCauce = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CodCauce" );
                }
            }
        }

        [ValidateMaxLength( 60, "El largo no puede superar 60 caracteres." )]
        public string DenCauce
        {
            get { return this.denCauce; }
            set
            {
                if( this.denCauce != value )
                {
                    this.denCauce = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "DenCauce" );
                }
            }
        }

        [ValidateMaxValue( 99, "El largo no puede superar 2 dígitos." )]
        public int NroCopias
        {
            get { return this.nroCopias; }
            set
            {
                if( this.nroCopias != value )
                {
                    this.nroCopias = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "NroCopias" );
                }
            }
        }

        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres." )]
        public string CodActiv
        {
            get { return this.codActiv; }
            set
            {
                if( this.codActiv != value )
                {
                    this.codActiv = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CodActiv" );
                }
            }
        }

        [ValidateMaxLength( 30, "El largo no puede superar 30 caracteres." )]
        public string DescActiv
        {
            get { return this.descActiv; }
            set
            {
                if( this.descActiv != value )
                {
                    this.descActiv = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "DescActiv" );
                }
            }
        }

        /// <summary>
        /// Serialized as Currency at 180, followed by DescripcionMoneda at 181 and the combined
        /// text at 182.
        /// </summary>
        [DataMember( Name = "Currency", Order = 180 )]
        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres." )]
        public string MonedaLegal
        {
            get { return this.monedaLegal; }
            set
            {
                if( this.monedaLegal != value )
                {
                    this.monedaLegal = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "MonedaLegal" );
                }
            }
        }

        /// <summary>
        /// Serialized as PaymentMethodCode at 190, followed by DescripcionFormaPago at 191 and the
        /// combined text at 192.
        /// </summary>
        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres." )]
        [DataMember( Name = "PaymentMethodCode", Order = 190 )]
        public string CodFP
        {
            get { return this.codFP; }
            set
            {
                if( this.codFP != value )
                {
                    this.codFP = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CodFP" );
                }
            }
        }

        /// <summary>
        /// Tracked here, but Copy writes the field directly, so a copied trade name does not mark
        /// the record.
        /// </summary>
        [DataMember( Name = "Tradename", Order = 200 )]
        [ValidateMaxLength( 100, "El largo no puede superar 100 caracteres." )]
        public string NombreComercial
        {
            get { return this.nombrecomercial; }
            set
            {
                if( this.nombrecomercial != value )
                {
                    this.nombrecomercial = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "NombreComercial" );
                }
            }
        }

        /// <summary>
        /// One character at most. Copy writes the field directly, bypassing this setter's tracking.
        /// </summary>
        [ValidateMaxLength( 1, "El largo no puede superar 1 caracter." )]
        public string Generico
        {
            get { return this.generico; }
            set
            {
                if( this.generico != value )
                {
                    this.generico = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Generico" );
                }
            }
        }

        [DataMember( Name = "ExternalCode", Order = 210 )]
        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres." )]
        public string CodigoExterno
        {
            get { return this.codigoExterno; }
            set
            {
                if( this.codigoExterno != value )
                {
                    this.codigoExterno = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "CodigoExterno" );
                }
            }
        }

        /// <summary>
        /// Builds the display name on each read. A company name wins if it is not blank; otherwise
        /// the surnames come first, then the given name. For example, empresa empty, apellido1 "A1
        /// ", apellido2 empty and nombre "N" give "A1 N".
        /// </summary>
        [DataMember( Name = "readonly_FullName", Order = 220 )]
        public string NombreCompleto
        {
            get
            {
                // Trim decides blankness, but TrimEnd shapes the output. So "   " counts as no
                // company, while " E  " yields " E" with its leading space kept.
                if( !this.empresa.Trim().Equals( "" ) )
                {
                    this.nombrecompleto = this.empresa.TrimEnd();
                }
                else
                {
                    string n = this.nombre.TrimEnd();
                    string a1 = this.apellido1.TrimEnd();
                    string a2 = this.apellido2.TrimEnd();

                    // Each part is TrimEnd-ed, and parts that are empty after Trim are skipped, so
                    // no double spaces appear. For example, A1, A2 and N give "A1 A2 N", and only
                    // A2 with N gives "A2 N". With no surnames the result is the given name alone,
                    // which may be empty.
                    if( !a1.Trim().Equals( String.Empty ) )
                    {
                        if( !a2.Trim().Equals( String.Empty ) )
                        {
                            this.nombrecompleto = a1 + " " + a2 + " " + n;
                        }
                        else
                        {
                            this.nombrecompleto = a1 + " " + n;
                        }
                    }
                    else if( !a2.Trim().Equals( String.Empty ) )
                    {
                        this.nombrecompleto = a2 + " " + n;
                    }
                    else
                        this.nombrecompleto = n;
                }
                return this.nombrecompleto;
            }
            // Stores into the cache only; the getter recomputes and overwrites it, so an assigned
            // value is never returned. DataContractSerializer needs a setter on a DataMember
            // property, and this one accepts the incoming readonly_FullName without effect on the
            // result.
            set
            {
                this.nombrecompleto = value;
            }
        }

        /// <summary>
        /// Same name rules as NombreCompleto, with " [code]" appended in every branch. For example,
        /// codigo 42 with empresa empty, apellido1 "A1" and nombre "N" gives "A1 N [42]". An unset
        /// code shows as "[0]", and no name at all gives " [42]".
        /// </summary>
        [DataMember( Name = "readonly_FullNameAndCode", Order = 230 )]
        public string NombreCompuesto
        {
            get
            {
                string  c   = this.codigo.ToString();
                if( !this.empresa.Trim().Equals( "" ) )
                {
                    this._nombrecompuesto = this.empresa.TrimEnd() + " [" + c + "]";
                }
                else
                {
                    string n = this.nombre.TrimEnd();
                    string a1 = this.apellido1.TrimEnd();
                    string a2 = this.apellido2.TrimEnd();

                    if( !a1.Trim().Equals( String.Empty ) )
                    {
                        if( !a2.Trim().Equals( String.Empty ) )
                        {
                            this._nombrecompuesto = a1 + " " + a2 + " " + n + " [" + c + "]";
                        }
                        else
                        {
                            this._nombrecompuesto = a1 + " " + n + " [" + c + "]";
                        }
                    }
                    else if( !a2.Trim().Equals( String.Empty ) )
                    {
                        this._nombrecompuesto = a2 + " " + n + " [" + c + "]";
                    }
                    else
                        this._nombrecompuesto = n + " [" + c + "]";
                }
                return this._nombrecompuesto;
            }
            set
            {
                this._nombrecompuesto = value;
            }
        }

        /// <summary>
        /// Joins the city with its postal code in brackets. For example, poblacion "P" and
        /// codigoPostal "28001" give "P [28001]". A null, empty or whitespace code gives just "P".
        /// An empty city with a code gives " [28001]".
        /// </summary>
        [DataMember( Name = "readonly_CityAndPostalCode", Order = 240 )]
        public string Poblacion_CodigoPostal
        {
            get
            {
                string codigopostal = "";
                // Null and "" both become "", so the concatenation below never sees null.
                if( this.codigoPostal == "" || this.codigoPostal == null )
                    codigopostal = "";
                else
                    codigopostal = this.codigoPostal.ToString();

                string pobla        = "";
                if( this.poblacion == "" || this.poblacion == null )
                    pobla = "";
                else
                    pobla = this.poblacion.ToString();

                this._poblacion_codigopostal = pobla + " [" + codigopostal + "]";

                // The bracket appears only when the code has content after Trim, so a code of " "
                // is dropped entirely.
                if( codigopostal.Trim() != "" )
                {
                    this._poblacion_codigopostal = pobla + " [" + codigopostal + "]";
                }
                else
                {
                    this._poblacion_codigopostal = pobla;
                }

                return this._poblacion_codigopostal;
            }
            set
            {
                this._poblacion_codigopostal = value;
            }
        }

        /// <summary>
        /// Same shape as Poblacion_CodigoPostal: the country name, then " [code]" only when the
        /// code is not blank. For example, pais "C" and codigopais "ES" give "C [ES]".
        /// </summary>
        [DataMember( Name = "readonly_CountryAndCountryCode", Order = 250 )]
        public string Pais_CodigoPais
        {
            get
            {
                string codigopais = "";
                if( this.codigopais == "" || this.codigopais == null )
                    codigopais = "";
                else
                    codigopais = this.codigopais.ToString();

                string patata        = "";
                if( this.pais == "" || this.pais == null )
                    patata = "";
                else
                    patata = this.pais.ToString();

                this._pais_codigopais = patata + " [" + codigopais + "]";

                if( codigopais.Trim() != "" )
                {
                    this._pais_codigopais = patata + " [" + codigopais + "]";
                }
                else
                {
                    this._pais_codigopais = patata;
                }

                return this._pais_codigopais;
            }
            set
            {
                this._pais_codigopais = value;
            }
        }

        /// <summary>
        /// Same pattern for the province. It builds its result only inside the if and else
        /// branches, which cover every case.
        /// </summary>
        [DataMember( Name = "readonly_StateAndStateCode", Order = 260 )]
        public string Provincia_CodigoProvincia
        {
            get
            {
                string codigoprovincia = "";
                if( this.codigoprovincia == "" || this.codigoprovincia == null )
                    codigoprovincia = "";
                else
                    codigoprovincia = this.codigoprovincia.ToString();

                string prov = "";
                if( this.provincia == "" || this.provincia == null )
                    prov = "";
                else
                    prov = this.provincia.ToString();

                if( codigoprovincia.Trim() != "" )
                {
                    this._provincia_codigoprovincia = prov + " [" + codigoprovincia + "]";
                }
                else
                {
                    this._provincia_codigoprovincia = prov;
                }

                return this._provincia_codigoprovincia ;
            }
            set
            {
                this._provincia_codigoprovincia = value;
            }
        }


        /// <summary>
        /// Filled from outside; changing it never calls ChangePersistenceState. It starts null,
        /// because no constructor sets it.
        /// </summary>
        [DataMember( Name = "readonly_TaxDescription", Order = 171 )]
        public string DescripcionTipoIVA
        {
            get { return _descripciontipoiva; }
            set
            {
                if( _descripciontipoiva != value )
                {
                    _descripciontipoiva = value;
                }
            }
        }

        /// <summary>
        /// Unlike the location composites, this always adds the brackets. Description "D" with IVA
        /// "01" gives "D [01]"; both empty or null give " []".
        /// </summary>
        [DataMember( Name = "readonly_TaxDescriptionAndCode", Order = 172 )]
        public string DescripcionTipoIVA_CodigoTipoIVA
        {
            get
            {
                string codigotipoiva = "";
                // A null code is turned into "" before concatenation, and the same is done for the
                // description below.
                if( this.iVA == "" || this.iVA == null )
                    codigotipoiva = "";
                else
                    codigotipoiva = this.iVA.ToString();

                string desctipoiva = "";
                if( this._descripciontipoiva == "" || this._descripciontipoiva == null )
                    desctipoiva = "";
                else
                    desctipoiva = this._descripciontipoiva.ToString();

                this._descripciontipoiva_codigotipoiva = desctipoiva + " [" + codigotipoiva + "]";

                return this._descripciontipoiva_codigotipoiva;
            }
            set
            {
                this._descripciontipoiva_codigotipoiva = value;
            }
        }


        /// <summary>
        /// Like DescripcionTipoIVA: an untracked description that starts null and is set only
        /// through this property.
        /// </summary>
        [DataMember( Name = "readonly_CurrencyDescription", Order = 181 )]
        public string DescripcionMoneda
        {
            get { return _descripcionmoneda; }
            set 
            {
                if (_descripcionmoneda != value)
                {
                    _descripcionmoneda = value;
                }
            }
        }

        /// <summary>
        /// Always bracketed: description "D" with MonedaLegal "EUR" gives "D [EUR]", and a missing
        /// code gives "D []".
        /// </summary>
        [DataMember( Name = "readonly_CurrencyDescriptionAndCode", Order = 182 )]
        public string DescripcionMoneda_CodigoMoneda
        {
            get
            {
                string codigomoneda = "";
                if (this.monedaLegal == "" || this.monedaLegal == null)
                    codigomoneda = "";
                else
                    codigomoneda = this.monedaLegal.ToString();

                string descmoneda = "";
                if (this._descripcionmoneda == "" || this._descripcionmoneda == null)
                    descmoneda = "";
                else
                    descmoneda = this._descripcionmoneda.ToString();

                this._descripcionmoneda_codigomoneda = descmoneda + " [" + codigomoneda + "]";

                return this._descripcionmoneda_codigomoneda;
            }
            set
            {
                this._descripcionmoneda_codigomoneda = value;
            }
        }


        /// <summary>
        /// Untracked description for the payment method, null until assigned.
        /// </summary>
        [DataMember( Name = "readonly_PaymentMethodDescription", Order = 191 )]
        public string DescripcionFormaPago
        {
            get { return _descripcionformapago; }
            set 
            {
                if (_descripcionformapago != value)
                {
                    _descripcionformapago = value;
                }
            }
        }

        /// <summary>
        /// Always bracketed: description "D" with CodFP "F1" gives "D [F1]", and nothing set gives
        /// " []".
        /// </summary>
        [DataMember( Name = "readonly_PaymentMethodDescriptionAndCode", Order = 192 )]
        public string DescripcionFormaPago_CodigoFormaPago
        {
            get
            {
                string codigoformapago = "";
                if (this.codFP == "" || this.codFP == null)
                    codigoformapago = "";
                else
                    codigoformapago = this.codFP.ToString();

                string descformapago = "";
                if (this._descripcionformapago == "" || this._descripcionformapago == null)
                    descformapago = "";
                else
                    descformapago = this._descripcionformapago.ToString();

                this._descripcionformapago_codigoformapago = descformapago + " [" + codigoformapago + "]";

                return this._descripcionformapago_codigoformapago;
            }
            set
            {
                this._descripcionformapago_codigoformapago = value;
            }
        }

        /// <summary>
        /// This setter and the five location setters after it store the value without calling
        /// ChangePersistenceState. Changing only these fields leaves the record's persistence state
        /// as it was.
        /// </summary>
        [DataMember( Name = "PostalCode", Order = 121 )]
        public string CodigoPostal
        {
            get { return this.codigoPostal; }
            set
            {
                if( this.codigoPostal != value)
                {
                    this.codigoPostal = value;
                }
            }
        }

        [DataMember( Name = "City", Order = 122 )]
        public string Poblacion
        {
            get { return this.poblacion; }
            set
            {
                if( this.poblacion != value)
                {
                    this.poblacion = value;
                }
            }
        }

        [DataMember( Name = "StateCode", Order = 123 )]
        public string CodigoProvincia
        {
            get { return this.codigoprovincia; }
            set
            {
                if( this.codigoprovincia != value)
                {
                    this.codigoprovincia = value;
                }
            }
        }

        [DataMember( Name = "StateDescription", Order = 124 )]
        public string Provincia
        {
            get { return this.provincia; }
            set
            {
                if( this.provincia != value)
                {
                    this.provincia = value;
                }
            }
        }

        [DataMember( Name = "CountryCode", Order = 125 )]
        public string CodigoPais
        {
            get { return this.codigopais; }
            set
            {
                if( this.codigopais != value)
                {
                    this.codigopais = value;
                }
            }
        }

        [DataMember( Name = "CountryDescription", Order = 126 )]
        public string Pais
        {
            get { return this.pais; }
            set
            {
                if( this.pais != value)
                {
                    this.pais = value;
                }
            }
        }

        /// <summary>
        /// Arrays compare by reference here. Assigning a new array with identical bytes marks the
        /// record Modified, while editing bytes inside the current array does not go through the
        /// setter at all.
        /// </summary>
        [DataMember( Name = "DefaultImage", Order = 270 )]
        public byte[] ImagenPorDefecto
        {
            get { return imagenPorDefecto; }
            set
            {
                if( imagenPorDefecto != value )
                {
                    imagenPorDefecto = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "ImagenPorDefecto" );
                }
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Two instances are equal when their codes match; no other field counts. The check accepts
        /// any ClienteTerceros, derived types included, so records with codigo 7 are equal even if
        /// every name differs.
        /// </summary>
        public override bool Equals( object obj )
        {
            return obj is ClienteTerceros && this.codigo.Equals( (( ClienteTerceros )obj ).Codigo );
        }

        /// <summary>
        /// Equal codes produce the same string and so the same hash, which keeps this consistent
        /// with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.codigo.ToString().GetHashCode();
        }

        /// <summary>
        /// The argument must be a ClienteTerceros or the cast throws. Most fields go through the
        /// public setters, so only real differences mark this record modified, and a different
        /// Codigo also runs the key-change hook. Poblacion, Provincia, Pais, NombreComercial and
        /// Generico are written straight to their fields and never change the
        /// persistence state. The postal-code text, the province and country codes, the
        /// descriptions, the image and the child containers are not copied.
        /// </summary>
        public override void Copy( BusinessObject objBO )
        {
            // A non-ClienteTerceros argument throws InvalidCastException. A null argument passes
            // the cast, and then the first read of c.Codigo throws NullReferenceException.
            ClienteTerceros c   = (ClienteTerceros)objBO;

            // Codigo is copied first. If it differs, the key-change hook runs while every other
            // field still holds this instance's old values.
            this.Codigo         = c.Codigo       ;
            this.Inicio         = c.Inicio       ;
            this.DNI            = c.DNI          ;
            this.Nombre         = c.Nombre       ;
            this.Apellido1      = c.Apellido1    ;
            this.Apellido2      = c.Apellido2    ;
            this.Empresa        = c.Empresa      ;
            this.Direccion      = c.Direccion    ;
            this.CodPostal      = c.CodPostal    ;
            this.Telefono       = c.Telefono     ;
            this.Fax            = c.Fax          ;
            this.Telex          = c.Telex        ;
            this.Mail           = c.Mail         ;
            this.Contador       = c.Contador     ;
            this.CodContadores  = c.CodContadores;
            this.NomApod        = c.NomApod      ;
            this.Ape1Apod       = c.Ape1Apod     ;
            this.Ape2Apod       = c.Ape2Apod     ;
            this.DirecApod      = c.DirecApod    ;
            this.CodPosApod     = c.CodPosApod   ;
            this.CargoApod      = c.CargoApod    ;
            this.NotarioApod    = c.NotarioApod  ;
            this.FechaPoder     = c.FechaPoder   ;
            this.NroEscritura   = c.NroEscritura ;
            this.IVA            = c.IVA          ;
            this.CodActividad   = c.CodActividad ;
            this.CodCauce       = c.CodCauce     ;
            this.DenCauce       = c.DenCauce     ;
            this.NroCopias      = c.NroCopias    ;
            this.CodActiv       = c.CodActiv     ;
            this.DescActiv      = c.DescActiv    ;
            // Poblacion, Provincia and Pais are written straight to their fields. Even if they
            // went through the setters, those setters do not report changes.
            this.poblacion      = c.Poblacion    ;
            this.provincia      = c.Provincia    ;
            this.pais           = c.Pais         ;
            this.MonedaLegal    = c.MonedaLegal  ;
            this.CodFP          = c.CodFP        ;
            // The source's fields are read directly, which a class may do on any instance of
            // itself, so the source's property getters are not involved.
            this.nombrecomercial= c.nombrecomercial;
            this.generico       = c.generico     ;
            this.CodigoExterno  = c.CodigoExterno;
        }

        #endregion

        /// <summary>
        /// Replaces the container reference with no change check, no persistence-state call and no
        /// null check. Edits made inside the container never pass through here.
        /// </summary>
        [DataMember( Name = "ClientContacts", Order = 300 )]
        public BusinessContainer<ClienteContacto> ClienteContactos
        {
            get { return this.clienteContacto; }
            set { this.clienteContacto = value;   }
        }

        /// <summary>
        /// The only container setter that reports a change. It compares references, so assigning
        /// the same container again does nothing, and a new container marks the record Modified
        /// even when its contents match.
        /// </summary>
        [DataMember( Name = "ClientLocations", Order = 310 )]
        public BusinessContainer<ClienteDireccionEntrega> ClienteDireccionesEntrega
        {
            get { return this.clienteDireccionesEntrega; }
            set
            {
                if( this.clienteDireccionesEntrega != value )
                {
                    this.clienteDireccionesEntrega = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "ClienteDireccionesEntrega" );
                }
            }
        }

        /// <summary>
        /// ClienteDelegaciones, ClienteCuentas, ClienteFinancieros and ClientePagos have no
        /// DataMember. After deserialization they are null, because the constructor that would
        /// create them does not run.
        /// </summary>
        public BusinessContainer<ClienteDelegacion> ClienteDelegaciones
        {
            get { return this.clienteDelegacion; }
            set { this.clienteDelegacion = value; }
        }

        public BusinessContainer<ClienteCuenta> ClienteCuentas
        {
            get { return this.clienteCuenta; }
            set { this.clienteCuenta = value; }
        }

        public BusinessContainer<ClienteFinanciero> ClienteFinancieros
        {
            get { return this.clienteFinanciero; }
            set { this.clienteFinanciero = value; }
        }

        public BusinessContainer<ClientePago> ClientePagos
        {
            get { return this.clientePago; }
            set { this.clientePago = value; }
        }

        /// <summary>
        /// Images and documents share the element type ArchivoTercero but live in separate
        /// containers, serialized as ClientImages (320) and ClientDocuments (330).
        /// </summary>
        [DataMember( Name = "ClientImages", Order = 320 )]
        public BusinessContainer<ArchivoTercero> ClienteImagenes
        {
            get { return this.clienteImagenes; }
            set { this.clienteImagenes = value; }
        }

        [DataMember( Name = "ClientDocuments", Order = 330 )]
        public BusinessContainer<ArchivoTercero> ClienteArchivos
        {
            get { return this.clienteArchivos; }
            set { this.clienteArchivos = value; }
        }
    }
}

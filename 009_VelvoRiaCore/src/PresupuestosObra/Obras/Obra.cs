using System;

using VelvoRia.Utils;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Obras
{
    /// <summary>
    /// IsReference keeps object identity when the object is serialised, so shared or cyclic
    /// references between the project and its children are written only once. The DataMember Order
    /// values fix the order of the elements, and members without DataMember are left out of the
    /// contract.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "Core")]
    public class Obra : BusinessObject
    {
        #region Atributos

        //Nombre variable del campo (en Oracle): Codigo
        protected string codigo;
        //Nombre variable del campo (en Oracle): BDCodigo
        //Código de la base de datos de precios al constituir la obra
        protected string codigoBD;
        //Nombre variable del campo (en Oracle): Empcodigo
        protected string empresa;
        //Nombre variable del campo (en Oracle): Descripcion
        protected string descripcion;
        //Nombre variable del campo (en Oracle): Direccion
        protected string direccion;
        //Nombre variable del campo (en Oracle): CpoPOSTAL
        protected int codigoPostal;
        //Nombre variable del campo (en Oracle): Telefono
        protected string telefono;
        //Nombre variable del campo (en Oracle): Fax
        protected string fax;
        //Nombre variable del campo (en Oracle): Email
        protected string eMail;
        //Nombre variable del campo (en Oracle): CostoBC3Pasado
        //En ZALVOVEX coste de la base de datos - está en marrón
        protected bool costoBC3Pasado;
        //Nombre variable del campo (en Oracle): VentaBC3Pasado
        //En ZALVOVEX Precio de Venta de la Base de Datos - está en negro
        protected bool ventaBC3Pasado;
        //Nombre variable del campo (en Oracle): -
        protected int numeroLineas;
        //Nombre variable del campo (en Oracle): FechaComienzo
        //Es Fecha Comienzo de Obra
        protected DateTime fechaAlta;
        //Nombre variable del campo (en Oracle): FechaPresentacion
        //Es Fecha Presentacion de Oferta
        protected DateTime finPrevisto;
        //Nombre variable del campo (en Oracle): -
        //No lo utilizan en ZALVOVEX.NET ni tampoco en ZALVOVEX.DOS
        protected DateTime finReal;
        //Nombre variable del campo (en Oracle): -
        //No lo utilizan en ZALVOVEX.NET ni tampoco en ZALVOVEX.DOS
        protected int numeroNiveles;
        //Nombre variable del campo (en Oracle): -
        //No lo utilizan en ZALVOVEX.NET ni tampoco en ZALVOVEX.DOS
        protected int lineasNumeroNiveles;
        //Nombre variable del campo (en Oracle): EntNivelLin
        //Nivel de Entrada de mediciones (Parte de trabajo) - 
        //Está en la pestaña Partes de Trabajo en ZALVALIX.DOS
        protected string tipoParteTrabajo;
        //Nombre variable del campo (en Oracle): CliCodigo
        protected int codigoClientes;
        //Nombre variable del campo (en Oracle): CliDelCodigo
        protected int codigoDelegacion;
        //Nombre variable del campo (en Oracle): CliFormPagCodigo
        //Clave transferencia/Cheque de c. i.f.	(FPagVenC) - pestaña Gestión en ZALVOVEX.DOS
        protected string codigoFormaPago;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es el Nivel de Precio Final
        protected string formaPagoRetencion;
        //Nombre variable del campo (en Oracle): PorcGG
        //Porcentaje de Gastos Generales - pestaña Gestión en ZALVOVEX.DOS (GG %)
        protected decimal porcentGtosGrales;
        //Nombre variable del campo (en Oracle): PorcGF
        //Porcentaje de Gastos Financieros	- pestaña Gestión en ZALVOVEX.DOS (GF %)
        protected decimal porcentGtosFinanc;
        //Nombre variable del campo (en Oracle): NivelCosto
        //Nivel de Costo por los que se calcula el Coste de la Paridad directa
        protected string nivelCosto;
        //Nombre variable del campo (en Oracle): CapitulosCreados
        //En ZALVOVEX sirve para marcar de negro todos los precios del Capítulo 0 
        //que fueron pasados con Archivo/BC3 Precios Venta de Obra.
        protected bool capitulosCreados;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX es ivacodigo, y es el Código del Tipo de IVA (ivatip) 
        //de la Obra para cada precio (siempre y cuando su código coincida con el precio)
        protected string tipoIVA;
        //Nombre variable del campo (en Oracle): -
        //No existe en ZALVOVEX.DOS ni en ZALVOVEX.NET
        protected string obrEnt;
        //Nombre variable del campo (en Oracle): NumeroContrato
        //Pestaña Personal en ZALVOVEX.DOS
        protected string numeroContrato;
        //Nombre variable del campo (en Oracle): JefObra
        //Pestaña Personal en ZALVOVEX.DOS
        protected string jefeObra;
        //Nombre variable del campo (en Oracle): Ayudante
        //Pestaña Personal en ZALVOVEX.DOS
        protected string ayudante;
        //Nombre variable del campo (en Oracle): JefeProd
        //Pestaña Personal en ZALVOVEX.DOS
        protected string jefeProduccion;
        //Nombre variable del campo (en Oracle): Administrativo
        //Pestaña Personal en ZALVOVEX.DOS
        protected string administrativo;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es Seguros sociales. Forma de pago
        protected bool segurosSociales;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es Certificado Seg.Social	
        protected bool certificadoSeguroSocial;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es Certificado Hacienda	
        protected bool certificadoHacienda;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es Rel. Mensual Trabajador	
        protected bool relMensualTrabajador;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es Cert. de Haberes o Nominas	
        protected bool certHaberesONominas;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es Cierre Medicion al día	
        protected int cierreMedicionAlDia;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es 
        // Entrega Facturas antes del día (convertida en balance de sumas)	
        protected int entregaFacturasAntesDia;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS se usa sólo para importar documentos
        // (ultima línea de documentos) ZALVOVEX2822
        protected int ultimaLineaDocumentos;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS es para calcular numeración correlativa
        // (Marcar si el negociado necesita un número correlativo para la entrada de las mediciones y/o Certificaciones) Marcado
        //Si se marca ésta opción la fecha del negociado pasará a ser editable y para nó de coincidir con la fecha
        //  del día de la entrada de la medición se sacará por pantalla un mensaje de aviso.
        protected bool entradaMedicCertific;
        //Nombre variable del campo (en Oracle): FechaAdjud	
        protected DateTime fechaAdjudicacion;
        //Nombre variable del campo (en Oracle): FechaFin	
        //Es Fecha Fin de Obra
        protected DateTime finObra;
        //Nombre variable del campo (en Oracle): -
        //no se utiliza en ZALVOVEX.NET
        protected DateTime fechaRechazo;
        //Nombre variable del campo (en Oracle): -
        //En ZALVOVEX.NET no se utiliza, pero en ZALVOVEX.DOS se usa en informes
        protected string tecnico;
        //Nombre variable del campo (en Oracle): CliDelComercial	
        protected string delegacionCliente;
        //Nombre variable del campo (en Oracle): ModelosInformes	
        protected string modelosInformes;
        //Nombre variable del campo (en Oracle): RelacionPtos			
        protected string relacionPtos;
        //Nombre variable del campo (en Oracle): ObrUniNL
        //Números de línea de las partidas en la última edición en bc3 (del 1 al 9999) 
        //y nombre cambiado de forma automatica cada vez que se modifica el número de líneas.
        protected int obrUniNL;
        //Nombre variable del campo (en Oracle): ObrUNL
        //ObrUNL es el último número de línea de precio que se puso a alguna partida de éste 
        //presupuesto y que no se haya eliminado.
        protected int obrUNL;
        //Nombre variable del campo (en Oracle): SerieFacturasExceso
        //Serie de Facturas por defecto de uno exceso de Obra (ObrSerExec)	
        protected string serieFacturaExceso;
        //Nombre variable del campo (en Oracle): SerieFacturasReformado
        //Serie de Facturas por defecto de uno exceso de Obra (ObrSerRef)
        protected string serieFacturaReformado;
        //Nombre variable del campo (en Oracle): TipoCertificacion
        //Tipo de Certificación (0-Partes de Trabajo,1-Cuenta/Porcent) (TipoCert)
        protected string tipoCertificacion;
        //Nombre variable del campo (en Oracle): EmpFacturaReformado	
        //Empresa por defecto de Factura de Reformado por Certificacion (EmpRef)
        protected string empresaFacturaReformado;
        //Nombre variable del campo (en Oracle): NumeroFacturas	
        //Control de numeración de facturas CliEmp (CliEnt)
        protected string numeracionFacturas;

        // CAMPOS PARA LA API DE GOOGLE
        protected string sitioweb;
        // Notas, descripción, comentario e información extra
        protected string comentario;
        // google_id de lo que se enviará a la api de tracking
        protected string googleId;
        /// <summary>
        /// This holds the image bytes directly. The array is shared, not copied, by the getter and
        /// the setter.
        /// </summary>
        protected byte[] imagenPorDefecto;
        private string obrCodM;
        protected BusinessContainer<Presupuestos.Presupuesto> presupuestos;
        protected BusinessContainer<DocumentoObra> documentos;
        protected BusinessContainer<ArchivoObra> archivos;
        protected BusinessContainer<ArchivoObra> imagenes;
        protected BusinessContainer<NivelObra> niveles;
        protected BusinessContainer<ContactoProyecto> contactos;
        private bool sel;
        /// <summary>
        /// This backing field only caches the last composed value. Its content is always recomputed
        /// by the NombreCompuesto getter.
        /// </summary>
        private string _NombreCompuesto = string.Empty;
        #endregion Atributos

        #region Propiedades

        #region Propiedades BO

        /// <summary>
        /// Campo Código que es la opK
        /// </summary>
        [DataMember(Name = "readonly_Id", Order = 10)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo
        {
            get { return codigo; }
            set
            {
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        /// <summary>
        /// ObrCodM is serialised as ProjectCode, and its only rule is a maximum length of 50. Copy
        /// does not carry it across.
        /// </summary>
        [DataMember(Name = "ProjectCode", Order = 15)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string ObrCodM
        {
            get { return obrCodM; }
            set
            {
                if (obrCodM != value)
                {
                    obrCodM = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCodM");
                }
            }
        }

        /// <summary>
        /// Código asociado a la base de datos que se está utilizando para la
        /// creación de la obra.
        /// (Antiguamente era "ObrBdi")
        /// </summary>
        [DataMember(Name = "DbPriceId", Order = 20)]
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodigoBD
        {
            get { return codigoBD; }
            set
            {
                if (codigoBD != value)
                {
                    codigoBD = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoBD");
                }
            }
        }

        /// <summary>
        /// Campo Código de la empresa a la que pertenece la obra en
        /// la tabla de empresas
        /// </summary>
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [DataMember(Name = "CompanyId", Order = 30)]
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

        /// <summary>
        /// Campo Código de la delegación a la que pertenece la obra en
        /// la tabla de delegaciones
        /// </summary>
        [EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [DataMember(Name = "CompanyOffice", Order = 35)]
        public int CodigoDelegacion
        {
            get { return codigoDelegacion; }
            set
            {
                if (codigoDelegacion != value)
                {
                    codigoDelegacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoDelegacion");
                }
            }
        }

        /// <summary>
        /// Descripción de la obra (Nombre)
        /// </summary>
        [EvilAttributes.ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        [DataMember(Name = "Name", Order = 40)]
        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                if (descripcion != value)
                {
                    descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        /// <summary>
        /// Dirección de la obra
        /// </summary>
        [DataMember(Name = "Address", Order = 50)]
        [EvilAttributes.ValidateMaxLength(80, "El largo no puede superar 80 caracteres.")]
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

        /// <summary>
        /// Código postal
        /// </summary>
        [DataMember(Name = "PostcodeId", Order = 60)]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public int CodigoPostal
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

        /// <summary>
        /// Teléfono 
        /// </summary>
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember(Name = "PhoneNumber", Order = 70)]
        public string Telefono
        {
            get { return telefono; }
            set
            {
                if (telefono != value)
                {
                    telefono = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
                }
            }
        }

        /// <summary>
        /// Fax
        /// </summary>
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember(Name = "Fax", Order = 80)]
        public string Fax
        {
            get { return fax; }
            set
            {
                if (fax != value)
                {
                    fax = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fax");
                }
            }
        }

        /// <summary>
        /// Dirección de correo electrónico
        /// </summary>
        [DataMember(Name = "Email", Order = 90)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string EMail
        {
            get { return eMail; }
            set
            {
                if (eMail != value)
                {
                    eMail = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EMail");
                }
            }
        }

        /// <summary>
        /// Costo de la BC3 pasado a la obra (ZALVOVEX.DOS se escribe AM)
        /// </summary>
        public bool CostoBC3Pasado
        {
            get { return costoBC3Pasado; }
            set
            {
                if (costoBC3Pasado != value)
                {
                    costoBC3Pasado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoBC3Pasado");
                }
            }
        }

        /// <summary>
        /// Venta de la BC3 pasada a la obra (ZALVOVEX.DOS se escribe AM)
        /// </summary>
        public bool VentaBC3Pasado
        {
            get { return ventaBC3Pasado; }
            set
            {
                if (ventaBC3Pasado != value)
                {
                    ventaBC3Pasado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "VentaBC3Pasado");
                }
            }
        }

        /// <summary>
        /// NumeroLineas has no DataMember, so it is left out of the serialised contract, as are all
        /// the other properties without that attribute.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int NumeroLineas
        {
            get { return numeroLineas; }
            set
            {
                if (numeroLineas != value)
                {
                    numeroLineas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroLineas");
                }
            }
        }

        /// <summary>
        /// //Nombre variable del campo (en Oracle): FechaComienzo
        /// //Es Fecha Comienzo de Obra
        /// </summary>
        [DataMember(Name = "StartedDate", Order = 175)]
        public DateTime FechaAlta
        {
            get { return fechaAlta; }
            set
            {
                if (fechaAlta != value)
                {
                    fechaAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        /// <summary>
        /// //Nombre variable del campo (en Oracle): FechaPresentacion	
        /// //Fecha de Presentación
        /// //No se llama Fecha Prevista de Terminación porque en ZALVOVEX se usa el campo FechaPresentacion
        /// </summary>
        [DataMember(Name = "FilingDate", Order = 176)]
        public DateTime FinPrevisto
        {
            get { return finPrevisto; }
            set
            {
                if (finPrevisto != value)
                {
                    finPrevisto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FinPrevisto");
                }
            }
        }

        public DateTime FinReal
        {
            get { return finReal; }
            set
            {
                if (finReal != value)
                {
                    finReal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FinReal");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int NumeroNiveles
        {
            get { return numeroNiveles; }
            set
            {
                if (numeroNiveles != value)
                {
                    numeroNiveles = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroNiveles");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int LineasNumeroNiveles
        {
            get { return lineasNumeroNiveles; }
            set
            {
                if (lineasNumeroNiveles != value)
                {
                    lineasNumeroNiveles = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "LineasNumeroNiveles");
                }
            }
        }
        /// <summary>
        /// Nivel de Entrada de mediciones (Parte de trabajo)
        /// </summary>
        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember(Name = "AllocationLevel", Order = 120)]
        public string TipoParteTrabajo
        {
            get { return tipoParteTrabajo; }
            set
            {
                if (tipoParteTrabajo != value)
                {
                    tipoParteTrabajo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoParteTrabajo");
                }
            }
        }

        /// <summary>
        /// Código del cliente para esta obra en
        /// la tabla de clientes
        /// </summary>
        [DataMember(Name = "ClientId", Order = 130)]
        [EvilAttributes.ValidateMaxLengthOrNull(5, int.MinValue, "El largo no puede superar 5 dígitos.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public int CodigoClientes
        {
            get { return codigoClientes; }
            set
            {
                if (codigoClientes != value)
                {
                    codigoClientes = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoClientes");
                }
            }
        }

        /// <summary>
        /// Código de la delegación del cliente.
        /// De momento no se ha mirado si debe llevar una referencia al código 
        /// de la delegación del cliente o no... es decir, a la delegación actual,
        /// la parte de la tabla de clientes en la que está el código de la obra con 
        /// la que se está trabajando actualmente
        /// </summary>
        [DataMember(Name = "ClientOffice", Order = 140)]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string DelegacionCliente
        {
            get { return delegacionCliente; }
            set
            {
                if (delegacionCliente != value)
                {
                    delegacionCliente = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DelegacionCliente");
                }
            }
        }
        /// <summary>
        /// Forma de pago seleccionado en la obra. TABLA = CliFormaPago
        /// </summary>
        [DataMember(Name = "PaymentMethodId", Order = 150)]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodigoFormaPago
        {
            get { return codigoFormaPago; }
            set
            {
                if (codigoFormaPago != value)
                {
                    codigoFormaPago = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoFormaPago");
                }
            }
        }
        /// <summary>
        /// Porcentaje de gastos generales (nulo en Oracle) para la obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
        public decimal PorcentGtosGrales
        {
            get { return porcentGtosGrales; }
            set
            {
                if (porcentGtosGrales != value)
                {
                    porcentGtosGrales = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentGtosGrales");
                }
            }
        }

        /// <summary>
        /// Porcentaje de gastos financieros (nulo en Oracle) para la obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
        public decimal PorcentGtosFinanc
        {
            get { return porcentGtosFinanc; }
            set
            {
                if (porcentGtosFinanc != value)
                {
                    porcentGtosFinanc = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentGtosFinanc");
                }
            }
        }

        /// <summary>
        /// Nivel de costos utilizado para la obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string NivelCosto
        {
            get { return nivelCosto; }
            set
            {
                if (nivelCosto != value)
                {
                    nivelCosto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NivelCosto");
                }
            }
        }

        /// <summary>
        /// Por defecto viene del sistema para una obra nueva
        /// Indica si los capitulos van a añadirse una vez que se 
        /// está importando el presupuesto o no.
        /// </summary>
        public bool CapitulosCreados
        {
            get { return capitulosCreados; }
            set
            {
                if (capitulosCreados != value)
                {
                    capitulosCreados = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CapitulosCreados");
                }
            }
        }

        /// <summary>
        /// Código del tipo de IVA de la obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string TipoIVA
        {
            get { return tipoIVA; }
            set
            {
                if (tipoIVA != value)
                {
                    tipoIVA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIVA");
                }
            }
        }

        /// <summary>
        /// Forma de pago para la cesión de retenciones de los 
        /// certificados (nulo en Oracle)
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 2 caracteres.")]
        public string FormaPagoRetencion
        {
            get { return formaPagoRetencion; }
            set
            {
                if (formaPagoRetencion != value)
                {
                    formaPagoRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPagoRetencion");
                }
            }
        }

        /// <summary>
        /// Didn't find where is used
        /// </summary>
        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ObrEnt
        {
            get { return obrEnt; }
            set
            {
                if (obrEnt != value)
                {
                    obrEnt = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObrEnt");
                }
            }
        }

        /// <summary>
        /// Número de contrato
        /// </summary>
        [DataMember(Name = "ContractNumber", Order = 160)]
        [EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string NumeroContrato
        {
            get { return numeroContrato; }
            set
            {
                if (numeroContrato != value)
                {
                    numeroContrato = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroContrato");
                }
            }
        }

        /// <summary>
        /// Persona que es el Jefe de la Obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string JefeObra
        {
            get { return jefeObra; }
            set
            {
                if (jefeObra != value)
                {
                    jefeObra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "JefeObra");
                }
            }
        }

        /// <summary>
        /// Persona que es el Ayudante de la Obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string Ayudante
        {
            get { return ayudante; }
            set
            {
                if (ayudante != value)
                {
                    ayudante = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Ayudante");
                }
            }
        }

        /// <summary>
        /// Persona que es el Jefe de producción de la Obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string JefeProduccion
        {
            get { return jefeProduccion; }
            set
            {
                if (jefeProduccion != value)
                {
                    jefeProduccion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "JefeProduccion");
                }
            }
        }

        /// <summary>
        /// Persona que es el Administrativo de la Obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string Administrativo
        {
            get { return administrativo; }
            set
            {
                if (administrativo != value)
                {
                    administrativo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Administrativo");
                }
            }
        }
        /// <summary>
        /// Didn't find where is used
        /// </summary>
        public bool SegurosSociales
        {
            get { return segurosSociales; }
            set
            {
                if (segurosSociales != value)
                {
                    segurosSociales = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SegurosSociales");
                }
            }
        }

        /// <summary>
        /// Didn't find where is used
        /// </summary>
        public bool CertificadoSeguroSocial
        {
            get { return certificadoSeguroSocial; }
            set
            {
                if (certificadoSeguroSocial != value)
                {
                    certificadoSeguroSocial = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CertificadoSeguroSocial");
                }
            }
        }

        /// <summary>
        /// Didn't find where is used
        /// </summary>
        public bool CertificadoHacienda
        {
            get { return certificadoHacienda; }
            set
            {
                if (certificadoHacienda != value)
                {
                    certificadoHacienda = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CertificadoHacienda");
                }
            }
        }

        /// <summary>
        /// Didn't find where is used
        /// </summary>
        public bool RelMensualTrabajador
        {
            get { return relMensualTrabajador; }
            set
            {
                if (relMensualTrabajador != value)
                {
                    relMensualTrabajador = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "RelMensualTrabajador");
                }
            }
        }

        /// <summary>
        /// Didn't find where is used
        /// </summary>
        public bool CertHaberesONominas
        {
            get { return certHaberesONominas; }
            set
            {
                if (certHaberesONominas != value)
                {
                    certHaberesONominas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CertHaberesONominas");
                }
            }
        }

        /// <summary>
        /// Didn't find where is used
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int CierreMedicionAlDia
        {
            get { return cierreMedicionAlDia; }
            set
            {
                if (cierreMedicionAlDia != value)
                {
                    cierreMedicionAlDia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CierreMedicionAlDia");
                }
            }
        }

        /// <summary>
        /// Didn't find where is used
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int EntregaFacturasAntesDia
        {
            get { return entregaFacturasAntesDia; }
            set
            {
                if (entregaFacturasAntesDia != value)
                {
                    entregaFacturasAntesDia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EntregaFacturasAntesDia");
                }
            }
        }
        /// <summary>
        /// Didn't find where is used
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int UltimaLineaDocumentos
        {
            get { return ultimaLineaDocumentos; }
            set
            {
                if (ultimaLineaDocumentos != value)
                {
                    ultimaLineaDocumentos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLineaDocumentos");
                }
            }
        }
        /// <summary> 
        /// Tiene un atajo de teclado en ZALVOVEX.DOS: I o ctrl+i
        /// </summary>
        [DataMember(Name = "IsSequential", Order = 170)]
        public bool EntradaMedicCertific
        {
            get { return entradaMedicCertific; }
            set
            {
                if (entradaMedicCertific != value)
                {
                    entradaMedicCertific = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EntradaMedicCertific");
                }
            }
        }

        /// <summary>
        /// Fecha de Adjudicación
        /// </summary>
        [DataMember(Name = "AwardedDate", Order = 180)]
        public DateTime FechaAdjudicacion
        {
            get { return fechaAdjudicacion; }
            set
            {
                if (fechaAdjudicacion != value)
                {
                    fechaAdjudicacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAdjudicacion");
                }
            }
        }

        /// <summary>
        /// Fecha de Finalización de la obra
        /// </summary>
        [DataMember(Name = "FinishedDate", Order = 190)]
        public DateTime FinObra
        {
            get { return finObra; }
            set
            {
                if (finObra != value)
                {
                    finObra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FinObra");
                }
            }
        }
        /// <summary>
        /// Fecha de Rechazo, no la utilizan en ZALVOVEX.DOS ni tampoco en ZALVOVEX.NET
        /// </summary>
        [DataMember(Name = "RejectedDate", Order = 200)]
        public DateTime FechaRechazo
        {
            get { return fechaRechazo; }
            set
            {
                if (fechaRechazo != value)
                {
                    fechaRechazo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaRechazo");
                }
            }
        }
        /// <summary>
        /// Técnico para sacar informes con remitente de empresa
        /// </summary>
        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string Tecnico
        {
            get { return tecnico; }
            set
            {
                if (tecnico != value)
                {
                    tecnico = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tecnico");
                }
            }
        }
        /// <summary>
        /// Didn't find where is used
        /// </summary>
        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ModelosInformes
        {
            get { return modelosInformes; }
            set
            {
                if (modelosInformes != value)
                {
                    modelosInformes = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ModelosInformes");
                }
            }
        }
        /// <summary>
        /// Didn't find where is used
        /// </summary>
        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string RelacionPtos
        {
            get { return relacionPtos; }
            set
            {
                if (relacionPtos != value)
                {
                    relacionPtos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "RelacionPtos");
                }
            }
        }

        /// <summary>
        /// Números de línea de las partidas en la última edición en bc3 (del 1 al 9999) 
        /// y nombre cambiado de forma automatica cada vez que se modifica el número de líneas.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int ObrUniNL
        {
            get { return obrUniNL; }
            set
            {
                if (obrUniNL != value)
                {
                    obrUniNL = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObrUniNL");
                }
            }
        }

        /// <summary>
        /// ObrUNL es el último número de línea de precio que se puso a alguna partida de éste 
        /// presupuesto y que no se haya eliminado.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int ObrUNL
        {
            get { return obrUNL; }
            set
            {
                if (obrUNL != value)
                {
                    obrUNL = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObrUNL");
                }
            }
        }

        /// <summary>
        /// Serie de Facturas por defecto de una factura de reformado generada por
        /// Certificación que puede tener lugar en el bloque de obra.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieFacturaExceso
        {
            get { return serieFacturaExceso; }
            set
            {
                if (serieFacturaExceso != value)
                {
                    serieFacturaExceso = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFacturaExceso");
                }
            }
        }

        /// <summary>
        /// Serie de Facturas por defecto de una factura de reformado, tanto en 
        /// exceso de obra
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieFacturaReformado
        {
            get { return serieFacturaReformado; }
            set
            {
                if (serieFacturaReformado != value)
                {
                    serieFacturaReformado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFacturaReformado");
                }
            }
        }

        /// <summary>
        /// Tipo de Certificación (0-Partes de Trabajo,1-Cuenta/Porcent). 
        /// Ignorado en ZALVOVEX.NET
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string TipoCertificacion
        {
            get { return tipoCertificacion; }
            set
            {
                if (tipoCertificacion != value)
                {
                    tipoCertificacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCertificacion");
                }
            }
        }

        /// <summary>
        /// Empresa por defecto de la Factura de Reformado por Certificación. 
        /// Ignorado en ZALVOVEX.NET
        /// </summary>
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaFacturaReformado
        {
            get { return empresaFacturaReformado; }
            set
            {
                if (empresaFacturaReformado != value)
                {
                    empresaFacturaReformado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaFacturaReformado");
                }
            }
        }

        /// <summary>
        /// Control de numeración de facturas CliEmp (CliEnt)
        /// </summary>
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string NumeracionFacturas
        {
            get { return numeracionFacturas; }
            set
            {
                if (numeracionFacturas != value)
                {
                    numeracionFacturas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeracionFacturas");
                }
            }
        }
        /// <summary>
        /// ZALVOVEX no lo utiliza, tampoco lo utiliza ZALVOVEX.DOS 
        /// </summary>
        [DataMember(Name = "Website", Order = 91)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string SitioWeb
        {
            get { return sitioweb; }
            set
            {
                if (sitioweb != value)
                {
                    sitioweb = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SitioWeb");
                }
            }
        }
        /// <summary>
        /// ZALVOVEX no lo utiliza, tampoco lo utiliza ZALVOVEX.DOS 
        /// </summary>
        [DataMember(Name = "Description", Order = 42)]
        [EvilAttributes.ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        public string Comentario
        {
            get { return comentario; }
            set
            {
                if (comentario != value)
                {
                    comentario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
            }
        }
        /// <summary>
        /// GoogleId is not serialised, and its validator allows up to 4000 characters.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        public string GoogleId
        {
            get { return googleId; }
            // All the setters follow this rule: they mark the object Modified only when the new
            // value differs, so assigning the current value again leaves its state untouched. For
            // strings the comparison is by value.
            set
            {
                if (googleId != value)
                {
                    googleId = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "GoogleId");
                }
            }
        }
        /// <summary>
        /// The readonly_ prefix on this name, as on Codigo's readonly_Id, appears in the serialised
        /// name only. The setter itself still accepts changes.
        /// </summary>
        [DataMember(Name = "readonly_DefaultImage", Order = 230)]
        public byte[] ImagenPorDefecto
        {
            get { return imagenPorDefecto; }
            set
            {
                // For the image this is a reference comparison. A different array with identical
                // bytes still counts as a change, while editing the current array in place is not
                // detected.
                if (imagenPorDefecto != value)
                {
                    imagenPorDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImagenPorDefecto");
                }
            }
        }
        /// <summary>
        /// Sel is a plain selection flag. It is not tracked, is not serialised, and is not copied
        /// by Copy.
        /// </summary>
        public bool Sel
        {
            get { return sel; }
            set { sel = value; }
        }

        #endregion Propiedades BO

        #region Propiedades de asociación

        /// <summary>
        /// This property is readonly in the datagrid
        /// </summary>
        [DataMember(Name = "readonly_NameAndId", Order = 41)]
        public string NombreCompuesto
        {
            // The getter rebuilds the name from Descripcion and Codigo on every read. For example,
            // "Casa" with code "A01" gives "Casa [A01]". A value stored through the setter is
            // therefore overwritten on the next read.
            get
            {
                _NombreCompuesto = Descripcion + " [" + Codigo + "]";
                return _NombreCompuesto;
            }
            // The setter exists so that serialisation can round-trip this member. Whatever it
            // stores is replaced on the next read.
            set { _NombreCompuesto = value; }
        }

        /// <summary>
        /// The collection setters only replace the reference and never mark the object as modified.
        /// A null assigned here is tolerated by IsValid, which skips null collections.
        /// </summary>
        [DataMember(Name = "Estimates", Order = 250)]
        public BusinessContainer<Presupuestos.Presupuesto> Presupuestos
        {
            get { return presupuestos; }
            set { presupuestos = value; }
        }

        [DataMember(Name = "Files", Order = 260)]
        public BusinessContainer<ArchivoObra> Archivos
        {
            get { return archivos; }
            set { archivos = value; }
        }

        [DataMember(Name = "Images", Order = 270)]
        public BusinessContainer<ArchivoObra> Imagenes
        {
            get { return imagenes; }
            set { imagenes = value; }
        }

        [DataMember(Name = "Documents", Order = 280)]
        public BusinessContainer<DocumentoObra> Documentos
        {
            get { return documentos; }
            set { documentos = value; }
        }

        [DataMember(Name = "Levels", Order = 290)]
        public BusinessContainer<NivelObra> Niveles
        {
            get { return niveles; }
            set { niveles = value; }
        }
        /// <summary>
        /// Contactos is serialised but is not validated by IsValid.
        /// </summary>
        [DataMember(Name = "Contacts", Order = 300)]
        public BusinessContainer<ContactoProyecto> Contactos
        {
            get { return contactos; }
            set { contactos = value; }
        }
        #endregion Propiedades de asociación
        #endregion Propiedades

        /// <summary>
        /// Default constructor for a new, empty project. Strings start as empty strings rather than
        /// null, so Equals, GetHashCode and NombreCompuesto do not fail on a fresh instance.
        /// </summary>
        public Obra()
        {
            //attributes initialization
            codigo = string.Empty;
            codigoBD = string.Empty;
            empresa = string.Empty;
            descripcion = string.Empty;
            direccion = string.Empty;
            codigoPostal = 0;
            telefono = string.Empty;
            fax = string.Empty;
            eMail = string.Empty;
            // A new project starts with the BC3 cost and sale flags, CapitulosCreados, the social
            // security flags and EntradaMedicCertific all set to true, not to false.
            costoBC3Pasado = true;
            ventaBC3Pasado = true;
            numeroLineas = 0;
            // DateTime(1,1,1) is the same value as DateTime.MinValue, and it stands for a date
            // that has not been set. IsValid treats it as empty through DateUtil.IsNulo.
            fechaAlta = new DateTime(1, 1, 1);
            finPrevisto = new DateTime(1, 1, 1);
            finReal = new DateTime(1, 1, 1);
            numeroNiveles = 0;
            lineasNumeroNiveles = 0;
            tipoParteTrabajo = string.Empty;
            codigoClientes = 0;
            codigoDelegacion = 0;
            codigoFormaPago = string.Empty;
            porcentGtosGrales = 0;
            porcentGtosFinanc = 0;
            nivelCosto = string.Empty;
            capitulosCreados = true;
            tipoIVA = string.Empty;
            obrEnt = string.Empty;
            numeroContrato = string.Empty;
            jefeObra = string.Empty;
            ayudante = string.Empty;
            jefeProduccion = string.Empty;
            administrativo = string.Empty;
            segurosSociales = true;
            certificadoSeguroSocial = true;
            certificadoHacienda = true;
            relMensualTrabajador = true;
            certHaberesONominas = true;
            cierreMedicionAlDia = 0;
            entregaFacturasAntesDia = 0;
            ultimaLineaDocumentos = 0;
            entradaMedicCertific = true;
            fechaAdjudicacion = new DateTime(1, 1, 1);
            finObra = new DateTime(1, 1, 1);
            fechaRechazo = new DateTime(1, 1, 1);
            tecnico = string.Empty;
            delegacionCliente = string.Empty;
            modelosInformes = string.Empty;
            relacionPtos = string.Empty;
            obrUniNL = 0;
            obrUNL = 0;
            serieFacturaExceso = string.Empty;
            serieFacturaReformado = string.Empty;
            tipoCertificacion = string.Empty;
            empresaFacturaReformado = string.Empty;
            numeracionFacturas = string.Empty;

            sel = false;

            // Every collection is created here, so a new project never has null containers.
            presupuestos = new BusinessContainer<Presupuestos.Presupuesto>();
            documentos = new BusinessContainer<DocumentoObra>();
            archivos = new BusinessContainer<ArchivoObra>();
            imagenes = new BusinessContainer<ArchivoObra>();
            niveles = new BusinessContainer<NivelObra>();
            contactos = new BusinessContainer<ContactoProyecto>();

            // These three are set last, and ImagenPorDefecto and ObrCodM are left null.
            sitioweb = string.Empty;
            comentario = string.Empty;
            googleId = string.Empty;
        }

        /// <summary>
        /// The constructor with every field takes its values as given, with no validation or null
        /// replacement, so a null string passed in stays null. It does not take sitioweb or
        /// comentario, so those fields stay null.
        /// </summary>
        public Obra(string codigo, string codigoBD, string empresa, string descripcion, string direccion, int codigoPostal, string telefono, string fax, string eMail, bool costoBC3Pasado, bool ventaBC3Pasado, int numeroLineas, DateTime fechaAlta, DateTime finPrevisto, DateTime finReal, int numeroNiveles, int lineasNumeroNiveles, string tipoParteTrabajo, int codigoClientes, int codigoDelegacion, string codigoFormaPago, decimal porcentGtosGrales, decimal porcentGtosFinanc, string nivelCosto, bool capitulosCreados, string tipoIVA, string obrEnt, string numeroContrato, string jefeObra, string ayudante, string jefeProduccion, string administrativo, bool segurosSociales, bool certificadoSeguroSocial, bool certificadoHacienda, bool relMensualTrabajador, bool certHaberesONominas, int cierreMedicionAlDia, int entregaFacturasAntesDia, int ultimaLineaDocumentos, bool entradaMedicCertific, DateTime fechaAdjudicacion, DateTime finObra, DateTime fechaRechazo, string tecnico, string delegacionCliente, string modelosInformes, string relacionPtos, int obrUniNL, int obrUNL, string serieFacturaExceso, string serieFacturaReformado, string tipoCertificacion, string empresaFacturaReformado, string numeracionFacturas, string googleId)
        {
            //attributes initialization
            this.codigo = codigo;
            this.codigoBD = codigoBD;
            this.empresa = empresa;
            this.descripcion = descripcion;
            this.direccion = direccion;
            this.codigoPostal = codigoPostal;
            this.telefono = telefono;
            this.fax = fax;
            this.eMail = eMail;
            this.costoBC3Pasado = costoBC3Pasado;
            this.ventaBC3Pasado = ventaBC3Pasado;
            this.numeroLineas = numeroLineas;
            this.fechaAlta = fechaAlta;
            this.finPrevisto = finPrevisto;
            this.finReal = finReal;
            this.numeroNiveles = numeroNiveles;
            this.lineasNumeroNiveles = lineasNumeroNiveles;
            this.tipoParteTrabajo = tipoParteTrabajo;
            this.codigoClientes = codigoClientes;
            this.codigoDelegacion = codigoDelegacion;
            this.codigoFormaPago = codigoFormaPago;
            this.porcentGtosGrales = porcentGtosGrales;
            this.porcentGtosFinanc = porcentGtosFinanc;
            this.nivelCosto = nivelCosto;
            this.capitulosCreados = capitulosCreados;
            this.tipoIVA = tipoIVA;
            this.obrEnt = obrEnt;
            this.numeroContrato = numeroContrato;
            this.jefeObra = jefeObra;
            this.ayudante = ayudante;
            this.jefeProduccion = jefeProduccion;
            this.administrativo = administrativo;
            this.segurosSociales = segurosSociales;
            this.certificadoSeguroSocial = certificadoSeguroSocial;
            this.certificadoHacienda = certificadoHacienda;
            this.relMensualTrabajador = relMensualTrabajador;
            this.certHaberesONominas = certHaberesONominas;
            this.cierreMedicionAlDia = cierreMedicionAlDia;
            this.entregaFacturasAntesDia = entregaFacturasAntesDia;
            this.ultimaLineaDocumentos = ultimaLineaDocumentos;
            this.entradaMedicCertific = entradaMedicCertific;
            this.fechaAdjudicacion = fechaAdjudicacion;
            this.finObra = finObra;
            this.fechaRechazo = fechaRechazo;
            this.tecnico = tecnico;
            this.delegacionCliente = delegacionCliente;
            this.modelosInformes = modelosInformes;
            this.relacionPtos = relacionPtos;
            this.obrUniNL = obrUniNL;
            this.obrUNL = obrUNL;
            this.serieFacturaExceso = serieFacturaExceso;
            this.serieFacturaReformado = serieFacturaReformado;
            this.tipoCertificacion = tipoCertificacion;
            this.empresaFacturaReformado = empresaFacturaReformado;
            this.numeracionFacturas = numeracionFacturas;
            this.googleId = googleId;

            // Presupuestos is assigned through its field, while the other collections go through
            // their property setters. The setters only store the value, so both ways have the same
            // effect.
            presupuestos = new BusinessContainer<Presupuestos.Presupuesto>();
            Archivos = new BusinessContainer<ArchivoObra>();
            Imagenes = new BusinessContainer<ArchivoObra>();
            Documentos = new BusinessContainer<DocumentoObra>();
            Niveles = new BusinessContainer<NivelObra>();
            Contactos = new BusinessContainer<ContactoProyecto>();
        }

        /// <summary>
        /// Copies every field through the public setters rather than the fields. Each value that
        /// differs therefore raises ChangePersistenceState, and a changed Codigo sets IsKeyChanged.
        /// The target ends up marked Modified only when something actually changed.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // A direct cast, so passing any BusinessObject that is not an Obra throws
            // InvalidCastException rather than returning quietly.
            Obra obj = (Obra)objBO;

            Codigo = obj.Codigo;
            CodigoBD = obj.CodigoBD;
            Empresa = obj.Empresa;
            Descripcion = obj.Descripcion;
            Direccion = obj.Direccion;
            CodigoPostal = obj.CodigoPostal;
            Telefono = obj.Telefono;
            Fax = obj.Fax;
            EMail = obj.EMail;
            CostoBC3Pasado = obj.CostoBC3Pasado;
            VentaBC3Pasado = obj.VentaBC3Pasado;
            NumeroLineas = obj.NumeroLineas;
            FechaAlta = obj.FechaAlta;
            FinPrevisto = obj.FinPrevisto;
            FinReal = obj.FinReal;
            NumeroNiveles = obj.NumeroNiveles;
            LineasNumeroNiveles = obj.LineasNumeroNiveles;
            TipoParteTrabajo = obj.TipoParteTrabajo;
            CodigoClientes = obj.CodigoClientes;
            CodigoDelegacion = obj.CodigoDelegacion;
            CodigoFormaPago = obj.CodigoFormaPago;
            PorcentGtosGrales = obj.PorcentGtosGrales;
            PorcentGtosFinanc = obj.PorcentGtosFinanc;
            NivelCosto = obj.NivelCosto;
            CapitulosCreados = obj.CapitulosCreados;
            TipoIVA = obj.TipoIVA;
            ObrEnt = obj.ObrEnt;
            NumeroContrato = obj.NumeroContrato;
            JefeObra = obj.JefeObra;
            Ayudante = obj.Ayudante;
            JefeProduccion = obj.JefeProduccion;
            Administrativo = obj.Administrativo;
            SegurosSociales = obj.SegurosSociales;
            CertificadoSeguroSocial = obj.CertificadoSeguroSocial;
            CertificadoHacienda = obj.CertificadoHacienda;
            RelMensualTrabajador = obj.RelMensualTrabajador;
            CertHaberesONominas = obj.CertHaberesONominas;
            CierreMedicionAlDia = obj.CierreMedicionAlDia;
            EntregaFacturasAntesDia = obj.EntregaFacturasAntesDia;
            UltimaLineaDocumentos = obj.UltimaLineaDocumentos;
            EntradaMedicCertific = obj.EntradaMedicCertific;
            FechaAdjudicacion = obj.FechaAdjudicacion;
            FinObra = obj.FinObra;
            FechaRechazo = obj.FechaRechazo;
            Tecnico = obj.Tecnico;
            DelegacionCliente = obj.DelegacionCliente;
            ModelosInformes = obj.ModelosInformes;
            RelacionPtos = obj.RelacionPtos;
            ObrUniNL = obj.ObrUniNL;
            ObrUNL = obj.ObrUNL;
            SerieFacturaExceso = obj.SerieFacturaExceso;
            SerieFacturaReformado = obj.SerieFacturaReformado;
            TipoCertificacion = obj.TipoCertificacion;
            EmpresaFacturaReformado = obj.EmpresaFacturaReformado;
            NumeracionFacturas = obj.NumeracionFacturas;
            // The collections are assigned by reference, not cloned. After the copy both objects
            // share the same Archivos, Imagenes, Documentos, Niveles, Presupuestos and Contactos
            // containers, so a change made through one is seen through the other.
            Archivos = obj.Archivos;
            Imagenes = obj.Imagenes;
            Documentos = obj.Documentos;
            Niveles = obj.Niveles;
            Presupuestos = obj.Presupuestos;
            Contactos = obj.Contactos;
            // SitioWeb, Comentario and GoogleId are copied last, after the collections.
            // ImagenPorDefecto, ObrCodM and Sel are not copied at all, so the target keeps its own
            // values for those three.
            SitioWeb = obj.SitioWeb;
            Comentario = obj.Comentario;
            GoogleId = obj.GoogleId;
        }

        /// <summary>
        /// The hash follows the same rule as Equals, so it depends only on codigo. Changing Codigo
        /// while the object sits in a hash set or dictionary leaves it filed under the old hash.
        /// </summary>
        public override int GetHashCode()
        {
            // This throws NullReferenceException if codigo is null, which the parameterised
            // constructor allows when it is passed a null code.
            return codigo.GetHashCode();
        }

        /// <summary>
        /// Equality uses only the Codigo key, so two instances with the same code compare equal
        /// even if every other field differs. Codigo must not be null here, and the constructor
        /// without parameters sets it to an empty string for that reason.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The left side is this object's code, so a null codigo throws here as well. A null or
            // non-Obra argument returns false before Codigo is read.
            return obj is Obra && codigo.Equals(((Obra)obj).Codigo);
        }

        /// <summary>
        /// Business validation of the project dates plus each child collection. Every failing rule
        /// adds its own error and the checks keep going, so one call reports all the problems at
        /// once instead of stopping at the first.
        /// </summary>
        public override bool IsValid()
        {
            bool result = true;

            //validaciones a nivel de negocio
            if (!DateUtil.IsNulo(FechaAdjudicacion))
            {
                // When the project has been awarded, the award date must not fall before the
                // filing date in FinPrevisto. FinPrevisto is compared even if it is empty; an
                // empty date is the minimum value and never makes this check fail.
                if (DateTime.Compare(FechaAdjudicacion, FinPrevisto) < 0)
                {
                    AddExternalError("FechaAdjudicacion", "La fecha de adjudicación no puede ser menor a la fecha de presentación");
                    result = false;
                }

                // An award date and a rejection date exclude each other.
                if (!DateUtil.IsNulo(FechaRechazo))
                {
                    AddExternalError("FechaRechazo", "La obra fue adjudicada, no puede tener fecha de rechazo");
                    result = false;
                }
            }
            else
            {
                // When the project has not been awarded, a rejection date must still not fall
                // before the filing date.
                if (!DateUtil.IsNulo(FechaRechazo))
                {
                    if (DateTime.Compare(FechaRechazo, FinPrevisto) < 0)
                    {
                        AddExternalError("FechaRechazo", "La fecha de rechazo no puede ser menor a la fecha de presentación");
                        result = false;
                    }
                }
            }

            // The rules below apply only once a start date exists. For example, with an award date
            // of 10 March and a start date of 5 March, the comparison returns less than 0 and an
            // error is added.
            if (!DateUtil.IsNulo(FechaAlta))
            {
                if (!DateUtil.IsNulo(FechaAdjudicacion))
                {
                    if (DateTime.Compare(FechaAlta, FechaAdjudicacion) < 0)
                    {
                        // The error is filed under the key "Fecha Adjudicacion", with a space.
                        // That key differs from the "FechaAdjudicacion" used above, so anything
                        // that looks errors up by field name sees the two as separate entries.
                        AddExternalError("Fecha Adjudicacion", "La fecha de adjudicación no puede ser posterior a la fecha de comienzo");
                        result = false;
                    }
                }

                if (!DateUtil.IsNulo(FinPrevisto))
                {
                    // The filing date check also uses the key "Fecha Adjudicacion", so its error
                    // lands under the award entry, not under a FinPrevisto key.
                    if (DateTime.Compare(FechaAlta, FinPrevisto) < 0)
                    {
                        AddExternalError("Fecha Adjudicacion", "La fecha de presentación no puede ser posterior a la fecha de comienzo");
                        result = false;
                    }
                }

                // A project that has started cannot also have a rejection date.
                if (!DateUtil.IsNulo(FechaRechazo))
                {
                    AddExternalError("FechaRechazo", "La obra tiene fecha de comienzo, no puede tener fecha de rechazo");
                    result = false;
                }
            }

            // The end date requires a start date, and the start must not come after the end. Both
            // failures add the same message, so the text cannot tell the missing case from the
            // out-of-order case.
            if (!DateUtil.IsNulo(FinObra))
            {
                if (DateUtil.IsNulo(FechaAlta))
                {
                    AddExternalError("Fecha Fin", "La fecha de comienzo de obra es nula o es menor a la fecha de fin");
                    result = false;
                }
                else
                {
                    if (DateTime.Compare(FinObra, FechaAlta) < 0)
                    {
                        AddExternalError("Fecha Fin", "La fecha de comienzo de obra es nula o es menor a la fecha de fin");
                        result = false;
                    }
                }

                // The end date must also not come before the award date or the filing date, and
                // when these are set it excludes a rejection date.
                if (!DateUtil.IsNulo(FechaAdjudicacion))
                {
                    if (DateTime.Compare(FinObra, FechaAdjudicacion) < 0)
                    {
                        AddExternalError("Fecha Adjudicacion", "La fecha de adjudicación no puede ser posterior a la fecha de fin");
                        result = false;
                    }
                }

                if (!DateUtil.IsNulo(FinPrevisto))
                {
                    if (DateTime.Compare(FinObra, FinPrevisto) < 0)
                    {
                        AddExternalError("Fecha Adjudicacion", "La fecha de presentación no puede ser posterior a la fecha de fin");
                        result = false;
                    }
                }

                if (!DateUtil.IsNulo(FechaRechazo))
                {
                    AddExternalError("FechaRechazo", "La obra tiene fecha de finalización, no puede tener fecha de rechazo");
                    result = false;
                }
            }

            //validación de los presupuestos
            if (Presupuestos != null)
            {
                foreach (Presupuestos.Presupuesto p in Presupuestos)
                {
                    if (!p.IsValid())
                    {
                        AddExternalError("Presupuestos", p.Error);
                        result = false;
                    }
                }
            }

            //validación de los documentos
            if (Documentos != null)
            {
                foreach (DocumentoObra doc in Documentos)
                {
                    if (!doc.IsValid())
                    {
                        AddExternalError("Documentos", doc.Error);
                        result = false;
                    }
                }
            }

            //Validación de los archivos adjuntos            
            if (Archivos != null)
            {
                foreach (ArchivoObra doc in Archivos)
                {
                    if (!doc.IsValid())
                    {
                        AddExternalError("Archivos", doc.Error);
                        result = false;
                    }
                }
            }

            //Validación de los niveles            
            if (Niveles != null)
            {
                foreach (NivelObra doc in Niveles)
                {
                    if (!doc.IsValid())
                    {
                        AddExternalError("Niveles", doc.Error);
                        result = false;
                    }
                }
            }

            // The base class check runs last. Its failure returns false straight away, while its
            // success defers to the business result, so a project is valid only when both pass.
            if (!base.IsValid())
            {
                return false;
            }

            return result;
        }
    }
}

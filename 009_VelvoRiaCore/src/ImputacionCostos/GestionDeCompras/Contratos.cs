/*
 * Defines three data objects built on BusinessObject: contracts, cancelled contracts, and purchase
 * orders. Each object holds its values in private fields. The fields start at empty strings, zeros
 * or DateUtil.MinValue, or take the values passed to the full constructor. Each property setter
 * stores a value only when it differs from the current one, and then reports the change to the
 * base class through ChangePersistenceState. Setters of identifying properties also raise
 * IsKeyChanged. Equals and GetHashCode use exactly those identifying fields, and Copy moves values
 * through the setters so that change tracking fires just as it would for a caller's own
 * assignments.
 */
using System;
using EvilAttributes;
using VelvoRia.Utils;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Linq.Expressions;

namespace VelvoRia.Core.ImputacionCostos.GestionDeCompras
{
    #region GESTION DE COMPRA

    #region CONTRATOS

    /// <summary>
    /// Contract header keyed by contract number, work, supplier, date and state. IsReference = true
    /// makes DataContractSerializer keep object identity, so the same instance reached twice in a
    /// graph is written once and then referenced.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Contratos : BusinessObject
    {
        #region Propiedades
        /// <summary>
        /// A public const: any other assembly that reads it gets the value "PAR" copied in when it
        /// is compiled, so changing it here needs those callers rebuilt.
        /// </summary>
        public const string TIPO_PARTIDA = "PAR";
        /// <summary>
        /// Backing fields. The getters return them unchanged, and Equals and GetHashCode read them
        /// directly rather than through the properties.
        /// </summary>
        private Int64 contrato;
        private string obra;
        private int proveedor;
        private DateTime fechaContrato;
        private string estado;
        private string nombreAval;
        private string ficheroAval; 
        #endregion ATRIBUTOS

        #region CONSTRUCTORES

        /// <summary>
        /// Starts every string field as string.Empty rather than null. Equals and GetHashCode call
        /// methods on obra and estado and depend on them being non-null.
        /// </summary>
        public Contratos(): base() 
        {
            this.contrato = 0;
            this.obra = string.Empty;
            this.proveedor = 0;
            // DateUtil.MinValue marks a date not yet set; FechaContrato compares against it by
            // ticks like any other date.
            this.fechaContrato = DateUtil.MinValue;
            this.estado = string.Empty;
            this.nombreAval = string.Empty;
            this.ficheroAval = string.Empty;
        }

        /// <summary>
        /// Assigns the fields directly, bypassing the setters, so building an object this way
        /// neither marks it Modified nor sets IsKeyChanged. Null strings passed here are stored as
        /// given.
        /// </summary>
        public Contratos(
              Int64 contrato
            , string obra
            , int proveedor
            , DateTime fechaContrato
            , string estado
            , string nombreAval
            , string ficheroAval
        )
            : base()
        {
            this.contrato = contrato;
            this.obra = obra;
            this.proveedor = proveedor;
            this.fechaContrato = fechaContrato;
            this.estado = estado;
            this.nombreAval = nombreAval;
            this.ficheroAval = ficheroAval;
        }
        #endregion CONSTRUCTORS 

        #region ACCESORS
        /// <summary>
        /// The length and required limits live only in the attributes; the setter itself checks
        /// none of them and stores any Int64 it is given.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 Contrato
        {
            get { return this.contrato; }
            set { 
                // Assigning the current value again is a no-op, so re-binding an unchanged value
                // never marks the object Modified.
                if (this.contrato != value)
                {
                    this.contrato = value;
                    // Contrato is one of the five fields that Equals compares, so changing it
                    // changes the object's identity. IsKeyChanged is raised before the state
                    // change is reported.
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Contrato");
                 }
            }
        }

        /// <summary>
        /// Part of the identity. The setter accepts null or blank text despite
        /// ValidateNotBlankString, because no check runs here.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Obra
        {
            get { return this.obra; }
            set
            {
                // String != compares the characters ordinally. "ab" replacing "AB" counts as a
                // change, and null replacing string.Empty also counts as a change.
                if (this.obra != value)
                {
                    this.obra = value;
                    base.IsKeyChanged = true; 
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
                }
            }
        }
        
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int Proveedor
        {
            get { return this.proveedor; }
            set
            {
                if (this.proveedor != value)
                {
                    this.proveedor = value;
                    base.IsKeyChanged = true; 
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Proveedor");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, ignoring Kind. A Local and a Utc value with the
        /// same ticks are treated as unchanged and nothing is recorded.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        public DateTime FechaContrato
        {
            get { return this.fechaContrato; }
            set
            {
                if (this.fechaContrato != value)
                {
                    this.fechaContrato = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaContrato");
                }
            }
        }

        /// <summary>
        /// Estado is treated as key data here: changing the state flags IsKeyChanged and changes
        /// what Equals considers the same contract.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Estado
        {
            get { return this.estado; }
            set
            {
                if (this.estado != value)
                {
                    this.estado = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                }
            }
        }

        /// <summary>
        /// Not part of the identity. Setting it marks the object Modified but leaves IsKeyChanged
        /// alone, and Equals ignores it.
        /// </summary>
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string NombreAval
        {
            get { return this.nombreAval; }
            set
            {
                if (this.nombreAval != value)
                {
                    this.nombreAval = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreAval");
                }
            }
        }

        /// <summary>
        /// Carries no validation attributes, unlike the other strings, and like NombreAval it is
        /// outside Equals and GetHashCode.
        /// </summary>
        public string FicheroAval
        {
            get { return this.ficheroAval; }
            set
            {
                if (this.ficheroAval != value)
                {
                    this.ficheroAval = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FicheroAval");
                }
            }
        }

        #endregion ACCESORS

        #region MÉTODOS
        /// <summary>
        /// Two contracts are equal when contract number, work, supplier, date and state all match;
        /// the two guarantee fields do not count. Any object that is not a Contratos, including
        /// null, gives false before any cast runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is Contratos)
                && (this.contrato.Equals(((Contratos)obj).Contrato))
                && (this.obra.Equals(((Contratos)obj).Obra))
                && (this.proveedor.Equals(((Contratos)obj).Proveedor))
                && (this.fechaContrato.Equals(((Contratos)obj).FechaContrato))
                && (this.estado.Equals(((Contratos)obj).Estado));
        }

        /// <summary>
        /// Adds the string hashes of the same five fields that Equals uses, so equal contracts
        /// always hash alike. Dates 10:00:00.100 and 10:00:00.900 give the same date text and so
        /// the same hash, yet are unequal, which a hash permits. In the default unchecked context
        /// the sum wraps on overflow instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            return this.contrato.ToString().GetHashCode() + this.obra.GetHashCode() + this.proveedor.ToString().GetHashCode() + this.fechaContrato.ToString().GetHashCode() + this.estado.GetHashCode();
        }

        /// <summary>
        /// Returns whatever the base GetClone produces, cast back to this type; how deep the copy
        /// goes is decided there.
        /// </summary>
        public Contratos Clone()
        {
            return (Contratos)this.GetClone();
        }

        /// <summary>
        /// Copies all seven values from another contract into this one.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // A direct cast: an argument of another BusinessObject type throws
            // InvalidCastException, and null fails on the first property read.
            Contratos con = (Contratos)objBO;

            // Each value goes through its setter, so only fields that actually differ are marked
            // Modified, and copying a different key also sets IsKeyChanged. Copying from an equal
            // object with the same guarantee values records nothing.
            this.Contrato = con.Contrato;
            this.Obra = con.Obra;
            this.Proveedor = con.Proveedor;
            this.FechaContrato = con.FechaContrato;
            this.Estado = con.Estado;
            this.NombreAval = con.NombreAval;
            this.FicheroAval = con.FicheroAval; 
        }
        #endregion
    }

    #endregion CONTRATOS

    #region CONTRATOS ANULADOS

    /// <summary>
    /// Cancelled-contract line identified by contract, company and item. It carries supplier,
    /// payment, tax, price and quantity data alongside, and uses the same reference-preserving data
    /// contract as Contratos.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ContratosAnulados : BusinessObject
    {
        #region Propiedades
        /// <summary>
        /// Numeric fields are decimal, so the amounts and unit counts keep exact decimal fractions
        /// without binary rounding.
        /// </summary>
        private Int64 contrato;
        private string empresa;
        private string articulo;
        private string obra;
        private int proveedor;
        private string formaPago;
        private decimal descuento;
        private string iva;
        private decimal retencion;
        private decimal anticipo;
        private decimal unidadesContratadas;
        private decimal precio;
        private decimal aval;
        private string observacion1;
        private string observacion2;
        private decimal unidadesPedidas;
        private decimal unidadesRecibidas;
        private decimal unidadesPendientes;
        #endregion ATRIBUTOS

        #region CONSTRUCTORES

        /// <summary>
        /// Every string starts empty and every amount starts at zero, which keeps Equals and
        /// GetHashCode from meeting null on empresa or articulo.
        /// </summary>
        public ContratosAnulados() : base()
        {
            this.contrato = 0;
            this.empresa = string.Empty;
            this.articulo = string.Empty;
            this.obra = string.Empty;
            this.proveedor = 0;
            this.formaPago = string.Empty;
            this.descuento = 0;
            this.iva = string.Empty;
            this.retencion = 0;
            this.anticipo = 0;
            this.unidadesContratadas = 0;
            this.precio = 0;
            this.aval = 0;
            this.observacion1 = string.Empty;
            this.observacion2 = string.Empty;
            this.unidadesPedidas = 0;
            this.unidadesRecibidas = 0;
            this.unidadesPendientes = 0;
        }

        /// <summary>
        /// Field-for-field assignment in parameter order with no setter calls. A freshly built
        /// object therefore starts without any recorded modification or key change.
        /// </summary>
        public ContratosAnulados(
              Int64 contrato
            , string empresa
            , string articulo
            , string obra
            , int proveedor
            , string formaPago
            , decimal descuento
            , string iva
            , decimal retencion
            , decimal anticipo
            , decimal unidadesContratadas
            , decimal precio
            , decimal aval
            , string observacion1
            , string observacion2
            , decimal unidadesPedidas
            , decimal unidadesRecibidas
            , decimal unidadesPendientes
        )
            : base()
        {
            this.contrato = contrato;
            this.empresa = empresa;
            this.articulo = articulo;
            this.obra = obra;
            this.proveedor = proveedor;
            this.formaPago = formaPago;
            this.descuento = descuento;
            this.iva = iva;
            this.retencion = retencion;
            this.anticipo = anticipo;
            this.unidadesContratadas = unidadesContratadas;
            this.precio = precio;
            this.aval = aval;
            this.observacion1 = observacion1;
            this.observacion2 = observacion2;
            this.unidadesPedidas = unidadesPedidas;
            this.unidadesRecibidas = unidadesRecibidas;
            this.unidadesPendientes = unidadesPendientes;
        }
        #endregion CONSTRUCTORS 

        #region ACCESORS
        /// <summary>
        /// One of the three key properties; the attributes describe a 10-digit limit that the
        /// setter leaves to whatever validation reads the attributes.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 Contrato
        {
            get { return this.contrato; }
            set
            {
                if (this.contrato != value)
                {
                    this.contrato = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Contrato");
                }
            }
        }

        /// <summary>
        /// Key property. The company code participates in Equals and the hash along with Contrato
        /// and Articulo.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Empresa
        {
            get { return this.empresa; }
            set
            {
                if (this.empresa != value)
                {
                    this.empresa = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }

        /// <summary>
        /// Third and last key property; after these three, none of the setters touch IsKeyChanged.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Articulo
        {
            get { return this.articulo; }
            set
            {
                if (this.articulo != value)
                {
                    this.articulo = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Articulo");
                }
            }
        }

        /// <summary>
        /// Obra is key data in Contratos but is an ordinary attribute here: changing it marks the
        /// object Modified without raising IsKeyChanged.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Obra
        {
            get { return this.obra; }
            set
            {
                if (this.obra != value)
                {
                    this.obra = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
                }
            }
        }

        /// <summary>
        /// Likewise not key here, unlike Contratos.Proveedor; the attribute states a 5-digit limit
        /// on an int that can hold up to 10 digits.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int Proveedor
        {
            get { return this.proveedor; }
            set
            {
                if (this.proveedor != value)
                {
                    this.proveedor = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Proveedor");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FormaPago
        {
            get { return this.formaPago; }
            set
            {
                if (this.formaPago != value)
                {
                    this.formaPago = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPago");
                }
            }
        }

        /// <summary>
        /// Decimal inequality compares numeric value, not scale.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Descuento
        {
            get { return this.descuento; }
            set
            {
                // Example: with descuento holding 5.0m, assigning 5.00m compares equal, so the
                // field keeps 5.0m and nothing is marked Modified.
                if (this.descuento != value)
                {
                    this.descuento = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Descuento");
                }
            }
        }

        /// <summary>
        /// Holds a short text code of at most two characters, not a rate, so it cannot take part in
        /// any arithmetic with Precio.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string Iva
        {
            get { return this.iva; }
            set
            {
                if (this.iva != value)
                {
                    this.iva = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Iva");
                }
            }
        }


        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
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

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Anticipo
        {
            get { return this.anticipo; }
            set
            {
                if (this.anticipo != value)
                {
                    this.anticipo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Anticipo");
                }
            }
        }


        /// <summary>
        /// UnidadesContratadas, Precio and the unit counts below are each stored as given; no
        /// setter computes one from another.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal UnidadesContratadas
        {
            get { return this.unidadesContratadas; }
            set
            {
                if (this.unidadesContratadas != value)
                {
                    this.unidadesContratadas = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesContratadas");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Precio
        {
            get { return this.precio; }
            set
            {
                if (this.precio != value)
                {
                    this.precio = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Aval
        {
            get { return this.aval; }
            set
            {
                if (this.aval != value)
                {
                    this.aval = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Aval");
                }
            }
        }

        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Observacion1
        {
            get { return this.observacion1; }
            set
            {
                if (this.observacion1 != value)
                {
                    this.observacion1 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Observacion1");
                }
            }
        }

        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Observacion2
        {
            get { return this.observacion2; }
            set
            {
                if (this.observacion2 != value)
                {
                    this.observacion2 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Observacion2");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal UnidadesPedidas
        {
            get { return this.unidadesPedidas; }
            set
            {
                if (this.unidadesPedidas != value)
                {
                    this.unidadesPedidas = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesPedidas");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal UnidadesRecibidas
        {
            get { return this.unidadesRecibidas; }
            set
            {
                if (this.unidadesRecibidas != value)
                {
                    this.unidadesRecibidas = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesRecibidas");
                }
            }
        }

        /// <summary>
        /// Nothing here keeps UnidadesPendientes in step with UnidadesContratadas, UnidadesPedidas
        /// or UnidadesRecibidas, so a caller that changes one count must set this one itself.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal UnidadesPendientes
        {
            get { return this.unidadesPendientes; }
            set
            {
                if (this.unidadesPendientes != value)
                {
                    this.unidadesPendientes = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesPendientes");
                }
            }
        }

        #endregion ACCESORS

        #region MÉTODOS
        /// <summary>
        /// Equality rests only on contract, company and item, the three fields whose setters raise
        /// IsKeyChanged. Two lines with different prices or quantities but the same key are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is ContratosAnulados)
                && (this.contrato.Equals(((ContratosAnulados)obj).Contrato))
                && (this.empresa.Equals(((ContratosAnulados)obj).Empresa))
                && (this.articulo.Equals(((ContratosAnulados)obj).Articulo));
        }

        /// <summary>
        /// Uses the same three fields as Equals. For example, contract 12 contributes
        /// "12".GetHashCode() plus the hashes of the company and item strings.
        /// </summary>
        public override int GetHashCode()
        {
            return this.contrato.ToString().GetHashCode() + this.empresa.GetHashCode() + this.articulo.GetHashCode();
        }

        /// <summary>
        /// Typed wrapper over the base GetClone, so callers get a ContratosAnulados without casting
        /// themselves.
        /// </summary>
        public ContratosAnulados Clone()
        {
            return (ContratosAnulados)this.GetClone();
        }

        /// <summary>
        /// Copies all eighteen values through their setters. A source with a different contract,
        /// company or item leaves IsKeyChanged set on this object.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // Throws if objBO is not a ContratosAnulados; no partial copy happens in that case,
            // because the cast runs before any assignment.
            ContratosAnulados con = (ContratosAnulados)objBO;

            this.Contrato = con.Contrato;
            this.Empresa = con.Empresa;
            this.Articulo = con.Articulo;
            this.Obra = con.Obra;
            this.Proveedor = con.Proveedor;
            this.FormaPago = con.FormaPago;
            this.Descuento = con.Descuento;
            this.Iva = con.Iva;
            this.Retencion = con.Retencion;
            this.Anticipo = con.Anticipo;
            this.UnidadesContratadas = con.UnidadesContratadas;
            this.Precio = con.Precio;
            this.Aval = con.Aval;
            this.Observacion1 = con.Observacion1;
            this.Observacion2 = con.Observacion2;
            this.UnidadesPedidas = con.UnidadesPedidas;
            this.UnidadesRecibidas = con.UnidadesRecibidas;
            this.UnidadesPendientes = con.UnidadesPendientes;
        }
        #endregion
    }
    #endregion CONTRATOS ANULADOS

    #region PEDIDOS

    /// <summary>
    /// Purchase-order header keyed by company code and order number. It is marked [Serializable]
    /// rather than with a data contract, so binary and SOAP formatters write every field regardless
    /// of accessibility.
    /// </summary>
    [Serializable]
    public class Pedido : BusinessObject
    {
        #region Propiedades
        /// <summary>
        /// Supplier name, NIF, address and phone are stored on the order itself next to the
        /// supplier code, so they stay as assigned even if the supplier's own record changes.
        /// </summary>
        private string codEmpresa;
        private Int64 nroPedido;
        private string formaPago;
        private string nif;
        private string nombre;
        private string direccion;
        private Int64 codPostal;
        private string telefono;
        private System.DateTime fechaEntrega;
        private int recibido;
        /// <summary>
        /// Plain counters kept by callers; nothing in this class increments them when lines are
        /// added.
        /// </summary>
        private int ultimaLinea;
        private int codProveedor;
        private System.DateTime fechaPedido;
        private int ultLineaLarga;
        #endregion ATRIBUTOS

        #region CONSTRUCTORES

        /// <summary>
        /// Both dates start at DateUtil.MinValue and both counters start at zero.
        /// </summary>
        public Pedido() : base()
        {
            this.codEmpresa = string.Empty;
            this.nroPedido = 0;
            this.formaPago = string.Empty;
            this.nif = string.Empty;
            this.nombre = string.Empty;
            this.direccion = string.Empty;
            this.codPostal = 0;
            this.telefono = string.Empty;
            this.fechaEntrega = DateUtil.MinValue;
            this.recibido = 0;
            this.ultimaLinea = 0;
            this.codProveedor = 0;
            this.fechaPedido = DateUtil.MinValue;
            this.ultLineaLarga = 0;            
        }

        /// <summary>
        /// The company code comes first and the order number second, matching the key order used by
        /// Equals. Arguments are assigned without going through the setters.
        /// </summary>
        public Pedido(
             string codEmpresa
            , Int64 nroPedido
            , string formaPago
            , string nif
            , string nombre
            , string direccion
            , Int64 codPostal
            , string telefono
            , DateTime fechaEntrega
            , int recibido
            , int ultimaLinea
            , int codProveedor
            , DateTime fechaPedido
            , int ultLineaLarga
        )
            : base()
        {
            this.codEmpresa = codEmpresa;
            this.nroPedido = nroPedido;
            this.formaPago = formaPago;
            this.nif = nif;
            this.nombre = nombre;
            this.direccion = direccion;
            this.codPostal = codPostal;
            this.telefono = telefono;
            this.fechaEntrega = fechaEntrega;
            this.recibido = recibido;
            this.ultimaLinea = ultimaLinea;
            this.codProveedor = codProveedor;
            this.fechaPedido = fechaPedido;
            this.ultLineaLarga = ultLineaLarga;
        }
        #endregion CONSTRUCTORS 

        #region ACCESORS

        /// <summary>
        /// Key field limited to a single character by its attribute, and together with NroPedido
        /// the only input to Equals and GetHashCode.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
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
        /// Second key field; the 18-digit limit fits within Int64, whose maximum has 19 digits.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public Int64 NroPedido
        {
            get { return this.nroPedido; }
            set
            {
                if (this.nroPedido != value)
                {
                    this.nroPedido = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NroPedido");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FormaPago
        {
            get { return this.formaPago; }
            set
            {
                if (this.formaPago != value)
                {
                    this.formaPago = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPago");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Nif
        {
            get { return this.nif; }
            set
            {
                if (this.nif != value)
                {
                    this.nif = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Nif");
                }
            }
        }

        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                if (this.nombre != value)
                {
                    this.nombre = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Direccion
        {
            get { return this.direccion; }
            set
            {
                if (this.direccion != value)
                {
                    this.direccion = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
                }
            }
        }

        /// <summary>
        /// Kept as a number, so leading zeros are not preserved: "08001" parsed into this property
        /// is held as 8001.
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public Int64 CodPostal
        {
            get { return this.codPostal; }
            set
            {
                if (this.codPostal != value)
                {
                    this.codPostal = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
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
        /// The delivery and order dates carry no validation attributes and are not part of the key,
        /// so changing either only marks the object Modified.
        /// </summary>
        public DateTime FechaEntrega
        {
            get { return this.fechaEntrega; }
            set
            {
                if (this.fechaEntrega != value)
                {
                    this.fechaEntrega = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaEntrega");
                }
            }
        }

        /// <summary>
        /// Integer received indicator; the class gives no meaning to particular values and stores
        /// any int.
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int Recibido
        {
            get { return this.recibido; }
            set
            {
                if (this.recibido != value)
                {
                    this.recibido = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Recibido");
                }
            }
        }

        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int UltimaLinea
        {
            get { return this.ultimaLinea; }
            set
            {
                if (this.ultimaLinea != value)
                {
                    this.ultimaLinea = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLinea");
                }
            }
        }

        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int CodProveedor
        {
            get { return this.codProveedor; }
            set
            {
                if (this.codProveedor != value)
                {
                    this.codProveedor = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        public DateTime FechaPedido
        {
            get { return this.fechaPedido; }
            set
            {
                if (this.fechaPedido != value)
                {
                    this.fechaPedido = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaPedido");
                }
            }
        }

        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int UltLineaLarga
        {
            get { return this.ultLineaLarga; }
            set
            {
                if (this.ultLineaLarga != value)
                {
                    this.ultLineaLarga = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "UltLineaLarga");
                }
            }
        }
        #endregion ACCESORS

        #region MÉTODOS
        /// <summary>
        /// Orders with the same company code and number are equal whatever their supplier, dates or
        /// counters. A non-Pedido argument or null yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is Pedido)
                && (this.codEmpresa.Equals(((Pedido)obj).CodEmpresa))
                && (this.nroPedido.Equals(((Pedido)obj).NroPedido));
        }

        /// <summary>
        /// Adds the hash of the company code to the hash of the order number's decimal text,
        /// matching the two fields that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return this.codEmpresa.GetHashCode() + this.nroPedido.ToString().GetHashCode();
        }

        /// <summary>
        /// Casts the base clone back to Pedido; it fails with InvalidCastException only if GetClone
        /// returns a different type.
        /// </summary>
        public Pedido Clone()
        {
            return (Pedido)this.GetClone();
        }

        /// <summary>
        /// Replays all fourteen values through the setters, key fields first. Change tracking
        /// therefore sees exactly the fields whose values differ from this order's.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            Pedido ped = (Pedido)objBO;

            this.CodEmpresa = ped.CodEmpresa;
            this.NroPedido = ped.NroPedido;
            this.FormaPago = ped.FormaPago;
            this.Nif = ped.Nif;
            this.Nombre = ped.Nombre;
            this.Direccion = ped.Direccion;
            this.CodPostal = ped.CodPostal;
            this.Telefono = ped.Telefono;
            this.FechaEntrega = ped.FechaEntrega;
            this.Recibido = ped.Recibido;
            this.UltimaLinea = ped.UltimaLinea;
            this.CodProveedor = ped.CodProveedor;
            this.FechaPedido = ped.FechaPedido;
            this.UltLineaLarga = ped.UltLineaLarga;
        }
        #endregion
    }

    #endregion PEDIDOS

    #endregion GESTION DE COMPRA
}

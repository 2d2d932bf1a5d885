/*
 * Extends Proveedor with retention, VAT-type, identifier, direct-debit and qualification fields,
 * plus three child collections held in BusinessContainer instances: accounts, financial entries
 * and addresses. Each scalar setter compares the new value with the stored one and reports the
 * property name as Modified through ChangePersistenceState only when it differs. Constructors
 * write the fields directly, so building an object reports no change. Both constructors create
 * empty containers, so the collection properties start non-null until a caller replaces them.
 * Equality and hashing defer to Proveedor, and Copy runs the base copy before assigning the added
 * fields through their setters.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// Objeto de negocio ProveedorOrathor
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProveedorOrathor : Proveedor
    {
        long inicioGeneral;
        string codRetencion;
        long codProvinciaRet;
        decimal ptjeRetencionFactura;
        string tipoIva;
        int tipoIdentificador;
        string domiciliacion;
        string cualificado;
        /// <summary>
        /// Backing letter for the bool TipoCualificacion property: "S" reads as true, and any other
        /// content reads as false.
        /// </summary>
        string tipoCualificacion;

        /// <summary>
        /// Child collections exposed through ProveedorCuentas, ProveedorFinancieros and
        /// ProveedorDelegaciones; Copy does not touch them.
        /// </summary>
        private BusinessContainer<ProveedorCuenta> proveedorCuenta;
        private BusinessContainer<ProveedorFinanciero> proveedorFinanciero;
        private BusinessContainer<ProveedorDireccion> proveedorDireccion;

        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public ProveedorOrathor()
        {

            // Numeric fields start at 0 and strings at empty, so the string comparisons in the
            // getters and setters do not meet null on a default-built object.
            inicioGeneral = 0; codRetencion = string.Empty; codProvinciaRet = 0; ptjeRetencionFactura = 0; tipoIdentificador = 0;
            tipoIva = string.Empty; domiciliacion = string.Empty; cualificado = string.Empty; tipoCualificacion = string.Empty;

            // Each instance gets its own empty containers; no container is shared between
            // suppliers.
            proveedorCuenta = new BusinessContainer<ProveedorCuenta>();
            proveedorFinanciero = new BusinessContainer<ProveedorFinanciero>();
            proveedorDireccion = new BusinessContainer<ProveedorDireccion>();

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ProveedorOrathor(
        int codigo,
        DateTime fecha,
        string dni,
        string nombre,
        string apellido1,
        string apellido2,
        string empresa,
        string direccion,
        long codPostal,
        string telefono,
        string fax,
        string email,
        string telex,
        int nroContactos,
        string apoderadoNom,
        string apoderadoApe1,
        string apoderadoApe2,
        string apoderadoDir,
        long apoderadoCodPostal,
        string apoderadoCargo,
        string apoderadoNotario,
        DateTime apoderadoFechaPoder,
        string apoderadoNroEscritura,
        long inicioGeneral,
        string ivaDefecto,
        string codRetencion,
        long codProvinciaRet,
        decimal ptjeRetencionDefecto,
        decimal ptjeRetencionFactura,
        string fpDefecto,
        int tipoIdentificador,
        string tipoIva,
        string domiciliacion,
        int codTablaContadores,
        string codActividad, 
        string descrActividad, 
        DateTime fechaAlta,
        string cualificado,
        string tipoCualificacion,
        string monedaLegal,
        string nombrecomercial,
        string generico,
        string codigoExterno)
            : base(codigo, fecha,
        dni, nombre, apellido1, apellido2,
        empresa, direccion, codPostal,
        telefono, fax, email, telex, nroContactos,
        apoderadoNom, apoderadoApe1, apoderadoApe2, apoderadoDir, apoderadoCodPostal,
        apoderadoCargo, apoderadoNotario, apoderadoFechaPoder, apoderadoNroEscritura,
        ivaDefecto, ptjeRetencionDefecto, 
        fpDefecto, codTablaContadores, codActividad, descrActividad, fechaAlta, 
        monedaLegal, nombrecomercial, generico, codigoExterno)
        {

            // Assigned to the fields rather than through the properties, so no persistence change
            // is reported while the object is built.
            this.inicioGeneral = inicioGeneral;
            this.codRetencion = codRetencion;
            this.codProvinciaRet = codProvinciaRet;
            this.ptjeRetencionFactura = ptjeRetencionFactura;
            this.tipoIdentificador = tipoIdentificador;
            this.tipoIva = tipoIva;
            this.domiciliacion = domiciliacion;
            this.cualificado = cualificado;
            this.tipoCualificacion = tipoCualificacion;

            // The parameterized constructor takes no collections and also starts with empty ones.
            proveedorCuenta = new BusinessContainer<ProveedorCuenta>();
            proveedorFinanciero = new BusinessContainer<ProveedorFinanciero>();
            proveedorDireccion = new BusinessContainer<ProveedorDireccion>();

        }


        /// <summary>
        /// Inicio General
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long InicioGeneral
        {
            get { return inicioGeneral; }
            set
            {
                // The guard keeps an assignment of the same value from marking the object
                // Modified.
                if (inicioGeneral != value)
                {
                    inicioGeneral = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "InicioGeneral");
                }
            }
        }

        /// <summary>
        /// Código de Retención
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CodRetencion
        {
            get { return codRetencion; }
            set
            {
                if (codRetencion != value)
                {
                    codRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencion");
                }
            }
        }

        /// <summary>
        /// Código Provincia de Retención
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long CodProvinciaRet
        {
            get { return codProvinciaRet; }
            set
            {
                if (codProvinciaRet != value)
                {
                    codProvinciaRet = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProvinciaRet");
                }
            }
        }

        /// <summary>
        /// Porcentaje de Retención
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal PtjeRetencionFactura
        {
            get { return ptjeRetencionFactura; }
            set
            {
                if (ptjeRetencionFactura != value)
                {
                    ptjeRetencionFactura = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PtjeRetencionFactura");
                }
            }
        }


        /// <summary>
        /// Tipo de Iva
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string TipoIva
        {
            get { return tipoIva; }
            set
            {
                if (tipoIva != value)
                {
                    tipoIva = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIva");
                }
            }
        }

        /// <summary>
        /// Tipo de Identificador
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 dígito.")]
        public int TipoIdentificador
        {
            get { return tipoIdentificador; }
            set
            {
                if (tipoIdentificador != value)
                {
                    tipoIdentificador = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIdentificador");
                }
            }
        }

        /// <summary>
        /// Domiciliación
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string Domiciliacion
        {
            get { return domiciliacion; }
            set
            {
                if (domiciliacion != value)
                {
                    domiciliacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Domiciliacion");
                }
            }
        }

        /// <summary>
        /// Cualificado
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Cualificado
        {
            get { return cualificado; }
            set
            {
                if (cualificado != value)
                {
                    cualificado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Cualificado");
                }
            }
        }

        /// <summary>
        /// Tipo de Cualificación
        /// [S|N]
        /// </summary>
        public bool TipoCualificacion
        {
            get
            {
                // Only an exact, case-sensitive "S" gives true; "N", "s" or the empty default all
                // give false.
                if (tipoCualificacion.Equals("S"))
                {
                    return true;
                }
                return false;
            }
            set
            {
                // The bool is stored back as a letter: true becomes "S" and false becomes "N".
                if (value == true)
                {
                    tipoCualificacion = "S";
                }
                else
                {
                    tipoCualificacion = "N";
                }

                // Unlike the other setters, there is no equality guard here, so every assignment
                // reports Modified, including one made from Copy with an unchanged value.
                ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCualificacion");
            }
        }

        /// <summary>
        /// The setters replace the container reference itself, so a caller can install a shared
        /// container or null.
        /// </summary>
        public BusinessContainer<ProveedorCuenta> ProveedorCuentas
        {
            get { return proveedorCuenta; }
            set { proveedorCuenta = value; }
        }

        public BusinessContainer<ProveedorFinanciero> ProveedorFinancieros
        {
            get { return proveedorFinanciero; }
            set { proveedorFinanciero = value; }
        }

        public BusinessContainer<ProveedorDireccion> ProveedorDelegaciones
        {
            get { return proveedorDireccion; }
            set { proveedorDireccion = value; }
        }


        #region "Equals Overridden"
        /// <summary>
        /// Compara este objeto con el indicado aplicando criterios de igualdad
        /// propios de esta clase de objeto.
        /// </summary>
        /// <param name="obj">Objeto con el cual se va a comparar</param>
        public override bool Equals(object obj)
        {
            // Requires the runtime type to be ProveedorOrathor, then defers to the base key
            // comparison; the added fields do not take part.
            return ((obj is ProveedorOrathor) && (base.Equals(obj)));
        }

        /// <summary>
        /// Retorna el código HASH asociado a este objeto.
        /// </summary>
        public override int GetHashCode()
        {
            // Matches Equals, which compares only through the base class, so equal objects give
            // equal hashes.
            return base.GetHashCode();
        }


        #endregion

        /// <summary>
        /// Retorna un nuevo objeto ProveedorOrathor desde el objeto actual
        /// </summary>
        public new ProveedorOrathor Clone()
        {
            // GetClone returns a BusinessObject that is cast back; `new` hides the base Clone, so
            // a call through a Proveedor reference reaches the base version instead.
            return (ProveedorOrathor)this.GetClone();
        }

        /// <summary>
        /// Copia los datos desde el objeto indicado a este objeto.
        /// </summary>
        /// <param name="objBO">Objeto con los datos a copiar.</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast comes first, so a source of another type throws InvalidCastException before
            // any field is changed.
            ProveedorOrathor obj = (ProveedorOrathor)objBO;

            // Base fields are copied first, then the fields this class adds.
            base.Copy(objBO);

            this.InicioGeneral = obj.InicioGeneral;
            this.CodRetencion = obj.CodRetencion;
            this.CodProvinciaRet = obj.CodProvinciaRet;
            this.PtjeRetencionFactura = obj.PtjeRetencionFactura;
            this.TipoIdentificador = obj.TipoIdentificador;
            this.TipoIva = obj.TipoIva;
            this.Domiciliacion = obj.Domiciliacion;
            this.Cualificado = obj.Cualificado;
            // Goes through the bool round trip: a source holding an empty tipoCualificacion reads
            // as false, so the target stores "N".
            this.TipoCualificacion = obj.TipoCualificacion;

        }


    } //End of Class
}

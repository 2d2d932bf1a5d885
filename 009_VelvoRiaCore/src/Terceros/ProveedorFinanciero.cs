using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// Objeto de negocio ProveedorFinanciero
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProveedorFinanciero : BusinessObject
    {
        /// <summary>
        /// Key fields: CodProveedor and CodEmpresa together drive Equals and GetHashCode, and their
        /// setters flag IsKeyChanged.
        /// </summary>
        [DataMember]
        int codProveedor;
        [DataMember]
        string codEmpresa;
        [DataMember]
        string formaPago;
        [DataMember]
        string domiciliacion;

        /// <summary>
        /// Descriptions are display-only: their setters never call ChangePersistenceState, so
        /// filling them does not mark the object Modified.
        /// </summary>
        string descripcionEmpresa = string.Empty;
        string descripcionFPago = string.Empty;
        string descripcionDomiciliacion = string.Empty;

        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public ProveedorFinanciero()
        {

            codProveedor = 0;
            codEmpresa = string.Empty;
            formaPago = string.Empty;
            domiciliacion = string.Empty;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ProveedorFinanciero(int codProveedor, string codEmpresa, string formaPago, string domiciliacion)
        {

            this.codProveedor = codProveedor;
            this.codEmpresa = codEmpresa;
            this.formaPago = formaPago;
            this.domiciliacion = domiciliacion;
        }



        /// <summary>
        /// Código del proveedor
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodProveedor
        {
            get { return codProveedor; }
            set
            {
                // Setting the same value again is a no-op, so reloading identical data leaves the
                // persistence state untouched.
                if (codProveedor != value)
                {
                    codProveedor = value;
                    // Changing a key part sets IsKeyChanged besides Modified; it is never reset
                    // here.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        /// <summary>
        /// Código de la empresa
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            {
                if (codEmpresa != value)
                {
                    codEmpresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        /// <summary>
        /// Código de la forma de pago
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FormaPago
        {
            get { return formaPago; }
            set
            {
                if (formaPago != value)
                {
                    formaPago = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPago");
                }
            }
        }

        /// <summary>
        /// Código de la domiciliación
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
        /// Descripción de la empresa
        /// </summary>
        public string DescripcionEmpresa
        {
            get { return descripcionEmpresa; }
            set
            {
                // No ChangePersistenceState call here, unlike the coded fields, so description
                // changes are not tracked.
                if (descripcionEmpresa != value)
                {
                    descripcionEmpresa = value;
                }
            }
        }

        /// <summary>
        /// Descripción de la forma de pago
        /// </summary>
        public string DescripcionFPago
        {
            get { return descripcionFPago; }
            set
            {
                if (descripcionFPago != value)
                {
                    descripcionFPago = value;
                }
            }
        }

        /// <summary>
        /// Descripción de la domiciliación
        /// </summary>
        public string DescripcionDomiciliacion
        {
            get { return descripcionDomiciliacion; }
            set
            {
                if (descripcionDomiciliacion != value)
                {
                    descripcionDomiciliacion = value;
                }
            }
        }


        #region "Equals Overridden"
        /// <summary>
        /// Compara este objeto con el indicado aplicando criterios de igualdad
        /// propios de esta clase de objeto.
        /// </summary>
        /// <param name="obj">Objeto con el cual se va a comparar</param>
        public override bool Equals(object obj)
        {
            // Equality uses only the key pair; the payment and domiciliation fields are ignored. A
            // null codEmpresa on this instance throws NullReferenceException.
            return ((obj is ProveedorFinanciero) &&
                (codProveedor.Equals(((ProveedorFinanciero)obj).CodProveedor)) &&
                (codEmpresa.Equals(((ProveedorFinanciero)obj).CodEmpresa)));
        }

        /// <summary>
        /// Retorna el código HASH asociado a este objeto.
        /// </summary>
        public override int GetHashCode()
        {
            // Sum of the string hashes of both key parts; stays consistent with Equals because it
            // uses the same two fields. Throws if codEmpresa is null.
            return this.codProveedor.ToString().GetHashCode() +
                this.codEmpresa.GetHashCode();
        }


        #endregion

        /// <summary>
        /// Retorna un nuevo objeto ProveedorFinanciero desde el objeto actual
        /// </summary>
        public ProveedorFinanciero Clone()
        {
            return (ProveedorFinanciero)this.GetClone();
        }

        /// <summary>
        /// Copia los datos desde el objeto indicado a este objeto.
        /// </summary>
        /// <param name="objBO">Objeto con los datos a copiar.</param>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if objBO is another BusinessObject type.
            ProveedorFinanciero obj = (ProveedorFinanciero)objBO;

            // Goes through the setters, so each differing value marks Modified, and key
            // differences set IsKeyChanged. The description fields are not copied.
            this.CodProveedor = obj.CodProveedor;
            this.CodEmpresa = obj.CodEmpresa;
            this.FormaPago = obj.FormaPago;
            this.Domiciliacion = obj.Domiciliacion;
        }


        /// <summary>
        /// Valida el objeto.
        /// </summary>
        /// <returns>bool</returns>
        public override bool IsValid()
        {
            // Clears earlier external errors first so stale messages from a previous run do not
            // persist; this class adds no rules of its own.
            this.CleanExternalErrors();
            return base.IsValid();
        }

    } //End of Class
}

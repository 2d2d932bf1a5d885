/*
 * Holds one persisted record of eleven values (company, supplier, invoice number and date, a line
 * number, a due date, two amounts, a long type code and a payment date), six of which form its
 * key. Values enter through the constructors, the property setters or Copy. Setters report each
 * real change to the BusinessObject base through ChangePersistenceState, and the six key setters
 * also raise IsKeyChanged. Equals and GetHashCode read the same six key fields, so two instances
 * that differ only in non-key values count as equal. DataContract with IsReference makes the
 * serializer write a shared instance once and refer to it afterwards.
 */
using EvilAttributes;
using VelvoRia.Utils;
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.ImputacionCostos
{
    /// <summary>
    /// Cabecera de Vencimientos de Albaranes de Compra.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AlbaranDeCompraVenc : BusinessObject 
    {

        #region Atributos de Persistencia
        /// <summary>
        /// The six fields codEmpresa through nroLineaVenc make up the key compared in Equals and
        /// hashed in GetHashCode; changing any of them through its property also sets IsKeyChanged.
        /// </summary>
        private string codEmpresa;

        private string tipoDocumento;

        private int codProveedor;

        private string nroFactura;

        private DateTime fechaFactura;

        private int nroLineaVenc;

        private DateTime fechaVencimiento;

        /// <summary>
        /// The two amounts are independent decimals; no code here relates importeVenc to
        /// importeOrigenVenc.
        /// </summary>
        private decimal importeVenc;

        private decimal importeOrigenVenc;

        private long tipoDocCartera;

        private DateTime fechaPago;
        #endregion Atributos de Persistencia

		#region Constructores
        /// <summary>
        /// Constructor
        /// </summary>
        public AlbaranDeCompraVenc()
        {
            // Strings start empty rather than null, so Equals and GetHashCode can call methods on
            // them without a null check.
            this.codEmpresa = string.Empty;
            this.tipoDocumento = string.Empty;
            this.codProveedor = 0;
            this.nroFactura = string.Empty;
            // All three dates start at DateUtil.MinValue instead of default(DateTime).
            this.fechaFactura = DateUtil.MinValue;
            this.nroLineaVenc = 0;
            this.fechaVencimiento = DateUtil.MinValue;
            this.importeVenc = 0;
            this.importeOrigenVenc = 0;
            this.tipoDocCartera = 0;
            this.fechaPago = DateUtil.MinValue;
        }

        /// <summary>
        /// Constructor con parámetros
        /// </summary>
        public AlbaranDeCompraVenc(string codEmpresa, 
		                  string tipoDocumento, 
		                  int codProveedor, 
		                  string nroFactura, 
		                  DateTime fechaFactura, 
		                  int nroLineaVenc, 
		                  DateTime fechaVencimiento, 
		                  decimal importeVenc, 
		                  decimal importeOrigenVenc, 
		                  long tipoDocCartera, 
		                  DateTime fechaPago)
        {
            // Assigns fields directly, bypassing the setters, so building an object this way
            // neither calls ChangePersistenceState nor sets IsKeyChanged. Null strings passed here
            // are stored as given, and a null key string makes Equals or GetHashCode throw.
            this.codEmpresa = codEmpresa;
            this.tipoDocumento = tipoDocumento;
            this.codProveedor = codProveedor;
            this.nroFactura = nroFactura;
            this.fechaFactura = fechaFactura;
            this.nroLineaVenc = nroLineaVenc;
            this.fechaVencimiento = fechaVencimiento;
            this.importeVenc = importeVenc;
            this.importeOrigenVenc = importeOrigenVenc;
            this.tipoDocCartera = tipoDocCartera;
            this.fechaPago = fechaPago;
        }
		#endregion Constructores

        #region Propiedades de Persistencia

        #region Propiedad CodEmpresa

        /// <summary>
        /// The validation attributes only declare the rules and messages; nothing in this class
        /// checks them, and setters accept any value.
        /// </summary>
        [ValidateMaxLength(10, 
		             "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodEmpresa
        {
            get { return this.codEmpresa; }
            set 
            { 
                // Assigning the current value is a no-op, so re-setting an unchanged value does
                // not mark the object Modified. String comparison here is ordinal and
                // case-sensitive, so "a" to "A" counts as a change.
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    // Flagged before the state change, so the base class already sees the key
                    // change when ChangePersistenceState runs.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        #endregion Propiedad CodEmpresa

        #region Propiedad TipoDocumento

        /// <summary>
        /// Same pattern as CodEmpresa: a key property whose real changes set IsKeyChanged and mark
        /// the object Modified under the name "TipoDocumento".
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        [ValidateMaxLength(1, 
		             "El largo no puede superar 1 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string TipoDocumento
        {
            get { return this.tipoDocumento; }
            set 
            { 
                if (this.tipoDocumento != value)
                {
                    this.tipoDocumento = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento");
                }
            }
        }

        #endregion Propiedad TipoDocumento

        #region Propiedad CodProveedor

        /// <summary>
        /// A length rule declared on an int; the setter itself accepts any int value.
        /// </summary>
        [ValidateMaxLength(5, 
		             "El largo no puede superar 5 dígitos.")]
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public int CodProveedor
        {
            get { return this.codProveedor; }
            set 
            { 
                if (this.codProveedor != value)
                {
                    this.codProveedor = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        #endregion Propiedad CodProveedor

        #region Propiedad NroFactura

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember]
        [ValidateMaxLength(15, 
		             "El largo no puede superar 15 caracteres.")]
        public string NroFactura
        {
            get { return this.nroFactura; }
            set 
            { 
                if (this.nroFactura != value)
                {
                    this.nroFactura = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }

        #endregion Propiedad NroFactura

        #region Propiedad FechaFactura

        /// <summary>
        /// FechaFactura has no length rule but is part of the key, so a changed date alters
        /// identity and sets IsKeyChanged.
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public DateTime FechaFactura
        {
            get { return this.fechaFactura; }
            set 
            { 
                if (this.fechaFactura != value)
                {
                    this.fechaFactura = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFactura");
                }
            }
        }

        #endregion Propiedad FechaFactura

        #region Propiedad NroLineaVenc

        /// <summary>
        /// NroLineaVenc is the last key component; with the other five it tells apart several lines
        /// that share the same invoice.
        /// </summary>
        [ValidateMaxLength(5, 
		             "El largo no puede superar 5 dígitos.")]
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public int NroLineaVenc
        {
            get { return this.nroLineaVenc; }
            set 
            { 
                if (this.nroLineaVenc != value)
                {
                    this.nroLineaVenc = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroLineaVenc");
                }
            }
        }

        #endregion Propiedad NroLineaVenc

        #region Propiedad FechaVencimiento

        /// <summary>
        /// From here on the properties are not part of the key: changes mark the object Modified
        /// but leave IsKeyChanged untouched, and Equals ignores them.
        /// </summary>
        [DataMember]
        public DateTime FechaVencimiento
        {
            get { return this.fechaVencimiento; }
            set 
            { 
                if (this.fechaVencimiento != value)
                {
                    this.fechaVencimiento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"FechaVencimiento");
                }
            }
        }

        #endregion Propiedad FechaVencimiento

        #region Propiedad ImporteVenc

        /// <summary>
        /// Declares a limit of 17 digits for the amount; decimal itself holds up to 28 or 29
        /// significant digits.
        /// </summary>
        [ValidateMaxLength(17, 
		             "El largo no puede superar 17 dígitos.")]
        [DataMember]
        public decimal ImporteVenc
        {
            get { return this.importeVenc; }
            set 
            { 
                if (this.importeVenc != value)
                {
                    this.importeVenc = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"ImporteVenc");
                }
            }
        }

        #endregion Propiedad ImporteVenc

        #region Propiedad ImporteOrigenVenc

        [DataMember]
        [ValidateMaxLength(17, 
		             "El largo no puede superar 17 dígitos.")]
        public decimal ImporteOrigenVenc
        {
            get { return this.importeOrigenVenc; }
            set 
            { 
                if (this.importeOrigenVenc != value)
                {
                    this.importeOrigenVenc = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"ImporteOrigenVenc");
                }
            }
        }

        #endregion Propiedad ImporteOrigenVenc

        #region Propiedad TipoDocCartera

        /// <summary>
        /// Stored as long, unlike the int key codes; the declared limit is 10 digits.
        /// </summary>
        [ValidateMaxLength(10, 
		             "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public long TipoDocCartera
        {
            get { return this.tipoDocCartera; }
            set 
            { 
                if (this.tipoDocCartera != value)
                {
                    this.tipoDocCartera = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"TipoDocCartera");
                }
            }
        }

        #endregion Propiedad TipoDocCartera

        #region Propiedad FechaPago

        [DataMember]
        public DateTime FechaPago
        {
            get { return this.fechaPago; }
            set 
            { 
                if (this.fechaPago != value)
                {
                    this.fechaPago = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"FechaPago");
                }
            }
        }

        #endregion Propiedad FechaPago

        #endregion Propiedades de Persistencia

        #region Redefinición de Métodos

        /// <summary>
        /// Redefinición del método Equals
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Also returns false for null, because the is test fails on null.
            if (!(obj is AlbaranDeCompraVenc)) return false;

            // Compares this instance's fields with the other object's properties, only over the
            // six key values; for example two objects with the same key but ImporteVenc 100 and
            // 250 are equal.
            return (
                (this.codEmpresa.Equals(((AlbaranDeCompraVenc)obj).CodEmpresa)) && 
                (this.tipoDocumento.Equals(((AlbaranDeCompraVenc)obj).TipoDocumento)) && 
                (this.codProveedor.Equals(((AlbaranDeCompraVenc)obj).CodProveedor)) && 
                (this.nroFactura.Equals(((AlbaranDeCompraVenc)obj).NroFactura)) && 
                (this.fechaFactura.Equals(((AlbaranDeCompraVenc)obj).FechaFactura)) && 
                (this.nroLineaVenc.Equals(((AlbaranDeCompraVenc)obj).NroLineaVenc))
            );
        }

        /// <summary>
        /// Redefinición del método GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
			// Sums the hash codes of the same six key values that Equals compares, so equal
			// objects give equal hashes. The int and date values are hashed through ToString, for
			// example codProveedor 42 contributes "42".GetHashCode(). Two dates that compare equal
			// print the same text, so the rule still holds. The sum can exceed int range and, in
			// C#'s default unchecked context, wraps instead of throwing. Changing a key property
			// after the object is placed in a hashed collection moves its hash.
			return (
                 this.codEmpresa.GetHashCode() + 
                 this.tipoDocumento.GetHashCode() + 
                 this.codProveedor.ToString().GetHashCode() + 
                 this.nroFactura.GetHashCode() + 
                 this.fechaFactura.ToString().GetHashCode() + 
                 this.nroLineaVenc.ToString().GetHashCode()
            );
        }

        #endregion Redefinición de Métodos

        #region Redefinición de Métodos de BusinessObject

        /// <summary>
        /// Retorna una copia del objeto invocante.
        /// </summary>
        public AlbaranDeCompraVenc Clone()
        {
            // GetClone comes from the base class; the cast expects it to return an object of this
            // same runtime type.
            return (AlbaranDeCompraVenc)this.GetClone();
        }

        /// <summary>
        /// Copia los valores de las propiedades de persistencia del parámetro 
        /// en el objeto invocante.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The direct cast throws InvalidCastException if objBO is another BusinessObject type,
            // and a null objBO fails on the first property read.
            AlbaranDeCompraVenc objAlbaranDeCompraVenc = (AlbaranDeCompraVenc)objBO;
            // Copies through the setters, not the fields, so each value that differs marks this
            // object Modified and any differing key value sets IsKeyChanged; copying from an
            // identical object changes no state.
            this.CodEmpresa = objAlbaranDeCompraVenc.CodEmpresa;
            this.TipoDocumento = objAlbaranDeCompraVenc.TipoDocumento;
            this.CodProveedor = objAlbaranDeCompraVenc.CodProveedor;
            this.NroFactura = objAlbaranDeCompraVenc.NroFactura;
            this.FechaFactura = objAlbaranDeCompraVenc.FechaFactura;
            this.NroLineaVenc = objAlbaranDeCompraVenc.NroLineaVenc;
            // The non-key values are copied last; they go through setters too and can mark the
            // object Modified, but never set IsKeyChanged.
            this.FechaVencimiento = objAlbaranDeCompraVenc.FechaVencimiento;
            this.ImporteVenc = objAlbaranDeCompraVenc.ImporteVenc;
            this.ImporteOrigenVenc = objAlbaranDeCompraVenc.ImporteOrigenVenc;
            this.TipoDocCartera = objAlbaranDeCompraVenc.TipoDocCartera;
            this.FechaPago = objAlbaranDeCompraVenc.FechaPago;
        }

		#endregion Redefinición de Métodos de BusinessObject
    }
}

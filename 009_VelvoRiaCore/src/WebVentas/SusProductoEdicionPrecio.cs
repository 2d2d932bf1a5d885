/*
 * Holds one price row for a product edition, identified by product code, edition code, period
 * code, currency and start date, plus an end date and two decimal amounts. Values enter either
 * through the full constructor, which writes the fields directly, or through the property setters,
 * which ignore equal values and otherwise call ChangePersistenceState with the property name. The
 * setters of the five identity properties also raise IsKeyChanged. Equals and GetHashCode look
 * only at those five values, and Copy pulls every value from another instance through the setters
 * so the same change tracking runs.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// Metadata information for SusProductoEdicionPrecio BO
    /// </summary>
    [DataContract(IsReference = true)]
    public class SusProductoEdicionPrecio : BusinessObject
    {
        /// <summary>
        /// Tipo de PERIODO "M" = Mensual
        /// </summary>
        public const string PERIODO_MENSUAL = "M";

        /// <summary>
        /// Tipo de PERIODO "Mensual" 
        /// </summary>
        public const string PERIODO_MENSUAL_DESC = "Mensual";

        /// <summary>
        /// Tipo de PERIODO "A" = Anual
        /// </summary>
        public const string PERIODO_ANUAL = "A";

        /// <summary>
        /// Tipo de PERIODO "Anual" 
        /// </summary>
        public const string PERIODO_ANUAL_DESC = "Anual";

        /// <summary>
        /// The first five fields are the identity used by Equals, GetHashCode and the IsKeyChanged
        /// flag; the PERIODO_ constants above pair each one-letter period code ("M", "A") with its
        /// description.
        /// </summary>
        string productoCodigo;
        string edicionCodigo;
        string precioPeriodo;
        string precioMoneda;
        DateTime precioFechaDesde;
        /// <summary>
        /// The end date and the two amounts are plain attributes: changing them never raises
        /// IsKeyChanged, and Equals ignores them.
        /// </summary>
        DateTime precioFechaHasta;
        decimal precio;
        decimal precio2;

        /// <summary>
        /// Constructor for SusProductoEdicionPrecio
        /// </summary>
        public SusProductoEdicionPrecio()
        {
            // Strings start empty rather than null, so Equals and GetHashCode can call methods on
            // every key field of a default-built instance; dates start at DateUtil.MinValue and
            // amounts at zero.
            productoCodigo = String.Empty;
            edicionCodigo = String.Empty;
            precioPeriodo = String.Empty;
            precioMoneda = String.Empty;
            precioFechaDesde = DateUtil.MinValue;
            precioFechaHasta = DateUtil.MinValue;
            precio = 0;
            precio2 = 0;
        }

        /// <summary>
        /// Modifying Constructor for SusProductoEdicionPrecio
        /// </summary>
		public SusProductoEdicionPrecio(string productoCodigo, string edicionCodigo, string precioPeriodo, string precioMoneda, DateTime precioFechaDesde, DateTime precioFechaHasta, decimal precio, decimal precio2)
        {
            // Assigns the fields directly, bypassing the setters, so building an instance this way
            // neither calls ChangePersistenceState nor raises IsKeyChanged; arguments are stored
            // exactly as passed, null included.
            this.productoCodigo = productoCodigo;
            this.edicionCodigo = edicionCodigo;
            this.precioPeriodo = precioPeriodo;
            this.precioMoneda = precioMoneda;
            this.precioFechaDesde = precioFechaDesde;
            this.precioFechaHasta = precioFechaHasta;
            this.precio = precio;
            this.precio2 = precio2;
        }

        /// <summary>
        /// Código Producto
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string ProductoCodigo { 
             get { 
               return this.productoCodigo; 
             }
          
             set { 
                 // String != compares by value, so assigning "PR001" over "PR001" leaves the state
                 // untouched; only a real change marks the property Modified and flags the key.
                 if (this.productoCodigo != value) {
                     this.productoCodigo = value;
                     // Raised because the product code is part of the identity that Equals and
                     // GetHashCode use.
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "ProductoCodigo");
                 }
             }
         }
        
        /// <summary>
        /// Código Edición
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string EdicionCodigo { 
             get { 
               return this.edicionCodigo; 
             }
          
             set { 
                 if (this.edicionCodigo != value) {
                     this.edicionCodigo = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionCodigo");
                 }
             }
         }
         
        
        /// <summary>
        /// Código Período (M = Mensual, A = Anual).
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string PrecioPeriodo { 
             get { 
               return this.precioPeriodo; 
             }
          
             set { 
                 if (this.precioPeriodo != value) {
                     this.precioPeriodo = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioPeriodo");
                 }
             }
         }
        
        /// <summary>
        /// Código de moneda (ISO) USD, EUR, GBP.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string PrecioMoneda { 
             get { 
               return this.precioMoneda; 
             }
          
             set { 
                 if (this.precioMoneda != value) {
                     this.precioMoneda = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioMoneda");
                 }
             }
         }
        
        /// <summary>
        /// Inicio de la vigencia de este precio.
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public DateTime PrecioFechaDesde { 
             get { 
               return this.precioFechaDesde; 
             }
          
             set { 
                 if (this.precioFechaDesde != value) {
                     this.precioFechaDesde = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioFechaDesde");
                 }
             }
         }
         
        
        /// <summary>
        /// Fin de la vigencia de este precio.
        /// </summary>
        [DataMember]
        public DateTime PrecioFechaHasta { 
             get { 
               return this.precioFechaHasta; 
             }
          
             set { 
                 // Unlike the five identity setters, this one does not raise IsKeyChanged, because
                 // the end date is not part of the key.
                 if (this.precioFechaHasta != value) {
                     this.precioFechaHasta = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioFechaHasta");
                 }
             }
         }
        
        /// <summary>
        /// Valor del precio en esa moneda. En decimales.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal Precio { 
             get { 
               return this.precio; 
             }
          
             set { 
                 // Decimal != compares numeric value and ignores scale, so assigning 10.00 over
                 // 10.0 records no change.
                 if (this.precio != value) {
                     this.precio = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
                 }
             }
         }
        
        
        /// <summary>
        /// Precio2
        /// </summary>
        [DataMember]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal Precio2 { 
             get { 
               return this.precio2; 
             }
          
             set { 
                 if (this.precio2 != value) {
                     this.precio2 = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Precio2");
                 }
             }
         }

        /// <summary>
        /// Compare two SusProductoEdicionPrecio
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The `is` test admits this type and any subclass; each key string is compared with
            // String.Equals, which is ordinal and case-sensitive, so "usd" and "USD" differ, and
            // the start dates must match to the tick.
            return (obj is SusProductoEdicionPrecio &&
                    (this.productoCodigo.Equals(((SusProductoEdicionPrecio)obj).ProductoCodigo)&&
                     this.edicionCodigo.Equals(((SusProductoEdicionPrecio)obj).EdicionCodigo)&&
                     this.precioPeriodo.Equals(((SusProductoEdicionPrecio)obj).PrecioPeriodo)&&
                     this.precioMoneda.Equals(((SusProductoEdicionPrecio)obj).PrecioMoneda)&&
                     this.precioFechaDesde.Equals(((SusProductoEdicionPrecio)obj).PrecioFechaDesde)
                     ));
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Sums the key parts' hash codes, and the sum wraps on overflow in an unchecked
            // context; the start date enters through its ToString text. Equal keys give equal
            // sums, but different keys can also collide, e.g. swapping the product and edition
            // codes gives the same total.
            var hash = this.productoCodigo.GetHashCode()+
                       this.edicionCodigo.GetHashCode()+
                       this.precioPeriodo.GetHashCode()+
                       this.precioMoneda.GetHashCode()+
                       this.precioFechaDesde.ToString().GetHashCode();
            return hash; 
        }

        /// <summary>
        /// Copies all property values of objBO into this instance.
        /// </summary>
        /// <param name="objBO">BO to copy</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is a different BusinessObject type.
            SusProductoEdicionPrecio objSusProductoEdicionPrecio = (SusProductoEdicionPrecio)objBO;
			// Writing through the properties rather than the fields means each differing value is
			// reported to ChangePersistenceState and each changed key part raises IsKeyChanged;
			// identical values are skipped.
			this.ProductoCodigo = objSusProductoEdicionPrecio.ProductoCodigo;
			this.EdicionCodigo = objSusProductoEdicionPrecio.EdicionCodigo;
			this.PrecioPeriodo = objSusProductoEdicionPrecio.PrecioPeriodo;
			this.PrecioMoneda = objSusProductoEdicionPrecio.PrecioMoneda;
			this.PrecioFechaDesde = objSusProductoEdicionPrecio.PrecioFechaDesde;
			this.PrecioFechaHasta = objSusProductoEdicionPrecio.PrecioFechaHasta;
			this.Precio = objSusProductoEdicionPrecio.Precio;
			this.Precio2 = objSusProductoEdicionPrecio.Precio2;
        }
    }
}

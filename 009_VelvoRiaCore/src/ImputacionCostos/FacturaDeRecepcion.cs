/*
 * Holds one received-goods invoice header as a serializable business object: a flat set of fields,
 * each exposed through a property whose setter acts only when the value differs and then reports
 * the property name through ChangePersistenceState. Five properties (CodEmpresa, TipoDocumento,
 * CodProveedor, NroFactura and Fecha) also raise IsKeyChanged, and these same five are the only
 * fields that Equals and GetHashCode read, so together they form the invoice's identity. Instances
 * start empty through the parameterless constructor, or fully filled through the long constructor,
 * which writes the fields directly. Copy brings every property value over from another instance
 * through the setters, so only the fields that actually differ get marked.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using VelvoRia.Utils;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos
{
	/// <summary>
	///  Encapsula el objeto de negocios FacturaDeRecepcion
	/// </summary>    
	[DataContract (IsReference=true)]
	public class FacturaDeRecepcion: BusinessObject
	{	
		/// <summary>
		/// These one-character codes fit the one-character limits declared on TipoFactura and
		/// TipoDocumento. The class itself never reads them, so assigning them is left to callers.
		/// </summary>
		public const string TIPO_FACT_RECEPCION = "R";
		public const string TIPO_FACT_RECEPCION_DESC = "Factura de Recepción de Materiales";
		public const string TIPO_DOC_FACTURA = "F";
				
		/// <summary>
		/// Sets every string to empty, every number to zero and every date to
		/// DateUtil.NullValueGenexus. It writes the fields directly, so no setter runs and no
		/// change is reported. Empty rather than null strings matter, because Equals and
		/// GetHashCode call methods on the key strings and would throw on null.
		/// </summary>
		public FacturaDeRecepcion ()
		{				
			this.codEmpresa = string.Empty;
			this.tipoDocumento = string.Empty;
			this.codProveedor = 0;
			this.nroFactura = string.Empty;
			// DateTime cannot be null, so each date field here starts at DateUtil.NullValueGenexus
			// rather than at default(DateTime).
			this.fecha = DateUtil.NullValueGenexus;
			this.tipoFactura = string.Empty;
			this.nif = string.Empty;
			this.tipoTercero = string.Empty;
			this.direccion = string.Empty;
			this.codPostal = 0;
			this.tipoIva = string.Empty;
			this.importeLegal = 0;
			this.codFormaPago = string.Empty;
			this.nroDocumento = string.Empty;
			this.fechaContabilizacion = DateUtil.NullValueGenexus;
			this.pjeRetencionTotal = 0;
			this.codRetencionTotal = string.Empty;
			this.formaPagoRetencion = string.Empty;
			this.ultimoRecibo = 0;
			this.ultimaLinea = 0;
			this.totalIva = 0;
			this.costo = string.Empty;
			this.codProvinciaRetencion = 0;
			this.pjeRetencion = 0;
			this.codRetencion = string.Empty;
			this.codRetencionPromocion = string.Empty;
			this.pjeRetencionPromocion = 0;
			this.descuadre = 0;
			this.relacionAlbaranConFactura = 0;
			this.delegacion = 0;
			this.serieDocRetencion = string.Empty;
			this.nroDocRetencion = 0;
			this.codMoneda = string.Empty;
			this.tipoCambio = 0;
			this.fechaTipoCambio = DateUtil.NullValueGenexus;
			this.importeOrigen = 0;
		}
		
		/// <summary>
		/// The parameters follow the same order as the fields and as Copy. Values are stored
		/// exactly as given: setters are bypassed, so nothing is marked Modified, IsKeyChanged is
		/// not touched, and neither null strings nor over-limit values are rejected here.
		/// </summary>
		public FacturaDeRecepcion (string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha, string tipoFactura, string nif, string tipoTercero, string direccion, long codPostal, string tipoIva, decimal importeLegal, string codFormaPago, string nroDocumento, DateTime fechaContabilizacion, decimal pjeRetencionTotal, string codRetencionTotal, string formaPagoRetencion, int ultimoRecibo, int ultimaLinea, decimal totalIva, string costo, long codProvinciaRetencion, decimal pjeRetencion, string codRetencion, string codRetencionPromocion, decimal pjeRetencionPromocion, decimal descuadre, long relacionAlbaranConFactura, int delegacion, string serieDocRetencion, long nroDocRetencion, string codMoneda, decimal tipoCambio, DateTime fechaTipoCambio, decimal importeOrigen)
		{
			this.codEmpresa = codEmpresa;
			this.tipoDocumento = tipoDocumento;
			this.codProveedor = codProveedor;
			this.nroFactura = nroFactura;
			this.fecha = fecha;
			this.tipoFactura = tipoFactura;
			this.nif = nif;
			this.tipoTercero = tipoTercero;
			this.direccion = direccion;
			this.codPostal = codPostal;
			this.tipoIva = tipoIva;
			this.importeLegal = importeLegal;
			this.codFormaPago = codFormaPago;
			this.nroDocumento = nroDocumento;
			this.fechaContabilizacion = fechaContabilizacion;
			this.pjeRetencionTotal = pjeRetencionTotal;
			this.codRetencionTotal = codRetencionTotal;
			this.formaPagoRetencion = formaPagoRetencion;
			this.ultimoRecibo = ultimoRecibo;
			this.ultimaLinea = ultimaLinea;
			this.totalIva = totalIva;
			this.costo = costo;
			this.codProvinciaRetencion = codProvinciaRetencion;
			this.pjeRetencion = pjeRetencion;
			this.codRetencion = codRetencion;
			this.codRetencionPromocion = codRetencionPromocion;
			this.pjeRetencionPromocion = pjeRetencionPromocion;
			this.descuadre = descuadre;
			this.relacionAlbaranConFactura = relacionAlbaranConFactura;
			this.delegacion = delegacion;
			this.serieDocRetencion = serieDocRetencion;
			this.nroDocRetencion = nroDocRetencion;
			this.codMoneda = codMoneda;
			this.tipoCambio = tipoCambio;
			this.fechaTipoCambio = fechaTipoCambio;
			this.importeOrigen = importeOrigen;
		}

#region Atributos
		/// <summary>
		/// This is the first of the five key fields. Its setter raises IsKeyChanged, and its value
		/// takes part in Equals and GetHashCode.
		/// </summary>
		private string codEmpresa;
		/// <summary>
		/// These validation attributes only declare limits; nothing in this class evaluates them.
		/// The setter below therefore accepts any value, including null or a string longer than ten
		/// characters.
		/// </summary>
		[DataMember]
		[ValidateRequired("Campo obligatorio.")] 
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string CodEmpresa
		{
			get
			{
				return this.codEmpresa; 
			}
			set
			{
				// The guard turns reassigning the current value into a no-op, so no change is
				// reported. String != compares contents ordinally, so writing "A" over an existing
				// "A" leaves the state alone.
				if (this.codEmpresa != value) 
				{
					this.codEmpresa = value;
					// IsKeyChanged is set before ChangePersistenceState runs, so anything reacting
					// to the state change already sees the key flag.
					this.IsKeyChanged = true;
					// The property name is passed as a string literal. Renaming the property
					// without also changing this literal makes the reported name stale.
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
				}
			}
		}

		private string tipoDocumento;
		[DataMember]
		[ValidateRequired("Campo obligatorio.")] 
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string TipoDocumento
		{
			get
			{
				return this.tipoDocumento; 
			}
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

		/// <summary>
		/// The five-digit limit is declared on an int, so what it means depends on whoever
		/// evaluates the attribute. The setter itself accepts any int.
		/// </summary>
		private int codProveedor;
		[DataMember]
		[ValidateRequired("Campo obligatorio.")] 
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public int CodProveedor
		{
			get
			{
				return this.codProveedor; 
			}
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

		private string nroFactura;
		[DataMember]
		[ValidateRequired("Campo obligatorio.")] 
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string NroFactura
		{
			get
			{
				return this.nroFactura; 
			}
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

		/// <summary>
		/// Fecha is part of the key, so changing the invoice date changes the identity. DateTime
		/// equality compares ticks, so two dates that differ only in time of day are different
		/// keys.
		/// </summary>
		private DateTime fecha;
		[DataMember]
		[ValidateRequired("Campo obligatorio.")] 
		public DateTime Fecha
		{
			get
			{
				return this.fecha; 
			}
			set
			{
				if (this.fecha != value) 
				{
					this.fecha = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
				}
			}
		}

		/// <summary>
		/// From here on the fields are not key fields. Their setters mark the object Modified but
		/// leave IsKeyChanged alone.
		/// </summary>
		private string tipoFactura;
		[DataMember]
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string TipoFactura
		{
			get
			{
				return this.tipoFactura; 
			}
			set
			{
				if (this.tipoFactura != value) 
				{
					this.tipoFactura = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
				}
			}
		}

		private string nif;
		[DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Nif
		{
			get
			{
				return this.nif; 
			}
			set
			{
				if (this.nif != value) 
				{
					this.nif = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nif");
				}
			}
		}

		private string tipoTercero;
		[DataMember]
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		public string TipoTercero
		{
			get
			{
				return this.tipoTercero; 
			}
			set
			{
				if (this.tipoTercero != value) 
				{
					this.tipoTercero = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoTercero");
				}
			}
		}

		private string direccion;
		[DataMember]
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string Direccion
		{
			get
			{
				return this.direccion; 
			}
			set
			{
				if (this.direccion != value) 
				{
					this.direccion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
				}
			}
		}

		/// <summary>
		/// The postal code is stored as a long, so leading zeros are lost: 08001 is kept as 8001
		/// and must be padded again wherever it is printed.
		/// </summary>
		private long codPostal;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long CodPostal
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
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
				}
			}
		}

		private string tipoIva;
		[DataMember]
		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string TipoIva
		{
			get
			{
				return this.tipoIva; 
			}
			set
			{
				if (this.tipoIva != value) 
				{
					this.tipoIva = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIva");
				}
			}
		}

		/// <summary>
		/// The amount has a declared limit of 17 digits, which is narrower than what decimal can
		/// hold (28 to 29 significant digits). Exceeding the limit is not blocked by the setter.
		/// </summary>
		private decimal importeLegal;
		[DataMember]
		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal ImporteLegal
		{
			get
			{
				return this.importeLegal; 
			}
			set
			{
				if (this.importeLegal != value) 
				{
					this.importeLegal = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteLegal");
				}
			}
		}

		private string codFormaPago;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodFormaPago
		{
			get
			{
				return this.codFormaPago; 
			}
			set
			{
				if (this.codFormaPago != value) 
				{
					this.codFormaPago = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodFormaPago");
				}
			}
		}

		private string nroDocumento;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string NroDocumento
		{
			get
			{
				return this.nroDocumento; 
			}
			set
			{
				if (this.nroDocumento != value) 
				{
					this.nroDocumento = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroDocumento");
				}
			}
		}

		/// <summary>
		/// Unlike Fecha, this date carries no validation attribute and is not part of the key.
		/// Changing it only marks the object Modified.
		/// </summary>
		private DateTime fechaContabilizacion;
		[DataMember]
		public DateTime FechaContabilizacion
		{
			get
			{
				return this.fechaContabilizacion; 
			}
			set
			{
				if (this.fechaContabilizacion != value) 
				{
					this.fechaContabilizacion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaContabilizacion");
				}
			}
		}

		private decimal pjeRetencionTotal;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public decimal PjeRetencionTotal
		{
			get
			{
				return this.pjeRetencionTotal; 
			}
			set
			{
				if (this.pjeRetencionTotal != value) 
				{
					this.pjeRetencionTotal = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "PjeRetencionTotal");
				}
			}
		}

		private string codRetencionTotal;
		[DataMember]
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string CodRetencionTotal
		{
			get
			{
				return this.codRetencionTotal; 
			}
			set
			{
				if (this.codRetencionTotal != value) 
				{
					this.codRetencionTotal = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencionTotal");
				}
			}
		}

		private string formaPagoRetencion;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string FormaPagoRetencion
		{
			get
			{
				return this.formaPagoRetencion; 
			}
			set
			{
				if (this.formaPagoRetencion != value) 
				{
					this.formaPagoRetencion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPagoRetencion");
				}
			}
		}

		private int ultimoRecibo;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public int UltimoRecibo
		{
			get
			{
				return this.ultimoRecibo; 
			}
			set
			{
				if (this.ultimoRecibo != value) 
				{
					this.ultimoRecibo = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimoRecibo");
				}
			}
		}

		private int ultimaLinea;
		[DataMember]
		[ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int UltimaLinea
		{
			get
			{
				return this.ultimaLinea; 
			}
			set
			{
				if (this.ultimaLinea != value) 
				{
					this.ultimaLinea = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLinea");
				}
			}
		}

		private decimal totalIva;
		[DataMember]
		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal TotalIva
		{
			get
			{
				return this.totalIva; 
			}
			set
			{
				if (this.totalIva != value) 
				{
					this.totalIva = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalIva");
				}
			}
		}

		private string costo;
		[DataMember]
		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string Costo
		{
			get
			{
				return this.costo; 
			}
			set
			{
				if (this.costo != value) 
				{
					this.costo = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Costo");
				}
			}
		}

		private long codProvinciaRetencion;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long CodProvinciaRetencion
		{
			get
			{
				return this.codProvinciaRetencion; 
			}
			set
			{
				if (this.codProvinciaRetencion != value) 
				{
					this.codProvinciaRetencion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProvinciaRetencion");
				}
			}
		}

		private decimal pjeRetencion;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public decimal PjeRetencion
		{
			get
			{
				return this.pjeRetencion; 
			}
			set
			{
				if (this.pjeRetencion != value) 
				{
					this.pjeRetencion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "PjeRetencion");
				}
			}
		}

		private string codRetencion;
		[DataMember]
		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string CodRetencion
		{
			get
			{
				return this.codRetencion; 
			}
			set
			{
				if (this.codRetencion != value) 
				{
					this.codRetencion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencion");
				}
			}
		}

		private string codRetencionPromocion;
		[DataMember]
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string CodRetencionPromocion
		{
			get
			{
				return this.codRetencionPromocion; 
			}
			set
			{
				if (this.codRetencionPromocion != value) 
				{
					this.codRetencionPromocion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencionPromocion");
				}
			}
		}

		private decimal pjeRetencionPromocion;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public decimal PjeRetencionPromocion
		{
			get
			{
				return this.pjeRetencionPromocion; 
			}
			set
			{
				if (this.pjeRetencionPromocion != value) 
				{
					this.pjeRetencionPromocion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "PjeRetencionPromocion");
				}
			}
		}

		private decimal descuadre;
		[DataMember]
		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal Descuadre
		{
			get
			{
				return this.descuadre; 
			}
			set
			{
				if (this.descuadre != value) 
				{
					this.descuadre = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descuadre");
				}
			}
		}

		/// <summary>
		/// The value is held as a long with an 18-digit limit. A long reaches
		/// 9,223,372,036,854,775,807, which is 19 digits, so every 18-digit value fits.
		/// </summary>
		private long relacionAlbaranConFactura;
		[DataMember]
		[ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		public long RelacionAlbaranConFactura
		{
			get
			{
				return this.relacionAlbaranConFactura; 
			}
			set
			{
				if (this.relacionAlbaranConFactura != value) 
				{
					this.relacionAlbaranConFactura = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "RelacionAlbaranConFactura");
				}
			}
		}

		private int delegacion;
		[DataMember]
		[ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int Delegacion
		{
			get
			{
				return this.delegacion; 
			}
			set
			{
				if (this.delegacion != value) 
				{
					this.delegacion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Delegacion");
				}
			}
		}

		private string serieDocRetencion;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SerieDocRetencion
		{
			get
			{
				return this.serieDocRetencion; 
			}
			set
			{
				if (this.serieDocRetencion != value) 
				{
					this.serieDocRetencion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieDocRetencion");
				}
			}
		}

		/// <summary>
		/// A 15-digit limit on a long leaves ample headroom: the largest 15-digit number,
		/// 999,999,999,999,999, is far below long.MaxValue.
		/// </summary>
		private long nroDocRetencion;
		[DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
		public long NroDocRetencion
		{
			get
			{
				return this.nroDocRetencion; 
			}
			set
			{
				if (this.nroDocRetencion != value) 
				{
					this.nroDocRetencion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroDocRetencion");
				}
			}
		}

		private string codMoneda;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodMoneda
		{
			get
			{
				return this.codMoneda; 
			}
			set
			{
				if (this.codMoneda != value) 
				{
					this.codMoneda = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodMoneda");
				}
			}
		}

		private decimal tipoCambio;
		[DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
		public decimal TipoCambio
		{
			get
			{
				return this.tipoCambio; 
			}
			set
			{
				if (this.tipoCambio != value) 
				{
					this.tipoCambio = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCambio");
				}
			}
		}

		private DateTime fechaTipoCambio;
		[DataMember]
		public DateTime FechaTipoCambio
		{
			get
			{
				return this.fechaTipoCambio; 
			}
			set
			{
				if (this.fechaTipoCambio != value) 
				{
					this.fechaTipoCambio = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaTipoCambio");
				}
			}
		}

		private decimal importeOrigen;
		[DataMember]
		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal ImporteOrigen
		{
			get
			{
				return this.importeOrigen; 
			}
			set
			{
				if (this.importeOrigen != value) 
				{
					this.importeOrigen = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteOrigen");
				}
			}
		}

		/// <summary>
		/// This field is not marked DataMember, so the data contract serializer leaves it out.
		/// Neither constructor assigns it and Copy does not carry it, so it is null on a new
		/// instance.
		/// </summary>
		private BusinessContainer<FacturaDeRecepcionLin> lineas;
        /// <summary>
        /// Gives the read-only text form of Fecha. A date earlier than DateUtil.MinValue yields an
        /// empty string; any other date goes through ToShortDateString, which follows the current
        /// thread culture, so the order of day and month depends on that culture. It has no
        /// DataMember, so it is not serialized.
        /// </summary>
        public string FechaFacturaToString
        {
            get
            {
                if (this.fecha < DateUtil.MinValue)
                {
                    return string.Empty;
                }
                return this.fecha.ToShortDateString();
            }
        }

		/// <summary>
		/// Like lineas, this field is outside the data contract, set by neither constructor and not
		/// copied by Copy, so a new instance holds null here.
		/// </summary>
		private BusinessContainer<FacturaDeRecepcionVenc> vencimientos;

#endregion

		/// <summary>
		/// Identity rests on the five key fields only, so two invoices whose other fields all
		/// differ still compare equal. A null argument, or one of another type, gives false, while
		/// subclass instances pass the is check. Equals is called on this object's strings, so a
		/// null key string on this side throws; a null on the other side just yields false.
		/// </summary>
		public override bool Equals (object obj)
		{
			if (!(obj is FacturaDeRecepcion))
			{
				return false;
			}
			else
			{
				return ((this.codEmpresa.Equals(((FacturaDeRecepcion)obj).CodEmpresa)) && (this.tipoDocumento.Equals(((FacturaDeRecepcion)obj).TipoDocumento)) && (this.codProveedor.Equals(((FacturaDeRecepcion)obj).CodProveedor)) && (this.nroFactura.Equals(((FacturaDeRecepcion)obj).NroFactura)) && (this.fecha.Equals(((FacturaDeRecepcion)obj).Fecha)));
			}
		}

		/// <summary>
		/// Sums the hashes of the same five fields that Equals compares, so equal objects hash
		/// alike. CodProveedor and Fecha are hashed through ToString. Fecha's text drops fractions
		/// of a second, so dates that differ only below one second still compare unequal but share
		/// a hash. In the default unchecked context the sum wraps on overflow. The key properties
		/// are settable, so changing one after the object is placed in a hash set or dictionary
		/// leaves it stored under its old hash.
		/// </summary>
		public override int GetHashCode ()
		{
			return (this.codEmpresa.GetHashCode() + this.tipoDocumento.GetHashCode() + this.codProveedor.ToString().GetHashCode() + this.nroFactura.GetHashCode() + this.fecha.ToString().GetHashCode());
		}

		/// <summary>
		/// This is a typed wrapper over the base GetClone, and the cast assumes GetClone returns
		/// this same type.
		/// </summary>
		public FacturaDeRecepcion Clone ()
		{
			return (FacturaDeRecepcion)this.GetClone();
		}

		/// <summary>
		/// Moves each property value of objBO into this object through the public setters. As a
		/// result, only values that differ are marked Modified, and a differing key field raises
		/// IsKeyChanged; copying from an object with identical values reports nothing. The lineas
		/// and vencimientos containers are not copied. An argument of another type throws
		/// InvalidCastException at the cast, while null passes the cast and throws on the first
		/// property read.
		/// </summary>
		public override void Copy (BusinessObject objBO)
		{
			FacturaDeRecepcion objFacturaDeRecepcion = (FacturaDeRecepcion)objBO;
			// The key fields are copied first, so IsKeyChanged is already raised before any
			// non-key property reports its change.
			CodEmpresa = objFacturaDeRecepcion.CodEmpresa;
			TipoDocumento = objFacturaDeRecepcion.TipoDocumento;
			CodProveedor = objFacturaDeRecepcion.CodProveedor;
			NroFactura = objFacturaDeRecepcion.NroFactura;
			Fecha = objFacturaDeRecepcion.Fecha;
			TipoFactura = objFacturaDeRecepcion.TipoFactura;
			Nif = objFacturaDeRecepcion.Nif;
			TipoTercero = objFacturaDeRecepcion.TipoTercero;
			Direccion = objFacturaDeRecepcion.Direccion;
			CodPostal = objFacturaDeRecepcion.CodPostal;
			TipoIva = objFacturaDeRecepcion.TipoIva;
			ImporteLegal = objFacturaDeRecepcion.ImporteLegal;
			CodFormaPago = objFacturaDeRecepcion.CodFormaPago;
			NroDocumento = objFacturaDeRecepcion.NroDocumento;
			FechaContabilizacion = objFacturaDeRecepcion.FechaContabilizacion;
			PjeRetencionTotal = objFacturaDeRecepcion.PjeRetencionTotal;
			CodRetencionTotal = objFacturaDeRecepcion.CodRetencionTotal;
			FormaPagoRetencion = objFacturaDeRecepcion.FormaPagoRetencion;
			UltimoRecibo = objFacturaDeRecepcion.UltimoRecibo;
			UltimaLinea = objFacturaDeRecepcion.UltimaLinea;
			TotalIva = objFacturaDeRecepcion.TotalIva;
			Costo = objFacturaDeRecepcion.Costo;
			CodProvinciaRetencion = objFacturaDeRecepcion.CodProvinciaRetencion;
			PjeRetencion = objFacturaDeRecepcion.PjeRetencion;
			CodRetencion = objFacturaDeRecepcion.CodRetencion;
			CodRetencionPromocion = objFacturaDeRecepcion.CodRetencionPromocion;
			PjeRetencionPromocion = objFacturaDeRecepcion.PjeRetencionPromocion;
			Descuadre = objFacturaDeRecepcion.Descuadre;
			RelacionAlbaranConFactura = objFacturaDeRecepcion.RelacionAlbaranConFactura;
			Delegacion = objFacturaDeRecepcion.Delegacion;
			SerieDocRetencion = objFacturaDeRecepcion.SerieDocRetencion;
			NroDocRetencion = objFacturaDeRecepcion.NroDocRetencion;
			CodMoneda = objFacturaDeRecepcion.CodMoneda;
			TipoCambio = objFacturaDeRecepcion.TipoCambio;
			FechaTipoCambio = objFacturaDeRecepcion.FechaTipoCambio;
			ImporteOrigen = objFacturaDeRecepcion.ImporteOrigen;
		}
	}
}

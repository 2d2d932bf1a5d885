/*
 * Holds one record of 36 scalar values plus a container of ArchivoFacturasAlbaranes. The default
 * constructor builds it empty, and the full constructor fills it in one step. Each scalar setter
 * writes its field only when the new value differs, then reports the property name to the
 * inherited ChangePersistenceState as Modified, so the base class learns which properties changed.
 * Five values act as the key (CodEmpresa, TipoDocumento, CodProveedor, NroFactura and
 * FechaFactura): their setters also raise IsKeyChanged, and Equals and GetHashCode read only them.
 * Copy pulls every scalar from another instance through these same setters, while Clone defers to
 * the inherited GetClone.
 */
using System;

using VelvoRia.Utils;

namespace VelvoRia.Core.ImputacionCostos
{
	/// <summary>
	/// IsReference = true makes the DataContractSerializer write shared instances once and refer
	/// back to them, so object graphs with repeated or circular references keep their identity. The
	/// DataMember-marked properties, not the private fields, form the serialized contract.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
	public class AlbaranesDeCompra : BusinessObject
	{
		/// <summary>
		/// The first five fields, codEmpresa through fechaFactura, are the identity of a record:
		/// Equals compares them, GetHashCode sums their hashes, and only their setters raise
		/// IsKeyChanged.
		/// </summary>
		private string codEmpresa;
			
		private string tipoDocumento;
			
		private int codProveedor;
			
		private string nroFactura;
			
		/// <summary>
		/// Dates start as DateUtil.NullValueGenexus rather than DateTime.MinValue, so code that
		/// tests for an unset date must compare against that same value.
		/// </summary>
		private System.DateTime fechaFactura;
			
		private string tipoFactura;
			
		private string nif;
			
		private string tipoTercero;
			
		private string direccion;
			
		private long codPostal;
			
		private string tipoIva;
			
		private decimal importeLegal;
			
		private string codFormaPago;
			
		private string nroDocumento;
			
		private System.DateTime fechaContabilizacion;
			
		private decimal porcRetencionTotal;
			
		private string codRetencionTotal;
			
		private string formaPagoRetencion;
			
		private int ultimoRecibo;
			
		private int ultimaLinea;
			
		private decimal totalIva;
			
		private string costo;
			
		private long codProvinciaRetencion;
			
		private decimal porcRetencion;
			
		private string codRetencion;
			
		private string codRetencionPromocion;
			
		private decimal porcRetencionPromocion;
			
		private decimal descuadre;
			
		private long relacionAlbaranConFactura;
			
		private int delegacion;
			
		private string serieDocRetencion;
			
		private long nroDocRetencion;
			
		private string codigoMoneda;
			
		private decimal tipoCambio;
			
		private System.DateTime fechaTipoCambio;
			
		private decimal importeOrigen;
			
		/// <summary>
		/// Not given a value by either constructor, so it stays null until ArchivosAlbaran is
		/// assigned.
		/// </summary>
		private BusinessContainer<VelvoRia.Core.ImputacionCostos.Facturas.ArchivoFacturasAlbaranes> archivosAlbaran;
		#region Constructores
			
		/// <summary>
		/// Every string starts empty, every number at zero and every date at
		/// DateUtil.NullValueGenexus, so Equals and GetHashCode can call methods on the key strings
		/// without hitting null. Fields are set directly, so a new instance reports no Modified
		/// state and no key change.
		/// </summary>
		public AlbaranesDeCompra()
		{
				codEmpresa = string.Empty;
				tipoDocumento = string.Empty;
				codProveedor = 0;
				nroFactura = string.Empty;
				fechaFactura = DateUtil.NullValueGenexus;
				tipoFactura = string.Empty;
				nif = string.Empty;
				tipoTercero = string.Empty;
				direccion = string.Empty;
				codPostal = 0;
				tipoIva = string.Empty;
				importeLegal = 0;
				codFormaPago = string.Empty;
				nroDocumento = string.Empty;
				fechaContabilizacion = DateUtil.NullValueGenexus;
				porcRetencionTotal = 0;
				codRetencionTotal = string.Empty;
				formaPagoRetencion = string.Empty;
				ultimoRecibo = 0;
				ultimaLinea = 0;
				totalIva = 0;
				costo = string.Empty;
				codProvinciaRetencion = 0;
				porcRetencion = 0;
				codRetencion = string.Empty;
				codRetencionPromocion = string.Empty;
				porcRetencionPromocion = 0;
				descuadre = 0;
				relacionAlbaranConFactura = 0;
				delegacion = 0;
				serieDocRetencion = string.Empty;
				nroDocRetencion = 0;
				codigoMoneda = string.Empty;
				tipoCambio = 0;
				fechaTipoCambio = DateUtil.NullValueGenexus;
				importeOrigen = 0;
		}
		
		/// <summary>
		/// Assigns each argument straight to its field, bypassing the setters. A record built here
		/// is therefore not marked Modified and IsKeyChanged is not raised, unlike one filled
		/// through the properties. The arguments are stored as given: a null string here later
		/// makes Equals and GetHashCode throw NullReferenceException.
		/// </summary>
		public AlbaranesDeCompra(string codEmpresa,string tipoDocumento,int codProveedor,string nroFactura,System.DateTime fechaFactura,string tipoFactura,string nif,string tipoTercero,string direccion,long codPostal,string tipoIva,decimal importeLegal,string codFormaPago,string nroDocumento,System.DateTime fechaContabilizacion,decimal porcRetencionTotal,string codRetencionTotal,string formaPagoRetencion,int ultimoRecibo,int ultimaLinea,decimal totalIva,string costo,long codProvinciaRetencion,decimal porcRetencion,string codRetencion,string codRetencionPromocion,decimal porcRetencionPromocion,decimal descuadre,long relacionAlbaranConFactura,int delegacion,string serieDocRetencion,long nroDocRetencion,string codigoMoneda,decimal tipoCambio,System.DateTime fechaTipoCambio,decimal importeOrigen)
		{
				this.codEmpresa = codEmpresa;
				this.tipoDocumento = tipoDocumento;
				this.codProveedor = codProveedor;
				this.nroFactura = nroFactura;
				this.fechaFactura = fechaFactura;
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
				this.porcRetencionTotal = porcRetencionTotal;
				this.codRetencionTotal = codRetencionTotal;
				this.formaPagoRetencion = formaPagoRetencion;
				this.ultimoRecibo = ultimoRecibo;
				this.ultimaLinea = ultimaLinea;
				this.totalIva = totalIva;
				this.costo = costo;
				this.codProvinciaRetencion = codProvinciaRetencion;
				this.porcRetencion = porcRetencion;
				this.codRetencion = codRetencion;
				this.codRetencionPromocion = codRetencionPromocion;
				this.porcRetencionPromocion = porcRetencionPromocion;
				this.descuadre = descuadre;
				this.relacionAlbaranConFactura = relacionAlbaranConFactura;
				this.delegacion = delegacion;
				this.serieDocRetencion = serieDocRetencion;
				this.nroDocRetencion = nroDocRetencion;
				this.codigoMoneda = codigoMoneda;
				this.tipoCambio = tipoCambio;
				this.fechaTipoCambio = fechaTipoCambio;
				this.importeOrigen = importeOrigen;
		}
		#endregion //Constructores
		
		#region Public Properties
		/// <summary>
		/// These attributes only declare limits for whatever validator reads them. The setter below
		/// accepts any value, including one longer than 10 characters or blank.
		/// </summary>
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateMaxLength(10,"El largo no puede superar 10 caracteres.")]
		[EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[System.Runtime.Serialization.DataMember]
		public string CodEmpresa
		{
			get{ return this.codEmpresa; }
			set 
			{
				// String != compares values ordinally. Assigning the same text again leaves the
				// state untouched, so re-setting a field never marks the record Modified.
				if (this.codEmpresa != value)
				{
					this.codEmpresa = value;
					// A key setter raises IsKeyChanged before reporting the change. Only the five
					// key properties do this, so the base class can tell a change of identity from
					// a change of plain data.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
				}
			}
		}
		
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateMaxLength(1,"El largo no puede superar 1 caracteres.")]
		[EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[System.Runtime.Serialization.DataMember]
		public string TipoDocumento
		{
			get{ return this.tipoDocumento; }
			set 
			{
				if (this.tipoDocumento != value)
				{
					this.tipoDocumento = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento");
				}
			}
		}
		
		/// <summary>
		/// The length rule is expressed in digits for an int. Values up to 99999 fit five digits,
		/// but the setter itself does not limit the number.
		/// </summary>
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public int CodProveedor
		{
			get{ return this.codProveedor; }
			set 
			{
				// Example: changing CodProveedor from 0 to 120 stores 120, sets IsKeyChanged and
				// reports Modified for CodProveedor. Setting 120 a second time skips the whole
				// block.
				if (this.codProveedor != value)
				{
					this.codProveedor = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
				}
			}
		}
		
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateMaxLength(15,"El largo no puede superar 15 caracteres.")]
		[EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[System.Runtime.Serialization.DataMember]
		public string NroFactura
		{
			get{ return this.nroFactura; }
			set 
			{
				if (this.nroFactura != value)
				{
					this.nroFactura = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
				}
			}
		}
		
		/// <summary>
		/// FechaFactura is part of the key, so two records that differ only by a time of day on the
		/// same date are not equal.
		/// </summary>
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[System.Runtime.Serialization.DataMember]
		public System.DateTime FechaFactura
		{
			get{ return this.fechaFactura; }
			set 
			{
				// DateTime != compares ticks only and ignores Kind, so a UTC value and a local
				// value with the same ticks count as unchanged.
				if (this.fechaFactura != value)
				{
					this.fechaFactura = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFactura");
				}
			}
		}
		
		/// <summary>
		/// TipoFactura and every property after it are plain data: its setter reports Modified but
		/// leaves IsKeyChanged alone. Two records that differ only here are still Equal.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(1,"El largo no puede superar 1 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string TipoFactura
		{
			get{ return this.tipoFactura; }
			set 
			{
				if (this.tipoFactura != value)
				{
					this.tipoFactura = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(15,"El largo no puede superar 15 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string Nif
		{
			get{ return this.nif; }
			set 
			{
				if (this.nif != value)
				{
					this.nif = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Nif");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(50,"El largo no puede superar 50 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string TipoTercero
		{
			get{ return this.tipoTercero; }
			set 
			{
				if (this.tipoTercero != value)
				{
					this.tipoTercero = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TipoTercero");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(30,"El largo no puede superar 30 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string Direccion
		{
			get{ return this.direccion; }
			set 
			{
				if (this.direccion != value)
				{
					this.direccion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
				}
			}
		}
		
		/// <summary>
		/// CodPostal is a long, so leading zeros are not kept. For example 01001 is stored as 1001,
		/// and the digit limit applies to the number.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(10,"El largo no puede superar 10 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public long CodPostal
		{
			get{ return this.codPostal; }
			set 
			{
				if (this.codPostal != value)
				{
					this.codPostal = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(2,"El largo no puede superar 2 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string TipoIva
		{
			get{ return this.tipoIva; }
			set 
			{
				if (this.tipoIva != value)
				{
					this.tipoIva = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIva");
				}
			}
		}
		
		/// <summary>
		/// Decimal comparison in the setter is by value, so 10.0m and 10.00m count as equal and
		/// setting one after the other does not mark Modified, though the stored scale stays that
		/// of the first.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(17,"El largo no puede superar 17 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public decimal ImporteLegal
		{
			get{ return this.importeLegal; }
			set 
			{
				if (this.importeLegal != value)
				{
					this.importeLegal = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteLegal");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string CodFormaPago
		{
			get{ return this.codFormaPago; }
			set 
			{
				if (this.codFormaPago != value)
				{
					this.codFormaPago = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodFormaPago");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(10,"El largo no puede superar 10 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string NroDocumento
		{
			get{ return this.nroDocumento; }
			set 
			{
				if (this.nroDocumento != value)
				{
					this.nroDocumento = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "NroDocumento");
				}
			}
		}
		
		/// <summary>
		/// No validation attribute applies to FechaContabilizacion, so an unset value stays at
		/// DateUtil.NullValueGenexus unless a caller assigns one.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public System.DateTime FechaContabilizacion
		{
			get{ return this.fechaContabilizacion; }
			set 
			{
				if (this.fechaContabilizacion != value)
				{
					this.fechaContabilizacion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FechaContabilizacion");
				}
			}
		}
		
		/// <summary>
		/// The percentage fields are decimals with a digit-count rule. The setter stores any
		/// decimal, including negative values or values above 100.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public decimal PorcRetencionTotal
		{
			get{ return this.porcRetencionTotal; }
			set 
			{
				if (this.porcRetencionTotal != value)
				{
					this.porcRetencionTotal = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PorcRetencionTotal");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(1,"El largo no puede superar 1 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string CodRetencionTotal
		{
			get{ return this.codRetencionTotal; }
			set 
			{
				if (this.codRetencionTotal != value)
				{
					this.codRetencionTotal = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencionTotal");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string FormaPagoRetencion
		{
			get{ return this.formaPagoRetencion; }
			set 
			{
				if (this.formaPagoRetencion != value)
				{
					this.formaPagoRetencion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPagoRetencion");
				}
			}
		}
		
		/// <summary>
		/// UltimoRecibo and UltimaLinea are plain counters here. Nothing in this class increments
		/// them, so whatever code adds receipts or lines must set them.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public int UltimoRecibo
		{
			get{ return this.ultimoRecibo; }
			set 
			{
				if (this.ultimoRecibo != value)
				{
					this.ultimoRecibo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UltimoRecibo");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(3,"El largo no puede superar 3 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public int UltimaLinea
		{
			get{ return this.ultimaLinea; }
			set 
			{
				if (this.ultimaLinea != value)
				{
					this.ultimaLinea = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLinea");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(17,"El largo no puede superar 17 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public decimal TotalIva
		{
			get{ return this.totalIva; }
			set 
			{
				if (this.totalIva != value)
				{
					this.totalIva = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TotalIva");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(2,"El largo no puede superar 2 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string Costo
		{
			get{ return this.costo; }
			set 
			{
				if (this.costo != value)
				{
					this.costo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Costo");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(10,"El largo no puede superar 10 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public long CodProvinciaRetencion
		{
			get{ return this.codProvinciaRetencion; }
			set 
			{
				if (this.codProvinciaRetencion != value)
				{
					this.codProvinciaRetencion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodProvinciaRetencion");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public decimal PorcRetencion
		{
			get{ return this.porcRetencion; }
			set 
			{
				if (this.porcRetencion != value)
				{
					this.porcRetencion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PorcRetencion");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(2,"El largo no puede superar 2 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string CodRetencion
		{
			get{ return this.codRetencion; }
			set 
			{
				if (this.codRetencion != value)
				{
					this.codRetencion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencion");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(4,"El largo no puede superar 4 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string CodRetencionPromocion
		{
			get{ return this.codRetencionPromocion; }
			set 
			{
				if (this.codRetencionPromocion != value)
				{
					this.codRetencionPromocion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencionPromocion");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public decimal PorcRetencionPromocion
		{
			get{ return this.porcRetencionPromocion; }
			set 
			{
				if (this.porcRetencionPromocion != value)
				{
					this.porcRetencionPromocion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PorcRetencionPromocion");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(17,"El largo no puede superar 17 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public decimal Descuadre
		{
			get{ return this.descuadre; }
			set 
			{
				if (this.descuadre != value)
				{
					this.descuadre = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Descuadre");
				}
			}
		}
		
		/// <summary>
		/// A long with an 18-digit rule fits, since long holds up to 19 digits.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(18,"El largo no puede superar 18 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public long RelacionAlbaranConFactura
		{
			get{ return this.relacionAlbaranConFactura; }
			set 
			{
				if (this.relacionAlbaranConFactura != value)
				{
					this.relacionAlbaranConFactura = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "RelacionAlbaranConFactura");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(3,"El largo no puede superar 3 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public int Delegacion
		{
			get{ return this.delegacion; }
			set 
			{
				if (this.delegacion != value)
				{
					this.delegacion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Delegacion");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
		[System.Runtime.Serialization.DataMember]
		public string SerieDocRetencion
		{
			get{ return this.serieDocRetencion; }
			set 
			{
				if (this.serieDocRetencion != value)
				{
					this.serieDocRetencion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SerieDocRetencion");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(15,"El largo no puede superar 15 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public long NroDocRetencion
		{
			get{ return this.nroDocRetencion; }
			set 
			{
				if (this.nroDocRetencion != value)
				{
					this.nroDocRetencion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "NroDocRetencion");
				}
			}
		}
		
		/// <summary>
		/// CodigoMoneda carries no length rule, unlike the other code fields, so any string is
		/// accepted by both the setter and the attributes.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string CodigoMoneda
		{
			get{ return this.codigoMoneda; }
			set 
			{
				if (this.codigoMoneda != value)
				{
					this.codigoMoneda = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoMoneda");
				}
			}
		}
		
		/// <summary>
		/// Starts at zero from the default constructor. Code that multiplies or divides amounts by
		/// TipoCambio must handle that zero itself.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(15,"El largo no puede superar 15 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public decimal TipoCambio
		{
			get{ return this.tipoCambio; }
			set 
			{
				if (this.tipoCambio != value)
				{
					this.tipoCambio = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCambio");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember]
		public System.DateTime FechaTipoCambio
		{
			get{ return this.fechaTipoCambio; }
			set 
			{
				if (this.fechaTipoCambio != value)
				{
					this.fechaTipoCambio = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FechaTipoCambio");
				}
			}
		}
		
		[EvilAttributes.ValidateMaxLength(17,"El largo no puede superar 17 dígitos.")]
		[System.Runtime.Serialization.DataMember]
		public decimal ImporteOrigen
		{
			get{ return this.importeOrigen; }
			set 
			{
				if (this.importeOrigen != value)
				{
					this.importeOrigen = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteOrigen");
				}
			}
		}
		#region Lazy Loading
		/// <summary>
		/// Unlike the scalar properties, this setter has no equality check and no
		/// ChangePersistenceState call. Replacing the container does not mark the record Modified,
		/// and Copy does not carry it over.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public BusinessContainer<VelvoRia.Core.ImputacionCostos.Facturas.ArchivoFacturasAlbaranes> ArchivosAlbaran
		{
			get
			{
				return this.archivosAlbaran; 
			}
			set
			{
				 this.archivosAlbaran = value; 
			}
		}
		
		#endregion //Lazy Loading
		#endregion //Public Properties
		#region Public Method
		/// <summary>
		/// Two records are equal when the five key values match, whatever their amounts or other
		/// data. Comparison order matters: obj is checked first, so null or another type returns
		/// false before any cast is made. A null key string on this instance throws
		/// NullReferenceException.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The key strings use String.Equals, which is ordinal and case-sensitive, so "A" and
			// "a" in TipoDocumento are different keys.
			return obj is AlbaranesDeCompra &&
			       this.codEmpresa.Equals(((AlbaranesDeCompra) obj).CodEmpresa) &&
			       this.tipoDocumento.Equals(((AlbaranesDeCompra) obj).TipoDocumento) &&
			       this.codProveedor.Equals(((AlbaranesDeCompra) obj).CodProveedor) &&
			       this.nroFactura.Equals(((AlbaranesDeCompra) obj).NroFactura) &&
			       this.fechaFactura.Equals(((AlbaranesDeCompra) obj).FechaFactura) ;
		}

		/// <summary>
		/// Uses the same five fields as Equals, so equal records give equal hashes. Because the key
		/// setters change these fields, a record must not have its key changed while it sits in a
		/// hash set or is a dictionary key, or it will not be found again.
		/// </summary>
		public override int GetHashCode()
		{
			// The int additions run unchecked by default, so the sum wraps on overflow instead of
			// throwing. Equal ticks give the same ToString text, which keeps the date term
			// consistent with DateTime.Equals.
			return this.codEmpresa.GetHashCode() + this.tipoDocumento.GetHashCode() + this.codProveedor.ToString().GetHashCode() + this.nroFactura.GetHashCode() + this.fechaFactura.ToString().GetHashCode() ;
		}

		/// <summary>
		/// Returns whatever the inherited GetClone produces, cast to this type. The cast throws
		/// InvalidCastException if that object is of another type.
		/// </summary>
		public AlbaranesDeCompra Clone()
		{
			return (AlbaranesDeCompra)this.GetClone();
		}

		/// <summary>
		/// Overwrites this record with another one's scalar values. The cast throws
		/// InvalidCastException if objBO is a different BusinessObject type. If objBO is null, the
		/// cast yields null and the first property read throws NullReferenceException.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			AlbaranesDeCompra source = (AlbaranesDeCompra)objBO;
			// Copying goes through the setters, so only fields whose values differ are reported as
			// Modified. A key field that differs also raises IsKeyChanged. Copying a record onto
			// an identical one changes no state.
			this.CodEmpresa = source.CodEmpresa;
			this.TipoDocumento = source.TipoDocumento;
			this.CodProveedor = source.CodProveedor;
			this.NroFactura = source.NroFactura;
			this.FechaFactura = source.FechaFactura;
			this.TipoFactura = source.TipoFactura;
			this.Nif = source.Nif;
			this.TipoTercero = source.TipoTercero;
			this.Direccion = source.Direccion;
			this.CodPostal = source.CodPostal;
			this.TipoIva = source.TipoIva;
			this.ImporteLegal = source.ImporteLegal;
			this.CodFormaPago = source.CodFormaPago;
			this.NroDocumento = source.NroDocumento;
			this.FechaContabilizacion = source.FechaContabilizacion;
			this.PorcRetencionTotal = source.PorcRetencionTotal;
			this.CodRetencionTotal = source.CodRetencionTotal;
			this.FormaPagoRetencion = source.FormaPagoRetencion;
			this.UltimoRecibo = source.UltimoRecibo;
			this.UltimaLinea = source.UltimaLinea;
			this.TotalIva = source.TotalIva;
			this.Costo = source.Costo;
			this.CodProvinciaRetencion = source.CodProvinciaRetencion;
			this.PorcRetencion = source.PorcRetencion;
			this.CodRetencion = source.CodRetencion;
			this.CodRetencionPromocion = source.CodRetencionPromocion;
			this.PorcRetencionPromocion = source.PorcRetencionPromocion;
			this.Descuadre = source.Descuadre;
			this.RelacionAlbaranConFactura = source.RelacionAlbaranConFactura;
			this.Delegacion = source.Delegacion;
			this.SerieDocRetencion = source.SerieDocRetencion;
			this.NroDocRetencion = source.NroDocRetencion;
			this.CodigoMoneda = source.CodigoMoneda;
			this.TipoCambio = source.TipoCambio;
			this.FechaTipoCambio = source.FechaTipoCambio;
			// ArchivosAlbaran is not copied, so the target keeps its own container, or null, after
			// Copy.
			this.ImporteOrigen = source.ImporteOrigen;
		}
		#endregion //Public Method
	}
}

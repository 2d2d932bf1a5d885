/*
 * Holds one purchase-invoice line as a data-contract business object. Private fields back
 * properties, and most setters store a value only when it differs from the current one, then
 * report the change to the base class through ChangePersistenceState with a member name. The six
 * key properties (Empresa, TipoDocumento, CodProveedor, NroFactura, FechaFactura, CodLinea) also
 * set IsKeyChanged, and Equals and GetHashCode use those same six values. So two lines with equal
 * keys count as the same line whatever their other fields hold. The default constructor fills
 * fields with empty strings, zeros and empty-date values, while the full constructor writes fields
 * directly and records no change. Copy moves values across through the setters, and DataMember
 * attributes choose which properties are serialized and in what order.
 */
using System;
using VelvoRia.Utils;
using VelvoRia.Core;
using EvilAttributes;
using VelvoRia;
using System.Runtime.Serialization; 


namespace VelvoRia.Core.ImputacionCostos {
    [DataContract(IsReference = true, Name = "PurchaseInvoiceLine", Namespace = "Core")] 
    public class FacturaDeCompraLinea  : BusinessObject
    	{

        #region constantes

        /// <summary>
        /// Both constants are public const, so their values "A" and "F" are compiled into any
        /// assembly that reads them; changing either value only reaches such callers once they are
        /// rebuilt.
        /// </summary>
        public const string TIPO_ALBARAN = "A";
        public const string TIPO_FACTURA = "F";

        #endregion constantes

        #region Atributos internos

        /// <summary>
        /// The first six fields, codEmpresa through contadorLineas, are the line's key. Equals
        /// compares them, GetHashCode hashes them, and their setters set IsKeyChanged as well as
        /// reporting Modified.
        /// </summary>
        private string codEmpresa; 
        private string tipoDocumento; 
        private int codProveedor; 
        private string nroFactura; 
        private DateTime fechaFactura; 
        /// <summary>
        /// Exposed through the CodLinea property, whose setter reports the change as
        /// "ContadorLineas" rather than under the property name.
        /// </summary>
        private int contadorLineas; 
        private string tipoRetencion; 
        private string promocion; 
        private string presupuesto; 
        private string partida; 
        private string subPartida; 
        private string codArticulo; 
        private string descArticulo; 
        /// <summary>
        /// Quantities, prices and amounts are decimal, so a sum such as 0.1 + 0.2 is exactly 0.3,
        /// which double arithmetic would not give.
        /// </summary>
        private decimal unidades; 
        private decimal precio; 
        private decimal descuento; 
        private string codIva; 
        /// <summary>
        /// Besides fechaFactura, this is the only DateTime field. The default constructor starts it
        /// at new DateTime(1, 1, 1), which is the same instant as DateTime.MinValue.
        /// </summary>
        private DateTime fechaCopiaAsiento; 
        private decimal portes; 
        private decimal baseImponible; 
        private string concepto; 
        private string obra; 
        private string capitulo; 
        private string descompuesto; 
        private int contrato; 
        private string centroCosto; 
        private string descCCosto; 
        private decimal baseImponibleOrigen; 
        private string obraZona1; 
        private string obraZona2; 
        private string obraZona3; 
        private string obraZona4; 
        private string codInmovilizado; 
        private string reparConsumo; 
        private string cCosto1; 
        private string cCosto2; 
        private string cCosto3; 
        private string cCosto4; 
        private string cuentaLinea; 
        private string codProducto; 
        private string facturado; 
        private string serieFactura; 
        /// <summary>
        /// An Int64 that is separate from the string key nroFactura above; nothing in this class
        /// keeps the two in step.
        /// </summary>
        private long numeroFactura; 
        private string empresaFactura; 
        private string propInquilino; 
        private int codIntercambio; 
        private string familiaArt; 
        private decimal unidadesVend; 
        private decimal precioVenta; 
        private int nroLineaImfra; 
        private string empresaPedido; 
        private long contadorPedido; 
        private int lineaPedido; 
        /// <summary>
        /// Read and written through the Unitario property, which reports its changes as
        /// "CodUnitario".
        /// </summary>
        private string codUnitario; 
        private long nroAsiento; 
        private int nroMovimiento; 
        private string gtoEstruct1; 
        private string gtoEstruct2; 
        private string gtoEstruct3; 
        private string gtoEstruct4; 
        private string gtoEstruct5; 
        private string categoriaGP; 
        private string codGasto; 
        private string descGasto; 
        private int gPTrabajador; 
        private string almacen; 
        private string cuentaContab; 
        private long nroAsiAlbaran; 
        private int nroMovAlbaran; 
        private long idArticulo; 
        private decimal precioMonedaOrigen; 
        /// <summary>
        /// The six fields from tipoFactura to imgCCosto are set by neither constructor and are not
        /// copied by Copy. A new line therefore holds null in each of them until its property is
        /// assigned.
        /// </summary>
        private string tipoFactura; 
        private string codigoArticulo; 
        private string descCodIva; 
        private string monedaLegal; 
        private string umCod; 
        private string imgCCosto; 
        #endregion

		#region Constructors

        /// <summary>
        /// Gives every field that the full constructor takes an empty value: String.Empty for
        /// strings and 0 for numbers. Fields are written directly, so no change is reported and
        /// IsKeyChanged is left alone. Two lines built this way have identical keys, so Equals
        /// between them returns true.
        /// </summary>
        public FacturaDeCompraLinea() { 
        this.codEmpresa = String.Empty; 
        this.tipoDocumento = String.Empty; 
        this.codProveedor = 0; 
        this.nroFactura = String.Empty; 
        // The invoice date starts at DateUtil.NullValueGenexus, while fechaCopiaAsiento below
        // starts at new DateTime(1, 1, 1). Code testing whether a date is unset must compare each
        // field against the value it is given here.
        this.fechaFactura = VelvoRia.Utils.DateUtil.NullValueGenexus; 
        this.contadorLineas = 0; 
        this.tipoRetencion = String.Empty; 
        this.promocion = String.Empty; 
        this.presupuesto = String.Empty; 
        this.partida = String.Empty; 
        this.subPartida = String.Empty; 
        this.codArticulo = String.Empty; 
        this.descArticulo = String.Empty; 
        this.unidades = 0; 
        this.precio = 0; 
        this.descuento = 0; 
        this.codIva = String.Empty; 
        // new DateTime(1, 1, 1) is midnight of 1 January year 1, which equals DateTime.MinValue,
        // so a comparison with MinValue detects this starting value.
        this.fechaCopiaAsiento = new DateTime(1, 1, 1); 
        this.portes = 0; 
        this.baseImponible = 0; 
        this.concepto = String.Empty; 
        this.obra = String.Empty; 
        this.capitulo = String.Empty; 
        this.descompuesto = String.Empty; 
        this.contrato = 0; 
        this.centroCosto = String.Empty; 
        this.descCCosto = String.Empty; 
        this.baseImponibleOrigen = 0; 
        this.obraZona1 = String.Empty; 
        this.obraZona2 = String.Empty; 
        this.obraZona3 = String.Empty; 
        this.obraZona4 = String.Empty; 
        this.codInmovilizado = String.Empty; 
        this.reparConsumo = String.Empty; 
        this.cCosto1 = String.Empty; 
        this.cCosto2 = String.Empty; 
        this.cCosto3 = String.Empty; 
        this.cCosto4 = String.Empty; 
        this.cuentaLinea = String.Empty; 
        this.codProducto = String.Empty; 
        this.facturado = String.Empty; 
        this.serieFactura = String.Empty; 
        this.numeroFactura = 0; 
        this.empresaFactura = String.Empty; 
        this.propInquilino = String.Empty; 
        this.codIntercambio = 0; 
        this.familiaArt = String.Empty; 
        this.unidadesVend = 0; 
        this.precioVenta = 0; 
        this.nroLineaImfra = 0; 
        this.empresaPedido = String.Empty; 
        this.contadorPedido = 0; 
        this.lineaPedido = 0; 
        this.codUnitario = String.Empty; 
        this.nroAsiento = 0; 
        this.nroMovimiento = 0; 
        this.gtoEstruct1 = String.Empty; 
        this.gtoEstruct2 = String.Empty; 
        this.gtoEstruct3 = String.Empty; 
        this.gtoEstruct4 = String.Empty; 
        this.gtoEstruct5 = String.Empty; 
        this.categoriaGP = String.Empty; 
        this.codGasto = String.Empty; 
        this.descGasto = String.Empty; 
        this.gPTrabajador = 0; 
        this.almacen = String.Empty; 
        this.cuentaContab = String.Empty; 
        this.nroAsiAlbaran = 0; 
        this.nroMovAlbaran = 0; 
        this.idArticulo = 0; 
        this.precioMonedaOrigen = 0; 

        }

		/// <summary>
		/// Takes one argument per field, from codEmpresa to precioMonedaOrigen in declaration
		/// order, and stores each as given. There is no null check or length check, and the
		/// validation attributes on the properties are not consulted. Because no setter runs,
		/// nothing is reported to ChangePersistenceState. Equals starts with codEmpresa.Equals, so
		/// a null key string passed here makes Equals throw NullReferenceException when it is
		/// called on this line with another line.
		/// </summary>
		public FacturaDeCompraLinea(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fechaFactura, int contadorLineas, string tipoRetencion, string promocion, string presupuesto, string partida, string subPartida, string codArticulo, string descArticulo, decimal unidades, decimal precio, decimal descuento, string codIva, DateTime fechaCopiaAsiento, decimal portes, decimal baseImponible, string concepto, string obra, string capitulo, string descompuesto, int contrato, string centroCosto, string descCCosto, decimal baseImponibleOrigen, string obraZona1, string obraZona2, string obraZona3, string obraZona4, string codInmovilizado, string reparConsumo, string cCosto1, string cCosto2, string cCosto3, string cCosto4, string cuentaLinea, string codProducto, string facturado, string serieFactura, long numeroFactura, string empresaFactura, string propInquilino, int codIntercambio, string familiaArt, decimal unidadesVend, decimal precioVenta, int nroLineaImfra, string empresaPedido, long contadorPedido, int lineaPedido, string codUnitario, long nroAsiento, int nroMovimiento, string gtoEstruct1, string gtoEstruct2, string gtoEstruct3, string gtoEstruct4, string gtoEstruct5, string categoriaGP, string codGasto, string descGasto, int gPTrabajador, string almacen, string cuentaContab, long nroAsiAlbaran, int nroMovAlbaran, long idArticulo, decimal precioMonedaOrigen)
		{ 
			this.codEmpresa = codEmpresa;
			this.tipoDocumento = tipoDocumento;
			this.codProveedor = codProveedor;
			this.nroFactura = nroFactura;
			this.fechaFactura = fechaFactura;
			this.contadorLineas = contadorLineas;
			this.tipoRetencion = tipoRetencion;
			this.promocion = promocion;
			this.presupuesto = presupuesto;
			this.partida = partida;
			this.subPartida = subPartida;
			this.codArticulo = codArticulo;
			this.descArticulo = descArticulo;
			this.unidades = unidades;
			this.precio = precio;
			this.descuento = descuento;
			this.codIva = codIva;
			this.fechaCopiaAsiento = fechaCopiaAsiento;
			this.portes = portes;
			this.baseImponible = baseImponible;
			this.concepto = concepto;
			this.obra = obra;
			this.capitulo = capitulo;
			this.descompuesto = descompuesto;
			this.contrato = contrato;
			this.centroCosto = centroCosto;
			this.descCCosto = descCCosto;
			this.baseImponibleOrigen = baseImponibleOrigen;
			this.obraZona1 = obraZona1;
			this.obraZona2 = obraZona2;
			this.obraZona3 = obraZona3;
			this.obraZona4 = obraZona4;
			this.codInmovilizado = codInmovilizado;
			this.reparConsumo = reparConsumo;
			this.cCosto1 = cCosto1;
			this.cCosto2 = cCosto2;
			this.cCosto3 = cCosto3;
			this.cCosto4 = cCosto4;
			this.cuentaLinea = cuentaLinea;
			this.codProducto = codProducto;
			this.facturado = facturado;
			this.serieFactura = serieFactura;
			this.numeroFactura = numeroFactura;
			this.empresaFactura = empresaFactura;
			this.propInquilino = propInquilino;
			this.codIntercambio = codIntercambio;
			this.familiaArt = familiaArt;
			this.unidadesVend = unidadesVend;
			this.precioVenta = precioVenta;
			this.nroLineaImfra = nroLineaImfra;
			this.empresaPedido = empresaPedido;
			this.contadorPedido = contadorPedido;
			this.lineaPedido = lineaPedido;
			this.codUnitario = codUnitario;
			this.nroAsiento = nroAsiento;
			this.nroMovimiento = nroMovimiento;
			this.gtoEstruct1 = gtoEstruct1;
			this.gtoEstruct2 = gtoEstruct2;
			this.gtoEstruct3 = gtoEstruct3;
			this.gtoEstruct4 = gtoEstruct4;
			this.gtoEstruct5 = gtoEstruct5;
			this.categoriaGP = categoriaGP;
			this.codGasto = codGasto;
			this.descGasto = descGasto;
			this.gPTrabajador = gPTrabajador;
			this.almacen = almacen;
			this.cuentaContab = cuentaContab;
			this.nroAsiAlbaran = nroAsiAlbaran;
			this.nroMovAlbaran = nroMovAlbaran;
			this.idArticulo = idArticulo;
			this.precioMonedaOrigen = precioMonedaOrigen;


		}

        #endregion //constructors

		#region Atributos externos

        /// <summary>
        /// get y set para Empresa
        /// </summary>
        [DataMember(Order = 10, Name = "Company")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Empresa obligatorio.")]
        public string Empresa
			{
			
			get { 

				return codEmpresa;

				} 
			// A repeated assignment is filtered out before anything is reported. Setting "01" over
			// "01" stores nothing and leaves the persistence state as it was, while "01" over "02"
			// writes the field and goes on to the two calls below.
			set 
				{ 
				if (this.codEmpresa != value) 
					{ 
						this.codEmpresa = value; 
						// IsKeyChanged is set to true but never back to false anywhere in this
						// class. Once any key part changes, the flag stays up for the life of the
						// instance unless the base class resets it.
						this.IsKeyChanged = true;
						// The member name sent here is "Emibcod", not the property name Empresa.
						// Renaming the property does not change what the base class receives for
						// this change.
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Emibcod"); 
					}
				}

			}

        /// <summary>
        /// get y set para TipoDocumento
        /// </summary>
        [DataMember(Order = 20, Name = "DocumentType")]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Tipo Documento obligatorio.")]
        public string TipoDocumento
			{
			
			get { 

				return tipoDocumento;

				} 
			set 
				{ 
				// TipoDocumento is the second key part and is limited to one character by its
				// attribute. Its setter follows Empresa's, including IsKeyChanged.
				if (this.tipoDocumento != value) 
					{ 
						this.tipoDocumento = value; 
						this.IsKeyChanged = true;
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento"); 
					}
				}

			}

        /// <summary>
        /// get y set para CodProveedor
        /// </summary>
        [DataMember(Order = 30, Name = "Supplier")]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [ValidateRequired("Código Proveedor obligatorio.")]
        public Int32 CodProveedor
			{
			
			get { 

				return codProveedor;

				} 
			set 
				{ 
				// Compared as Int32. A 9-digit limit such as 999,999,999 fits in Int32, whose
				// maximum 2,147,483,647 has 10 digits.
				if (this.codProveedor != value) 
					{ 
						this.codProveedor = value; 
						this.IsKeyChanged = true;
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor"); 
					}
				}

			}

        /// <summary>
        /// get y set para NroFactura
        /// </summary>
        [DataMember(Order = 40, Name = "InvoiceNumber")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Número Factura obligatorio.")]
        public string NroFactura
			{
			
			get { 

				return nroFactura;

				} 
			set 
				{ 
				// String != is ordinal and case-sensitive. Changing "a1" to "A1" therefore counts
				// as a change, marks the line Modified and sets IsKeyChanged.
				if (this.nroFactura != value) 
					{ 
						this.nroFactura = value; 
						this.IsKeyChanged = true;
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura"); 
					}
				}

			}

        /// <summary>
        /// get y set para FechaFactura
        /// </summary>
        [DataMember(Order = 50, Name = "InvoiceDate")]
        [ValidateRequired("Campo obligatorio.")]
        public DateTime FechaFactura
			{
			
			get { 

				return fechaFactura;

				} 
			set 
				{ 
				// DateTime != compares ticks and ignores Kind. A Utc value with the same ticks as
				// the stored Local value is not a change, but a different time of day on the same
				// calendar date is.
				if (this.fechaFactura != value) 
					{ 
						this.fechaFactura = value; 
						this.IsKeyChanged = true;
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFactura"); 
					}
				}

			}

        /// <summary>
        /// get y set para CodLinea
        /// </summary>
        [DataMember(Order = 60, Name = "LineId")]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public Int32 CodLinea
			{
			
			get { 

				return contadorLineas;

				} 
			set 
				{ 
				// The sixth key part, stored in contadorLineas and reported as "ContadorLineas".
				if (this.contadorLineas != value) 
					{ 
						this.contadorLineas = value; 
						this.IsKeyChanged = true;
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContadorLineas"); 
					}
				}

			}

        /// <summary>
        /// get y set para TipoRetencion
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string TipoRetencion
			{
			
			get { 

				return tipoRetencion;

				} 
			set 
				{ 
				// From here on, setters report Modified but never touch IsKeyChanged.
				// TipoRetencion also has no DataMember, so DataContractSerializer omits it. Since
				// that serializer does not run constructors, a deserialized line holds null here
				// instead of String.Empty.
				if (this.tipoRetencion != value) 
					{ 
						this.tipoRetencion = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoRetencion"); 
					}
				}

			}

        /// <summary>
        /// get y set para Promocion
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string Promocion
			{
			
			get { 

				return promocion;

				} 
			set 
				{ 
				if (this.promocion != value) 
					{ 
						this.promocion = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Promocion"); 
					}
				}

			}

        /// <summary>
        /// get y set para Presupuesto
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Presupuesto
			{
			
			get { 

				return presupuesto;

				} 
			set 
				{ 
				// Presupuesto, Partida and SubPartida allow 10, 10 and 5 characters according to
				// their attributes. None of them is a DataMember, so none of them is serialized.
				if (this.presupuesto != value) 
					{ 
						this.presupuesto = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto"); 
					}
				}

			}

        /// <summary>
        /// get y set para Partida
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Partida
			{
			
			get { 

				return partida;

				} 
			set 
				{ 
				if (this.partida != value) 
					{ 
						this.partida = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Partida"); 
					}
				}

			}

        /// <summary>
        /// get y set para SubPartida
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SubPartida
			{
			
			get { 

				return subPartida;

				} 
			set 
				{ 
				if (this.subPartida != value) 
					{ 
						this.subPartida = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartida"); 
					}
				}

			}

        /// <summary>
        /// get y set para CodArticulo
        /// </summary>
        [DataMember(Order = 70, Name = "ItemId")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodArticulo
			{
			
			get { 

				return codArticulo;

				} 
			set 
				{ 
				// CodArticulo (15 characters, serialized as ItemId) is separate from
				// CodigoArticulo and IdArticulo further down. Copy carries CodArticulo and
				// IdArticulo but not CodigoArticulo.
				if (this.codArticulo != value) 
					{ 
						this.codArticulo = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticulo"); 
					}
				}

			}

        /// <summary>
        /// get y set para DescArticulo
        /// </summary>
        [DataMember(Order = 80, Name = "ItemName")]
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string DescArticulo
			{
			
			get { 

				return descArticulo;

				} 
			set 
				{ 
				if (this.descArticulo != value) 
					{ 
						this.descArticulo = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescArticulo"); 
					}
				}

			}

        /// <summary>
        /// get y set para Unidades
        /// </summary>
		[DataMember(Order = 90, Name = "Units")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public decimal Unidades
			{
			
			get { 

				return unidades;

				} 
			set 
				{ 
				// Decimal != ignores scale, so assigning 1.00 over a stored 1.0 is not a change.
				// The field keeps 1.0, and later reads return that scale.
				if (this.unidades != value) 
					{ 
						this.unidades = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades"); 
					}
				}

			}

        /// <summary>
        /// get y set para Precio
        /// </summary>
		[DataMember(Order = 100, Name = "Price")]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal Precio
			{
			
			get { 

				return precio;

				} 
			set 
				{ 
				// Precio, Descuento, Portes and BaseImponible are stored independently, and
				// nothing in this class derives one from another. Changing Precio from 10 to 12
				// leaves BaseImponible as it was.
				if (this.precio != value) 
					{ 
						this.precio = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Precio"); 
					}
				}

			}

        /// <summary>
        /// get y set para Descuento
        /// </summary>
		[DataMember(Order = 110, Name = "Discount")]
        [ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
        public decimal Descuento
			{
			
			get { 

				return descuento;

				} 
			set 
				{ 
				if (this.descuento != value) 
					{ 
						this.descuento = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descuento"); 
					}
				}

			}

        /// <summary>
        /// get y set para CodIva
        /// </summary>
        [DataMember(Order = 120, Name = "VATCode")]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        public string CodIva
			{
			
			get { 

				return codIva;

				} 
			set 
				{ 
				// The description of this code, DescCodIva, is serialized right after it at Order
				// 121. It is a separate field that this setter does not update.
				if (this.codIva != value) 
					{ 
						this.codIva = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodIva"); 
					}
				}

			}

        /// <summary>
        /// get y set para FechaCopiaAsiento
        /// </summary>
        [DataMember]
        public DateTime FechaCopiaAsiento
			{
			
			get { 

				return fechaCopiaAsiento;

				} 
			set 
				{ 
				// This [DataMember] has no Order or Name. DataContractSerializer writes members
				// that lack Order ahead of all ordered ones, alphabetically, so this one comes
				// first, under the name FechaCopiaAsiento.
				if (this.fechaCopiaAsiento != value) 
					{ 
						this.fechaCopiaAsiento = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCopiaAsiento"); 
					}
				}

			}

        /// <summary>
        /// get y set para Portes
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal Portes
			{
			
			get { 

				return portes;

				} 
			set 
				{ 
				if (this.portes != value) 
					{ 
						this.portes = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Portes"); 
					}
				}

			}

        /// <summary>
        /// get y set para BaseImponible
        /// </summary>
        [DataMember(Order = 130, Name = "Taxable")]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal BaseImponible
			{
			
			get { 

				return baseImponible;

				} 
			set 
				{ 
				if (this.baseImponible != value) 
					{ 
						this.baseImponible = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "BaseImponible"); 
					}
				}

			}

        /// <summary>
        /// get y set para Concepto
        /// </summary>
        [DataMember(Order = 140, Name = "Concept")]
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        [ValidateRequiredIfEquals("TipoFactura", "O", "Campo obligatorio")]
        public string Concepto
			{
			
			get { 

				return concepto;

				} 
			set 
				{ 
				// The attribute names the TipoFactura property only through the string
				// "TipoFactura". Renaming that property leaves this attribute, and those on
				// IdArticulo and CodigoArticulo, holding a name that no longer matches a member.
				if (this.concepto != value) 
					{ 
						this.concepto = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Concepto"); 
					}
				}

			}

        /// <summary>
        /// get y set para Obra
        /// </summary>
        [DataMember(Order = 150, Name = "ProjectId")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Obra
			{
			
			get { 

				return obra;

				} 
			set 
				{ 
				// Obra, Capitulo and Descompuesto are written at Orders 150, 160 and 170. Their
				// serialized sequence follows those numbers whatever their place in this file.
				if (this.obra != value) 
					{ 
						this.obra = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Obra"); 
					}
				}

			}

        /// <summary>
        /// get y set para Capitulo
        /// </summary>
        [DataMember(Order = 160, Name = "DivisionId")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Capitulo
			{
			
			get { 

				return capitulo;

				} 
			set 
				{ 
				if (this.capitulo != value) 
					{ 
						this.capitulo = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Capitulo"); 
					}
				}

			}

        /// <summary>
        /// get y set para Descompuesto
        /// </summary>
        [DataMember(Order = 170, Name = "TaskId")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Descompuesto
			{
			
			get { 

				return descompuesto;

				} 
			set 
				{ 
				if (this.descompuesto != value) 
					{ 
						this.descompuesto = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descompuesto"); 
					}
				}

			}

        /// <summary>
        /// get y set para Contrato
        /// </summary>
        [DataMember(Order = 180, Name = "ContractNum")]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public Int32 Contrato
			{
			
			get { 

				return contrato;

				} 
			set 
				{ 
				if (this.contrato != value) 
					{ 
						this.contrato = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Contrato"); 
					}
				}

			}

        /// <summary>
        /// get y set para CentroCosto
        /// </summary>
        [DataMember(Order = 190, Name = "CostCenterCode")]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        public string CentroCosto
			{
			
			get { 

				return centroCosto;

				} 
			set 
				{ 
				// CentroCostosLinea is rebuilt on every read. A new value here shows up there on
				// its next read without any call to its setter.
				if (this.centroCosto != value) 
					{ 
						this.centroCosto = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCosto"); 
					}
				}

			}


        /// <summary>
        /// get y set para DescCCosto
        /// </summary>
        [DataMember(Order = 200, Name = "CostCenterDescription")]
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DescCCosto
			{
			
			get { 

				return descCCosto;

				} 
			set 
				{ 
				if (this.descCCosto != value) 
					{ 
						this.descCCosto = value; 
						// DescCCosto is the second half of CentroCostosLinea, so changing it
						// alters that text on its next read as well.
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescCCosto"); 
					}
				}

			}


        /// <summary>
        /// "CentroCosto" "DescCCosto"
        /// </summary>
        [DataMember(Order = 191, Name = "readonly_LocationAndLocationCode")]
        public string CentroCostosLinea
			{
			
			get { 

				// Builds the text on each read. CentroCosto "01" and DescCCosto "Madrid" give "01
				// Madrid", and with both at String.Empty the result is a single space. A null part
				// is treated as empty by string concatenation.
				return CentroCosto + " " + DescCCosto;

				} 
			// The value is discarded. DataContractSerializer needs a set accessor on a DataMember
			// property, and an empty one lets an incoming value be read without overwriting
			// CentroCosto or DescCCosto. Order 191 places this member between CentroCosto (190)
			// and DescCCosto (200).
			set 
				{ 
				}

			}


        /// <summary>
        /// get y set para BaseImpOrigen
        /// </summary>
        [DataMember(Order = 210, Name = "TaxableOrigin")]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal BaseImpOrigen
			{
			
			get { 

				return baseImponibleOrigen;

				} 
			set 
				{ 
				if (this.baseImponibleOrigen != value) 
					{ 
						this.baseImponibleOrigen = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "BaseImpOrigen"); 
					}
				}

			}

        /// <summary>
        /// get y set para ObraZona1
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZona1
			{
			
			get { 

				return obraZona1;

				} 
			set 
				{ 
				// ObraZona1 to ObraZona4 each allow 5 characters and none is serialized. Each
				// setter reports its own property name.
				if (this.obraZona1 != value) 
					{ 
						this.obraZona1 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZona1"); 
					}
				}

			}

        /// <summary>
        /// get y set para ObraZona2
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZona2
			{
			
			get { 

				return obraZona2;

				} 
			set 
				{ 
				if (this.obraZona2 != value) 
					{ 
						this.obraZona2 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZona2"); 
					}
				}

			}

        /// <summary>
        /// get y set para ObraZona3
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZona3
			{
			
			get { 

				return obraZona3;

				} 
			set 
				{ 
				if (this.obraZona3 != value) 
					{ 
						this.obraZona3 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZona3"); 
					}
				}

			}

        /// <summary>
        /// get y set para ObraZona4
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZona4
			{
			
			get { 

				return obraZona4;

				} 
			set 
				{ 
				if (this.obraZona4 != value) 
					{ 
						this.obraZona4 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZona4"); 
					}
				}

			}

        /// <summary>
        /// get y set para CodInmovilizado
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodInmovilizado
			{
			
			get { 

				return codInmovilizado;

				} 
			set 
				{ 
				if (this.codInmovilizado != value) 
					{ 
						this.codInmovilizado = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodInmovilizado"); 
					}
				}

			}

        /// <summary>
        /// get y set para ReparConsumo
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ReparConsumo
			{
			
			get { 

				return reparConsumo;

				} 
			set 
				{ 
				if (this.reparConsumo != value) 
					{ 
						this.reparConsumo = value; 
						// Limited to a single character by its attribute, like TipoRetencion,
						// Facturado and PropInquilino.
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "ReparConsumo"); 
					}
				}

			}

        /// <summary>
        /// get y set para CCosto1
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CCosto1
			{
			
			get { 

				return cCosto1;

				} 
			set 
				{ 
				// The four cost-centre parts have different limits: CCosto1 5 characters, CCosto2
				// 10, CCosto3 15 and CCosto4 6.
				if (this.cCosto1 != value) 
					{ 
						this.cCosto1 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto1"); 
					}
				}

			}

        /// <summary>
        /// get y set para CCosto2
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CCosto2
			{
			
			get { 

				return cCosto2;

				} 
			set 
				{ 
				if (this.cCosto2 != value) 
					{ 
						this.cCosto2 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto2"); 
					}
				}

			}

        /// <summary>
        /// get y set para CCosto3
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CCosto3
			{
			
			get { 

				return cCosto3;

				} 
			set 
				{ 
				if (this.cCosto3 != value) 
					{ 
						this.cCosto3 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto3"); 
					}
				}

			}

        /// <summary>
        /// get y set para CCosto4
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CCosto4
			{
			
			get { 

				return cCosto4;

				} 
			set 
				{ 
				if (this.cCosto4 != value) 
					{ 
						this.cCosto4 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto4"); 
					}
				}

			}

        /// <summary>
        /// get y set para CuentaLinea
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CuentaLinea
			{
			
			get { 

				return cuentaLinea;

				} 
			set 
				{ 
				if (this.cuentaLinea != value) 
					{ 
						this.cuentaLinea = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaLinea"); 
					}
				}

			}

        /// <summary>
        /// get y set para CodProducto
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodProducto
			{
			
			get { 

				return codProducto;

				} 
			set 
				{ 
				if (this.codProducto != value) 
					{ 
						this.codProducto = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProducto"); 
					}
				}

			}

        /// <summary>
        /// get y set para Facturado
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Facturado
			{
			
			get { 

				return facturado;

				} 
			set 
				{ 
				if (this.facturado != value) 
					{ 
						this.facturado = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Facturado"); 
					}
				}

			}

        /// <summary>
        /// get y set para SerieFactura
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieFactura
			{
			
			get { 

				return serieFactura;

				} 
			set 
				{ 
				if (this.serieFactura != value) 
					{ 
						this.serieFactura = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFactura"); 
					}
				}

			}

        /// <summary>
        /// get y set para NumeroFactura
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public Int64 NumeroFactura
			{
			
			get { 

				return numeroFactura;

				} 
			set 
				{ 
				// NumeroFactura and SerieFactura are not key parts. Changing them leaves Equals
				// and GetHashCode unaffected and does not set IsKeyChanged.
				if (this.numeroFactura != value) 
					{ 
						this.numeroFactura = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroFactura"); 
					}
				}

			}

        /// <summary>
        /// get y set para EmpresaFactura
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaFactura
			{
			
			get { 

				return empresaFactura;

				} 
			set 
				{ 
				if (this.empresaFactura != value) 
					{ 
						this.empresaFactura = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaFactura"); 
					}
				}

			}

        /// <summary>
        /// get y set para PropInquilino
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string PropInquilino
			{
			
			get { 

				return propInquilino;

				} 
			set 
				{ 
				if (this.propInquilino != value) 
					{ 
						this.propInquilino = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "PropInquilino"); 
					}
				}

			}

        /// <summary>
        /// get y set para CodIntercambio
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public Int32 CodIntercambio
			{
			
			get { 

				return codIntercambio;

				} 
			set 
				{ 
				if (this.codIntercambio != value) 
					{ 
						this.codIntercambio = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodIntercambio"); 
					}
				}

			}

        /// <summary>
        /// get y set para FamiliaArt
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FamiliaArt
			{
			
			get { 

				return familiaArt;

				} 
			set 
				{ 
				if (this.familiaArt != value) 
					{ 
						this.familiaArt = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "FamiliaArt"); 
					}
				}

			}

        /// <summary>
        /// get y set para UnidadesVend
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public decimal UnidadesVend
			{
			
			get { 

				return unidadesVend;

				} 
			set 
				{ 
				if (this.unidadesVend != value) 
					{ 
						this.unidadesVend = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesVend"); 
					}
				}

			}

        /// <summary>
        /// get y set para PrecioVenta
        /// </summary>
		[DataMember(Order = 220, Name = "SalePrice")]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal PrecioVenta
			{
			
			get { 

				return precioVenta;

				} 
			set 
				{ 
				if (this.precioVenta != value) 
					{ 
						// PrecioVenta is serialized as SalePrice at Order 220. UnidadesVend above
						// is not serialized, so a receiver gets the sale price without the sold
						// units.
						this.precioVenta = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta"); 
					}
				}

			}

        /// <summary>
        /// get y set para NroLineaImfra
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public Int32 NroLineaImfra
			{
			
			get { 

				return nroLineaImfra;

				} 
			set 
				{ 
				if (this.nroLineaImfra != value) 
					{ 
						this.nroLineaImfra = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroLineaImfra"); 
					}
				}

			}

        /// <summary>
        /// get y set para EmpresaPedido
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaPedido
			{
			
			get { 

				return empresaPedido;

				} 
			set 
				{ 
				if (this.empresaPedido != value) 
					{ 
						this.empresaPedido = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaPedido"); 
					}
				}

			}

        /// <summary>
        /// get y set para ContadorPedido
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public Int64 ContadorPedido
			{
			
			get { 

				return contadorPedido;

				} 
			set 
				{ 
				// An 18-digit limit fits in Int64, whose maximum 9,223,372,036,854,775,807 has 19
				// digits. EmpresaPedido and LineaPedido, next to it, are stored independently.
				if (this.contadorPedido != value) 
					{ 
						this.contadorPedido = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContadorPedido"); 
					}
				}

			}

        /// <summary>
        /// get y set para LineaPedido
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public Int32 LineaPedido
			{
			
			get { 

				return lineaPedido;

				} 
			set 
				{ 
				if (this.lineaPedido != value) 
					{ 
						this.lineaPedido = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "LineaPedido"); 
					}
				}

			}

        /// <summary>
        /// get y set para Unitario
        /// </summary>
        [DataMember(Order = 230, Name = "ResourceId")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Unitario
			{
			
			get { 

				return codUnitario;

				} 
			set 
				{ 
				// Stored in codUnitario, reported as "CodUnitario" and serialized as ResourceId,
				// so the property name appears in none of these three places.
				if (this.codUnitario != value) 
					{ 
						this.codUnitario = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitario"); 
					}
				}

			}

        /// <summary>
        /// get y set para NroAsiento
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public Int64 NroAsiento
			{
			
			get { 

				return nroAsiento;

				} 
			set 
				{ 
				if (this.nroAsiento != value) 
					{ 
						this.nroAsiento = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroAsiento"); 
					}
				}

			}

        /// <summary>
        /// get y set para NroMovimiento
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public Int32 NroMovimiento
			{
			
			get { 

				return nroMovimiento;

				} 
			set 
				{ 
				if (this.nroMovimiento != value) 
					{ 
						this.nroMovimiento = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroMovimiento"); 
					}
				}

			}

        /// <summary>
        /// get y set para GtoEstruct1
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string GtoEstruct1
			{
			
			get { 

				return gtoEstruct1;

				} 
			set 
				{ 
				if (this.gtoEstruct1 != value) 
					{ 
						// GtoEstruct1 allows 5 characters, while GtoEstruct2 to GtoEstruct5 allow
						// 10 each.
						this.gtoEstruct1 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct1"); 
					}
				}

			}

        /// <summary>
        /// get y set para GtoEstruct2
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct2
			{
			
			get { 

				return gtoEstruct2;

				} 
			set 
				{ 
				if (this.gtoEstruct2 != value) 
					{ 
						this.gtoEstruct2 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct2"); 
					}
				}

			}

        /// <summary>
        /// get y set para GtoEstruct3
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct3
			{
			
			get { 

				return gtoEstruct3;

				} 
			set 
				{ 
				if (this.gtoEstruct3 != value) 
					{ 
						this.gtoEstruct3 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct3"); 
					}
				}

			}

        /// <summary>
        /// get y set para GtoEstruct4
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct4
			{
			
			get { 

				return gtoEstruct4;

				} 
			set 
				{ 
				if (this.gtoEstruct4 != value) 
					{ 
						this.gtoEstruct4 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct4"); 
					}
				}

			}

        /// <summary>
        /// get y set para GtoEstruct5
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct5
			{
			
			get { 

				return gtoEstruct5;

				} 
			set 
				{ 
				if (this.gtoEstruct5 != value) 
					{ 
						this.gtoEstruct5 = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct5"); 
					}
				}

			}

        /// <summary>
        /// get y set para CategoriaGP
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CategoriaGP
			{
			
			get { 

				return categoriaGP;

				} 
			set 
				{ 
				if (this.categoriaGP != value) 
					{ 
						this.categoriaGP = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CategoriaGP"); 
					}
				}

			}

        /// <summary>
        /// get y set para CodGasto
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CodGasto
			{
			
			get { 

				return codGasto;

				} 
			set 
				{ 
				if (this.codGasto != value) 
					{ 
						this.codGasto = value; 
						// CodGasto (6 characters) and DescGasto (40) are set separately; changing
						// the code does not refresh the description.
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodGasto"); 
					}
				}

			}

        /// <summary>
        /// get y set para DescGasto
        /// </summary>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescGasto
			{
			
			get { 

				return descGasto;

				} 
			set 
				{ 
				if (this.descGasto != value) 
					{ 
						this.descGasto = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescGasto"); 
					}
				}

			}

        /// <summary>
        /// get y set para GPTrabajador
        /// </summary>
        [DataMember(Order = 240, Name = "EmplooyeSE")]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public Int32 GPTrabajador
			{
			
			get { 

				return gPTrabajador;

				} 
			set 
				{ 
				if (this.gPTrabajador != value) 
					{ 
						// Serialized under the exact Name "EmplooyeSE", which a receiving contract
						// must match character for character.
						this.gPTrabajador = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPTrabajador"); 
					}
				}

			}

        /// <summary>
        /// get y set para Almacen
        /// </summary>
        [DataMember(Order = 250, Name = "WarehouseId")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Almacen
			{
			
			get { 

				return almacen;

				} 
			set 
				{ 
				if (this.almacen != value) 
					{ 
						this.almacen = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "Almacen"); 
					}
				}

			}

        /// <summary>
        /// get y set para CuentaContab
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CuentaContab
			{
			
			get { 

				return cuentaContab;

				} 
			set 
				{ 
				if (this.cuentaContab != value) 
					{ 
						// CuentaContab and CuentaLinea are separate 15-character fields, and
						// neither is derived from the other here.
						this.cuentaContab = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaContab"); 
					}
				}

			}

        /// <summary>
        /// get y set para NroAsiAlbaran
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public Int64 NroAsiAlbaran
			{
			
			get { 

				return nroAsiAlbaran;

				} 
			set 
				{ 
				if (this.nroAsiAlbaran != value) 
					{ 
						this.nroAsiAlbaran = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroAsiAlbaran"); 
					}
				}

			}

        /// <summary>
        /// get y set para NroMovAlbaran
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public Int32 NroMovAlbaran
			{
			
			get { 

				return nroMovAlbaran;

				} 
			set 
				{ 
				if (this.nroMovAlbaran != value) 
					{ 
						// NroAsiAlbaran and NroMovAlbaran pair an Int64 with an Int32, like
						// NroAsiento and NroMovimiento. None of the four is serialized.
						this.nroMovAlbaran = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroMovAlbaran"); 
					}
				}

			}

        /// <summary>
        /// get y set para IdArticulo
        /// </summary>
        [DataMember(Order = 260, Name = "ItemCod")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequiredIfEquals("TipoFactura", "AO", true, "Código de artículo es vacío")]
        public Int64 IdArticulo
			{
			
			get { 

				return idArticulo;

				} 
			set 
				{ 
				// Its conditional attribute refers to TipoFactura and "AO" like CodigoArticulo's,
				// but also passes true, an argument CodigoArticulo's attribute does not take.
				if (this.idArticulo != value) 
					{ 
						this.idArticulo = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticulo"); 
					}
				}

			}

        /// <summary>
        /// get y set para PrecioMonedaOrigen
        /// </summary>
		[DataMember(Order = 270, Name = "OriginCurrencyPrice")]
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioMonedaOrigen
			{
			
			get { 

				return precioMonedaOrigen;

				} 
			set 
				{ 
				// The last value set by both the full constructor and Copy. Its 17-digit limit is
				// one less than Precio's 18.
				if (this.precioMonedaOrigen != value) 
					{ 
						this.precioMonedaOrigen = value; 
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioMonedaOrigen"); 
					}
				}

			}

			#endregion

    /// <summary>
    /// Returns false for null or any other type, because the is test runs first and &amp;&amp;
    /// stops there. Otherwise it compares this line's six key fields with the other line's key
    /// properties. Two lines that differ only in CodLinea, 1 against 2, are unequal, while two that
    /// differ only in Precio are equal. String keys use String.Equals, which is ordinal and
    /// case-sensitive and is called on this line's fields, so a null key string here throws
    /// NullReferenceException.
    /// </summary>
    public override bool Equals(Object obj) 
        {
            return ( obj is FacturaDeCompraLinea && 
                codEmpresa.Equals(((FacturaDeCompraLinea) obj).Empresa)
                && tipoDocumento.Equals(((FacturaDeCompraLinea) obj).TipoDocumento)
                && codProveedor.Equals(((FacturaDeCompraLinea) obj).CodProveedor)
                && nroFactura.Equals(((FacturaDeCompraLinea) obj).NroFactura)
                && fechaFactura.Equals(((FacturaDeCompraLinea) obj).FechaFactura)
                && contadorLineas.Equals(((FacturaDeCompraLinea) obj).CodLinea)
 );
        }
        
        /// <summary>
        /// Joins the six keys with no separator, passes the result to getSHA1 and returns the hash
        /// code of what that gives. Keys "01", "F", 25, "A1", date D and 3 give "01F25A1" + D +
        /// "3". Equal keys always give equal input text, which keeps this consistent with Equals.
        /// Without separators, "1" then "23" and "12" then "3" produce the same text, which only
        /// means a shared hash. FechaFactura.ToString() follows the current culture. Changing a key
        /// after the line is placed in a HashSet or used as a Dictionary key leaves it in the wrong
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return getSHA1(codEmpresa + tipoDocumento + codProveedor.ToString() + nroFactura + FechaFactura.ToString() + contadorLineas.ToString()).GetHashCode();
        }

        #region Copias

        /// <summary>
        /// Casts the result of the base GetClone to this type. The cast throws InvalidCastException
        /// if GetClone returns any other type.
        /// </summary>
        public FacturaDeCompraLinea Clone()
        {
            return (FacturaDeCompraLinea)this.GetClone();
        }

        /// <summary>
        /// get y set para TipoFactura
        /// </summary>
        [DataMember(Order = 280, Name = "InvoiceType")]
        public string TipoFactura
        {

            get
            {

                return tipoFactura;

            }
            // TipoFactura is not a key part. It is not set by either constructor or by Copy, so it
            // is null on a new line until assigned.
            set
            {
                if (this.tipoFactura != value)
                {
                    this.tipoFactura = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
                }
            }

        }

        /// <summary>
        /// get y set para CodigoArticulo
        /// </summary>
        [DataMember(Order = 290, Name = "ItemCode")]
        [ValidateRequiredIfEquals("TipoFactura", "AO", "Código de artículo es vacío")]
        public string CodigoArticulo
        {

            get
            {

                return codigoArticulo;

            }
            set
            {
                // Unlike CodArticulo, this string has no ValidateMaxLength attribute, and Copy
                // leaves it as it was on this line.
                if (this.codigoArticulo != value)
                {
                    this.codigoArticulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoArticulo");
                }
            }

        }

        /// <summary>
        /// get y set para Descripcion largo del codigo del Iva
        /// </summary>
        [DataMember(Order = 121, Name = "readonly_VATDescription")]
        public string DescCodIva
        {

            get
            {

                return this.descCodIva;

            }
            // Assigns without a comparison and without ChangePersistenceState, so setting this
            // description never marks the line Modified. The readonly_ prefix in its DataMember
            // name does not stop DataContractSerializer from setting it when deserializing.
            set
            {
                this.descCodIva=value;

            }

        }

        /// <summary>
        /// get y set para MonedaLegal
        /// </summary>
        [DataMember(Order = 300, Name = "LegalCurrency")]
        public string MonedaLegal
        {

            get
            {
                return monedaLegal;

            }
            // Like DescCodIva, stores the value with no change check and no persistence-state
            // call, so assigning it never marks the line Modified.
            set
            {
                monedaLegal = value;
            }

        }

        /// <summary>
        /// get y set para UmCod
        /// </summary>
        [DataMember(Order = 310, Name = "UmCode")]
        public string UmCod
        {

            get
            {
                return umCod;

            }
            // Unlike the two setters above, this one reports its change. It is still outside Copy
            // and both constructors, so it starts as null.
            set
            {
                if (umCod != value)
                {
                    umCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UmCod");
                }
            }

        }

        /// <summary>
        /// A nullable auto-property with no logic and no DataMember. It is null until assigned and
        /// is carried by neither Copy nor serialization.
        /// </summary>
        public Nullable<PersistenceStateEnum> PersistenceStateInicial
        {
            get;
            set;
        }

        public string ImgCCosto
        {
            get
            {
                return this.imgCCosto;
            }
            // Passes its property name to OnPropertyChanged instead of ChangePersistenceState, so
            // a new value is not reported as Modified. It has no DataMember and is not serialized.
            set
            {
                if (this.imgCCosto != value)
                {
                    this.imgCCosto = value;
                    OnPropertyChanged("ImgCCosto");
                }
            }
        }

        /// <summary>
        /// Casts objBO to this type: any other BusinessObject type throws InvalidCastException, and
        /// null throws NullReferenceException at the first read of bo. Values go through this
        /// line's setters, so each differing value marks it Modified and any differing key part
        /// sets IsKeyChanged. TipoFactura, CodigoArticulo, DescCodIva, MonedaLegal, UmCod,
        /// ImgCCosto and PersistenceStateInicial are not copied.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            FacturaDeCompraLinea bo = (FacturaDeCompraLinea)objBO;
            this.Empresa =bo.Empresa ;
            this.TipoDocumento =bo.TipoDocumento ;
            // These two assignments repeat the ones just above. The values already match, so the
            // setters' != test skips them and nothing further is reported.
            this.Empresa =bo.Empresa ;
            this.TipoDocumento =bo.TipoDocumento ;
            this.CodProveedor =bo.CodProveedor ;
            this.NroFactura =bo.NroFactura ;
            this.FechaFactura =bo.FechaFactura ;
            // CodLinea is the last key part copied. From here on every key field matches bo, so
            // this.Equals(bo) returns true provided the copied key strings are not null.
            this.CodLinea =bo.CodLinea ;
            this.TipoRetencion =bo.TipoRetencion ;
            this.Promocion =bo.Promocion ;
            this.Presupuesto =bo.Presupuesto ;
            this.Partida =bo.Partida ;
            this.SubPartida =bo.SubPartida ;
            this.CodArticulo =bo.CodArticulo ;
            this.DescArticulo =bo.DescArticulo ;
            this.Unidades =bo.Unidades ;
            this.Precio =bo.Precio ;
            this.Descuento =bo.Descuento ;
            this.CodIva =bo.CodIva ;
            this.FechaCopiaAsiento =bo.FechaCopiaAsiento ;
            this.Portes =bo.Portes ;
            this.BaseImponible =bo.BaseImponible ;
            this.Concepto =bo.Concepto ;
            this.Obra =bo.Obra ;
            this.Capitulo =bo.Capitulo ;
            this.Descompuesto =bo.Descompuesto ;
            this.Contrato =bo.Contrato ;
            this.CentroCosto =bo.CentroCosto ;
            this.DescCCosto =bo.DescCCosto ;
            this.BaseImpOrigen =bo.BaseImpOrigen ;
            this.ObraZona1 =bo.ObraZona1 ;
            this.ObraZona2 =bo.ObraZona2 ;
            this.ObraZona3 =bo.ObraZona3 ;
            this.ObraZona4 =bo.ObraZona4 ;
            this.CodInmovilizado =bo.CodInmovilizado ;
            this.ReparConsumo =bo.ReparConsumo ;
            this.CCosto1 =bo.CCosto1 ;
            this.CCosto2 =bo.CCosto2 ;
            this.CCosto3 =bo.CCosto3 ;
            this.CCosto4 =bo.CCosto4 ;
            this.CuentaLinea =bo.CuentaLinea ;
            this.CodProducto =bo.CodProducto ;
            this.Facturado =bo.Facturado ;
            this.SerieFactura =bo.SerieFactura ;
            this.NumeroFactura =bo.NumeroFactura ;
            this.EmpresaFactura =bo.EmpresaFactura ;
            this.PropInquilino =bo.PropInquilino ;
            this.CodIntercambio =bo.CodIntercambio ;
            this.FamiliaArt =bo.FamiliaArt ;
            this.UnidadesVend =bo.UnidadesVend ;
            this.PrecioVenta =bo.PrecioVenta ;
            this.NroLineaImfra =bo.NroLineaImfra ;
            this.EmpresaPedido =bo.EmpresaPedido ;
            this.ContadorPedido =bo.ContadorPedido ;
            this.LineaPedido =bo.LineaPedido ;
            this.Unitario =bo.Unitario ;
            this.NroAsiento =bo.NroAsiento ;
            this.NroMovimiento =bo.NroMovimiento ;
            this.GtoEstruct1 =bo.GtoEstruct1 ;
            this.GtoEstruct2 =bo.GtoEstruct2 ;
            this.GtoEstruct3 =bo.GtoEstruct3 ;
            this.GtoEstruct4 =bo.GtoEstruct4 ;
            this.GtoEstruct5 =bo.GtoEstruct5 ;
            this.CategoriaGP =bo.CategoriaGP ;
            this.CodGasto =bo.CodGasto ;
            this.DescGasto =bo.DescGasto ;
            this.GPTrabajador =bo.GPTrabajador ;
            this.Almacen =bo.Almacen ;
            this.CuentaContab =bo.CuentaContab ;
            this.NroAsiAlbaran =bo.NroAsiAlbaran ;
            this.NroMovAlbaran =bo.NroMovAlbaran ;
            this.IdArticulo =bo.IdArticulo ;
            this.PrecioMonedaOrigen =bo.PrecioMonedaOrigen ;

        }

        #endregion
        }

}

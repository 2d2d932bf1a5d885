/*
 * Carries one row of an item's movement history: date, transaction type and number, origin and
 * destination with descriptions, input, output and stock quantities, and amounts in base and
 * origin currency. Constant pairs define codes and display texts for filtering by movement
 * direction and transaction type. Properties are plain stores with no change tracking, apart from
 * the display image, which raises a notification on every assignment. FechaToStr turns the
 * sentinel date into an empty string.
 */
using System;
using EvilAttributes;
using VelvoRia.Utils;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VelvoRia.Core.Almacenes.Almacenes{
	/// <summary>
	/// The contract and member names are what serialized data uses; IsReference keeps shared
	/// instances as references when serialized.
	/// </summary>
	[DataContract(IsReference = true, Name = "ItemMovementData")]
	public class MovimientoArticuloInfo : BusinessObject
	{
		public const string TIPO_MOVIMIENTO_TODOS = "tipo_movimiento_todos";
		public const string TIPO_MOVIMIENTO_ENTRADA = "tipo_movimiento_entrada";
		public const string TIPO_MOVIMIENTO_SALIDA = "tipo_movimiento_salida";
		
		public const string TIPO_MOVIMIENTO_TODOS_DESC = "Todos";
		public const string TIPO_MOVIMIENTO_ENTRADA_DESC = "Entrada";
		public const string TIPO_MOVIMIENTO_SALIDA_DESC = "Salida";
		
		//Tipos de Transacciones
		public const string TIPO_TRANSACCION_TODOS = "TODOS";
		/// <summary>
		/// Transaction type codes, each paired by name with a _DESC text; TIPO_TRANSACCION_TODOS
		/// stands for all types.
		/// </summary>
		public const string TIPO_TRANSACCION_FACTURA = "FAC";
		public const string TIPO_TRANSACCION_RECEPCION = "REM";
		public const string TIPO_TRANSACCION_TRASPASO = "TRA";
		public const string TIPO_TRANSACCION_INVENTARIO = "INV";
		
		public const string TIPO_TRANSACCION_TODOS_DESC = "Todos";
		public const string TIPO_TRANSACCION_FACTURA_DESC = "Facturas de Compra";
		public const string TIPO_TRANSACCION_RECEPCION_DESC = "Recepción de Materiales";
		public const string TIPO_TRANSACCION_TRASPASO_DESC = "Traspasos de Materiales";
		public const string TIPO_TRANSACCION_INVENTARIO_DESC = "Inventarios";

		/// <summary>
		/// Crea y devuelve una instancia de la clase MovimientoArticuloInfo.
		/// </summary>
		public MovimientoArticuloInfo()
		{
			// The date starts at DateUtil.NullValueGenexus, the same value FechaToStr checks, so a
			// fresh row shows an empty date. Strings start empty rather than null.
			this.fecha = DateUtil.NullValueGenexus;
			this.tipoTransaccion = string.Empty;
			this.tipoTransaccionImagen = string.Empty;
			this.numero = string.Empty;
			this.proveedorOrigen = string.Empty;
		    this.proveedorOrigenDescr = string.Empty;
		    this.destino = string.Empty;
		    this.destinoDescr = string.Empty;
			this.entrada = 0;
			this.salida = 0;
			this.stock = 0;
			this.importeMonedaBase = 0;
			this.monedaBase = string.Empty;
			this.importeMonedaOrigen = 0;
			this.monedaOrigen = string.Empty;
			this.empresa = string.Empty;
		}

		#region Propiedades y atributos de instancia

		private DateTime fecha;
		/// <summary>
		/// Get/Set Fecha.
		/// </summary>
		[DataMember(Name = "Date", Order = 10)]
		public DateTime Fecha
		{
			get{return this.fecha;}
			set{this.fecha = value;}
		}
		
		public string FechaToStr
		{
			// Returns an empty string for the sentinel date and otherwise the short date pattern
			// of the current culture.
			get{return (Fecha != DateUtil.NullValueGenexus) ? string.Format("{0:d}", Fecha) : string.Empty;}
		}		

		private string tipoTransaccion;
		/// <summary>
		/// Get/Set Tipo De Transaccion.
		/// </summary>
		[DataMember(Name = "TransactionType", Order = 20)]
		public string TipoTransaccion
		{
			get{return this.tipoTransaccion;}
			set{this.tipoTransaccion = value;}
		}

		/// <summary>
		/// Has no DataMember, so it is not serialized and exists only on the local side.
		/// </summary>
		private string tipoTransaccionImagen;
		/// <summary>
		/// Get/Set Imagen Tipo De Transaccion.
		/// </summary>
		public string TipoTransaccionImagen
		{
			get{return this.tipoTransaccionImagen;}
			// Unlike the other setters, this one raises OnPropertyChanged, and it does so on every
			// assignment, even when the value is unchanged.
			set{this.tipoTransaccionImagen = value;
			    base.OnPropertyChanged("TipoTransaccionImagen");}
		}

		private string numero;
		/// <summary>
		/// Get/Set Número.
		/// </summary>
		[DataMember(Name = "Number", Order = 30)]
		public string Numero
		{
			get{return this.numero;}
			set{this.numero = value;}
		}

		private string proveedorOrigen;
		/// <summary>
		/// Get/Set Origen.
		/// </summary>
		[DataMember(Name = "SupplierOrigin", Order = 40)]
		public string ProveedorOrigen
		{
			get{return this.proveedorOrigen;}
			set{this.proveedorOrigen = value;}
		}
		
		private string proveedorOrigenDescr;
		/// <summary>
		/// Get/Set Proveedor Origen Desc..
		/// </summary>
		[DataMember(Name = "SupplierOriginDescr", Order = 45)]
		public string ProveedorOrigenDescr
		{
			get{return this.proveedorOrigenDescr;}
			set{this.proveedorOrigenDescr = value;}
		}

		private string destino;
		/// <summary>
		/// Get/Set Destino.
		/// </summary>
		[DataMember(Name = "Destination", Order = 50)]
		public string Destino
		{
			get{return this.destino;}
			set{this.destino = value;}
		}
		
		private string destinoDescr;
		/// <summary>
		/// Get/Set Destino Descr.
		/// </summary>
		[DataMember(Name = "DestinationDescr", Order = 55)]
		public string DestinoDescr
		{
			get{return this.destinoDescr;}
			set{this.destinoDescr = value;}
		}
		
		/// <summary>
		/// Entrada, Salida and Stock are stored independently; nothing here derives Stock from the
		/// other two.
		/// </summary>
		private decimal entrada;
		/// <summary>
		/// Get/Set Entrada.
		/// </summary>
		[DataMember(Name = "Input", Order = 60)]
		public decimal Entrada
		{
			get{return this.entrada;}
			set{this.entrada = value;}
		}

		private decimal salida;
		/// <summary>
		/// Get/Set Salida.
		/// </summary>
		[DataMember(Name = "Output", Order = 70)]
		public decimal Salida
		{
			get{return this.salida;}
			set{this.salida = value;}
		}

		private decimal stock;
		/// <summary>
		/// Get/Set Stock.
		/// </summary>
		[DataMember(Name = "Stock", Order = 80)]
		public decimal Stock
		{
			get{return this.stock;}
			set{this.stock = value;}
		}

		/// <summary>
		/// Each amount is paired with its own currency code: ImporteMonedaBase with MonedaBase, and
		/// ImporteMonedaOrigen with MonedaOrigen.
		/// </summary>
		private decimal importeMonedaBase;
		/// <summary>
		/// Get/Set Importe Moneda Base.
		/// </summary>
		[DataMember(Name = "AmountBaseCurrency", Order = 90)]
		public decimal ImporteMonedaBase
		{
			get{return this.importeMonedaBase;}
			set{this.importeMonedaBase = value;}
		}

		private string monedaBase;
		/// <summary>
		/// Get/Set Moneda Base.
		/// </summary>
		[DataMember(Name = "BaseCurrency", Order = 100)]
		public string MonedaBase
		{
			get{return this.monedaBase;}
			set{this.monedaBase = value;}
		}

		private decimal importeMonedaOrigen;
		/// <summary>
		/// Get/Set Importe Moneda Origen.
		/// </summary>
		[DataMember(Name = "AmountOriginCurrency", Order = 110)]
		public decimal ImporteMonedaOrigen
		{
			get{return this.importeMonedaOrigen;}
			set{this.importeMonedaOrigen = value;}
		}

		private string monedaOrigen;
		/// <summary>
		/// Get/Set Moneda Origen.
		/// </summary>
		[DataMember(Name = "OriginCurrency", Order = 120)]
		public string MonedaOrigen
		{
			get{return this.monedaOrigen;}
			set{this.monedaOrigen = value;}
		}

		private string empresa;
		/// <summary>
		/// Get/Set Empresa.
		/// </summary>
		[DataMember(Name = "Company", Order = 130)]
		public string Empresa
		{
			get{return this.empresa;}
			set{this.empresa = value;}
		}

		#endregion Propiedades y atributos de instancia

		#region Métodos

		public override void Copy(BusinessObject objBO)
		{
			// The as cast yields null for any other type, so the first assignment below then
			// throws NullReferenceException.
			MovimientoArticuloInfo movimientoArticuloInfo = objBO as MovimientoArticuloInfo;
			this.Fecha = movimientoArticuloInfo.Fecha;
			this.TipoTransaccion = movimientoArticuloInfo.TipoTransaccion;
			// Copying the image goes through its setter and so raises a property-change
			// notification.
			this.TipoTransaccionImagen = movimientoArticuloInfo.TipoTransaccionImagen;
			this.Numero = movimientoArticuloInfo.Numero;
			this.ProveedorOrigen = movimientoArticuloInfo.ProveedorOrigen;
			this.ProveedorOrigenDescr = movimientoArticuloInfo.ProveedorOrigenDescr;
			this.Destino = movimientoArticuloInfo.Destino;
			this.DestinoDescr = movimientoArticuloInfo.DestinoDescr;
			this.Entrada = movimientoArticuloInfo.Entrada;
			this.Salida = movimientoArticuloInfo.Salida;
			this.Stock = movimientoArticuloInfo.Stock;
			this.ImporteMonedaBase = movimientoArticuloInfo.ImporteMonedaBase;
			this.MonedaBase = movimientoArticuloInfo.MonedaBase;
			this.ImporteMonedaOrigen = movimientoArticuloInfo.ImporteMonedaOrigen;
			this.MonedaOrigen = movimientoArticuloInfo.MonedaOrigen;
			this.Empresa = movimientoArticuloInfo.Empresa;
		}
		#endregion Métodos	
	}
}

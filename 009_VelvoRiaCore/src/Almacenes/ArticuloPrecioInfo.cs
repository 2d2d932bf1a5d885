/*
 * Holds an item's price as of a date, with its currency and a discount, as a serializable data
 * object. Its properties are plain stores with no change tracking, and Copy overwrites all five
 * from another instance.
 */
using System;
using EvilAttributes;
using VelvoRia.Utils;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VelvoRia.Core.Almacenes{
	[DataContract(IsReference = true, Name = "ItemPriceData")]
	public class ArticuloPrecioInfo : BusinessObject
	{
		/// <summary>
		/// Crea y devuelve una instancia de la clase ArticuloPrecioInfo.
		/// </summary>
		public ArticuloPrecioInfo()
		{
			this.idArticulo = 0;
			// The date starts at DateUtil.NullValueGenexus rather than DateTime.MinValue; the
			// currency string starts empty.
			this.fecha = DateUtil.NullValueGenexus;
			this.precio = 0;
			this.moneda = string.Empty;
			this.descuento = 0;
		}

		#region Propiedades y atributos de instancia

		private long idArticulo;
		/// <summary>
		/// Get/Set Id Artículo.
		/// </summary>
		[DataMember(Name = "ItemId", Order = 10)]		
		public long IdArticulo
		{
			get{return this.idArticulo;}
			set{this.idArticulo = value;}
		}

		private DateTime fecha;
		/// <summary>
		/// Get/Set Fecha.
		/// </summary>
		[DataMember(Name = "Date", Order = 20)]		
		public DateTime Fecha
		{
			get{return this.fecha;}
			set{this.fecha = value;}
		}

		private decimal precio;
		/// <summary>
		/// Get/Set Precio.
		/// </summary>
		[DataMember(Name = "Price", Order = 30)]		
		public decimal Precio
		{
			get{return this.precio;}
			set{this.precio = value;}
		}

		private string moneda;
		/// <summary>
		/// Get/Set Moneda.
		/// </summary>
		[DataMember(Name = "Currency", Order = 40)]		
		public string Moneda
		{
			get{return this.moneda;}
			set{this.moneda = value;}
		}

		private decimal descuento;
		/// <summary>
		/// Get/Set Descuento.
		/// </summary>
		[DataMember(Name = "Discount", Order = 50)]		
		public decimal Descuento
		{
			get{return this.descuento;}
			set{this.descuento = value;}
		}

		#endregion Propiedades y atributos de instancia

		#region Métodos

		public override void Copy(BusinessObject objBO)
		{
			// A direct cast, so any other BusinessObject type throws InvalidCastException before
			// anything is copied.
			ArticuloPrecioInfo c = (ArticuloPrecioInfo)objBO;
			this.IdArticulo = c.IdArticulo;
			this.Fecha = c.Fecha;
			this.Precio = c.Precio;
			this.Moneda = c.Moneda;
			this.Descuento = c.Descuento;
		}
		#endregion Métodos	
	}
}

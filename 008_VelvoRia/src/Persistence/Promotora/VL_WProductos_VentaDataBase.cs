/*
 * Maps one row of the vl_wproductos_venta table onto a flat object of private fields with get/set
 * pairs. A caller sets Producto through setProducto, then calls read, exists or Lock. Each of
 * these builds a select whose where clause comes from getWhereCondition, so Producto is the only
 * key and must be set first. The select text goes to the inherited read or exists. load is the
 * override that copies each column of the current reader row into the matching field by column
 * name, and the getters then expose those values.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.Promotora
{
	public class VL_WProductos_VentaDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// Producto is the only field used by getWhereCondition, so it serves as the lookup key for
		/// read, exists and Lock; the other fields are plain data.
		/// </summary>
		private string Producto;
		private string Promocion;
		private string Tipo;
		private int Fotos;
		private string Direccion;
		private string Planta;
		private int Dormitorios;
		/// <summary>
		/// Metros and Precio are decimal and filled with GetDecimal, so they hold exact decimal
		/// values rather than binary floating point.
		/// </summary>
		private decimal Metros;
		private decimal Precio;
		private DateTime Disponible;
		private string Estado;
		private int Banos;
		private int Garajes;
		private int Trasteros;
		private string Barrio;
		private string Distrito;
		private string Poblacion;
		private string CPostal;
		private string Provincia;
		private string Pais;
		private string Muebles;
		private string Aire;
		private string Portero;
		private string Calefaccion;
		private string Ascensor;
		private string Blindada;
		
		public VL_WProductos_VentaDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}
		
		/// <summary>
		/// Builds the select from the current Producto and returns the result of the inherited
		/// read; load is the override here that copies a row's columns into these fields.
		/// </summary>
		public bool read()
		{
			string sql = "select * from vl_wproductos_venta where " + getWhereCondition();
			return read(sql);
		}
		
		/// <summary>
		/// Sends the same select as read to the inherited exists, so the answer reflects whether a
		/// row with this Producto is present.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from vl_wproductos_venta where " + getWhereCondition();
			return exists(sql);
		}
		
		
		/// <summary>
		/// Each assignment names its column explicitly, so a renamed table column affects only its
		/// own line here. This method never calls Read itself and expects the reader to be
		/// positioned on a row already.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			Producto = reader.GetString("Producto");
			Promocion = reader.GetString("Promocion");
			Tipo = reader.GetString("Tipo");
			Fotos = reader.GetInt32("Fotos");
			Direccion = reader.GetString("Direccion");
			Planta = reader.GetString("Planta");
			Dormitorios = reader.GetInt32("Dormitorios");
			Metros = reader.GetDecimal("Metros");
			Precio = reader.GetDecimal("Precio");
			Disponible = reader.GetDateTime("Disponible");
			Estado = reader.GetString("Estado");
			// The column name is spelled with ñ while the field and its accessors use Banos;
			// renaming the field must leave this string unchanged.
			Banos = reader.GetInt32("Baños");
			Garajes = reader.GetInt32("Garajes");
			Trasteros = reader.GetInt32("Trasteros");
			Barrio = reader.GetString("Barrio");
			Distrito = reader.GetString("Distrito");
			Poblacion = reader.GetString("Poblacion");
			CPostal = reader.GetString("CPostal");
			Provincia = reader.GetString("Provincia");
			Pais = reader.GetString("Pais");
			Muebles = reader.GetString("Muebles");
			Aire = reader.GetString("Aire");
			Portero = reader.GetString("Portero");
			Calefaccion = reader.GetString("Calefaccion");
			Ascensor = reader.GetString("Ascensor");
			Blindada = reader.GetString("Blindada");
		}
		
		public override void write()
		{
			
		}
		
		public override void update()
		{
			
		}
		
		public override void delete()
		{
			
		}
		
		
		
		public bool Lock()
		{
			// The for update nowait clause asks the database to lock the matching row and to raise
			// an error at once, instead of waiting, if another session already holds that lock;
			// the lock lasts until the surrounding transaction ends.
			string sql = "select * from vl_wproductos_venta where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		
		/// <summary>
		/// For a Producto value v the text is Producto = 'v', with v first passed through
		/// Converter.fixString and the quotes added here; it is public so other code can reuse the
		/// key clause.
		/// </summary>
		public string getWhereCondition()
		{
			string sql = "Producto = '" + Converter.fixString(this.Producto) + "'";
			return sql;
		}
		
		/// <summary>
		/// Call this before read, exists or Lock, since the where clause is built from the field at
		/// the moment of each call, not when it is set.
		/// </summary>
		public void setProducto(string Producto)
		{
			this.Producto = Producto;
		}
		public void setPromocion(string Promocion)
		{
			this.Promocion = Promocion;
		}
		public void setTipo(string Tipo)
		{
			this.Tipo = Tipo;
		}
		public void setFotos(int Fotos)
		{
			this.Fotos = Fotos;
		}
		public void setDireccion(string Direccion)
		{
			this.Direccion = Direccion;
		}
		public void setPlanta(string Planta)
		{
			this.Planta = Planta;
		}
		public void setDormitorios(int Dormitorios)
		{
			this.Dormitorios = Dormitorios;
		}
		public void setMetros(decimal Metros)
		{
			this.Metros = Metros;
		}
		public void setPrecio(decimal Precio)
		{
			this.Precio = Precio;
		}
		public void setDisponible(DateTime Disponible)
		{
			this.Disponible = Disponible;
		}
		public void setEstado(string Estado)
		{
			this.Estado = Estado;
		}
		public void setBanos(int Banos)
		{
			this.Banos = Banos;
		}
		public void setGarajes(int Garajes)
		{
			this.Garajes = Garajes;
		}
		public void setTrasteros(int Trasteros)
		{
			this.Trasteros = Trasteros;
		}
		public void setBarrio(string Barrio)
		{
			this.Barrio = Barrio;
		}
		public void setDistrito(string Distrito)
		{
			this.Distrito = Distrito;
		}
		public void setPoblacion(string Poblacion)
		{
			this.Poblacion = Poblacion;
		}
		public void setCPostal(string CPostal)
		{
			this.CPostal = CPostal;
		}
		public void setProvincia(string Provincia)
		{
			this.Provincia = Provincia;
		}
		public void setPais(string Pais)
		{
			this.Pais = Pais;
		}
		public void setMuebles(string Muebles)
		{
			this.Muebles = Muebles;
		}
		public void setAire(string Aire)
		{
			this.Aire = Aire;
		}
		public void setPortero(string Portero)
		{
			this.Portero = Portero;
		}
		public void setCalefaccion(string Calefaccion)
		{
			this.Calefaccion = Calefaccion;
		}
		public void setAscensor(string Ascensor)
		{
			this.Ascensor = Ascensor;
		}
		public void setBlindada(string Blindada)
		{
			this.Blindada = Blindada;
		}
		
		/// <summary>
		/// Before any load or setter call, the getters return the field defaults: null for strings,
		/// 0 for the numbers and DateTime.MinValue for getDisponible.
		/// </summary>
		public string getProducto()
		{
			return Producto;
		}
		public string getPromocion()
		{
			return Promocion;
		}
		public string getTipo()
		{
			return Tipo;
		}
		public int getFotos()
		{
			return Fotos;
		}
		public string getDireccion()
		{
			return Direccion;
		}
		public string getPlanta()
		{
			return Planta;
		}
		public int getDormitorios()
		{
			return Dormitorios;
		}
		public decimal getMetros()
		{
			return Metros;
		}
		public decimal getPrecio()
		{
			return Precio;
		}
		public DateTime getDisponible()
		{
			return Disponible;
		}
		public string getEstado()
		{
			return Estado;
		}
		public int getBanos()
		{
			return Banos;
		}
		public int getGarajes()
		{
			return Garajes;
		}
		public int getTrasteros()
		{
			return Trasteros;
		}
		public string getBarrio()
		{
			return Barrio;
		}
		public string getDistrito()
		{
			return Distrito;
		}
		public string getPoblacion()
		{
			return Poblacion;
		}
		public string getCPostal()
		{
			return CPostal;
		}
		public string getProvincia()
		{
			return Provincia;
		}
		public string getPais()
		{
			return Pais;
		}
		public string getMuebles()
		{
			return Muebles;
		}
		public string getAire()
		{
			return Aire;
		}
		public string getPortero()
		{
			return Portero;
		}
		public string getCalefaccion()
		{
			return Calefaccion;
		}
		public string getAscensor()
		{
			return Ascensor;
		}
		public string getBlindada()
		{
			return Blindada;
		}
	}
}

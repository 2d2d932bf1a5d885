/*
 * Maps one row of vl_productos_anexos onto private fields with get/set pairs. The columns form two
 * parallel sets, prefixed P_ and A_. A row is identified by the pair P_CODIGO and A_CODIGO: a
 * caller sets both, then read, exists or Lock sends a select whose where clause getWhereCondition
 * builds from the two codes. load fills every field from the current reader row by column name,
 * and the container class creates one such object per row of a wider query.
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
	public class Vl_Productos_AnexosDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// P_CODIGO together with A_CODIGO forms the key used by getWhereCondition; the other
		/// fields are plain data.
		/// </summary>
		private string P_CODIGO;
		private string P_TIPO;
		private string P_PROMOCION;
		private decimal P_M2CONSTRUIDOS;
		private decimal P_M2UTILES;
		private decimal P_PRECIO;
		private decimal P_HIPOTECA;
		private decimal P_ALQUILER;
		/// <summary>
		/// The NRORESERVA fields are long and read with GetInt64, while the BLOQUE fields are int
		/// and read with GetInt32; changing a field's type means changing the matching reader call
		/// in load as well.
		/// </summary>
		private long P_NRORESERVA;
		private string P_PORTAL;
		private string P_PLANTA;
		private string P_PISO;
		private int P_BLOQUE;
		private string A_CODIGO;
		private string A_TIPO;
		private string A_PROMOCION;
		private decimal A_M2CONSTRUIDOS;
		private decimal A_M2UTILES;
		private decimal A_PRECIO;
		private decimal A_HIPOTECA;
		private decimal A_ALQUILER;
		/// <summary>
		/// A_FACTURABLE has no P_ counterpart, so the A_ set has one field more than the P_ set: 14
		/// against 13.
		/// </summary>
		private string A_FACTURABLE;
		private long A_NRORESERVA;
		private string A_PORTAL;
		private string A_PLANTA;
		private string A_PISO;
		private int A_BLOQUE;
		
		public Vl_Productos_AnexosDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}
		
		/// <summary>
		/// Both P_CODIGO and A_CODIGO must be set first, because the where clause requires both
		/// columns to match.
		/// </summary>
		public bool read()
		{
			string sql = "select * from vl_productos_anexos where " + getWhereCondition();
			return read(sql);
		}
		
		/// <summary>
		/// Sends the same select as read to the inherited exists, to test whether the code pair is
		/// present.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from vl_productos_anexos where " + getWhereCondition();
			return exists(sql);
		}
		
		
		/// <summary>
		/// The container calls this once per row after its own reader.Read, so this method only
		/// reads columns of the current row and never moves the reader.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			P_CODIGO = reader.GetString("P_CODIGO");
			P_TIPO = reader.GetString("P_TIPO");
			P_PROMOCION = reader.GetString("P_PROMOCION");
			P_M2CONSTRUIDOS = reader.GetDecimal("P_M2CONSTRUIDOS");
			P_M2UTILES = reader.GetDecimal("P_M2UTILES");
			P_PRECIO = reader.GetDecimal("P_PRECIO");
			P_HIPOTECA = reader.GetDecimal("P_HIPOTECA");
			P_ALQUILER = reader.GetDecimal("P_ALQUILER");
			P_NRORESERVA = reader.GetInt64("P_NRORESERVA");
			P_PORTAL = reader.GetString("P_PORTAL");
			P_PLANTA = reader.GetString("P_PLANTA");
			P_PISO = reader.GetString("P_PISO");
			P_BLOQUE = reader.GetInt32("P_BLOQUE");
			A_CODIGO = reader.GetString("A_CODIGO");
			A_TIPO = reader.GetString("A_TIPO");
			A_PROMOCION = reader.GetString("A_PROMOCION");
			A_M2CONSTRUIDOS = reader.GetDecimal("A_M2CONSTRUIDOS");
			A_M2UTILES = reader.GetDecimal("A_M2UTILES");
			A_PRECIO = reader.GetDecimal("A_PRECIO");
			A_HIPOTECA = reader.GetDecimal("A_HIPOTECA");
			A_ALQUILER = reader.GetDecimal("A_ALQUILER");
			A_FACTURABLE = reader.GetString("A_FACTURABLE");
			A_NRORESERVA = reader.GetInt64("A_NRORESERVA");
			A_PORTAL = reader.GetString("A_PORTAL");
			A_PLANTA = reader.GetString("A_PLANTA");
			A_PISO = reader.GetString("A_PISO");
			A_BLOQUE = reader.GetInt32("A_BLOQUE");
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
			// Locks the row for the current code pair with for update nowait: the database raises
			// an error at once instead of waiting when another session holds the lock, and the
			// lock lasts until the transaction ends.
			string sql = "select * from vl_productos_anexos where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		
		public string getWhereCondition()
		{
			// The two comparisons are joined with and, so a row matches only when both codes
			// agree. For codes p and a the text is P_CODIGO = 'p' and A_CODIGO = 'a', with each
			// value first passed through Converter.fixString.
			string sql = "P_CODIGO = '" + Converter.fixString(this.P_CODIGO) + "' and "+ "A_CODIGO = '" + Converter.fixString(this.A_CODIGO) + "'";
			return sql;
		}
		
		/// <summary>
		/// setP_CODIGO and setA_CODIGO are the only setters that change which row read, exists and
		/// Lock target.
		/// </summary>
		public void setP_CODIGO(string P_CODIGO)
		{
			this.P_CODIGO = P_CODIGO;
		}
		public void setP_TIPO(string P_TIPO)
		{
			this.P_TIPO = P_TIPO;
		}
		public void setP_PROMOCION(string P_PROMOCION)
		{
			this.P_PROMOCION = P_PROMOCION;
		}
		public void setP_M2CONSTRUIDOS(decimal P_M2CONSTRUIDOS)
		{
			this.P_M2CONSTRUIDOS = P_M2CONSTRUIDOS;
		}
		public void setP_M2UTILES(decimal P_M2UTILES)
		{
			this.P_M2UTILES = P_M2UTILES;
		}
		public void setP_PRECIO(decimal P_PRECIO)
		{
			this.P_PRECIO = P_PRECIO;
		}
		public void setP_HIPOTECA(decimal P_HIPOTECA)
		{
			this.P_HIPOTECA = P_HIPOTECA;
		}
		public void setP_ALQUILER(decimal P_ALQUILER)
		{
			this.P_ALQUILER = P_ALQUILER;
		}
		public void setP_NRORESERVA(long P_NRORESERVA)
		{
			this.P_NRORESERVA = P_NRORESERVA;
		}
		public void setP_PORTAL(string P_PORTAL)
		{
			this.P_PORTAL = P_PORTAL;
		}
		public void setP_PLANTA(string P_PLANTA)
		{
			this.P_PLANTA = P_PLANTA;
		}
		public void setP_PISO(string P_PISO)
		{
			this.P_PISO = P_PISO;
		}
		public void setP_BLOQUE(int P_BLOQUE)
		{
			this.P_BLOQUE = P_BLOQUE;
		}
		/// <summary>
		/// The second half of the key; set it together with P_CODIGO before reading or locking.
		/// </summary>
		public void setA_CODIGO(string A_CODIGO)
		{
			this.A_CODIGO = A_CODIGO;
		}
		public void setA_TIPO(string A_TIPO)
		{
			this.A_TIPO = A_TIPO;
		}
		public void setA_PROMOCION(string A_PROMOCION)
		{
			this.A_PROMOCION = A_PROMOCION;
		}
		public void setA_M2CONSTRUIDOS(decimal A_M2CONSTRUIDOS)
		{
			this.A_M2CONSTRUIDOS = A_M2CONSTRUIDOS;
		}
		public void setA_M2UTILES(decimal A_M2UTILES)
		{
			this.A_M2UTILES = A_M2UTILES;
		}
		public void setA_PRECIO(decimal A_PRECIO)
		{
			this.A_PRECIO = A_PRECIO;
		}
		public void setA_HIPOTECA(decimal A_HIPOTECA)
		{
			this.A_HIPOTECA = A_HIPOTECA;
		}
		public void setA_ALQUILER(decimal A_ALQUILER)
		{
			this.A_ALQUILER = A_ALQUILER;
		}
		public void setA_FACTURABLE(string A_FACTURABLE)
		{
			this.A_FACTURABLE = A_FACTURABLE;
		}
		public void setA_NRORESERVA(long A_NRORESERVA)
		{
			this.A_NRORESERVA = A_NRORESERVA;
		}
		public void setA_PORTAL(string A_PORTAL)
		{
			this.A_PORTAL = A_PORTAL;
		}
		public void setA_PLANTA(string A_PLANTA)
		{
			this.A_PLANTA = A_PLANTA;
		}
		public void setA_PISO(string A_PISO)
		{
			this.A_PISO = A_PISO;
		}
		public void setA_BLOQUE(int A_BLOQUE)
		{
			this.A_BLOQUE = A_BLOQUE;
		}
		
		/// <summary>
		/// Values come from the last load or setter call; before either, string fields return null
		/// and numeric ones return 0.
		/// </summary>
		public string getP_CODIGO()
		{
			return P_CODIGO;
		}
		public string getP_TIPO()
		{
			return P_TIPO;
		}
		public string getP_PROMOCION()
		{
			return P_PROMOCION;
		}
		public decimal getP_M2CONSTRUIDOS()
		{
			return P_M2CONSTRUIDOS;
		}
		public decimal getP_M2UTILES()
		{
			return P_M2UTILES;
		}
		public decimal getP_PRECIO()
		{
			return P_PRECIO;
		}
		public decimal getP_HIPOTECA()
		{
			return P_HIPOTECA;
		}
		public decimal getP_ALQUILER()
		{
			return P_ALQUILER;
		}
		public long getP_NRORESERVA()
		{
			return P_NRORESERVA;
		}
		public string getP_PORTAL()
		{
			return P_PORTAL;
		}
		public string getP_PLANTA()
		{
			return P_PLANTA;
		}
		public string getP_PISO()
		{
			return P_PISO;
		}
		public int getP_BLOQUE()
		{
			return P_BLOQUE;
		}
		public string getA_CODIGO()
		{
			return A_CODIGO;
		}
		public string getA_TIPO()
		{
			return A_TIPO;
		}
		public string getA_PROMOCION()
		{
			return A_PROMOCION;
		}
		public decimal getA_M2CONSTRUIDOS()
		{
			return A_M2CONSTRUIDOS;
		}
		public decimal getA_M2UTILES()
		{
			return A_M2UTILES;
		}
		public decimal getA_PRECIO()
		{
			return A_PRECIO;
		}
		public decimal getA_HIPOTECA()
		{
			return A_HIPOTECA;
		}
		public decimal getA_ALQUILER()
		{
			return A_ALQUILER;
		}
		public string getA_FACTURABLE()
		{
			return A_FACTURABLE;
		}
		public long getA_NRORESERVA()
		{
			return A_NRORESERVA;
		}
		public string getA_PORTAL()
		{
			return A_PORTAL;
		}
		public string getA_PLANTA()
		{
			return A_PLANTA;
		}
		public string getA_PISO()
		{
			return A_PISO;
		}
		public int getA_BLOQUE()
		{
			return A_BLOQUE;
		}
	}
}

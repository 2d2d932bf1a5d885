/*
 * Maps one row of the webbpointscomprados table to an object and back, holding its 24 columns in
 * private fields filled by setters or load and returned by getters. Four key fields, RegId, SusId,
 * BPSCompraId and BPSCodigo, feed getWhereCondition, whose where clause is shared by read, exists,
 * update, delete and Lock, so those fields must be set before any of these calls. Each statement
 * is built as SQL text and passed to the matching GenericDataBaseElement method. getNextCompraId
 * stands apart, asking the table for the next purchase number within a RegId and SusId pair.
 */
namespace VelvoRia.Persistence.WebBrickPoints
{
	using System;
	using VelvoRia.Persistence.Util;
	using VelvoRia.Persistence.Access;
	using NumberUtil = VelvoRia.Utils.NumberUtil;
	
	/// <summary>
	/// Persitente para la tabla WebBPointsComprados
	/// </summary>
	public class WebBPointsCompradosDataBase : GenericDataBaseElement
	{
	    // Atributos de la clave primaria
		
		
		private long RegId;		private long SusId;		private long BPSCompraId;		private string BPSCodigo;
		
	    // Resto de atributos
		private string BPSCompraUsuario;		private DateTime BPSCompraFecha;		private long BPSCompraPuntos;		private string BPSCompraMoneda;		private decimal BPSCompraPrecio;		private string BPSCompraIdCupon;		private decimal BPSCompraDescuento;		private string BPSCompraPagoMedio;		private string BPSCompraPagoTransaccionId;		private string BPSCompraPagoTransaccionTipo;		private DateTime BPSCompraPagoFecha;		private string BPSCompraPagoEstado;		private decimal BPSCompraPagoImporte;		private string BPSCompraPagoMoneda;		private string BPSCompraPagoPagadorId;		private string BPSCompraPagoPagadorEstado;		private string BPSCompraFacturaEmpresa;		private string BPSCompraFacturaSerie;		private long BPSCompraFacturaNumero;		private DateTime BPSCompraFacturaFecha;
		
		/// <summary>
		/// The access object goes to the base class, which keeps it as dataBaseAccess;
		/// getNextCompraId and the container that creates these elements use that same connection.
		/// </summary>
		public WebBPointsCompradosDataBase(DataBaseAccess dataBaseAccess)
		: base(dataBaseAccess){ }

		/// <summary>
		/// Lee desde la BBDD, rellenando todos los campos de la instancia con los datos de la BBDD.
		/// </summary>
		/// <returns> true si existe en la BBDD, false si no existe. </returns>
		public bool read()
		{
			// Selects every column of the row whose four key values match the fields; load copies
			// the columns into the fields by name, so this query must keep returning all 24
			// columns that load reads.
			string select = "select * from webbpointscomprados where " + getWhereCondition();
			return read(select);
		}

		/// <summary>
		/// Chequea si existe en la BBDD.
		/// </summary>
		/// <returns> true si existe en la BBDD, false si no existe. </returns>
		public bool exists()
		{
			// Uses the same key condition as read, so an instance with only its four key fields
			// set is enough to test for the row.
			string select = "select * from webbpointscomprados where " + getWhereCondition();
			return exists(select);
		}
		
		/// <summary>
		/// Copies one reader row into every field by column name. The reader must already be on a
		/// row, and any query feeding it needs all 24 columns, which is why the grouped container
		/// query sets fields one by one instead of calling this.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{			this.RegId = reader.GetInt64("RegId");			this.SusId = reader.GetInt64("SusId");			this.BPSCompraId = reader.GetInt64("BPSCompraId");			this.BPSCodigo = reader.GetString("BPSCodigo");			this.BPSCompraUsuario = reader.GetString("BPSCompraUsuario");			this.BPSCompraFecha = reader.GetDateTime("BPSCompraFecha");			this.BPSCompraPuntos = reader.GetInt64("BPSCompraPuntos");			this.BPSCompraMoneda = reader.GetString("BPSCompraMoneda");			this.BPSCompraPrecio = reader.GetDecimal("BPSCompraPrecio");			this.BPSCompraIdCupon = reader.GetString("BPSCompraIdCupon");			this.BPSCompraDescuento = reader.GetDecimal("BPSCompraDescuento");			this.BPSCompraPagoMedio = reader.GetString("BPSCompraPagoMedio");			this.BPSCompraPagoTransaccionId = reader.GetString("BPSCompraPagoTransaccionId");			this.BPSCompraPagoTransaccionTipo = reader.GetString("BPSCompraPagoTransaccionTipo");			this.BPSCompraPagoFecha = reader.GetDateTime("BPSCompraPagoFecha");			this.BPSCompraPagoEstado = reader.GetString("BPSCompraPagoEstado");			this.BPSCompraPagoImporte = reader.GetDecimal("BPSCompraPagoImporte");			this.BPSCompraPagoMoneda = reader.GetString("BPSCompraPagoMoneda");			this.BPSCompraPagoPagadorId = reader.GetString("BPSCompraPagoPagadorId");			this.BPSCompraPagoPagadorEstado = reader.GetString("BPSCompraPagoPagadorEstado");			this.BPSCompraFacturaEmpresa = reader.GetString("BPSCompraFacturaEmpresa");			this.BPSCompraFacturaSerie = reader.GetString("BPSCompraFacturaSerie");			this.BPSCompraFacturaNumero = reader.GetInt64("BPSCompraFacturaNumero");			this.BPSCompraFacturaFecha = reader.GetDateTime("BPSCompraFacturaFecha");		  
		}
		
		public override void write()
		{
			// Column list and values list run in the same order, 24 entries each, so adding or
			// moving a column means editing both at the same position. String values go through
			// Converter.fixString and are wrapped in single quotes, while numbers from
			// NumberUtil.toString and dates from DateUtil.getCompleteDateRepresentation are placed
			// without quotes.
			string insert = "insert into webbpointscomprados" +
			 "(RegId,SusId,BPSCompraId,BPSCodigo,BPSCompraUsuario,BPSCompraFecha,BPSCompraPuntos,BPSCompraMoneda,BPSCompraPrecio,BPSCompraIdCupon,BPSCompraDescuento,BPSCompraPagoMedio,BPSCompraPagoTransaccionId,BPSCompraPagoTransaccionTipo,BPSCompraPagoFecha,BPSCompraPagoEstado,BPSCompraPagoImporte,BPSCompraPagoMoneda,BPSCompraPagoPagadorId,BPSCompraPagoPagadorEstado,BPSCompraFacturaEmpresa,BPSCompraFacturaSerie,BPSCompraFacturaNumero,BPSCompraFacturaFecha) " +
			  "values (" + NumberUtil.toString(this.RegId) + "," + NumberUtil.toString(this.SusId) + "," + NumberUtil.toString(this.BPSCompraId) + ",'" + Converter.fixString(this.BPSCodigo) + "','" + Converter.fixString(this.BPSCompraUsuario) + "'," + DateUtil.getCompleteDateRepresentation(this.BPSCompraFecha) + "," + NumberUtil.toString(this.BPSCompraPuntos) + ",'" + Converter.fixString(this.BPSCompraMoneda) + "'," + NumberUtil.toString(this.BPSCompraPrecio) + ",'" + Converter.fixString(this.BPSCompraIdCupon) + "'," + NumberUtil.toString(this.BPSCompraDescuento) + ",'" + Converter.fixString(this.BPSCompraPagoMedio) + "','" + Converter.fixString(this.BPSCompraPagoTransaccionId) + "','" + Converter.fixString(this.BPSCompraPagoTransaccionTipo) + "'," + DateUtil.getCompleteDateRepresentation(this.BPSCompraPagoFecha) + ",'" + Converter.fixString(this.BPSCompraPagoEstado) + "'," + NumberUtil.toString(this.BPSCompraPagoImporte) + ",'" + Converter.fixString(this.BPSCompraPagoMoneda) + "','" + Converter.fixString(this.BPSCompraPagoPagadorId) + "','" + Converter.fixString(this.BPSCompraPagoPagadorEstado) + "','" + Converter.fixString(this.BPSCompraFacturaEmpresa) + "','" + Converter.fixString(this.BPSCompraFacturaSerie) + "'," + NumberUtil.toString(this.BPSCompraFacturaNumero) + "," + DateUtil.getCompleteDateRepresentation(this.BPSCompraFacturaFecha) + ")";
			write(insert);
		}

		/// <summary>
		/// Get the next id to be inserted
		/// </summary>
		/// <returns>The next id to be inserted</returns>
		public long getNextCompraId(long regId, long susid)
		{
			NotNullDataReader reader = null;
			// Value returned when the query yields no row; otherwise the highest stored number is
			// incremented. For RegId 5 and SusId 2 with purchases 1, 2 and 7 stored, the result is
			// 8, not 3, so gaps below the maximum are never reused.
			long compraId = 1;
	
			try
			{
				// The number is counted per RegId and SusId pair, not across the table, so the
				// same BPSCompraId can appear under different pairs.
				string select = "select MAX(BPSCompraId) as MaxCompraId from webbpointscomprados where RegId = " + NumberUtil.toString(regId) + " and SusId = " + NumberUtil.toString(susid); 
				
				reader = dataBaseAccess.executeQuery(select);
				if (reader.Read())
				{
					compraId = reader.GetInt64("MaxCompraId") + 1;
				}
			}
				catch (Exception e)
			{
				// Any failure, including one from reading the column, is rethrown as
				// PersistenceException carrying the class name, this method's name and the
				// original exception as inner cause.
				throw new PersistenceException("Error in class " + GetType().Name + "<getNextCompraId> : " + e.Message, e);
			}
			finally
			{
				// Runs on success and on failure, so the reader is closed before the value is
				// returned or the exception leaves.
				if (reader != null)
					reader.Close();
			}
			return compraId;		
		}
		
		public override void update()
		{
			// Every column, key columns included, is rewritten from the fields, and the where
			// clause comes from those same fields. Changing a key value with its setter before
			// calling update therefore makes the statement look for a row under the new key
			// instead of moving the existing row to it.
			string sql = "update webbpointscomprados set " + 
				"RegId = " + NumberUtil.toString(this.RegId) + ", SusId = " + NumberUtil.toString(this.SusId) + ", BPSCompraId = " + NumberUtil.toString(this.BPSCompraId) + ", BPSCodigo = '" + Converter.fixString(this.BPSCodigo) + "', BPSCompraUsuario = '" + Converter.fixString(this.BPSCompraUsuario) + "', BPSCompraFecha = " + DateUtil.getCompleteDateRepresentation(this.BPSCompraFecha) + ", BPSCompraPuntos = " + NumberUtil.toString(this.BPSCompraPuntos) + ", BPSCompraMoneda = '" + Converter.fixString(this.BPSCompraMoneda) + "', BPSCompraPrecio = " + NumberUtil.toString(this.BPSCompraPrecio) + ", BPSCompraIdCupon = '" + Converter.fixString(this.BPSCompraIdCupon) + "', BPSCompraDescuento = " + NumberUtil.toString(this.BPSCompraDescuento) + ", BPSCompraPagoMedio = '" + Converter.fixString(this.BPSCompraPagoMedio) + "', BPSCompraPagoTransaccionId = '" + Converter.fixString(this.BPSCompraPagoTransaccionId) + "', BPSCompraPagoTransaccionTipo = '" + Converter.fixString(this.BPSCompraPagoTransaccionTipo) + "', BPSCompraPagoFecha = " + DateUtil.getCompleteDateRepresentation(this.BPSCompraPagoFecha) + ", BPSCompraPagoEstado = '" + Converter.fixString(this.BPSCompraPagoEstado) + "', BPSCompraPagoImporte = " + NumberUtil.toString(this.BPSCompraPagoImporte) + ", BPSCompraPagoMoneda = '" + Converter.fixString(this.BPSCompraPagoMoneda) + "', BPSCompraPagoPagadorId = '" + Converter.fixString(this.BPSCompraPagoPagadorId) + "', BPSCompraPagoPagadorEstado = '" + Converter.fixString(this.BPSCompraPagoPagadorEstado) + "', BPSCompraFacturaEmpresa = '" + Converter.fixString(this.BPSCompraFacturaEmpresa) + "', BPSCompraFacturaSerie = '" + Converter.fixString(this.BPSCompraFacturaSerie) + "', BPSCompraFacturaNumero = " + NumberUtil.toString(this.BPSCompraFacturaNumero) + ", BPSCompraFacturaFecha = " + DateUtil.getCompleteDateRepresentation(this.BPSCompraFacturaFecha) +
				" where " + getWhereCondition();
			update(sql);
		}
		
		public override void delete()
		{
			// Deletes only the row matching all four key fields; the other fields play no part.
			string sql = "delete from webbpointscomprados where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Bloquea la tabla.
		/// </summary>
		/// <returns> false si no se ha podido bloquear la tabla, true si se ha bloqueado correctamente. </returns>
		public bool Lock()
		{
			// for update nowait asks the database to lock the matching row for the current
			// transaction and to fail at once, instead of waiting, when another transaction holds
			// it; the result is whatever read returns for this query.
			string select = "select * from webbpointscomprados where " + getWhereCondition() + " for update nowait";
			return read(select);
		}

		/// <summary>
		/// Metodo que devuelve la condicion del where a partir de los atributos.
		/// </summary>
		
		public string getWhereCondition()
		{
			// All four key columns are joined with and, and none is skipped when left unset, so
			// every one must hold the wanted value before the condition is used.
			string sql = "RegId = " + NumberUtil.toString(this.RegId) + " and SusId = " + NumberUtil.toString(this.SusId) + " and BPSCompraId = " + NumberUtil.toString(this.BPSCompraId) + " and BPSCodigo = '" + Converter.fixString(this.BPSCodigo) + "'";
			return sql;
		}
		
		/// <summary>
		/// Setters change only the in-memory fields; nothing reaches the table until write, update
		/// or delete runs, and the four key setters also change which row read, exists, update,
		/// delete and Lock target.
		/// </summary>
		public void setRegId(long RegId)
		{
			this.RegId = RegId;
		}
		public void setSusId(long SusId)
		{
			this.SusId = SusId;
		}
		public void setBPSCompraId(long BPSCompraId)
		{
			this.BPSCompraId = BPSCompraId;
		}
		public void setBPSCodigo(string BPSCodigo)
		{
			this.BPSCodigo = BPSCodigo;
		}
		public void setBPSCompraUsuario(string BPSCompraUsuario)
		{
			this.BPSCompraUsuario = BPSCompraUsuario;
		}
		public void setBPSCompraFecha(DateTime BPSCompraFecha)
		{
			this.BPSCompraFecha = BPSCompraFecha;
		}
		public void setBPSCompraPuntos(long BPSCompraPuntos)
		{
			this.BPSCompraPuntos = BPSCompraPuntos;
		}
		public void setBPSCompraMoneda(string BPSCompraMoneda)
		{
			this.BPSCompraMoneda = BPSCompraMoneda;
		}
		public void setBPSCompraPrecio(decimal BPSCompraPrecio)
		{
			this.BPSCompraPrecio = BPSCompraPrecio;
		}
		public void setBPSCompraIdCupon(string BPSCompraIdCupon)
		{
			this.BPSCompraIdCupon = BPSCompraIdCupon;
		}
		public void setBPSCompraDescuento(decimal BPSCompraDescuento)
		{
			this.BPSCompraDescuento = BPSCompraDescuento;
		}
		public void setBPSCompraPagoMedio(string BPSCompraPagoMedio)
		{
			this.BPSCompraPagoMedio = BPSCompraPagoMedio;
		}
		public void setBPSCompraPagoTransaccionId(string BPSCompraPagoTransaccionId)
		{
			this.BPSCompraPagoTransaccionId = BPSCompraPagoTransaccionId;
		}
		public void setBPSCompraPagoTransaccionTipo(string BPSCompraPagoTransaccionTipo)
		{
			this.BPSCompraPagoTransaccionTipo = BPSCompraPagoTransaccionTipo;
		}
		public void setBPSCompraPagoFecha(DateTime BPSCompraPagoFecha)
		{
			this.BPSCompraPagoFecha = BPSCompraPagoFecha;
		}
		public void setBPSCompraPagoEstado(string BPSCompraPagoEstado)
		{
			this.BPSCompraPagoEstado = BPSCompraPagoEstado;
		}
		public void setBPSCompraPagoImporte(decimal BPSCompraPagoImporte)
		{
			this.BPSCompraPagoImporte = BPSCompraPagoImporte;
		}
		public void setBPSCompraPagoMoneda(string BPSCompraPagoMoneda)
		{
			this.BPSCompraPagoMoneda = BPSCompraPagoMoneda;
		}
		public void setBPSCompraPagoPagadorId(string BPSCompraPagoPagadorId)
		{
			this.BPSCompraPagoPagadorId = BPSCompraPagoPagadorId;
		}
		public void setBPSCompraPagoPagadorEstado(string BPSCompraPagoPagadorEstado)
		{
			this.BPSCompraPagoPagadorEstado = BPSCompraPagoPagadorEstado;
		}
		public void setBPSCompraFacturaEmpresa(string BPSCompraFacturaEmpresa)
		{
			this.BPSCompraFacturaEmpresa = BPSCompraFacturaEmpresa;
		}
		public void setBPSCompraFacturaSerie(string BPSCompraFacturaSerie)
		{
			this.BPSCompraFacturaSerie = BPSCompraFacturaSerie;
		}
		public void setBPSCompraFacturaNumero(long BPSCompraFacturaNumero)
		{
			this.BPSCompraFacturaNumero = BPSCompraFacturaNumero;
		}
		public void setBPSCompraFacturaFecha(DateTime BPSCompraFacturaFecha)
		{
			this.BPSCompraFacturaFecha = BPSCompraFacturaFecha;
		}

		/// <summary>
		/// Getters return whatever load or the setters last stored; elements filled by the
		/// container's grouped read return C# defaults, 0, null or DateTime.MinValue, for every
		/// field that query does not select.
		/// </summary>
		public long getRegId()
		{
			return this.RegId;
		}

		public long getSusId()
		{
			return this.SusId;
		}

		public long getBPSCompraId()
		{
			return this.BPSCompraId;
		}

		public string getBPSCodigo()
		{
			return this.BPSCodigo;
		}

		public string getBPSCompraUsuario()
		{
			return this.BPSCompraUsuario;
		}

		public DateTime getBPSCompraFecha()
		{
			return this.BPSCompraFecha;
		}

		public long getBPSCompraPuntos()
		{
			return this.BPSCompraPuntos;
		}

		public string getBPSCompraMoneda()
		{
			return this.BPSCompraMoneda;
		}

		public decimal getBPSCompraPrecio()
		{
			return this.BPSCompraPrecio;
		}

		public string getBPSCompraIdCupon()
		{
			return this.BPSCompraIdCupon;
		}

		public decimal getBPSCompraDescuento()
		{
			return this.BPSCompraDescuento;
		}

		public string getBPSCompraPagoMedio()
		{
			return this.BPSCompraPagoMedio;
		}

		public string getBPSCompraPagoTransaccionId()
		{
			return this.BPSCompraPagoTransaccionId;
		}

		public string getBPSCompraPagoTransaccionTipo()
		{
			return this.BPSCompraPagoTransaccionTipo;
		}

		public DateTime getBPSCompraPagoFecha()
		{
			return this.BPSCompraPagoFecha;
		}

		public string getBPSCompraPagoEstado()
		{
			return this.BPSCompraPagoEstado;
		}

		public decimal getBPSCompraPagoImporte()
		{
			return this.BPSCompraPagoImporte;
		}

		public string getBPSCompraPagoMoneda()
		{
			return this.BPSCompraPagoMoneda;
		}

		public string getBPSCompraPagoPagadorId()
		{
			return this.BPSCompraPagoPagadorId;
		}

		public string getBPSCompraPagoPagadorEstado()
		{
			return this.BPSCompraPagoPagadorEstado;
		}

		public string getBPSCompraFacturaEmpresa()
		{
			return this.BPSCompraFacturaEmpresa;
		}

		public string getBPSCompraFacturaSerie()
		{
			return this.BPSCompraFacturaSerie;
		}

		public long getBPSCompraFacturaNumero()
		{
			return this.BPSCompraFacturaNumero;
		}

		public DateTime getBPSCompraFacturaFecha()
		{
			return this.BPSCompraFacturaFecha;
		}


	}
}

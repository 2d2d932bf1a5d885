/*
 * Maps one row of the websuscripcioneshistorico table to an object and moves it to and from the
 * database by building SQL text. A caller fills the fields through the setters or by reading a
 * row, then calls write to insert it, update to rewrite every column, or delete to remove it.
 * read, exists, update, delete and Lock all find the row through getWhereCondition, so its six key
 * fields must be set first. readActual finds the confirmed row in force on a given day for one
 * subscription, and getNextIdMovimiento gives the movement number a new row should take. load
 * copies a reader's current row into the fields, and the container calls it once per row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
	/// <summary>
	/// Each instance holds one history row in the private fields below. The dataBaseAccess given to
	/// the constructor is passed to the base class and also used directly by getNextIdMovimiento to
	/// run its query.
	/// </summary>
	public class WebSuscripcionesHistoricoDataBase: GenericDataBaseElement
	{
		/// <summary>
		/// RegId, SusId, SusProductoCodigo, SusEdicionCodigo, SusProductoFechaDesde and
		/// SusProductoIdMovimiento together form the row key used by getWhereCondition.
		/// </summary>
		private long RegId;
		private long SusId;
		private string SusProductoCodigo;
		private string SusEdicionCodigo;
		private DateTime SusProductoFechaDesde;
		/// <summary>
		/// Movement number within one RegId/SusId pair. getNextIdMovimiento hands out the next one,
		/// and readActual orders by it, highest first.
		/// </summary>
		private int SusProductoIdMovimiento;
		/// <summary>
		/// readActual and the container's queries treat a null value, or one no later than
		/// DateUtil.MinValue, as an open-ended period.
		/// </summary>
		private DateTime SusProductoFechaHasta;
		private long SusProductoCantidad;
		private decimal SusProductoImporte;
		private string SusProductoTipoMovimiento;
		/// <summary>
		/// readActual only accepts rows where this column equals 'C'.
		/// </summary>
		private string SusProductoEstadoMovimiento;
		private DateTime SusProductoFechaValor;
		private string SusProductoPagoUsuario;
		private string SusProductoPagoMedio;
		private string SusProductoPagoTransaccionId;
		private string SusProductoPagoTransaccionTipo;
		private string SusProductoPagoPagadorId;
		private string SusProductoPagoPagadorEstado;
		private string SusProductoFacturaEmpresa;
		private string SusProductoFacturaSerie;
		private long SusProductoFacturaNumero;
		private DateTime SusProductoFacturaFecha;
		private string SusPromocion;
		private string SusPaisCodigo;
		private decimal SusProductoIvaImporte;
		private decimal SusProductoIvaPorcentaje;
		private string SusProductoIdFiscal;

		/// <summary>
		/// Only hands the connection to the base class. Every field keeps its type default (null
		/// strings, zero numbers, DateTime.MinValue) until it is set or loaded.
		/// </summary>
		public WebSuscripcionesHistoricoDataBase(DataBaseAccess dataBaseAccess):
			base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Selects exactly the row named by the six key fields and returns the bool given by the
		/// base read helper.
		/// </summary>
		public bool read()
		{
			string strSql = "select * from websuscripcioneshistorico where " + this.getWhereCondition();
			return this.read(strSql);
		}

		/// <summary>
		/// Looks up the row of one subscription that is in force on the given date, ignoring this
		/// object's own key fields. Only rows in state 'C' are considered.
		/// </summary>
		internal bool readActual(long regId, long susId, DateTime date)
		{
			string strSql;
			// A row matches when FechaDesde is on or before the date and FechaHasta is on or after
			// it, null, or no later than DateUtil.MinValue. For example, a row starting before the
			// date with FechaHasta stored as the minimum date still counts as current. When
			// several rows match, the ordering places the highest SusProductoIdMovimiento first.
			strSql = "select * from websuscripcioneshistorico where RegId = " + NumberUtil.toString(regId) +
				" and SusId = " + NumberUtil.toString(susId) +
				" and SusProductoFechaDesde <= " + DateUtil.getCompleteDateRepresentation(date) +
				" and (SusProductoFechaHasta >= " + DateUtil.getCompleteDateRepresentation(date) +
				" or SusProductoFechaHasta is null or SusProductoFechaHasta <= " + DateUtil.getCompleteDateRepresentation(DateUtil.MinValue) + ")" +
				" and SusProductoEstadoMovimiento = 'C'" +
				" order by SusProductoIdMovimiento desc";
			return this.read(strSql);

		}

		/// <summary>
		/// Uses the same key filter as read but hands it to the base exists helper.
		/// </summary>
		public bool exists()
		{
			string strSql = "select * from websuscripcioneshistorico where " + this.getWhereCondition();
			return this.exists(strSql);
		}

		/// <summary>
		/// Reads the reader's current row without calling Read itself, so the caller must already
		/// have positioned it, as the container's loop does. Every column is copied, key fields
		/// included, and overwrites anything set earlier; the column names must match the table.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			this.RegId = reader.GetInt64("RegId");
			this.SusId = reader.GetInt64("SusId");
			this.SusProductoCodigo = reader.GetString("SusProductoCodigo");
			this.SusEdicionCodigo = reader.GetString("SusEdicionCodigo");
			this.SusProductoFechaDesde = reader.GetDateTime("SusProductoFechaDesde");
			this.SusProductoIdMovimiento = reader.GetInt32("SusProductoIdMovimiento");
			this.SusProductoFechaHasta = reader.GetDateTime("SusProductoFechaHasta");
			this.SusProductoCantidad = reader.GetInt64("SusProductoCantidad");
			this.SusProductoImporte = reader.GetDecimal("SusProductoImporte");
			this.SusProductoTipoMovimiento = reader.GetString("SusProductoTipoMovimiento");
			this.SusProductoEstadoMovimiento = reader.GetString("SusProductoEstadoMovimiento");
			this.SusProductoFechaValor = reader.GetDateTime("SusProductoFechaValor");
			this.SusProductoPagoUsuario = reader.GetString("SusProductoPagoUsuario");
			this.SusProductoPagoMedio = reader.GetString("SusProductoPagoMedio");
			this.SusProductoPagoTransaccionId = reader.GetString("SusProductoPagoTransaccionId");
			this.SusProductoPagoTransaccionTipo = reader.GetString("SusProductoPagoTransaccionTipo");
			this.SusProductoPagoPagadorId = reader.GetString("SusProductoPagoPagadorId");
			this.SusProductoPagoPagadorEstado = reader.GetString("SusProductoPagoPagadorEstado");
			this.SusProductoFacturaEmpresa = reader.GetString("SusProductoFacturaEmpresa");
			this.SusProductoFacturaSerie = reader.GetString("SusProductoFacturaSerie");
			this.SusProductoFacturaNumero = reader.GetInt64("SusProductoFacturaNumero");
			this.SusProductoFacturaFecha = reader.GetDateTime("SusProductoFacturaFecha");
			this.SusPromocion = reader.GetString("SusPromocion");
			this.SusPaisCodigo = reader.GetString("SusPaisCodigo");
			this.SusProductoIvaImporte = reader.GetDecimal("SusProductoIvaImporte");
			this.SusProductoIvaPorcentaje = reader.GetDecimal("SusProductoIvaPorcentaje");
			this.SusProductoIdFiscal = reader.GetString("SusProductoIdFiscal");
		}

		/// <summary>
		/// Inserts this object as a new row. The six key fields should be unique for it, since
		/// later reads and updates find the row only by them.
		/// </summary>
		public override void write()
		{
			// The column list and the value list run in the same order. Text values go through
			// Converter.fixString and are wrapped in single quotes, while numbers and dates are
			// appended bare, so NumberUtil.toString and DateUtil.getCompleteDateRepresentation
			// must already return literals the database accepts.
			string strSql = "insert into websuscripcioneshistorico(" +
				"RegId,SusId,SusProductoCodigo,SusEdicionCodigo,SusProductoFechaDesde,SusProductoIdMovimiento,SusProductoFechaHasta,SusProductoCantidad,SusProductoImporte,SusProductoTipoMovimiento,SusProductoEstadoMovimiento,SusProductoFechaValor,SusProductoPagoUsuario,SusProductoPagoMedio,SusProductoPagoTransaccionId,SusProductoPagoTransaccionTipo,SusProductoPagoPagadorId,SusProductoPagoPagadorEstado,SusProductoFacturaEmpresa,SusProductoFacturaSerie,SusProductoFacturaNumero,SusProductoFacturaFecha,SusPromocion,SusPaisCodigo,SusProductoIvaImporte,SusProductoIvaPorcentaje,SusProductoIdFiscal) values (" + NumberUtil.toString(this.RegId) + "," +
				NumberUtil.toString(this.SusId) + ",'" +
				Converter.fixString(this.SusProductoCodigo) + "','" +
				Converter.fixString(this.SusEdicionCodigo) + "'," +
				DateUtil.getCompleteDateRepresentation(this.SusProductoFechaDesde) + "," +
				NumberUtil.toString(this.SusProductoIdMovimiento) + "," +
				DateUtil.getCompleteDateRepresentation(this.SusProductoFechaHasta) + "," +
				NumberUtil.toString(this.SusProductoCantidad) + "," +
				NumberUtil.toString(this.SusProductoImporte) + ",'" +
				Converter.fixString(this.SusProductoTipoMovimiento) + "','" +
				Converter.fixString(this.SusProductoEstadoMovimiento) + "'," +
				DateUtil.getCompleteDateRepresentation(this.SusProductoFechaValor) + ",'" +
				Converter.fixString(this.SusProductoPagoUsuario) + "','" +
				Converter.fixString(this.SusProductoPagoMedio) + "','" +
				Converter.fixString(this.SusProductoPagoTransaccionId) + "','" +
				Converter.fixString(this.SusProductoPagoTransaccionTipo) + "','" +
				Converter.fixString(this.SusProductoPagoPagadorId) + "','" +
				Converter.fixString(this.SusProductoPagoPagadorEstado) + "','" +
				Converter.fixString(this.SusProductoFacturaEmpresa) + "','" +
				Converter.fixString(this.SusProductoFacturaSerie) + "'," +
				NumberUtil.toString(this.SusProductoFacturaNumero) + "," +
				DateUtil.getCompleteDateRepresentation(this.SusProductoFacturaFecha) + ",'" +
				Converter.fixString(this.SusPromocion) + "','" +
				Converter.fixString(this.SusPaisCodigo) + "'," +
				NumberUtil.toString(this.SusProductoIvaImporte) + "," +
				NumberUtil.toString(this.SusProductoIvaPorcentaje) + ",'" +
				Converter.fixString(this.SusProductoIdFiscal) + "')";
			this.write(strSql);
		}

		/// <summary>
		/// Returns the movement number for the next row of one subscription: the highest stored
		/// SusProductoIdMovimiento plus one. It ignores this object's fields and uses only the
		/// arguments.
		/// </summary>
		public int getNextIdMovimiento(long regId, long susId)
		{
			NotNullDataReader reader = null;
			// Stays 1 when the query returns no row, so the first movement of a subscription gets
			// number 1.
			int intResult = 1;
			try
			{
				string strSql = "select MAX(SusProductoIdMovimiento) as MaxIdMov" +
					" from websuscripcioneshistorico" +
					" where RegId = " + NumberUtil.toString(regId) +
					" and SusId = " + NumberUtil.toString(susId);
				reader = dataBaseAccess.executeQuery(strSql);
				if (reader.Read())
				{
					// Example: if the highest stored movement is 4, the result is 5.
					intResult = reader.GetInt32("MaxIdMov") + 1;
				}
			}
			catch (Exception e)
			{
				// Any failure, whether from the query or from reading the column, is rethrown as a
				// PersistenceException that carries the class name, the method tag and the
				// original exception.
				throw (new PersistenceException("Error in class " + this.GetType().Name + "<getNextIdMovimiento>" + " : " + e.Message, e));
			}
			finally
			{
				// Runs on success and on failure alike. The null check covers an executeQuery that
				// threw before it returned a reader.
				if (reader != null) reader.Close();
			}
			return intResult;
		}

		/// <summary>
		/// Rewrites every column, key columns included, and builds the WHERE clause from the same
		/// current fields. If a key field was changed with a setter after reading, the statement
		/// therefore looks for a row with the new key values, not for the row that was read.
		/// </summary>
		public override void update()
		{
			string strSql = "update websuscripcioneshistorico set RegId = " + NumberUtil.toString(this.RegId) + ", SusId = " + NumberUtil.toString(this.SusId) + ", SusProductoCodigo = '" + Converter.fixString(this.SusProductoCodigo) + "', SusEdicionCodigo = '" + Converter.fixString(this.SusEdicionCodigo) + "', SusProductoFechaDesde = " + DateUtil.getCompleteDateRepresentation(this.SusProductoFechaDesde) + ", SusProductoIdMovimiento = " + NumberUtil.toString(this.SusProductoIdMovimiento) + ", SusProductoFechaHasta = " + DateUtil.getCompleteDateRepresentation(this.SusProductoFechaHasta) + ", SusProductoCantidad = " + NumberUtil.toString(this.SusProductoCantidad) + ", SusProductoImporte = " + NumberUtil.toString(this.SusProductoImporte) + ", SusProductoTipoMovimiento = '" + Converter.fixString(this.SusProductoTipoMovimiento) + "', SusProductoEstadoMovimiento = '" + Converter.fixString(this.SusProductoEstadoMovimiento) + "', SusProductoFechaValor = " + DateUtil.getCompleteDateRepresentation(this.SusProductoFechaValor) + ", SusProductoPagoUsuario = '" + Converter.fixString(this.SusProductoPagoUsuario) + "', SusProductoPagoMedio = '" + Converter.fixString(this.SusProductoPagoMedio) + "', SusProductoPagoTransaccionId = '" + Converter.fixString(this.SusProductoPagoTransaccionId) + "', SusProductoPagoTransaccionTipo = '" + Converter.fixString(this.SusProductoPagoTransaccionTipo) + "', SusProductoPagoPagadorId = '" + Converter.fixString(this.SusProductoPagoPagadorId) + "', SusProductoPagoPagadorEstado = '" + Converter.fixString(this.SusProductoPagoPagadorEstado) + "', SusProductoFacturaEmpresa = '" + Converter.fixString(this.SusProductoFacturaEmpresa) + "', SusProductoFacturaSerie = '" + Converter.fixString(this.SusProductoFacturaSerie) + "', SusProductoFacturaNumero = " + NumberUtil.toString(this.SusProductoFacturaNumero) + ", SusProductoFacturaFecha = " + DateUtil.getCompleteDateRepresentation(this.SusProductoFacturaFecha) + ", SusPromocion = '" + Converter.fixString(this.SusPromocion) + "', SusPaisCodigo = '" + Converter.fixString(this.SusPaisCodigo) + "', SusProductoIvaImporte = " + NumberUtil.toString(this.SusProductoIvaImporte) + ", SusProductoIvaPorcentaje = " + NumberUtil.toString(this.SusProductoIvaPorcentaje) + ", SusProductoIdFiscal = '" + Converter.fixString(this.SusProductoIdFiscal) + "' where " + this.getWhereCondition();
			this.update(strSql);
		}

		public override void delete()
		{
			string strSql = "delete from websuscripcioneshistorico where " + this.getWhereCondition();
			this.delete(strSql);
		}

		/// <summary>
		/// Reads the keyed row with a row lock. Because of nowait, the database reports an error at
		/// once when another transaction holds the lock, instead of waiting for it.
		/// </summary>
		public bool Lock()
		{
			string strSql = "select * from websuscripcioneshistorico where " + this.getWhereCondition() + " for update nowait";
			return this.read(strSql);
		}

		/// <summary>
		/// Builds the six-column key filter shared by read, exists, update, delete and Lock. Text
		/// parts are escaped with Converter.fixString, and dates use the same representation that
		/// write stores, so an equality match can find them.
		/// </summary>
		public string getWhereCondition()
		{
			return "RegId = " + NumberUtil.toString(this.RegId) +
				" and SusId = " + NumberUtil.toString(this.SusId) +
				" and SusProductoCodigo = '" + Converter.fixString(this.SusProductoCodigo) + "'" +
				" and SusEdicionCodigo = '" + Converter.fixString(this.SusEdicionCodigo) + "'" +
				" and SusProductoFechaDesde = " + DateUtil.getCompleteDateRepresentation(this.SusProductoFechaDesde) +
				" and SusProductoIdMovimiento = " + NumberUtil.toString(this.SusProductoIdMovimiento);
		}

		/// <summary>
		/// Setters and getters only touch the in-memory fields, and nothing reaches the database
		/// until write, update or delete is called. Setting any of the six key fields changes which
		/// row read, exists, update, delete and Lock address.
		/// </summary>
		public void setRegId(long RegId)
		{
			this.RegId = RegId;
		}

		public void setSusId(long SusId)
		{
			this.SusId = SusId;
		}

		public void setSusProductoCodigo(string SusProductoCodigo)
		{
			this.SusProductoCodigo = SusProductoCodigo;
		}

		public void setSusEdicionCodigo(string SusEdicionCodigo)
		{
			this.SusEdicionCodigo = SusEdicionCodigo;
		}

		public void setSusProductoFechaDesde(DateTime SusProductoFechaDesde)
		{
			this.SusProductoFechaDesde = SusProductoFechaDesde;
		}

		public void setSusProductoIdMovimiento(int SusProductoIdMovimiento)
		{
			this.SusProductoIdMovimiento = SusProductoIdMovimiento;
		}

		public void setSusProductoFechaHasta(DateTime SusProductoFechaHasta)
		{
			this.SusProductoFechaHasta = SusProductoFechaHasta;
		}

		public void setSusProductoCantidad(long SusProductoCantidad)
		{
			this.SusProductoCantidad = SusProductoCantidad;
		}

		public void setSusProductoImporte(decimal SusProductoImporte)
		{
			this.SusProductoImporte = SusProductoImporte;
		}

		public void setSusProductoTipoMovimiento(string SusProductoTipoMovimiento)
		{
			this.SusProductoTipoMovimiento = SusProductoTipoMovimiento;
		}

		public void setSusProductoEstadoMovimiento(string SusProductoEstadoMovimiento)
		{
			this.SusProductoEstadoMovimiento = SusProductoEstadoMovimiento;
		}

		public void setSusProductoFechaValor(DateTime SusProductoFechaValor)
		{
			this.SusProductoFechaValor = SusProductoFechaValor;
		}

		public void setSusProductoPagoUsuario(string SusProductoPagoUsuario)
		{
			this.SusProductoPagoUsuario = SusProductoPagoUsuario;
		}

		public void setSusProductoPagoMedio(string SusProductoPagoMedio)
		{
			this.SusProductoPagoMedio = SusProductoPagoMedio;
		}

		public void setSusProductoPagoTransaccionId(string SusProductoPagoTransaccionId)
		{
			this.SusProductoPagoTransaccionId = SusProductoPagoTransaccionId;
		}

		public void setSusProductoPagoTransaccionTipo(string SusProductoPagoTransaccionTipo)
		{
			this.SusProductoPagoTransaccionTipo = SusProductoPagoTransaccionTipo;
		}

		public void setSusProductoPagoPagadorId(string SusProductoPagoPagadorId)
		{
			this.SusProductoPagoPagadorId = SusProductoPagoPagadorId;
		}

		public void setSusProductoPagoPagadorEstado(string SusProductoPagoPagadorEstado)
		{
			this.SusProductoPagoPagadorEstado = SusProductoPagoPagadorEstado;
		}

		public void setSusProductoFacturaEmpresa(string SusProductoFacturaEmpresa)
		{
			this.SusProductoFacturaEmpresa = SusProductoFacturaEmpresa;
		}

		public void setSusProductoFacturaSerie(string SusProductoFacturaSerie)
		{
			this.SusProductoFacturaSerie = SusProductoFacturaSerie;
		}

		public void setSusProductoFacturaNumero(long SusProductoFacturaNumero)
		{
			this.SusProductoFacturaNumero = SusProductoFacturaNumero;
		}

		public void setSusProductoFacturaFecha(DateTime SusProductoFacturaFecha)
		{
			this.SusProductoFacturaFecha = SusProductoFacturaFecha;
		}

		public void setSusPromocion(string SusPromocion)
		{
			this.SusPromocion = SusPromocion;
		}

		public void setSusPaisCodigo(string SusPaisCodigo)
		{
			this.SusPaisCodigo = SusPaisCodigo;
		}

		public void setSusProductoIvaImporte(decimal SusProductoIvaImporte)
		{
			this.SusProductoIvaImporte = SusProductoIvaImporte;
		}

		public void setSusProductoIvaPorcentaje(decimal SusProductoIvaPorcentaje)
		{
			this.SusProductoIvaPorcentaje = SusProductoIvaPorcentaje;
		}

		public void setSusProductoIdFiscal(string SusProductoIdFiscal)
		{
			this.SusProductoIdFiscal = SusProductoIdFiscal;
		}

		/// <summary>
		/// Getters return the value last loaded from a row or set by a caller, or the type default
		/// if neither has happened.
		/// </summary>
		public long getRegId()
		{
			return this.RegId;
		}

		public long getSusId()
		{
			return this.SusId;
		}

		public string getSusProductoCodigo()
		{
			return this.SusProductoCodigo;
		}

		public string getSusEdicionCodigo()
		{
			return this.SusEdicionCodigo;
		}

		public DateTime getSusProductoFechaDesde()
		{
			return this.SusProductoFechaDesde;
		}

		public int getSusProductoIdMovimiento()
		{
			return this.SusProductoIdMovimiento;
		}

		public DateTime getSusProductoFechaHasta()
		{
			return this.SusProductoFechaHasta;
		}

		public long getSusProductoCantidad()
		{
			return this.SusProductoCantidad;
		}

		public decimal getSusProductoImporte()
		{
			return this.SusProductoImporte;
		}

		public string getSusProductoTipoMovimiento()
		{
			return this.SusProductoTipoMovimiento;
		}

		public string getSusProductoEstadoMovimiento()
		{
			return this.SusProductoEstadoMovimiento;
		}

		public DateTime getSusProductoFechaValor()
		{
			return this.SusProductoFechaValor;
		}

		public string getSusProductoPagoUsuario()
		{
			return this.SusProductoPagoUsuario;
		}

		public string getSusProductoPagoMedio()
		{
			return this.SusProductoPagoMedio;
		}

		public string getSusProductoPagoTransaccionId()
		{
			return this.SusProductoPagoTransaccionId;
		}

		public string getSusProductoPagoTransaccionTipo()
		{
			return this.SusProductoPagoTransaccionTipo;
		}

		public string getSusProductoPagoPagadorId()
		{
			return this.SusProductoPagoPagadorId;
		}

		public string getSusProductoPagoPagadorEstado()
		{
			return this.SusProductoPagoPagadorEstado;
		}

		public string getSusProductoFacturaEmpresa()
		{
			return this.SusProductoFacturaEmpresa;
		}

		public string getSusProductoFacturaSerie()
		{
			return this.SusProductoFacturaSerie;
		}

		public long getSusProductoFacturaNumero()
		{
			return this.SusProductoFacturaNumero;
		}

		public DateTime getSusProductoFacturaFecha()
		{
			return this.SusProductoFacturaFecha;
		}

		public string getSusPromocion()
		{
			return this.SusPromocion;
		}

		public string getSusPaisCodigo()
		{
			return this.SusPaisCodigo;
		}

		public decimal getSusProductoIvaImporte()
		{
			return this.SusProductoIvaImporte;
		}

		public decimal getSusProductoIvaPorcentaje()
		{
			return this.SusProductoIvaPorcentaje;
		}

		public string getSusProductoIdFiscal()
		{
			return this.SusProductoIdFiscal;
		}

	}
}

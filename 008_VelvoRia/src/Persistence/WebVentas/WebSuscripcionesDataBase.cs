/*
 * Maps one row of the websuscripciones table onto an object. Fields hold the columns and setters
 * fill them. SQL text is built from the fields for reading, inserting, updating, deleting and
 * locking a row. The keyed operations share the RegId and SusId pair that getWhereCondition turns
 * into a where clause, so both must be set before read, exists, update, delete or Lock. load, an
 * override of the base class, fills every field from a reader row by column name. getNextSusId
 * gives the next free SusId for a RegId from the largest stored one, and deleteByRegId removes
 * every row of a RegId at once.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
	/// <summary>
	/// An instance points at no row until its key fields are set or a lookup loads them. Every
	/// query is built from the fields at call time, so calling a setter changes what the next query
	/// targets.
	/// </summary>
	public class WebSuscripcionesDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// RegId and SusId together form the key used in every keyed where clause. SusId is
		/// numbered within each RegId, as getNextSusId shows.
		/// </summary>
		private System.Int64 RegId;
		private System.Int64 SusId;
		private System.String SusMedioPago;
		private System.String SusSuscripcionId;
		/// <summary>
		/// Both dates go through DateUtil.getCompleteDateRepresentation and are placed in the SQL
		/// without surrounding quotes, so that helper's output must already be a complete date
		/// expression.
		/// </summary>
		private System.DateTime SusFechaInicio;
		private System.DateTime SusFechaUltimoPago;
		private System.String SusEstado;
		private System.String SusPagadorId;
		private System.String SusPagadorEstado;
		private System.String SusPeriodoPrueba1;
		private System.String SusPeriodoRegular;
		/// <summary>
		/// Decimal amounts are written as unquoted numbers via NumberUtil.toString. The spelling
		/// SusMontoPriodoRegular is used identically in load, write and update, so renaming it in
		/// only one of them breaks the mapping.
		/// </summary>
		private System.Decimal SusMontoPeriodoPrueba1;
		private System.Decimal SusMontoPriodoRegular;
		private System.String SusMontoMoneda;
		private System.String SusMail;
		private System.String SusUsuario;
		private System.String SusPassword;
		private System.String SusNombre;
		private System.String SusApellido;
		private System.String SusDireccion;
		private System.String SusCiudad;
		private System.String SusProvinciaEstado;
		private System.String SusCodigoPostal;
		private System.String SusPais;
		private System.String SusNombreEmpresa;
		private System.String SusIdCupon;
		private System.String SusIdFiscal;
		private System.String SusComentario;
		private System.String SusPromocion;
		private System.String SusTelefonoPais;
		private System.String SusTelefonoArea;
		private System.String SusTelefonoNumero;
		private System.String SusPaisIp;
		private System.String SusAceptaCondiciones;
		private System.String SusPaisCodigo;
		private System.Decimal SusIvaImporte;
		private System.Decimal SusIvaPorcentaje;
		private System.String SusTracking;

		/// <summary>
		/// Passes the database access object to the base class; getNextSusId later uses it through
		/// the inherited dataBaseAccess field.
		/// </summary>
		public WebSuscripcionesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
        /**
	 	* This method reads from the database using RegId and SusId as query parameters.
		* Returns true if there is a register in the database.
	 	*/
		public bool read()
		{
			// The key fields are read at this moment, so setRegId and setSusId must be called
			// first. If they are unset, the condition is built from their default of zero.
			string query = "select * from websuscripciones where " + getWhereCondition();
			return read(query);
		}
	
		/**
		 * This method reads by paypalSubscr and SusPagadorId
		 */
		public bool readByPaypalSubscr()
		{
			// Looks up a row by SusSuscripcionId and SusPagadorId instead of the key, so those two
			// fields must be set beforehand. Both values are quoted after passing through
			// Converter.fixString, the same way write stores them.
			string query = "select * from websuscripciones where SusSuscripcionId = '" + Converter.fixString(SusSuscripcionId) + "' and SusPagadorId = '" + Converter.fixString(SusPagadorId) + "'";

			return read(query);
		}
		
		/**
		 * This method checks if an register exists in the database.
		 */
		public bool exists()
		{
			// Uses the same key condition as read, so it answers for whatever RegId and SusId are
			// currently set.
			string query = "select * from websuscripciones where " + getWhereCondition();
			return exists(query);
		}
		
		/// <summary>
		/// Copies each of the 38 columns by name into the field of the same name. This is the same
		/// set of names as in write and update, so a new column needs a line here, an entry in both
		/// statements, and a field with a getter and a setter.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			RegId = reader.GetInt64("RegId");
			SusId = reader.GetInt64("SusId");
			SusMedioPago = reader.GetString("SusMedioPago");
			SusSuscripcionId = reader.GetString("SusSuscripcionId");
			SusFechaInicio = reader.GetDateTime("SusFechaInicio");
			SusFechaUltimoPago = reader.GetDateTime("SusFechaUltimoPago");
			SusEstado = reader.GetString("SusEstado");
			SusPagadorId = reader.GetString("SusPagadorId");
			SusPagadorEstado = reader.GetString("SusPagadorEstado");
			SusPeriodoPrueba1 = reader.GetString("SusPeriodoPrueba1");
			SusPeriodoRegular = reader.GetString("SusPeriodoRegular");
			SusMontoPeriodoPrueba1 = reader.GetDecimal("SusMontoPeriodoPrueba1");
			SusMontoPriodoRegular = reader.GetDecimal("SusMontoPriodoRegular");
			SusMontoMoneda = reader.GetString("SusMontoMoneda");
			SusMail = reader.GetString("SusMail");
			SusUsuario = reader.GetString("SusUsuario");
			SusPassword = reader.GetString("SusPassword");
			SusNombre = reader.GetString("SusNombre");
			SusApellido = reader.GetString("SusApellido");
			SusDireccion = reader.GetString("SusDireccion");
			SusCiudad = reader.GetString("SusCiudad");
			SusProvinciaEstado = reader.GetString("SusProvinciaEstado");
			SusCodigoPostal = reader.GetString("SusCodigoPostal");
			SusPais = reader.GetString("SusPais");
			SusNombreEmpresa = reader.GetString("SusNombreEmpresa");
			SusIdCupon = reader.GetString("SusIdCupon");
			SusIdFiscal = reader.GetString("SusIdFiscal");
			SusComentario = reader.GetString("SusComentario");
			SusPromocion = reader.GetString("SusPromocion");
			SusTelefonoPais = reader.GetString("SusTelefonoPais");
			SusTelefonoArea = reader.GetString("SusTelefonoArea");
			SusTelefonoNumero = reader.GetString("SusTelefonoNumero");
			SusPaisIp = reader.GetString("SusPaisIp");
			SusAceptaCondiciones = reader.GetString("SusAceptaCondiciones");
			SusPaisCodigo = reader.GetString("SusPaisCodigo");
			SusIvaImporte = reader.GetDecimal("SusIvaImporte");
			SusIvaPorcentaje = reader.GetDecimal("SusIvaPorcentaje");
			SusTracking = reader.GetString("SusTracking");
		}
        /**
	 	* This method writes the properties values in the database.
	 	*/
		public override void write()
        {
			// The column list and the appended values must stay in the same order, since each
			// value lands in the position of its column name. Strings are quoted and passed
			// through Converter.fixString; numbers and dates are unquoted. RegId and SusId are
			// inserted exactly as set, so a new row needs its SusId assigned first, for example
			// from getNextSusId(RegId).
			string query = "insert into websuscripciones (RegId,SusId,SusMedioPago,SusSuscripcionId,SusFechaInicio,SusFechaUltimoPago,SusEstado,SusPagadorId,SusPagadorEstado,SusPeriodoPrueba1,SusPeriodoRegular,SusMontoPeriodoPrueba1,SusMontoPriodoRegular,SusMontoMoneda,SusMail,SusUsuario,SusPassword,SusNombre,SusApellido,SusDireccion,SusCiudad,SusProvinciaEstado,SusCodigoPostal,SusPais,SusNombreEmpresa,SusIdCupon,SusIdFiscal,SusComentario,SusPromocion,SusTelefonoPais,SusTelefonoArea,SusTelefonoNumero,SusPaisIp,SusAceptaCondiciones,SusPaisCodigo,SusIvaImporte,SusIvaPorcentaje,SusTracking) values (" + 
NumberUtil.toString(RegId) + 
"," +
NumberUtil.toString(SusId) + 
",'" + Converter.fixString(SusMedioPago) + "'" +
",'" + Converter.fixString(SusSuscripcionId) + "'" +
"," + DateUtil.getCompleteDateRepresentation(SusFechaInicio) + 
"," + DateUtil.getCompleteDateRepresentation(SusFechaUltimoPago) + 
",'" + Converter.fixString(SusEstado) + "'" +
",'" + Converter.fixString(SusPagadorId) + "'" +
",'" + Converter.fixString(SusPagadorEstado) + "'" +
",'" + Converter.fixString(SusPeriodoPrueba1) + "'" +
",'" + Converter.fixString(SusPeriodoRegular) + "'" +
"," + NumberUtil.toString(SusMontoPeriodoPrueba1) + 
"," + NumberUtil.toString(SusMontoPriodoRegular) + 
",'" + Converter.fixString(SusMontoMoneda) + "'" +
",'" + Converter.fixString(SusMail) + "'" +
",'" + Converter.fixString(SusUsuario) + "'" +
",'" + Converter.fixString(SusPassword) + "'" +
",'" + Converter.fixString(SusNombre) + "'" +
",'" + Converter.fixString(SusApellido) + "'" +
",'" + Converter.fixString(SusDireccion) + "'" +
",'" + Converter.fixString(SusCiudad) + "'" +
",'" + Converter.fixString(SusProvinciaEstado) + "'" +
",'" + Converter.fixString(SusCodigoPostal) + "'" +
",'" + Converter.fixString(SusPais) + "'" +
",'" + Converter.fixString(SusNombreEmpresa) + "'" +
",'" + Converter.fixString(SusIdCupon) + "'" +
",'" + Converter.fixString(SusIdFiscal) + "'" +
",'" + Converter.fixString(SusComentario) + "'" +
",'" + Converter.fixString(SusPromocion) + "'" +
",'" + Converter.fixString(SusTelefonoPais) + "'" +
",'" + Converter.fixString(SusTelefonoArea) + "'" +
",'" + Converter.fixString(SusTelefonoNumero) + "'" +
",'" + Converter.fixString(SusPaisIp) + "'" +
",'" + Converter.fixString(SusAceptaCondiciones) + "'" +
",'" + Converter.fixString(SusPaisCodigo) + "'" +
"," + NumberUtil.toString(SusIvaImporte) + 
"," + NumberUtil.toString(SusIvaPorcentaje) + 
",'" + Converter.fixString(SusTracking) + "')"
;
			// Runs the insert through the base class write(string) overload; this parameterless
			// method is the override that builds its text.
			write(query);
		}
		
		/// <summary>
		/// Returns one more than the largest SusId stored for the given regId. Example: rows for
		/// regId 7 with SusId 1, 2 and 5 give MAX 5, so 6 is returned, and the gaps at 3 and 4 are
		/// not reused. It uses the parameter, not the RegId field, so it can be called before the
		/// key is set.
		/// </summary>
		public System.Int64 getNextSusId(Int64 regId)
		{
			NotNullDataReader reader = null;
			// Starts at 1 so that a query yielding no row gives the first number.
			System.Int64 returnValue = 1;
			try
			{
				string query = "select MAX(SusId) as MaxSusId from websuscripciones where RegId = " + NumberUtil.toString(regId);	
				reader = dataBaseAccess.executeQuery(query);
				if (reader.Read())
				{
					// The aggregate is read through its alias MaxSusId. What comes back when the
					// regId has no rows and MAX is null depends on NotNullDataReader.GetInt64.
					returnValue = reader.GetInt64("MaxSusId") + 1;	
				}
			}
			catch (Exception e)
			{
				// Any failure, including one from executeQuery, is rethrown as
				// PersistenceException naming the class and the method, with the original kept as
				// inner exception.
				throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextSusId> : " + e.Message, e);
			}
			finally
			{
				// reader is still null if executeQuery threw, hence the check before closing it in
				// finally.
				if (reader != null)
				{
					reader.Close();
				}
			}
			return returnValue;
		}

		public override void update()
		{
			// SET and WHERE are both built from the current fields, so RegId and SusId are
			// rewritten with the same values they are matched by. An update therefore cannot move
			// a row to another key, and changing either one through its setter beforehand makes
			// the update target a different row.
			string query = "update websuscripciones set " +
"RegId = " + NumberUtil.toString(RegId) +
", SusId = " + NumberUtil.toString(SusId) +
", SusMedioPago = '" + Converter.fixString(SusMedioPago) + "'" +
", SusSuscripcionId = '" + Converter.fixString(SusSuscripcionId) + "'" +
", SusFechaInicio = " + DateUtil.getCompleteDateRepresentation(SusFechaInicio) +
", SusFechaUltimoPago = " + DateUtil.getCompleteDateRepresentation(SusFechaUltimoPago) +
", SusEstado = '" + Converter.fixString(SusEstado) + "'" +
", SusPagadorId = '" + Converter.fixString(SusPagadorId) + "'" +
", SusPagadorEstado = '" + Converter.fixString(SusPagadorEstado) + "'" +
", SusPeriodoPrueba1 = '" + Converter.fixString(SusPeriodoPrueba1) + "'" +
", SusPeriodoRegular = '" + Converter.fixString(SusPeriodoRegular) + "'" +
", SusMontoPeriodoPrueba1 = " + NumberUtil.toString(SusMontoPeriodoPrueba1) +
", SusMontoPriodoRegular = " + NumberUtil.toString(SusMontoPriodoRegular) +
", SusMontoMoneda = '" + Converter.fixString(SusMontoMoneda) + "'" +
", SusMail = '" + Converter.fixString(SusMail) + "'" +
", SusUsuario = '" + Converter.fixString(SusUsuario) + "'" +
", SusPassword = '" + Converter.fixString(SusPassword) + "'" +
", SusNombre = '" + Converter.fixString(SusNombre) + "'" +
", SusApellido = '" + Converter.fixString(SusApellido) + "'" +
", SusDireccion = '" + Converter.fixString(SusDireccion) + "'" +
", SusCiudad = '" + Converter.fixString(SusCiudad) + "'" +
", SusProvinciaEstado = '" + Converter.fixString(SusProvinciaEstado) + "'" +
", SusCodigoPostal = '" + Converter.fixString(SusCodigoPostal) + "'" +
", SusPais = '" + Converter.fixString(SusPais) + "'" +
", SusNombreEmpresa = '" + Converter.fixString(SusNombreEmpresa) + "'" +
", SusIdCupon = '" + Converter.fixString(SusIdCupon) + "'" +
", SusIdFiscal = '" + Converter.fixString(SusIdFiscal) + "'" +
", SusComentario = '" + Converter.fixString(SusComentario) + "'" +
", SusPromocion = '" + Converter.fixString(SusPromocion) + "'" +
", SusTelefonoPais = '" + Converter.fixString(SusTelefonoPais) + "'" +
", SusTelefonoArea = '" + Converter.fixString(SusTelefonoArea) + "'" +
", SusTelefonoNumero = '" + Converter.fixString(SusTelefonoNumero) + "'" +
", SusPaisIp = '" + Converter.fixString(SusPaisIp) + "'" +
", SusAceptaCondiciones = '" + Converter.fixString(SusAceptaCondiciones) + "'" +
", SusPaisCodigo = '" + Converter.fixString(SusPaisCodigo) + "'" +
", SusIvaImporte = " + NumberUtil.toString(SusIvaImporte) +
", SusIvaPorcentaje = " + NumberUtil.toString(SusIvaPorcentaje) +
", SusTracking = '" + Converter.fixString(SusTracking) + "'" + " where " + getWhereCondition();
			update(query);
		}

		public override void delete()
		{
			// Removes at most the single row matching the current RegId and SusId.
			string query = "delete from websuscripciones where " + getWhereCondition();
			delete(query);
		}

		/**
	 	* This method deletes all registers with a given RegId
	 	*/
		public void deleteByRegId()
		{
			// Removes every row for the current RegId whatever its SusId, and passes false as the
			// second argument of the base delete overload. Only RegId needs to be set for this
			// call.
			string query = "delete from WEBSUSCRIPCIONES where RegId = " + NumberUtil.toString(RegId);
			delete(query, false);
		}
		/**
	 	* This method Locks the register using for update nowait
	 	*/
		public bool Lock()
		{
			// The for update nowait clause asks the database to lock the matched row for the
			// current transaction and to fail at once instead of waiting if another session
			// already holds it. The returned flag comes from read, so false means no row has this
			// key.
			string query = "select * from websuscripciones where " + getWhereCondition() + " for update nowait";
			return read(query);
		}
		
		public string getWhereCondition()
		{
			// Example: RegId 3 and SusId 12 give "RegId = 3 and SusId = 12" when
			// NumberUtil.toString writes them as plain digits. It is public, so callers can append
			// the same condition to their own queries.
			string whereCondition = "RegId = " + NumberUtil.toString(RegId) + 
" and SusId = " + NumberUtil.toString(SusId);
			return whereCondition;
		}

		/// <summary>
		/// The setters only store values; nothing is checked or sent to the database until one of
		/// the query methods runs.
		/// </summary>
		public void setRegId(System.Int64 RegId)
		{
			this.RegId = RegId;
		}
		public void setSusId(System.Int64 SusId)
		{
			this.SusId = SusId;
		}
		public void setSusMedioPago(System.String SusMedioPago)
		{
			this.SusMedioPago = SusMedioPago;
		}
		public void setSusSuscripcionId(System.String SusSuscripcionId)
		{
			this.SusSuscripcionId = SusSuscripcionId;
		}
		/// <summary>
		/// DateTime is a value type, so a date never set stays DateTime.MinValue and is written as
		/// that value by write and update.
		/// </summary>
		public void setSusFechaInicio(System.DateTime SusFechaInicio)
		{
			this.SusFechaInicio = SusFechaInicio;
		}
		public void setSusFechaUltimoPago(System.DateTime SusFechaUltimoPago)
		{
			this.SusFechaUltimoPago = SusFechaUltimoPago;
		}
		public void setSusEstado(System.String SusEstado)
		{
			this.SusEstado = SusEstado;
		}
		public void setSusPagadorId(System.String SusPagadorId)
		{
			this.SusPagadorId = SusPagadorId;
		}
		public void setSusPagadorEstado(System.String SusPagadorEstado)
		{
			this.SusPagadorEstado = SusPagadorEstado;
		}
		public void setSusPeriodoPrueba1(System.String SusPeriodoPrueba1)
		{
			this.SusPeriodoPrueba1 = SusPeriodoPrueba1;
		}
		public void setSusPeriodoRegular(System.String SusPeriodoRegular)
		{
			this.SusPeriodoRegular = SusPeriodoRegular;
		}
		public void setSusMontoPeriodoPrueba1(System.Decimal SusMontoPeriodoPrueba1)
		{
			this.SusMontoPeriodoPrueba1 = SusMontoPeriodoPrueba1;
		}
		public void setSusMontoPriodoRegular(System.Decimal SusMontoPriodoRegular)
		{
			this.SusMontoPriodoRegular = SusMontoPriodoRegular;
		}
		public void setSusMontoMoneda(System.String SusMontoMoneda)
		{
			this.SusMontoMoneda = SusMontoMoneda;
		}
		public void setSusMail(System.String SusMail)
		{
			this.SusMail = SusMail;
		}
		public void setSusUsuario(System.String SusUsuario)
		{
			this.SusUsuario = SusUsuario;
		}
		public void setSusPassword(System.String SusPassword)
		{
			this.SusPassword = SusPassword;
		}
		public void setSusNombre(System.String SusNombre)
		{
			this.SusNombre = SusNombre;
		}
		public void setSusApellido(System.String SusApellido)
		{
			this.SusApellido = SusApellido;
		}
		public void setSusDireccion(System.String SusDireccion)
		{
			this.SusDireccion = SusDireccion;
		}
		public void setSusCiudad(System.String SusCiudad)
		{
			this.SusCiudad = SusCiudad;
		}
		public void setSusProvinciaEstado(System.String SusProvinciaEstado)
		{
			this.SusProvinciaEstado = SusProvinciaEstado;
		}
		public void setSusCodigoPostal(System.String SusCodigoPostal)
		{
			this.SusCodigoPostal = SusCodigoPostal;
		}
		public void setSusPais(System.String SusPais)
		{
			this.SusPais = SusPais;
		}
		public void setSusNombreEmpresa(System.String SusNombreEmpresa)
		{
			this.SusNombreEmpresa = SusNombreEmpresa;
		}
		public void setSusIdCupon(System.String SusIdCupon)
		{
			this.SusIdCupon = SusIdCupon;
		}
		public void setSusIdFiscal(System.String SusIdFiscal)
		{
			this.SusIdFiscal = SusIdFiscal;
		}
		public void setSusComentario(System.String SusComentario)
		{
			this.SusComentario = SusComentario;
		}
		public void setSusPromocion(System.String SusPromocion)
		{
			this.SusPromocion = SusPromocion;
		}
		public void setSusTelefonoPais(System.String SusTelefonoPais)
		{
			this.SusTelefonoPais = SusTelefonoPais;
		}
		public void setSusTelefonoArea(System.String SusTelefonoArea)
		{
			this.SusTelefonoArea = SusTelefonoArea;
		}
		public void setSusTelefonoNumero(System.String SusTelefonoNumero)
		{
			this.SusTelefonoNumero = SusTelefonoNumero;
		}
		public void setSusPaisIp(System.String SusPaisIp)
		{
			this.SusPaisIp = SusPaisIp;
		}
		public void setSusAceptaCondiciones(System.String SusAceptaCondiciones)
		{
			this.SusAceptaCondiciones = SusAceptaCondiciones;
		}
		public void setSusPaisCodigo(System.String SusPaisCodigo)
		{
			this.SusPaisCodigo = SusPaisCodigo;
		}
		public void setSusIvaImporte(System.Decimal SusIvaImporte)
		{
			this.SusIvaImporte = SusIvaImporte;
		}
		public void setSusIvaPorcentaje(System.Decimal SusIvaPorcentaje)
		{
			this.SusIvaPorcentaje = SusIvaPorcentaje;
		}
		public void setSusTracking(System.String SusTracking)
		{
			this.SusTracking = SusTracking;
		}
		/// <summary>
		/// The getters return the fields as last set by a setter or by load. The key getters
		/// reflect the row a keyed method would target next.
		/// </summary>
		public System.Int64 getRegId()
		{
			return RegId;
		}
		public System.Int64 getSusId()
		{
			return SusId;
		}
		public System.String getSusMedioPago()
		{
			return SusMedioPago;
		}
		public System.String getSusSuscripcionId()
		{
			return SusSuscripcionId;
		}
		public System.DateTime getSusFechaInicio()
		{
			return SusFechaInicio;
		}
		public System.DateTime getSusFechaUltimoPago()
		{
			return SusFechaUltimoPago;
		}
		public System.String getSusEstado()
		{
			return SusEstado;
		}
		public System.String getSusPagadorId()
		{
			return SusPagadorId;
		}
		public System.String getSusPagadorEstado()
		{
			return SusPagadorEstado;
		}
		public System.String getSusPeriodoPrueba1()
		{
			return SusPeriodoPrueba1;
		}
		public System.String getSusPeriodoRegular()
		{
			return SusPeriodoRegular;
		}
		public System.Decimal getSusMontoPeriodoPrueba1()
		{
			return SusMontoPeriodoPrueba1;
		}
		public System.Decimal getSusMontoPriodoRegular()
		{
			return SusMontoPriodoRegular;
		}
		public System.String getSusMontoMoneda()
		{
			return SusMontoMoneda;
		}
		public System.String getSusMail()
		{
			return SusMail;
		}
		public System.String getSusUsuario()
		{
			return SusUsuario;
		}
		public System.String getSusPassword()
		{
			return SusPassword;
		}
		public System.String getSusNombre()
		{
			return SusNombre;
		}
		public System.String getSusApellido()
		{
			return SusApellido;
		}
		public System.String getSusDireccion()
		{
			return SusDireccion;
		}
		public System.String getSusCiudad()
		{
			return SusCiudad;
		}
		public System.String getSusProvinciaEstado()
		{
			return SusProvinciaEstado;
		}
		public System.String getSusCodigoPostal()
		{
			return SusCodigoPostal;
		}
		public System.String getSusPais()
		{
			return SusPais;
		}
		public System.String getSusNombreEmpresa()
		{
			return SusNombreEmpresa;
		}
		public System.String getSusIdCupon()
		{
			return SusIdCupon;
		}
		public System.String getSusIdFiscal()
		{
			return SusIdFiscal;
		}
		public System.String getSusComentario()
		{
			return SusComentario;
		}
		public System.String getSusPromocion()
		{
			return SusPromocion;
		}
		public System.String getSusTelefonoPais()
		{
			return SusTelefonoPais;
		}
		public System.String getSusTelefonoArea()
		{
			return SusTelefonoArea;
		}
		public System.String getSusTelefonoNumero()
		{
			return SusTelefonoNumero;
		}
		public System.String getSusPaisIp()
		{
			return SusPaisIp;
		}
		public System.String getSusAceptaCondiciones()
		{
			return SusAceptaCondiciones;
		}
		public System.String getSusPaisCodigo()
		{
			return SusPaisCodigo;
		}
		public System.Decimal getSusIvaImporte()
		{
			return SusIvaImporte;
		}
		public System.Decimal getSusIvaPorcentaje()
		{
			return SusIvaPorcentaje;
		}
		/// <summary>
		/// SusTracking is the last column in load, write and update, so a column appended after it
		/// needs a matching getter and setter in this same pattern.
		/// </summary>
		public System.String getSusTracking()
		{
			return SusTracking;
		}
	}
}

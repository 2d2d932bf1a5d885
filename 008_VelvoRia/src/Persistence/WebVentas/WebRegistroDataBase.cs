/*
 * Maps one row of the webregistro table onto private fields and builds the SQL for reading,
 * checking, inserting, updating, deleting and locking that row. Most statements locate the row
 * through getWhereCondition, which uses only RegId, so RegId must be set before read, exists,
 * update, delete or Lock is called. The email-based methods use RegEMail instead. Callers fill the
 * fields with the setters and call write or update, or they call a read method, which fills the
 * fields through load and then read them with the getters. getNextRegId picks a new key by looking
 * at both this table and HISWEBREGISTRO, so an id already used in either table is not handed out
 * again.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.WebVentas
{
	public class WebRegistroDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// RegId is the only column used in getWhereCondition, so it identifies the row for every
		/// key-based statement.
		/// </summary>
		private Int64 RegId;
		private string RegEMail;
		private string RegNombre;
		private string RegPais;
		private string RegRegistroPassword;
		private DateTime RegFechaAlta;
		private int RegDiasPrueba;
		/// <summary>
		/// These three fields, together with RegEsquemaNombre, are what existsByEMail and
		/// existsByEMailIncompleto check to decide whether a registration has its database details
		/// filled in.
		/// </summary>
		private string RegIPServidorBBDD;
		private string RegInstanciaBBDD;
		private string RegEsquemaNombre;
		private string RegEsquemaPassword;
		private string RegEstado;
		private DateTime RegFechaSuscripcion;
		private DateTime RegFechaBaja;
		private DateTime RegFechaUltimoPago;
		private string RegIdioma;
		private int RegUsuariosPrueba;
		private string RegTelefonoPais;
		private string RegTelefonoArea;
		private string RegTelefonoNumero;
		private string RegProducto;
		private string RegEdicion;
		private string RegDistribuidor;
		private string RegInformacionComercial;
		private string RegAceptaCondiciones;
		private string RegPromocion;
		private string RegEmpresa;
		private string RegUsuariosDeseados;
		private int RegDiasGracia;
		private int RegPerfil;
		private string RegTracking;
		private string RegContactoCuenta;
		private string RegContactoTipo;
		
		
		public WebRegistroDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{			
			
		}
		
		/// <summary>
		/// Selects by RegId. The returned bool and the loading of the fields come from the
		/// inherited read.
		/// </summary>
		public bool read()
		{
			string expressionSQL = "select * from webregistro where " + this.getWhereCondition();			
			return read(expressionSQL);			
		}	

		public bool readByEmail()
		{
			string expressionSQL = "select * from webregistro where LOWER(RegEMail) = LOWER('" + Converter.fixString(RegEMail) + "')";			
			return read(expressionSQL);			
		}
		
		public bool exists()
		{
			string expressionSQL = "select * from webregistro where " + this.getWhereCondition();
			return exists(expressionSQL);			
		}		

		/// <summary>
		/// True only for a row whose email matches exactly and whose RegIPServidorBBDD,
		/// RegInstanciaBBDD and RegEsquemaNombre are each not null, not a single space and not two
		/// spaces.
		/// </summary>
		public bool existsByEMail()
		{
			string expressionSQL = "select * from webregistro where RegEMail = '" + Converter.fixString(RegEMail) + "' and (RegIPServidorBBDD <> ' ' and RegIPServidorBBDD <> '  ' and RegIPServidorBBDD  is not null) and (RegInstanciaBBDD <> ' ' and RegInstanciaBBDD <> '  ' and RegInstanciaBBDD  is not null) and (RegEsquemaNombre <> ' ' and RegEsquemaNombre <> '  ' and RegEsquemaNombre  is not null)";
			return exists(expressionSQL);			
		}
		
		/// <summary>
		/// The reverse check: true only when all three database columns are empty, one or two
		/// spaces, or null. A row with some of the columns filled and others blank matches neither
		/// this method nor existsByEMail.
		/// </summary>
		public bool existsByEMailIncompleto()
		{
			string expressionSQL = "select * from webregistro where RegEMail = '" + Converter.fixString(RegEMail) + "' and (RegIPServidorBBDD = '' or RegIPServidorBBDD = ' ' or RegIPServidorBBDD = '  ' or RegIPServidorBBDD  is null) and (RegInstanciaBBDD = '' or RegInstanciaBBDD = ' ' or RegInstanciaBBDD = '  ' or RegInstanciaBBDD  is null) and (RegEsquemaNombre = '' or RegEsquemaNombre = ' ' or RegEsquemaNombre = '  ' or RegEsquemaNombre  is null)";
			return exists(expressionSQL);			
		}
		
		/// <summary>
		/// Both RegEMail and RegRegistroPassword must be set before the call. The password is
		/// compared directly against the stored column value.
		/// </summary>
		public bool existsByEMailPwd()
		{
			string expressionSQL = "select * from webregistro where RegEMail = '" + Converter.fixString(RegEMail) + "' and RegRegistroPassword = '" + Converter.fixString(RegRegistroPassword) + "'";
			return exists(expressionSQL);			
		}		

		/// <summary>
		/// The column names here must match the table exactly. All 33 fields are overwritten from
		/// the current row, so values set earlier through the setters are lost.
		/// </summary>
		internal override void load (NotNullDataReader reader)
		{
		    
		    RegId = reader.GetInt64("RegId");
		    RegEMail = reader.GetString("RegEMail");
		    RegNombre = reader.GetString("RegNombre");
		    RegPais = reader.GetString("RegPais");
		    RegRegistroPassword = reader.GetString("RegRegistroPassword");
		    RegFechaAlta = reader.GetDateTime("RegFechaAlta");
		    RegDiasPrueba = reader.GetInt32("RegDiasPrueba");
		    RegIPServidorBBDD = reader.GetString("RegIPServidorBBDD");
		    RegInstanciaBBDD = reader.GetString("RegInstanciaBBDD");
		    RegEsquemaNombre = reader.GetString("RegEsquemaNombre");
		    RegEsquemaPassword = reader.GetString("RegEsquemaPassword");
		    RegEstado = reader.GetString("RegEstado");
		    RegFechaSuscripcion = reader.GetDateTime("RegFechaSuscripcion");
		    RegFechaBaja = reader.GetDateTime("RegFechaBaja");
		    RegFechaUltimoPago = reader.GetDateTime("RegFechaUltimoPago");
		    RegIdioma = reader.GetString("RegIdioma");
		    RegUsuariosPrueba = reader.GetInt32("RegUsuariosPrueba");
		    RegTelefonoPais = reader.GetString("RegTelefonoPais");
		    RegTelefonoArea = reader.GetString("RegTelefonoArea");
		    RegTelefonoNumero = reader.GetString("RegTelefonoNumero");
		    RegProducto = reader.GetString("RegProducto");
		    RegEdicion = reader.GetString("RegEdicion");
		    RegDistribuidor = reader.GetString("RegDistribuidor");
		    RegInformacionComercial = reader.GetString("RegInformacionComercial");
		    RegAceptaCondiciones = reader.GetString("RegAceptaCondiciones");
		    RegPromocion = reader.GetString("RegPromocion");
		    RegEmpresa = reader.GetString("RegEmpresa");
		    RegUsuariosDeseados = reader.GetString("RegUsuariosDeseados");
		    RegDiasGracia = reader.GetInt32("RegDiasGracia");
		    RegPerfil = reader.GetInt32("RegPerfil");
		    RegTracking = reader.GetString("RegTracking");
		    RegContactoCuenta = reader.GetString("RegContactoCuenta");
		    RegContactoTipo = reader.GetString("RegContactoTipo");
		}
		
		public override void write()
		{
			// The column list and the values list are in the same order, so a new column must be
			// added at the same position in both. Strings are quoted and passed through fixString,
			// numbers go through NumberUtil.toString, and dates are inserted unquoted using
			// DateUtil.getCompleteDateRepresentation.
			string expressionSQL = "insert into webregistro(RegId,RegEMail,RegNombre,RegPais,RegRegistroPassword,RegFechaAlta,RegDiasPrueba,RegIPServidorBBDD,RegInstanciaBBDD,RegEsquemaNombre,RegEsquemaPassword,RegEstado,RegFechaSuscripcion,RegFechaBaja,RegFechaUltimoPago,RegIdioma,RegUsuariosPrueba,RegTelefonoPais,RegTelefonoArea,RegTelefonoNumero,RegProducto,RegEdicion,RegDistribuidor,RegInformacionComercial,RegAceptaCondiciones,RegPromocion,RegEmpresa,RegUsuariosDeseados,RegDiasGracia,RegPerfil,RegTracking,RegContactoCuenta,RegContactoTipo) values (" + NumberUtil.toString(RegId) + ",'" + Converter.fixString(RegEMail) + "','" + Converter.fixString(RegNombre) + "','" + Converter.fixString(RegPais) + "','" + Converter.fixString(RegRegistroPassword) + "'," + DateUtil.getCompleteDateRepresentation(RegFechaAlta) + "," + NumberUtil.toString(RegDiasPrueba) + ",'" + Converter.fixString(RegIPServidorBBDD) + "','" + Converter.fixString(RegInstanciaBBDD) + "','" + Converter.fixString(RegEsquemaNombre) + "','" + Converter.fixString(RegEsquemaPassword) + "','" + Converter.fixString(RegEstado) + "'," + DateUtil.getCompleteDateRepresentation(RegFechaSuscripcion) + "," + DateUtil.getCompleteDateRepresentation(RegFechaBaja) + "," + DateUtil.getCompleteDateRepresentation(RegFechaUltimoPago) + ",'" + Converter.fixString(RegIdioma) + "'," + NumberUtil.toString(RegUsuariosPrueba) + ",'" + Converter.fixString(RegTelefonoPais) + "','" + Converter.fixString(RegTelefonoArea) + "','" + Converter.fixString(RegTelefonoNumero) + "','" + Converter.fixString(RegProducto) + "','" + Converter.fixString(RegEdicion) + "','" + Converter.fixString(RegDistribuidor) + "','" + Converter.fixString(RegInformacionComercial) + "','" + Converter.fixString(RegAceptaCondiciones) + "','" + Converter.fixString(RegPromocion) + "','" + Converter.fixString(RegEmpresa) + "','" + Converter.fixString(RegUsuariosDeseados) + "'," + NumberUtil.toString(RegDiasGracia) + "," + NumberUtil.toString(RegPerfil) + ",'" + Converter.fixString(RegTracking) + "','" + Converter.fixString(RegContactoCuenta) + "','" + Converter.fixString(RegContactoTipo) + "')";			
			write(expressionSQL);
		}
		
		/// <summary>
		/// Returns one more than the highest id found in either table. For example, if webregistro
		/// tops out at 41 and HISWEBREGISTRO at 57, the result is 58. If the query returns no row,
		/// the initial value 1 is returned.
		/// </summary>
		public Int64 getNextRegId()
		{
			NotNullDataReader reader = null;
			Int64 regId = 1;
			try
			{
				string expressionSQL = "select max(MAX) as MaxRegId from (select max(RegId) as MAX from WEBREGISTRO union select max(HisRegId) as MAX from HISWEBREGISTRO) as MaxRegId";				
				// Runs the query through dataBaseAccess directly rather than the inherited read,
				// so this object's fields are not overwritten by load.
				reader = dataBaseAccess.executeQuery(expressionSQL,false);
				if (reader.Read())
				{
					regId = reader.GetInt64("MaxRegId") + 1;
				}
			}
			catch (Exception exception)
			{
				// Any failure is rethrown as a PersistenceException that names the class and this
				// method and keeps the original exception as the inner one.
				throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextRegId> : "+exception.Message, exception);
			}
			finally
			{
				if (reader != null)
				{
					// The reader is closed in finally so it is released on both the success path
					// and the exception path.
					reader.Close();
				}
			}
			return regId;
		}	
		
		public override void update()
		{
			// The set list includes RegId itself, but the where clause is built from the same
			// current RegId. Calling setRegId and then update therefore targets the row with the
			// new id and cannot be used to change a row's key.
			string expressionSQL = "update webregistro set RegId = " + NumberUtil.toString(RegId) + ", RegEMail = '" + Converter.fixString(RegEMail) + "', RegNombre = '" + Converter.fixString(RegNombre) + "', RegPais = '" + Converter.fixString(RegPais) + "', RegRegistroPassword = '" + Converter.fixString(RegRegistroPassword) + "', RegFechaAlta = " + DateUtil.getCompleteDateRepresentation(RegFechaAlta) + ", RegDiasPrueba = " + NumberUtil.toString(RegDiasPrueba) + ", RegIPServidorBBDD = '" + Converter.fixString(RegIPServidorBBDD) + "', RegInstanciaBBDD = '" + Converter.fixString(RegInstanciaBBDD) + "', RegEsquemaNombre = '" + Converter.fixString(RegEsquemaNombre) + "', RegEsquemaPassword = '" + Converter.fixString(RegEsquemaPassword) + "', RegEstado = '" + Converter.fixString(RegEstado) + "', RegFechaSuscripcion = " + DateUtil.getCompleteDateRepresentation(RegFechaSuscripcion) + ", RegFechaBaja = " + DateUtil.getCompleteDateRepresentation(RegFechaBaja) + ", RegFechaUltimoPago = " + DateUtil.getCompleteDateRepresentation(RegFechaUltimoPago) + ", RegIdioma = '" + Converter.fixString(RegIdioma) + "', RegUsuariosPrueba = " + NumberUtil.toString(RegUsuariosPrueba) + ", RegTelefonoPais = '" + Converter.fixString(RegTelefonoPais) + "', RegTelefonoArea = '" + Converter.fixString(RegTelefonoArea) + "', RegTelefonoNumero = '" + Converter.fixString(RegTelefonoNumero) + "', RegProducto = '" + Converter.fixString(RegProducto) + "', RegEdicion = '" + Converter.fixString(RegEdicion) + "', RegDistribuidor = '" + Converter.fixString(RegDistribuidor) + "', RegInformacionComercial = '" + Converter.fixString(RegInformacionComercial) + "', RegAceptaCondiciones = '" + Converter.fixString(RegAceptaCondiciones) + "', RegPromocion = '" + Converter.fixString(RegPromocion) + "', RegEmpresa = '" + Converter.fixString(RegEmpresa) + "', RegUsuariosDeseados = '" + Converter.fixString(RegUsuariosDeseados) + "', RegDiasGracia = " + NumberUtil.toString(RegDiasGracia) + ", RegPerfil = " + NumberUtil.toString(RegPerfil) + ", RegTracking = '" + Converter.fixString(RegTracking) + "', RegContactoCuenta = '" + Converter.fixString(RegContactoCuenta) + "', RegContactoTipo = '" + Converter.fixString(RegContactoTipo) + "' where " + this.getWhereCondition();
			update(expressionSQL);
		}
		
		public override void delete()
		{
			string expressionSQL = "delete from webregistro where " + this.getWhereCondition();
			delete(expressionSQL);
		}
		
		/// <summary>
		/// Deletes every row whose RegEMail exactly equals the field, not only the row with this
		/// object's RegId.
		/// </summary>
		public void deleteByEmail()
		{
			string expressionSQL = "delete from webregistro where RegEMail = '" + Converter.fixString(RegEMail) + "'";
			delete(expressionSQL);
		}
		
		public bool Lock()
		{
			// for update nowait locks the selected row for the current transaction. If another
			// session already holds the lock, the database reports an error immediately instead of
			// waiting. The lock lasts only as long as that transaction.
			string expressionSQL = "select * from webregistro where " + this.getWhereCondition() + " for update nowait";
			return read(expressionSQL);
		}
		
		/// <summary>
		/// Shared by read, exists, update, delete and Lock. With RegId 42 the result is "RegId =
		/// 42".
		/// </summary>
		public string getWhereCondition()
		{
		    string keyCondition = "RegId = " + NumberUtil.toString(RegId);
			return keyCondition;
		}
		
		
		/// <summary>
		/// The setters only store values. Nothing reaches the database until write, update or
		/// another statement method is called.
		/// </summary>
		public void setRegId(Int64 RegId)
		{
		    this.RegId = RegId;
		}

		public void setRegEMail(string RegEMail)
		{
		    this.RegEMail = RegEMail;
		}

		public void setRegNombre(string RegNombre)
		{
		    this.RegNombre = RegNombre;
		}

		public void setRegPais(string RegPais)
		{
		    this.RegPais = RegPais;
		}

		public void setRegRegistroPassword(string RegRegistroPassword)
		{
		    this.RegRegistroPassword = RegRegistroPassword;
		}

		public void setRegFechaAlta(DateTime RegFechaAlta)
		{
		    this.RegFechaAlta = RegFechaAlta;
		}

		public void setRegDiasPrueba(int RegDiasPrueba)
		{
		    this.RegDiasPrueba = RegDiasPrueba;
		}

		public void setRegIPServidorBBDD(string RegIPServidorBBDD)
		{
		    this.RegIPServidorBBDD = RegIPServidorBBDD;
		}

		public void setRegInstanciaBBDD(string RegInstanciaBBDD)
		{
		    this.RegInstanciaBBDD = RegInstanciaBBDD;
		}

		public void setRegEsquemaNombre(string RegEsquemaNombre)
		{
		    this.RegEsquemaNombre = RegEsquemaNombre;
		}

		public void setRegEsquemaPassword(string RegEsquemaPassword)
		{
		    this.RegEsquemaPassword = RegEsquemaPassword;
		}

		public void setRegEstado(string RegEstado)
		{
		    this.RegEstado = RegEstado;
		}

		public void setRegFechaSuscripcion(DateTime RegFechaSuscripcion)
		{
		    this.RegFechaSuscripcion = RegFechaSuscripcion;
		}

		public void setRegFechaBaja(DateTime RegFechaBaja)
		{
		    this.RegFechaBaja = RegFechaBaja;
		}

		public void setRegFechaUltimoPago(DateTime RegFechaUltimoPago)
		{
		    this.RegFechaUltimoPago = RegFechaUltimoPago;
		}

		public void setRegIdioma(string RegIdioma)
		{
		    this.RegIdioma = RegIdioma;
		}

		public void setRegUsuariosPrueba(int RegUsuariosPrueba)
		{
		    this.RegUsuariosPrueba = RegUsuariosPrueba;
		}

		public void setRegTelefonoPais(string RegTelefonoPais)
		{
		    this.RegTelefonoPais = RegTelefonoPais;
		}

		public void setRegTelefonoArea(string RegTelefonoArea)
		{
		    this.RegTelefonoArea = RegTelefonoArea;
		}

		public void setRegTelefonoNumero(string RegTelefonoNumero)
		{
		    this.RegTelefonoNumero = RegTelefonoNumero;
		}

		public void setRegProducto(string RegProducto)
		{
		    this.RegProducto = RegProducto;
		}

		public void setRegEdicion(string RegEdicion)
		{
		    this.RegEdicion = RegEdicion;
		}

		public void setRegDistribuidor(string RegDistribuidor)
		{
		    this.RegDistribuidor = RegDistribuidor;
		}

		public void setRegInformacionComercial(string RegInformacionComercial)
		{
		    this.RegInformacionComercial = RegInformacionComercial;
		}

		public void setRegAceptaCondiciones(string RegAceptaCondiciones)
		{
		    this.RegAceptaCondiciones = RegAceptaCondiciones;
		}

		public void setRegPromocion(string RegPromocion)
		{
		    this.RegPromocion = RegPromocion;
		}

		public void setRegEmpresa(string RegEmpresa)
		{
		    this.RegEmpresa = RegEmpresa;
		}

		public void setRegUsuariosDeseados(string RegUsuariosDeseados)
		{
		    this.RegUsuariosDeseados = RegUsuariosDeseados;
		}

		public void setRegDiasGracia(int RegDiasGracia)
		{
		    this.RegDiasGracia = RegDiasGracia;
		}

		public void setRegPerfil(int RegPerfil)
		{
		    this.RegPerfil = RegPerfil;
		}

		public void setRegTracking(string RegTracking)
		{
		    this.RegTracking = RegTracking;
		}

		public void setRegContactoCuenta(string RegContactoCuenta)
		{
		    this.RegContactoCuenta = RegContactoCuenta;
		}

		public void setRegContactoTipo(string RegContactoTipo)
		{
		    this.RegContactoTipo = RegContactoTipo;
		}

		/// <summary>
		/// The getters return the values last set or loaded. Before either has happened, they
		/// return the field defaults, such as 0 for RegId and null for the strings.
		/// </summary>
		public Int64 getRegId()
		{
		    return this.RegId;
		}

		public string getRegEMail()
		{
		    return this.RegEMail;
		}

		public string getRegNombre()
		{
		    return this.RegNombre;
		}

		public string getRegPais()
		{
		    return this.RegPais;
		}

		public string getRegRegistroPassword()
		{
		    return this.RegRegistroPassword;
		}

		public DateTime getRegFechaAlta()
		{
		    return this.RegFechaAlta;
		}

		public int getRegDiasPrueba()
		{
		    return this.RegDiasPrueba;
		}

		public string getRegIPServidorBBDD()
		{
		    return this.RegIPServidorBBDD;
		}

		public string getRegInstanciaBBDD()
		{
		    return this.RegInstanciaBBDD;
		}

		public string getRegEsquemaNombre()
		{
		    return this.RegEsquemaNombre;
		}

		public string getRegEsquemaPassword()
		{
		    return this.RegEsquemaPassword;
		}

		public string getRegEstado()
		{
		    return this.RegEstado;
		}

		public DateTime getRegFechaSuscripcion()
		{
		    return this.RegFechaSuscripcion;
		}

		public DateTime getRegFechaBaja()
		{
		    return this.RegFechaBaja;
		}

		public DateTime getRegFechaUltimoPago()
		{
		    return this.RegFechaUltimoPago;
		}

		public string getRegIdioma()
		{
		    return this.RegIdioma;
		}

		public int getRegUsuariosPrueba()
		{
		    return this.RegUsuariosPrueba;
		}

		public string getRegTelefonoPais()
		{
		    return this.RegTelefonoPais;
		}

		public string getRegTelefonoArea()
		{
		    return this.RegTelefonoArea;
		}

		public string getRegTelefonoNumero()
		{
		    return this.RegTelefonoNumero;
		}

		public string getRegProducto()
		{
		    return this.RegProducto;
		}

		public string getRegEdicion()
		{
		    return this.RegEdicion;
		}

		public string getRegDistribuidor()
		{
		    return this.RegDistribuidor;
		}

		public string getRegInformacionComercial()
		{
		    return this.RegInformacionComercial;
		}

		public string getRegAceptaCondiciones()
		{
		    return this.RegAceptaCondiciones;
		}

		public string getRegPromocion()
		{
		    return this.RegPromocion;
		}

		public string getRegEmpresa()
		{
		    return this.RegEmpresa;
		}

		/// <summary>
		/// RegUsuariosDeseados is a string, unlike the int RegUsuariosPrueba, so write and update
		/// quote it instead of formatting it as a number.
		/// </summary>
		public string getRegUsuariosDeseados()
		{
		    return this.RegUsuariosDeseados;
		}

		public int getRegDiasGracia()
		{
		    return this.RegDiasGracia;
		}

		public int getRegPerfil()
		{
		    return this.RegPerfil;
		}

		public string getRegTracking()
		{
		    return this.RegTracking;
		}

		public string getRegContactoCuenta()
		{
		    return this.RegContactoCuenta;
		}

		public string getRegContactoTipo()
		{
		    return this.RegContactoTipo;
		}

	}
}

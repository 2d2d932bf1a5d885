/*
 * Maps one row of CRMOPORTUNIDADESCLIENTES, which ties IDOPORTUNIDAD and IDOPORTUNIDADVERSION to
 * an IDCUENTA and carries PRINCIPAL and COMENTARIO. The full three-part key drives read, exists,
 * update, delete and Lock. readPrincipal and deleteByOportunidad act on the whole opportunity
 * version instead, so only the first two key fields need setting before calling them.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.CRM{
	public class CrmOportunidadesClientesDataBase : GenericDataBaseElement 
	{
		private long IDOPORTUNIDAD;
		private long IDOPORTUNIDADVERSION;
		private long IDCUENTA;
		private string PRINCIPAL;
		private string COMENTARIO;

		public CrmOportunidadesClientesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
		}

		public bool read(){
			string query="select * from CRMOPORTUNIDADESCLIENTES where "+getWhereCondition();
			return read(query);
		}
		
		/// <summary>
		/// Finds the row of this version whose PRINCIPAL folds to 'S', so a lower-case 's' also
		/// matches. IDCUENTA takes no part in the filter, so it may be unset beforehand.
		/// </summary>
		public bool readPrincipal(){
			string query="select * from CRMOPORTUNIDADESCLIENTES "+
			             " where IDOPORTUNIDAD = "+NumberUtil.toString(IDOPORTUNIDAD)+
			             " and  IDOPORTUNIDADVERSION = "+NumberUtil.toString(IDOPORTUNIDADVERSION)+
			             " and  translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') = 'S'";
			return read(query);
		}
		
		public bool exists(){
			string query="select * from CRMOPORTUNIDADESCLIENTES where "+getWhereCondition();
			return exists(query);
		}

		internal override void load(NotNullDataReader reader){
			IDOPORTUNIDAD=reader.GetInt64("IDOPORTUNIDAD");
			IDOPORTUNIDADVERSION=reader.GetInt64("IDOPORTUNIDADVERSION");
			IDCUENTA=reader.GetInt64("IDCUENTA");
			PRINCIPAL=reader.GetString("PRINCIPAL");
			COMENTARIO=reader.GetString("COMENTARIO");
		}

		public override void write()
		{
			string query="insert into CRMOPORTUNIDADESCLIENTES(IDOPORTUNIDAD,IDOPORTUNIDADVERSION,IDCUENTA,PRINCIPAL,COMENTARIO) values ("+NumberUtil.toString(IDOPORTUNIDAD)+","+NumberUtil.toString(IDOPORTUNIDADVERSION)+","+NumberUtil.toString(IDCUENTA)+",'"+Converter.fixString(PRINCIPAL)+"','"+Converter.fixString(COMENTARIO)+"')";
            
			write(query);
		}

		/// <summary>
		/// Only PRINCIPAL and COMENTARIO change; the three key columns stay as they are, so tying
		/// the version to another IDCUENTA takes delete, then write.
		/// </summary>
		public override void update()
		{
			string query="update CRMOPORTUNIDADESCLIENTES set PRINCIPAL = '"+Converter.fixString(PRINCIPAL)+"', COMENTARIO = '"+Converter.fixString(COMENTARIO)+"' where "+getWhereCondition();

			update(query);
		}

		public override void delete()
		{
			string query="delete from CRMOPORTUNIDADESCLIENTES where " + getWhereCondition() ;

			delete(query);
		}
		
		/// <summary>
		/// Removes every row of the opportunity version whatever its IDCUENTA, unlike delete, which
		/// removes only the one row matching all three key parts.
		/// </summary>
		public void deleteByOportunidad()
		{
			string query="delete from CRMOPORTUNIDADESCLIENTES"+
			             " where IDOPORTUNIDAD = "+NumberUtil.toString(IDOPORTUNIDAD)+
			             " and IDOPORTUNIDADVERSION = "+NumberUtil.toString(IDOPORTUNIDADVERSION);
			delete(query);
		}

		public bool Lock(){
			string query = "select * from CRMOPORTUNIDADESCLIENTES where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		/// <summary>
		/// For keys 10, 2 and 55, this yields conditions on IDOPORTUNIDAD 10, IDOPORTUNIDADVERSION
		/// 2 and IDCUENTA 55, joined by and. All three must be set, or their default of zero is
		/// matched instead.
		/// </summary>
		public string getWhereCondition() {
			string where = "IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD);
			where = where + " and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION);
			where = where + " and IDCUENTA = " + NumberUtil.toString(IDCUENTA);
			return where;
		}
		
		public void setIDOPORTUNIDAD(long IDOPORTUNIDAD){
			this.IDOPORTUNIDAD=IDOPORTUNIDAD;
		}
		
		public void setIDOPORTUNIDADVERSION(long IDOPORTUNIDADVERSION){
			this.IDOPORTUNIDADVERSION=IDOPORTUNIDADVERSION;
		}
		
		public void setIDCUENTA(long IDCUENTA){
			this.IDCUENTA=IDCUENTA;
		}
		
		public void setPRINCIPAL(string PRINCIPAL){
			this.PRINCIPAL=PRINCIPAL;
		}
		
		public void setCOMENTARIO(string COMENTARIO){
			this.COMENTARIO=COMENTARIO;
		}
		
		public long getIDOPORTUNIDAD(){
			return IDOPORTUNIDAD;
		}

		public long getIDOPORTUNIDADVERSION(){
			return IDOPORTUNIDADVERSION;
		}

		public long getIDCUENTA(){
			return IDCUENTA;
		}

		public string getPRINCIPAL(){
			return PRINCIPAL;
		}

		public string getCOMENTARIO(){
			return COMENTARIO;
		}

		
	}

}

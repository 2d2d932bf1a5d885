/*
 * Maps one row of CRMOPORTUNIDADESCOMPETIDORES, keyed by IDOPORTUNIDAD, IDOPORTUNIDADVERSION and
 * IDCUENTA. The row holds five decimal amounts, the IDMONEDAOFERTA code, four integer scores,
 * ADJUDICADO and COMENTARIO. Numbers enter the SQL text through NumberUtil.toString, and text
 * fields are quoted after Converter.fixString. All three key fields must be set before read,
 * exists, update, delete and Lock; deleteByOportunidad needs only the first two.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.CRM{
	public class CrmOportunidadesCompetidoresDataBase : GenericDataBaseElement 
	{
		private long IDOPORTUNIDAD;
		private long IDOPORTUNIDADVERSION;
		private long IDCUENTA;
		/// <summary>
		/// The five decimal fields are read with GetDecimal and written unquoted, so they travel as
		/// SQL numbers.
		/// </summary>
		private decimal IMPORTEOFERTA;
		private string IDMONEDAOFERTA;
		private decimal IMPORTEREAL;
		private decimal MARGENTEORICO;
		private decimal CALCULOBAJA;
		private decimal BAJATEMERARIA;
		/// <summary>
		/// The four scores are int, read with GetInt32 and written unquoted like the amounts.
		/// </summary>
		private int PUNTUACION1;
		private int PUNTUACION2;
		private int PUNTUACION3;
		private int PUNTUACIONTOTAL;
		private string ADJUDICADO;
		private string COMENTARIO;

		public CrmOportunidadesCompetidoresDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
		}

		public bool read(){
			string query="select * from CRMOPORTUNIDADESCOMPETIDORES where "+getWhereCondition();
			return read(query);
		}
		
		public bool exists(){
			string query="select * from CRMOPORTUNIDADESCOMPETIDORES where "+getWhereCondition();
			return exists(query);
		}

		/// <summary>
		/// Assigns all fifteen fields from the current row by column name.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			IDOPORTUNIDAD=reader.GetInt64("IDOPORTUNIDAD");
			IDOPORTUNIDADVERSION=reader.GetInt64("IDOPORTUNIDADVERSION");
			IDCUENTA=reader.GetInt64("IDCUENTA");
			IMPORTEOFERTA=reader.GetDecimal("IMPORTEOFERTA");
			IDMONEDAOFERTA=reader.GetString("IDMONEDAOFERTA");
			IMPORTEREAL=reader.GetDecimal("IMPORTEREAL");
			MARGENTEORICO=reader.GetDecimal("MARGENTEORICO");
			CALCULOBAJA=reader.GetDecimal("CALCULOBAJA");
			BAJATEMERARIA=reader.GetDecimal("BAJATEMERARIA");
			PUNTUACION1=reader.GetInt32("PUNTUACION1");
			PUNTUACION2=reader.GetInt32("PUNTUACION2");
			PUNTUACION3=reader.GetInt32("PUNTUACION3");
			PUNTUACIONTOTAL=reader.GetInt32("PUNTUACIONTOTAL");
			ADJUDICADO=reader.GetString("ADJUDICADO");
			COMENTARIO=reader.GetString("COMENTARIO");
		}

		/// <summary>
		/// The column list and the values list run in the same order, fifteen entries each. A new
		/// column must go at the same position in both; for example, a value placed after
		/// COMENTARIO needs its column placed after COMENTARIO.
		/// </summary>
		public override void write()
		{
			string query="insert into CRMOPORTUNIDADESCOMPETIDORES(IDOPORTUNIDAD,IDOPORTUNIDADVERSION,IDCUENTA,IMPORTEOFERTA,IDMONEDAOFERTA,IMPORTEREAL,MARGENTEORICO,CALCULOBAJA,BAJATEMERARIA,PUNTUACION1,PUNTUACION2,PUNTUACION3,PUNTUACIONTOTAL,ADJUDICADO,COMENTARIO) values ("+NumberUtil.toString(IDOPORTUNIDAD)+","+NumberUtil.toString(IDOPORTUNIDADVERSION)+","+NumberUtil.toString(IDCUENTA)+","+NumberUtil.toString(IMPORTEOFERTA)+",'"+Converter.fixString(IDMONEDAOFERTA)+"',"+NumberUtil.toString(IMPORTEREAL)+","+NumberUtil.toString(MARGENTEORICO)+","+NumberUtil.toString(CALCULOBAJA)+","+NumberUtil.toString(BAJATEMERARIA)+","+NumberUtil.toString(PUNTUACION1)+","+NumberUtil.toString(PUNTUACION2)+","+NumberUtil.toString(PUNTUACION3)+","+NumberUtil.toString(PUNTUACIONTOTAL)+",'"+Converter.fixString(ADJUDICADO)+"','"+Converter.fixString(COMENTARIO)+"')";
            
			write(query);
		}

		/// <summary>
		/// Rewrites the twelve non-key columns in one statement. The three key columns appear only
		/// in WHERE, so this cannot move a row to another IDCUENTA or version.
		/// </summary>
		public override void update()
		{
			string query="update CRMOPORTUNIDADESCOMPETIDORES set IMPORTEOFERTA = "+NumberUtil.toString(IMPORTEOFERTA)+", IDMONEDAOFERTA = '"+Converter.fixString(IDMONEDAOFERTA)+"', IMPORTEREAL = "+NumberUtil.toString(IMPORTEREAL)+", MARGENTEORICO = "+NumberUtil.toString(MARGENTEORICO)+", CALCULOBAJA = "+NumberUtil.toString(CALCULOBAJA)+", BAJATEMERARIA = "+NumberUtil.toString(BAJATEMERARIA)+", PUNTUACION1 = "+NumberUtil.toString(PUNTUACION1)+", PUNTUACION2 = "+NumberUtil.toString(PUNTUACION2)+", PUNTUACION3 = "+NumberUtil.toString(PUNTUACION3)+", PUNTUACIONTOTAL = "+NumberUtil.toString(PUNTUACIONTOTAL)+", ADJUDICADO = '"+Converter.fixString(ADJUDICADO)+"', COMENTARIO = '"+Converter.fixString(COMENTARIO)+"' where "+getWhereCondition();

			update(query);
		}

		public override void delete()
		{
			string query="delete from CRMOPORTUNIDADESCOMPETIDORES where " + getWhereCondition() ;

			delete(query);
		}
		
		/// <summary>
		/// Removes all competitor rows of the version, for every IDCUENTA; delete removes just the
		/// one row matching all three key parts.
		/// </summary>
		public void deleteByOportunidad()
		{
			string query="delete from CRMOPORTUNIDADESCOMPETIDORES"+
			             " where IDOPORTUNIDAD = "+NumberUtil.toString(IDOPORTUNIDAD)+
			             " and IDOPORTUNIDADVERSION = "+NumberUtil.toString(IDOPORTUNIDADVERSION);
			delete(query);
		}

		/// <summary>
		/// for update nowait makes Oracle lock the matched row until the transaction ends, and
		/// raise an error at once, rather than waiting, if another session already holds it.
		/// </summary>
		public bool Lock(){
			string query = "select * from CRMOPORTUNIDADESCOMPETIDORES where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		/// <summary>
		/// The three parts are joined with and, so an unset key field, which defaults to zero,
		/// narrows the match to rows holding zero in that column.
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
		
		/// <summary>
		/// IDCUENTA is the third key part and must be set before read, update, delete or Lock,
		/// although deleteByOportunidad ignores it.
		/// </summary>
		public void setIDCUENTA(long IDCUENTA){
			this.IDCUENTA=IDCUENTA;
		}
		
		public void setIMPORTEOFERTA(decimal IMPORTEOFERTA){
			this.IMPORTEOFERTA=IMPORTEOFERTA;
		}
		
		public void setIDMONEDAOFERTA(string IDMONEDAOFERTA){
			this.IDMONEDAOFERTA=IDMONEDAOFERTA;
		}
		
		public void setIMPORTEREAL(decimal IMPORTEREAL){
			this.IMPORTEREAL=IMPORTEREAL;
		}
		
		public void setMARGENTEORICO(decimal MARGENTEORICO){
			this.MARGENTEORICO=MARGENTEORICO;
		}
		
		public void setCALCULOBAJA(decimal CALCULOBAJA){
			this.CALCULOBAJA=CALCULOBAJA;
		}
		
		public void setBAJATEMERARIA(decimal BAJATEMERARIA){
			this.BAJATEMERARIA=BAJATEMERARIA;
		}
		
		public void setPUNTUACION1(int PUNTUACION1){
			this.PUNTUACION1=PUNTUACION1;
		}
		
		public void setPUNTUACION2(int PUNTUACION2){
			this.PUNTUACION2=PUNTUACION2;
		}
		
		public void setPUNTUACION3(int PUNTUACION3){
			this.PUNTUACION3=PUNTUACION3;
		}
		
		/// <summary>
		/// Takes the total as given; it is not checked against PUNTUACION1 to PUNTUACION3.
		/// </summary>
		public void setPUNTUACIONTOTAL(int PUNTUACIONTOTAL){
			this.PUNTUACIONTOTAL=PUNTUACIONTOTAL;
		}
		
		/// <summary>
		/// ADJUDICADO and COMENTARIO are written inside single quotes after Converter.fixString, in
		/// both write and update.
		/// </summary>
		public void setADJUDICADO(string ADJUDICADO){
			this.ADJUDICADO=ADJUDICADO;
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

		public decimal getIMPORTEOFERTA(){
			return IMPORTEOFERTA;
		}

		public string getIDMONEDAOFERTA(){
			return IDMONEDAOFERTA;
		}

		public decimal getIMPORTEREAL(){
			return IMPORTEREAL;
		}

		public decimal getMARGENTEORICO(){
			return MARGENTEORICO;
		}

		public decimal getCALCULOBAJA(){
			return CALCULOBAJA;
		}

		public decimal getBAJATEMERARIA(){
			return BAJATEMERARIA;
		}

		public int getPUNTUACION1(){
			return PUNTUACION1;
		}

		public int getPUNTUACION2(){
			return PUNTUACION2;
		}

		public int getPUNTUACION3(){
			return PUNTUACION3;
		}

		/// <summary>
		/// Returns whatever was last set or loaded; no total is computed when it is read.
		/// </summary>
		public int getPUNTUACIONTOTAL(){
			return PUNTUACIONTOTAL;
		}

		public string getADJUDICADO(){
			return ADJUDICADO;
		}

		public string getCOMENTARIO(){
			return COMENTARIO;
		}

		
	}

}

/*
 * Holds one row of planningtareas and maps it to SQL: load copies every column from a reader,
 * write inserts all 23 columns, and the update methods rewrite either a fixed subset of columns or
 * a single column. Rows are identified by OBRCOD, TPRECOD, IDVERSION and IDTAREA through
 * getWhereCondition, which read, exists, update, the single-column updates, delete and Lock all
 * share. readByCapitulo and readByDescompuesto match on CAPCOD, plus PARDESCOD and PARDESCON for
 * the latter, instead of IDTAREA. The fields a call uses must be set through the setters before
 * that call.
 */
using System;
using System.Text;
using System.Threading;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	[Serializable]
	public class PlanningTareasDataBase:GenericDataBaseElement
	{

		// Declaración de atributos
		private String OBRCOD;
		/// <summary>
		/// Together with OBRCOD, IDVERSION and IDTAREA, this field forms the key that
		/// getWhereCondition builds.
		/// </summary>
		private String TPRECOD;
		private long IDVERSION;
		private long IDTAREA;
		private String MODOMANUAL;
		private String TIPOTAREA;
		private String CAPCOD;
		/// <summary>
		/// Apart from load and write, PARDESCON and PARDESCOD are used only by the
		/// readByDescompuesto filter.
		/// </summary>
		private long PARDESCON;
		private String PARDESCOD;
		private String PARDESCODH;
		private long IDCALENDARIO;
		private String CODIGOEDT;
		/// <summary>
		/// update leaves UNIDADES out. It is stored only on insert or through updateUnidades.
		/// </summary>
		private decimal UNIDADES;
		private DateTime FECHAINICIO;
		private DateTime FECHAFIN;
		private DateTime FECHALIMITE;
		private decimal DURACION;
		private String DURACIONTIPO;
		private String ESTIMADA;
		private long PRIORIDAD;
		private String ACTIVA;
		private String HITO;
		/// <summary>
		/// COMPLETADO is written both by update and by updateCompletado.
		/// </summary>
		private decimal COMPLETADO;
		// Constructores
		public PlanningTareasDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess){
		}
		// Métodos
		public bool read(){
			String sql="select * from planningtareas where "+getWhereCondition();
			return read(sql);
		}
		/// <summary>
		/// Filters on the first three key fields plus CAPCOD instead of IDTAREA, so several rows
		/// can match. Which of them is loaded depends on the inherited read and on the order in
		/// which the database returns the rows.
		/// </summary>
		public bool readByCapitulo(){
			String sql="select * from planningtareas where OBRCOD = '"+Converter.fixString(OBRCOD)+"' and TPRECOD = '"+Converter.fixString(TPRECOD)+"' and IDVERSION = "+NumberUtil.toString(IDVERSION)+" and CAPCOD = '"+Converter.fixString(CAPCOD)+"'";
			return read(sql);
		}
		/// <summary>
		/// Narrows the readByCapitulo filter further with PARDESCOD and PARDESCON, and returns what
		/// read reports.
		/// </summary>
		public bool readByDescompuesto(){
			String sql="select * from planningtareas where OBRCOD = '"+Converter.fixString(OBRCOD)+"' and TPRECOD = '"+Converter.fixString(TPRECOD)+"' and IDVERSION = "+NumberUtil.toString(IDVERSION)+" and CAPCOD = '"+Converter.fixString(CAPCOD)+"' and PARDESCOD = '"+Converter.fixString(PARDESCOD)+"' and PARDESCON = "+NumberUtil.toString(PARDESCON)+"";
			return read(sql);
		}
		public bool exists(){
			String sql="select * from planningtareas where "+getWhereCondition();
			return exists(sql);
		}
		/// <summary>
		/// Copies the current row only and never calls Read, so the reader must already be
		/// positioned on a row.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			OBRCOD=reader.GetString("OBRCOD");
			TPRECOD=reader.GetString("TPRECOD");
			IDVERSION=reader.GetInt64("IDVERSION");
			IDTAREA=reader.GetInt64("IDTAREA");
			MODOMANUAL=reader.GetString("MODOMANUAL");
			TIPOTAREA=reader.GetString("TIPOTAREA");
			CAPCOD=reader.GetString("CAPCOD");
			PARDESCON=reader.GetInt64("PARDESCON");
			PARDESCOD=reader.GetString("PARDESCOD");
			PARDESCODH=reader.GetString("PARDESCODH");
			IDCALENDARIO=reader.GetInt64("IDCALENDARIO");
			CODIGOEDT=reader.GetString("CODIGOEDT");
			UNIDADES=reader.GetDecimal("UNIDADES");
			FECHAINICIO=reader.GetDateTime("FECHAINICIO");
			FECHAFIN=reader.GetDateTime("FECHAFIN");
			FECHALIMITE=reader.GetDateTime("FECHALIMITE");
			DURACION=reader.GetDecimal("DURACION");
			DURACIONTIPO=reader.GetString("DURACIONTIPO");
			ESTIMADA=reader.GetString("ESTIMADA");
			PRIORIDAD=reader.GetInt64("PRIORIDAD");
			ACTIVA=reader.GetString("ACTIVA");
			HITO=reader.GetString("HITO");
			COMPLETADO=reader.GetDecimal("COMPLETADO");
		}
		public override void write(){
			// Values follow the column list position by position. Strings are quoted after
			// Converter.fixString, numbers go through NumberUtil.toString, and dates come unquoted
			// from DateUtil.getCompleteDateRepresentation. Adding a column therefore means editing
			// both lists at the same position.
			String sql="insert into planningtareas(OBRCOD,TPRECOD,IDVERSION,IDTAREA,MODOMANUAL,TIPOTAREA,CAPCOD,PARDESCON,PARDESCOD,PARDESCODH,IDCALENDARIO,CODIGOEDT,UNIDADES,FECHAINICIO,FECHAFIN,FECHALIMITE,DURACION,DURACIONTIPO,ESTIMADA,PRIORIDAD,ACTIVA,HITO,COMPLETADO ) values ('"+Converter.fixString(OBRCOD)+"','"+Converter.fixString(TPRECOD)+"',"+NumberUtil.toString(IDVERSION)+","+NumberUtil.toString(IDTAREA)+",'"+Converter.fixString(MODOMANUAL)+"','"+Converter.fixString(TIPOTAREA)+"','"+Converter.fixString(CAPCOD)+"',"+NumberUtil.toString(PARDESCON)+",'"+Converter.fixString(PARDESCOD)+"','"+Converter.fixString(PARDESCODH)+"',"+NumberUtil.toString(IDCALENDARIO)+",'"+Converter.fixString(CODIGOEDT)+"',"+NumberUtil.toString(UNIDADES)+","+DateUtil.getCompleteDateRepresentation(FECHAINICIO)+","+DateUtil.getCompleteDateRepresentation(FECHAFIN)+","+DateUtil.getCompleteDateRepresentation(FECHALIMITE)+","+NumberUtil.toString(DURACION)+",'"+Converter.fixString(DURACIONTIPO)+"','"+Converter.fixString(ESTIMADA)+"',"+NumberUtil.toString(PRIORIDAD)+",'"+Converter.fixString(ACTIVA)+"','"+Converter.fixString(HITO)+"',"+NumberUtil.toString(COMPLETADO)+")";
			write(sql);
		}
		public override void update(){
			// Only the 11 columns listed here change. The key fields, TIPOTAREA, CAPCOD,
			// PARDESCON, PARDESCOD, PARDESCODH, IDCALENDARIO, CODIGOEDT and UNIDADES keep their
			// stored values, whatever this object holds.
			String sql="update planningtareas set MODOMANUAL = '"+Converter.fixString(MODOMANUAL)+"', FECHAINICIO = "+DateUtil.getCompleteDateRepresentation(FECHAINICIO)+", FECHAFIN = "+DateUtil.getCompleteDateRepresentation(FECHAFIN)+", FECHALIMITE = "+DateUtil.getCompleteDateRepresentation(FECHALIMITE)+", DURACION = "+NumberUtil.toString(DURACION)+", DURACIONTIPO = '"+Converter.fixString(DURACIONTIPO)+"', ESTIMADA = '"+Converter.fixString(ESTIMADA)+"', PRIORIDAD = "+NumberUtil.toString(PRIORIDAD)+", ACTIVA = '"+Converter.fixString(ACTIVA)+"', HITO = '"+Converter.fixString(HITO)+"', COMPLETADO = "+NumberUtil.toString(COMPLETADO)+" where "+getWhereCondition();
			update(sql);
		}
		public void updateUnidades(){
			// Each single-column update saves one value without overwriting the other columns with
			// whatever this object currently holds.
			String sql="update planningtareas set UNIDADES = "+NumberUtil.toString(UNIDADES)+" where "+getWhereCondition();
			update(sql);
		}
		public void updateCompletado(){
			String sql="update planningtareas set COMPLETADO = "+NumberUtil.toString(COMPLETADO)+" where "+getWhereCondition();
			update(sql);
		}
		public void updateFechaInicio(){
			String sql="update planningtareas set FECHAINICIO = "+DateUtil.getCompleteDateRepresentation(FECHAINICIO)+" where "+getWhereCondition();
			update(sql);
		}
		/// <summary>
		/// Removes only the row that matches the full four-field key.
		/// </summary>
		public override void delete(){
			String sql="delete from planningtareas where "+getWhereCondition();
			delete(sql);
		}
		public bool Lock(){
			// Locks the single keyed row. nowait makes the database raise an error at once if
			// another transaction already holds the row.
			String sql="select * from planningtareas where "+getWhereCondition()+" for update nowait";
			return read(sql);
		}
		public String getWhereCondition(){
			// Strings are quoted after fixString, and numbers are not. For example, OBRCOD "A1",
			// TPRECOD "P", IDVERSION 2 and IDTAREA 15 give OBRCOD = 'A1' and TPRECOD = 'P' and
			// IDVERSION = 2 and IDTAREA = 15, provided fixString and NumberUtil.toString leave
			// those values as they are.
			String where="OBRCOD = '"+Converter.fixString(OBRCOD)+"' and TPRECOD = '"+Converter.fixString(TPRECOD)+"' and IDVERSION = "+NumberUtil.toString(IDVERSION)+" and IDTAREA = "+NumberUtil.toString(IDTAREA);
			return where;
		}
		/// <summary>
		/// The setters only assign fields, and nothing reaches the database until read, write,
		/// update or another SQL method is called.
		/// </summary>
		public void setOBRCOD(String OBRCOD){
			this.OBRCOD=OBRCOD;
		}
		public void setTPRECOD(String TPRECOD){
			this.TPRECOD=TPRECOD;
		}
		public void setIDVERSION(long IDVERSION){
			this.IDVERSION=IDVERSION;
		}
		public void setIDTAREA(long IDTAREA){
			this.IDTAREA=IDTAREA;
		}
		public void setMODOMANUAL(String MODOMANUAL){
			this.MODOMANUAL=MODOMANUAL;
		}
		public void setTIPOTAREA(String TIPOTAREA){
			this.TIPOTAREA=TIPOTAREA;
		}
		public void setCAPCOD(String CAPCOD){
			this.CAPCOD=CAPCOD;
		}
		public void setPARDESCON(long PARDESCON){
			this.PARDESCON=PARDESCON;
		}
		public void setPARDESCOD(String PARDESCOD){
			this.PARDESCOD=PARDESCOD;
		}
		public void setPARDESCODH(String PARDESCODH){
			this.PARDESCODH=PARDESCODH;
		}
		public void setIDCALENDARIO(long IDCALENDARIO){
			this.IDCALENDARIO=IDCALENDARIO;
		}
		public void setCODIGOEDT(String CODIGOEDT){
			this.CODIGOEDT=CODIGOEDT;
		}
		public void setUNIDADES(decimal UNIDADES){
			this.UNIDADES=UNIDADES;
		}
		public void setFECHAINICIO(DateTime FECHAINICIO){
			this.FECHAINICIO=FECHAINICIO;
		}
		public void setFECHAFIN(DateTime FECHAFIN){
			this.FECHAFIN=FECHAFIN;
		}
		public void setFECHALIMITE(DateTime FECHALIMITE){
			this.FECHALIMITE=FECHALIMITE;
		}
		public void setDURACION(decimal DURACION){
			this.DURACION=DURACION;
		}
		public void setDURACIONTIPO(String DURACIONTIPO){
			this.DURACIONTIPO=DURACIONTIPO;
		}
		public void setESTIMADA(String ESTIMADA){
			this.ESTIMADA=ESTIMADA;
		}
		public void setPRIORIDAD(long PRIORIDAD){
			this.PRIORIDAD=PRIORIDAD;
		}
		public void setACTIVA(String ACTIVA){
			this.ACTIVA=ACTIVA;
		}
		public void setHITO(String HITO){
			this.HITO=HITO;
		}
		public void setCOMPLETADO(decimal COMPLETADO){
			this.COMPLETADO=COMPLETADO;
		}
		/// <summary>
		/// The getters return what was last set or loaded. Before that, the fields hold C#
		/// defaults: null for strings, 0 for numbers and DateTime.MinValue for dates.
		/// </summary>
		public String getOBRCOD(){
			return OBRCOD;
		}
		public String getTPRECOD(){
			return TPRECOD;
		}
		public long getIDVERSION(){
			return IDVERSION;
		}
		public long getIDTAREA(){
			return IDTAREA;
		}
		public String getMODOMANUAL(){
			return MODOMANUAL;
		}
		public String getTIPOTAREA(){
			return TIPOTAREA;
		}
		public String getCAPCOD(){
			return CAPCOD;
		}
		public long getPARDESCON(){
			return PARDESCON;
		}
		public String getPARDESCOD(){
			return PARDESCOD;
		}
		public String getPARDESCODH(){
			return PARDESCODH;
		}
		public long getIDCALENDARIO(){
			return IDCALENDARIO;
		}
		public String getCODIGOEDT(){
			return CODIGOEDT;
		}
		public decimal getUNIDADES(){
			return UNIDADES;
		}
		public DateTime getFECHAINICIO(){
			return FECHAINICIO;
		}
		public DateTime getFECHAFIN(){
			return FECHAFIN;
		}
		public DateTime getFECHALIMITE(){
			return FECHALIMITE;
		}
		public decimal getDURACION(){
			return DURACION;
		}
		public String getDURACIONTIPO(){
			return DURACIONTIPO;
		}
		public String getESTIMADA(){
			return ESTIMADA;
		}
		public long getPRIORIDAD(){
			return PRIORIDAD;
		}
		public String getACTIVA(){
			return ACTIVA;
		}
		public String getHITO(){
			return HITO;
		}
		public decimal getCOMPLETADO(){
			return COMPLETADO;
		}
	}
}

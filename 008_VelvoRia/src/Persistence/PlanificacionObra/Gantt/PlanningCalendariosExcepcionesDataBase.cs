/*
 * Holds one row of planningcalendariosexcepciones, made of a calendar id, a date and a text, and
 * reads, inserts, updates, deletes or locks it with SQL built from its fields. Every statement
 * except the insert selects its rows through getWhereCondition, which keys on IDCALENDARIO alone,
 * so that field must be set before read, exists, update, delete or Lock is called.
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
	public class PlanningCalendariosExcepcionesDataBase:GenericDataBaseElement
	{

		// Declaración de atributos
		private decimal IDCALENDARIO;
		private DateTime FECHAEXCEPCION;
		private String MOTIVO;
		// Constructores
		public PlanningCalendariosExcepcionesDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess){
		}
		// Métodos
		public bool read(){
			String sql="select * from planningcalendariosexcepciones where "+getWhereCondition();
			return read(sql);
		}
		public bool exists(){
			String sql="select * from planningcalendariosexcepciones where "+getWhereCondition();
			return exists(sql);
		}
		internal override void load(NotNullDataReader reader){
			IDCALENDARIO=reader.GetDecimal("IDCALENDARIO");
			FECHAEXCEPCION=reader.GetDateTime("FECHAEXCEPCION");
			MOTIVO=reader.GetString("MOTIVO");
		}
		public override void write(){
			// Values follow the column list in the same order. The date is inlined, unquoted, from
			// DateUtil.getCompleteDateRepresentation, so the database parses that helper's output
			// as it is.
			String sql="insert into planningcalendariosexcepciones(IDCALENDARIO,FECHAEXCEPCION,MOTIVO) values ("+NumberUtil.toString(IDCALENDARIO)+","+DateUtil.getCompleteDateRepresentation(FECHAEXCEPCION)+",'"+Converter.fixString(MOTIVO)+"')";
			write(sql);
		}
		public override void update(){
			// Rewrites all three columns of every row that the where condition matches. The
			// condition uses the same IDCALENDARIO field that is being set, so this statement
			// cannot move a row to another calendar id.
			String sql="update planningcalendariosexcepciones set IDCALENDARIO = "+NumberUtil.toString(IDCALENDARIO)+", FECHAEXCEPCION = "+DateUtil.getCompleteDateRepresentation(FECHAEXCEPCION)+", MOTIVO = '"+Converter.fixString(MOTIVO)+"' where "+getWhereCondition();
			update(sql);
		}
		public override void delete(){
			String sql="delete from planningcalendariosexcepciones where "+getWhereCondition();
			delete(sql);
		}
		public bool Lock(){
			// for update nowait locks the matching rows for the current transaction and makes the
			// database raise an error at once, instead of waiting, if another transaction already
			// holds them. The method returns whatever read reports for that query.
			String sql="select * from planningcalendariosexcepciones where "+getWhereCondition()+" for update nowait";
			return read(sql);
		}
		public String getWhereCondition(){
			// FECHAEXCEPCION is not part of the condition. With IDCALENDARIO 3, for example, read,
			// update, delete and Lock act on all rows of calendar 3, whatever their dates.
			String where="IDCALENDARIO = "+NumberUtil.toString(IDCALENDARIO);
			return where;
		}
		public void setIDCALENDARIO(decimal IDCALENDARIO){
			this.IDCALENDARIO=IDCALENDARIO;
		}
		public void setFECHAEXCEPCION(DateTime FECHAEXCEPCION){
			this.FECHAEXCEPCION=FECHAEXCEPCION;
		}
		public void setMOTIVO(String MOTIVO){
			this.MOTIVO=MOTIVO;
		}
		public decimal getIDCALENDARIO(){
			return IDCALENDARIO;
		}
		public DateTime getFECHAEXCEPCION(){
			return FECHAEXCEPCION;
		}
		public String getMOTIVO(){
			return MOTIVO;
		}
	}
}

/*
 * Maps one row of CRMOPORTUNIDADESSOCIOS to fields and back, running every statement through the
 * base element's parameterized read, exists and execute calls. The three key fields pick the row:
 * getWhereCondition names them and getWhereParameters supplies their values, so the key setters
 * must be called before read, exists, Lock, update or delete. getValueParameters adds the share
 * and comment to the key values for insert and update.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.CRM
{
	/// <summary>
	/// One partner account of an opportunity version (CRMOPORTUNIDADESSOCIOS), keyed by
	/// opportunity, version and account, with its share and a comment.
	/// </summary>
	public class CrmOportunidadesSociosDataBase : GenericDataBaseElement
	{
		private long IDOPORTUNIDAD;
		private long IDOPORTUNIDADVERSION;
		private long IDCUENTA;
		private decimal PARTICIPACION;
		private string COMENTARIO;

		public CrmOportunidadesSociosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
		}

		/// <summary>
		/// Returns false when no row matches the key; on true, load has overwritten all five
		/// fields, the key ones with the same values they already had.
		/// </summary>
		public bool read(){
			return read("select * from CRMOPORTUNIDADESSOCIOS where "+getWhereCondition(), getWhereParameters());
		}

		public bool exists(){
			return exists("select * from CRMOPORTUNIDADESSOCIOS where "+getWhereCondition(), getWhereParameters());
		}

		internal override void load(NotNullDataReader reader){
			IDOPORTUNIDAD=reader.GetInt64("IDOPORTUNIDAD");
			IDOPORTUNIDADVERSION=reader.GetInt64("IDOPORTUNIDADVERSION");
			IDCUENTA=reader.GetInt64("IDCUENTA");
			PARTICIPACION=reader.GetDecimal("PARTICIPACION");
			COMENTARIO=reader.GetString("COMENTARIO");
		}

		public override void write()
		{
			write("insert into CRMOPORTUNIDADESSOCIOS(IDOPORTUNIDAD,IDOPORTUNIDADVERSION,IDCUENTA,PARTICIPACION,COMENTARIO) values (:IDOPORTUNIDAD,:IDOPORTUNIDADVERSION,:IDCUENTA,:PARTICIPACION,:COMENTARIO)", getValueParameters());
		}

		/// <summary>
		/// Only the share and comment change, because the key fields form the where condition;
		/// moving a row to another account takes delete followed by write.
		/// </summary>
		public override void update()
		{
			update("update CRMOPORTUNIDADESSOCIOS set PARTICIPACION = :PARTICIPACION, COMENTARIO = :COMENTARIO where "+getWhereCondition(), getValueParameters());
		}

		public override void delete()
		{
			delete("delete from CRMOPORTUNIDADESSOCIOS where " + getWhereCondition(), getWhereParameters());
		}

		/// <summary>
		/// Uses only the opportunity and version, so it removes every partner account of that
		/// version, whatever IDCUENTA holds.
		/// </summary>
		public void deleteByOportunidad()
		{
			delete("delete from CRMOPORTUNIDADESSOCIOS where IDOPORTUNIDAD = :IDOPORTUNIDAD and IDOPORTUNIDADVERSION = :IDOPORTUNIDADVERSION",
			       new Dictionary<string, object> { { ":IDOPORTUNIDAD", IDOPORTUNIDAD }, { ":IDOPORTUNIDADVERSION", IDOPORTUNIDADVERSION } });
		}

		/// <summary>
		/// With nowait, a row held by another session raises ORA-00054, which the base read turns
		/// into false just as it does a missing row; on true the fields are reloaded and the row
		/// stays locked until the current transaction ends.
		/// </summary>
		public bool Lock(){
			return read("select * from CRMOPORTUNIDADESSOCIOS where " + getWhereCondition() + " for update nowait", getWhereParameters());
		}

		/// <summary>The key condition; its values come from getWhereParameters.</summary>
		public string getWhereCondition() {
			return "IDOPORTUNIDAD = :IDOPORTUNIDAD and IDOPORTUNIDADVERSION = :IDOPORTUNIDADVERSION and IDCUENTA = :IDCUENTA";
		}

		public Dictionary<string, object> getWhereParameters() {
			return new Dictionary<string, object> { { ":IDOPORTUNIDAD", IDOPORTUNIDAD }, { ":IDOPORTUNIDADVERSION", IDOPORTUNIDADVERSION }, { ":IDCUENTA", IDCUENTA } };
		}

		/// <summary>
		/// getWhereParameters builds a new dictionary on each call, so adding the two value keys
		/// here never collides with keys added by an earlier call.
		/// </summary>
		private Dictionary<string, object> getValueParameters() {
			Dictionary<string, object> parameters = getWhereParameters();
			parameters.Add(":PARTICIPACION", PARTICIPACION);
			parameters.Add(":COMENTARIO", COMENTARIO);
			return parameters;
		}

		public void setIDOPORTUNIDAD(long IDOPORTUNIDAD){ this.IDOPORTUNIDAD=IDOPORTUNIDAD; }
		public void setIDOPORTUNIDADVERSION(long IDOPORTUNIDADVERSION){ this.IDOPORTUNIDADVERSION=IDOPORTUNIDADVERSION; }
		public void setIDCUENTA(long IDCUENTA){ this.IDCUENTA=IDCUENTA; }
		public void setPARTICIPACION(decimal PARTICIPACION){ this.PARTICIPACION=PARTICIPACION; }
		public void setCOMENTARIO(string COMENTARIO){ this.COMENTARIO=COMENTARIO; }

		public long getIDOPORTUNIDAD(){ return this.IDOPORTUNIDAD; }
		public long getIDOPORTUNIDADVERSION(){ return this.IDOPORTUNIDADVERSION; }
		public long getIDCUENTA(){ return this.IDCUENTA; }
		public decimal getPARTICIPACION(){ return this.PARTICIPACION; }
		public string getCOMENTARIO(){ return this.COMENTARIO; }
	}
}

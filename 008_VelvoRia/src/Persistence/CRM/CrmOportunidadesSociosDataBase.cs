using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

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

		public bool read(){
			return read("select * from CRMOPORTUNIDADESSOCIOS where "+getWhereCondition());
		}

		public bool exists(){
			return exists("select * from CRMOPORTUNIDADESSOCIOS where "+getWhereCondition());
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
			write("insert into CRMOPORTUNIDADESSOCIOS(IDOPORTUNIDAD,IDOPORTUNIDADVERSION,IDCUENTA,PARTICIPACION,COMENTARIO) values ("+NumberUtil.toString(IDOPORTUNIDAD)+","+NumberUtil.toString(IDOPORTUNIDADVERSION)+","+NumberUtil.toString(IDCUENTA)+","+NumberUtil.toString(PARTICIPACION)+",'"+Converter.fixString(COMENTARIO)+"')");
		}

		public override void update()
		{
			update("update CRMOPORTUNIDADESSOCIOS set PARTICIPACION = "+NumberUtil.toString(PARTICIPACION)+", COMENTARIO = '"+Converter.fixString(COMENTARIO)+"' where "+getWhereCondition());
		}

		public override void delete()
		{
			delete("delete from CRMOPORTUNIDADESSOCIOS where " + getWhereCondition());
		}

		public void deleteByOportunidad()
		{
			delete("delete from CRMOPORTUNIDADESSOCIOS where IDOPORTUNIDAD = "+NumberUtil.toString(IDOPORTUNIDAD)+
			       " and IDOPORTUNIDADVERSION = "+NumberUtil.toString(IDOPORTUNIDADVERSION));
		}

		public bool Lock(){
			return read("select * from CRMOPORTUNIDADESSOCIOS where " + getWhereCondition() + " for update nowait");
		}

		public string getWhereCondition() {
			return "IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) +
				" and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION) +
				" and IDCUENTA = " + NumberUtil.toString(IDCUENTA);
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

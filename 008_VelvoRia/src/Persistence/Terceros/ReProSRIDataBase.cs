using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
	/// <summary>
	/// ReProSRI : Clase para estructurar la tabla ReProSRI
	/// Codigo generado por ManagerGenerator
	/// </summary>
	public class ReProSRIDataBase : GenericDataBaseElement
	{
		private int PRRCOD;
		private int PRRSRICOD;
		private string PRRSRITIPDOC;
		private string PRRSRISEREST;
		private string PRRSRISERPVT;
		private DateTime PRRSRIFREG;
		private string PRRSRINAUT;
		private DateTime PRRSRIFEMI;
		private string PRRSRIFCAD;
		private string PRRSRIACT;

		/// <summary>
		/// Constructor que recibe un DataBaseAccess como parametro
		/// </summary>
		/// <param name="dataBaseAccess">DataBaseAccess</param>
		public ReProSRIDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
			
		}

		/// <summary>
		/// Obtiene los atributos de la base de datos en base
		/// a la condicion
		/// </summary>
		/// <returns>boolean</returns>
		public bool read()
		{
			// The key fields must be set with setPRRCOD and setPRRSRICOD before calling. Otherwise
			// the condition uses their default of 0.
			string sql = "select * from reprosri where " + getWhereCondition();
			return read(sql);	
		}
		
		public bool  exists()
		{
			string sql = "select * from reprosri where " + getWhereCondition();
			return exists(sql);	
		}

		/// <summary>
		/// Carga los atributos a partir de un DataReader
		/// </summary>
		/// <param name="reader">NotNullDataReader</param>
		internal override void load(NotNullDataReader reader)
		{
			PRRCOD = reader.GetInt32("PRRCOD");
			PRRSRICOD = reader.GetInt32("PRRSRICOD");
			PRRSRITIPDOC = reader.GetString("PRRSRITIPDOC");
			PRRSRISEREST = reader.GetString("PRRSRISEREST");
			PRRSRISERPVT = reader.GetString("PRRSRISERPVT");
			// The two dates are read as DateTime, but PRRSRIFCAD is read as a string. Each column
			// name must match the table.
			PRRSRIFREG = reader.GetDateTime("PRRSRIFREG");
			PRRSRINAUT = reader.GetString("PRRSRINAUT");
			PRRSRIFEMI = reader.GetDateTime("PRRSRIFEMI");
			PRRSRIFCAD = reader.GetString("PRRSRIFCAD");
			PRRSRIACT = reader.GetString("PRRSRIACT");
		}

		/// <summary>
		/// Inserta un registro en la base de datos con los valores actuales de los atributos
		/// </summary>
		public override void write()
		{
			// Strings are quoted after fixString. Dates are inserted without quotes, as DateUtil
			// produces them. The value order must follow the column list.
			string sql = "insert into reprosri(PRRCOD,PRRSRICOD,PRRSRITIPDOC,PRRSRISEREST,PRRSRISERPVT,PRRSRIFREG,PRRSRINAUT,PRRSRIFEMI,PRRSRIFCAD,PRRSRIACT) values (" + NumberUtil.toString(PRRCOD) + "," + NumberUtil.toString(PRRSRICOD) + ",'" + Converter.fixString(PRRSRITIPDOC) + "','" + Converter.fixString(PRRSRISEREST) + "','" + Converter.fixString(PRRSRISERPVT) + "'," + DateUtil.getCompleteDateRepresentation(PRRSRIFREG) + ",'" + Converter.fixString(PRRSRINAUT) + "'," + DateUtil.getCompleteDateRepresentation(PRRSRIFEMI) + ",'" + Converter.fixString(PRRSRIFCAD) + "','" + Converter.fixString(PRRSRIACT) + "')";
			write(sql);
		}

		/// <summary>
		/// Actualiza en la base de datos utilizando los valores actuales deatributos
		/// </summary>
		public override void update()
		{
			// The key columns are set to their current values and also used in the where clause.
			// This update therefore never changes a key, and the row to update is chosen by PRRCOD
			// and PRRSRICOD as they are set now.
			string sql = "update reprosri set PRRCOD = " + NumberUtil.toString(PRRCOD) + ", PRRSRICOD = " + NumberUtil.toString(PRRSRICOD) + ", PRRSRITIPDOC = '" + Converter.fixString(PRRSRITIPDOC) + "', PRRSRISEREST = '" + Converter.fixString(PRRSRISEREST) + "', PRRSRISERPVT = '" + Converter.fixString(PRRSRISERPVT) + "', PRRSRIFREG = " + DateUtil.getCompleteDateRepresentation(PRRSRIFREG) + ", PRRSRINAUT = '" + Converter.fixString(PRRSRINAUT) + "', PRRSRIFEMI = " + DateUtil.getCompleteDateRepresentation(PRRSRIFEMI) + ", PRRSRIFCAD = '" + Converter.fixString(PRRSRIFCAD) + "', PRRSRIACT = '" + Converter.fixString(PRRSRIACT) + "' where " + getWhereCondition();
			update(sql);
		}

		/// <summary>
		/// Elimina un registro de la base de datos en base a la condicion
		/// </summary>
		public override void delete()
		{
			// Deletes only the row whose key matches the current PRRCOD and PRRSRICOD.
			string sql = "delete from reprosri where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Lock para registro, en caso de existir lanza una excepcion
		/// </summary>
		/// <returns>bool</returns>
		public bool Lock()
		{
			// With 'for update nowait' the database fails at once instead of waiting when another
			// transaction already holds this row. A lock it obtains lasts until that transaction
			// ends.
			string sql = "select * from reprosri where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// Condicion para obtener un registro en base a los atributos llave
		/// </summary>
		/// <returns>string</returns>
		public string getWhereCondition()
		{
			// PRRCOD and PRRSRICOD together form the key. read, exists, update, delete and Lock
			// all choose their row through this condition.
			string condition = "PRRCOD = " + NumberUtil.toString(PRRCOD) + " and PRRSRICOD = " + NumberUtil.toString(PRRSRICOD); 
			return condition;
		}

		/// <summary>
		/// Setter del atributo PRRCOD
		/// </summary>
		/// <param name="PRRCOD">int</param>
		public void setPRRCOD(int PRRCOD)
		{
			// Changing a key field changes which row read, update and delete act on.
			this.PRRCOD=PRRCOD;
		}

		/// <summary>
		/// Setter del atributo PRRSRICOD
		/// </summary>
		/// <param name="PRRSRICOD">int</param>
		public void setPRRSRICOD(int PRRSRICOD)
		{
			this.PRRSRICOD=PRRSRICOD;
		}

		/// <summary>
		/// Setter del atributo PRRSRITIPDOC
		/// </summary>
		/// <param name="PRRSRITIPDOC">string</param>
		public void setPRRSRITIPDOC(string PRRSRITIPDOC)
		{
			this.PRRSRITIPDOC=PRRSRITIPDOC;
		}

		/// <summary>
		/// Setter del atributo PRRSRISEREST
		/// </summary>
		/// <param name="PRRSRISEREST">string</param>
		public void setPRRSRISEREST(string PRRSRISEREST)
		{
			this.PRRSRISEREST=PRRSRISEREST;
		}

		/// <summary>
		/// Setter del atributo PRRSRISERPVT
		/// </summary>
		/// <param name="PRRSRISERPVT">string</param>
		public void setPRRSRISERPVT(string PRRSRISERPVT)
		{
			this.PRRSRISERPVT=PRRSRISERPVT;
		}

		/// <summary>
		/// Setter del atributo PRRSRIFREG
		/// </summary>
		/// <param name="PRRSRIFREG">DateTime</param>
		public void setPRRSRIFREG(DateTime PRRSRIFREG)
		{
			this.PRRSRIFREG=PRRSRIFREG;
		}

		/// <summary>
		/// Setter del atributo PRRSRINAUT
		/// </summary>
		/// <param name="PRRSRINAUT">string</param>
		public void setPRRSRINAUT(string PRRSRINAUT)
		{
			this.PRRSRINAUT=PRRSRINAUT;
		}

		/// <summary>
		/// Setter del atributo PRRSRIFEMI
		/// </summary>
		/// <param name="PRRSRIFEMI">DateTime</param>
		public void setPRRSRIFEMI(DateTime PRRSRIFEMI)
		{
			this.PRRSRIFEMI=PRRSRIFEMI;
		}

		/// <summary>
		/// Setter del atributo PRRSRIFCAD
		/// </summary>
		/// <param name="PRRSRIFCAD">string</param>
		public void setPRRSRIFCAD(string PRRSRIFCAD)
		{
			this.PRRSRIFCAD=PRRSRIFCAD;
		}

		/// <summary>
		/// Setter del atributo PRRSRIACT
		/// </summary>
		/// <param name="PRRSRIACT">string</param>
		public void setPRRSRIACT(string PRRSRIACT)
		{
			this.PRRSRIACT=PRRSRIACT;
		}

		/// <summary>
		/// Getter del atributo PRRCOD
		/// </summary>
		/// <returns>int</returns>
		public int getPRRCOD()
		{
			return PRRCOD;
		}

		/// <summary>
		/// Getter del atributo PRRSRICOD
		/// </summary>
		/// <returns>int</returns>
		public int getPRRSRICOD()
		{
			return PRRSRICOD;
		}

		/// <summary>
		/// Getter del atributo PRRSRITIPDOC
		/// </summary>
		/// <returns>string</returns>
		public string getPRRSRITIPDOC()
		{
			return PRRSRITIPDOC;
		}

		/// <summary>
		/// Getter del atributo PRRSRISEREST
		/// </summary>
		/// <returns>string</returns>
		public string getPRRSRISEREST()
		{
			return PRRSRISEREST;
		}

		/// <summary>
		/// Getter del atributo PRRSRISERPVT
		/// </summary>
		/// <returns>string</returns>
		public string getPRRSRISERPVT()
		{
			return PRRSRISERPVT;
		}

		/// <summary>
		/// Getter del atributo PRRSRIFREG
		/// </summary>
		/// <returns>DateTime</returns>
		public DateTime getPRRSRIFREG()
		{
			return PRRSRIFREG;
		}

		/// <summary>
		/// Getter del atributo PRRSRINAUT
		/// </summary>
		/// <returns>string</returns>
		public string getPRRSRINAUT()
		{
			return PRRSRINAUT;
		}

		/// <summary>
		/// Getter del atributo PRRSRIFEMI
		/// </summary>
		/// <returns>DateTime</returns>
		public DateTime getPRRSRIFEMI()
		{
			return PRRSRIFEMI;
		}

		/// <summary>
		/// Getter del atributo PRRSRIFCAD
		/// </summary>
		/// <returns>string</returns>
		public string getPRRSRIFCAD()
		{
			return PRRSRIFCAD;
		}

		/// <summary>
		/// Getter del atributo PRRSRIACT
		/// </summary>
		/// <returns>string</returns>
		public string getPRRSRIACT()
		{
			return PRRSRIACT;
		}
	}
}

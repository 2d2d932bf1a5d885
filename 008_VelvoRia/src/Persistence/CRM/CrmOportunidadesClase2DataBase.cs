/*
 * Maps one row of CRMOPORTUNIDADESCLASE2 onto an object and runs the SQL for that row. Callers set
 * IDOPORTUNIDADCLASE2 through the setters, plus NOMBRE and ACTIVO for writes. read, exists,
 * update, delete and Lock all filter through getWhereCondition, and each statement is built from
 * the field values at call time. getNextCod proposes the key for a new row while holding a lock on
 * the current highest one.
 */
using System;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
public class CrmOportunidadesClase2DataBase : GenericDataBaseElement
{
	/// <summary>
	/// Key column. Every single-row statement depends on it being set first.
	/// </summary>
	private long IDOPORTUNIDADCLASE2;
	private string NOMBRE;
	private string ACTIVO;

	public CrmOportunidadesClase2DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{
	}

	public bool read()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE2 where " + getWhereCondition();
		return read(sqlString);
	}

	public bool exists()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE2 where " + getWhereCondition();
		return exists(sqlString);
	}

	internal override void load(NotNullDataReader reader)
	{
		IDOPORTUNIDADCLASE2 = reader.GetInt64("IDOPORTUNIDADCLASE2");
		NOMBRE = reader.GetString("NOMBRE");
		ACTIVO = reader.GetString("ACTIVO");
	}

	public override void write()
	{
		// Text values go through Converter.fixString before being quoted, and the key is used as
		// set.
		string sqlString = "insert into CRMOPORTUNIDADESCLASE2(IDOPORTUNIDADCLASE2,NOMBRE,ACTIVO) values (" + NumberUtil.toString(IDOPORTUNIDADCLASE2) + ",'" + Converter.fixString(NOMBRE) + "','" + Converter.fixString(ACTIVO) + "')";
		write(sqlString);
	}
	
	public override void update()
	{
		// The key is written back with the same value the WHERE matches, so the row keeps its key.
		string sqlString = "update CRMOPORTUNIDADESCLASE2 set IDOPORTUNIDADCLASE2 = " + NumberUtil.toString(IDOPORTUNIDADCLASE2) + ", NOMBRE = '" + Converter.fixString(NOMBRE) + "', ACTIVO = '" + Converter.fixString(ACTIVO) + "' where " + getWhereCondition();
		update(sqlString);
	}

	public override void delete()
	{
		string sqlString = "delete from CRMOPORTUNIDADESCLASE2 where " + getWhereCondition();
		delete(sqlString);
	}

	public bool Lock()
	{
		// Fails at once, instead of waiting, if another session holds the row lock.
		string sqlString = "select * from CRMOPORTUNIDADESCLASE2 where " + getWhereCondition() + " for update nowait";
		return read(sqlString);
	}
    
	public string getWhereCondition()
	{
		string sqlString = "IDOPORTUNIDADCLASE2 = " + NumberUtil.toString(IDOPORTUNIDADCLASE2);
		return sqlString;
	}

	public void setIDOPORTUNIDADCLASE2(long IDOPORTUNIDADCLASE2)
	{
		this.IDOPORTUNIDADCLASE2 = IDOPORTUNIDADCLASE2;
	}

	public void setNOMBRE(string NOMBRE)
	{
		this.NOMBRE = NOMBRE;
	}

	public void setACTIVO(string ACTIVO)
	{
		this.ACTIVO = ACTIVO;
	}

	public long getIDOPORTUNIDADCLASE2()
	{
		return IDOPORTUNIDADCLASE2;
	}

	public string getNOMBRE()
	{
		return NOMBRE;
	}

	public string getACTIVO()
	{
		return ACTIVO;
	}
	
	public bool readByCodeDesc()
	{
		// Matches key and NOMBRE exactly, with no case or accent folding.
		string sqlString = "select * from CRMOPORTUNIDADESCLASE2 where IDOPORTUNIDADCLASE2 = " + NumberUtil.toString(IDOPORTUNIDADCLASE2) + " and NOMBRE = '" + Converter.fixString(NOMBRE) + "'";
		return read(sqlString);
	}
	
	public int getNextCod()
	{
		NotNullDataReader reader = null;
		int nextCod = 1;
		try
		{
			// Locks the row holding the maximum key with for update. An empty table returns no row
			// and leaves the result at 1.
			string sqlString = "select IDOPORTUNIDADCLASE2 from CRMOPORTUNIDADESCLASE2 where IDOPORTUNIDADCLASE2 = (select max(IDOPORTUNIDADCLASE2) from CRMOPORTUNIDADESCLASE2) for update";
			reader = dataBaseAccess.executeQuery(sqlString);
			if (reader.Read())
			{
				reader.Close();
				sqlString = "select max(IDOPORTUNIDADCLASE2) as MaxCod from CRMOPORTUNIDADESCLASE2";
				reader = dataBaseAccess.executeQuery(sqlString);
				if (reader.Read())
				{
					// Example: a highest key of 12 yields 13.
					nextCod = reader.GetInt32("MaxCod") + 1;
				}
			}
		}
		catch (Exception exception)
		{
			// Errors are wrapped in PersistenceException naming the class and method, keeping the
			// original as inner exception. The finally block closes whichever reader is open.
			throw new PersistenceException("Error in class " + GetType().Name + "<getNextCod> : " + exception.Message, exception);
		}
		finally
		{
			if (reader != null)
			{
				reader.Close();
			}
		}
		return nextCod;
	}
}
}

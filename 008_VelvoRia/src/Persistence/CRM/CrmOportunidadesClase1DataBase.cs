/*
 * Maps one row of table CRMOPORTUNIDADESCLASE1 onto an object and runs the SQL for that row.
 * Callers set the key through the setters, and also NOMBRE and ACTIVO before writing. They then
 * call read, exists, write, update, delete or Lock. Each of these builds its statement from the
 * field values at call time and passes it to the inherited method of the same name.
 * getWhereCondition supplies the key filter those calls share, and getNextCod proposes a key for a
 * new row.
 */
using System;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
public class CrmOportunidadesClase1DataBase : GenericDataBaseElement
{
	/// <summary>
	/// Key column. Every statement built through getWhereCondition filters on this value, so set it
	/// before read, exists, update, delete or Lock.
	/// </summary>
	private long IDOPORTUNIDADCLASE1;
	private string NOMBRE;
	/// <summary>
	/// Stored as text. The container's state filters treat 'S' as active and 'N' as inactive.
	/// </summary>
	private string ACTIVO;

	public CrmOportunidadesClase1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{
	}

	public bool read()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1 where " + getWhereCondition();
		return read(sqlString);
	}

	public bool exists()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1 where " + getWhereCondition();
		return exists(sqlString);
	}

	internal override void load(NotNullDataReader reader)
	{
		IDOPORTUNIDADCLASE1 = reader.GetInt64("IDOPORTUNIDADCLASE1");
		NOMBRE = reader.GetString("NOMBRE");
		ACTIVO = reader.GetString("ACTIVO");
	}

	public override void write()
	{
		// Text values go through Converter.fixString before being placed in single quotes. The key
		// is used exactly as set, so assign it first, for example from getNextCod.
		string sqlString = "insert into CRMOPORTUNIDADESCLASE1(IDOPORTUNIDADCLASE1,NOMBRE,ACTIVO) values (" + NumberUtil.toString(IDOPORTUNIDADCLASE1) + ",'" + Converter.fixString(NOMBRE) + "','" + Converter.fixString(ACTIVO) + "')";
		write(sqlString);
	}
	
	public int getNextCod()
	{
		NotNullDataReader reader = null;
		int nextCod = 1;
		try
		{
			// Takes a for update lock on the row holding the current highest key. On an empty
			// table no row comes back, the second query is skipped and the method returns 1.
			string sqlString = "select IDOPORTUNIDADCLASE1 from CRMOPORTUNIDADESCLASE1 where IDOPORTUNIDADCLASE1 = (select max(IDOPORTUNIDADCLASE1) from CRMOPORTUNIDADESCLASE1) for update";
			reader = dataBaseAccess.executeQuery(sqlString);
			if (reader.Read())
			{
				reader.Close();
				sqlString = "select max(IDOPORTUNIDADCLASE1) as MaxCod from CRMOPORTUNIDADESCLASE1";
				reader = dataBaseAccess.executeQuery(sqlString);
				if (reader.Read())
				{
					// Example: with a highest key of 7 the result is 8.
					nextCod = reader.GetInt32("MaxCod") + 1;
				}
			}
		}
		catch (Exception exception)
		{
			// Any failure is rethrown as PersistenceException naming the class and method, with
			// the original as inner exception. The finally block closes whichever reader is open.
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
	
	public override void update()
	{
		// The SET clause writes the key with the same value the WHERE clause matches, so the row
		// keeps its key and only NOMBRE and ACTIVO change.
		string sqlString = "update CRMOPORTUNIDADESCLASE1 set IDOPORTUNIDADCLASE1 = " + NumberUtil.toString(IDOPORTUNIDADCLASE1) + ", NOMBRE = '" + Converter.fixString(NOMBRE) + "', ACTIVO = '" + Converter.fixString(ACTIVO) + "' where " + getWhereCondition();
		update(sqlString);
	}

	public override void delete()
	{
		string sqlString = "delete from CRMOPORTUNIDADESCLASE1 where " + getWhereCondition();
		delete(sqlString);
	}

	public bool Lock()
	{
		// nowait makes the lock request fail at once if another session holds the row, instead of
		// waiting.
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1 where " + getWhereCondition() + " for update nowait";
		return read(sqlString);
	}
    
	public string getWhereCondition()
	{
		string sqlString = "IDOPORTUNIDADCLASE1 = " + NumberUtil.toString(IDOPORTUNIDADCLASE1);
		return sqlString;
	}

	public void setIDOPORTUNIDADCLASE1(long IDOPORTUNIDADCLASE1)
	{
		this.IDOPORTUNIDADCLASE1 = IDOPORTUNIDADCLASE1;
	}

	public void setNOMBRE(string NOMBRE)
	{
		this.NOMBRE = NOMBRE;
	}

	public void setACTIVO(string ACTIVO)
	{
		this.ACTIVO = ACTIVO;
	}

	public long getIDOPORTUNIDADCLASE1()
	{
		return IDOPORTUNIDADCLASE1;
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
		// Matches key and NOMBRE exactly, without the case and accent folding the container
		// searches use.
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1 where IDOPORTUNIDADCLASE1 = " + NumberUtil.toString(IDOPORTUNIDADCLASE1) + " and NOMBRE = '" + Converter.fixString(NOMBRE) + "'";
		return read(sqlString);
	}
}
}

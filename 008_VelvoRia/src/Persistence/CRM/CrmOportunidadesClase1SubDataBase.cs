/*
 * Maps one row of CRMOPORTUNIDADESCLASE1SUB, whose key pairs a parent IDOPORTUNIDADCLASE1 with its
 * own IDOPORTUNIDADCLASE1SUB, and runs the SQL for that row. Callers set both ids before read,
 * exists, update, delete or Lock, and set all four fields before write. Each statement is built
 * from the fields at call time and passed to the inherited method of the same name. Unlike the
 * CLASE1 element, this class defines no key generator.
 */
using System;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
public class CrmOportunidadesClase1SubDataBase : GenericDataBaseElement
{
	/// <summary>
	/// Parent id. The Sub container filters on this column to list the children of one CLASE1
	/// entry.
	/// </summary>
	private long IDOPORTUNIDADCLASE1;
	private long IDOPORTUNIDADCLASE1SUB;
	private string NOMBRE;
	private string ACTIVO;

	public CrmOportunidadesClase1SubDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{
	}

	public bool read()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1SUB where " + getWhereCondition();
		return read(sqlString);
	}

	public bool exists()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1SUB where " + getWhereCondition();
		return exists(sqlString);
	}

	internal override void load(NotNullDataReader reader)
	{
		IDOPORTUNIDADCLASE1 = reader.GetInt64("IDOPORTUNIDADCLASE1");
		IDOPORTUNIDADCLASE1SUB = reader.GetInt64("IDOPORTUNIDADCLASE1SUB");
		NOMBRE = reader.GetString("NOMBRE");
		ACTIVO = reader.GetString("ACTIVO");
	}

	public override void write()
	{
		// Both ids are written as set, and the text columns pass through Converter.fixString
		// before being quoted.
		string sqlString = "insert into CRMOPORTUNIDADESCLASE1SUB(IDOPORTUNIDADCLASE1,IDOPORTUNIDADCLASE1SUB,NOMBRE,ACTIVO) values (" + NumberUtil.toString(IDOPORTUNIDADCLASE1) + "," + NumberUtil.toString(IDOPORTUNIDADCLASE1SUB) + ",'" + Converter.fixString(NOMBRE) + "','" + Converter.fixString(ACTIVO) + "')";
		write(sqlString);
	}

	public override void update()
	{
		// Both key columns are set to the values the WHERE clause matches, so only NOMBRE and
		// ACTIVO change.
		string sqlString = "update CRMOPORTUNIDADESCLASE1SUB set IDOPORTUNIDADCLASE1 = " + NumberUtil.toString(IDOPORTUNIDADCLASE1) + ", IDOPORTUNIDADCLASE1SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE1SUB) + ", NOMBRE = '" + Converter.fixString(NOMBRE) + "', ACTIVO = '" + Converter.fixString(ACTIVO) + "' where " + getWhereCondition();
		update(sqlString);
	}

	public override void delete()
	{
		string sqlString = "delete from CRMOPORTUNIDADESCLASE1SUB where " + getWhereCondition();
		delete(sqlString);
	}

	public bool Lock()
	{
		// nowait makes the lock request fail immediately when another session holds the row,
		// rather than blocking.
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1SUB where " + getWhereCondition() + " for update nowait";
		return read(sqlString);
	}
    
	public string getWhereCondition()
	{
		// The filter uses both columns, so read, update, delete and Lock act only on the row with
		// this parent and this sub id.
		string sqlString = "IDOPORTUNIDADCLASE1 = " + NumberUtil.toString(IDOPORTUNIDADCLASE1) + " and IDOPORTUNIDADCLASE1SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE1SUB);
		return sqlString;
	}

	public void setIDOPORTUNIDADCLASE1(long IDOPORTUNIDADCLASE1)
	{
		this.IDOPORTUNIDADCLASE1 = IDOPORTUNIDADCLASE1;
	}

	public void setIDOPORTUNIDADCLASE1SUB(long IDOPORTUNIDADCLASE1SUB)
	{
		this.IDOPORTUNIDADCLASE1SUB = IDOPORTUNIDADCLASE1SUB;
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

	public long getIDOPORTUNIDADCLASE1SUB()
	{
		return IDOPORTUNIDADCLASE1SUB;
	}

	public string getNOMBRE()
	{
		return NOMBRE;
	}

	public string getACTIVO()
	{
		return ACTIVO;
	}
}
}

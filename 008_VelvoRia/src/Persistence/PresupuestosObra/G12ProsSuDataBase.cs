/*
 * Maps one row of the g12prosu table to a mutable object and builds the SQL text to read, check,
 * insert, update and delete that row. Callers fill the fields through the setters, or load fills
 * them from a reader row. Each operation then builds its statement from the current field values
 * and passes it to the matching inherited method. OBRCOD, PRRCOD, CAPCOD, PARDESCOD and TIPOSUBC
 * form the where condition, so these five must be set before read, exists, update or delete. Text
 * goes in between single quotes after Converter.fixString, numbers through NumberUtil.toString and
 * dates through DateUtil.getDateRepresentation.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;
using System.Data.SqlClient;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
public class G12ProsSuDataBase : GenericDataBaseElement
{
	/// <summary>
	/// These first five fields make up the where condition shared by read, exists, update and
	/// delete; on a fresh instance the strings are null and PRRCOD is 0.
	/// </summary>
	private String OBRCOD;
	private int PRRCOD;
	private String CAPCOD;
	private String PARDESCOD;
	private String TIPOSUBC;
	/// <summary>
	/// A date left unset holds default(DateTime), 01/01/0001, and write and update send that value
	/// to DateUtil.getDateRepresentation like any other.
	/// </summary>
	private DateTime FEPETICI;
	private DateTime FERECEPC;
	private String FPCOD;
	private String IVA;
	private decimal RETENCIO;
	private decimal ANTICIPO;
	private decimal UNIDADES;
	private decimal IMPORTE;
	private decimal AVAL;
	private int AVALACEP;
	private int PROPUEST;
	/// <summary>
	/// Stored and written as a plain integer; the container's getDescompuestos leaves out any
	/// PARDESCOD group that has a row with AUTORIZA other than 0.
	/// </summary>
	private int AUTORIZA;
	private String PREOBSER;
	private String POSOBSER;
	private decimal DESCUENTO;
	private decimal PORCRET;
	private String RETECOD;

	public G12ProsSuDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{
	}

	#region Metodos
	/// <summary>
	/// Builds a select on the five-field key and returns the inherited read's result unchanged.
	/// </summary>
	public bool read()
	{
		string sql = "select * from g12prosu where " + getWhereCondition();
		return this.read(sql);
	}

	/// <summary>
	/// Uses the same keyed select as read but hands it to the inherited exists, so it checks for
	/// the row without this method touching any field.
	/// </summary>
	public bool exists()
	{
		string sql = "select * from g12prosu where " + getWhereCondition();
		return this.exists(sql);
	}

	/// <summary>
	/// Copies each column by name into its field, so the result set must contain all 22 column
	/// names; their order in the query does not matter.
	/// </summary>
	internal override void load(NotNullDataReader reader) 
	{
		OBRCOD = reader.GetString("OBRCOD");
		PRRCOD = reader.GetInt32("PRRCOD");
		CAPCOD = reader.GetString("CAPCOD");
		PARDESCOD = reader.GetString("PARDESCOD");
		TIPOSUBC = reader.GetString("TIPOSUBC");
		FEPETICI = reader.GetDateTime("FEPETICI");
		FERECEPC = reader.GetDateTime("FERECEPC");
		FPCOD = reader.GetString("FPCOD");
		IVA = reader.GetString("IVA");
		RETENCIO = reader.GetDecimal("RETENCIO");
		ANTICIPO = reader.GetDecimal("ANTICIPO");
		UNIDADES = reader.GetDecimal("UNIDADES");
		IMPORTE = reader.GetDecimal("IMPORTE");
		AVAL = reader.GetDecimal("AVAL");
		AVALACEP = reader.GetInt32("AVALACEP");
		PROPUEST = reader.GetInt32("PROPUEST");
		AUTORIZA = reader.GetInt32("AUTORIZA");
		PREOBSER = reader.GetString("PREOBSER");
		POSOBSER = reader.GetString("POSOBSER");
		DESCUENTO = reader.GetDecimal("DESCUENTO");
		PORCRET = reader.GetDecimal("PORCRET");
		RETECOD = reader.GetString("RETECOD");
	}

	public override void write()
	{
		// Text values are quoted around Converter.fixString output, while numbers and dates go in
		// bare, so NumberUtil.toString and DateUtil.getDateRepresentation must each return a
		// complete SQL literal; PRRCOD 7 followed by CAPCOD "01" appears as ,7,'01', in the values
		// list.
		string sql = "insert into g12prosu(OBRCOD,PRRCOD,CAPCOD,PARDESCOD,TIPOSUBC,FEPETICI,FERECEPC,FPCOD,IVA,RETENCIO,ANTICIPO,UNIDADES,IMPORTE,AVAL,AVALACEP,PROPUEST,AUTORIZA,PREOBSER,POSOBSER,DESCUENTO,PORCRET,RETECOD) values ('" + Converter.fixString(OBRCOD) + "'," + NumberUtil.toString(PRRCOD) + ",'" + Converter.fixString(CAPCOD) + "','" + Converter.fixString(PARDESCOD) + "','" + Converter.fixString(TIPOSUBC) + "'," + DateUtil.getDateRepresentation(FEPETICI) + "," + DateUtil.getDateRepresentation(FERECEPC) + ",'" + Converter.fixString(FPCOD) + "','" + Converter.fixString(IVA) + "'," + NumberUtil.toString(RETENCIO) + "," + NumberUtil.toString(ANTICIPO) + "," + NumberUtil.toString(UNIDADES) + "," + NumberUtil.toString(IMPORTE) + "," + NumberUtil.toString(AVAL) + "," + NumberUtil.toString(AVALACEP) + "," + NumberUtil.toString(PROPUEST) + "," + NumberUtil.toString(AUTORIZA) + ",'" + Converter.fixString(PREOBSER) + "','" + Converter.fixString(POSOBSER) + "'," + NumberUtil.toString(DESCUENTO) + "," + NumberUtil.toString(PORCRET) + ",'" + Converter.fixString(RETECOD) + "')";
		this.write(sql);
	}

	public override void update()
	{
		// Every column is set, the key ones included, and the where clause comes from those same
		// fields, so the key values written always equal the ones matched and this call cannot
		// change a row's key.
		string sql = "update g12prosu set OBRCOD = '" + Converter.fixString(OBRCOD) + "', PRRCOD = " + NumberUtil.toString(PRRCOD) + ", CAPCOD = '" + Converter.fixString(CAPCOD) + "', PARDESCOD = '" + Converter.fixString(PARDESCOD) + "', TIPOSUBC = '" + Converter.fixString(TIPOSUBC) + "', FEPETICI = " + DateUtil.getDateRepresentation(FEPETICI) + ", FERECEPC = " + DateUtil.getDateRepresentation(FERECEPC) + ", FPCOD = '" + Converter.fixString(FPCOD) + "', IVA = '" + Converter.fixString(IVA) + "', RETENCIO = " + NumberUtil.toString(RETENCIO) + ", ANTICIPO = " + NumberUtil.toString(ANTICIPO) + ", UNIDADES = " + NumberUtil.toString(UNIDADES) + ", IMPORTE = " + NumberUtil.toString(IMPORTE) + ", AVAL = " + NumberUtil.toString(AVAL) + ", AVALACEP = " + NumberUtil.toString(AVALACEP) + ", PROPUEST = " + NumberUtil.toString(PROPUEST) + ", AUTORIZA = " + NumberUtil.toString(AUTORIZA) + ", PREOBSER = '" + Converter.fixString(PREOBSER) + "', POSOBSER = '" + Converter.fixString(POSOBSER) + "', DESCUENTO = " + NumberUtil.toString(DESCUENTO) + ", PORCRET = " + NumberUtil.toString(PORCRET) + ", RETECOD = '" + Converter.fixString(RETECOD) + "' where " + getWhereCondition();
		this.update(sql);
	}

	public override void delete()
	{
		// The condition comes from the current field values, so set all five key fields first.
		string sql = "delete from g12prosu where " + getWhereCondition();
		this.delete(sql);
	}

	public String getWhereCondition()
	{
		// For OBRCOD "A", PRRCOD 3, CAPCOD "C", PARDESCOD "P" and TIPOSUBC "T", if fixString
		// returns those letters unchanged, this yields OBRCOD = 'A' and PRRCOD = 3 and CAPCOD =
		// 'C' and PARDESCOD = 'P' and TIPOSUBC = 'T'.
		String whereCondition = "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and PRRCOD = " + NumberUtil.toString(PRRCOD) + " and CAPCOD = '" + Converter.fixString(CAPCOD) + "' and PARDESCOD = '" + Converter.fixString(PARDESCOD) + "' and TIPOSUBC = '" + Converter.fixString(TIPOSUBC) + "'";
		return whereCondition;
	}
	#endregion

	#region SetGets
	/// <summary>
	/// The setters only store the value; changing any of the five key fields changes which row a
	/// later read, exists, update or delete targets.
	/// </summary>
	public void setOBRCOD(String OBRCOD) 
	{
		this.OBRCOD = OBRCOD;
	}

	public void setPRRCOD(int PRRCOD) 
	{
		this.PRRCOD = PRRCOD;
	}

	public void setCAPCOD(String CAPCOD) 
	{
		this.CAPCOD = CAPCOD;
	}

	public void setPARDESCOD(String PARDESCOD) 
	{
		this.PARDESCOD = PARDESCOD;
	}

	public void setTIPOSUBC(String TIPOSUBC) 
	{
		this.TIPOSUBC = TIPOSUBC;
	}

	public void setFEPETICI(DateTime FEPETICI) 
	{
		this.FEPETICI = FEPETICI;
	}

	public void setFERECEPC(DateTime FERECEPC) 
	{
		this.FERECEPC = FERECEPC;
	}

	public void setFPCOD(String FPCOD) 
	{
		this.FPCOD = FPCOD;
	}

	public void setIVA(String IVA) 
	{
		this.IVA = IVA;
	}

	public void setRETENCIO(decimal RETENCIO) 
	{
		this.RETENCIO = RETENCIO;
	}

	public void setANTICIPO(decimal ANTICIPO) 
	{
		this.ANTICIPO = ANTICIPO;
	}

	public void setUNIDADES(decimal UNIDADES) 
	{
		this.UNIDADES = UNIDADES;
	}

	public void setIMPORTE(decimal IMPORTE) 
	{
		this.IMPORTE = IMPORTE;
	}

	public void setAVAL(decimal AVAL) 
	{
		this.AVAL = AVAL;
	}

	public void setAVALACEP(int AVALACEP) 
	{
		this.AVALACEP = AVALACEP;
	}

	public void setPROPUEST(int PROPUEST) 
	{
		this.PROPUEST = PROPUEST;
	}

	public void setAUTORIZA(int AUTORIZA) 
	{
		this.AUTORIZA = AUTORIZA;
	}

	public void setPREOBSER(String PREOBSER) 
	{
		this.PREOBSER = PREOBSER;
	}

	public void setPOSOBSER(String POSOBSER) 
	{
		this.POSOBSER = POSOBSER;
	}

	public void setDESCUENTO(decimal DESCUENTO) 
	{
		this.DESCUENTO = DESCUENTO;
	}

	public void setPORCRET(decimal PORCRET) 
	{
		this.PORCRET = PORCRET;
	}

	public void setRETECOD(String RETECOD) 
	{
		this.RETECOD = RETECOD;
	}

	/// <summary>
	/// The getters return the stored field as it stands, whether it was set directly or filled by
	/// load.
	/// </summary>
	public String getOBRCOD() 
	{
		return OBRCOD;
	}

	public int getPRRCOD() 
	{
		return PRRCOD;
	}

	public String getCAPCOD() 
	{
		return CAPCOD;
	}

	public String getPARDESCOD() 
	{
		return PARDESCOD;
	}

	public String getTIPOSUBC() 
	{
		return TIPOSUBC;
	}

	public DateTime getFEPETICI() 
	{
		return FEPETICI;
	}

	public DateTime getFERECEPC() 
	{
		return FERECEPC;
	}

	public String getFPCOD() 
	{
		return FPCOD;
	}

	public String getIVA() 
	{
		return IVA;
	}

	public decimal getRETENCIO() 
	{
		return RETENCIO;
	}

	public decimal getANTICIPO() 
	{
		return ANTICIPO;
	}

	public decimal getUNIDADES() 
	{
		return UNIDADES;
	}

	public decimal getIMPORTE() 
	{
		return IMPORTE;
	}

	public decimal getAVAL() 
	{
		return AVAL;
	}

	public int getAVALACEP() 
	{
		return AVALACEP;
	}

	public int getPROPUEST() 
	{
		return PROPUEST;
	}

	public int getAUTORIZA() 
	{
		return AUTORIZA;
	}

	public String getPREOBSER() 
	{
		return PREOBSER;
	}

	public String getPOSOBSER() 
	{
		return POSOBSER;
	}

	public decimal getDESCUENTO() 
	{
		return DESCUENTO;
	}

	public decimal getPORCRET() 
	{
		return PORCRET;
	}

	public String getRETECOD() 
	{
		return RETECOD;
	}

	#endregion
}
}

/*
 * Maps one row of net07combositfamiliar, an integer CODIGO and a DESCRIPCION, to an object and
 * issues the SQL for it through GenericDataBaseElement. Single-row operations filter on
 * getWhereCondition, so CODIGO must be known first, whether it comes from setCODIGO, load or
 * getSecuenceSituacionFamiliar. writeBCtl numbers the new row itself under a row lock before
 * inserting and, unlike write, ignores any code the caller set.
 */
using System;
using System.Text;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
public class Net07ComboSitFamiliarDataBase : GenericDataBaseElement
{
/// <summary>
/// Key of the row; every read, exists, update, delete and Lock call filters on it through
/// getWhereCondition.
/// </summary>
private int                       CODIGO;
private string                    DESCRIPCION;


public Net07ComboSitFamiliarDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
{
}
public bool read()
{
string sqlStatement = "select * from net07combositfamiliar where "+ getWhereCondition();
return read(sqlStatement);
}

/// <summary>
/// DESCRIPCION is upper-cased here and in SQL, so "Casado" finds "CASADO". It must be non-null
/// before the call.
/// </summary>
public bool readByDesc()
{
    string sqlStatement = "select * from net07combositfamiliar where upper(DESCRIPCION) = '" + Converter.fixString(DESCRIPCION.ToUpper()) + "'";
    return read(sqlStatement);
}


public bool exists()
{
    string sqlStatement = "select * from net07combositfamiliar where " + getWhereCondition();
    return exists(sqlStatement);
}

/// <summary>
/// Reads the current row only; advancing the reader is the caller's job, as in the container's load
/// loop.
/// </summary>
internal override void load(NotNullDataReader reader)
{
    CODIGO           = reader.GetInt32("CODIGO");
    DESCRIPCION      = reader.GetString("DESCRIPCION");
}

public override void write()
{
string sqlStatement = "insert into net07combositfamiliar(CODIGO,DESCRIPCION) values (" +
NumberUtil.toString(CODIGO) +",'" +
Converter.fixString(DESCRIPCION) +"')";
write(sqlStatement);
}

/// <summary>
/// The insert runs only after getSecuenceSituacionFamiliar has replaced CODIGO. The chosen code
/// stays readable afterwards through getCODIGO, because this method returns nothing.
/// </summary>
public void writeBCtl()
{
    this.getSecuenceSituacionFamiliar();
    string sqlStatement = "insert into net07combositfamiliar(CODIGO,DESCRIPCION) values (" +
        NumberUtil.toString(CODIGO) + ",'" +
        Converter.fixString(DESCRIPCION) + "')";
    write(sqlStatement);
}

/// <summary>
/// The first query locks the row with the highest code. When it finds one, the reader is closed and
/// max(codigo) + 1 becomes the new CODIGO; a highest code of 4 gives 5. An empty table finds no row
/// and leaves the default of 1. Errors are wrapped in PersistenceException with this method's name,
/// and the finally block closes the open reader.
/// </summary>
public void getSecuenceSituacionFamiliar()
{
    NotNullDataReader dataReader = null;
    int secuence = 1;

    try
    {
        //bloqueo tabla
        string sqlStatementLock = "select codigo from NET07COMBOSITFAMILIAR where codigo = (select max(codigo) from NET07COMBOSITFAMILIAR) for update";
        dataReader = dataBaseAccess.executeQuery(sqlStatementLock);
        if (dataReader.Read())
        {
            dataReader.Close();
            //leemos secuencia
            sqlStatementLock = "select max(codigo) as MaxCod from NET07COMBOSITFAMILIAR";
            dataReader = dataBaseAccess.executeQuery(sqlStatementLock);
            if (dataReader.Read())
            {
                secuence = dataReader.GetInt32("MaxCod") + 1;
            }
        }//fin dataReader.Read
    }
    catch (Exception e)
    {
        throw new PersistenceException("Error in class " + this.GetType().Name + "<getSecuenceSituacionFamiliar> : " + e.Message, e);
    }
    finally
    {
        if (dataReader != null)
            dataReader.Close();
    }
    this.CODIGO = secuence;
}

/// <summary>
/// The same CODIGO appears in SET and WHERE, so only DESCRIPCION effectively changes.
/// </summary>
public override void update()
{
string sqlStatement = "update net07combositfamiliar set CODIGO = "+NumberUtil.toString(CODIGO) +
", DESCRIPCION = '" +Converter.fixString(DESCRIPCION) +"' where "+getWhereCondition();
update(sqlStatement);
}

public override void delete()
{
string sqlStatement = "delete from net07combositfamiliar where "+getWhereCondition();
delete(sqlStatement);
}

public bool Lock()
{
// With NOWAIT, Oracle fails immediately if the row is already locked, rather than blocking.
string sqlStatement = "select * from net07combositfamiliar where " + getWhereCondition() + " for update nowait";
return read(sqlStatement);
}

public string getWhereCondition()
{
string sqlStatement = "CODIGO = "+NumberUtil.toString(CODIGO);
return sqlStatement;
}

public void setCODIGO(int                      CODIGO) { this.CODIGO = CODIGO;}
public void setDESCRIPCION(string                   DESCRIPCION) { this.DESCRIPCION = DESCRIPCION;}

public int getCODIGO() { return CODIGO;}
public string getDESCRIPCION() { return DESCRIPCION;}

/// <summary>
/// Uses the container's accent- and case-insensitive substring filter, or none when searchText is
/// empty, so the count matches its search results.
/// </summary>
public int count(string searchText)
{
    string sqlStatement = "select count(*) as total from net07combositfamiliar ";
    if (searchText.Length > 0)
        sqlStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
    return readInt(sqlStatement, "total");
}

}//fin clase

}//fin namespace

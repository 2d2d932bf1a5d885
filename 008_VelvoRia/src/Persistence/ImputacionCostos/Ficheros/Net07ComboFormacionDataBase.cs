/*
 * Maps one row of net07comboformacion, an integer CODIGO key plus a DESCRIPCION text, to an
 * object. It builds the SQL that reads, checks, inserts, updates, deletes, locks and counts such
 * rows, and passes it to the inherited GenericDataBaseElement helpers. Every single-row statement
 * is filtered through getWhereCondition, so CODIGO must be set first by setCODIGO, load or
 * getSecuenceFormacion. writeBCtl differs from write in that it works out the next free code under
 * a row lock, stores it in CODIGO and then inserts.
 */
using System;
using System.Text;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
public class Net07ComboFormacionDataBase : GenericDataBaseElement
{
/// <summary>
/// Primary key; getWhereCondition turns it into the "CODIGO = n" filter shared by read, exists,
/// update, delete and Lock.
/// </summary>
private int                       CODIGO;
private string                    DESCRIPCION;


public Net07ComboFormacionDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
{
}
public bool read()
{
string sqlStatement = "select * from net07comboformacion where "+ getWhereCondition();
return read(sqlStatement);
}

/// <summary>
/// Exact match that ignores case, because both sides are upper-cased, so "Basica" finds a stored
/// "BASICA". DESCRIPCION must be set before the call, since ToUpper is called on it.
/// </summary>
public bool readByDesc()
{
    string sqlStatement = "select * from net07comboformacion where upper(DESCRIPCION) = '" + Converter.fixString(DESCRIPCION.ToUpper()) + "'";
    return read(sqlStatement);
}

public bool exists()
{
    string sqlStatement = "select * from net07comboformacion where " + getWhereCondition();
    return exists(sqlStatement);
}

/// <summary>
/// Copies the reader's current row into the fields; the caller positions the reader first, as the
/// container's load loop does.
/// </summary>
internal override void load(NotNullDataReader reader)
{
    CODIGO           = reader.GetInt32("CODIGO");
    DESCRIPCION      = reader.GetString("DESCRIPCION");
}

public override void write()
{
string sqlStatement = "insert into net07comboformacion(CODIGO,DESCRIPCION) values (" +
NumberUtil.toString(CODIGO) +",'" +
Converter.fixString(DESCRIPCION) +"')";
write(sqlStatement);
}

/// <summary>
/// Takes the next code before inserting, so any CODIGO the caller set is overwritten; the returned
/// value is the code actually inserted.
/// </summary>
public int writeBCtl()
{
    this.getSecuenceFormacion();
    string sqlStatement = "insert into net07comboformacion(CODIGO,DESCRIPCION) values (" +
        NumberUtil.toString(CODIGO) + ",'" +
        Converter.fixString(DESCRIPCION) + "')";
    write(sqlStatement);
    return this.CODIGO;
}

/// <summary>
/// Locks the row holding the highest code with FOR UPDATE, then reads max(codigo) and stores max +
/// 1 in CODIGO; with codes 1 to 7 the result is 8. On an empty table the lock query returns no row,
/// so the max query is skipped and CODIGO becomes 1. Any failure is rethrown as
/// PersistenceException naming this method.
/// </summary>
public void getSecuenceFormacion()
{
    NotNullDataReader dataReader = null;
    int secuence = 1;

    try
    {
        //bloqueo tabla
        string sqlStatementLock = "select codigo from NET07COMBOFORMACION where codigo = (select max(codigo) from NET07COMBOFORMACION) for update";
        dataReader = dataBaseAccess.executeQuery(sqlStatementLock);
        if (dataReader.Read())
        {
            // The lock reader is closed before the variable is reused for the max query; the
            // finally block closes whichever reader is open last.
            dataReader.Close();
            //leemos secuencia
            sqlStatementLock = "select max(codigo) as MaxCod from NET07COMBOFORMACION";
            dataReader = dataBaseAccess.executeQuery(sqlStatementLock);
            if (dataReader.Read())
            {
                secuence = dataReader.GetInt32("MaxCod") + 1;
            }
        }//fin dataReader.Read
    }
    catch (Exception e)
    {
        throw new PersistenceException("Error in class " + this.GetType().Name + "<getSecuenceFormacion> : " + e.Message, e);
    }
    finally
    {
        if (dataReader != null)
            dataReader.Close();
    }
    this.CODIGO = secuence;
}

/// <summary>
/// SET and WHERE use the same CODIGO, so the key cannot be changed here and only DESCRIPCION really
/// changes.
/// </summary>
public override void update()
{
string sqlStatement = "update net07comboformacion set CODIGO = "+NumberUtil.toString(CODIGO) +
", DESCRIPCION = '" +Converter.fixString(DESCRIPCION) +"' where "+getWhereCondition();
update(sqlStatement);
}

public override void delete()
{
string sqlStatement = "delete from net07comboformacion where "+getWhereCondition();
delete(sqlStatement);
}

public bool Lock()
{
// NOWAIT makes Oracle raise an error at once if another session already holds the row, instead of
// waiting for it.
string sqlStatement = "select * from net07comboformacion where " + getWhereCondition() + " for update nowait";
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
/// An empty searchText counts every row. Otherwise it applies the same accent-blind, case-blind
/// substring filter as the container, so the total matches the size of its search results.
/// </summary>
public int count(string searchText)
{
string sqlStatement = "select count(*) as total from net07comboformacion ";
if (searchText.Length > 0)
    sqlStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
return readInt(sqlStatement, "total");
}

}//fin clase

}//fin namespace

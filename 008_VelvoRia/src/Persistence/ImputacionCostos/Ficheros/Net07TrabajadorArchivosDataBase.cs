/*
 * Maps one file attached to a worker in net07trabajadorarchivos, keyed by TRAORDEN and TRAARCHNRO,
 * with its type, name, description, type id, expiry date, default flag, size and bytes in the
 * TRAARCHIVO BLOB. Inserts and updates run in two steps: plain SQL for the scalar columns, then,
 * only when bytes are present, a second update on the same key that binds TRAARCHIVO as a
 * parameter. write and writeBCtl each assign a fresh TRAARCHNRO before inserting, write from one
 * max + 1 query and writeBCtl from a locked read. Only writeBCtl and updateBCtl store SIZE_KB.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Collections.Generic;
using System.Text;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
public class Net07TrabajadorArchivosDataBase : GenericDataBaseElement
{
/// <summary>
/// Worker number; with TRAARCHNRO it forms the key that getWhereCondition builds.
/// </summary>
private int                       TRAORDEN;
/// <summary>
/// File number. Both insert methods number it across the whole table, not per worker.
/// </summary>
private long                       TRAARCHNRO;
private string                    TRAARCHTIP;
private string                    TRAARCHNOM;
private string                    TRAARCHDES;
/// <summary>
/// File bytes. They are written only by a separate bound update, and only when non-null.
/// </summary>
private byte[]                    TRAARCHIVO;
/// <summary>
/// A value of 0 is stored as SQL null by write, writeBCtl, update and updateBCtl.
/// </summary>
private int                       IDTIPOARCHIVO;
private DateTime                  FECHAVENCIMIENTO;
private string                    PORDEFECTO;
private int                       SIZE_KB;


public Net07TrabajadorArchivosDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
{
}
public bool read()
{
string sqlStatement = "select * from net07trabajadorarchivos where "+ getWhereCondition();
return read(sqlStatement);
}

public bool exists()
{
    string sqlStatement = "select * from net07trabajadorarchivos where " + getWhereCondition();
    return exists(sqlStatement);
}

/// <summary>
/// Only TRAORDEN needs to be set. It loads that worker's file whose TRAARCHTIP is 'Imagen' and
/// whose PORDEFECTO is 'S', and returns read's result.
/// </summary>
public bool ReadImagenTrabajadorPorDefecto()
{
    string sqlStatement = "select * from net07trabajadorarchivos where TRAARCHTIP='Imagen' and PORDEFECTO='S' AND TRAORDEN = " + NumberUtil.toString(TRAORDEN);
    return this.read(sqlStatement);
}

/// <summary>
/// Copies the scalar columns of the current row. The BLOB read sits in an empty catch, so if it
/// fails TRAARCHIVO keeps its previous value, null on a fresh instance, and the load does not fail.
/// </summary>
internal override void load(NotNullDataReader reader)
{
    TRAORDEN         = reader.GetInt32("TRAORDEN");
    TRAARCHNRO       = reader.GetInt64("TRAARCHNRO");
    TRAARCHTIP       = reader.GetString("TRAARCHTIP");
    TRAARCHNOM       = reader.GetString("TRAARCHNOM");
    TRAARCHDES       = reader.GetString("TRAARCHDES");
    IDTIPOARCHIVO    = reader.GetInt32("IDTIPOARCHIVO");
    FECHAVENCIMIENTO = reader.GetDateTime("FECHAVENCIMIENTO");
    PORDEFECTO       = reader.GetString("PORDEFECTO");
    SIZE_KB = reader.GetInt32("SIZE_KB");
    try { TRAARCHIVO = reader.GetBLOB("TRAARCHIVO"); }
    catch { }
}

/// <summary>
/// The new TRAARCHNRO must be assigned before getWhereCondition builds the BLOB update, or that
/// update would point at the old key. SIZE_KB is not in this insert.
/// </summary>
public override void write()
{
    this.getSecuenceIdArchivo();
    string sqlStatement = "insert into net07trabajadorarchivos(TRAORDEN,TRAARCHNRO,TRAARCHTIP,TRAARCHNOM,TRAARCHDES,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO) values (" +
        NumberUtil.toString(TRAORDEN) + "," +
        NumberUtil.toString(TRAARCHNRO) + ",'" +
        Converter.fixString(TRAARCHTIP) + "','" +
        Converter.fixString(TRAARCHNOM) + "','" +
        Converter.fixString(TRAARCHDES) + "',";
    // A type id of 0 becomes null rather than being stored as 0.
    if (IDTIPOARCHIVO == 0)
        sqlStatement += "null,";
    else
        sqlStatement += NumberUtil.toString(IDTIPOARCHIVO) + ",";

    //Actualizacion de Blob
    string sqlUpdate = "update net07trabajadorarchivos set TRAARCHIVO=:TRAARCHIVO where " + getWhereCondition();
    // The ":TRAARCHIVO" placeholder is filled from this dictionary, so the bytes travel as a
    // parameter rather than inside the SQL text.
    Dictionary<string, byte[]> paramTraArchivoBlob = new Dictionary<string, byte[]>();
    paramTraArchivoBlob.Add(":TRAARCHIVO", this.TRAARCHIVO);


    sqlStatement +=
      DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ",'" +
      Converter.fixString(PORDEFECTO) + "')";
    // The row must be inserted before the BLOB update can find it by key.
    write(sqlStatement);


    // Without bytes the TRAARCHIVO column is simply left unset by this insert.
    if (TRAARCHIVO != null)
        update(sqlUpdate, paramTraArchivoBlob);
}

private void getSecuenceIdArchivo()
{
    // decode turns the null max of an empty table into 1 and otherwise gives max + 1; with 41 as
    // the highest number anywhere in the table, the new file gets 42.
    string sqlQuery = "select decode(max(TRAARCHNRO), null, 1, (max(TRAARCHNRO) + 1)) as ID from net07trabajadorarchivos ";

    this.TRAARCHNRO = readLong(sqlQuery, "ID");
}


/// <summary>
/// Works like write, but also inserts SIZE_KB, takes its number from getSecuenceIdArchivoBCtl and
/// binds the bytes under ":ARCHIVO".
/// </summary>
public void writeBCtl()
{
    this.getSecuenceIdArchivoBCtl();
    
    string sqlStatement = "insert into NET07TRABAJADORARCHIVOS(TRAORDEN,TRAARCHNRO,TRAARCHTIP,TRAARCHNOM,SIZE_KB,TRAARCHDES,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO ) values (" + NumberUtil.toString(TRAORDEN) + "," + NumberUtil.toString(TRAARCHNRO) + ",'" + Converter.fixString(TRAARCHTIP) + "','" + Converter.fixString(TRAARCHNOM) + "','" + NumberUtil.toString(SIZE_KB) + "','" + Converter.fixString(TRAARCHDES) + "',";

    if (IDTIPOARCHIVO == 0)
        sqlStatement += "null,";
    else
        sqlStatement += NumberUtil.toString(IDTIPOARCHIVO) + ",";


    //Actualizacion de Blob
    string sqlUpdate = "update NET07TRABAJADORARCHIVOS set TRAARCHIVO=:ARCHIVO where " + getWhereCondition();
    Dictionary<string, byte[]> paramTraArchivoBlob = new Dictionary<string, byte[]>();
    paramTraArchivoBlob.Add(":ARCHIVO", this.TRAARCHIVO);

    sqlStatement += DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ",'" + Converter.fixString(PORDEFECTO) + "') ";

  
     write(sqlStatement);

    // The BLOB update runs after the insert so that its key filter can match the new row.
    if (TRAARCHIVO != null)
        update(sqlUpdate, paramTraArchivoBlob);
}


/// <summary>
/// Locks the row with the highest TRAARCHNRO and then stores max + 1 in TRAARCHNRO. If the lock
/// query returns nothing, as on an empty table, the number stays 1. Errors are rethrown as
/// PersistenceException naming this method, and the finally block closes the open reader.
/// </summary>
private void getSecuenceIdArchivoBCtl()
{
    NotNullDataReader dataReader = null;
    int secuence = 1;

    try
    {
        //bloqueo tabla
        string sqlStatementLock = "select TRAARCHNRO from NET07TRABAJADORARCHIVOS where TRAARCHNRO = (select max(TRAARCHNRO) from NET07TRABAJADORARCHIVOS) for update";
        dataReader = dataBaseAccess.executeQuery(sqlStatementLock);
        if (dataReader.Read())
        {
            dataReader.Close();
            //leemos secuencia
            sqlStatementLock = "select max(TRAARCHNRO) as MaxCod from NET07TRABAJADORARCHIVOS";
            dataReader = dataBaseAccess.executeQuery(sqlStatementLock);
            if (dataReader.Read())
            {
                secuence = dataReader.GetInt32("MaxCod") + 1;
            }
        }//fin dataReader.Read
    }
    catch (Exception e)
    {
        throw new PersistenceException("Error in class " + this.GetType().Name + "<getSecuenceIdArchivoBCtl> : " + e.Message, e);
    }
    finally
    {
        if (dataReader != null)
            dataReader.Close();
    }
    this.TRAARCHNRO = secuence;
}

/// <summary>
/// Rewrites the scalar columns of the row found by the current key, then replaces the bytes only if
/// TRAARCHIVO is non-null, so a null leaves the stored file as it was. SIZE_KB is not touched.
/// </summary>
public override void update()
{
    string sqlStatement = "update net07trabajadorarchivos set TRAORDEN = " + NumberUtil.toString(TRAORDEN) +
        ", TRAARCHNRO = " + NumberUtil.toString(TRAARCHNRO) +
        ", TRAARCHTIP = '" + Converter.fixString(TRAARCHTIP) +
        "', TRAARCHNOM = '" + Converter.fixString(TRAARCHNOM) +
        "', TRAARCHDES = '" + Converter.fixString(TRAARCHDES) + "', ";
    if (IDTIPOARCHIVO == 0)
        sqlStatement += "IDTIPOARCHIVO = null,";
    else
        sqlStatement += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";


    //Actualizacion de Blob
    Dictionary<string, byte[]> paramTraArchivoBlob = new Dictionary<string, byte[]>();
    // This statement is built from the same key as the scalar update, so both statements hit the
    // same row.
    string sqlUpdate = "update net07trabajadorarchivos set TRAARCHIVO=:TRAARCHIVO where " + getWhereCondition();
    paramTraArchivoBlob.Add(":TRAARCHIVO", this.TRAARCHIVO);

    sqlStatement +=
    "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) +
    ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "' where " + getWhereCondition();
    update(sqlStatement);
    if (TRAARCHIVO != null)
        update(sqlUpdate, paramTraArchivoBlob);
}



/// <summary>
/// The same scalar update plus SIZE_KB, with no BLOB step, so the stored bytes never change here.
/// </summary>
public void updateBCtl()
{
    string sqlStatement = "update net07trabajadorarchivos set TRAORDEN = " + NumberUtil.toString(TRAORDEN) +
        ", TRAARCHNRO = " + NumberUtil.toString(TRAARCHNRO) +
        ", TRAARCHTIP = '" + Converter.fixString(TRAARCHTIP) +
        "', TRAARCHNOM = '" + Converter.fixString(TRAARCHNOM) +
        "', SIZE_KB = " + NumberUtil.toString(SIZE_KB) +
        ", TRAARCHDES = '" + Converter.fixString(TRAARCHDES) + "', ";
    if (IDTIPOARCHIVO == 0)
        sqlStatement += "IDTIPOARCHIVO = null,";
    else
        sqlStatement += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
    sqlStatement +=
    "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) +
    ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "' where " + getWhereCondition();
    update(sqlStatement);
}



/// <summary>
/// With TRAARCHNRO above 0 it removes that single file; with 0 or less it removes every file of
/// worker TRAORDEN.
/// </summary>
public override void delete()
{
    string sqlStatement = "delete from net07trabajadorarchivos where TRAORDEN = "+NumberUtil.toString(TRAORDEN);
    if (TRAARCHNRO > 0)
        sqlStatement +=" and TRAARCHNRO = " + NumberUtil.toString(TRAARCHNRO);
    delete(sqlStatement);
}

public bool Lock()
{
// NOWAIT makes Oracle report an error straight away if the row is already locked elsewhere.
string sqlStatement = "select * from net07trabajadorarchivos where " + getWhereCondition() + " for update nowait";
return read(sqlStatement);
}

/// <summary>
/// Both TRAORDEN and TRAARCHNRO go into the filter, so both must hold the target row's values.
/// </summary>
public string getWhereCondition()
{
string sqlStatement = "TRAORDEN = "+NumberUtil.toString(TRAORDEN) +" and "+"TRAARCHNRO = "+NumberUtil.toString(TRAARCHNRO);
return sqlStatement;
}

public void setTRAORDEN(int                      TRAORDEN) { this.TRAORDEN = TRAORDEN;}
public void setTRAARCHNRO(long                      TRAARCHNRO) { this.TRAARCHNRO = TRAARCHNRO;}
public void setTRAARCHTIP(string                   TRAARCHTIP) { this.TRAARCHTIP = TRAARCHTIP;}
public void setTRAARCHNOM(string                   TRAARCHNOM) { this.TRAARCHNOM = TRAARCHNOM;}
public void setTRAARCHDES(string                   TRAARCHDES) { this.TRAARCHDES = TRAARCHDES;}
public void setTRAARCHIVO(byte[]                   TRAARCHIVO) { this.TRAARCHIVO = TRAARCHIVO;}
public void setIDTIPOARCHIVO(int                      IDTIPOARCHIVO) { this.IDTIPOARCHIVO = IDTIPOARCHIVO;}
public void setFECHAVENCIMIENTO(DateTime                  FECHAVENCIMIENTO) { this.FECHAVENCIMIENTO = FECHAVENCIMIENTO;}
public void setPORDEFECTO(string                   PORDEFECTO) { this.PORDEFECTO = PORDEFECTO;}
public void setSIZE_KB(int SIZE_KB) { this.SIZE_KB = SIZE_KB; }

public int getTRAORDEN() { return TRAORDEN;}
public long getTRAARCHNRO() { return TRAARCHNRO;}
public string getTRAARCHTIP() { return TRAARCHTIP;}
public string getTRAARCHNOM() { return TRAARCHNOM;}
public string getTRAARCHDES() { return TRAARCHDES;}
public byte[] getTRAARCHIVO() { return TRAARCHIVO;}
public int getIDTIPOARCHIVO() { return IDTIPOARCHIVO;}
public DateTime getFECHAVENCIMIENTO() { return FECHAVENCIMIENTO;}
public string getPORDEFECTO() { return PORDEFECTO;}
public int getSIZE_KB() { return SIZE_KB; }

}//fin clase

}//fin namespace

/*
 * Maps one row of net07facturasarchivos onto private fields, builds SQL text from those fields and
 * hands it to the inherited read, exists, write, update and delete helpers. Most statements find
 * the row through getWhereCondition, which joins the attachment code, the invoice key columns and
 * TIPOFICHERO. Those fields must be filled by the setters or by load before calling read, exists,
 * update, delete or Lock. An insert first gives FACTURAARCHIVOCODIGO the next free code, then
 * inserts the scalar columns, and stores the file bytes in a second, parameterized update only
 * when FICHERO is not null. The BCtl variants pick the next code through a locking query, and
 * updateBCtl never writes FICHERO.
 */
using System;
using System.Text;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Facturas
{
/// <summary>
/// One row of net07facturasarchivos: an attachment tied to an invoice or delivery note, with its
/// file contents, type, expiry date and default flag. Methods ending in BCtl are the variants
/// used by the BCtl controllers.
/// </summary>
public class Net07FacturasArchivosDataBase: GenericDataBaseElement
{

  /// <summary>
  /// Attachment code, set before each insert by getSecuenceIdArchivo or getSecuenceIdArchivoBCtl.
  /// It is part of every condition from getWhereCondition, and readByCode uses it on its own.
  /// </summary>
  private long FACTURAARCHIVOCODIGO;
  private String EMIBCOD;
  private String FCGALBFAC;
  private long PRRCOD;

  private String FCGNRO;
  private DateTime FCGFEC;
  private String TIPOFICHERO;
  private String NOMBREFICHERO;
  private String DESCRIPCION;
  /// <summary>
  /// File contents. When this is null, write, writeBCtl and update skip the binary update and leave
  /// the stored column as it was. load keeps the previous value here if the BLOB cannot be read.
  /// </summary>
  private byte[] FICHERO;
  /// <summary>
  /// Zero is written to the table as SQL null by write, writeBCtl, update and updateBCtl.
  /// </summary>
  private int IDTIPOARCHIVO;
  private DateTime FECHAVENCIMIENTO;

  /// <summary>
  /// readImagenPorDefecto looks for rows where this column is 'S'.
  /// </summary>
  private String PORDEFECTO;
  private int SIZE_KB;

  public Net07FacturasArchivosDataBase(DataBaseAccess dataBaseAccess)
    : base(dataBaseAccess)
  {
  }


  public bool read()
  {
    // Needs the full key, including FACTURAARCHIVOCODIGO and TIPOFICHERO, to be set beforehand.
    String sqlCommand = "select * from net07facturasarchivos where "+ getWhereCondition();
    return read(sqlCommand);
  }

  public bool readByCode()
  {
    // Ignores every other field, so only FACTURAARCHIVOCODIGO must be set before the call.
    String sqlCommand = "select * from net07facturasarchivos where FACTURAARCHIVOCODIGO = " + NumberUtil.toString(FACTURAARCHIVOCODIGO);
    return read(sqlCommand);
  }

  public bool exists()
  {
    // Uses the same condition as read(), so it checks for the exact row without loading it.
    String sqlCommand = "select * from net07facturasarchivos where " + getWhereCondition();
    return exists(sqlCommand);
  }

  public bool existsTipoArchivo()
  {
    // Compares only the type id, so any row in the table counts, whatever invoice it belongs to.
    String sqlCommand = "select * from net07facturasarchivos where IDTIPOARCHIVO =" + IDTIPOARCHIVO;
    return exists(sqlCommand);
  }

  /// <summary>
  /// Este metodo obtiene los datos del archivo del elemento cargado, cuya cuya imagen es por defecto.
  /// Puedo hacerlo posque sé que los datos que tengo cargados son los del albarán que vengo de ver.
  /// </summary>
  public bool readImagenPorDefecto()
  {
    // The code column is not part of this condition, so the loaded row may have a different
    // FACTURAARCHIVOCODIGO than the one held before the call.
    String sqlCommand = "SELECT * FROM NET07FACTURASARCHIVOS " +
    "WHERE TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "' " +
    "AND EmiBCod = '" + Converter.fixString(EMIBCOD) + "' " +
    "AND FCGAlbFac = '" + Converter.fixString(FCGALBFAC) + "' " +
    "AND PrrCod = " + NumberUtil.toString(PRRCOD) + " " +
    "AND FCGNro = '" + Converter.fixString(FCGNRO) + "' " +
    "AND FCGFec = " + DateUtil.getCompleteDateRepresentation(FCGFEC) + " " +
    "AND PORDEFECTO = 'S'";
    return read(sqlCommand);
  }
  
  internal override void load(NotNullDataReader reader)
  {
    FACTURAARCHIVOCODIGO = reader.GetInt64("FACTURAARCHIVOCODIGO");
    EMIBCOD = reader.GetString("EMIBCOD");
    FCGALBFAC = reader.GetString("FCGALBFAC");
    PRRCOD = reader.GetInt64("PRRCOD");
    
    FCGNRO = reader.GetString("FCGNRO");
    FCGFEC = reader.GetDateTime("FCGFEC");
    TIPOFICHERO = reader.GetString("TIPOFICHERO");
    NOMBREFICHERO = reader.GetString("NOMBREFICHERO");
    DESCRIPCION = reader.GetString("DESCRIPCION");
    // If GetBLOB throws, the exception is discarded and FICHERO keeps the value it had before load
    // ran. The remaining columns are still read.
    try{FICHERO = reader.GetBLOB("FICHERO");}catch{}
    IDTIPOARCHIVO = reader.GetInt32("IDTIPOARCHIVO");
    FECHAVENCIMIENTO = reader.GetDateTime("FECHAVENCIMIENTO");
    
    PORDEFECTO = reader.GetString("PORDEFECTO");
    SIZE_KB = reader.GetInt32("SIZE_KB");
  }
  


  public override void write()
  {
        // The code has to be assigned before the statements are built, because it is both the
        // inserted value and part of the where condition that the FICHERO update uses to find the
        // new row.
        getSecuenceIdArchivo();

        // FICHERO is not in this column list. The bytes are sent afterwards as a bound parameter
        // instead of being concatenated into the SQL text.
        String sqlInsert = "insert into net07facturasarchivos(FACTURAARCHIVOCODIGO,EMIBCOD,FCGALBFAC,PRRCOD,FCGNRO,FCGFEC,TIPOFICHERO,NOMBREFICHERO,SIZE_KB,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO) " +
               "values (" + NumberUtil.toString(FACTURAARCHIVOCODIGO) + ",'" + Converter.fixString(EMIBCOD) + "','" + Converter.fixString(FCGALBFAC) + "'," + NumberUtil.toString(PRRCOD) + ",'" + Converter.fixString(FCGNRO) + "'," + DateUtil.getCompleteDateRepresentation(FCGFEC) + ",'" + Converter.fixString(TIPOFICHERO) + "','" + Converter.fixString(NOMBREFICHERO) + "','" + NumberUtil.toString(SIZE_KB) + "','" + Converter.fixString(DESCRIPCION) + "',";


        // An IDTIPOARCHIVO of 0 means no type, so the column is inserted as null. For example, 7
        // is written as 7 and 0 is written as null.
        if (IDTIPOARCHIVO == 0)
        {
          sqlInsert += "null,";
        }
        else
        {
          sqlInsert += NumberUtil.toString(IDTIPOARCHIVO) + ",";
        }

        

        sqlInsert += DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ",'" + Converter.fixString(PORDEFECTO) + "')";



        String sqlUpdate = "update net07facturasarchivos set FICHERO=:FICHERO where " +getWhereCondition();

        Dictionary<String, byte[]> parameters = new Dictionary<String, byte[]>();
        parameters.Add(":FICHERO", FICHERO);

        // The insert must run first, because the update below matches on the row that the insert
        // has just created.
        write(sqlInsert);
        if (FICHERO != null)
        {
            update(sqlUpdate, parameters);
        }
    }

    /// <summary>
    /// Sets FACTURAARCHIVOCODIGO to one more than the highest code in the table. Decode turns the
    /// null max of an empty table into 1, so an empty table gives 1 and a highest code of 41 gives
    /// 42.
    /// </summary>
    private void getSecuenceIdArchivo()
    {
        String sqlCommand = "select decode(max(FACTURAARCHIVOCODIGO), null, 1, (max(FACTURAARCHIVOCODIGO) + 1)) as ID from net07facturasarchivos ";

        FACTURAARCHIVOCODIGO = readLong(sqlCommand, "ID");
    }

    public void writeBCtl()
    {
        // The code is chosen by the locking query in getSecuenceIdArchivoBCtl rather than by the
        // single decode query used in write().
        getSecuenceIdArchivoBCtl();

        String sqlInsert = "insert into NET07FACTURASARCHIVOS(FACTURAARCHIVOCODIGO,EMIBCOD,FCGALBFAC,PRRCOD,FCGNRO,FCGFEC,TIPOFICHERO,NOMBREFICHERO,SIZE_KB,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO) " +
               "values (" + NumberUtil.toString(FACTURAARCHIVOCODIGO) + ",'" + Converter.fixString(EMIBCOD) + "','" + Converter.fixString(FCGALBFAC) + "'," + NumberUtil.toString(PRRCOD) + ",'" + Converter.fixString(FCGNRO) + "'," + DateUtil.getCompleteDateRepresentation(FCGFEC) + ",'" + Converter.fixString(TIPOFICHERO) + "','" + Converter.fixString(NOMBREFICHERO) + "','" + NumberUtil.toString(SIZE_KB) + "','" + Converter.fixString(DESCRIPCION) + "',";


        if (IDTIPOARCHIVO == 0)
        {
            sqlInsert += "null,";
        }
        else
        {
            sqlInsert += NumberUtil.toString(IDTIPOARCHIVO) + ",";
        }



        sqlInsert += DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ",'" + Converter.fixString(PORDEFECTO) + "')";



        // Same steps as write(), with the same ":" parameter marker.
        String sqlUpdate = "update NET07FACTURASARCHIVOS set FICHERO=:FICHERO where " +getWhereCondition();

        Dictionary<String, byte[]> parameters = new Dictionary<String, byte[]>();
        parameters.Add(":FICHERO", FICHERO);

        write(sqlInsert);
        if (FICHERO != null)
        {
            update(sqlUpdate, parameters);
        }
    }

    /// <summary>
    /// Sets FACTURAARCHIVOCODIGO for writeBCtl. The first query locks the row holding the
    /// current highest code with "for update". Only if that row exists is the max read again and
    /// incremented, so an empty table gives 1 and a highest code of 41 gives 42. Any failure is
    /// rethrown as PersistenceException, and the reader is closed in every case.
    /// </summary>
    private void getSecuenceIdArchivoBCtl()
    {
        // Declared outside the try so that the finally block can close whichever reader is open
        // when the method leaves.
        NotNullDataReader reader = null;
        // Starts at 1, which is the result when the table has no rows and the first query returns
        // nothing.
        int secuencia = 1;
        try
        {

            // The for update clause locks the row that holds the current highest code until the
            // surrounding transaction ends.
            String sqlCommand = "select FACTURAARCHIVOCODIGO from NET07FACTURASARCHIVOS " +
                                "where FACTURAARCHIVOCODIGO = " +
                                "(select max(FACTURAARCHIVOCODIGO) from NET07FACTURASARCHIVOS) for update";

            reader = dataBaseAccess.executeQuery(sqlCommand);

            if (reader.Read())
            {
                // The first reader is closed before the variable is reused for the second query,
                // so the finally block only has to close the second reader.
                reader.Close();
                sqlCommand = "select max(FACTURAARCHIVOCODIGO) as MaxCod from NET07FACTURASARCHIVOS";
                reader = dataBaseAccess.executeQuery(sqlCommand);

                if (reader.Read())
                {
                    secuencia = reader.GetInt32("MaxCod") + 1;
                }
                
            }
        }
        catch (Exception error)
        {
            throw new PersistenceException("Error in class " + GetType().Name + "<getSecuenceIdArchivoBCtl> : " + error.Message, error);
        }
        finally
        {
            if (reader != null) reader.Close();
        }
        // Assigned only after both queries succeed. If an exception is rethrown,
        // FACTURAARCHIVOCODIGO keeps its old value.
        FACTURAARCHIVOCODIGO = secuencia;
    }

    public override void update()
    {
        // Every key column is set from the current fields, and the where clause is built from the
        // same fields. The statement can therefore only match a row whose key already equals these
        // values, so changing a key field through a setter before calling this makes it match a
        // different row or none at all.
        String sqlCommand = "update net07facturasarchivos set FACTURAARCHIVOCODIGO = " + NumberUtil.toString(FACTURAARCHIVOCODIGO) + ", EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', FCGALBFAC = '" + Converter.fixString(FCGALBFAC) + "', PRRCOD = " + NumberUtil.toString(PRRCOD) + ", FCGNRO = '" + Converter.fixString(FCGNRO) + "', FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC) + ", TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "', NOMBREFICHERO = '" + Converter.fixString(NOMBREFICHERO) + "', SIZE_KB = " + NumberUtil.toString(SIZE_KB) + ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', ";

        // Same zero-to-null rule as in write(). This branch appends a comma without a following
        // space.
        if (IDTIPOARCHIVO == 0)
        {
            sqlCommand += "IDTIPOARCHIVO = null,";
        }
        else
        {
            sqlCommand += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
        }

        sqlCommand += "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "' where " + getWhereCondition();

        // This update rewrites only the BLOB column and uses the same bound parameter as write().
        String sqlUpdate = "update net07facturasarchivos set FICHERO=:FICHERO where " + getWhereCondition();

        Dictionary<String, byte[]> parameters = new Dictionary<String, byte[]>();
        parameters.Add(":FICHERO", FICHERO);

        // Scalar columns are updated first. The file bytes follow only when FICHERO is not null,
        // so a null FICHERO leaves the stored file unchanged.
        update(sqlCommand);
        if (FICHERO != null)
        {
            update(sqlUpdate, parameters);
        }
    }

    public void updateBCtl()
    {
        String sqlCommand = "update NET07FACTURASARCHIVOS set FACTURAARCHIVOCODIGO = " + NumberUtil.toString(FACTURAARCHIVOCODIGO) + ", EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', FCGALBFAC = '" + Converter.fixString(FCGALBFAC) + "', PRRCOD = " + NumberUtil.toString(PRRCOD) + ", FCGNRO = '" + Converter.fixString(FCGNRO) + "', FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC) + ", TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "', NOMBREFICHERO = '" + Converter.fixString(NOMBREFICHERO) + "', SIZE_KB = " + NumberUtil.toString(SIZE_KB) + ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', ";

        if (IDTIPOARCHIVO == 0)
        {
            sqlCommand += "IDTIPOARCHIVO = null,";
        }
        else
        {
            sqlCommand += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
        }

        sqlCommand += "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "' where " + getWhereCondition();

        // Unlike update(), this method never touches FICHERO and passes false to the inherited
        // update helper.
        update(sqlCommand,false);
    }

    public override void delete()
  {
    // Deletes only the single row that matches the full key, including TIPOFICHERO.
    String sqlCommand ="delete from net07facturasarchivos where " +getWhereCondition();
    delete(sqlCommand);
  }
  
  public bool Lock()
  {
    // With Oracle's for update nowait, this locks the matching row. If another session already
    // holds the lock, the query fails at once instead of waiting.
    String sqlCommand = "select * from net07facturasarchivos where "+ getWhereCondition() + " for update nowait";
    return read(sqlCommand);
  }
  
  public String getWhereCondition()
    {
    // Condition shared by read, exists, update, updateBCtl, delete, Lock and the FICHERO updates.
    // It combines the code, the invoice key columns and the file type.
    String sqlCondition = "FACTURAARCHIVOCODIGO = " + NumberUtil.toString(FACTURAARCHIVOCODIGO) + " and EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and FCGALBFAC = '" + Converter.fixString(FCGALBFAC) + "' and FCGNRO = '" + Converter.fixString(FCGNRO) + "' and PRRCOD = " + NumberUtil.toString(PRRCOD) + " and FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC) + " and TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "'";
        return sqlCondition;
    }

    public String getWhereCondition2()
    {
        // Same as getWhereCondition but without FACTURAARCHIVOCODIGO, so it matches every
        // attachment of that invoice with that file type rather than a single row.
        String sqlCondition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and FCGALBFAC = '" + Converter.fixString(FCGALBFAC) + "' and PRRCOD = " + NumberUtil.toString(PRRCOD) + " and FCGNRO = '" + Converter.fixString(FCGNRO) + "' and FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC) + " and TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "'";
        return sqlCondition;
    }
  
  public void setFACTURAARCHIVOCODIGO(long FACTURAARCHIVOCODIGO)
  {
      this.FACTURAARCHIVOCODIGO = FACTURAARCHIVOCODIGO;
  }

  public void setEMIBCOD(String EMIBCOD)
  {
      this.EMIBCOD = EMIBCOD;
  }

  public void setFCGALBFAC(String FCGALBFAC)
  {
      this.FCGALBFAC = FCGALBFAC;
  }

  public void setPRRCOD(long PRRCOD)
  {
      this.PRRCOD = PRRCOD;
  }

  public void setFCGNRO(String FCGNRO)
  {
    this.FCGNRO= FCGNRO;
  }

  public void setFCGFEC(DateTime FCGFEC)
  {
    this.FCGFEC= FCGFEC;
  }

  public void setTIPOFICHERO(String TIPOFICHERO)
  {
    this.TIPOFICHERO= TIPOFICHERO;
  }

  public void setNOMBREFICHERO(String NOMBREFICHERO)
  {
    this.NOMBREFICHERO= NOMBREFICHERO;
  }

  public void setDESCRIPCION(String DESCRIPCION)
  {
    this.DESCRIPCION= DESCRIPCION;
  }


  /// <summary>
  /// Passing null makes the next write or update leave the stored file contents alone.
  /// </summary>
  public void setFICHERO(byte[] FICHERO)
  {
    this.FICHERO= FICHERO;
  }
  /// <summary>
  /// Setting 0 makes the next write or update store a null type.
  /// </summary>
  public void setIDTIPOARCHIVO(int IDTIPOARCHIVO)
  {
    this.IDTIPOARCHIVO= IDTIPOARCHIVO;
  }
  public void setFECHAVENCIMIENTO(DateTime FECHAVENCIMIENTO)
  {
    this.FECHAVENCIMIENTO= FECHAVENCIMIENTO;
  }
  /// <summary>
  /// Set to 'S' for the row that readImagenPorDefecto should find.
  /// </summary>
  public void setPORDEFECTO(String PORDEFECTO)
  {
    this.PORDEFECTO= PORDEFECTO;
  }


  public void setSIZE_KB(int SIZE_KB)
  {
    this.SIZE_KB= SIZE_KB;
  }

  public long getFACTURAARCHIVOCODIGO()
  {
      return FACTURAARCHIVOCODIGO;
  }

  public String getEMIBCOD()
  {
      return EMIBCOD;
  }

  public String getFCGALBFAC()
  {
      return FCGALBFAC;
  }

  public long getPRRCOD()
  {
      return PRRCOD;
  }

  public String getFCGNRO()
  {
    return FCGNRO;
  }

  public DateTime getFCGFEC()
  {
    return FCGFEC;
  }

  public String getTIPOFICHERO()
  {
    return TIPOFICHERO;
  }

  public String getNOMBREFICHERO()
  {
    return NOMBREFICHERO;
  }

  public String getDESCRIPCION()
  {
    return DESCRIPCION;
  }


  /// <summary>
  /// May return null when no file was set, or when load could not read the BLOB on a freshly
  /// created object.
  /// </summary>
  public byte[] getFICHERO()
  {
    return FICHERO;
  }
  public int getIDTIPOARCHIVO()
  {
    return IDTIPOARCHIVO;
  }
  
  public DateTime getFECHAVENCIMIENTO()
  {
    return FECHAVENCIMIENTO;
  }
  public String getPORDEFECTO()
  {
    return PORDEFECTO;
  }


  public int getSize_KB()
  {
    return SIZE_KB;
  }

}

}

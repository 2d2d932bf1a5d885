// INCLUDES
using System;
using System.Linq;
using System.Text;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

// NAMESPACE
namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Maps one NET02TIPOSARCHIVOS row keyed by IDTIPOARCHIVO. write assigns that key itself from
    /// the table's current maximum, while read, exists, update, delete and Lock use whatever value
    /// was set.
    /// </summary>
    public class Net02TiposArchivosDataBase : GenericDataBaseElement
    {

      private string DESCRIPCION;
      private int IDTIPOARCHIVO;
      private string VENCIMIENTO;


      public Net02TiposArchivosDataBase(DataBaseAccess dataBaseAccess)
                              : base(dataBaseAccess)
      {
      }

      public bool read()
      {
        string sqlCommand = "select * from NET02TIPOSARCHIVOS where " + getWhereCondition();
        return read(sqlCommand);
      }

      public bool exists()
      {
        string sqlCommand = "select * from NET02TIPOSARCHIVOS where " + getWhereCondition();
        return exists(sqlCommand);
      }

      internal override void load(NotNullDataReader reader)
      {
        DESCRIPCION = reader.GetString("DESCRIPCION");
        IDTIPOARCHIVO = reader.GetInt32("IDTIPOARCHIVO");
        VENCIMIENTO = reader.GetString("VENCIMIENTO");
      }

      public override void write()
      {
        // getSecuenceTipoArchivo runs before the insert and overwrites IDTIPOARCHIVO, so any id
        // set before write is replaced by the computed one.
        getSecuenceTipoArchivo();
        string sqlCommand = "insert into NET02TIPOSARCHIVOS(DESCRIPCION,IDTIPOARCHIVO,VENCIMIENTO) values ('" + Converter.fixString(DESCRIPCION) + "'," + NumberUtil.toString(IDTIPOARCHIVO) + ",'" + Converter.fixString(VENCIMIENTO) + "')";
        write(sqlCommand);
      }

      /// <summary>
      /// Computes the next id as the current maximum plus one and stores it in IDTIPOARCHIVO. With
      /// ids 1 to 7 it yields 8; on an empty table the first query finds no row and the default of
      /// 1 stays.
      /// </summary>
      public void getSecuenceTipoArchivo()
      {

          NotNullDataReader reader = null;
          int secuenceFactura = 1;
          try
          {
              // Bloquear el registro con el codigo maximo; si no hay registros se usa el codigo 1
              string sqlCommand = "select idtipoarchivo from NET02TIPOSARCHIVOS where idtipoarchivo = (select max(idtipoarchivo) from NET02TIPOSARCHIVOS) for update";
              // The for update lock on the highest row lasts until the transaction ends, so
              // another session running this same query waits on that row until then.
              reader = dataBaseAccess.executeQuery(sqlCommand);
              if (reader.Read())
              {
                  // The first reader is closed before the variable is reused for the second query,
                  // and the finally block closes whichever reader is current.
                  reader.Close();
                  sqlCommand = "select max(idtipoarchivo) as MaxCod from NET02TIPOSARCHIVOS";
                  reader = dataBaseAccess.executeQuery(sqlCommand);
                  if (reader.Read())
                  {
                      // MaxCod is the same maximum the locked row holds, read again as an integer
                      // for the increment.
                      secuenceFactura = reader.GetInt32("MaxCod") + 1;
                  }
              }
          }
          catch (Exception e)
          {
              // Any failure, including one in either query, is rethrown as a PersistenceException
              // naming this class and method, with the original as the inner exception.
              throw new PersistenceException("Error in class " + this.GetType().Name + "<getSecuenceTipoArchivo> : " + e.Message, e);
          }
          finally
          {
              // Cerrar el lector de datos si no es nulo
              if (reader != null) reader.Close();
          }

          IDTIPOARCHIVO = secuenceFactura;
      }


      public override void update()
      {
        // The key is both set and used in the where clause, so only the row already holding this
        // IDTIPOARCHIVO is changed.
        string sqlCommand = "update NET02TIPOSARCHIVOS set DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", VENCIMIENTO = '" + Converter.fixString(VENCIMIENTO) + "' where " + getWhereCondition();
        update(sqlCommand);
      }
     
      public override void delete()
      {
        string sqlCommand = "delete from NET02TIPOSARCHIVOS where " + getWhereCondition();
        delete(sqlCommand);
      }

      public bool Lock()
      {
        string sqlCommand = "select * from NET02TIPOSARCHIVOS where " + getWhereCondition() + " for update nowait";
        return read(sqlCommand);
      }

      /// <summary>
      /// Because the key is a single integer, the clause is written unquoted through
      /// NumberUtil.toString.
      /// </summary>
      public string getWhereCondition()
      {
        string whereClause = "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + "";
        return whereClause;
      }

      public void setDESCRIPCION(string DESCRIPCION)
      {
        this.DESCRIPCION = DESCRIPCION;
      }
      public void setIDTIPOARCHIVO(int IDTIPOARCHIVO)
      {
        this.IDTIPOARCHIVO = IDTIPOARCHIVO;
      }
      public void setVENCIMIENTO(string VENCIMIENTO)
      {
        this.VENCIMIENTO = VENCIMIENTO;
      }


      public string getDESCRIPCION()
      {
        return DESCRIPCION;
      }
      public int getIDTIPOARCHIVO()
      {
        return IDTIPOARCHIVO;
      }
      public string getVENCIMIENTO()
      {
        return VENCIMIENTO;
      }


    }
}

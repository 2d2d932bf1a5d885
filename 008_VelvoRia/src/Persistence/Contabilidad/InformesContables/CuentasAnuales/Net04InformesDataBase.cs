/*
 * Holds one net04informes row: a report with its id, type, description, account master code and
 * column count. getWhereCondition keys every single-row statement on IdInforme alone. load reads
 * the five stored fields, while MaCuDsc is an extra description filled only through its setter,
 * for example by the container's joined query. getMaxIdInforme is a separate query that runs on
 * the shared dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales
{

/*
		File:			Net04InformesDataBase.cs
		Description:	Net04Informes Data Base
		Generated on (date):	Monday. June 20, 2005  19:27:09     
*/

  public class Net04InformesDataBase : GenericDataBaseElement
  {
    /**
  * Constantes de grupos de código
	*/
	
   public const string NODO_NIVEL = "NIV";
	/// <summary>
	/// These three public code constants are not used by the code in this class.
	/// </summary>
	public const string NODO_DETALLE = "DET";
	public const string NODO_TOTAL = "TOT";
    
    private long IdInforme;
    private string TipoInforme;
    private string Descripcion;
    private string MaestroCuentas;
    private int Columnas;
      // Campos auxiliares
    private string MaCuDsc;
    
    public Net04InformesDataBase(DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
    {
    }

    /// <summary>
    /// Returns the inherited read's result for the row selected by the current IdInforme.
    /// </summary>
    public bool read()
    {
      string sqlStatement = "select * from net04informes where " + this.getWhereCondition();
      return this.read(sqlStatement);
    }

    public bool exists()
    {
      string sqlStatement = "select * from net04informes where " + this.getWhereCondition();
      return this.exists(sqlStatement);
    }
    
    /// <summary>
    /// Columnas is read as a 32-bit integer and the id as a 64-bit one. MaCuDsc is left untouched.
    /// </summary>
    internal override void load(NotNullDataReader reader)
    {
      IdInforme = reader.GetInt64("IdInforme");
      TipoInforme = reader.GetString("TipoInforme");
      Descripcion = reader.GetString("Descripcion");
      MaestroCuentas = reader.GetString("MaestroCuentas");
      Columnas = reader.GetInt32("Columnas");
    }

    public override void write()
    {
      // Text fields are quoted after Converter.fixString. IdInforme and Columnas are written as
      // bare numbers through NumberUtil.toString.
      string sqlStatement = "insert into net04informes(IdInforme,TipoInforme,Descripcion,MaestroCuentas,Columnas) values (" +
        NumberUtil.toString(IdInforme) + ",'" +
        Converter.fixString(TipoInforme) + "','" +
        Converter.fixString(Descripcion) + "','" +
        Converter.fixString(MaestroCuentas) + "'," +
        NumberUtil.toString(Columnas) + ")";
      this.write(sqlStatement);
    }

    public override void update()
    {
      // Unlike the account tables, the set list leaves out the key IdInforme, so update never
      // changes which report id the row has.
      string sqlStatement = "update net04informes set TipoInforme = '" + Converter.fixString(TipoInforme) + 
        "', Descripcion = '" + Converter.fixString(Descripcion) + 
        "', MaestroCuentas = '" + Converter.fixString(MaestroCuentas) + 
        "', Columnas = " + NumberUtil.toString(Columnas) + 
        " where " + this.getWhereCondition();
      this.update(sqlStatement);
    }

    public override void delete()
    {
      string sqlStatement = "delete from net04informes where " + this.getWhereCondition();
      this.delete(sqlStatement);
    }

    public bool Lock()
    {
      // for update nowait locks the report row, or fails immediately if it is already locked.
      string sqlStatement = "select * from net04informes where " + this.getWhereCondition() + " for update nowait";
      return this.read(sqlStatement);
    }

    public string getWhereCondition()
    {
      // For example, IdInforme 4 gives IdInforme = 4.
      string sqlStatement = "IdInforme = " + NumberUtil.toString(IdInforme);
      return sqlStatement;
    }

    /*
		* Declaracion de Métodos Específicos
	*/
    
    public long getMaxIdInforme()
    {     
    // ATENCION: Se visualiza sólo la primer tupla resultado de la sentencia SQL ejecutada...
      string sqlStatement = "SELECT max(IdInforme) AS MAXIMO "
                      + "FROM Net04Informes";
     
      NotNullDataReader reader = null;
      // Remains 0 when the reader returns no row.
      long MAXIMO = 0;
      try
      {
	      reader = this.dataBaseAccess.executeQuery(sqlStatement);	      

        if (reader.Read())
        {
          MAXIMO = reader.GetInt64("MAXIMO");
        }
      }
      catch (Exception ex)
      {
        // Any failure is rethrown as PersistenceException with the original kept as the inner
        // exception. The reader is still closed in finally.
        throw new PersistenceException("Error in class " + this.GetType().Name + "<getMaxIdInforme> : " + ex.Message, ex);
      } 
      finally 
      {
        if (reader != null) 
        {
          reader.Close();
        }
      }
      return MAXIMO ;
    } // end of procedure getMaxIdInforme
    
    public void setIdInforme(long IdInforme)
    {
      this.IdInforme = IdInforme;
    }
    
 	public void setTipoInforme(string TipoInforme)
    {
      this.TipoInforme = TipoInforme;
    }
    public void setDescripcion(string Descripcion)
    {
      this.Descripcion = Descripcion;
    }
    
    public void setMaestroCuentas(string MaestroCuentas)
    {
      this.MaestroCuentas = MaestroCuentas;
    }
    
    public void setMaCuDsc(string MaCuDsc)
    {
      this.MaCuDsc = MaCuDsc;
    }
    
    public void setColumnas(int Columnas)
    {
      this.Columnas = Columnas;
    }
    
    public long getIdInforme()
    {
      return this.IdInforme;
    }
    
    public string getTipoInforme()
    {
      return this.TipoInforme;
    }
    
    public string getDescripcion()
    {
      return this.Descripcion;
    }
    
    public string getMaestroCuentas()
    {
      return this.MaestroCuentas;
    }
    
    public int getColumnas()
    {
      return this.Columnas;
    }
    
    /// <summary>
    /// Returns the value last given to setMaCuDsc, because load never fills it.
    /// </summary>
    public string getMaestroCuentaDesc()
    {
      return MaCuDsc;
    }

  }
} // end of namespace InformesContables.CuentasAnuales

/*
 * Holds one row of net04informescuentas, which links an account code to an IdInforme and IdNodo
 * and carries a CtaResultado value. The row key is IdInforme, IdNodo and CuentaContable together,
 * and getWhereCondition builds it from the current field values. read, exists, update, delete and
 * Lock all call getWhereCondition, so the three key fields must be set before any of them is used.
 * write inserts all four fields. getCantidadCuentas is a separate count query that runs on the
 * shared dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales
{

/*
		File:			Net04InformesCuentasDataBase.cs
		Description:	Net04InformesCuentas Data Base
		Generated on (date):	Monday. June 20, 2005  19:27:11     
*/

  public class Net04InformesCuentasDataBase : GenericDataBaseElement
  {
    
    /// <summary>
    /// IdInforme, IdNodo and CuentaContable make up the row key that getWhereCondition uses.
    /// CtaResultado is plain data.
    /// </summary>
    private long IdInforme;
    private long IdNodo;
    private string CuentaContable;
    private string CtaResultado;

    public Net04InformesCuentasDataBase(DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
    {
    }

    /// <summary>
    /// Returns the inherited read's result for the statement selected by the current key fields.
    /// </summary>
    public bool read()
    {
      string sqlStatement = "select * from net04informescuentas where " + this.getWhereCondition();
      return this.read(sqlStatement);
    }

    public bool exists()
    {
      string sqlStatement = "select * from net04informescuentas where " + this.getWhereCondition();
      return this.exists(sqlStatement);
    }
    
    /// <summary>
    /// Fills all four fields by column name from the reader's current row, without advancing the
    /// reader.
    /// </summary>
    internal override void load(NotNullDataReader reader)
    {
      IdInforme = reader.GetInt64("IdInforme");
      IdNodo = reader.GetInt64("IdNodo");
      CuentaContable = reader.GetString("CuentaContable");
      CtaResultado = reader.GetString("CtaResultado");
    }

    public override void write()
    {
      string sqlStatement = "insert into net04informescuentas(IdInforme,IdNodo,CuentaContable,CtaResultado) values (" +
        NumberUtil.toString(IdInforme) + "," +
        NumberUtil.toString(IdNodo) + ",'" +
        Converter.fixString(CuentaContable) + "','" +
        Converter.fixString(CtaResultado) + "')";
      this.write(sqlStatement);
    }

    public override void update()
    {
      // The set list includes the key columns. The where clause is built from those same fields,
      // so changing a key field before update targets the row that already has the new key. It
      // does not rename the old row.
      string sqlStatement = "update net04informescuentas set IdInforme = " + NumberUtil.toString(IdInforme) + 
        ", IdNodo = " + NumberUtil.toString(IdNodo) + 
        ", CuentaContable = '" + Converter.fixString(CuentaContable) + 
        "', CtaResultado = '" + Converter.fixString(CtaResultado) + 
        "' where " + this.getWhereCondition();
      this.update(sqlStatement);
    }

    public override void delete()
    {
      string sqlStatement = "delete from net04informescuentas where " + this.getWhereCondition();
      this.delete(sqlStatement);
    }

    public bool Lock()
    {
      // Appends for update nowait, which asks the database to lock the matching row and to fail at
      // once rather than wait if the row is already locked.
      string sqlStatement = "select * from net04informescuentas where " + this.getWhereCondition() + " for update nowait";
      return this.read(sqlStatement);
    }

    public string getWhereCondition()
    {
      // For example, IdInforme 3, IdNodo 12 and CuentaContable "1101" give IdInforme = 3 and
      // IdNodo = 12 and CuentaContable = '1101'.
      string sqlStatement = "IdInforme = " + NumberUtil.toString(IdInforme) + " and IdNodo = " + NumberUtil.toString(IdNodo) + " and CuentaContable = '" + Converter.fixString(CuentaContable) + "'";
      return sqlStatement;
    }
    
    /*
		* Declaracion de Métodos Específicos
	*/
    
    public int getCantidadCuentas (long IdInforme)
    {     
    // ATENCION: Se visualiza sólo la primer tupla resultado de la sentencia SQL ejecutada...
      string sqlStatement = "SELECT count(*) AS CANTIDAD "
                      + "FROM Net04InformesCuentas "
                      + "where IdInforme = " + NumberUtil.toString (IdInforme);
     
      NotNullDataReader reader = null;
      // Stays 0 when the reader returns no row.
      int CANTIDAD = 0;
      try
      {
	      // The count uses the IdInforme argument, which hides the field of the same name, so it
	      // can count accounts for any report regardless of this element's own key.
	      reader = this.dataBaseAccess.executeQuery(sqlStatement);	      

        if (reader.Read())
        {
          CANTIDAD = reader.GetInt32("CANTIDAD");
        }
      }
      catch (Exception ex)
      {
        // Any failure is wrapped in PersistenceException with the original as inner exception. The
        // finally block still closes the reader.
        throw new PersistenceException("Error in class " + this.GetType().Name + "<getCantidadCuentas> : " + ex.Message, ex);
      } 
      finally 
      {
        if (reader != null) 
        {
          reader.Close();
        }
      }
      return CANTIDAD ;
    } // end of procedure getCantidadCuentas
    
    public void setIdInforme(long IdInforme)
    {
      this.IdInforme = IdInforme;
    }
    
    public void setIdNodo(long IdNodo)
    {
      this.IdNodo = IdNodo;
    }
    
  public void setCuentaContable(string CuentaContable)
    {
      this.CuentaContable = CuentaContable;
    }
    
    public void setCtaResultado(string CtaResultado)
    {
      this.CtaResultado = CtaResultado;
    }
    
    public long getIdInforme()
    {
      return this.IdInforme;
    }
    
    public long getIdNodo()
    {
      return this.IdNodo;
    }
    
    public string getCuentaContable()
    {
      return this.CuentaContable;
    }
    
    public string getCtaResultado()
    {
      return this.CtaResultado;
    }

  }
} // end of namespace InformesContables.CuentasAnuales

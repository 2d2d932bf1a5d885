/*
 * Holds one row of net04informescuentasespeciales, which ties an account code within a report to a
 * debit node and a credit node. The row key is IdInforme and CuentaContable, and getWhereCondition
 * builds it from the current fields. read, exists, update, delete and Lock therefore need both key
 * fields set first. load fills the fields by column name from the current reader row, and write
 * inserts all four fields.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales
{

/*
		File:			Net04InformesCuentasEspecialesDataBase.cs
		Description:	Net04InformesCuentasEspeciales Data Base
		Generated on (date):	Monday. June 20, 2005  19:27:13     
*/

  public class Net04InformesCuentasEspecialesDataBase : GenericDataBaseElement
  {
    
    /// <summary>
    /// IdInforme and CuentaContable form the key. IdNodoDeudor and IdNodoAcreedor hold node ids.
    /// </summary>
    private long IdInforme;
    private string CuentaContable;
    private long IdNodoDeudor;
    private long IdNodoAcreedor;

    public Net04InformesCuentasEspecialesDataBase(DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
    {
    }

    /// <summary>
    /// Returns the inherited read's result for the row whose key matches the current IdInforme and
    /// CuentaContable.
    /// </summary>
    public bool read()
    {
      string sqlStatement = "select * from net04informescuentasespeciales where " + this.getWhereCondition();
      return this.read(sqlStatement);
    }

    public bool exists()
    {
      string sqlStatement = "select * from net04informescuentasespeciales where " + this.getWhereCondition();
      return this.exists(sqlStatement);
    }
    
    /// <summary>
    /// Reads the current row only. Advancing the reader is left to the caller, as the container's
    /// load loop does.
    /// </summary>
    internal override void load(NotNullDataReader reader)
    {
      IdInforme = reader.GetInt64("IdInforme");
      CuentaContable = reader.GetString("CuentaContable");
      IdNodoDeudor = reader.GetInt64("IdNodoDeudor");
      IdNodoAcreedor = reader.GetInt64("IdNodoAcreedor");
    }

    public override void write()
    {
      // Values follow the column list order: the report id, the account code in quotes, then the
      // two node ids as bare numbers.
      string sqlStatement = "insert into net04informescuentasespeciales(IdInforme,CuentaContable,IdNodoDeudor,IdNodoAcreedor) values (" +
        NumberUtil.toString(IdInforme) + ",'" +
        Converter.fixString(CuentaContable) + "'," +
        NumberUtil.toString(IdNodoDeudor) + "," +
        NumberUtil.toString(IdNodoAcreedor) + ")";
      this.write(sqlStatement);
    }

    public override void update()
    {
      // The key columns are rewritten from the same fields the where clause uses. Changing a key
      // field through its setter first therefore selects a different row rather than moving this
      // one.
      string sqlStatement = "update net04informescuentasespeciales set IdInforme = " + NumberUtil.toString(IdInforme) + 
        ", CuentaContable = '" + Converter.fixString(CuentaContable) + 
        "', IdNodoDeudor = " + NumberUtil.toString(IdNodoDeudor) + 
        ", IdNodoAcreedor = " + NumberUtil.toString(IdNodoAcreedor) + 
        " where " + this.getWhereCondition();
      this.update(sqlStatement);
    }

    public override void delete()
    {
      string sqlStatement = "delete from net04informescuentasespeciales where " + this.getWhereCondition();
      this.delete(sqlStatement);
    }

    public bool Lock()
    {
      // for update nowait asks for a row lock that fails at once instead of waiting when another
      // session holds it.
      string sqlStatement = "select * from net04informescuentasespeciales where " + this.getWhereCondition() + " for update nowait";
      return this.read(sqlStatement);
    }

    public string getWhereCondition()
    {
      // For example, IdInforme 5 and CuentaContable "2101" give IdInforme = 5 and CuentaContable =
      // '2101'.
      string sqlStatement = "IdInforme = " + NumberUtil.toString(IdInforme) + " and CuentaContable = '" + Converter.fixString(CuentaContable) + "'";
      return sqlStatement;
    }

    /*
		* Declaracion de Métodos Específicos
	*/
    
    public void setIdInforme(long IdInforme)
    {
      this.IdInforme = IdInforme;
    }
    
  public void setCuentaContable(string CuentaContable)
    {
      this.CuentaContable = CuentaContable;
    }
    
    public void setIdNodoDeudor(long IdNodoDeudor)
    {
      this.IdNodoDeudor = IdNodoDeudor;
    }
    
    public void setIdNodoAcreedor(long IdNodoAcreedor)
    {
      this.IdNodoAcreedor = IdNodoAcreedor;
    }
    
    public long getIdInforme()
    {
      return this.IdInforme;
    }
    
    public string getCuentaContable()
    {
      return this.CuentaContable;
    }
    
    public long getIdNodoDeudor()
    {
      return this.IdNodoDeudor;
    }
    
    public long getIdNodoAcreedor()
    {
      return this.IdNodoAcreedor;
    }

  }
} // end of namespace InformesContables.CuentasAnuales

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
    /// Maps one ivas row keyed by Ivascod alone. getWhereCondition uses only that code, so read,
    /// exists, update, delete and Lock need it set, while the other lookups here filter on
    /// description or percentage instead.
    /// </summary>
    public class IvasDataBase : GenericDataBaseElement
    {

      private string Ivascod;
      private string Ivasdes;
      private decimal Ivaspor;
      private decimal Ivasrec;
      private decimal Ivasigi;
      private string Ivasnded;
      private decimal Ivasret;


      public IvasDataBase(DataBaseAccess dataBaseAccess)
                              : base(dataBaseAccess)
      {
      }

      public bool read()
      {
        string sqlCommand = "select * from ivas where " + getWhereCondition();
        return read(sqlCommand);
      }
      /// <summary>
      /// Matches code and description regardless of case by uppercasing both the column and the
      /// field, so "iva1" and "General" find "IVA1" and "GENERAL". Both fields must be non-null,
      /// because ToUpper is called on them.
      /// </summary>
      public bool readByCodeDesc()
      {
          string sqlCommand = "select * from ivas where upper(Ivascod) = '" + Converter.fixString(Ivascod.ToUpper()) + "' and upper(Ivasdes) = '" + Converter.fixString(Ivasdes.ToUpper()) + "'";
          return read(sqlCommand);
      }
      /// <summary>
      /// Unlike readByCodeDesc, this compares the description exactly, so its case must match.
      /// </summary>
      public bool readByDescripcion()
      {
          string sqlCommand = "select * from ivas where Ivasdes = '" + Converter.fixString(Ivasdes) + "'";
          return read(sqlCommand);
      }

      public bool exists()
      {
        string sqlCommand = "select * from ivas where " + getWhereCondition();
        return exists(sqlCommand);
      }

      internal override void load(NotNullDataReader reader)
      {
        Ivascod = reader.GetString("Ivascod");
        Ivasdes = reader.GetString("Ivasdes");
        Ivaspor = reader.GetDecimal("Ivaspor");
        Ivasrec = reader.GetDecimal("Ivasrec");
        Ivasigi = reader.GetDecimal("Ivasigi");
        Ivasnded = reader.GetString("Ivasnded");
        Ivasret = reader.GetDecimal("Ivasret");
      }

      public override void write()
      {
        string sqlCommand = "insert into ivas(Ivascod,Ivasdes,Ivaspor,Ivasrec,Ivasigi,Ivasnded,Ivasret) values ('" + Converter.fixString(Ivascod) + "','" + Converter.fixString(Ivasdes) + "'," + NumberUtil.toString(Ivaspor) + "," + NumberUtil.toString(Ivasrec) + "," + NumberUtil.toString(Ivasigi) + ",'" + Converter.fixString(Ivasnded) + "'," + NumberUtil.toString(Ivasret) + ")";
        write(sqlCommand);
      }

      /// <summary>
      /// The code is written back and also used in the where clause, so this reaches only the row
      /// whose code already equals Ivascod.
      /// </summary>
      public override void update()
      {
        string sqlCommand = "update ivas set Ivascod = '" + Converter.fixString(Ivascod) + "', Ivasdes = '" + Converter.fixString(Ivasdes) + "', Ivaspor = " + NumberUtil.toString(Ivaspor) + ", Ivasrec = " + NumberUtil.toString(Ivasrec) + ", Ivasigi = " + NumberUtil.toString(Ivasigi) + ", Ivasnded = '" + Converter.fixString(Ivasnded) + "', Ivasret = " + NumberUtil.toString(Ivasret) + " where " + getWhereCondition();
        update(sqlCommand);
      }
     
      public override void delete()
      {
        string sqlCommand = "delete from ivas where " + getWhereCondition();
        delete(sqlCommand);
      }

      /// <summary>
      /// for update nowait locks the row for the transaction and fails at once if another session
      /// holds it.
      /// </summary>
      public bool Lock()
      {
        string sqlCommand = "select * from ivas where " + getWhereCondition() + " for update nowait";
        return read(sqlCommand);
      }

      public string getWhereCondition()
      {
        string whereClause = "Ivascod = '" + Converter.fixString(Ivascod) + "'";
        return whereClause;
      }

      public void setIvascod(string Ivascod)
      {
        this.Ivascod = Ivascod;
      }
      public void setIvasdes(string Ivasdes)
      {
        this.Ivasdes = Ivasdes;
      }
      public void setIvaspor(decimal Ivaspor)
      {
        this.Ivaspor = Ivaspor;
      }
      public void setIvasrec(decimal Ivasrec)
      {
        this.Ivasrec = Ivasrec;
      }
      public void setIvasigi(decimal Ivasigi)
      {
        this.Ivasigi = Ivasigi;
      }
      public void setIvasnded(string Ivasnded)
      {
        this.Ivasnded = Ivasnded;
      }
      public void setIvasret(decimal Ivasret)
      {
        this.Ivasret = Ivasret;
      }


      public string getIvascod()
      {
        return Ivascod;
      }
      public string getIvasdes()
      {
        return Ivasdes;
      }
      public decimal getIvaspor()
      {
        return Ivaspor;
      }
      public decimal getIvasrec()
      {
        return Ivasrec;
      }
      public decimal getIvasigi()
      {
        return Ivasigi;
      }
      public string getIvasnded()
      {
        return Ivasnded;
      }
      public decimal getIvasret()
      {
        return Ivasret;
      }

      /// <summary>
      /// Counts IMFRA1 rows whose IVCFIM equals the given code, through the join with IVAS. Zero
      /// means either no such row refers to the code or the code is not in IVAS.
      /// </summary>
      public int getCountByCodigo(string Codigo)
    {
      string sqlCommand = "select count(*) as Cantidad from IVAS,IMFRA1 where Ivascod=IVCFIM ";
        sqlCommand += " and Ivascod='"+Converter.fixString(Codigo)+"'";
      return readInt(sqlCommand,"Cantidad");
    }

      /// <summary>
      /// Matches only values that start with the text ('abc%'), while the container's searches
      /// match it anywhere ('%abc%'), so this total can be smaller than their row count for the
      /// same text. Empty text counts every row.
      /// </summary>
      public int count(string searchText)
    {
      string sqlCommand = "select count(*) as total from IVAS ";
      if (searchText.Length>0) {
          sqlCommand += " where (Ivascod like '" + Converter.fixString(searchText) + "%'";
          sqlCommand += " or Ivasdes like '" + Converter.fixString(searchText) + "%'";
          sqlCommand += " or Ivasnded like '" + Converter.fixString(searchText) + "%')";
      }
      
      return readInt(sqlCommand,"total");
    }

    /// <summary>
    /// Looks for any rate with exactly this percentage. It goes through read rather than exists,
    /// and the decimal is written with NumberUtil.toString.
    /// </summary>
    public bool existsPorcentajeIva(decimal porcentaje)
    {
        string sqlCommand = "select * from ivas where ";
        sqlCommand += "ivaspor=" + NumberUtil.toString(porcentaje);
        return read(sqlCommand);
    }


    }
}

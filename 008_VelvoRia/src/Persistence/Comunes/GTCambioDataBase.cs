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
    public class GTCambioDataBase : GenericDataBaseElement
    {

      /// <summary>
      /// MonCodO, MonCodD and TCFec together form the row key used by getWhereCondition; TCValor
      /// and TCSigno are plain data columns.
      /// </summary>
      private string MonCodO;
      private string MonCodD;
      private DateTime TCFec;
      private decimal TCValor;
      private string TCSigno;


      public GTCambioDataBase(DataBaseAccess dataBaseAccess)
                              : base(dataBaseAccess)
      {
      }

      public bool read()
      {
        string sqlCommand = "select * from gtcambio where " + getWhereCondition();
        return read(sqlCommand);
      }

      /// <summary>
      /// Returns the latest date strictly earlier than TCFec for the same origin and destination
      /// pair, using max(tcfec) so only one value comes back. For example, with rows on the 1st,
      /// 5th and 9th and TCFec on the 9th, it yields the 5th.
      /// </summary>
      public DateTime readFechaAnterior()
      {
          string sqlCommand = "select max(tcfec) as Fecha from gtcambio where MonCodO = '" + Converter.fixString(this.MonCodO) + "' and MonCodD = '" + Converter.fixString(this.MonCodD) + "' and tcfec < " + DateUtil.getDateRepresentation(this.TCFec);
          return readDateTime(sqlCommand, "Fecha");
      }

      /// <summary>
      /// Counts rows where the text appears anywhere in the origin code, destination code or sign.
      /// Both sides go through upper and translate, so accented vowels and Ñ compare as plain
      /// letters, and "peso" also matches "PESÓ". An empty searchText counts the whole table, and a
      /// null one throws on Length.
      /// </summary>
      public int count(string searchText)
      {
          string sqlCommand = "select count(*) as total from gtcambio ";
          if (searchText.Length > 0)

          {
              // The opening parenthesis here and the closing one two lines down keep the three ORs
              // grouped as a single condition.
              sqlCommand += " where (translate(upper(MonCodO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              sqlCommand += " or translate(upper(MonCodD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              sqlCommand += " or translate(upper(TCSigno),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";

          }
          return readInt(sqlCommand, "total");
      }

      public bool exists()
      {
        string sqlCommand = "select * from gtcambio where " + getWhereCondition();
        return exists(sqlCommand);
      }

      public bool existsByMonedaDestino(string codigo)
      {
          string sqlCommand = "select * from gtcambio where MonCodD = '" + Converter.fixString(codigo) + "'";
          return exists(sqlCommand);
      }

      public bool existsByMonedaOrigen(string codigo)
      {
          string sqlCommand = "select * from gtcambio where MonCodO = '" + Converter.fixString(codigo) + "'";
          return exists(sqlCommand);
      }

      /// <summary>
      /// Copies the current reader row into the fields by column name; the caller positions the
      /// reader, as the container's load loop does.
      /// </summary>
      internal override void load(NotNullDataReader reader)
      {
        MonCodO = reader.GetString("MonCodO");
        MonCodD = reader.GetString("MonCodD");
        TCFec = reader.GetDateTime("TCFec");
        TCValor = reader.GetDecimal("TCValor");
        TCSigno = reader.GetString("TCSigno");
      }

      /// <summary>
      /// The row key comes from the three key fields as they stand, so they must be set before
      /// inserting.
      /// </summary>
      public override void write()
      {
        string sqlCommand = "insert into gtcambio(MonCodO,MonCodD,TCFec,TCValor,TCSigno) values ('" + Converter.fixString(MonCodO) + "','" + Converter.fixString(MonCodD) + "'," + DateUtil.getDateRepresentation(TCFec) + "," + NumberUtil.toString(TCValor) + ",'" + Converter.fixString(TCSigno) + "')";
        write(sqlCommand);
      }

      /// <summary>
      /// Every column, key columns included, is set from the fields, and the where clause is built
      /// from those same fields. The statement therefore reaches only the row whose key already
      /// equals the current values.
      /// </summary>
      public override void update()
      {
        string sqlCommand = "update gtcambio set MonCodO = '" + Converter.fixString(MonCodO) + "', MonCodD = '" + Converter.fixString(MonCodD) + "', TCFec = " + DateUtil.getDateRepresentation(TCFec) + ", TCValor = " + NumberUtil.toString(TCValor) + ", TCSigno = '" + Converter.fixString(TCSigno) + "' where " + getWhereCondition();
        update(sqlCommand);
      }
     
      public override void delete()
      {
        string sqlCommand = "delete from gtcambio where " + getWhereCondition();
        delete(sqlCommand);
      }

      /// <summary>
      /// for update nowait locks the matching row for the rest of the transaction and fails at
      /// once, instead of waiting, if another session already holds it.
      /// </summary>
      public bool Lock()
      {
        string sqlCommand = "select * from gtcambio where " + getWhereCondition() + " for update nowait";
        return read(sqlCommand);
      }

      public string getWhereCondition()
      {
        // If the date text comes back null or empty, TCFec is reset to DateUtil.MinValue before
        // the clause is built, and that change stays in the field.
        if (string.IsNullOrEmpty(DateUtil.getDateRepresentation(TCFec).ToString()))
                    TCFec = DateUtil.MinValue;

        string whereClause = "MonCodO = '" + Converter.fixString(MonCodO) + "' and MonCodD = '" + Converter.fixString(MonCodD) + "' and TCFec = " + DateUtil.getDateRepresentation(TCFec);
        return whereClause;
      }

      public void setMonCodO(string MonCodO)
      {
        this.MonCodO = MonCodO;
      }
      public void setMonCodD(string MonCodD)
      {
        this.MonCodD = MonCodD;
      }
      public void setTCFec(DateTime TCFec)
      {
        this.TCFec = TCFec;
      }
      public void setTCValor(decimal TCValor)
      {
        this.TCValor = TCValor;
      }
      public void setTCSigno(string TCSigno)
      {
        this.TCSigno = TCSigno;
      }


      public string getMonCodO()
      {
        return MonCodO;
      }
      public string getMonCodD()
      {
        return MonCodD;
      }
      public DateTime getTCFec()
      {
        return TCFec;
      }
      public decimal getTCValor()
      {
        return TCValor;
      }
      public string getTCSigno()
      {
        return TCSigno;
      }




      /// <summary>
      /// Looks for the most recent rate on or before TCFec for the pair. Ordering by TCFec
      /// descending puts the newest qualifying row first, so rates on the 1st and 5th with TCFec on
      /// the 7th give the 5th first.
      /// </summary>
      public bool readUltimoTipoCambio()
      {
          string sqlCommand = "select * from GTCAMBIO where MonCodO = '" + Converter.fixString(MonCodO) + "' and MonCodD = '" + Converter.fixString(MonCodD) + "' and TCFec <= " + DateUtil.getDateRepresentation(TCFec) + " order by TCFec desc";
          return read(sqlCommand, false);
      }

    }
}

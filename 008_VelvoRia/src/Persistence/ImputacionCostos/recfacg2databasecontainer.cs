/*
 * Collects RecFacG2DataBase elements from recfacg2: load builds one element per reader row, and
 * the read methods differ only in the query they pass down. readVencimientosByFactura and
 * deleteVencimientosByFactura address all FCGNLVT rows that share one EMIBCOD, FCGALBFAC, PRRCOD,
 * FCGNRO and FCGFEC. readVencimientosByFiltros joins COSFAOC, adds optional filters, fixes the
 * sort order and then reads either everything or one page. Its comma-separated list arguments are
 * rebuilt item by item by fixInList before being placed inside in clauses.
 */
using System;
using System.Linq;
using System.Web;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos
{
	//contenedor para multiples tablas recfacg2
	public class RecFacG2DataBaseContainer:GenericDataBaseContainer 
	{
		public RecFacG2DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {}
		
		public override void read() //leer todas las tablas en el contenedor
		{
			String sqlSentence = "select * from RECFACG2" ;
			read(sqlSentence);
		}

		//carga los datos a la clase
		internal override  void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
		        RecFacG2DataBase cls = new  RecFacG2DataBase(dataBaseAccess);
				cls.load(reader);
				this.Add(cls);
			}
		}

		public override  void truncate()
		{
		}

        public void readVencimientosByFactura(	string EMIBCOD,
                                                string FCGALBFAC,
                                                int PRRCOD,
                                                string FCGNRO,
                                                DateTime FCGFEC )
        {
            // Same five columns as the element's getWhereConditionPago but without the
            // payment-date test, so every FCGNLVT line of that key is loaded.
            String sqlSentence = "select * from RECFACG2 where EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and FCGALBFAC = '" + Converter.fixString(FCGALBFAC) +
                "' and PRRCOD = " + NumberUtil.toString(PRRCOD) + " and FCGNRO = '" + Converter.fixString(FCGNRO) +
                "' and FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC);
            read(sqlSentence);
        }

        public void readVencimientosByFiltros(  DateTime fechaD, DateTime fechaH, string empresas, string proveedores, string monedas, string fpago, int estado, int begin, int end )
        {
            // The join ties each recfacg2 row to the COSFAOC row with equal EMIBCOD, FCGALBFAC,
            // PRRCOD, FCGNRO and FCGFEC, and keeps only rows whose COSFAOC.FCGALBFAC is 'F'.
            String sqlSentence = "select RECFACG2.*  from RECFACG2, COSFAOC " + 
                                 " where COSFAOC.EMIBCOD = RECFACG2.EMIBCOD and COSFAOC.FCGALBFAC = RECFACG2.FCGALBFAC and COSFAOC.FCGALBFAC='F' " +
                                 " and COSFAOC.PRRCOD = RECFACG2.PRRCOD and COSFAOC.FCGNRO = RECFACG2.FCGNRO and COSFAOC.FCGFEC = RECFACG2.FCGFEC";

            // A date at or below DateUtil.NullValueGenexus means no bound. These bounds on FCGFVT
            // use getDateRepresentation, unlike the key conditions, which use
            // getCompleteDateRepresentation.
            if (fechaD > DateUtil.NullValueGenexus)
            {
                sqlSentence = sqlSentence + " AND RECFACG2.FCGFVT >= " + DateUtil.getDateRepresentation(fechaD);
            }

            if (fechaH > DateUtil.NullValueGenexus)
            {
                sqlSentence = sqlSentence + " AND RECFACG2.FCGFVT <= " + DateUtil.getDateRepresentation(fechaH);
            }

            // empresas, proveedores, monedas and fpago must not be null, because Equals is called
            // on them; an empty string skips that filter. monedas filters on a COSFAOC column, the
            // other three on recfacg2.
            if (!empresas.Equals(String.Empty))
            {
                sqlSentence = sqlSentence + " and RECFACG2.EMIBCOD in (" + fixInList(empresas) + ") ";
            }

            if (!proveedores.Equals(String.Empty))
            {
                sqlSentence = sqlSentence + " and RECFACG2.PRRCOD in (" + fixInList(proveedores) + ") ";
            }

            if (!monedas.Equals(String.Empty))
            {
                sqlSentence = sqlSentence + " and COSFAOC.FCGMONCOD in (" + fixInList(monedas) + ") ";
            }

            if (!fpago.Equals(String.Empty))
            {
                sqlSentence = sqlSentence + " and RECFACG2.IDTIPODOCUMENTO in (" + fixInList(fpago) + ") ";
            }

            // estado 1 keeps rows whose FCGFECPAG is null or equal to DateUtil.NullValueGenexus,
            // estado 2 keeps all other rows, and any other value adds no condition.
            if (estado == 1)
            {
                sqlSentence = sqlSentence + " and (RECFACG2.FCGFECPAG IS NULL or RECFACG2.FCGFECPAG = " + DateUtil.getCompleteDateRepresentation(DateUtil.NullValueGenexus) + ")";
            }

            if (estado == 2)
            {
                sqlSentence = sqlSentence + " and RECFACG2.FCGFECPAG IS NOT NULL AND RECFACG2.FCGFECPAG != " + DateUtil.getCompleteDateRepresentation(DateUtil.NullValueGenexus) + " ";
            }

            // Sorts by EMIBCOD, PRRCOD and then FCGFVT. It is appended after every filter so the
            // where clause stays ahead of the order by.
            sqlSentence = sqlSentence + " order by RECFACG2.EMIBCOD , RECFACG2.PRRCOD, RECFACG2.FCGFVt asc ";

            // Only begin and end both equal to -1 reads the whole result; any other pair goes to
            // readPagination.
            if (begin == -1 && end == -1)
            {
                read(sqlSentence, false);
            }
            else
            {
                readPagination(sqlSentence, begin, end, false);
            }
        }

        //rehace una lista de valores separados por comas dejando solo numeros o literales escapados
        private static string fixInList(string list)
        {
            // Each item is trimmed. A quoted item loses its outer quotes and is quoted again
            // around Converter.fixString, an item that parses as a long stays bare, and anything
            // else is quoted. Example: "12, 'AB', X" becomes 12 followed by AB and X, each of the
            // last two wrapped in quotes around its fixString output. A quoted number such as '12'
            // stays quoted.
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                long number;
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2);
                }
                else if (long.TryParse(item, out number))
                {
                    items[i] = item;
                    continue;
                }
                items[i] = "'" + Converter.fixString(item) + "'";
            }
            return String.Join(",", items);
        }

        public void deleteVencimientosByFactura(	string EMIBCOD,
                                                    string FCGALBFAC,
                                                    int PRRCOD,
                                                    string FCGNRO,
                                                    DateTime FCGFEC )
        {
            // Removes every FCGNLVT row of the given five-column key in one statement, the same
            // rows readVencimientosByFactura loads.
            String sqlSentence = "delete from RECFACG2 where EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and FCGALBFAC = '" + Converter.fixString(FCGALBFAC) +
                "' and PRRCOD = " + NumberUtil.toString(PRRCOD) + " and FCGNRO = '" + Converter.fixString(FCGNRO) +
                "' and FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC);
            delete(sqlSentence);
        }
	}
}

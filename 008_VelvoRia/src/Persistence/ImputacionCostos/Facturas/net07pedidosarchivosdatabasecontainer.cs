/*
 * Holds a list of Net07PedidosArchivosDataBase elements read from net07pedidosarchivos. read takes
 * every row, readByDesc filters by a search text and can cap the row count, and load turns each
 * reader row into its own element.
 */
using System;
using System.Linq;
using System.Web;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.ImputacionCostos.Facturas
{
	//contenedor para multiples tablas net07pedidosarchivos
	public class Net07PedidosArchivosDataBaseContainer:GenericDataBaseContainer 
	{
		public Net07PedidosArchivosDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {}
	
		public override void read() //leer todas las tablas en el contenedor
		{
			String sqlSentence = "select * from net07pedidosarchivos" ;
			read(sqlSentence);
		}

		//leer el contenedor segun ciertos parametros
		public void readByDesc(String searchText, int rows)
		{
			String sqlSentence = "select * from net07pedidosarchivos";
			// searchText must not be null; an empty text returns all rows. Otherwise the text is
			// matched as a substring of PEEMP, TIPOFICHERO, PEARCHNOM or PEARCHDES, any one
			// sufficing. upper and translate fold case and the listed accented letters on both
			// sides, so 'añil' becomes '%ANIL%' and matches ANIL.
			if(searchText.Length > 0)
			{
				sqlSentence = sqlSentence + " where translate(upper(PEEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sqlSentence = sqlSentence + " or translate(upper(TIPOFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sqlSentence = sqlSentence + " or translate(upper(PEARCHNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sqlSentence = sqlSentence + " or translate(upper(PEARCHDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// Zero or less means no limit; otherwise DBFormatter.selectTopRows rewrites the query
			// to return at most that many rows.
			if(rows > 0)
			{
				sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
			}
			read(sqlSentence);
		}

		//carga los datos a la clase
		internal override  void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
		        // Each row gets its own element sharing this container's dataBaseAccess.
		        Net07PedidosArchivosDataBase cls = new  Net07PedidosArchivosDataBase(dataBaseAccess);
				cls.load(reader);
				this.Add(cls);
			}
		}

		public override  void truncate()
		{
			String sqlSentence = "truncate table net07pedidosarchivos";
			truncate(sqlSentence);
		}
	}
}

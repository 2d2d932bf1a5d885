/*
 * Holds a list of Vl_Productos_AnexosDataBase objects filled from vl_productos_anexos. read, and
 * readByDesc with a text filter and a row limit, build a select and pass it to the inherited read.
 * load then walks the reader, building one element per row that shares this container's
 * dataBaseAccess and adding it to the list. getDataProductosAnexos only returns select text for a
 * code pair and runs nothing, and truncate empties the whole table.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora
{
	public class Vl_Productos_AnexosDataBaseContainer : GenericDataBaseContainer
	{

		public Vl_Productos_AnexosDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
			
		}
		
		public override void read()
		{
			string sql = "select * from vl_productos_anexos";
			read(sql);
		}
		
		/// <summary>
		/// An empty searchText leaves the select unfiltered, and a null one throws on .Length; a
		/// rows value of 0 or less means no row limit.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from vl_productos_anexos";
			
			if (searchText.Length > 0)
			{
				// Each of the 13 text columns is compared by substring, ignoring case and accents:
				// upper and translate turn both sides into plain capitals. A search for peña
				// becomes %PENA% and matches a value such as Calle Peña 3, read as CALLE PENA 3.
				// The conditions are joined with or, so a match in any one column selects the row.
				sql = sql + " where translate(upper(P_CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(P_TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(P_PROMOCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(P_PORTAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(P_PLANTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(P_PISO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(A_CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(A_TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(A_PROMOCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(A_FACTURABLE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(A_PORTAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(A_PLANTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(A_PISO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			if (rows > 0)
			{
				// This runs after the where clause is complete, so the limit applies to the
				// filtered query; how the limit is written is left to DBFormatter.selectTopRows.
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		/// <summary>
		/// Returns the text only and runs nothing. A null argument is not equal to string.Empty, so
		/// it counts as a given code.
		/// </summary>
		public string getDataProductosAnexos(string codprodP, string codprodA)
		{
			string sql = "SELECT * FROM VL_PRODUCTOS_ANEXOS ";
			
			// WHERE is added when at least one code is given, and exactly one of the branches
			// below then appends a condition. With both codes empty the text selects every row.
			if (codprodP != string.Empty || codprodA != string.Empty)
			{
				sql += "WHERE ";
			}
			
			if (codprodP != string.Empty && codprodA != string.Empty)
			{
				sql += "P_CODIGO = '" + Converter.fixString(codprodP) + "' AND A_CODIGO = '"+ Converter.fixString(codprodA) + "'";
			}
			else if (codprodP != string.Empty && codprodA == string.Empty)
			{
				// For example, codprodP X with an empty codprodA gives SELECT * FROM
				// VL_PRODUCTOS_ANEXOS WHERE P_CODIGO = 'X' after fixString; the space after the
				// table name keeps WHERE separate.
				sql += "P_CODIGO = '" + Converter.fixString(codprodP) + "'";
			}
			else if (codprodP == string.Empty && codprodA != string.Empty)
			{
				sql += "A_CODIGO = '" + Converter.fixString(codprodA) + "'";
			}
			
			return sql;
		}
		
		internal override void load(NotNullDataReader reader)
		{
			// Each loop turn advances the reader one row before the element's load reads it; an
			// empty result adds nothing.
			while(reader.Read())
			{
				// Each element gets this container's dataBaseAccess, so it can later read, check
				// or lock its own row through the same access.
				Vl_Productos_AnexosDataBase vl_productos_anexos = new Vl_Productos_AnexosDataBase(this.dataBaseAccess);
				vl_productos_anexos.load(reader);
				base.Add(vl_productos_anexos);
			}
		}
		
		public override void truncate()
		{
			// Removes every row of the table, not only those loaded into this container.
			string sql = "truncate table vl_productos_anexos";
			truncate(sql);
		}
	}
}

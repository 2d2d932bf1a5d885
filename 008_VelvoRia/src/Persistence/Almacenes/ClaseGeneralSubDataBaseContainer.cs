/*
 * Loads collections of clasegeneralsub rows by building SQL select or count text and passing it to
 * the inherited read, readPagination and readInt helpers. Rows come back through load, which wraps
 * each one in a ClaseGeneralSubDataBase added to this container. Text filters compare upper-cased
 * values after translate maps accented capitals to plain letters, so matching ignores case and
 * those accents. Each count method repeats the filter of its paged read, so the total matches the
 * rows being paged.
 */
using System;	
using System.Data.OleDb;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Almacenes
{   
	public class ClaseGeneralSubDataBaseContainer : GenericDataBaseContainer
	{
        public ClaseGeneralSubDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{
        }

        public override void read()
		{
			String storeProcedure = "select * from clasegeneralsub";
            read(storeProcedure);
        }

        /// <summary>
        /// searchText must not be null because its Length is read; an empty string means no filter.
        /// rows of zero or less returns every matching row, and otherwise DBFormatter limits the
        /// query to that many rows.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String storeProcedure = "select * from clasegeneralsub";             
            if (searchText.Length > 0)
            {
                // The following "or" clause lets a row match when the text appears in either
                // Nombre or Activo; for example "jose" becomes '%JOSE%' and matches a Nombre of
                // "José", whose upper-cased and translated form is "JOSE".
                storeProcedure = storeProcedure + " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                storeProcedure = storeProcedure + " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";   
            }

            if (rows > 0)
            {
                storeProcedure = DBFormatter.selectTopRows(storeProcedure, rows);
            }

            read(storeProcedure);
        }

        /// <summary>
        /// Uses the same filter as readByFilterAndPagination but without paging, so the result is
        /// the total across all pages.
        /// </summary>
        public int countByFilter(String searchText)
        {
            String storeProcedure = "select count(*) as cantidad from clasegeneralsub";
            if (searchText.Length > 0)
            {
                storeProcedure = storeProcedure + " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                storeProcedure = storeProcedure + " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(storeProcedure, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String storeProcedure = "select * from clasegeneralsub";
            if (searchText.Length > 0)
            {
                storeProcedure = storeProcedure + " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                storeProcedure = storeProcedure + " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            this.readPagination(storeProcedure, begin, end);
        }

        /// <summary>
        /// clase limits the rows to one IdClaseGeneral, and activo selects rows whose Activo is 'S'
        /// or 'N'. The text filter checks only Nombre and is joined with "and". Ordering by Nombre
        /// keeps the pages in a steady order. An end of -1 reads all rows and ignores begin.
        /// </summary>
        public void readByFiltroAndEstadoPagination(String searchText, long clase, bool activo, int begin, int end)
        {
            String storeProcedure = " select * from clasegeneralsub where IdClaseGeneral = " + clase;
                     
            if (activo)
                storeProcedure += " and Activo = 'S' ";
            else
                storeProcedure += " and Activo = 'N' ";

            if (searchText.Length > 0)
            {
                storeProcedure = storeProcedure + " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            storeProcedure  += " order by Nombre ";
            if (end == -1)
            {
                this.read(storeProcedure);
            }
            else
            {
                this.readPagination(storeProcedure, begin, end);
            }
        }

        /// <summary>
        /// Applies the same conditions as readByFiltroAndEstadoPagination without ordering or
        /// paging, which gives the total behind those pages.
        /// </summary>
        public int countByFiltroAndEstado(String searchText, long clase, bool activo)
        {
            String storeProcedure = "select count(*) as total from clasegeneralsub where IdClaseGeneral = " + clase;
            if (activo)
                storeProcedure += " and Activo = 'S' ";
            else
                storeProcedure += " and Activo = 'N' ";

            if (searchText.Length > 0)
            {
                storeProcedure = storeProcedure + " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(storeProcedure, "total");
        }		

        /// <summary>
        /// Reads until the reader is exhausted. Each row gets its own element, which shares the
        /// container's dataBaseAccess and copies the columns in its own load.
        /// </summary>
        internal override void load(NotNullDataReader reader)
		{
            while (reader.Read())
            {
                GenericDataBaseElement modelDataBase = new ClaseGeneralSubDataBase(dataBaseAccess);
                modelDataBase.load(reader);
                this.Add(modelDataBase);
            }
		}
		
		/// <summary>
		/// Empties the whole clasegeneralsub table, including rows this container never loaded.
		/// </summary>
		public override void truncate()
		{
			String storeProcedure = "truncate table clasegeneralsub";
			truncate(storeProcedure);
		}
	}
}

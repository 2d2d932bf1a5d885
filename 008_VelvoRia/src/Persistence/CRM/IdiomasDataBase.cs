/*
 * Maps the IDIOMAS table to objects. IdiomasDataBase holds one row and builds SQL to read, insert,
 * update, delete or lock it, mostly keyed on IDIDIOMA through getWhereCondition, so that property
 * must be set first. IdiomasDataBaseContainer runs multi-row selects and counts, and turns each
 * returned row into an IdiomasDataBase that shares its DataBaseAccess. Its searches upper-case the
 * text and replace accented capitals with plain letters.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM	{
#region " Table Layer "
public class IdiomasDataBase : GenericDataBaseElement{		
		public long IDIDIOMA {set;get;}		
		public string CODIGO {set;get;}		
		public string NOMBRE {set;get;}		
		public string ACTIVO {set;get;}		
		public IdiomasDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}		
		public bool read(){
			string query;
  			query = "select * from IDIOMAS where " + getWhereCondition();
			return read( query );
		}
		/// <summary>
		/// Looks the row up by CODIGO instead of IDIDIOMA, so only CODIGO has to be set beforehand.
		/// </summary>
		public bool readByCodigo(){
			string query;
  			query = "select * from IDIOMAS where Codigo = '" + Converter.fixString(CODIGO)  + "'";
			return read( query );
		}
		public bool exists(){
			string query;
  			query = "select * from IDIOMAS where " + getWhereCondition();
			return exists( query );
		}
		
		/// <summary>
		/// Reads the current row by column name; the caller must already have advanced the reader,
		/// as the container's load does.
		/// </summary>
		internal override void load (NotNullDataReader reader){
			IDIDIOMA = reader.GetInt64("IDIDIOMA"); 
			CODIGO = reader.GetString("CODIGO"); 
			NOMBRE = reader.GetString("NOMBRE"); 
			ACTIVO = reader.GetString("ACTIVO"); 
		}
		public override void write() {			
			string query;			
			query = "insert into IDIOMAS(IDIDIOMA,CODIGO,NOMBRE,ACTIVO) values (" +
				NumberUtil.toString(IDIDIOMA) + ",'" + 
				Converter.fixString(CODIGO) + "','" + 
				Converter.fixString(NOMBRE) + "','" + 
				Converter.fixString(ACTIVO) + "')";
			write(query);
		}
		/// <summary>
		/// Returns one more than the largest IDIDIOMA, or 1 when the table is empty. For example,
		/// with ids 3 and 7 the locked row is 7 and the result is 8. The maximum is read again only
		/// if the first select, which locks that row with for update, returns a row. Errors are
		/// rethrown as PersistenceException naming the class and method.
		/// </summary>
		public int getNextCod ()
		{
			NotNullDataReader reader = null;
			int nextCod = 1;
			try
			{
			  	string sqlStatement = "select IDIDIOMA from IDIOMAS where IDIDIOMA = (select max(IDIDIOMA) from IDIOMAS) for update";
					
				reader = dataBaseAccess.executeQuery (sqlStatement);						

				if (reader.Read ())
				{
					// The first reader is closed before the variable is reassigned, because the
					// finally block closes only the last one.
					reader.Close();						
					sqlStatement = "select max(IDIDIOMA) as MaxCod from IDIOMAS";
					reader = dataBaseAccess.executeQuery (sqlStatement);

					if (reader.Read())
					{
						nextCod = reader.GetInt32 ("MaxCod") + 1;	
					}						
				}
			}
			catch (Exception e)
			{
			  	throw new PersistenceException ("Error in class " + this.GetType().Name + "<getNextCod> : " + e.Message, e);		
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return nextCod;
		}
		/// <summary>
		/// IDIDIOMA is both set and used in the where clause, so it is written back unchanged and
		/// this method cannot change the key.
		/// </summary>
		public override void update() {			
			string query;			
			query = "update IDIOMAS set IDIDIOMA = " + 
				      NumberUtil.toString(IDIDIOMA) + ", CODIGO = '" + 
				      Converter.fixString(CODIGO) + "', NOMBRE = '" + 
				      Converter.fixString(NOMBRE) + "', ACTIVO = '" + 
				      Converter.fixString(ACTIVO) + "' where " + getWhereCondition();
			update(query);
		}
		public override void delete() {			
			string query;			
			query = "delete from IDIOMAS where " + getWhereCondition();
			delete(query);
		}
		public bool Lock() {			
			string query;			
			// Appending for update nowait makes the database lock the row, or fail at once instead
			// of waiting if another transaction holds it.
			query = "select * from IDIOMAS where " + getWhereCondition() + " for update nowait";
			return read(query);
		}
		public string getWhereCondition() {			
			string query;			
			query = "IDIDIOMA = " + NumberUtil.toString(IDIDIOMA);
			return query;
		}
		public bool readByCodeDesc() {			
			string query;			
			query = "select * from IDIOMAS where IDIDIOMA = " + 
				NumberUtil.toString(IDIDIOMA) + " and NOMBRE = '" + 
				Converter.fixString(NOMBRE) + "'";
			return read(query);
		}
}
#endregion

#region " Container Layer "
public class IdiomasDataBaseContainer : GenericDataBaseContainer{
		public IdiomasDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}		
		public override void read(){
			string query = "select * from IDIOMAS";
			read (query);
		}
		/// <summary>
		/// Always restricts to ACTIVO = 'S'. A non-empty searchText adds a parenthesised OR of
		/// three contains matches. A rows value above 0 is handed to DBFormatter.selectTopRows to
		/// cap the result; 0 or less means no cap.
		/// </summary>
		public void readByDesc(string searchText, int rows){
			string query = "select * from IDIOMAS";
			
			query += " where ACTIVO='S' ";
			if(searchText.Length > 0){
				// The translate call maps each accented capital to the letter at the same position
				// in the second list. For example, NOMBRE 'Español' becomes 'ESPANOL' and matches
				// searchText 'espanol'.
				query = query + " and (translate(upper(CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}

			if (rows > 0)
			{
				query = DBFormatter.selectTopRows(query, rows);			
			}

			read (query);
		}		
		
		/// <summary>
		/// Uses the same three-column match as readByDesc but without the ACTIVO = 'S' restriction.
		/// An empty searchText counts the whole table. The alias cantidad must equal the name
		/// passed to readInt.
		/// </summary>
		public int countByFilter(string searchText)
		{
			const String CANTIDAD = "cantidad";

			string query = "select count(*) as cantidad from IDIOMAS";

			if(searchText.Length > 0){
				query = query + " where translate(upper(CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			return (readInt(query, CANTIDAD));			
		}

		/// <summary>
		/// Applies the same filter as countByFilter, so the totals agree for the same text; begin
		/// and end go straight to readPagination.
		/// </summary>
		public void readByFilterAndPagination(string searchText, int begin, int end)
		{
			string query = "select * from IDIOMAS";

			if(searchText.Length > 0){
				query = query + " where translate(upper(CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			readPagination(query, begin, end);
		}

		/// <summary>
		/// Calls Read until the rows run out, adding one new element per row in reader order.
		/// </summary>
		internal override void load (NotNullDataReader reader){
			while(reader.Read()) {	
				IdiomasDataBase idiomasDataBase = new IdiomasDataBase(dataBaseAccess);
				idiomasDataBase.load(reader); 
				Add(idiomasDataBase);
			}
		}
		public override void truncate() {			
			string query =	 "truncate table IDIOMAS";	
			truncate(query);	
		}
		
		/// <summary>
		/// The activo flag selects ACTIVO 'S' or 'N', so rows with any other value are never
		/// counted. The search is parenthesised so its OR stays bound to the ACTIVO condition.
		/// </summary>
		public int countIdiomabyFiltroAndEstado(String searchText, bool activo)
		{
			const String total = "total";
			string query = "select count(*) as total from IDIOMAS ";

			if (activo)
			{
				query += "WHERE ACTIVO = 'S' ";
			}
			else
			{
				query += "WHERE ACTIVO = 'N' ";
			}

			if(searchText.Length > 0){
				query = query + " AND (translate(upper(CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}

			return (readInt(query, total));			
		}

		public void readIdiomabyFiltroAndEstadoPagination(string searchText, bool activo, int begin, int end)
		{
			string query = " select * from IDIOMAS ";

			if (activo)
			{
				query += "WHERE ACTIVO = 'S' ";
			}
			else
			{
				query += "WHERE ACTIVO = 'N' ";
			}

			if(searchText.Length > 0){
				query = query + " AND (translate(upper(CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"  + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}
			
			// Ordering by NOMBRE keeps the pages taken between begin and end in name order; when
			// end is -1, begin is ignored.
			query += " ORDER BY NOMBRE ";

			//Cuando le miento -1 viene del cargador en el que queremos el rango completo
			if (end == -1)
				read(query);
			else
				readPagination(query, begin, end);
		}
}
    #endregion

}

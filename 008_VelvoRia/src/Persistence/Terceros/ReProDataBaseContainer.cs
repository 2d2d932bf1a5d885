/*
 * Builds SQL over the REPRO table and fills the container with the resulting rows. Most methods
 * assemble a select string from their filters, then hand it to the inherited read or
 * readPagination. readAll, getProveedorSec and readByFilterCustomData run their query through
 * dataBaseAccess themselves and close the reader in finally. Every filter value passes through
 * Converter.fixString before it is quoted. Text matching wraps both sides in translate(upper(...))
 * so it ignores case and accents. countByFiltro and readByFiltroAndPagination build the same WHERE
 * clause.
 */
using System;
using System.Collections;

using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
	/// <summary>
	/// ReProDataBaseContainer : Clase para estructurar la tabla ReProDataBase
	/// Codigo generado por ManagerGenerator
	/// </summary>
	public class ReProDataBaseContainer : GenericDataBaseContainer
	{
		/// <summary>
		/// Constructor que recibe un DataBaseAccess como parametro
		/// </summary>
		/// <param name="dataBaseAccess">DataBaseAccess</param>
		public ReProDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Lee toda la tabla REPRO y la almacena
		/// </summary>
		public override void read()
		{
			string sql = "select * from REPRO";
			read(sql);
		}

		/// <summary>
		/// filter must not be null, since its Length is read. An empty filter reads every row,
		/// ordered by prrcod and cut to rows when rows is above zero.
		/// </summary>
		public void readByDesc(string filter,int rows)
		{
			string sql = "select * from REPRO";
			if(filter.Length>0){
				int id;
				// A numeric filter also matches the code exactly. For example, "42" gives "where
				// PRRCOD = 42 or ..." followed by the text matches, while "ana" starts directly
				// with "where".
				if(Int32.TryParse(filter.Trim(),out id)){
					sql += " where PRRCOD = " + NumberUtil.toString(id) + " or "; 
				}else{
					sql += " where ";
				}
				// The accented vowels and Ñ are mapped to plain letters on both the column and the
				// pattern. This way "Núñez" and "nunez" match each other.
				sql += " translate(upper(PRRDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(PRRNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(PRRAPE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(PRRAPE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(PRREMPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			// The order by is appended before selectTopRows so that the row limit applies to the
			// sorted result.
			sql += " order by prrcod ";

			if(rows>0){
				sql = DBFormatter.selectTopRows(sql,rows); 
			}

			read(sql);
		}
		
		public void readByFilter(string codigo, string descripcion){
			string sql = "select * from repro ";
			if(!String.IsNullOrEmpty(codigo) || !String.IsNullOrEmpty(descripcion)){
				// "1=0" matches nothing by itself, so every following clause can start with "or".
				// Given both arguments, a row matching either one is returned. Given neither, the
				// whole table is read.
				sql += " where 1=0";
				if(!String.IsNullOrEmpty(codigo)){
					sql += " or translate(upper(PRRCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(codigo) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				}
				if(!String.IsNullOrEmpty(descripcion)){
					sql += " or translate(upper(PRRNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
					sql += " or translate(upper(PRRAPE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
					sql += " or translate(upper(PRRAPE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
					sql += " or translate(upper(PRREMPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				}
			}
			read(sql);

		}

		/// <summary>
		/// Returns the highest PRRCOD plus one, for use as the next code.
		/// </summary>
		public int getProveedorSec(){
			NotNullDataReader reader = null;
			int next = 1;
			try{
				string sql = "Select Max(PRRCOD) + 1 From repro ";
				reader = dataBaseAccess.executeQuery(sql);
				// The aggregate yields a single row, so the loop assigns next at most once. next
				// keeps its initial 1 only if no row comes back.
				while(reader.Read()){
					next = reader.GetInt32(0);
				}
			}catch(System.Data.SqlClient.SqlException e){
				// Every failure is wrapped in PersistenceException with the method name, keeping
				// the inner exception.
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProveedorSec> : " + e.Message, e);
			}catch(System.Data.DataException e){
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProveedorSec> : " + e.Message, e);
			}catch(Exception e){
				throw new PersistenceException("Error en clase" + this.GetType().Name + "<getProveedorSec> : " + e.Message, e);
			}finally{
				if(reader!=null){
					reader.Close();
				}
			}
			return next;
		}

		/// <summary>
		/// Lee toda la tabla REPRO y la almacena
		/// </summary>
		public void readAll()
		{
			NotNullDataReader reader=null;
			// The left outer joins keep REPRO rows whose postal code, province or country has no
			// match. Only listed columns are selected rather than select *.
			string sql="select REPRO.prrcod, REPRO.prrdni, REPRO.prrnom, REPRO.prrape1, REPRO.prrape2, REPRO.prrempr, REPRO.prrcp,  cpostale.cpospob, provinci.regiden, pais.paisnom from REPRO left outer join cpostale on REPRO.prrcp = cpostale.cposcod left outer join provinci on cpostale.regicod = provinci.regicod left outer join pais on provinci.paiscod = pais.paiscod order by REPRO.prrcod";
			try{
				reader=dataBaseAccess.executeQuery(sql);
				while(reader.Read()){
					ReProDataBase reProDataBase=new ReProDataBase(dataBaseAccess);
					// Rows are filled through loadExternos rather than load, matching the joined
					// column list above.
					reProDataBase.loadExternos(reader);
					Add(reProDataBase);
				}
			}catch(Exception exception){
				throw new PersistenceException("Error in class "+this.GetType().Name+"<read> : "+exception.Message,exception);
			}finally{
				if(reader!=null)
					reader.Close();
			}

		}

		/// <summary>
		/// Carga en memoria los elementos a partir de un DataReader
		/// </summary>
		/// <param name="reader">NotNullDataReader</param>
		internal override void load(NotNullDataReader reader)
		{
			// Each remaining row becomes a new ReProDataBase sharing this container's
			// dataBaseAccess and is added in reader order.
			while(reader.Read()){
				ReProDataBase reProDataBase=new ReProDataBase(dataBaseAccess);
				reProDataBase.load(reader);
				Add(reProDataBase);
			}
		}
	
		/// <summary>
		/// Elimina la tabla
		/// </summary>
		public override void truncate()
		{
			string sql = "truncate table REPRO";
			truncate(sql);
		}

		public void readPagination(string searchText, int begin, int end,string estado)
		{
            string sql = " select *  from REPRO where ";
			// Only the exact string "Activos" selects ACTIVO = 'S'. Any other value, including
			// null, selects 'N'.
			if(estado=="Activos"){
				sql+="ACTIVO = 'S' ";
			}else{
				sql+="ACTIVO = 'N' ";
			}
			
            if (searchText.Length > 0)
            {
				sql+=" and ";
                // The opening parenthesis here closes on the last match line. This keeps the
                // ACTIVO condition applied to every OR branch instead of only the first.
                sql += "    (translate(upper(PRRDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText ) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "	or translate(upper(PRRCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText ) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(PRRNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText ) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(PRRNOMCOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(PRRAPE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(PRRAPE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(PRREMPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            // A fixed sort order is needed so that begin and end select consistent pages across
            // calls.
            sql += " ORDER BY PRRAPE1, PRRNOM, PRREMPR ";
			
			readPagination(sql, begin, end);
		}

		/// <summary>
		/// Lee toda la tabla REPRO por filtro y la almacena
		/// </summary>
		public string[][] readByFilterCustomData(string searchText ,int rows)
		{
			NotNullDataReader reader=null;
			string[][] elements = null;
			ArrayList array = new ArrayList();
			
			try{

				//query personalizado
				string sql = "select distinct REPRO.prrnom, REPRO.prrape1, REPRO.prrape2, REPRO.prrdir, REPRO.prrtel, REPRO.prrmail, CLICONTA.clrcnom, CLICONTA.clrcmail, CPOSTALE.cpospob, CPOSTALE.cposacod,  PROVINCI.regiden, PAIS.paisnom  from CLICONTA  RIGHT JOIN (REPRO  LEFT JOIN (CPOSTALE LEFT JOIN  (PROVINCI INNER JOIN PAIS ON PROVINCI.paiscod = PAIS.paiscod) ON CPOSTALE.regicod = PROVINCI.regicod) ON REPRO.prrcp = CPOSTALE.cposcod) ON CLICONTA.cltcod = REPRO.prrcon where REPRO.prrcod = '" + Converter.fixString(searchText ) + "'";

				// The query compares prrcod with the whole text as a quoted literal, with no
				// wildcards.
				if(rows>0){
					sql = DBFormatter.selectTopRows(sql,rows); 
				}

				// The subqueries join CLICONTA, CPOSTALE, PROVINCI and PAIS around REPRO.
				reader=dataBaseAccess.executeQuery(sql,false);
				
				while(reader.Read()){
					// Each row becomes an array of its column values as strings, in select order.
					string[] element = new string[reader.ColumnCount()];
					for(int i = 0; i < element.Length; i++){
						element[i]=reader.GetValue(i).ToString();
					}
					array.Add(element);
				}

				// With no matching row this yields an empty array, not null.
				elements =  (string[][]) array.ToArray(typeof(string[]));

				return elements;

			}catch(Exception exception){
				throw new PersistenceException("Error in class "+this.GetType().Name+"<readByFilterCustomData> : "+exception.Message,exception);
			}finally{
				if(reader!=null)
					reader.Close();
			}
		}

		/// <summary>
		/// All four text filters must be non-null. An empty one is skipped; otherwise it is matched
		/// with a surrounding wildcard.
		/// </summary>
		public int countByFiltro(string codPais, string codProvincia, string poblacion, string sCodPostal,string estado){
			// The joins are written in the WHERE clause, so REPRO rows lacking a matching postal
			// code, province or country are never counted.
			string sql = "select count(*) CANTIDAD from repro, cpostale, provinci, pais where repro.prrcp = cpostale.cposcod and cpostale.regicod = provinci.regicod and provinci.paiscod = pais.paiscod ";
			
			if(estado=="Activos"){
				sql+=" and repro.ACTIVO = 'S' ";
			}else{
				sql+=" and repro.ACTIVO = 'N' ";
			}
			
			// codPais matches either the country name or its code. For example, "ES" adds "paisnom
			// like '%ES%' or paiscod like '%ES%'".
			if(codPais.Length > 0){
				sql += " and ( pais.paisnom like '%" + Converter.fixString(codPais) + "%' or pais.paiscod like '%" + Converter.fixString(codPais) + "%') ";
			}
			
			if(sCodPostal.Length > 0){
				sql += " and cpostale.cposacod like '%" + Converter.fixString(sCodPostal) + "%' ";
			}

			if(codProvincia.Length > 0){
				sql += " and ( provinci.regiden like '%" + Converter.fixString(codProvincia) + "%' or provinci.regiacod like '%" + Converter.fixString(codProvincia) + "%') ";
			}

			if(poblacion.Length > 0){
				sql += " and cpostale.cpospob like '%" + Converter.fixString(poblacion) + "%' ";
			}
			
			
			return readInt( sql, "CANTIDAD");
		}
		
		/// <summary>
		/// Its WHERE clause mirrors countByFiltro, so the count there gives the total across these
		/// pages. A change to one filter needs the same change in the other.
		/// </summary>
		public void readByFiltroAndPagination(string codPais, string codProvincia, string poblacion, string sCodPostal,string estado, int begin, int end){
			string sql = "select * from repro, cpostale, provinci, pais where repro.prrcp = cpostale.cposcod and cpostale.regicod = provinci.regicod and provinci.paiscod = pais.paiscod ";
			
			if(estado=="Activos"){
				sql+=" and repro.ACTIVO = 'S' ";
			}else{
				sql+=" and repro.ACTIVO = 'N' ";
			}
			
			if(codPais.Length > 0){
				sql += " and ( pais.paisnom like '%" + Converter.fixString(codPais) + "%' or pais.paiscod like '%" + Converter.fixString(codPais) + "%') ";
			}
			
			if(sCodPostal.Length > 0){
				sql += " and cpostale.cposacod like '%" + Converter.fixString(sCodPostal) + "%' ";
			}

			if(codProvincia.Length > 0){
				sql += " and ( provinci.regiden like '%" + Converter.fixString(codProvincia) + "%' or provinci.regiacod like '%" + Converter.fixString(codProvincia) + "%') ";
			}

			if(poblacion.Length > 0){
				sql += " and cpostale.cpospob like '%" + Converter.fixString(poblacion) + "%' ";
			}
			
			// The sort differs from readPagination's, putting PRRNOM before PRRAPE1.
			sql += "    ORDER BY repro.PRRNOM,repro.PRRAPE1,repro.PRREMPR";
			
			readPagination(sql, begin, end);
		}
	}
}

/*
 * Builds SQL text for the net07facturasarchivos table and passes it to the inherited read,
 * truncate and delete helpers of GenericDataBaseContainer. The load override turns each returned
 * row into a Net07FacturasArchivosDataBase that shares this container's dataBaseAccess, and adds
 * it to the container. Every string argument goes through Converter.fixString before it is placed
 * inside quotes. The provider code is written as a number and the date through DateUtil. Text
 * searches uppercase both sides and map ÁÉÍÓÚÜÑ to AEIOUUN, so they ignore case and accents.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Facturas
{
	public class Net07FacturasArchivosDataBaseContainer : GenericDataBaseContainer {
		
		public Net07FacturasArchivosDataBaseContainer (DataBaseAccess dataBaseAccess) 
			: base(dataBaseAccess) {}
		
		public override void read () {
			string sql = "select * from net07facturasarchivos";	
			read(sql);
		}

        /// <summary>
        /// Returns rows begin to end, inclusive and counted from 1, of the rows that contain
        /// searchText anywhere in any listed column, ordered by the first column. For example,
        /// begin 11 and end 20 yields the ten rows ranked 11 to 20.
        /// </summary>
        public void readPagination(string searchText, int begin, int end) {
            string sql = " select FACTURAARCHIVOCODIGO, EMIBCOD, FCGALBFAC, PRRCOD, FCGFEC, TIPOFICHERO, NOMBREFICHERO, DESCRIPCION, FICHERO, IDTIPOARCHIVO, FECHAVENCIMIENTO, PORDEFECTO ";
            sql += " from ";
            sql += " ( ";
            sql += "       select rownum rnum, a.* ";
            sql += "       from ( ";
            sql += "       select FACTURAARCHIVOCODIGO, EMIBCOD, FCGALBFAC, PRRCOD, FCGFEC, TIPOFICHERO, NOMBREFICHERO, DESCRIPCION, FICHERO, IDTIPOARCHIVO, FECHAVENCIMIENTO, PORDEFECTO  from Net07FacturasArchivos ";
            sql += "       where "+
			 "       (translate(upper(FACTURAARCHIVOCODIGO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(EMIBCOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(FCGALBFAC), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(PRRCOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(FCGFEC), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(TIPOFICHERO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(NOMBREFICHERO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(DESCRIPCION), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(IDTIPOARCHIVO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(FECHAVENCIMIENTO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or "+
			 "       (translate(upper(PORDEFECTO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))))))))))))"+
			 "       order by 1 ";
            sql += "       ) a ";
            // The middle query keeps rownum as the alias rnum and caps it at end. The outer query
            // can then filter on rnum >= begin, which a direct rownum comparison cannot do.
            sql += " where rownum <= " + end;
            sql += " ) ";
            sql += " where rnum >= " + begin;
            read(sql);
        }

        /// <summary>
        /// An empty searchText reads the whole table. A rows value above zero wraps the query in
        /// DBFormatter.selectTopRows, and zero or a negative value reads with no limit. Only six
        /// columns are searched here, against eleven in readPagination.
        /// </summary>
        public void readByDesc(string searchText, int rows) {
            string sql = "select * from net07facturasarchivos";
			if(searchText.Length > 0) {
				sql += " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(FCGALBFAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TIPOFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NOMBREFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if(rows > 0) {
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
	}

		/// <summary>
		/// Matches the exact five-part invoice key: company, invoice type, provider, invoice number
		/// and date. It can return several attachment rows for one invoice.
		/// </summary>
		public void readByFactura(String empresa, String tipoFactura, long proveedor, String numFactura, DateTime fecha) {
			string sql ="SELECT * FROM net07facturasarchivos "+
				"WHERE EmiBCod = '"+Converter.fixString(empresa)+"' "     +
				"AND FCGAlbFac = '"+Converter.fixString(tipoFactura)+"' " +
				"AND PrrCod = "+NumberUtil.toString(proveedor)+" "+
				"AND FCGNro = '"+Converter.fixString(numFactura)+"' " +
				"AND FCGFec = "+DateUtil.getCompleteDateRepresentation(fecha);
			read(sql);
		}

		/// <summary>
		/// Uses the same five-part key as readByFactura, plus an exact TIPOFICHERO match. Its
		/// explicit column list leaves out FICHERO and includes FCGNRO and SIZE_KB.
		/// </summary>
		public void readByFactuaAndTipo(String empresa, String tipoFactura, long proveedor, String numFactura, DateTime fecha, String tipo) {
			string sql ="SELECT FACTURAARCHIVOCODIGO,EMIBCOD,FCGALBFAC,PRRCOD,FCGNRO,FCGFEC,TIPOFICHERO,NOMBREFICHERO,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO,SIZE_KB FROM NET07FACTURASARCHIVOS "+
				"WHERE TIPOFICHERO = '"+Converter.fixString(tipo)+"' "+
				"AND EmiBCod = '"+Converter.fixString(empresa)+"' "     +
				"AND FCGAlbFac = '"+Converter.fixString(tipoFactura)+"' " +
				"AND PrrCod = "+NumberUtil.toString(proveedor)+" "+
				"AND FCGNro = '"+Converter.fixString(numFactura)+"' " +
				"AND FCGFec = "+DateUtil.getCompleteDateRepresentation(fecha);
			read(sql);
		}
		
		/// <summary>
		/// Reads until the reader is exhausted. Each row gets a new object that loads itself from
		/// the reader's current row, and rows are appended in reader order.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			
			while (reader.Read()) {
				Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = new Net07FacturasArchivosDataBase(dataBaseAccess);
				net07FacturasArchivosDataBase.load(reader);
				Add(net07FacturasArchivosDataBase);	
			}
		}
		/// <summary>
		/// Empties the whole table with no condition.
		/// </summary>
		public override void truncate () {
			string sql = "truncate table net07facturasarchivos";
			truncate(sql);
		}

        /// <summary>
        /// Uses the same five-part key as readByFactura, so passing the same values deletes every
        /// row that read returns.
        /// </summary>
        public void deleteByFactura(String empresa, String tipoFactura, long proveedor, String numFactura, DateTime fecha) {
            string sql = "delete from net07facturasarchivos "+
				"where EmiBCod = '"+Converter.fixString(empresa)+"' " +
				"and FCGAlbFac = '"+Converter.fixString(tipoFactura)+"' " +
				"and PrrCod = "+NumberUtil.toString(proveedor)+" "+
				"and FCGNro = '"+Converter.fixString(numFactura)+"' " +
				"and FCGFec = "+DateUtil.getCompleteDateRepresentation(fecha);
			delete(sql);
		}
	}
}

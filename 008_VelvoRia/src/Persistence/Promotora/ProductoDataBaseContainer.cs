/*
 * Loads rows of the producto table into a collection of ProductoDataBase elements that share the
 * container's DataBaseAccess. read and readByDesc only build a select statement and pass it to the
 * inherited read(sql), while the load override turns every row of a reader into a fully loaded
 * element. readProductoPromAlquilados runs its own joined query and sets just five fields on each
 * element, so those elements are partial. truncate empties the whole table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora 
{
    public class ProductoDataBaseContainer : GenericDataBaseContainer
    {


        public ProductoDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
            
        }

        public override void read() 
        {
            String sql =  "select * from producto";
            read(sql);
        }


        /// <summary>
        /// Prefix search: a row matches when any listed column starts with the text (like 'text%'),
        /// with no case or accent folding. An empty searchText leaves out the where clause and
        /// loads every row, and a null one throws on .Length. A rows value above zero caps the
        /// result, while zero or less leaves it uncapped.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from producto";
            if(searchText.Length > 0){
				// Each column gets its own like term joined by or, so a match in any one column is
				// enough; the text passes through Converter.fixString before it goes inside the
				// quotes.
				sql = sql + " where PRODCOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODTIP like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODCARATI like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODCARDUP like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODCARJAR like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODCARNOR like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODCARTCH like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODCTT like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODENT like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODESC like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODALQ like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODCODPPV like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODCODPSE like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODPMC like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODPAMO like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODTAMO like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODIVA like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODBANCOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODAGECOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODNPRES like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODPORTAL like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODPLANTA like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODPISO like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODNREG like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODDIR like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODT like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODINMC like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or INMSN like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or PRODPREDIO like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or ZONCOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or VENTAALQUILER like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CAPTADOR like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EXCLUSIVA like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or ESTADO like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CARGASPROPIEDAD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or OBSERVACIONESTASADOR like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                // The cap is applied only after the where clause is complete, so it limits the
                // filtered result.
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            
            read(sql);
        }

            /// <summary>
            /// Lists the reserved products of one promotion with the holder's name: PRODRES must be
            /// non-zero and non-null, the reservation state must not be 'A' or 'C', and only
            /// titulares of type 'P' count. RESERVAS is joined on the row whose REREN equals
            /// RES_CABE.RERULT, and a product with several such titulares yields one element per
            /// titular.
            /// </summary>
            public void readProductoPromAlquilados(String sPromocion)
        {
            // NOMBRE runs the trimmed company name and first name together with no space, then
            // adds each trimmed surname after a single space.
            String sql = "SELECT PRODUCTO.PRODCOD as PRODUCTO, " +
"PRODUCTO.PRODRES as RESERVA," +
"TRIM(CLIENTES.CLREMPR) || TRIM(CLIENTES.CLRNOM) || ' ' || TRIM(CLIENTES.CLRAPE1) || ' ' || TRIM(CLIENTES.CLRAPE2) as NOMBRE," +
"PRODUCTO.PRODMUTI as M2, PRODUCTO.PRODTIP as TIPO " +
"FROM PRODUCTO " +
"INNER JOIN PROMOCIO " +
"ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) " +
"INNER JOIN RES_CABE " +
"ON (RES_CABE.EMIBCOD = PROMOCIO.PROMEMIBC AND  " + 
"RES_CABE.RENRO = PRODUCTO.PRODRES) " +
"INNER JOIN RESERVAS " +
"ON (RESERVAS.EMIBCOD = RES_CABE.EMIBCOD AND " +
"RESERVAS.RENRO = RES_CABE.RENRO AND " +
"RESERVAS.REREN = RES_CABE.RERULT) " +
"INNER JOIN TITULARE " +
"ON (RESERVAS.EMIBCOD = TITULARE.EMIBCOD AND " +
"RESERVAS.RENRO = TITULARE.RENRO AND " +
"RESERVAS.REREN = TITULARE.REREN) " +
"INNER JOIN CLIENTES " +
"ON (TITULARE.RETCOD = CLIENTES.CLRDNI) " +
"WHERE PRODUCTO.PRODPMC = '" + Converter.fixString(sPromocion) + "' AND " + 
"(PRODUCTO.PRODRES <> 0 AND PRODUCTO.PRODRES IS NOT NULL) AND " + 
"RESERVAS.REEST NOT IN ('A','C') AND TITULARE.RETTIP = 'P'";
            // The reader is declared outside the try so finally can reach it; if executeQuery
            // throws it stays null and no Close is attempted.
            NotNullDataReader reader = null;
                try
        {
            reader = dataBaseAccess.executeQuery(sql);

            while (reader.Read())
            {
                ProductoDataBase elem = new ProductoDataBase(dataBaseAccess);
                // Values are read by the select aliases, so an alias and its getter name must
                // change together.
                elem.setPRODCOD ( reader.GetString("PRODUCTO") );
                elem.setPRODRES ( reader.GetInt64("RESERVA") );    
				elem.setNOMBRE ( reader.GetString("NOMBRE") );    
				elem.setPRODMUTI ( reader.GetDecimal("M2") );    
				elem.setPRODTIP ( reader.GetString("TIPO") );    
                Add(elem);
            }
            
        }
        catch (System.Exception e) 
        {
            // Any failure, a getter's included, is rethrown as PersistenceException carrying the
            // class name and the original as inner exception.
            throw new PersistenceException("Error in class " + GetType().Name + "<read> : " + e.Message, e);
        }
        finally
        {
            if (reader != null)
            {
                reader.Close();
            }
        }
       
    }

	
       
   /// <summary>
   /// Each reader row becomes a new element that loads itself from the current row; the loop reads
   /// to the end but leaves closing the reader to the caller.
   /// </summary>
   internal override void load(NotNullDataReader reader)
    {
        while (reader.Read())
        {
            ProductoDataBase elem = new ProductoDataBase(dataBaseAccess);
            elem.load(reader);
            Add(elem);
        }
    }
    
    
      public override void truncate() 
      {
        String sql =  "truncate table producto";
        truncate(sql);
      }
    
    }
}

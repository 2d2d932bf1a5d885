/*
 * Reads and writes rows of net14productos, a table keyed by the text column CodProducto with one
 * Descripcion column. Net14ProductoDataBase carries one row, and its read, exists, update and
 * delete all match it through getWhereCondition on the current code.
 * Net14ProductoDataBaseContainer runs listing and search selects and turns every row of the reader
 * into a new element.
 */
using System;
using System.Data;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util ;

namespace VelvoRia.Persistence.CRM {
    public class Net14ProductoDataBase : GenericDataBaseElement {
        private string sCodProducto ;
        private string sDescripcion ;

        /// <summary>
        /// Both fields start as empty strings, so a fresh record's statements quote an empty code
        /// rather than a null, and its key condition reads CodProducto = ''.
        /// </summary>
        public Net14ProductoDataBase( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess ) {
            this.sCodProducto = String.Empty ;
            this.sDescripcion = String.Empty ;
        }

        public Boolean read() {
            string sQuery = "select * from net14productos where " + getWhereCondition();
            return read( sQuery );
        }

        public Boolean exists() {
            string sQuery = "select * from net14productos where " + getWhereCondition();
            return exists( sQuery );
        }

        internal override void load( NotNullDataReader reader ) {
            // Reads the current row only; the container's loop is what advances the reader.
            this.sCodProducto = reader.GetString( "CodProducto" ) ;
            this.sDescripcion = reader.GetString( "Descripcion" ) ;
        }

        public override void write() {

            // Both values are single-quoted text after Converter.fixString, in the same order as
            // the column list.
            string sQuery = "insert into net14productos(" +
                "CodProducto, Descripcion) values ('" + Converter.fixString(this.sCodProducto) + "','" + Converter.fixString(this.sDescripcion) + "')" ;
            write( sQuery );
        }


        public override void update() {
            // The where clause is built from the same sCodProducto as the set list, so this
            // statement cannot change a product's code.
            string sQuery = "update net14productos set CodProducto = '" + Converter.fixString(this.sCodProducto) + "', Descripcion = '" + Converter.fixString(this.sDescripcion) + "' where " + getWhereCondition();
            update( sQuery );
        }

        public override void delete() {
            string sQuery = "delete from net14productos where " + getWhereCondition();
            delete( sQuery );
        }

        /// <summary>
        /// The key text passes through Converter.fixString and is quoted; for a code A10 left
        /// unchanged by fixString the result is CodProducto = 'A10'.
        /// </summary>
        public string getWhereCondition() {
            string whereCondition = "CodProducto = '" + Converter.fixString(this.sCodProducto) + "'";
            return whereCondition;
        }

        public void setsCodProducto( string sCodProducto ) {
            this.sCodProducto = sCodProducto;
        }
        public void setsDescripcion( string sDescripcion ) {
            this.sDescripcion = sDescripcion;
        }
        public string getsCodProducto() {
            return this.sCodProducto;
        }
        public string getsDescripcion() {
            return this.sDescripcion;
        }
    }

    public class Net14ProductoDataBaseContainer : GenericDataBaseContainer {
        public Net14ProductoDataBaseContainer( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess ) {
        }

        public override void read() {
            string sQuery = "select * from net14productos";
            read( sQuery );   
        }

        /// <summary>
        /// sSearch must not be null, and empty text lists every row. Otherwise rows whose
        /// CodProducto or Descripcion start with the text are kept, ordered by CodProducto. A
        /// positive rows caps the result through DBFormatter.selectTopRows.
        /// </summary>
        public void readByDesc( string sSearch, int rows ){
            string sQuery = "select * from net14productos";

            if ( sSearch.Length > 0 ) {
                sQuery = sQuery +" where CodProducto like '" + Converter.fixString(sSearch) + "%'";
                sQuery = sQuery +" or Descripcion like '" + Converter.fixString(sSearch) + "%'";
            }

            sQuery = sQuery + " order by CodProducto";

            if ( rows > 0 ) {
                sQuery = DBFormatter.selectTopRows(sQuery, rows) ;
            }

            read( sQuery );
        }

        /// <summary>
        /// Creates one element per row until Read returns false, each sharing this container's
        /// dataBaseAccess.
        /// </summary>
        internal override void load( NotNullDataReader reader )	{
            
            while ( reader.Read() ) {
                Net14ProductoDataBase net14ProductoDataBase = new Net14ProductoDataBase( dataBaseAccess );
                net14ProductoDataBase.load(reader);
                Add( net14ProductoDataBase );
            }
        }

        /// <summary>
        /// Empties the whole net14productos table.
        /// </summary>
        public override void truncate() {
            string sQuery = "truncate table net14productos";
            truncate( sQuery );
        }
    }

}

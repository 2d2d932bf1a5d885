/*
 * Maps rows of the net14campanya table to an in-memory record and back, and loads lists of such
 * records. Net14CampanyaDataBase holds one row's five columns. Its read, exists, update and delete
 * all locate the row through getWhereCondition, which uses only CodCampanya, so that field must be
 * set before any of them is called. Net14CampanyaDataBaseContainer builds select statements for
 * the whole table or for a text search. Its load turns each row of a reader into a new
 * Net14CampanyaDataBase, added through the inherited Add.
 */
using System;
using System.Data.SqlTypes ;
using System.Data.OleDb;
using System.Data;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util ;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM {
    public class Net14CampanyaDataBase : GenericDataBaseElement {
        
        
        /// <summary>
        /// Key column: every statement that targets one row matches on this value alone, and while
        /// unset it stays 0, so the condition then matches a code of 0.
        /// </summary>
        private Decimal CodCampanya ;
        /// <summary>
        /// Descripcion and Estado are not set by the constructor, so they stay null until a setter
        /// or load assigns them.
        /// </summary>
        private string Descripcion ;
        /// <summary>
        /// Unset dates stay at DateTime.MinValue and are still written out by write and update.
        /// </summary>
        private DateTime FechaInicio ;
        private DateTime FechaFin ;
        private string Estado ;
        public Net14CampanyaDataBase( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess ) { 
        }

        /// <summary>
        /// Selects by the current CodCampanya and returns the inherited read's Boolean result, so
        /// the key must be set first.
        /// </summary>
        public Boolean read() {
            string sQuery = "select * from net14campanya where " + getWhereCondition();
            return read( sQuery );
        }

        /// <summary>
        /// Runs the same key select as read but passes it to the inherited exists instead.
        /// </summary>
        public Boolean exists() {
            string sQuery = "select * from net14campanya where " + getWhereCondition();
            return exists( sQuery );
        }

        /// <summary>
        /// Copies the five columns of the reader's current row by name and does not advance the
        /// reader, which is why the container's loop calls Read before each call.
        /// </summary>
        internal override void load( NotNullDataReader reader ) {
            CodCampanya = reader.GetDecimal( "CodCampanya" ) ;
            Descripcion = reader.GetString( "Descripcion" ) ;
            FechaInicio = reader.GetDateTime( "FechaInicio" ) ;
            FechaFin = reader.GetDateTime( "FechaFin" ) ;
            Estado = reader.GetString( "Estado" ) ;
        }

        public override void write() {
            // The code goes in bare while text and dates sit between single quotes, after
            // Converter.fixString and DateUtil.getDateRepresentation respectively; the value order
            // must match the column list.
            string sQuery = "insert into net14campanya(CodCampanya,Descripcion,FechaInicio,FechaFin,Estado) values (" + NumberUtil.toString(CodCampanya) + ",'" + Converter.fixString(Descripcion) + "','" + DateUtil.getDateRepresentation(FechaInicio)+ "','" + DateUtil.getDateRepresentation(FechaFin)+ "','" + Converter.fixString(Estado) + "')" ;
            write( sQuery );
        }

        public override void update() {
            // CodCampanya appears in both the set list and the where clause, built from the same
            // field, so the two always carry the same value and this statement cannot move a row
            // to another code.
            string sQuery = "update net14campanya set CodCampanya = " + NumberUtil.toString(CodCampanya)  + ", Descripcion = '" + Converter.fixString(Descripcion)  + "', FechaInicio = '" + DateUtil.getDateRepresentation(FechaInicio)  + "', FechaFin = '" + DateUtil.getDateRepresentation(FechaFin)  + "', Estado = '" + Converter.fixString(Estado)  + "' where " + getWhereCondition();
            update( sQuery );
        }

        public override void delete() {
            string sQuery = "delete from net14campanya where " + getWhereCondition();
            delete( sQuery );
        }

        /// <summary>
        /// Shared by read, exists, update and delete; if NumberUtil.toString renders 7 as 7, a key
        /// of 7 gives CodCampanya = 7.
        /// </summary>
        public string getWhereCondition() {
            string WhereCondition = "CodCampanya = " + NumberUtil.toString(CodCampanya) ;

            return WhereCondition;
        }

        
        
        /// <summary>
        /// Changes which row read, exists, update and delete act on.
        /// </summary>
        public void setCodCampanya( Decimal CodCampanya ) {
            this.CodCampanya = CodCampanya;
        }
        public void setDescripcion( string Descripcion ) {
            this.Descripcion = Descripcion;
        }
        public void setFechaInicio( DateTime FechaInicio ) {
            this.FechaInicio = FechaInicio;
        }
        public void setFechaFin( DateTime FechaFin ) {
            this.FechaFin = FechaFin;
        }
        public void setEstado( string Estado ) {
            this.Estado = Estado;
        }
        public Decimal getCodCampanya() {
            return CodCampanya;
        }
        public string getDescripcion() {
            return Descripcion;
        }
        public DateTime getFechaInicio() {
            return FechaInicio;
        }
        public DateTime getFechaFin() {
            return FechaFin;
        }
        public string getEstado() {
            return Estado;
        }

    }

    public class Net14CampanyaDataBaseContainer : GenericDataBaseContainer {
        
        public Net14CampanyaDataBaseContainer( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess ) {
        }

        /// <summary>
        /// Selects every row with no filter or ordering.
        /// </summary>
        public override void read() {
            string sQuery = "select * from net14campanya";
            read( sQuery );
            
        }

        /// <summary>
        /// searchText must not be null, since its Length is read, and empty text skips the filter.
        /// Otherwise rows whose Descripcion or Estado start with the text are kept. For Ver, if
        /// left unchanged by fixString, and rows 0, the query is select * from net14campanya where
        /// Descripcion like 'Ver%' or Estado like 'Ver%' order by CodCampanya.
        /// </summary>
        public void readByDesc( string searchText, int rows ) {
            string sQuery = "select * from net14campanya";

            if ( searchText.Length > 0 ) {
                sQuery = sQuery +" where Descripcion like '" + Converter.fixString(searchText) + "%'";
                sQuery = sQuery +" or Estado like '" + Converter.fixString(searchText) + "%'";
            }

            sQuery = sQuery + " order by CodCampanya";

            // The order by is already part of the string DBFormatter.selectTopRows receives; rows
            // of zero or less means no cap.
            if ( rows > 0 ) {
                sQuery = DBFormatter.selectTopRows(sQuery, rows) ;
            }

            read( sQuery );
        }

        /// <summary>
        /// Consumes the whole reader: each successful Read yields a fresh element that copies that
        /// row and shares this container's dataBaseAccess.
        /// </summary>
        internal override void load( NotNullDataReader reader )	{
            
            while ( reader.Read() ) {
                Net14CampanyaDataBase net14CampanyaDataBase = new Net14CampanyaDataBase( dataBaseAccess );
                net14CampanyaDataBase.load(reader);
                Add( net14CampanyaDataBase );
            }
        }

        /// <summary>
        /// Removes all rows of net14campanya, not just those loaded here.
        /// </summary>
        public override void truncate() {
            string sQuery = "truncate table net14campanya";
            truncate( sQuery );
        }

    }

}

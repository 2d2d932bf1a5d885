/*
 * Reads and writes single rows of net14tipocontacto, keyed by the text column CodTipoContacto with
 * a Descripcion column. Read, exists, update and delete all find the row through
 * getWhereCondition, so the code has to be set before they run.
 */
using System;
using System.Data.SqlTypes ;
using System.Data.OleDb;
using System.Data;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util ;

namespace VelvoRia.Persistence.CRM {
    public class Net14TipoContactoDataBase : GenericDataBaseElement {
        
        
        /// <summary>
        /// Neither field is set by the constructor, so both stay null until a setter or load
        /// assigns them.
        /// </summary>
        private string CodTipoContacto ;
        private string Descripcion ;
        public Net14TipoContactoDataBase( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess ) { 
        }

        public Boolean read() {
            string sQuery = "select * from net14tipocontacto where " + getWhereCondition();
            return read( sQuery );
        }

        public Boolean exists() {
            string sQuery = "select * from net14tipocontacto where " + getWhereCondition();
            return exists( sQuery );
        }

        /// <summary>
        /// Copies both columns from the reader's current row without advancing it.
        /// </summary>
        internal override void load( NotNullDataReader reader ) {
            CodTipoContacto = reader.GetString( "CodTipoContacto" ) ;
            Descripcion = reader.GetString( "Descripcion" ) ;
        }

        public override void write() {
            string sQuery = "insert into net14tipocontacto(CodTipoContacto,Descripcion) values ('" + Converter.fixString(CodTipoContacto) + "','" + Converter.fixString(Descripcion) + "')" ;
            write( sQuery );
        }

        public override void update() {
            // Set list and where clause take the key from the same field, so the stored code stays
            // the one matched.
            string sQuery = "update net14tipocontacto set CodTipoContacto = '" + Converter.fixString(CodTipoContacto)  + "', Descripcion = '" + Converter.fixString(Descripcion)  + "' where " + getWhereCondition();
            update( sQuery );
        }

        public override void delete() {
            string sQuery = "delete from net14tipocontacto where " + getWhereCondition();
            delete( sQuery );
        }

        /// <summary>
        /// Quoted key condition; a code T1 left unchanged by Converter.fixString yields
        /// CodTipoContacto = 'T1'.
        /// </summary>
        public string getWhereCondition() {
            string WhereCondition = "CodTipoContacto = '" + Converter.fixString(CodTipoContacto) + "'";

            return WhereCondition;
        }

        

        public void setCodTipoContacto( string CodTipoContacto ) {
            this.CodTipoContacto = CodTipoContacto;
        }
        public void setDescripcion( string Descripcion ) {
            this.Descripcion = Descripcion;
        }
        public string getCodTipoContacto() {
            return CodTipoContacto;
        }
        public string getDescripcion() {
            return Descripcion;
        }

    }

}

/*
 * Keeps the links between CRM activities and contacts in the crmactividadescontactos table, where
 * each row pairs one IdActividad with one IdContacto. CRMActividadesContactosDataBase represents a
 * single link whose key is both columns together; every method that targets one row builds its
 * WHERE clause from getWhereCondition. CRMActividadesContactosDataBaseContainer loads many links,
 * either the whole table or those of one activity, creating one element per row.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM {
    /// <summary>
    /// The row holds only its two-column key, so setIdActividad and setIdContacto must both be
    /// called before reading, writing, locking or deleting.
    /// </summary>
    public class CRMActividadesContactosDataBase:GenericDataBaseElement {
        private Int64 IdActividad;
        private Int64 IdContacto;

		public CRMActividadesContactosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        #region Read


        public Boolean read() {
            String sq = "select * from crmactividadescontactos where " + getWhereCondition();
            return read( sq );
        }

        public Boolean exists() {
            String sq = "select * from crmactividadescontactos where " + getWhereCondition();
            return exists( sq );
        }

        #endregion

        internal override void load(NotNullDataReader reader) {
            IdActividad = reader.GetInt64( "IdActividad" );
            IdContacto = reader.GetInt64( "IdContacto" );
        }

        public override void write() {
            String sq = "insert into crmactividadescontactos(IdActividad,IdContacto) values (" + NumberUtil.toString( IdActividad ) + "," + NumberUtil.toString( IdContacto ) + ")";
            write( sq );
        }

        /// <summary>
        /// Both key columns are set to the same values the WHERE clause matches, so the statement
        /// leaves the row's content as it was.
        /// </summary>
        public override void update() {
            String sq = "update crmactividadescontactos set IdActividad = " + NumberUtil.toString( IdActividad ) + ", IdContacto = " + NumberUtil.toString( IdContacto ) + " where " + getWhereCondition();
            update( sq );
        }

        public override void delete() {
            String sq = "delete from crmactividadescontactos where " + getWhereCondition();
            delete( sq );
        }

        /// <summary>
        /// Locks the link row with "for update nowait", failing immediately instead of waiting when
        /// another session holds it.
        /// </summary>
        public Boolean Lock() {
            String sq = "select * from crmactividadescontactos where " + getWhereCondition() + " for update nowait";
            return read( sq );
        }


        public String getWhereCondition() {
            String sq = "IdActividad = " + NumberUtil.toString( IdActividad ) + " and IdContacto = " + NumberUtil.toString( IdContacto );
            return sq;
        }

        public void setIdActividad(Int64 IdActividad) { this.IdActividad = IdActividad; }
        public void setIdContacto(Int64 IdContacto) { this.IdContacto = IdContacto; }
        public Int64 getIdActividad() { return IdActividad; }
        public Int64 getIdContacto() { return IdContacto; }
    }

    public class CRMActividadesContactosDataBaseContainer : GenericDataBaseContainer {
        public CRMActividadesContactosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read() {
            String sq = "select * from crmactividadescontactos";
            read( sq );
        }

        /// <summary>
        /// Reads the whole table; a positive rows value is passed to DBFormatter.selectTopRows, and
        /// 0 or less reads every row.
        /// </summary>
        public void readByDesc( String searchText, Int32 rows) {
            String sq = "select * from crmactividadescontactos";
            if(rows > 0) sq = DBFormatter.selectTopRows( sq, rows );
            read( sq );
        }

        /// <summary>
        /// Loads every contact linked to the given activity.
        /// </summary>
        public void readByActividad(Int64 idActividad) {
            String sq = "select * from crmactividadescontactos where IdActividad = " + NumberUtil.toString( idActividad );
            read( sq );
        }

        /// <summary>
        /// Counts all rows in the table with no filter applied.
        /// </summary>
        public Int32 countByFilter( String searchText ) {
            String sq = "select count(*) as cantidad from crmactividadescontactos";
            return readInt( sq, "cantidad" );
        }

        public void readByFilterAndPagination(String searchText, Int32 begin, Int32 end) {
            String sq = "select * from crmactividadescontactos";
            readPagination( sq, begin, end );
        }

        /// <summary>
        /// Each reader row becomes a new element sharing this container's DataBaseAccess.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                CRMActividadesContactosDataBase crmActividadesContactosDataBase = new CRMActividadesContactosDataBase(dataBaseAccess);
                crmActividadesContactosDataBase.load( reader );
                Add( crmActividadesContactosDataBase );
            }
        }

        public override void truncate() {
            String sq = "truncate table crmactividadescontactos";
            truncate( sq );
        }
		
	    /// <summary>
	    /// Removes all contact links of the given activity in one statement.
	    /// </summary>
	    public void deleteByActividad(Int64 idActividad) {
            String sq = "delete from CRMACTIVIDADESCONTACTOS where IdActividad = " + NumberUtil.toString( idActividad );
            delete( sq, false );
        }
    }
}

/*
 * Maps one row of CRMOPORTUNIDADESCLASE4SUB, keyed by the pair IDOPORTUNIDADCLASE4 and
 * IDOPORTUNIDADCLASE4SUB. It builds the SQL that reads, checks, inserts, updates, deletes and
 * row-locks that row through the inherited GenericDataBaseElement helpers. Both ids must be set
 * before any keyed call, because getWhereCondition puts both into each WHERE clause. load fills
 * the fields from a reader on its current row, which the matching container calls once per row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesClase4SubDataBase : GenericDataBaseElement
    {
        private Int64 IDOPORTUNIDADCLASE4 ;
        private Int64 IDOPORTUNIDADCLASE4SUB ;
        private String NOMBRE ;
        private String ACTIVO ;

        public CrmOportunidadesClase4SubDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

        public bool read()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4SUB where " + getWhereCondition();
            return read(query);
        }

        public bool exists()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4SUB where " + getWhereCondition();
            return exists(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Columns are read by name; the select * queries supply all four.
            IDOPORTUNIDADCLASE4 = reader.GetInt64("IDOPORTUNIDADCLASE4");
            IDOPORTUNIDADCLASE4SUB = reader.GetInt64("IDOPORTUNIDADCLASE4SUB");
            NOMBRE = reader.GetString("NOMBRE");
            ACTIVO = reader.GetString("ACTIVO");
        }

        public override void write()
        {
            // Both ids are written bare through NumberUtil.toString; NOMBRE and ACTIVO are quoted
            // after Converter.fixString.
            String query = "insert into CRMOPORTUNIDADESCLASE4SUB" +
                   "(IDOPORTUNIDADCLASE4,IDOPORTUNIDADCLASE4SUB,NOMBRE,ACTIVO)" +
                   " values " +
                   "(" + NumberUtil.toString(IDOPORTUNIDADCLASE4) +
                   "," + NumberUtil.toString(IDOPORTUNIDADCLASE4SUB) +
                   ",'" + Converter.fixString(NOMBRE) +
                   "'" + ",'" + Converter.fixString(ACTIVO) + "')";
            write(query);
        }

        public override void update()
        {
            // The ids in the SET list are the same fields used in the WHERE clause, so only NOMBRE
            // and ACTIVO can change.
            String query = "update CRMOPORTUNIDADESCLASE4SUB set " +
                   "IDOPORTUNIDADCLASE4 = " + NumberUtil.toString(IDOPORTUNIDADCLASE4) +
                   ", IDOPORTUNIDADCLASE4SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE4SUB) +
                   ", NOMBRE = '" + Converter.fixString(NOMBRE) +
                   "'" + ", ACTIVO = '" + Converter.fixString(ACTIVO) + "'" +
				   " where " + getWhereCondition();
            update(query);
        }

        public override void delete()
        {
            String query = "delete from CRMOPORTUNIDADESCLASE4SUB where " + getWhereCondition();
            delete(query);
        }

        public bool Lock()
        {
            // nowait makes the lock fail at once, rather than wait, if another session already
            // holds this row.
            String query = "select * from CRMOPORTUNIDADESCLASE4SUB where " + getWhereCondition() + " for update nowait";
            return read(query);
        }
        public String getWhereCondition()
        {
            // Matching on one id alone would touch every child of a parent, so both parts of the
            // key are always included.
            String query = "IDOPORTUNIDADCLASE4 = " + NumberUtil.toString(IDOPORTUNIDADCLASE4) + " and IDOPORTUNIDADCLASE4SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE4SUB);
            return query;
        }

        public void setIDOPORTUNIDADCLASE4(Int64 IDOPORTUNIDADCLASE4) {
            this.IDOPORTUNIDADCLASE4 = IDOPORTUNIDADCLASE4;
        }

        public void setIDOPORTUNIDADCLASE4SUB(Int64 IDOPORTUNIDADCLASE4SUB) {
            this.IDOPORTUNIDADCLASE4SUB = IDOPORTUNIDADCLASE4SUB;
        }

        public void setNOMBRE(String NOMBRE) {
            this.NOMBRE = NOMBRE;
        }

        public void setACTIVO(String ACTIVO) {
            this.ACTIVO = ACTIVO;
        }

        public Int64 getIDOPORTUNIDADCLASE4() {
            return IDOPORTUNIDADCLASE4;
        }

        public Int64 getIDOPORTUNIDADCLASE4SUB() {
            return IDOPORTUNIDADCLASE4SUB;
        }

        public String getNOMBRE() {
            return NOMBRE;
        }

        public String getACTIVO() {
            return ACTIVO;
        }
    }
}

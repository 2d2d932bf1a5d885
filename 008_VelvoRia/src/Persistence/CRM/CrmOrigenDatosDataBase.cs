/*
 * Maps one CRMORIGENDATOS row, keyed by IDORIGENDATO, onto three fields and builds the SQL to
 * read, check, insert, update, delete and lock it. Every keyed statement gets its where clause
 * from the current id field, so set the id through the setter first. load fills the fields from a
 * reader that the base class supplies after a select. Inserts number themselves from the current
 * maximum id rather than from the id field.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOrigenDatosDataBase : GenericDataBaseElement
    {
        private Int64 idorigendato;
        private String nombre;
        private String activo;
        public CrmOrigenDatosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public Boolean read()
        {
            string sql = "select * from CRMORIGENDATOS where " + getWhereCondition();
            return read(sql);
        }

        public Boolean readByCodeDesc()
        {
            // Needs both the id and the exact stored name to match. Unlike existsNombre, nothing
            // is folded here.
            string sql = "select * from CRMORIGENDATOS where IDORIGENDATO = " + NumberUtil.toString(idorigendato) + " and NOMBRE = '" + Converter.fixString(nombre) + "'";
            return read(sql);
        }

        public Boolean exists()
        {
            string sql = "select * from CRMORIGENDATOS where " + getWhereCondition();
            return exists(sql);
        }

        //EXISTE POR NOMBRE
        public Boolean existsNombre(String nombre)
        {
            // Looks across the whole table using the argument, not the nombre field. Case and
            // accent folding make "Página web" equal "PAGINA WEB".
            string sql = "select * from CRMORIGENDATOS where ";
            sql = sql + " translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') = translate(upper('" + Converter.fixString(nombre) + "'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            return exists(sql);
        }//existsNombre

        internal override void load(NotNullDataReader reader)
        {
            this.idorigendato = reader.GetInt64("IDORIGENDATO");
            this.nombre = reader.GetString("NOMBRE");
            this.activo = reader.GetString("ACTIVO");
        }

        public Int64 readMaxId()
        {
            // Read through readLong as an Int64, so the id is not narrowed to int before the
            // increment. A maximum of 41 gives 42 for the next insert.
            String sql = "select MAX(IDORIGENDATO) AS ID from CRMORIGENDATOS ";
            Int64 nuevoId = readLong(sql, "ID");
            return (nuevoId);
        }

        public override void write()
        {
            // The new id is not stored back in idorigendato, so this instance keeps whatever id it
            // had for later update or delete.
            Int64 nuevoId = readMaxId();
            nuevoId++;
            string sql = "insert into CRMORIGENDATOS(IDORIGENDATO,NOMBRE,ACTIVO) values (" + NumberUtil.toString(nuevoId) + ",'" + Converter.fixString(this.nombre) + "','" + Converter.fixString(this.activo) + "')";
            write(sql);
        }

        public override void update()
        {
            string sql = "update CRMORIGENDATOS set NOMBRE = '" + Converter.fixString(this.nombre) + "', ACTIVO = '" + Converter.fixString(this.activo) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from CRMORIGENDATOS where " + getWhereCondition();
            delete(sql);
        }

        public Boolean Lock()
        {
            // Locks the matched row for the current transaction. nowait returns an error at once
            // if another session already holds the row.
            string sql = "select * from CRMORIGENDATOS where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition()
        {
            String whereCondition = "IDORIGENDATO = " + NumberUtil.toString(idorigendato);
            return whereCondition;
        }

        public void setidorigendato(Int64 idorigendato)
        {
            this.idorigendato = idorigendato;
        }//fin
        public void setnombre(String nombre)
        {
            this.nombre = nombre;
        }//fin
        public void setactivo(String activo)
        {
            this.activo = activo;
        }//fin


        //GETS
        public Int64 getidorigendato()
        {
            return (idorigendato);
        }//fin
        public String getnombre()
        {
            return (nombre);
        }//fin
        public String getactivo()
        {
            return (activo);
        }//fin
    }//fin de la CrmOrigenDatosDataBase
}//fin nameSpace

/*
 * Maps one CRMCONTACTOSCLASE1 row, keyed by IDCONTACTOCLASE1, onto three fields and builds the SQL
 * for reading, checking, inserting, updating, deleting and locking it. Callers set the fields
 * through the setters first, because every keyed statement takes its where clause from
 * getWhereCondition, which reads the current id field. Loading goes the other way: the base class
 * runs the select and passes the reader to load, which fills the fields. An insert takes a fresh
 * id from readMaxId instead of the id field.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    public class CrmContactosClase1DataBase : GenericDataBaseElement
    {
        private Int64 idcontactoclase1;
        private String nombre;
        private String activo;
        public CrmContactosClase1DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public Boolean read()
        {
            string sql = "select * from CRMCONTACTOSCLASE1 where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Matches both the id and the exact stored name, so a name that differs only in case or
        /// accents is not found here, unlike existsNombre.
        /// </summary>
        public Boolean readByCodeDesc()
        {
            string sql = "select * from CRMCONTACTOSCLASE1 where IDCONTACTOCLASE1 = " + NumberUtil.toString(idcontactoclase1) + " and NOMBRE = '" + Converter.fixString(nombre) + "'";
            return read(sql);
        }

        public Boolean exists()
        {
            string sql = "select * from CRMCONTACTOSCLASE1 where " + getWhereCondition();
            return exists(sql);
        }

        //EXISTE POR NOMBRE
        public Boolean existsNombre(String nombre)
        {
            // Searches the whole table, ignoring the id field, and uses the argument rather than
            // the nombre field. upper plus translate fold case and the accented vowels, Ü and Ñ,
            // so "Núñez" and "NUNEZ" count as the same name.
            string sql = "select * from CRMCONTACTOSCLASE1 where ";
            sql = sql + " translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') = translate(upper('" + Converter.fixString(nombre) + "'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            return exists(sql);
        }//existsNombre

        internal override void load(NotNullDataReader reader)
        {
            this.idcontactoclase1 = reader.GetInt64("IDCONTACTOCLASE1");
            this.nombre = reader.GetString("NOMBRE");
            this.activo = reader.GetString("ACTIVO");
        }

        public int readMaxId()
        {
            // Returns the highest id in the table, and write adds one: with ids 1, 4 and 7
            // present, the next insert uses 8.
            String sql = "select MAX(IDCONTACTOCLASE1) AS ID from CRMCONTACTOSCLASE1 ";
            int nuevoId = readInt(sql, "ID");
            return (nuevoId);
        }

        public override void write()
        {
            // The new id stays in this local and is not copied to idcontactoclase1, so a later
            // update or delete on this instance still uses the id set before.
            int nuevoId = readMaxId();
            nuevoId++;
            string sql = "insert into CRMCONTACTOSCLASE1(IDCONTACTOCLASE1,NOMBRE,ACTIVO) values (" + NumberUtil.toString(nuevoId) + ",'" + Converter.fixString(this.nombre) + "','" + Converter.fixString(this.activo) + "')";
            write(sql);
        }

        public override void update()
        {
            string sql = "update CRMCONTACTOSCLASE1 set NOMBRE = '" + Converter.fixString(this.nombre) + "', ACTIVO = '" + Converter.fixString(this.activo) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from CRMCONTACTOSCLASE1 where " + getWhereCondition();
            delete(sql);
        }

        public Boolean Lock()
        {
            // "for update nowait" asks the database to lock the matched row for the current
            // transaction and to fail at once, not wait, if another session already holds it.
            string sql = "select * from CRMCONTACTOSCLASE1 where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition()
        {
            // read, exists, update, delete and Lock all share this clause, so set the id before
            // calling any of them.
            String whereCondition = "IDCONTACTOCLASE1 = " + NumberUtil.toString(idcontactoclase1);
            return whereCondition;
        }

        public void setidcontactoclase1(Int64 idcontactoclase1)
        {
            this.idcontactoclase1 = idcontactoclase1;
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
        public Int64 getidcontactoclase1()
        {
            return (idcontactoclase1);
        }//fin
        public String getnombre()
        {
            return (nombre);
        }//fin
        public String getactivo()
        {
            return (activo);
        }//fin
    }//fin de la CrmContactosClase1DataBase
}//fin nameSpace

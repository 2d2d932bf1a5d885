/*
 * Maps one CRMCONTACTOSCLASE1SUB row, a child of a CRMCONTACTOSCLASE1 entry, whose key is the pair
 * of parent id and sub id. Set both ids through the setters before any keyed call, since
 * getWhereCondition builds its clause from the two fields. Sub ids are numbered within each
 * parent: readMaxId and existsNombre are limited to the current parent id, and write inserts with
 * that parent id and the next sub id under it.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    public class CrmContactosClase1SubDataBase : GenericDataBaseElement
    {
        private Int64 idcontactoclase1;
        private Int64 idcontactoclase1sub;
        private String nombre;
        private String activo;
        public CrmContactosClase1SubDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public Boolean read()
        {
            string sql = "select * from CRMCONTACTOSCLASE1SUB where " + getWhereCondition();
            return read(sql);
        }

        public Boolean exists()
        {
            string sql = "select * from CRMCONTACTOSCLASE1SUB where " + getWhereCondition();
            return exists(sql);
        }

        //EXISTE POR NOMBRE
        public Boolean existsNombre(String nombre)
        {
            // Checks the name only among siblings under the same parent, using the argument rather
            // than the nombre field. Case and accent folding make "Peña" equal "PENA", while the
            // same name under another parent is not counted.
            string sql = "select * from CRMCONTACTOSCLASE1SUB where idcontactoclase1 = " + NumberUtil.toString(idcontactoclase1);
            sql = sql + " and translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') = translate(upper('" + Converter.fixString(nombre) + "'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            return exists(sql);
        }//existsNombre

        internal override void load(NotNullDataReader reader)
        {
            this.idcontactoclase1 = reader.GetInt64("idcontactoclase1");
            this.idcontactoclase1sub = reader.GetInt64("idcontactoclase1sub");
            this.nombre = reader.GetString("nombre");
            this.activo = reader.GetString("activo");
        }

        public int readMaxId()
        {
            // The maximum is taken per parent. If parent 3 has subs 1 and 2 and parent 5 has sub
            // 9, a new sub under parent 3 gets 3.
            String sql = "select MAX(IDCONTACTOCLASE1SUB) AS ID from CRMCONTACTOSCLASE1SUB WHERE IDCONTACTOCLASE1 = " + idcontactoclase1.ToString();
            int nuevoId = readInt(sql, "ID");
            return (nuevoId);
        }

        public override void write()
        {
            // The computed sub id is not copied to idcontactoclase1sub, so this instance keeps its
            // earlier sub id for any later update or delete.
            int nuevoId = readMaxId();
            nuevoId++;
            string sql = "insert into CRMCONTACTOSCLASE1SUB(IDCONTACTOCLASE1,IDCONTACTOCLASE1SUB,NOMBRE,ACTIVO) values (" + NumberUtil.toString(idcontactoclase1) + "," + NumberUtil.toString(nuevoId) + ",'" + Converter.fixString(this.nombre) + "','" + Converter.fixString(this.activo) + "')";
            write(sql);
        }

        public override void update()
        {
            // Only NOMBRE and ACTIVO change. Both key columns stay as they are.
            string sql = "update CRMCONTACTOSCLASE1SUB set NOMBRE = '" + Converter.fixString(this.nombre) + "', ACTIVO = '" + Converter.fixString(this.activo) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from CRMCONTACTOSCLASE1SUB where " + getWhereCondition();
            delete(sql);
        }

        public Boolean Lock()
        {
            // Locks the single row named by both ids for the current transaction. nowait makes the
            // database fail at once instead of waiting when another session holds the row.
            string sql = "select * from CRMCONTACTOSCLASE1SUB where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition()
        {
            // Both ids are needed, because a sub id repeats across parents.
            String whereCondition = "IDCONTACTOCLASE1 = " + NumberUtil.toString(idcontactoclase1) + " AND IDCONTACTOCLASE1SUB = " + NumberUtil.toString(idcontactoclase1sub);
            return whereCondition;
        }

        public void setidcontactoclase1(Int64 idcontactoclase1)
        {
            this.idcontactoclase1 = idcontactoclase1;
        }//fin

        public void setidcontactoclase1sub(Int64 idcontactoclase1sub)
        {
            this.idcontactoclase1sub = idcontactoclase1sub;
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
        public Int64 getidcontactoclase1sub()
        {
            return (idcontactoclase1sub);
        }//fin
        public String getnombre()
        {
            return (nombre);
        }//fin
        public String getactivo()
        {
            return (activo);
        }//fin
    }//fin de la CrmContactosClase1SubDataBase

}//fin nameSpace

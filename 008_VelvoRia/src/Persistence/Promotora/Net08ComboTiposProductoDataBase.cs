/*
 * Represents one row of net08combotiposproducto, whose key CODIGO is a string rather than a
 * number. Each CRUD or lock method builds SQL from the current fields and hands it to the base
 * element. getWhereCondition quotes CODIGO after Converter.fixString, so read, exists, update,
 * delete and Lock all need CODIGO set first.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.Promotora
{
    public class Net08ComboTiposProductoDataBase : GenericDataBaseElement
    {
        private String CODIGO;
        private String DESCRIPCION;
        public Net08ComboTiposProductoDataBase(DataBaseAccess dataBaseAccess)
                : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            String selectStatement = "select * from net08combotiposproducto where " + getWhereCondition();
            return base.read(selectStatement);
        }

        public bool exists()
        {
            String selectStatement = "select * from net08combotiposproducto where " + getWhereCondition();
            return base.exists(selectStatement);
        }

        internal override void load(NotNullDataReader reader)
        {
            // CODIGO is read as a string here, unlike the integer codes of the other combo tables.
            CODIGO = reader.GetString("CODIGO");
            DESCRIPCION = reader.GetString("DESCRIPCION");
        }

        public override void write()
        {
            String insertStatement = "insert into net08combotiposproducto(CODIGO,DESCRIPCION) values ('" + Converter.fixString(CODIGO) + "','" + Converter.fixString(DESCRIPCION) + "')";
            base.write(insertStatement);
        }

        public override void update()
        {
            // The set clause and the where clause use the same CODIGO, so this statement never
            // changes the code, only DESCRIPCION.
            String updateStatement = "update net08combotiposproducto set CODIGO = '" + Converter.fixString(CODIGO) + "', DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "' where " + getWhereCondition();
            base.update(updateStatement);
        }

        public override void delete()
        {
            String deleteStatement = "delete from net08combotiposproducto where " + getWhereCondition();
            base.delete(deleteStatement);
        }

        public bool Lock()
        {
            // "for update nowait" locks the matched row and makes the database report an error at
            // once if another session already holds it; base.read also loads the row.
            String selectStatement = "select * from net08combotiposproducto where " + getWhereCondition() + " for update nowait";
            return base.read(selectStatement);
        }

        public String getWhereCondition()
        {
            String whereCondition = "CODIGO = '" + Converter.fixString(CODIGO) + "'";
            return whereCondition;
        }

        public void setCODIGO(String CODIGO)
        {
            this.CODIGO = CODIGO;
        }
        public void setDESCRIPCION(String DESCRIPCION)
        {
            this.DESCRIPCION = DESCRIPCION;
        }
        public String getCODIGO()
        {
            return CODIGO;
        }
        public String getDESCRIPCION()
        {
            return DESCRIPCION;
        }
    }
} //EON

 /*
  * Maps one APIOBJECTS row whose key is the pair of object name and action name. Callers set both
  * names with the setters before calling read, exists, Lock, update or delete, because each of
  * these builds its where clause from the two current field values through getWhereCondition. load
  * copies the two columns from the current reader row into the fields. write inserts the current
  * pair as a new row.
  */
 using VelvoRia.Persistence.Access;
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.API
{
    public class ApiObjectsDataBase : GenericDataBaseElement
    {
        private string objectName;
        private string actionName;

        public ApiObjectsDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {

        }

        public bool read()
        {
            string sql = "select * from APIOBJECTS where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from APIOBJECTS where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Only these two columns are read by name, so any other columns returned by the select *
        /// queries are ignored.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            objectName = reader.GetString("OBJECTNAME");
            actionName = reader.GetString("ACTIONNAME");
        }

        public override void write()
        {
            // Both values are passed through Converter.fixString before being quoted, the same as
            // in the where clause, so the inserted pair matches what a later read for the same
            // names compares against.
            string sql = "insert into APIOBJECTS(" +
                         "OBJECTNAME," +
                         "ACTIONNAME" +
                         ") values (" +
                         "'" + Converter.fixString(objectName) + "'," +
                         "'" + Converter.fixString(actionName) + "'" +
                         ")";
            write(sql);
        }

        public override void update()
        {
            string sql = "update APIOBJECTS set " +
                         "OBJECTNAME = '" + Converter.fixString(objectName) + "', " +
                         "ACTIONNAME = '" + Converter.fixString(actionName) + "' " +
                         " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from APIOBJECTS where " + getWhereCondition();
            delete(sql);
        }

        public bool Lock()
        {
            // "for update nowait" asks the database to lock the matching row and to fail at once
            // if another session already holds it. Without the suffix it would wait for that
            // session instead. The result of the base read for that query is returned.
            string sql = "select * from APIOBJECTS where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition()
        {
            // Both key columns go into one condition, so every keyed operation targets the single
            // row for the names currently set.
            string primaryKeyCondition = "OBJECTNAME = '" + Converter.fixString(objectName) + "' and ACTIONNAME = '" + Converter.fixString(actionName) + "'";
            return primaryKeyCondition;
        }

        public void setobjectName(string objectName)
        {
            this.objectName = objectName;
        }

        public void setactionName(string actionName)
        {
            this.actionName = actionName;
        }

        public string getobjectName()
        {
            return objectName;
        }

        public string getactionName()
        {
            return actionName;
        }
    }
}

/*
 * Maps one row of the logssg table to fields and builds the SQL to read, check, insert, update,
 * delete and lock that row. As getWhereCondition shows, a row is identified by LogsFec, LogsHor
 * and UserCod together, so these three must be set through their setters before read, exists,
 * update, delete or Lock. ProgCod and LogsEmp are plain data. load copies all five columns from
 * the current reader row, and write inserts all five as they stand.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Seguridad
{
    public class LogsSgDataBase : GenericDataBaseElement
    {
        public const string CODIGO_IMPORTACION_BC3 = "IMPORT_BC3";

        private DateTime LogsFec;
        private string LogsHor;
        private string UserCod;
        private string ProgCod;
        private string LogsEmp;

        public LogsSgDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string query = "select * from logssg where " + getWhereCondition();

            return read(query);
        }

        public bool exists()
        {
            string query = "select * from logssg where " + getWhereCondition();

            return exists(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            LogsFec = reader.GetDateTime("LogsFec");
            LogsHor = reader.GetString("LogsHor");
            UserCod = reader.GetString("UserCod");
            ProgCod = reader.GetString("ProgCod");
            LogsEmp = reader.GetString("LogsEmp");
        }

        public override void write()
        {
            string query = "insert into logssg(LogsFec,LogsHor,UserCod,ProgCod,LogsEmp) values ("
                    + DateUtil.getCompleteDateRepresentation(LogsFec) + ",'"
                    + Converter.fixString(LogsHor) + "','"
                    + Converter.fixString(UserCod) + "','"
                    + Converter.fixString(ProgCod) + "','"
                    + Converter.fixString(LogsEmp) + "'"
                    + ")";

            write(query);
        }

        /// <summary>
        /// The where clause is built from the same fields that are written. So if LogsFec, LogsHor
        /// or UserCod is changed before this call, the statement looks for a row holding the new
        /// values rather than rewriting the old row's key.
        /// </summary>
        public override void update()
        {
            string query = "update logssg set LogsFec = "
                         + DateUtil.getCompleteDateRepresentation(LogsFec) + ", LogsHor = '"
                         + Converter.fixString(LogsHor) + "', UserCod = '"
                         + Converter.fixString(UserCod) + "', ProgCod = '"
                         + Converter.fixString(ProgCod) + "', LogsEmp = '"
                         + Converter.fixString(LogsEmp) + "'"
                         + " where " + getWhereCondition();

            update(query);
        }

        public override void delete()
        {
            string query = "delete from logssg where " + getWhereCondition();

            delete(query);
        }

        /// <summary>
        /// for update nowait locks the matching row for the current transaction. If another
        /// transaction already holds it, the statement fails at once instead of waiting.
        /// </summary>
        public bool Lock()
        {
            string query = "select * from logssg where " + getWhereCondition() + " for update nowait";

            return read(query);
        }

        /// <summary>
        /// LogsFec is written unquoted through DateUtil.getCompleteDateRepresentation, while the
        /// two text keys are quoted after Converter.fixString. The three conditions are joined by
        /// and, so all must match.
        /// </summary>
        public string getWhereCondition()
        {
            string sWhere = "";
            sWhere += "LogsFec = " + DateUtil.getCompleteDateRepresentation(LogsFec) + "";
            sWhere += " and LogsHor = '" + Converter.fixString(LogsHor) + "'";
            sWhere += " and UserCod = '" + Converter.fixString(UserCod) + "'";

            return sWhere;
        }

        public void setLogsFec(DateTime LogsFec){ this.LogsFec = LogsFec; }
        public void setLogsHor(string LogsHor){ this.LogsHor = LogsHor; }
        public void setUserCod(string UserCod){ this.UserCod = UserCod; }
        public void setProgCod(string ProgCod){ this.ProgCod = ProgCod; }
        public void setLogsEmp(string LogsEmp){ this.LogsEmp = LogsEmp; }


        public DateTime getLogsFec(){ return LogsFec; }
        public string getLogsHor(){ return LogsHor; }
        public string getUserCod(){ return UserCod; }
        public string getProgCod(){ return ProgCod; }
        public string getLogsEmp(){ return LogsEmp; }
    }
}

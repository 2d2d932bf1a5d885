/*
 * Represents one row of webregistrousuarios, linking a user e-mail to a RegId and an ApiKey.
 * Callers set the fields through the setters, then read, check, lock, insert, update or delete,
 * and load fills the fields from the current reader row. Every statement except readByApiKey and
 * deleteByRegId finds its row through getWhereCondition, which matches UsrEMail without regard to
 * case.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
    public class WebRegistroUsuariosDataBase : GenericDataBaseElement
    {
        private string UsrEMail;
        private long RegId;
        private string ApiKey;
        public WebRegistroUsuariosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string sql = "select * from webregistrousuarios where " + getWhereCondition();
            return read(sql);
        }

        public bool readByApiKey()
        {
            // Looks the row up by ApiKey instead of e-mail, also ignoring case, so setApiKey must
            // be called first.
            string sql = "select * from webregistrousuarios where LOWER(ApiKey) = LOWER('" + Converter.fixString(ApiKey) + "')";
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from webregistrousuarios where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            UsrEMail = reader.GetString("UsrEMail");
            RegId = reader.GetInt64("RegId");
            ApiKey = reader.GetString("ApiKey");
        }

        public override void write()
        {
            string sql = "insert into webregistrousuarios(UsrEMail,RegId,ApiKey) values ('" + Converter.fixString(UsrEMail) + "'," + NumberUtil.toString(RegId) + ",'" + Converter.fixString(ApiKey) + "')";
            write(sql);
        }

        public override void update()
        {
            // The where clause uses the current UsrEMail. After setUsrEMail with a new address,
            // the statement therefore targets a row with the new address, not the one originally
            // read.
            string sql = "update webregistrousuarios set UsrEMail = '" + Converter.fixString(UsrEMail) + "', RegId = " + NumberUtil.toString(RegId) + ", ApiKey = '" + Converter.fixString(ApiKey) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from webregistrousuarios where " + getWhereCondition();
            delete(sql);
        }

        public void deleteByRegId()
        {
            // Removes every row with this RegId, whatever its e-mail.
            string sql = "delete from webregistrousuarios where RegId = " + NumberUtil.toString(RegId);
            delete(sql);
        }
        public bool Lock()
        {
            // for update nowait locks the matched row. If another session already holds that lock,
            // the statement fails at once instead of waiting.
            string sql = "select * from webregistrousuarios where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition()
        {
            string condition = "LOWER(UsrEMail) = LOWER('" + Converter.fixString(UsrEMail) + "')";
            return condition;
        }

        public void setUsrEMail(string UsrEMail)
        {
            this.UsrEMail = UsrEMail;
        }
        
        public void setRegId(long RegId)
        {
            this.RegId = RegId;
        }
        
        public void setApiKey(string ApiKey)
        {
            this.ApiKey = ApiKey;
        }
        
        public string getUsrEMail()
        {
            return UsrEMail;
        }
        
        public long getRegId()
        {
            return RegId;
        }
        
        public string getApiKey()
        {
            return ApiKey;
        }
    }
}

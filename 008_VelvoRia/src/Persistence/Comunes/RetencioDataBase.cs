/*
 * Maps one retencio row to five string fields and turns that state into single-row SQL. Setters
 * fill the fields and write inserts them. read, exists, update, delete and Lock all reuse
 * getWhereCondition, so RETECOD must be set before any of them runs. load copies the reader's
 * current row into the fields by column name.
 */
namespace VelvoRia.Persistence.Comunes
{
    using VelvoRia.Persistence.Access;
    using System;
    using System.Data;

    public class RetencioDataBase : GenericDataBaseElement
    {
        // Fields
        private string RETECOD;
        /// <summary>
        /// Each field mirrors the retencio column of the same name. RETECOD alone is the key used
        /// by getWhereCondition.
        /// </summary>
        private string RETEDES;
        private string RETECTACLI;
        private string RETECTAPRO;
        private string RETECPAIS;

        // Methods
        public RetencioDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string qry = "select * from retencio where " + this.getWhereCondition();
            return this.read(qry);
        }

        public bool exists()
        {
            string qry = "select * from retencio where " + this.getWhereCondition();
            return this.exists(qry);
        }

        /// <summary>
        /// Reads only the current row and does not advance the reader. Advancing is left to the
        /// caller, as the container's while loop does.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.RETECOD = reader.GetString("RETECOD");
            this.RETEDES = reader.GetString("RETEDES");
            this.RETECTACLI = reader.GetString("RETECTACLI");
            this.RETECTAPRO = reader.GetString("RETECTAPRO");
            this.RETECPAIS = reader.GetString("RETECPAIS");
        }

        public override void write()
        {
            // Every value goes through Converter.fixString and is wrapped in single quotes, so all
            // five columns are written as text literals.
            string sql = "insert into retencio(RETECOD,RETEDES,RETECTACLI,RETECTAPRO,RETECPAIS) values ('" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECOD) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.RETEDES) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECTACLI) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECTAPRO) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECPAIS) + "')";
            this.write(sql);
        }

        public  override void update()
        {
            // RETECOD is set from the same field that the where clause matches, so it is rewritten
            // to its own value. To change a code, delete the row and write a new one instead of
            // calling update.
            string sql = "update retencio set RETECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECOD) + "', RETEDES = '" + VelvoRia.Persistence.Util.Converter.fixString(this.RETEDES) + "', RETECTACLI = '" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECTACLI) + "', RETECTAPRO = '" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECTAPRO) + "', RETECPAIS = '" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECPAIS) + "' where " + this.getWhereCondition();
            this.update(sql);
        }

        public override void delete()
        {
            string sql = "delete from retencio where " + this.getWhereCondition();
            this.delete(sql);
        }

        public bool Lock()
        {
            // for update nowait locks the matched row until the transaction ends. If another
            // session already holds the row, the database reports an error at once instead of
            // waiting. The method returns whatever read returns.
            string qry = "select * from retencio where " + this.getWhereCondition() + " for update nowait";
            return this.read(qry);
        }

        public string getWhereCondition()
        {
            // A RETECOD of R1 gives RETECOD = 'R1', provided fixString returns R1 unchanged.
            string str2 = "RETECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(this.RETECOD) + "'";
            string whereCondition =str2;
            return whereCondition;
        }

        public void setRETECOD(string RETECOD)
        {
            this.RETECOD = RETECOD;
        }

        public void setRETEDES(string RETEDES)
        {
            this.RETEDES = RETEDES;
        }

        public void setRETECTACLI(string RETECTACLI)
        {
            this.RETECTACLI = RETECTACLI;
        }

        public void setRETECTAPRO(string RETECTAPRO)
        {
            this.RETECTAPRO = RETECTAPRO;
        }

        public void setRETECPAIS(string RETECPAIS)
        {
            this.RETECPAIS = RETECPAIS;
        }


        public string getRETECOD()
        {
            return this.RETECOD;
        }

        public string getRETEDES()
        {
            return this.RETEDES;
        }

        public string getRETECTACLI()
        {
            return this.RETECTACLI;
        }

        public string getRETECTAPRO()
        {
            return this.RETECTAPRO;
        }

        public string getRETECPAIS()
        {
            return this.RETECPAIS;
        }
    }
}

/*
 * Maps one row of the contter table onto fields and reads, inserts, updates, deletes or row-locks
 * it by CONTCOD. Callers set the fields through the setters, or fill them from a reader row with
 * load, then call write or update to send every column back as SQL text. Every statement that
 * targets a single row takes its filter from getWhereCondition, so CONTCOD must hold the row's key
 * before read, exists, update, delete or Lock. A new instance has every field at zero until it is
 * set or loaded.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Terceros
{
    public class ContTerDataBase : GenericDataBaseElement
    {
        //---------------------- atributos ------------------------
        private int CONTCOD;
        /// <summary>
        /// load reads the int fields with GetInt32 and the long fields with GetInt64, so a field's
        /// type has to match the reader call used for its column.
        /// </summary>
        private int CONTTIM;
        private int CONTCLI;
        private int CONTPRO;
        private int CONTBAN;
        private int CONTCLI1;
        private long CONREFEC;
        private int CONEMPCLI;
        private long CONTINMVEN;
        private long CONTINT;
        private long CONTPV;
        private long CONPOLT;
        private long CONTEXP;
        private long CONREGI;
        private long CONCODP;

        public ContTerDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

		//---------------------- metodos principales --------------
        /// <summary>
        /// read
        /// </summary>
        public bool read()
        {
            // Selects the row whose CONTCOD matches and returns the result of the inherited read.
            string query = "select * from contter where " + getWhereCondition();
            return read(query);
        }

        /// <summary>
        /// exists
        /// </summary>
        public bool exists()
        {
            // Uses the same filter as read but hands it to the inherited exists.
            string query = "select * from contter where " + getWhereCondition();
            return exists(query);
        }

        /// <summary>
        /// load
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // Columns are read by name, so their order in the result set does not matter. Each
            // reader call has to agree with the numeric type of its column.
            CONTCOD = reader.GetInt32("CONTCOD");
            CONTTIM = reader.GetInt32("CONTTIM");
            CONTCLI = reader.GetInt32("CONTCLI");
            CONTPRO = reader.GetInt32("CONTPRO");
            CONTBAN = reader.GetInt32("CONTBAN");
            CONTCLI1 = reader.GetInt32("CONTCLI1");
            CONREFEC = reader.GetInt64("CONREFEC");
            CONEMPCLI = reader.GetInt32("CONEMPCLI");
            CONTINMVEN = reader.GetInt64("CONTINMVEN");
            CONTINT = reader.GetInt64("CONTINT");
            CONTPV = reader.GetInt64("CONTPV");
            CONPOLT = reader.GetInt64("CONPOLT");
            CONTEXP = reader.GetInt64("CONTEXP");
            CONREGI = reader.GetInt64("CONREGI");
            CONCODP = reader.GetInt64("CONCODP");
        }

        /// <summary>
        /// write
        /// </summary>
        public override void write()
        {
            // The column list and the value list follow the same order. A new column has to go at
            // the same position in both, and also into update and load.
            string query = "insert into contter(CONTCOD,CONTTIM,CONTCLI,CONTPRO,CONTBAN,CONTCLI1,CONREFEC,CONEMPCLI,CONTINMVEN,CONTINT,CONTPV,CONPOLT,CONTEXP,CONREGI,CONCODP) values ("
                 + NumberUtil.toString(CONTCOD)
                 + "," + NumberUtil.toString(CONTTIM) 
                 + "," + NumberUtil.toString(CONTCLI) 
                 + "," + NumberUtil.toString(CONTPRO) 
                 + "," + NumberUtil.toString(CONTBAN) 
                 + "," + NumberUtil.toString(CONTCLI1) 
                 + "," + NumberUtil.toString(CONREFEC) 
                 + "," + NumberUtil.toString(CONEMPCLI) 
                 + "," + NumberUtil.toString(CONTINMVEN) 
                 + "," + NumberUtil.toString(CONTINT) 
                 + "," + NumberUtil.toString(CONTPV) 
                 + "," + NumberUtil.toString(CONPOLT) 
                 + "," + NumberUtil.toString(CONTEXP) 
                 + "," + NumberUtil.toString(CONREGI) 
                 + "," + NumberUtil.toString(CONCODP) 
                 + ")";
            // write always issues an insert, whereas update changes a row that already exists.
            write(query);
        }

        /// <summary>
        /// update
        /// </summary>
        public override void update()
        {
            // CONTCOD is set to its own current value because the where clause uses the same
            // field. So update rewrites the other fourteen columns of the row with that key and
            // cannot move the row to a new key.
            string query = "update contter set CONTCOD = " + NumberUtil.toString(CONTCOD)
                 + ",CONTTIM = " + NumberUtil.toString(CONTTIM)
                 + ",CONTCLI = " + NumberUtil.toString(CONTCLI)
                 + ",CONTPRO = " + NumberUtil.toString(CONTPRO)
                 + ",CONTBAN = " + NumberUtil.toString(CONTBAN)
                 + ",CONTCLI1 = " + NumberUtil.toString(CONTCLI1)
                 + ",CONREFEC = " + NumberUtil.toString(CONREFEC)
                 + ",CONEMPCLI = " + NumberUtil.toString(CONEMPCLI)
                 + ",CONTINMVEN = " + NumberUtil.toString(CONTINMVEN)
                 + ",CONTINT = " + NumberUtil.toString(CONTINT)
                 + ",CONTPV = " + NumberUtil.toString(CONTPV)
                 + ",CONPOLT = " + NumberUtil.toString(CONPOLT)
                 + ",CONTEXP = " + NumberUtil.toString(CONTEXP)
                 + ",CONREGI = " + NumberUtil.toString(CONREGI)
                 + ",CONCODP = " + NumberUtil.toString(CONCODP)
                 + " where " + getWhereCondition();
            update(query);
        }

        /// <summary>
        /// delete
        /// </summary>
        public override void delete()
        {
            // Removes only the row whose CONTCOD equals the field, through the inherited delete.
            string query = "delete from contter where " + getWhereCondition();
            delete(query);
        }

        /// <summary>
        /// Lock
        /// </summary>
        public bool Lock()
        {
            // FOR UPDATE NOWAIT asks the database to lock the matching row and to fail at once,
            // rather than wait, if another transaction holds it. The lock lasts until that
            // transaction ends.
            string query = "select * from contter where " + getWhereCondition() + " for update nowait";
            return read(query);
        }

        /// <summary>
        /// getWhereCondition
        /// </summary>
        public String getWhereCondition()
        {
            // The filter carries only the key. For CONTCOD 12 it reads "CONTCOD = " followed by 12
            // as formatted by NumberUtil.toString.
            String condition = "CONTCOD = " + NumberUtil.toString(CONTCOD);
            return condition;
        }


        //-------------------------SETTERS-----------------------------
        /// <summary>
        /// setCONTCOD
        /// </summary>
        public void setCONTCOD(int CONTCOD)
        {
            // Changing the key here retargets every later read, exists, update, delete and Lock to
            // the row with the new code.
            this.CONTCOD = CONTCOD;
        }
        /// <summary>
        /// setCONTTIM
        /// </summary>
        public void setCONTTIM(int CONTTIM)
        {
            // This and the remaining setters only store the value. Nothing reaches the database
            // until write or update runs.
            this.CONTTIM = CONTTIM;
        }
        /// <summary>
        /// setCONTCLI
        /// </summary>
        public void setCONTCLI(int CONTCLI)
        {
            this.CONTCLI = CONTCLI;
        }
        /// <summary>
        /// setCONTPRO
        /// </summary>
        public void setCONTPRO(int CONTPRO)
        {
            this.CONTPRO = CONTPRO;
        }
        /// <summary>
        /// setCONTBAN
        /// </summary>
        public void setCONTBAN(int CONTBAN)
        {
            this.CONTBAN = CONTBAN;
        }
        /// <summary>
        /// setCONTCLI1
        /// </summary>
        public void setCONTCLI1(int CONTCLI1)
        {
            this.CONTCLI1 = CONTCLI1;
        }
        /// <summary>
        /// setCONREFEC
        /// </summary>
        public void setCONREFEC(long CONREFEC)
        {
            // The long-valued fields take a long, matching the GetInt64 call that fills them in
            // load.
            this.CONREFEC = CONREFEC;
        }
        /// <summary>
        /// setCONEMPCLI
        /// </summary>
        public void setCONEMPCLI(int CONEMPCLI)
        {
            this.CONEMPCLI = CONEMPCLI;
        }
        /// <summary>
        /// setCONTINMVEN
        /// </summary>
        public void setCONTINMVEN(long CONTINMVEN)
        {
            this.CONTINMVEN = CONTINMVEN;
        }
        /// <summary>
        /// setCONTINT
        /// </summary>
        public void setCONTINT(long CONTINT)
        {
            this.CONTINT = CONTINT;
        }
        /// <summary>
        /// setCONTPV
        /// </summary>
        public void setCONTPV(long CONTPV)
        {
            this.CONTPV = CONTPV;
        }
        /// <summary>
        /// setCONPOLT
        /// </summary>
        public void setCONPOLT(long CONPOLT)
        {
            this.CONPOLT = CONPOLT;
        }
        /// <summary>
        /// setCONTEXP
        /// </summary>
        public void setCONTEXP(long CONTEXP)
        {
            this.CONTEXP = CONTEXP;
        }
        /// <summary>
        /// setCONREGI
        /// </summary>
        public void setCONREGI(long CONREGI)
        {
            this.CONREGI = CONREGI;
        }
        /// <summary>
        /// setCONCODP
        /// </summary>
        public void setCONCODP(long CONCODP)
        {
            this.CONCODP = CONCODP;
        }

        //-------------------------GETTERS-----------------------------
        /// <summary>
        /// getCONTCOD
        /// </summary>
        public int getCONTCOD()
        {
            // The getters return whatever load or a setter last stored, without querying the
            // database.
            return CONTCOD;
        }
        /// <summary>
        /// getCONTTIM
        /// </summary>
        public int getCONTTIM()
        {
            return CONTTIM;
        }
        /// <summary>
        /// getCONTCLI
        /// </summary>
        public int getCONTCLI()
        {
            return CONTCLI;
        }
        /// <summary>
        /// getCONTPRO
        /// </summary>
        public int getCONTPRO()
        {
            return CONTPRO;
        }
        /// <summary>
        /// getCONTBAN
        /// </summary>
        public int getCONTBAN()
        {
            return CONTBAN;
        }
        /// <summary>
        /// getCONTCLI1
        /// </summary>
        public int getCONTCLI1()
        {
            return CONTCLI1;
        }
        /// <summary>
        /// getCONREFEC
        /// </summary>
        public long getCONREFEC()
        {
            return CONREFEC;
        }
        /// <summary>
        /// getCONEMPCLI
        /// </summary>
        public int getCONEMPCLI()
        {
            return CONEMPCLI;
        }
        /// <summary>
        /// getCONTINMVEN
        /// </summary>
        public long getCONTINMVEN()
        {
            return CONTINMVEN;
        }
        /// <summary>
        /// getCONTINT
        /// </summary>
        public long getCONTINT()
        {
            return CONTINT;
        }
        /// <summary>
        /// getCONTPV
        /// </summary>
        public long getCONTPV()
        {
            return CONTPV;
        }
        /// <summary>
        /// getCONPOLT
        /// </summary>
        public long getCONPOLT()
        {
            return CONPOLT;
        }
        /// <summary>
        /// getCONTEXP
        /// </summary>
        public long getCONTEXP()
        {
            return CONTEXP;
        }
        /// <summary>
        /// getCONREGI
        /// </summary>
        public long getCONREGI()
        {
            return CONREGI;
        }
        /// <summary>
        /// getCONCODP
        /// </summary>
        public long getCONCODP()
        {
            // Each getter pairs with the setter of the same field, and none of them validates or
            // converts the value.
            return CONCODP;
        }

    }
}

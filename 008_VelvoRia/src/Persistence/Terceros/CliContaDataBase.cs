/*
 * Maps one cliconta row to fields: two integer key columns and nine string columns. It builds the
 * SQL that reads, tests, inserts, updates, deletes and locks that row through
 * GenericDataBaseElement. Integers go into the SQL unquoted through NumberUtil.toString, while
 * strings are quoted after Converter.fixString. The row is found by cltCod together with clrLin,
 * so both must be set before any single-row operation, and load fills all eleven fields from the
 * reader's current row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    public class CliContaDataBase:GenericDataBaseElement
    {
        /// <summary>
        /// First part of the key; together with clrLin it identifies one row. It defaults to 0
        /// until it is set or loaded, so an unset key addresses cltCod = 0.
        /// </summary>
        private int cltCod;
        /// <summary>
        /// Second part of the key, defaulting to 0 like cltCod. Rows sharing a cltCod are told
        /// apart by this value.
        /// </summary>
        private int clrLin;
        private string clrCNom;
        private string clrCCar;
        private string clrCTel;
        private string clrCMail;
        private string clrCTelM;
        private string clrCFax;
        private string clrCSec;
        private string clrCSecT;
        private string clrCSecE;

        public CliContaDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        {}

        public bool read()
        {
            string query="select * from cliconta where "+getWhereCondition();
            return base.read(query);
        }

        public bool exists()
        {
            string query="select * from cliconta where "+getWhereCondition();
            return base.exists(query);
        }

        /// <summary>
        /// Reads the two key columns with GetInt32 and the nine others with GetString, all by
        /// column name and all from the current row only.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.cltCod=reader.GetInt32("cltCod");
            this.clrLin=reader.GetInt32("clrLin");
            this.clrCNom=reader.GetString("clrCNom");
            this.clrCCar=reader.GetString("clrCCar");
            this.clrCTel=reader.GetString("clrCTel");
            this.clrCMail=reader.GetString("clrCMail");
            this.clrCTelM=reader.GetString("clrCTelM");
            this.clrCFax=reader.GetString("clrCFax");
            this.clrCSec=reader.GetString("clrCSec");
            this.clrCSecT=reader.GetString("clrCSecT");
            this.clrCSecE=reader.GetString("clrCSecE");
        }

        public override void write()
        {
                    // Integers are written without quotes and strings inside single quotes. The
                    // column list and the values list must keep the same order when a column is
                    // added.
                    string query="insert into cliconta(cltCod,clrLin,clrCNom,clrCCar,clrCTel,clrCMail,clrCTelM,clrCFax,clrCSec,clrCSecT,clrCSecE) values ("+NumberUtil.toString(this.cltCod)+","+NumberUtil.toString(this.clrLin)+",'"+Converter.fixString(this.clrCNom)+"','"+Converter.fixString(this.clrCCar)+"','"+Converter.fixString(this.clrCTel)+"','"+Converter.fixString(this.clrCMail)+"','"+Converter.fixString(this.clrCTelM)+"','"+Converter.fixString(this.clrCFax)+"','"+Converter.fixString(this.clrCSec)+"','"+Converter.fixString(this.clrCSecT)+"','"+Converter.fixString(this.clrCSecE)+"')";
                    base.write(query);
        }

        public override void update()
        {
                    // cltCod and clrLin are written back from the same fields the where clause
                    // uses, so in effect only the nine string columns change. Setting a new key
                    // first makes the where clause look for that new key.
                    string query="update cliconta set cltCod = "+NumberUtil.toString(this.cltCod)+", clrLin = "+NumberUtil.toString(this.clrLin)+", clrCNom = '"+Converter.fixString(this.clrCNom)+"', clrCCar = '"+Converter.fixString(this.clrCCar)+"', clrCTel = '"+Converter.fixString(this.clrCTel)+"', clrCMail = '"+Converter.fixString(this.clrCMail)+"', clrCTelM = '"+Converter.fixString(this.clrCTelM)+"', clrCFax = '"+Converter.fixString(this.clrCFax)+"', clrCSec = '"+Converter.fixString(this.clrCSec)+"', clrCSecT = '"+Converter.fixString(this.clrCSecT)+"', clrCSecE = '"+Converter.fixString(this.clrCSecE)+"' where "+this.getWhereCondition();
                    base.update(query);
        }

        public override void delete()
        {
                    string query="delete from cliconta where "+getWhereCondition();
                    base.delete(query);
        }

        public bool Lock()
        {
           // Appends "for update nowait" to lock the row for this cltCod and clrLin. The database
           // fails at once rather than waiting if the row is already locked, and the outcome is
           // the bool from base.read.
           string query="select * from cliconta where "+getWhereCondition()+" for update nowait";                        
           return base.read(query);
        }

        public string getWhereCondition()
        {
            // Both key parts are joined by and: for cltCod 12 and clrLin 3 the condition tests
            // cltCod against 12 and clrLin against 3, as formatted by NumberUtil.toString.
            string where="cltCod = "+NumberUtil.toString(cltCod)+" and clrLin = "+NumberUtil.toString(clrLin);
            return where;
        }

        /// <summary>
        /// Changing cltCod or clrLin changes which row read, exists, update, delete and Lock
        /// address.
        /// </summary>
        public void setcltCod(int cltCod)
        {
                this.cltCod=cltCod;
        }
        public void setclrLin(int clrLin)
        {
                this.clrLin=clrLin;
        }
        public void setclrCNom(string clrCNom)
        {
                this.clrCNom=clrCNom;
        }
        public void setclrCCar(string clrCCar)
        {
                this.clrCCar=clrCCar;
        }
        public void setclrCTel(string clrCTel)
        {
                this.clrCTel=clrCTel;
        }
        public void setclrCMail(string clrCMail)
        {
                this.clrCMail=clrCMail;
        }
        public void setclrCTelM(string clrCTelM)
        {
                this.clrCTelM=clrCTelM;
        }
        public void setclrCFax(string clrCFax)
        {
                this.clrCFax=clrCFax;
        }
        public void setclrCSec(string clrCSec)
        {
                this.clrCSec=clrCSec;
        }
        public void setclrCSecT(string clrCSecT)
        {
                this.clrCSecT=clrCSecT;
        }
        public void setclrCSecE(string clrCSecE)
        {
                this.clrCSecE=clrCSecE;
        }
        public int getcltCod()
        {
                return cltCod;
        }
        public int getclrLin()
        {
                return clrLin;
        }
        public string getclrCNom()
        {
                return clrCNom;
        }
        public string getclrCCar()
        {
                return clrCCar;
        }
        public string getclrCTel()
        {
                return clrCTel;
        }
        public string getclrCMail()
        {
                return clrCMail;
        }
        public string getclrCTelM()
        {
                return clrCTelM;
        }
        public string getclrCFax()
        {
                return clrCFax;
        }
        public string getclrCSec()
        {
                return clrCSec;
        }
        public string getclrCSecT()
        {
                return clrCSecT;
        }
        public string getclrCSecE()
        {
                return clrCSecE;
        }
    }
}

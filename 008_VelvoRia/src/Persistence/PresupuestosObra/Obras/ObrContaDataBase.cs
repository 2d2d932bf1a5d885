/*
 * Maps one row of the OBRCONTA table, identified by the pair ObrCod and ObrLin, onto private
 * fields that callers fill through the setters or that load fills from a data reader. read,
 * exists, Lock, update and delete all build their SQL from getWhereCondition, so both key fields
 * must hold the target row's values before any of them is called. write inserts every field as a
 * new row. Each string value goes through Converter.fixString and is placed inside single quotes,
 * while ObrLin goes in unquoted through NumberUtil.toString. The assembled text is then handed to
 * the matching GenericDataBaseElement method.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{
    /// <summary>
    /// Each field matches one OBRCONTA column of the same name; only ObrLin is numeric, and it is
    /// the one value written into SQL without quotes.
    /// </summary>
    public class ObrContaDataBase : GenericDataBaseElement
    {

        private string ObrCod;
        private int ObrLin;
        private string ObrCNom;
        private string ObrCCar;
        private string ObrCTel;
        private string ObrCMail;
        private string ObrCTelM;
        private string ObrCFax;
        private string ObrCSec;
        private string ObrCSecT;
        private string ObrCSecE;

        public ObrContaDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
        
        #region Metodos de tipo DataBase

        /// <summary>
        /// Loads the row whose key matches the current ObrCod and ObrLin, so set both through the
        /// setters first.
        /// </summary>
        public bool read()
        {
            
            string sql = "select * from OBRCONTA where " + getWhereCondition();
            
            return read(sql);
        }

        /// <summary>
        /// Runs the same keyed query as read but hands it to the base exists check.
        /// </summary>
        public bool exists()
        {
            
            string sql = "select * from OBRCONTA where " + getWhereCondition();
            
            return exists(sql);
        }

        /// <summary>
        /// Reads the columns by name, so the query that produced the reader must return all eleven
        /// OBRCONTA columns under these names, as select * does.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            ObrCod = reader.GetString("ObrCod");
            ObrLin = reader.GetInt32("ObrLin");
            ObrCNom = reader.GetString("ObrCNom");
            ObrCCar = reader.GetString("ObrCCar");
            ObrCTel = reader.GetString("ObrCTel");
            ObrCMail = reader.GetString("ObrCMail");
            ObrCTelM = reader.GetString("ObrCTelM");
            ObrCFax = reader.GetString("ObrCFax");
            ObrCSec = reader.GetString("ObrCSec");
            ObrCSecT = reader.GetString("ObrCSecT");
            ObrCSecE = reader.GetString("ObrCSecE");
        }

        /// <summary>
        /// The column list and the values list follow the same order, so adding a column means
        /// editing both in step.
        /// </summary>
        public override void write()
        {
            
            string sql = "insert into OBRCONTA(ObrCod,ObrLin,ObrCNom,ObrCCar,ObrCTel,ObrCMail,ObrCTelM,ObrCFax,ObrCSec,ObrCSecT,ObrCSecE)"
                         + " values ('" +  Converter.fixString(ObrCod) + "'," + NumberUtil.toString(ObrLin) 
                         + ",'" + Converter.fixString(ObrCNom) 
                         + "','" + Converter.fixString(ObrCCar) 
                         + "','" + Converter.fixString(ObrCTel) 
                         + "','" + Converter.fixString(ObrCMail) 
                         + "','" + Converter.fixString(ObrCTelM) 
                         + "','" + Converter.fixString(ObrCFax) 
                         + "','" + Converter.fixString(ObrCSec) 
                         + "','" + Converter.fixString(ObrCSecT) 
                         + "','" + Converter.fixString(ObrCSecE) 
                         + "')";

            write(sql);
        }

        /// <summary>
        /// The key columns are set from the same fields the where clause uses, so they keep their
        /// values. Moving a row to a new ObrCod or ObrLin therefore takes a delete followed by a
        /// write.
        /// </summary>
        public override void update()
        {
            
            string sql = "update OBRCONTA set "
							+ " ObrCod = '" + Converter.fixString(ObrCod) 
							+ "', ObrLin = " + NumberUtil.toString(ObrLin) 
							+ ", ObrCNom = '" + Converter.fixString(ObrCNom) 
							+ "', ObrCCar = '" + Converter.fixString(ObrCCar) 
							+ "', ObrCTel = '" + Converter.fixString(ObrCTel) 
							+ "', ObrCMail = '" + Converter.fixString(ObrCMail) 
							+ "', ObrCTelM = '" + Converter.fixString(ObrCTelM) 
							+ "', ObrCFax = '" + Converter.fixString(ObrCFax) 
							+ "', ObrCSec = '" + Converter.fixString(ObrCSec) 
							+ "', ObrCSecT = '" + Converter.fixString(ObrCSecT) 
							+ "', ObrCSecE = '" + Converter.fixString(ObrCSecE) + "'"
                         + " where " +  getWhereCondition();

            update(sql);
        }
        
        /// <summary>
        /// Removes only the single row matching both key fields. deleteByObra removes every line of
        /// a work.
        /// </summary>
        public override void delete()
        {
            string sql = "delete from OBRCONTA where " +  getWhereCondition();
            
            delete(sql);
        }

        /// <summary>
        /// Selects the keyed row with for update nowait, which asks the database to lock it without
        /// waiting. If another transaction already holds the lock, the statement fails instead of
        /// blocking.
        /// </summary>
        public bool Lock()
        {
            string sql = "select * from OBRCONTA where " + getWhereCondition() + " for update nowait";
        
            return read(sql);
        }
        #endregion


        #region Métodos auxiliares

        /// <summary>
        /// Builds the shared key filter. With ObrCod A1 and ObrLin 3, and fixString leaving A1 as
        /// it is, the result is ObrCod = 'A1'  and ObrLin = 3.
        /// </summary>
        public string getWhereCondition()
        {
      
            string sql = "ObrCod = '" + Converter.fixString(ObrCod) + "' "
                         +" and ObrLin = " + NumberUtil.toString(ObrLin) ;
            return sql;
        }

        #endregion

        #region getter's y Setter's
        public void setObrCod(string ObrCod) {this.ObrCod = ObrCod;} 
        public void setObrLin(int ObrLin) {this.ObrLin = ObrLin;} 
        public void setObrCNom(string ObrCNom) {this.ObrCNom = ObrCNom;} 
        public void setObrCCar(string ObrCCar) {this.ObrCCar = ObrCCar;} 
        public void setObrCTel(string ObrCTel) {this.ObrCTel = ObrCTel;} 
        public void setObrCMail(string ObrCMail) { this.ObrCMail = ObrCMail; }
        public void setObrCTelM(string ObrCTelM) { this.ObrCTelM = ObrCTelM; }
        public void setObrCFax(string ObrCFax) { this.ObrCFax = ObrCFax; }
        public void setObrCSec(string ObrCSec) { this.ObrCSec = ObrCSec; }
        public void setObrCSecT(string ObrCSecT) { this.ObrCSecT = ObrCSecT; }
        public void setObrCSecE(string ObrCSecE) { this.ObrCSecE = ObrCSecE; }
        


        public string getObrCod() {return ObrCod;}
        public int getObrLin() {return ObrLin;} 
        public string getObrCNom() {return ObrCNom;}
        public string getObrCCar() {return ObrCCar;}
        public string getObrCTel() {return ObrCTel;}
        public string getObrCMail() { return ObrCMail; }
        public string getObrCTelM() {return ObrCTelM;}
        public string getObrCFax() { return ObrCFax; }
        public string getObrCSec() { return ObrCSec; }
        public string getObrCSecT() {return ObrCSecT;}
        public string getObrCSecE() { return ObrCSecE; }
        #endregion
        /// <summary>
        /// Ignores this instance's fields and deletes every OBRCONTA row whose ObrCod equals the
        /// argument, whatever its ObrLin.
        /// </summary>
        internal void deleteByObra(string obrcod)
        {
            string sql = "delete from OBRCONTA where ObrCod = '" + Converter.fixString(obrcod) + "'";
            delete(sql);
        }
    }
}

using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Knows how to save, read, and update DomiciliDataBase. 
    /// </summary>
    public class DomiciliDataBase : GenericDataBaseElement
    {
        /// <summary> </summary> 
        private string DomCod;

        /// <summary> </summary> 
        private string DomDen;

        /// <summary> </summary> 
        private int DomBTerc;

        /// <summary> </summary> 
        private int DomBTerDoc;

        /// <summary> </summary> 
        private int DomEspBlad;

        /// <summary> </summary> 
        private int DomModPBCo;

        /// <summary> </summary> 
        private int DomModCPCo;

        /// <summary> </summary> 
        private int DomModCTCo;

        /// <summary> </summary> 
        private string ComSub;

        /// <summary> </summary> 
        private int DomArchCon;

        /// <summary>
        /// These six fields are never filled by load; only loadCuenta or loadCuentaContable set
        /// them, so they stay null on records read through read or exists.
        /// </summary>
        private string BARDCTC;
        private string BARDCTB;
        private string BARDDE;
        private string BARBANC;
        private string BARAGEC;
        private string BARDDC;

        /// <summary> 
        /// Constructor. 
        /// </summary> 
        public DomiciliDataBase(DataBaseAccess dataBaseAccess)
            :base(dataBaseAccess)
        {
        }

        /// <summary> 
        /// Reads if the query sentence return any row. 
        /// </summary> 
        /// <returns>if the existing DomiciliDataBase</returns> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public bool read() 
        {
            string query;
            query = "select * from domicili";
            // The key condition comes from getWhereCondition, so DomCod must be set before this
            // call; a null DomCod still yields a condition on the key alone.
            query = query + " where " + getWhereCondition();
            return read(query);
        } 

        /// <summary> 
        /// Checks if the query sentence return any row. 
        /// </summary> 
        /// <returns>if the existing DomiciliDataBase</returns> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public bool exists() 
        {
            string query;
            query = "select * from domicili";
            // Same key condition as read; this only reports whether a row matches and leaves the
            // fields as they are.
            query = query + " where " + getWhereCondition();
            return exists(query);
        } 

        /// <summary> 
        /// Load the data from the Incoming NotNullDataReader. 
        /// </summary> 
        /// <param name="reader"> 
        ///  The Incoming NotNullDataReader object with the temp data read form the repository. 
        /// </param> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        internal override void load(NotNullDataReader reader)
        {
            // Column names here must match the domicili table; every query whose rows reach this
            // method must return at least these ten columns.
            DomCod = reader.GetString("DomCod");
            DomDen = reader.GetString("DomDen");
            DomBTerc = reader.GetInt32("DomBTerc");
            DomBTerDoc = reader.GetInt32("DomBTerDoc");
            DomEspBlad = reader.GetInt32("DomEspBlad");
            DomModPBCo = reader.GetInt32("DomModPBCo");
            DomModCPCo = reader.GetInt32("DomModCPCo");
            DomModCTCo = reader.GetInt32("DomModCTCo");
            ComSub = reader.GetString("ComSub");
            DomArchCon = reader.GetInt32("DomArchCon");
        } 

        /// <summary> 
        /// Knows how to write in a persistence repository. So, it generates a SQL insert 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public override void write()
        {
            // The column order in this list must match the order of the values appended below; a
            // field added to one list must be added to the other in the same place.
            string SQLinsert = "insert into domicili(DomCod,DomDen,DomBTerc,DomBTerDoc,DomEspBlad,DomModPBCo,DomModCPCo,DomModCTCo,ComSub,DomArchCon) values (";
            // Text values are wrapped in single quotes after passing through Converter.fixString,
            // while numeric values go in unquoted.
            SQLinsert += "'"+Converter.fixString(DomCod)+"',"; 
            SQLinsert += "'"+Converter.fixString(DomDen)+"',"; 
            SQLinsert += ""+NumberUtil.toString(DomBTerc)+","; 
            SQLinsert += ""+NumberUtil.toString(DomBTerDoc)+","; 
            SQLinsert += ""+NumberUtil.toString(DomEspBlad)+","; 
            SQLinsert += ""+NumberUtil.toString(DomModPBCo)+","; 
            SQLinsert += ""+NumberUtil.toString(DomModCPCo)+","; 
            SQLinsert += ""+NumberUtil.toString(DomModCTCo)+","; 
            SQLinsert += "'"+Converter.fixString(ComSub)+"',"; 
            SQLinsert += ""+NumberUtil.toString(DomArchCon)+"";
            SQLinsert += ")";

            write(SQLinsert);
        } 

        /// <summary> 
        /// Knows how to update DomiciliDataBase in a persistence repository. So, it generates a SQL update 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If there is any unexpected condition.</exception> 
        public override void update()
        {
            // DomCod is also written in the set list, but the where clause uses the same field, so
            // the key value stays the same row unless the field was changed before the call.
            string SQLupdate = "update domicili set";
            SQLupdate += " DomCod = '"+Converter.fixString(DomCod)+"' "; 
            SQLupdate += ", DomDen = '"+Converter.fixString(DomDen)+"' "; 
            SQLupdate += ", DomBTerc = "+NumberUtil.toString(DomBTerc)+" "; 
            SQLupdate += ", DomBTerDoc = "+NumberUtil.toString(DomBTerDoc)+" "; 
            SQLupdate += ", DomEspBlad = "+NumberUtil.toString(DomEspBlad)+" "; 
            SQLupdate += ", DomModPBCo = "+NumberUtil.toString(DomModPBCo)+" "; 
            SQLupdate += ", DomModCPCo = "+NumberUtil.toString(DomModCPCo)+" "; 
            SQLupdate += ", DomModCTCo = "+NumberUtil.toString(DomModCTCo)+" "; 
            SQLupdate += ", ComSub = '"+Converter.fixString(ComSub)+"' "; 
            SQLupdate += ", DomArchCon = "+NumberUtil.toString(DomArchCon)+" "; 
            SQLupdate += " where " + getWhereCondition();
            update(SQLupdate);
        } 

        /// <summary> 
        /// Knows how to delete DomiciliDataBase in a persistence repository. So, it generates a SQL delete 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public override void delete()
        {
            // Deletes only the row whose DomCod matches the current field value.
            string SQLdelete = "delete from domicili";
            SQLdelete = SQLdelete + " where " + getWhereCondition();
            delete(SQLdelete);
        }

        /// <summary> 
        /// Checks if the query sentence return any row. 
        /// </summary> 
        /// <returns>if the existing DomiciliDataBase</returns> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public bool existsParaEmpresa(string sCodEmpresa) 
        {
            string query;
            // The join on DOMBTERC and DOMBTERDOC ties the arrangement to its bank account row in
            // TebDom, whose BARDEMC holds the company code.
            query = "SELECT * FROM Domicili INNER JOIN TebDom ON ";
            query += "(Domicili.DOMBTERC = TebDom.BARCOD AND Domicili.DOMBTERDOC = TebDom.BARDNRO) ";
            // True only when the arrangement exists and its linked account belongs to the given
            // company; an arrangement with no matching TebDom row counts as absent.
            query = query + "WHERE " + getWhereCondition() + " AND TebDom.BARDEMC = '" + Converter.fixString(sCodEmpresa) + "' ";
            return exists(query);
        }

        /// <summary>
        /// Obtiene el siguiente número de pago para una domiciliación y un tipo de documento.
        /// </summary>
        /// <param name="codDomiciliacion">Código de la domiciliación</param>
        /// <param name="sDcpTip">Tipo de documento</param>
        /// <returns>El siguiente número de pago</returns>
        public string getNroPago(string codDomiciliacion, string sDcpTip)
        {
            // Payment numbers are kept as text in DCPNRO; the two branches read the numeric part
            // from different positions depending on the document type.
            string query = "";
            // sDcpTip must not be null, since Equals is called on it directly.
            if (sDcpTip.Equals("G"))
            {
                // For type "G" the number is the seven characters from position 6, and only rows
                // whose first five characters match the fixed prefix are counted.
                query = "SELECT MAX(TO_NUMBER(SubStr(DCPNRO,6,7))) FROM DOCCP WHERE SubStr(DCPNRO,1,5) = '#CM#*'";
                query += " AND DCPTIP = '" + Converter.fixString(sDcpTip) + "' AND DCPDOM = '" + Converter.fixString(codDomiciliacion) + "'";
            }
            else
            {
                // For other types the number is the first seven characters, and only rows with '*'
                // at position 8 are counted.
                query = "SELECT MAX(TO_NUMBER(SubStr(DCPNRO,1,7))) FROM DOCCP WHERE SubStr(DCPNRO,8,1) = '*'";
                query += " AND DCPTIP = '" + Converter.fixString(sDcpTip) + "' AND DCPDOM = '" + Converter.fixString(codDomiciliacion) + "'";
            }

            NotNullDataReader reader = null;
            // The returned number never goes below 1000000, so it always has at least seven
            // digits.
            int lNroPago = 0;

            try
            {
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    // MAX returns one row even when nothing matches, so Read succeeds and the
                    // value comes from a null column here rather than from the else branch.
                    decimal x = reader.GetDecimal(0);
                    lNroPago = Convert.ToInt32(x);
                    // Any maximum below 1000000, including zero, restarts at 1000000; otherwise
                    // the next number is one past the maximum, so 1000004 gives 1000005.
                    if (lNroPago < 1000000)
                        lNroPago = 1000000;
                    else
                        lNroPago = lNroPago + 1;
                }
                else
                    lNroPago = 1000000;

            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // The message names getCuentaBancaria although it is raised from getNroPago.
                throw new PersistenceException("Error in class " + this.GetType().Name + " <getCuentaBancaria> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + " <getCuentaBancaria> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getCuentaBancaria> : " + e.Message, e);

            }
            finally
            {
                // The reader is closed whether the query succeeds or throws.
                if (reader != null)
                    reader.Close();
            }
            return lNroPago.ToString();
        }

        /// <summary>
        /// Returns the bank code, branch, check digits and account number joined into one string,
        /// or an empty string when no row matches.
        /// </summary>
        public string getCuentaBancaria(string codDomiciliacion)
        {
            // Goes from the arrangement to its account in TEBDOM and then to the bank in TEBAN for
            // bank and branch codes; the aliases are the names read back below.
            string query = "SELECT TEBAN.BARBANC Banco, TEBAN.BARAGEC Agencia, TEBDOM.BARDDC DC, TEBDOM.BARDCTB Cuenta" +
                            " FROM DOMICILI INNER JOIN TEBDOM ON (DOMICILI.DOMBTERC = TEBDOM.BARCOD AND DOMICILI.DOMBTERDOC = TEBDOM.BARDNRO) " +
                            " INNER JOIN TEBAN ON (TEBAN.BARCOD = TEBDOM.BARCOD) WHERE DOMICILI.DOMCOD = '" + Converter.fixString(codDomiciliacion) + "'";
            

            NotNullDataReader reader = null;
            string ccc = String.Empty;

            try
            {
                reader = dataBaseAccess.executeQuery(query);
                // Only the first row is used if the joins return more than one.
                if (reader.Read())
                {
                    // The parts are joined with no separator, so their lengths as stored decide
                    // where each part begins in the result.
                    ccc = reader.GetString("Banco") + reader.GetString("Agencia") + reader.GetString("DC") + reader.GetString("Cuenta");
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + " <getCuentaBancaria> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + " <getCuentaBancaria> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getCuentaBancaria> : " + e.Message, e);

            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return ccc;
        }

        /// <summary> 
        /// Load the data from the Incoming NotNullDataReader. 
        /// </summary> 
        /// <param name="reader"> 
        ///  The Incoming NotNullDataReader object with the temp data read form the repository. 
        /// </param> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        internal void loadCuenta(NotNullDataReader reader)
        {
            // Used only on rows from the join with TebDom; the columns come from that table and
            // are absent from a plain domicili query.
            BARDCTC = reader.GetString("BARDCTC");
            BARDCTB = reader.GetString("BARDCTB");
            BARDDE = reader.GetString("BARDDE");
        }

        /// <summary>
        /// Needs a row that joins TEBAN as well as TEBDOM, since BARBANC and BARAGEC come from
        /// TEBAN.
        /// </summary>
        internal void loadCuentaContable(NotNullDataReader reader)
        {
            BARBANC = reader.GetString("BARBANC");
            BARAGEC = reader.GetString("BARAGEC");
            BARDDC = reader.GetString("BARDDC");
            // BARDCTB is filled by both load methods, so whichever runs last sets its value.
            BARDCTB = reader.GetString("BARDCTB");
        }
        
        /// <summary> 
        /// Knows how to lock DomiciliDataBase in a persistence repository. So, it generates a SQL select 
        /// statement. With this statement internally the user lock the table row. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public bool Lock() 
        {
            // Uses Oracle's "for update nowait": the row stays locked until the surrounding
            // transaction ends, and a row already locked elsewhere makes the statement fail at
            // once instead of waiting.
            string query ="select * from domicili";
            query+=" where "+getWhereCondition()+" for update nowait";
            return read(query);
        }

        /// <summary> 
        /// Knows how to get a condition to search an exact match. For this purposes it gets 
        /// the key fields : <code>DomCod</code>, building a SQL condition. 
        /// </summary> 
        /// <returns>The SQL condition.</returns> 
        public string getWhereCondition()
        {
            string sql;
            // DomCod is the only key field.
            sql= "DomCod = '"+Converter.fixString(DomCod)+"'"; 
            return sql;
        } 

        /// <summary> Set property value</summary>
        public void setDomCod(string DomCod)
        {
            this.DomCod = DomCod;
        } 

        /// <summary> Set property value</summary>
        public void setDomDen(string DomDen)
        {
            this.DomDen = DomDen;
        } 

        /// <summary> Set property value</summary>
        public void setDomBTerc(int DomBTerc)
        {
            this.DomBTerc = DomBTerc;
        } 

        /// <summary> Set property value</summary>
        public void setDomBTerDoc(int DomBTerDoc)
        {
            this.DomBTerDoc = DomBTerDoc;
        } 

        /// <summary> Set property value</summary>
        public void setDomEspBlad(int DomEspBlad)
        {
            this.DomEspBlad = DomEspBlad;
        } 

        /// <summary> Set property value</summary>
        public void setDomModPBCo(int DomModPBCo)
        {
            this.DomModPBCo = DomModPBCo;
        } 

        /// <summary> Set property value</summary>
        public void setDomModCPCo(int DomModCPCo)
        {
            this.DomModCPCo = DomModCPCo;
        } 

        /// <summary> Set property value</summary>
        public void setDomModCTCo(int DomModCTCo)
        {
            this.DomModCTCo = DomModCTCo;
        } 

        /// <summary> Set property value</summary>
        public void setComSub(string ComSub)
        {
            this.ComSub = ComSub;
        } 

        /// <summary> Set property value</summary>
        public void setDomArchCon(int DomArchCon)
        {
            this.DomArchCon = DomArchCon;
        } 

        /// <summary> Get property value</summary>
        public string getDomCod()
        {
            return DomCod;
        } 

        /// <summary> Get property value</summary>
        public string getDomDen()
        {
            return DomDen;
        } 

        /// <summary> Get property value</summary>
        public int getDomBTerc()
        {
            return DomBTerc;
        } 

        /// <summary> Get property value</summary>
        public int getDomBTerDoc()
        {
            return DomBTerDoc;
        } 

        /// <summary> Get property value</summary>
        public int getDomEspBlad()
        {
            return DomEspBlad;
        } 

        /// <summary> Get property value</summary>
        public int getDomModPBCo()
        {
            return DomModPBCo;
        } 

        /// <summary> Get property value</summary>
        public int getDomModCPCo()
        {
            return DomModCPCo;
        } 

        /// <summary> Get property value</summary>
        public int getDomModCTCo()
        {
            return DomModCTCo;
        } 

        /// <summary> Get property value</summary>
        public string getComSub()
        {
            return ComSub;
        } 

        /// <summary> Get property value</summary>
        public int getDomArchCon()
        {
            return DomArchCon;
        }

        /// <summary> Get property value</summary>
        public string getBARDCTC()
        {
            return BARDCTC;
        }

        /// <summary> Get property value</summary>
        public string getBARDCTB()
        {
            return BARDCTB;
        }

        /// <summary> Get property value</summary>
        public string getBARDDE()
        {
            return BARDDE;
        }

        /// <summary> Get property value</summary>
        public string getBARBANC()
        {
            return BARBANC;
        }

        /// <summary> Get property value</summary>
        public string getBARAGEC()
        {
            return BARAGEC;
        }

        /// <summary> Get property value</summary>
        public string getBARDDC()
        {
            return BARDDC;
        }
    } 
 
}

/*
 * Maps one row of the ejercici table to an object and builds the SQL text that reads, checks,
 * inserts, updates and deletes that row. Callers set the key with setEMIBCOD and setEjCod, or get
 * it filled by load, before calling read, exists, update or delete, because getWhereCondition
 * builds every row filter from those two fields. load copies the reader's current row into the
 * private fields, and the setters and getters expose those fields one to one. write and update
 * turn every field back into one SQL string. The two getEjercicioAnterior overloads and
 * getPrimeraFecha run their own queries on the same table from their arguments and do not use the
 * instance's fields.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad
{

    /// <summary>
    /// Holds one ejercici row in memory and builds SQL from it, with each private field named after
    /// the column it is loaded from and written to.
    /// </summary>
    public class EjerciciDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// EMIBCOD and EjCod together form the row key: getWhereCondition uses only these two, so
        /// they must be set before read, exists, update or delete is called.
        /// </summary>
        private string EMIBCOD;
        private string EjCod;
        /// <summary>
        /// Kept as int, but load reads it as a decimal column and converts it, so fractional
        /// database values do not survive a round trip.
        /// </summary>
        private int EjN_Asi;
        /// <summary>
        /// The three dates are written through DateUtil.getDateRepresentation without added quotes,
        /// so the helper's output goes into the SQL text exactly as it is returned.
        /// </summary>
        private DateTime EjFIni;
        private DateTime EjFFin;
        private DateTime EjFCie;
        /// <summary>
        /// Both decimals are written unquoted through NumberUtil.toString in write and update.
        /// </summary>
        private decimal EjPProPro;
        private decimal EjPProDev;
        private string EjPre;
        private string EjAna;
        private string EjCos;
        /// <summary>
        /// The container's getLargoCta joins on this value against NivelCta.EjNNro to pick the
        /// account length for the exercise.
        /// </summary>
        private int EjNNivel;
        private int EjCNiv;
        /// <summary>
        /// Container queries treat the value 'N' as inactive and any other non-null value as
        /// active.
        /// </summary>
        private string EjAct;
        /// <summary>
        /// From CtaEmR through EjCtaRes every field is a string column that is copied as is in load
        /// and written between single quotes after Converter.fixString.
        /// </summary>
        private string CtaEmR;
        private string CtaEjR;
        private string CtaIRC;
        private string CtaEmS;
        private string CtaEjS;
        private string CtaISC;
        private string CtaEmDS;
        private string CtaEjDS;
        private string CtaIDSC;
        private string CtaEmDR;
        private string CtaEjDR;
        private string CtaIDRC;
        private string CtaEmIFA;
        private string CtaEjIFA;
        private string CtaIFAC;
        private string CtaEmIFP;
        private string CtaEjIFP;
        private string CtaIFPC;
        private string CtaEmIFT;
        private string CtaEjIFT;
        private string CtaIFTC;
        private string CtaIRR;
        private string CtaIRS;
        private string CtaEmIRR;
        private string CtaEjIRR;
        private string CtaEmIRS;
        private string CtaEjIRS;
        private string EjCtaRes;


        /// <summary>
        /// Only hands dataBaseAccess to the base class; every field keeps its default (null for
        /// strings, zero for numbers, default(DateTime) for dates) until load or the setters fill
        /// it.
        /// </summary>
        public EjerciciDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Looks up the single row matching the current EMIBCOD and EjCod and returns the inherited
        /// read's Boolean result; with the key fields unset the filter compares against whatever
        /// Converter.fixString makes of null.
        /// </summary>
        public Boolean read()
        {
            string query = "select * from ejercici where " + getWhereCondition();
            return read(query);
        }

        /// <summary>
        /// Runs the same keyed select as read but only asks the inherited exists whether a row
        /// comes back, so it can check for a duplicate key before write.
        /// </summary>
        public Boolean exists()
        {
            string query = "select * from ejercici where " + getWhereCondition();
            return exists(query);
        }

        /// <summary>
        /// Copies the reader's current row into the fields; the caller must already have advanced
        /// the reader, as the container's load does with Read before each call.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            EjCod = reader.GetString("EjCod");
            // Decimal.ToInt32 truncates toward zero, so a stored 12.9 becomes 12; a value outside
            // the int range throws OverflowException.
            EjN_Asi = Decimal.ToInt32(reader.GetDecimal("EjN_Asi"));
            EjFIni = reader.GetDateTime("EjFIni");
            EjFFin = reader.GetDateTime("EjFFin");
            EjFCie = reader.GetDateTime("EjFCie");
            EjPProPro = reader.GetDecimal("EjPProPro");
            EjPProDev = reader.GetDecimal("EjPProDev");
            EjPre = reader.GetString("EjPre");
            EjAna = reader.GetString("EjAna");
            EjCos = reader.GetString("EjCos");
            // Unlike EjN_Asi, these two level columns are read directly as Int32.
            EjNNivel = reader.GetInt32("EjNNivel");
            EjCNiv = reader.GetInt32("EjCNiv");
            EjAct = reader.GetString("EjAct");
            CtaEmR = reader.GetString("CtaEmR");
            CtaEjR = reader.GetString("CtaEjR");
            CtaIRC = reader.GetString("CtaIRC");
            CtaEmS = reader.GetString("CtaEmS");
            CtaEjS = reader.GetString("CtaEjS");
            CtaISC = reader.GetString("CtaISC");
            CtaEmDS = reader.GetString("CtaEmDS");
            CtaEjDS = reader.GetString("CtaEjDS");
            CtaIDSC = reader.GetString("CtaIDSC");
            CtaEmDR = reader.GetString("CtaEmDR");
            CtaEjDR = reader.GetString("CtaEjDR");
            CtaIDRC = reader.GetString("CtaIDRC");
            CtaEmIFA = reader.GetString("CtaEmIFA");
            CtaEjIFA = reader.GetString("CtaEjIFA");
            CtaIFAC = reader.GetString("CtaIFAC");
            CtaEmIFP = reader.GetString("CtaEmIFP");
            CtaEjIFP = reader.GetString("CtaEjIFP");
            CtaIFPC = reader.GetString("CtaIFPC");
            CtaEmIFT = reader.GetString("CtaEmIFT");
            CtaEjIFT = reader.GetString("CtaEjIFT");
            CtaIFTC = reader.GetString("CtaIFTC");
            CtaIRR = reader.GetString("CtaIRR");
            CtaIRS = reader.GetString("CtaIRS");
            CtaEmIRR = reader.GetString("CtaEmIRR");
            CtaEjIRR = reader.GetString("CtaEjIRR");
            CtaEmIRS = reader.GetString("CtaEmIRS");
            CtaEjIRS = reader.GetString("CtaEjIRS");
            EjCtaRes = reader.GetString("EjCtaRes");
        }

        /// <summary>
        /// Builds a single insert listing all 42 columns, then the values in the same order; a
        /// column added to one list must be added at the same position in the other.
        /// </summary>
        public override void write()
        {
            string query = "insert into ejercici(EMIBCOD,EjCod,EjN_Asi,EjFIni,EjFFin,EjFCie,EjPProPro,EjPProDev,EjPre,EjAna,EjCos,"
                            +"EjNNivel,EjCNiv,EjAct,CtaEmR,CtaEjR,CtaIRC,CtaEmS,CtaEjS,CtaISC,CtaEmDS,CtaEjDS,CtaIDSC,CtaEmDR,CtaEjDR,"
                            +"CtaIDRC,CtaEmIFA,CtaEjIFA,CtaIFAC,CtaEmIFP,CtaEjIFP,CtaIFPC,CtaEmIFT,CtaEjIFT,CtaIFTC,CtaIRR,CtaIRS,"
                            +"CtaEmIRR,CtaEjIRR,CtaEmIRS,CtaEjIRS,EjCtaRes) values (" 
                            + "'" + Converter.fixString(EMIBCOD) + "',"
                            + "'" + Converter.fixString(EjCod) + "',"
                            + NumberUtil.toString(EjN_Asi) + ","
                            + DateUtil.getDateRepresentation(EjFIni) + ","
                            + DateUtil.getDateRepresentation(EjFFin) + ","
                            + DateUtil.getDateRepresentation(EjFCie) + ","
                            + NumberUtil.toString(EjPProPro) + ","
                            + NumberUtil.toString(EjPProDev) + ","
                            + "'" + Converter.fixString(EjPre) + "',"
                            + "'" + Converter.fixString(EjAna) + "',"
                            + "'" + Converter.fixString(EjCos) + "',"
                            + NumberUtil.toString(EjNNivel) + ","
                            + NumberUtil.toString(EjCNiv) + ","
                            + "'" + Converter.fixString(EjAct) + "',"
                            + "'" + Converter.fixString(CtaEmR) + "',"
                            + "'" + Converter.fixString(CtaEjR) + "',"
                            + "'" + Converter.fixString(CtaIRC) + "',"
                            + "'" + Converter.fixString(CtaEmS) + "',"
                            + "'" + Converter.fixString(CtaEjS) + "',"
                            + "'" + Converter.fixString(CtaISC) + "',"
                            + "'" + Converter.fixString(CtaEmDS) + "',"
                            + "'" + Converter.fixString(CtaEjDS) + "',"
                            + "'" + Converter.fixString(CtaIDSC) + "',"
                            + "'" + Converter.fixString(CtaEmDR) + "',"
                            + "'" + Converter.fixString(CtaEjDR) + "',"
                            + "'" + Converter.fixString(CtaIDRC) + "',"
                            + "'" + Converter.fixString(CtaEmIFA) + "',"
                            + "'" + Converter.fixString(CtaEjIFA) + "',"
                            + "'" + Converter.fixString(CtaIFAC) + "',"
                            + "'" + Converter.fixString(CtaEmIFP) + "',"
                            + "'" + Converter.fixString(CtaEjIFP) + "',"
                            + "'" + Converter.fixString(CtaIFPC) + "',"
                            + "'" + Converter.fixString(CtaEmIFT) + "',"
                            + "'" + Converter.fixString(CtaEjIFT) + "',"
                            + "'" + Converter.fixString(CtaIFTC) + "',"
                            + "'" + Converter.fixString(CtaIRR) + "',"
                            + "'" + Converter.fixString(CtaIRS) + "',"
                            + "'" + Converter.fixString(CtaEmIRR) + "',"
                            + "'" + Converter.fixString(CtaEjIRR) + "',"
                            + "'" + Converter.fixString(CtaEmIRS) + "',"
                            + "'" + Converter.fixString(CtaEjIRS) + "',"
                            + "'" + Converter.fixString(EjCtaRes) + "')";
            // Hands the finished statement to the inherited write, which runs it through the
            // shared dataBaseAccess.
            write(query);
        }

        /// <summary>
        /// Sets every column, including the key columns EMIBCOD and EjCod, and filters with
        /// getWhereCondition, which reads the same current fields. Changing the key through the
        /// setters before this call therefore targets the row with the new key rather than renaming
        /// the old one.
        /// </summary>
        public override void update()
        {
            string query = "update ejercici set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', "
                                               + "EjCod = '" + Converter.fixString(EjCod) + "', "
                                               + "EjN_Asi = " + NumberUtil.toString(EjN_Asi) + ", "
                                               + "EjFIni = " + DateUtil.getDateRepresentation(EjFIni) + ", "
                                               + "EjFFin = " + DateUtil.getDateRepresentation(EjFFin) + ", "
                                               + "EjFCie = " + DateUtil.getDateRepresentation(EjFCie) + ", "
                                               + "EjPProPro = " + NumberUtil.toString(EjPProPro) + ", "
                                               + "EjPProDev = " + NumberUtil.toString(EjPProDev) + ", "
                                               + "EjPre = '" + Converter.fixString(EjPre) + "', "
                                               + "EjAna = '" + Converter.fixString(EjAna) + "', "
                                               + "EjCos = '" + Converter.fixString(EjCos) + "', "
                                               + "EjNNivel = " + NumberUtil.toString(EjNNivel) + ", "
                                               + "EjCNiv = " + NumberUtil.toString(EjCNiv) + ", "
                                               + "EjAct = '" + Converter.fixString(EjAct) + "', "
                                               + "CtaEmR = '" + Converter.fixString(CtaEmR) + "', "
                                               + "CtaEjR = '" + Converter.fixString(CtaEjR) + "', "
                                               + "CtaIRC = '" + Converter.fixString(CtaIRC) + "', "
                                               + "CtaEmS = '" + Converter.fixString(CtaEmS) + "', "
                                               + "CtaEjS = '" + Converter.fixString(CtaEjS) + "', "
                                               + "CtaISC = '" + Converter.fixString(CtaISC) + "', "
                                               + "CtaEmDS = '" + Converter.fixString(CtaEmDS) + "', "
                                               + "CtaEjDS = '" + Converter.fixString(CtaEjDS) + "', "
                                               + "CtaIDSC = '" + Converter.fixString(CtaIDSC) + "', "
                                               + "CtaEmDR = '" + Converter.fixString(CtaEmDR) + "', "
                                               + "CtaEjDR = '" + Converter.fixString(CtaEjDR) + "', "
                                               + "CtaIDRC = '" + Converter.fixString(CtaIDRC) + "', "
                                               + "CtaEmIFA = '" + Converter.fixString(CtaEmIFA) + "', "
                                               + "CtaEjIFA = '" + Converter.fixString(CtaEjIFA) + "', "
                                               + "CtaIFAC = '" + Converter.fixString(CtaIFAC) + "', "
                                               + "CtaEmIFP = '" + Converter.fixString(CtaEmIFP) + "', "
                                               + "CtaEjIFP = '" + Converter.fixString(CtaEjIFP) + "', "
                                               + "CtaIFPC = '" + Converter.fixString(CtaIFPC) + "', "
                                               + "CtaEmIFT = '" + Converter.fixString(CtaEmIFT) + "', "
                                               + "CtaEjIFT = '" + Converter.fixString(CtaEjIFT) + "', "
                                               + "CtaIFTC = '" + Converter.fixString(CtaIFTC) + "', "
                                               + "CtaIRR = '" + Converter.fixString(CtaIRR) + "', "
                                               + "CtaIRS = '" + Converter.fixString(CtaIRS) + "', "
                                               + "CtaEmIRR = '" + Converter.fixString(CtaEmIRR) + "', "
                                               + "CtaEjIRR = '" + Converter.fixString(CtaEjIRR) + "', "
                                               + "CtaEmIRS = '" + Converter.fixString(CtaEmIRS) + "', "
                                               + "CtaEjIRS = '" + Converter.fixString(CtaEjIRS) + "', "
                                               + "EjCtaRes = '" + Converter.fixString(EjCtaRes) + "' where " + getWhereCondition(); 
            // Runs the built statement through the inherited update.
            update(query);
        }

        /// <summary>
        /// Removes the row matching the current key fields; at most the rows with that EMIBCOD and
        /// EjCod pair are affected.
        /// </summary>
        public override void delete()
        {
            string query = "delete from ejercici where " + getWhereCondition(); 
            delete(query);
        }

        /// <summary>
        /// Builds the key filter shared by read, exists, update and delete. For EMIBCOD "01" and
        /// EjCod "E1", and assuming fixString leaves them unchanged, it returns EMIBCOD = '01' and
        /// EjCod = 'E1'.
        /// </summary>
        public string getWhereCondition()
        {
            string whereCondition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + 
                                  "' and EjCod = '" + Converter.fixString(EjCod) + "'";
            return whereCondition;
        }

        //! Devuelve el ejercicio anterior en base a la empresa y el ejercicio
        public string getEjercicioAnterior(string sEmibcod, string sEjercicio)
        {
            // Three nested selects: the innermost finds the start date of exercise sEjercicio, the
            // middle one takes the latest start date of the same company that is earlier than it,
            // and the outer one returns the EjCod having that start date. With exercises E1, E2
            // and E3 starting in that order, asking for E3 gives E2, and asking for E1 gives no
            // row.
            string query = "SELECT EJCOD FROM EJERCICI WHERE EMIBCOD = '" + Converter.fixString(sEmibcod) 
                + "' AND EJFINI = (SELECT MAX(EJFINI) FROM EJERCICI WHERE EMIBCOD = '" + Converter.fixString(sEmibcod) + "' AND EJFINI < (SELECT EJFINI FROM EJERCICI WHERE EMIBCOD = '"
                + Converter.fixString(sEmibcod) + "' AND EJCOD = '" + Converter.fixString(sEjercicio) + "'))";
            // The reader is declared outside the try so the finally block can close it even when
            // the query or Read throws.
            NotNullDataReader reader = null;
            // Stays empty when no earlier exercise exists or sEjercicio is unknown, since the MAX
            // then yields NULL and the equality matches no row.
            string s = string.Empty;
            try
            {
                reader = dataBaseAccess.executeQuery(query);
                // Only the first row is used; if two exercises share the chosen start date, the
                // one returned depends on the database's row order.
                if (reader.Read())
                {
                    s = reader.GetString("EJCOD");                   
                }
            }
            catch (Exception e)
            {
                // Any failure, including an error from the inner select returning more than one
                // row, is rethrown as a PersistenceException that names the class and method and
                // keeps the original as inner exception.
                throw new PersistenceException("Error in class " + GetType().Name + "<getEjercicioAnterior> : " + e.Message, e);
            }
            finally
            {
                // Closing in finally releases the reader on both the normal and the exception
                // path.
                if (reader != null)
                    reader.Close();
            }
            return s;
        }


        //! Devuelve el ejercicio anterior en base a la empresa y la fecha inicio
        public string getEjercicioAnterior(string sEmibcod, DateTime fechaDesde)
        {
            // Same nesting as the overload above, but the innermost select picks the exercise
            // whose range EjFIni to EjFFin contains fechaDesde, both ends inclusive. The date is
            // written with getCompleteDateRepresentation rather than getDateRepresentation.
            string query = "SELECT EJCOD FROM EJERCICI WHERE EMIBCOD = '" + Converter.fixString(sEmibcod)
                + "' AND EJFINI = (SELECT MAX(EJFINI) FROM EJERCICI WHERE EMIBCOD = '" + Converter.fixString(sEmibcod)
                + "' AND EJFINI < (SELECT EJFINI FROM EJERCICI WHERE EMIBCOD = '"
                + Converter.fixString(sEmibcod) + "' AND EJFINI <= " + DateUtil.getCompleteDateRepresentation(fechaDesde) + " AND EJFFIN >= " + DateUtil.getCompleteDateRepresentation(fechaDesde) + "))";
            // If no exercise contains fechaDesde the comparison against NULL finds nothing and an
            // empty string is returned. If two overlapping exercises contain it, the inner select
            // yields several rows and the database raises an error.
            NotNullDataReader reader = null;
            string s = string.Empty;
            try
            {
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    s = reader.GetString("EJCOD");
                }
            }
            catch (Exception e)
            {
                // Errors are wrapped exactly as in the other overload, with the same method name
                // in the message.
                throw new PersistenceException("Error in class " + GetType().Name + "<getEjercicioAnterior> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return s;
        }

        /// <summary>
        /// Returns the earliest EjFIni over all exercises of the company; how an empty result (MIN
        /// over no rows gives NULL) is turned into a DateTime is left to the inherited
        /// readDateTime.
        /// </summary>
        public DateTime getPrimeraFecha(string codEmpresa)
        {
            string query = "SELECT MIN(EjFIni) as Fecha FROM Ejercici WHERE EmIBCod ='" + Converter.fixString(codEmpresa) + "'";
            return readDateTime(query, "Fecha");
        }  
        /// <summary>
        /// The setters below only store their argument; nothing is written to the database until
        /// write, update or delete is called.
        /// </summary>
        public void setEMIBCOD(string EMIBCOD) 
        { 
            this.EMIBCOD = EMIBCOD; 
        } 
        
        public void setEjCod(string EjCod) 
        { 
            this.EjCod = EjCod; 
        } 
        
        /// <summary>
        /// Stored as given; write and update put it into the SQL unquoted through
        /// NumberUtil.toString.
        /// </summary>
        public void setEjN_Asi(int EjN_Asi) 
        { 
            this.EjN_Asi = EjN_Asi; 
        } 
        
        public void setEjFIni(DateTime EjFIni) 
        { 
            this.EjFIni = EjFIni; 
        } 
        
        public void setEjFFin(DateTime EjFFin) 
        { 
            this.EjFFin = EjFFin; 
        } 
        
        public void setEjFCie(DateTime EjFCie) 
        { 
            this.EjFCie = EjFCie; 
        } 
        
        public void setEjPProPro(decimal EjPProPro) 
        { 
            this.EjPProPro = EjPProPro; 
        } 
        
        public void setEjPProDev(decimal EjPProDev) 
        { 
            this.EjPProDev = EjPProDev; 
        } 
        
        public void setEjPre(string EjPre) 
        { 
            this.EjPre = EjPre; 
        } 
        
        public void setEjAna(string EjAna) 
        { 
            this.EjAna = EjAna; 
        } 
        
        public void setEjCos(string EjCos) 
        { 
            this.EjCos = EjCos; 
        } 
        
        public void setEjNNivel(int EjNNivel) 
        { 
            this.EjNNivel = EjNNivel; 
        } 
        
        public void setEjCNiv(int EjCNiv) 
        { 
            this.EjCNiv = EjCNiv; 
        } 
        
        /// <summary>
        /// The value 'N' makes the exercise inactive for the container's getEjerciciosActivos and
        /// readByDesc filters.
        /// </summary>
        public void setEjAct(string EjAct) 
        { 
            this.EjAct = EjAct; 
        } 
        
        public void setCtaEmR(string CtaEmR) 
        { 
            this.CtaEmR = CtaEmR; 
        } 
        
        public void setCtaEjR(string CtaEjR) 
        { 
            this.CtaEjR = CtaEjR; 
        } 
        
        public void setCtaIRC(string CtaIRC) 
        { 
            this.CtaIRC = CtaIRC; 
        } 
        
        public void setCtaEmS(string CtaEmS) 
        { 
            this.CtaEmS = CtaEmS; 
        } 
        
        public void setCtaEjS(string CtaEjS) 
        { 
            this.CtaEjS = CtaEjS; 
        } 
        
        public void setCtaISC(string CtaISC) 
        { 
            this.CtaISC = CtaISC; 
        } 
        
        public void setCtaEmDS(string CtaEmDS) 
        { 
            this.CtaEmDS = CtaEmDS; 
        } 
        
        public void setCtaEjDS(string CtaEjDS) 
        { 
            this.CtaEjDS = CtaEjDS; 
        } 
        
        public void setCtaIDSC(string CtaIDSC) 
        { 
            this.CtaIDSC = CtaIDSC; 
        } 
        
        public void setCtaEmDR(string CtaEmDR) 
        { 
            this.CtaEmDR = CtaEmDR; 
        } 
        
        public void setCtaEjDR(string CtaEjDR) 
        { 
            this.CtaEjDR = CtaEjDR; 
        } 
        
        public void setCtaIDRC(string CtaIDRC) 
        { 
            this.CtaIDRC = CtaIDRC; 
        } 
        
        public void setCtaEmIFA(string CtaEmIFA) 
        { 
            this.CtaEmIFA = CtaEmIFA; 
        } 
        
        public void setCtaEjIFA(string CtaEjIFA) 
        { 
            this.CtaEjIFA = CtaEjIFA; 
        } 
        
        public void setCtaIFAC(string CtaIFAC) 
        { 
            this.CtaIFAC = CtaIFAC; 
        } 
        
        public void setCtaEmIFP(string CtaEmIFP) 
        { 
            this.CtaEmIFP = CtaEmIFP; 
        } 
        
        public void setCtaEjIFP(string CtaEjIFP) 
        { 
            this.CtaEjIFP = CtaEjIFP; 
        } 
        
        public void setCtaIFPC(string CtaIFPC) 
        { 
            this.CtaIFPC = CtaIFPC; 
        } 
        
        public void setCtaEmIFT(string CtaEmIFT) 
        { 
            this.CtaEmIFT = CtaEmIFT; 
        } 
        
        public void setCtaEjIFT(string CtaEjIFT) 
        { 
            this.CtaEjIFT = CtaEjIFT; 
        } 
        
        public void setCtaIFTC(string CtaIFTC) 
        { 
            this.CtaIFTC = CtaIFTC; 
        } 
        
        public void setCtaIRR(string CtaIRR) 
        { 
            this.CtaIRR = CtaIRR; 
        } 
        
        public void setCtaIRS(string CtaIRS) 
        { 
            this.CtaIRS = CtaIRS; 
        } 
        
        public void setCtaEmIRR(string CtaEmIRR) 
        { 
            this.CtaEmIRR = CtaEmIRR; 
        } 
        
        public void setCtaEjIRR(string CtaEjIRR) 
        { 
            this.CtaEjIRR = CtaEjIRR; 
        } 
        
        public void setCtaEmIRS(string CtaEmIRS) 
        { 
            this.CtaEmIRS = CtaEmIRS; 
        } 
        
        public void setCtaEjIRS(string CtaEjIRS) 
        { 
            this.CtaEjIRS = CtaEjIRS; 
        } 
        
        /// <summary>
        /// Last of the setters; like the other account fields it is written between quotes after
        /// Converter.fixString.
        /// </summary>
        public void setEjCtaRes(string EjCtaRes) 
        { 
            this.EjCtaRes = EjCtaRes; 
        } 
        
        /// <summary>
        /// The getters below return the fields as last set by load or the setters, with no database
        /// access.
        /// </summary>
        public string getEMIBCOD() 
        { 
            return EMIBCOD; 
        } 
        
        public string getEjCod() 
        { 
            return EjCod; 
        } 
        
        /// <summary>
        /// After load this is the truncated integer part of the stored decimal.
        /// </summary>
        public int getEjN_Asi() 
        { 
            return EjN_Asi; 
        } 
        
        public DateTime getEjFIni() 
        { 
            return EjFIni; 
        } 
        
        public DateTime getEjFFin() 
        { 
            return EjFFin; 
        } 
        
        public DateTime getEjFCie() 
        { 
            return EjFCie; 
        } 
        
        public decimal getEjPProPro() 
        { 
            return EjPProPro; 
        } 
        
        public decimal getEjPProDev() 
        { 
            return EjPProDev; 
        } 
        
        public string getEjPre() 
        { 
            return EjPre; 
        } 
        
        public string getEjAna() 
        { 
            return EjAna; 
        } 
        
        public string getEjCos() 
        { 
            return EjCos; 
        } 
        
        /// <summary>
        /// Matched against NivelCta.EjNNro when the container computes the account length.
        /// </summary>
        public int getEjNNivel() 
        { 
            return EjNNivel; 
        } 
        
        public int getEjCNiv() 
        { 
            return EjCNiv; 
        } 
        
        public string getEjAct() 
        { 
            return EjAct; 
        } 
        
        public string getCtaEmR() 
        { 
            return CtaEmR; 
        } 
        
        public string getCtaEjR() 
        { 
            return CtaEjR; 
        } 
        
        public string getCtaIRC() 
        { 
            return CtaIRC; 
        } 
        
        public string getCtaEmS() 
        { 
            return CtaEmS; 
        } 
        
        public string getCtaEjS() 
        { 
            return CtaEjS; 
        } 
        
        public string getCtaISC() 
        { 
            return CtaISC; 
        } 
        
        public string getCtaEmDS() 
        { 
            return CtaEmDS; 
        } 
        
        public string getCtaEjDS() 
        { 
            return CtaEjDS; 
        } 
        
        public string getCtaIDSC() 
        { 
            return CtaIDSC; 
        } 
        
        public string getCtaEmDR() 
        { 
            return CtaEmDR; 
        } 
        
        public string getCtaEjDR() 
        { 
            return CtaEjDR; 
        } 
        
        public string getCtaIDRC() 
        { 
            return CtaIDRC; 
        } 
        
        public string getCtaEmIFA() 
        { 
            return CtaEmIFA; 
        } 
        
        public string getCtaEjIFA() 
        { 
            return CtaEjIFA; 
        } 
        
        public string getCtaIFAC() 
        { 
            return CtaIFAC; 
        } 
        
        public string getCtaEmIFP() 
        { 
            return CtaEmIFP; 
        } 
        
        public string getCtaEjIFP() 
        { 
            return CtaEjIFP; 
        } 
        
        public string getCtaIFPC() 
        { 
            return CtaIFPC; 
        } 
        
        public string getCtaEmIFT() 
        { 
            return CtaEmIFT; 
        } 
        
        public string getCtaEjIFT() 
        { 
            return CtaEjIFT; 
        } 
        
        public string getCtaIFTC() 
        { 
            return CtaIFTC; 
        } 
        
        public string getCtaIRR() 
        { 
            return CtaIRR; 
        } 
        
        public string getCtaIRS() 
        { 
            return CtaIRS; 
        } 
        
        public string getCtaEmIRR() 
        { 
            return CtaEmIRR; 
        } 
        
        public string getCtaEjIRR() 
        { 
            return CtaEjIRR; 
        } 
        
        public string getCtaEmIRS() 
        { 
            return CtaEmIRS; 
        } 
        
        public string getCtaEjIRS() 
        { 
            return CtaEjIRS; 
        } 
        
        /// <summary>
        /// Returns the last field of the insert and update column lists.
        /// </summary>
        public string getEjCtaRes() 
        { 
            return EjCtaRes; 
        } 
        
    }
}

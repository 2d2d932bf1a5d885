/*
 * Maps rows of the COSFAOC table to a mutable object and builds the SQL text to read, count,
 * insert, update, delete and row-lock them. Each column has a private field with a matching setter
 * and getter; load fills the fields from a reader row, and write and update turn them back into
 * SQL literals through Converter.fixString, NumberUtil and DateUtil. The fields EMIBCOD,
 * FCGALBFAC, PRRCOD, FCGNRO and FCGFEC make up the condition from getWhereCondition, so they must
 * be set before read, exists, update, delete or Lock. countByFilter and exists(int) build their
 * own conditions and ignore the stored fields. The statements run through methods inherited from
 * GenericDataBaseElement.
 */
using System;
using System.Globalization;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos
{
    public class CosfaocDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Each field mirrors the COSFAOC column of the same name, and its C# type must match the
        /// typed reader getter used for it in load. The first five are the key fields used by
        /// getWhereCondition. Adding a column means touching the field, load, write, update and its
        /// setter and getter together.
        /// </summary>
        private string EMIBCOD;
        private string FCGALBFAC;
        private int PRRCOD;
        private string FCGNRO;
        private DateTime FCGFEC;
        private string FCGCOSTO;
        private string CFCGTIP;
        private string FCGNIF;
        private string FCGNOM;
        private string FCGDIR;
        private long FCGCP;
        private string FCGTIPIVA;
        private decimal FCGIMPI;
        private string FCGFPAG;
        private string FCGNROD;
        private DateTime FCGFECC;
        private decimal FCGPORR;
        private string FCGRETS;
        private string FCGFPRET;
        private int FCGULTREC;
        private string RETECOD;
        private long RETEPROV;
        private decimal RETEPOR;
        private int FCGULTLIN;
        private decimal FCGDESCUA;
        private decimal FCGTOTIVA;
        private string FCGRETPROM;
        private decimal FCGRETPOR;
        private long FCGALBCONT;
        private int FCGDELEMP;
        private int FCGMARCA;
        private DateTime FCGFALBCON;
        private string FCGSERRET;
        private long FCGNRORET;
        private string FCGMONCOD;
        private DateTime FCGFECTCAM;
        private decimal FCGTCAMBIO;
        private decimal FCGIMPIO;

        /// <summary>
        /// Hands the DataBaseAccess to the base class; this class holds no connection of its own.
        /// </summary>
        public CosfaocDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        /// <summary>
        /// Looks for the row matching the five key fields currently set and returns the inherited
        /// read's bool. Lock sends the same query with a lock clause added.
        /// </summary>
        public bool read()
        {
            string query = "select * from COSFAOC where " + getWhereCondition();
            return read(query);
        }
                

        /// <summary>
        /// Counts rows whose FCGALBFAC is 'F', narrowed by each non-empty filter. An empty string
        /// skips its filter, but a null argument throws on the Equals call, so callers pass
        /// string.Empty rather than null. For example, empresas "1,2" and nroFactura "45" add
        /// EMIBCOD in (1,2) and FCGNRO LIKE '%45%'. The count is read from the alias total.
        /// </summary>
        internal int countByFilter(string empresas, string proveedores, string nroFactura, string tipoFactura, DateTime fechaDesde, DateTime fechaHasta)
        {
            string query = "select count(*) as total from COSFAOC where FCGALBFAC='F'";
            if (!empresas.Equals(string.Empty))
            {
                query += " AND EMIBCOD in (" + toSqlList(empresas) + ") ";
            }
            if (!proveedores.Equals(string.Empty))
            {
                query += " AND PRRCOD in (" + toSqlList(proveedores) + ") ";
            }
            // The invoice number is matched anywhere inside FCGNRO, so "45" also matches "1450".
            if (!nroFactura.Equals(string.Empty))
            {
                query += " AND FCGNRO LIKE '%" + Converter.fixString(nroFactura) + "%' ";
            }
            if (!tipoFactura.Equals(string.Empty))
            {
                query += " AND FCGCOSTO = '" + Converter.fixString(tipoFactura) + "' ";
            }
            // A date bound is only applied when it is later than DateUtil.NullValueGenexus; a date
            // equal to it leaves that side open. Both bounds are inclusive.
            if (fechaDesde > DateUtil.NullValueGenexus)
            {
                query += " AND FCGFEC >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
            }
            if (fechaHasta > DateUtil.NullValueGenexus)
            {
                query += " AND FCGFEC <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
            }
            return readInt(query, "total");
        }

        /// <summary>
        /// Turns a comma-separated string into an SQL IN list, handling each item on its own.
        /// Example: "1, 'A''B', x" splits into "1", "'A''B'" and "x"; 1 parses as a long and goes
        /// through NumberUtil.toString, the quoted item is stripped to A''B, collapsed to A'B and
        /// then re-quoted through fixString, and x is quoted through fixString as a string.
        /// </summary>
        private static string toSqlList(string values)
        {
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                long number;
                // The length check keeps a lone "'" out of this branch, since a single quote both
                // starts and ends it. Doubled quotes are collapsed before fixString so the value
                // reaches it in plain form.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                    items[i] = "'" + Converter.fixString(item) + "'";
                }
                else if (long.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    items[i] = NumberUtil.toString(number);
                }
                else
                {
                    items[i] = "'" + Converter.fixString(item) + "'";
                }
            }
            return string.Join(",", items);
        }


        /// <summary>
        /// Same full-key query as read, but only the inherited existence check is made.
        /// </summary>
        public bool exists()
        {
            string query = "select * from COSFAOC where " + getWhereCondition();
            return exists(query);
        }

        /// <summary>
        /// Matches on PRRCOD alone, over every COSFAOC row whatever its FCGALBFAC, unlike
        /// countByFilter, which keeps only 'F' rows.
        /// </summary>
        public bool exists(int codProveedor)
        {
            string query = "select * from COSFAOC where PRRCOD = " + NumberUtil.toString(codProveedor);
            return exists(query);
        }

        /// <summary>
        /// Reads every column by name, so the column order of select * does not matter. A type
        /// change in the table must be matched in the Get method used here and in the field type.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            FCGALBFAC = reader.GetString("FCGALBFAC");
            PRRCOD = reader.GetInt32("PRRCOD");
            FCGNRO = reader.GetString("FCGNRO");
            FCGFEC = reader.GetDateTime("FCGFEC");
            FCGCOSTO = reader.GetString("FCGCOSTO");
            CFCGTIP = reader.GetString("CFCGTIP");
            FCGNIF = reader.GetString("FCGNIF");
            FCGNOM = reader.GetString("FCGNOM");
            FCGDIR = reader.GetString("FCGDIR");
            FCGCP = reader.GetInt64("FCGCP");
            FCGTIPIVA = reader.GetString("FCGTIPIVA");
            FCGIMPI = reader.GetDecimal("FCGIMPI");
            FCGFPAG = reader.GetString("FCGFPAG");
            FCGNROD = reader.GetString("FCGNROD");
            FCGFECC = reader.GetDateTime("FCGFECC");
            FCGPORR = reader.GetDecimal("FCGPORR");
            FCGRETS = reader.GetString("FCGRETS");
            FCGFPRET = reader.GetString("FCGFPRET");
            FCGULTREC = reader.GetInt32("FCGULTREC");
            RETECOD = reader.GetString("RETECOD");
            RETEPROV = reader.GetInt64("RETEPROV");
            RETEPOR = reader.GetDecimal("RETEPOR");
            FCGULTLIN = reader.GetInt32("FCGULTLIN");
            FCGDESCUA = reader.GetDecimal("FCGDESCUA");
            FCGTOTIVA = reader.GetDecimal("FCGTOTIVA");
            FCGRETPROM = reader.GetString("FCGRETPROM");
            FCGRETPOR = reader.GetDecimal("FCGRETPOR");
            FCGALBCONT = reader.GetInt64("FCGALBCONT");
            FCGDELEMP = reader.GetInt32("FCGDELEMP");
            FCGMARCA = reader.GetInt32("FCGMARCA");
            FCGFALBCON = reader.GetDateTime("FCGFALBCON");
            FCGSERRET = reader.GetString("FCGSERRET");
            FCGNRORET = reader.GetInt64("FCGNRORET");
            FCGMONCOD = reader.GetString("FCGMONCOD");
            FCGFECTCAM = reader.GetDateTime("FCGFECTCAM");
            FCGTCAMBIO = reader.GetDecimal("FCGTCAMBIO");
            FCGIMPIO = reader.GetDecimal("FCGIMPIO");
        }

        /// <summary>
        /// The column list and the value list follow the same order; a column added to one must be
        /// added at the same place in the other. Strings are wrapped in quotes around fixString,
        /// numbers go through NumberUtil and dates through DateUtil without extra quotes.
        /// </summary>
        public override void write()
        {
            // FCGDELEMP alone goes through NumberUtil.nullableToString instead of toString; update
            // does the same, and the two should stay in step.
            string query = "insert into COSFAOC(EMIBCOD,FCGALBFAC,PRRCOD,FCGNRO,FCGFEC,FCGCOSTO,CFCGTIP,FCGNIF,FCGNOM,FCGDIR,FCGCP,FCGTIPIVA,FCGIMPI,FCGFPAG,FCGNROD,FCGFECC,FCGPORR,FCGRETS,FCGFPRET,FCGULTREC,RETECOD,RETEPROV,RETEPOR,FCGULTLIN,FCGDESCUA,FCGTOTIVA,FCGRETPROM,FCGRETPOR,FCGALBCONT,FCGDELEMP,FCGMARCA,FCGFALBCON,FCGSERRET,FCGNRORET,FCGMONCOD,FCGFECTCAM,FCGTCAMBIO,FCGIMPIO) values (" + "'" + Converter.fixString(EMIBCOD) + "'" + "," + "'" + Converter.fixString(FCGALBFAC) + "'" + "," + NumberUtil.toString(PRRCOD) + "," + "'" + Converter.fixString(FCGNRO) + "'" + "," + DateUtil.getCompleteDateRepresentation(FCGFEC) + "," + "'" + Converter.fixString(FCGCOSTO) + "'" + "," + "'" + Converter.fixString(CFCGTIP) + "'" + "," + "'" + Converter.fixString(FCGNIF) + "'" + "," + "'" + Converter.fixString(FCGNOM) + "'" + "," + "'" + Converter.fixString(FCGDIR) + "'" + "," + NumberUtil.toString(FCGCP) + "," + "'" + Converter.fixString(FCGTIPIVA) + "'" + "," + NumberUtil.toString(FCGIMPI) + "," + "'" + Converter.fixString(FCGFPAG) + "'" + "," + "'" + Converter.fixString(FCGNROD) + "'" + "," + DateUtil.getCompleteDateRepresentation(FCGFECC) + "," + NumberUtil.toString(FCGPORR) + "," + "'" + Converter.fixString(FCGRETS) + "'" + "," + "'" + Converter.fixString(FCGFPRET) + "'" + "," + NumberUtil.toString(FCGULTREC) + "," + "'" + Converter.fixString(RETECOD) + "'" + "," + NumberUtil.toString(RETEPROV) + "," + NumberUtil.toString(RETEPOR) + "," + NumberUtil.toString(FCGULTLIN) + "," + NumberUtil.toString(FCGDESCUA) + "," + NumberUtil.toString(FCGTOTIVA) + "," + "'" + Converter.fixString(FCGRETPROM) + "'" + "," + NumberUtil.toString(FCGRETPOR) + "," + NumberUtil.toString(FCGALBCONT) + "," + NumberUtil.nullableToString(FCGDELEMP) + "," + NumberUtil.toString(FCGMARCA) + "," + DateUtil.getCompleteDateRepresentation(FCGFALBCON) + "," + "'" + Converter.fixString(FCGSERRET) + "'" + "," + NumberUtil.toString(FCGNRORET) + "," + "'" + Converter.fixString(FCGMONCOD) + "'" + "," + DateUtil.getCompleteDateRepresentation(FCGFECTCAM) + "," + NumberUtil.toString(FCGTCAMBIO) + "," + NumberUtil.toString(FCGIMPIO) + ")";
            write(query);
        }

        /// <summary>
        /// Rewrites every column, key columns included, on the row picked by getWhereCondition.
        /// Since that condition is built from the current field values, changing a key field before
        /// calling update targets rows with the new key values, not the row that was loaded.
        /// </summary>
        public override void update()
        {
            string query = "update COSFAOC set " + "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" + ", " + "FCGALBFAC = '" + Converter.fixString(FCGALBFAC) + "'" + ", " + "PRRCOD = " + NumberUtil.toString(PRRCOD) + ", " + "FCGNRO = '" + Converter.fixString(FCGNRO) + "'" + ", " + "FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC) + ", " + "FCGCOSTO = '" + Converter.fixString(FCGCOSTO) + "'" + ", " + "CFCGTIP = '" + Converter.fixString(CFCGTIP) + "'" + ", " + "FCGNIF = '" + Converter.fixString(FCGNIF) + "'" + ", " + "FCGNOM = '" + Converter.fixString(FCGNOM) + "'" + ", " + "FCGDIR = '" + Converter.fixString(FCGDIR) + "'" + ", " + "FCGCP = " + NumberUtil.toString(FCGCP) + ", " + "FCGTIPIVA = '" + Converter.fixString(FCGTIPIVA) + "'" + ", " + "FCGIMPI = " + NumberUtil.toString(FCGIMPI) + ", " + "FCGFPAG = '" + Converter.fixString(FCGFPAG) + "'" + ", " + "FCGNROD = '" + Converter.fixString(FCGNROD) + "'" + ", " + "FCGFECC = " + DateUtil.getCompleteDateRepresentation(FCGFECC) + ", " + "FCGPORR = " + NumberUtil.toString(FCGPORR) + ", " + "FCGRETS = '" + Converter.fixString(FCGRETS) + "'" + ", " + "FCGFPRET = '" + Converter.fixString(FCGFPRET) + "'" + ", " + "FCGULTREC = " + NumberUtil.toString(FCGULTREC) + ", " + "RETECOD = '" + Converter.fixString(RETECOD) + "'" + ", " + "RETEPROV = " + NumberUtil.toString(RETEPROV) + ", " + "RETEPOR = " + NumberUtil.toString(RETEPOR) + ", " + "FCGULTLIN = " + NumberUtil.toString(FCGULTLIN) + ", " + "FCGDESCUA = " + NumberUtil.toString(FCGDESCUA) + ", " + "FCGTOTIVA = " + NumberUtil.toString(FCGTOTIVA) + ", " + "FCGRETPROM = '" + Converter.fixString(FCGRETPROM) + "'" + ", " + "FCGRETPOR = " + NumberUtil.toString(FCGRETPOR) + ", " + "FCGALBCONT = " + NumberUtil.toString(FCGALBCONT) + ", " + "FCGDELEMP = " + NumberUtil.nullableToString(FCGDELEMP) + ", " + "FCGMARCA = " + NumberUtil.toString(FCGMARCA) + ", " + "FCGFALBCON = " + DateUtil.getCompleteDateRepresentation(FCGFALBCON) + ", " + "FCGSERRET = '" + Converter.fixString(FCGSERRET) + "'" + ", " + "FCGNRORET = " + NumberUtil.toString(FCGNRORET) + ", " + "FCGMONCOD = '" + Converter.fixString(FCGMONCOD) + "'" + ", " + "FCGFECTCAM = " + DateUtil.getCompleteDateRepresentation(FCGFECTCAM) + ", " + "FCGTCAMBIO = " + NumberUtil.toString(FCGTCAMBIO) + ", " + "FCGIMPIO = " + NumberUtil.toString(FCGIMPIO) + " where " + getWhereCondition();
            update(query);
        }

        /// <summary>
        /// Removes whatever rows match the five current key fields.
        /// </summary>
        public override void delete()
        {
            string query = "delete from COSFAOC where " + getWhereCondition();
            delete(query);
        }

        /*
         * ATENCION: Este método internamente lee con update <=> posterior update de la fila bajo lock                
         */
        public bool Lock()
        {
            // With nowait, a row already locked by another transaction makes the database report
            // an error at once instead of waiting; how that surfaces here depends on the inherited
            // read.
            string query = "select * from COSFAOC where " + getWhereCondition() + " for update nowait";
            return read(query);
        }

        /// <summary>
        /// Builds the key condition from the five key fields in their current state, joined with
        /// and; read, exists, update, delete and Lock all depend on it. FCGFEC is compared as a
        /// full date literal from DateUtil, so it must equal the stored value for the row to match.
        /// </summary>
        public string getWhereCondition()
        {
            string whereCondition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" + " and " + "FCGALBFAC = '" + Converter.fixString(FCGALBFAC) + "'" + " and " + "PRRCOD = " + NumberUtil.toString(PRRCOD) + " and " + "FCGNRO = '" + Converter.fixString(FCGNRO) + "'" + " and " + "FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC);

            return whereCondition;
        }

        /// <summary>
        /// Plain setters, one per column; they do no checks, and only the five key setters change
        /// which row the key-based methods touch.
        /// </summary>
        public void setEMIBCOD(string EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;
        }

        public void setFCGALBFAC(string FCGALBFAC)
        {
            this.FCGALBFAC = FCGALBFAC;
        }

        public void setPRRCOD(int PRRCOD)
        {
            this.PRRCOD = PRRCOD;
        }

        public void setFCGNRO(string FCGNRO)
        {
            this.FCGNRO = FCGNRO;
        }

        public void setFCGFEC(DateTime FCGFEC)
        {
            this.FCGFEC = FCGFEC;
        }

        public void setFCGCOSTO(string FCGCOSTO)
        {
            this.FCGCOSTO = FCGCOSTO;
        }

        public void setCFCGTIP(string CFCGTIP)
        {
            this.CFCGTIP = CFCGTIP;
        }

        public void setFCGNIF(string FCGNIF)
        {
            this.FCGNIF = FCGNIF;
        }

        public void setFCGNOM(string FCGNOM)
        {
            this.FCGNOM = FCGNOM;
        }

        public void setFCGDIR(string FCGDIR)
        {
            this.FCGDIR = FCGDIR;
        }

        public void setFCGCP(long FCGCP)
        {
            this.FCGCP = FCGCP;
        }

        public void setFCGTIPIVA(string FCGTIPIVA)
        {
            this.FCGTIPIVA = FCGTIPIVA;
        }

        public void setFCGIMPI(decimal FCGIMPI)
        {
            this.FCGIMPI = FCGIMPI;
        }

        public void setFCGFPAG(string FCGFPAG)
        {
            this.FCGFPAG = FCGFPAG;
        }

        public void setFCGNROD(string FCGNROD)
        {
            this.FCGNROD = FCGNROD;
        }

        public void setFCGFECC(DateTime FCGFECC)
        {
            this.FCGFECC = FCGFECC;
        }

        public void setFCGPORR(decimal FCGPORR)
        {
            this.FCGPORR = FCGPORR;
        }

        public void setFCGRETS(string FCGRETS)
        {
            this.FCGRETS = FCGRETS;
        }

        public void setFCGFPRET(string FCGFPRET)
        {
            this.FCGFPRET = FCGFPRET;
        }

        public void setFCGULTREC(int FCGULTREC)
        {
            this.FCGULTREC = FCGULTREC;
        }

        public void setRETECOD(string RETECOD)
        {
            this.RETECOD = RETECOD;
        }

        public void setRETEPROV(long RETEPROV)
        {
            this.RETEPROV = RETEPROV;
        }

        public void setRETEPOR(decimal RETEPOR)
        {
            this.RETEPOR = RETEPOR;
        }

        public void setFCGULTLIN(int FCGULTLIN)
        {
            this.FCGULTLIN = FCGULTLIN;
        }

        public void setFCGDESCUA(decimal FCGDESCUA)
        {
            this.FCGDESCUA = FCGDESCUA;
        }

        public void setFCGTOTIVA(decimal FCGTOTIVA)
        {
            this.FCGTOTIVA = FCGTOTIVA;
        }

        public void setFCGRETPROM(string FCGRETPROM)
        {
            this.FCGRETPROM = FCGRETPROM;
        }

        public void setFCGRETPOR(decimal FCGRETPOR)
        {
            this.FCGRETPOR = FCGRETPOR;
        }

        public void setFCGALBCONT(long FCGALBCONT)
        {
            this.FCGALBCONT = FCGALBCONT;
        }

        public void setFCGDELEMP(int FCGDELEMP)
        {
            this.FCGDELEMP = FCGDELEMP;
        }

        public void setFCGMARCA(int FCGMARCA)
        {
            this.FCGMARCA = FCGMARCA;
        }

        public void setFCGFALBCON(DateTime FCGFALBCON)
        {
            this.FCGFALBCON = FCGFALBCON;
        }

        public void setFCGSERRET(string FCGSERRET)
        {
            this.FCGSERRET = FCGSERRET;
        }

        public void setFCGNRORET(long FCGNRORET)
        {
            this.FCGNRORET = FCGNRORET;
        }

        public void setFCGMONCOD(string FCGMONCOD)
        {
            this.FCGMONCOD = FCGMONCOD;
        }

        public void setFCGFECTCAM(DateTime FCGFECTCAM)
        {
            this.FCGFECTCAM = FCGFECTCAM;
        }

        public void setFCGTCAMBIO(decimal FCGTCAMBIO)
        {
            this.FCGTCAMBIO = FCGTCAMBIO;
        }

        public void setFCGIMPIO(decimal FCGIMPIO)
        {
            this.FCGIMPIO = FCGIMPIO;
        }

        /// <summary>
        /// Plain getters returning the values held in the fields, whether set by hand or filled by
        /// load.
        /// </summary>
        public string getEMIBCOD()
        {
            return EMIBCOD;
        }

        public string getFCGALBFAC()
        {
            return FCGALBFAC;
        }

        public int getPRRCOD()
        {
            return PRRCOD;
        }

        public string getFCGNRO()
        {
            return FCGNRO;
        }

        public DateTime getFCGFEC()
        {
            return FCGFEC;
        }

        public string getFCGCOSTO()
        {
            return FCGCOSTO;
        }

        public string getCFCGTIP()
        {
            return CFCGTIP;
        }

        public string getFCGNIF()
        {
            return FCGNIF;
        }

        public string getFCGNOM()
        {
            return FCGNOM;
        }

        public string getFCGDIR()
        {
            return FCGDIR;
        }

        public long getFCGCP()
        {
            return FCGCP;
        }

        public string getFCGTIPIVA()
        {
            return FCGTIPIVA;
        }

        public decimal getFCGIMPI()
        {
            return FCGIMPI;
        }

        public string getFCGFPAG()
        {
            return FCGFPAG;
        }

        public string getFCGNROD()
        {
            return FCGNROD;
        }

        public DateTime getFCGFECC()
        {
            return FCGFECC;
        }

        public decimal getFCGPORR()
        {
            return FCGPORR;
        }

        public string getFCGRETS()
        {
            return FCGRETS;
        }

        public string getFCGFPRET()
        {
            return FCGFPRET;
        }

        public int getFCGULTREC()
        {
            return FCGULTREC;
        }

        public string getRETECOD()
        {
            return RETECOD;
        }

        public long getRETEPROV()
        {
            return RETEPROV;
        }

        public decimal getRETEPOR()
        {
            return RETEPOR;
        }

        public int getFCGULTLIN()
        {
            return FCGULTLIN;
        }

        public decimal getFCGDESCUA()
        {
            return FCGDESCUA;
        }

        public decimal getFCGTOTIVA()
        {
            return FCGTOTIVA;
        }

        public string getFCGRETPROM()
        {
            return FCGRETPROM;
        }

        public decimal getFCGRETPOR()
        {
            return FCGRETPOR;
        }

        public long getFCGALBCONT()
        {
            return FCGALBCONT;
        }

        /// <summary>
        /// Holds the value read by GetInt32, while write and update send it through
        /// nullableToString.
        /// </summary>
        public int getFCGDELEMP()
        {
            return FCGDELEMP;
        }

        public int getFCGMARCA()
        {
            return FCGMARCA;
        }

        public DateTime getFCGFALBCON()
        {
            return FCGFALBCON;
        }

        public string getFCGSERRET()
        {
            return FCGSERRET;
        }

        public long getFCGNRORET()
        {
            return FCGNRORET;
        }

        public string getFCGMONCOD()
        {
            return FCGMONCOD;
        }

        public DateTime getFCGFECTCAM()
        {
            return FCGFECTCAM;
        }

        public decimal getFCGTCAMBIO()
        {
            return FCGTCAMBIO;
        }

        /// <summary>
        /// Last getter; FCGIMPIO is loaded with GetDecimal and written through NumberUtil.toString
        /// like the other decimal fields.
        /// </summary>
        public decimal getFCGIMPIO()
        {
            return FCGIMPIO;
        }
    }
}

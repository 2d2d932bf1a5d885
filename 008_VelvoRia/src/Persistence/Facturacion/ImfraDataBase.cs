/*
 * Maps one row of the imfra table onto private fields and builds plain SQL text to read, count,
 * check, insert, update, delete and lock rows. Callers first set the key fields EMIBCOD, SERFIM
 * and NROFIM through the setters, because getWhereCondition builds every single-row WHERE clause
 * from them. readMaxNum and CantidadFacturas use only company and series. The inherited helpers
 * (read, readInt, exists, write, update, delete) run the SQL, and load copies a reader row into
 * the fields. String values pass through Converter.fixString, numbers through NumberUtil.toString
 * and dates through DateUtil.getCompleteDateRepresentation before they are spliced into the SQL.
 */
using System;
using VelvoRia.Persistence.Util;
using System.Data;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Facturacion
{
    /// <summary>
    /// Each field has the same name as its imfra column, and load, write and update repeat that
    /// name in their SQL. A renamed or added column must be changed in all three places and in the
    /// field list.
    /// </summary>
    public class ImfraDataBase : GenericDataBaseElement
    {
        //atributos
        private string EMIBCOD;
        /// <summary>
        /// Together with EMIBCOD and NROFIM, this field forms the row key used by
        /// getWhereCondition, so all three must be set before read, exists, update, delete or Lock.
        /// </summary>
        private string SERFIM;
        private long NROFIM;
        private int DELCFIM;
        private string CLIDEFIM;
        private string PROMFIM;
        private string PRESUFIM;
        private string PARFIM;
        private string SUBPFIM;
        private DateTime FECFIM;
        private string REFFIM;
        private int CLIFIM;
        private string ESTFIM;
        private string TIPFIM;
        private decimal PRETFIM;
        private string RETSFIM;
        private string FPRETFIM;
        private string RETECOD;
        private long RETEPROV;
        private decimal RETEPOR;
        private string TIPIVAFIM;
        private string CFPFIM;
        private int ULNLIN;
        private int ULRLIN;
        private string MONFIM;
        private decimal DTOFIM;
        private string CLIDEDFIM;
        private string MOFIM;
        private decimal SUBVFIM;
        private string IAD1FIM;
        private string IAD2FIM;
        private string IAD3FIM;
        private string IAD4FIM;
        private long RESFIM;
        private string ESTADOFIM;
        private decimal TCAMBIO;
        private DateTime TCAMBIOFECHA;
        private decimal IMPMORIGEN;
        private decimal IMPMCONVERTIDA;

        //constructor
        public ImfraDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {}

        //Consulta la base de datos y rellena la clase con los datos almacenados
        //devuelve false si no encuntra ningún registro
        public bool read()
        {
            // The WHERE clause is taken from the current key fields. The base read returns the
            // bool, and on a match the other fields are refilled from the row.
            string sqlQuery = "select * from imfra where " + getWhereCondition();
            return read(sqlQuery);
        }
        public int readMaxNum()
        {
            // Takes the highest NROFIM among the rows of the current company and series only, so
            // EMIBCOD and SERFIM must be set. The result comes back as an int through readInt,
            // although NROFIM is held as a long.
            string sqlQuery = "select max(NROFIM) as maximo from imfra where " + getWhereConditionEmpSerie();
            return readInt(sqlQuery, "maximo");

        }
        public int CantidadFacturas()
        {
            // Counts every row of the current company and series, of any TIPFIM. countByFilter, by
            // contrast, leaves out type 'O'.
            string sqlQuery = "SELECT COUNT(*) as total FROM IMFRA where " + getWhereConditionEmpSerie();

            return readInt(sqlQuery, "total");

        }
        /// <summary>
        /// Builds a filtered count. Rows with TIPFIM 'O' are always excluded, and the lower date
        /// bound is always applied. Every other condition is added only when its argument is
        /// filled. codEmpresa and serie are tested with Equals, so they must not be null; cliente
        /// and moneda may be null or empty.
        /// </summary>
        public int countByFilter( string codEmpresa, string serie, long numero, string cliente, DateTime fechaDesde, DateTime fechaHasta, string moneda)
        {
            string sqlQuery =  "select count(*) as total from imfra where TIPFIM <> 'O' ";

            // fechaDesde is always used, so a caller wanting no lower bound has to pass a date old
            // enough to cover all rows.
            sqlQuery = sqlQuery + " and FECFIM >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
            // A fechaHasta at or below DateUtil.NullValueGenexus counts as "no upper bound", and
            // then only FECFIM >= fechaDesde limits the dates.
            if (fechaHasta > VelvoRia.Persistence.Util.DateUtil.NullValueGenexus)
            {
                sqlQuery = sqlQuery + " AND FECFIM <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
            }

            // codEmpresa may hold several comma-separated values, quoted or numeric. toInList
            // turns them into the IN list, for example 'A','B' stays as two quoted items.
            if (!codEmpresa.Equals(string.Empty))
            {
                sqlQuery = sqlQuery + " AND EMIBCOD in (" + toInList(codEmpresa) + ") ";
            }
            if (!serie.Equals(string.Empty))
            {
                // serie is a single value. Any commas inside it stay part of one quoted string and
                // do not split it into several series.
                sqlQuery = sqlQuery + " AND SERFIM in ('" + Converter.fixString(serie) + "') ";
            }
            // Zero or a negative number leaves the invoice number unfiltered. The long is spliced
            // in by its default string conversion, not by NumberUtil.toString.
            if (numero>0)
            {
                sqlQuery = sqlQuery + " AND NROFIM in (" + numero + ") ";
            }
            if (!string.IsNullOrEmpty(cliente))
            {
                // cliente goes through toInList, so "12, 15" becomes two long items. Each is
                // trimmed, parsed and formatted with NumberUtil.toString.
                sqlQuery = sqlQuery + " AND CLIFIM in (" + toInList(cliente) + ") ";
            }
            if (!string.IsNullOrEmpty(moneda))
            {
                // moneda is treated like serie: one value, escaped and quoted.
                sqlQuery = sqlQuery + " AND MONFIM in ('" + Converter.fixString(moneda) + "') ";
            }

            return readInt(sqlQuery, "total" );
        }

        //compone una lista para "in (...)" a partir de valores separados por comas,
        //entre comillas simples o numéricos
        private static string toInList(string values)
        {
            // Splitting is done on every comma with no regard for quotes, so a comma inside a
            // quoted item splits that item. Each input item must therefore be free of commas.
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // An item counts as quoted only if it has at least two characters and starts and
                // ends with a single quote. A lone "'" fails the length test and falls through to
                // the numeric branch.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    // The outer quotes are stripped and doubled quotes are undone before fixString
                    // escapes the text again, so an already escaped item is not escaped twice. For
                    // example 'O''Neil' gives inner O'Neil, which is then requoted.
                    string inner = item.Substring(1, item.Length - 2).Replace("''", "'");
                    items[i] = "'" + Converter.fixString(inner) + "'";
                }
                else
                {
                    // Anything unquoted must parse as a long. An empty item, such as one left by a
                    // trailing comma or an empty input, or any non-numeric text makes long.Parse
                    // throw, and so does a value outside the long range.
                    items[i] = NumberUtil.toString(long.Parse(item));
                }
            }
            // The items are joined with bare commas and no spaces. The caller supplies the
            // surrounding parentheses.
            return string.Join(",", items);
        }


        public bool exists()
        {
            // Builds the same key query as read but goes through base.exists, which is meant only
            // to report whether a matching row exists.
            string sqlQuery =  "select * from imfra where " + getWhereCondition();
            return base.exists(sqlQuery);
        }
        public bool exists(int codCliente)
        {
            // Matches on the client code alone, across every company and series, so any invoice of
            // that client makes the result true.
            string sqlQuery = "select * from imfra where clifim = " + NumberUtil.toString(codCliente);
            return base.exists(sqlQuery);
        }
        //carga un registro de la base de datos
        internal override void load(NotNullDataReader reader)
        {
            // Each reader call names its column and must match that column's database type. Here
            // NROFIM, RETEPROV and RESFIM are read as Int64, while DELCFIM, CLIFIM, ULNLIN and
            // ULRLIN are read as Int32.
            this.EMIBCOD = reader.GetString("EMIBCOD");
            this.SERFIM = reader.GetString("SERFIM");
            this.NROFIM = reader.GetInt64("NROFIM");
            this.DELCFIM = reader.GetInt32("DELCFIM");
            this.CLIDEFIM = reader.GetString("CLIDEFIM");
            this.PROMFIM = reader.GetString("PROMFIM");
            this.PRESUFIM = reader.GetString("PRESUFIM");
            this.PARFIM = reader.GetString("PARFIM");
            this.SUBPFIM = reader.GetString("SUBPFIM");
            this.FECFIM = reader.GetDateTime("FECFIM");
            this.REFFIM = reader.GetString("REFFIM");
            this.CLIFIM = reader.GetInt32("CLIFIM");
            this.ESTFIM = reader.GetString("ESTFIM");
            this.TIPFIM = reader.GetString("TIPFIM");
            this.PRETFIM = reader.GetDecimal("PRETFIM");
            this.RETSFIM = reader.GetString("RETSFIM");
            this.FPRETFIM = reader.GetString("FPRETFIM");
            this.RETECOD = reader.GetString("RETECOD");
            this.RETEPROV = reader.GetInt64("RETEPROV");
            this.RETEPOR = reader.GetDecimal("RETEPOR");
            this.TIPIVAFIM = reader.GetString("TIPIVAFIM");
            this.CFPFIM = reader.GetString("CFPFIM");
            this.ULNLIN = reader.GetInt32("ULNLIN");
            this.ULRLIN = reader.GetInt32("ULRLIN");           
            this.MONFIM = reader.GetString("MONFIM");
            this.DTOFIM = reader.GetDecimal("DTOFIM");
            this.CLIDEDFIM = reader.GetString("CLIDEDFIM");
            this.MOFIM = reader.GetString("MOFIM");
            this.SUBVFIM = reader.GetDecimal("SUBVFIM");  
            this.IAD1FIM = reader.GetString("IAD1FIM");
            this.IAD2FIM = reader.GetString("IAD2FIM");
            this.IAD3FIM = reader.GetString("IAD3FIM");
            this.IAD4FIM = reader.GetString("IAD4FIM"); 
            this.RESFIM = reader.GetInt64("RESFIM");
            this.ESTADOFIM = reader.GetString("ESTADOFIM"); 
            this.TCAMBIO = reader.GetDecimal("TCAMBIO");
            this.TCAMBIOFECHA = reader.GetDateTime("TCAMBIOFECHA");
            this.IMPMORIGEN = reader.GetDecimal("IMPMORIGEN");
            this.IMPMCONVERTIDA = reader.GetDecimal("IMPMCONVERTIDA");
        }

        //escribe un nuevo registro en la base de datos
        public override void write()
        {
            // The column list and the value list must stay in the same order. Text columns are
            // wrapped in single quotes after fixString, while numbers and dates go in unquoted.
            // Nothing here checks the key first, so inserting an existing EMIBCOD/SERFIM/NROFIM is
            // left to the database to reject.
            string sqlQuery = "insert into imfra" +
             "(EMIBCOD,SERFIM,NROFIM,DELCFIM,CLIDEFIM,PROMFIM,PRESUFIM,PARFIM,SUBPFIM,FECFIM,REFFIM,CLIFIM,ESTFIM,TIPFIM,PRETFIM,RETSFIM,FPRETFIM,RETECOD,RETEPROV,RETEPOR,TIPIVAFIM,CFPFIM,ULNLIN,ULRLIN,MONFIM,DTOFIM,CLIDEDFIM,MOFIM,SUBVFIM,IAD1FIM,IAD2FIM,IAD3FIM,IAD4FIM,RESFIM,ESTADOFIM,TCAMBIO,TCAMBIOFECHA,IMPMORIGEN,IMPMCONVERTIDA) values "+
            "('" + Converter.fixString(this.EMIBCOD) + "','" + Converter.fixString(this.SERFIM) + "'," + NumberUtil.toString(this.NROFIM) + "," + NumberUtil.toString(this.DELCFIM) + ",'" + Converter.fixString(this.CLIDEFIM) + "','" + Converter.fixString(this.PROMFIM) + "','" + Converter.fixString(this.PRESUFIM) + "','" + Converter.fixString(this.PARFIM) + "','" + Converter.fixString(this.SUBPFIM) + "'," + DateUtil.getCompleteDateRepresentation(this.FECFIM) + ",'" + Converter.fixString(this.REFFIM) + "'," + NumberUtil.toString(this.CLIFIM) + ",'" + Converter.fixString(this.ESTFIM) + "','" + Converter.fixString(this.TIPFIM) + "'," + NumberUtil.toString(this.PRETFIM) + ",'" + Converter.fixString(this.RETSFIM) + "','" + Converter.fixString(this.FPRETFIM) + "','" + Converter.fixString(this.RETECOD) + "'," + NumberUtil.toString(this.RETEPROV) + "," + NumberUtil.toString(this.RETEPOR) + ",'" + Converter.fixString(this.TIPIVAFIM) + "','" + Converter.fixString(this.CFPFIM) + "'," + NumberUtil.toString(this.ULNLIN) + "," + NumberUtil.toString(this.ULRLIN) + ",'" + Converter.fixString(this.MONFIM) + "'," + NumberUtil.toString(this.DTOFIM) + ",'" + Converter.fixString(this.CLIDEDFIM) + "','" + Converter.fixString(this.MOFIM) + "'," + NumberUtil.toString(this.SUBVFIM) + ",'" + Converter.fixString(this.IAD1FIM) + "','" + Converter.fixString(this.IAD2FIM) + "','" + Converter.fixString(this.IAD3FIM) + "','" + Converter.fixString(this.IAD4FIM) + "'," + NumberUtil.toString(this.RESFIM) + ",'" + Converter.fixString(this.ESTADOFIM) + "'," + NumberUtil.toString(this.TCAMBIO) + "," + DateUtil.getCompleteDateRepresentation(this.TCAMBIOFECHA) + "," + NumberUtil.toString(this.IMPMORIGEN) + "," + NumberUtil.toString(this.IMPMCONVERTIDA) + ")";
            write(sqlQuery);
        }

        //actualiza el registro con los datos de la clase
        public override void update()
        {
            // Every column is overwritten from the current fields, so the row should be read first
            // or every field set. Otherwise unset numbers are written as 0 and unset dates as
            // DateTime.MinValue. The key columns are written with the same values the WHERE clause
            // matches, so this cannot move a row to a new key.
            string sqlQuery = "update imfra set EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "', SERFIM = '" + Converter.fixString(this.SERFIM) + "', NROFIM = " + NumberUtil.toString(this.NROFIM) + ", DELCFIM = " + NumberUtil.toString(this.DELCFIM) + ", CLIDEFIM = '" + Converter.fixString(this.CLIDEFIM) + "', PROMFIM = '" + Converter.fixString(this.PROMFIM) + "', PRESUFIM = '" + Converter.fixString(this.PRESUFIM) + "', PARFIM = '" + Converter.fixString(this.PARFIM) + "', SUBPFIM = '" + Converter.fixString(this.SUBPFIM) + "', FECFIM = " + DateUtil.getCompleteDateRepresentation(this.FECFIM) + ", REFFIM = '" + Converter.fixString(this.REFFIM) + "', CLIFIM = " + NumberUtil.toString(this.CLIFIM) + ", ESTFIM = '" + Converter.fixString(this.ESTFIM) + "', TIPFIM = '" + Converter.fixString(this.TIPFIM) + "', PRETFIM = " + NumberUtil.toString(this.PRETFIM) + ", RETSFIM = '" + Converter.fixString(this.RETSFIM) + "', FPRETFIM = '" + Converter.fixString(this.FPRETFIM) + "', RETECOD = '" + Converter.fixString(this.RETECOD) + "', RETEPROV = " + NumberUtil.toString(this.RETEPROV) + ", RETEPOR = " + NumberUtil.toString(this.RETEPOR) + ", TIPIVAFIM = '" + Converter.fixString(this.TIPIVAFIM) + "', CFPFIM = '" + Converter.fixString(this.CFPFIM) + "', ULNLIN = " + NumberUtil.toString(this.ULNLIN) + ", ULRLIN = " + NumberUtil.toString(this.ULRLIN) + ", MONFIM = '" + Converter.fixString(this.MONFIM) + "', DTOFIM = " + NumberUtil.toString(this.DTOFIM) + ", CLIDEDFIM = '" + Converter.fixString(this.CLIDEDFIM) + "', MOFIM = '" + Converter.fixString(this.MOFIM) + "', SUBVFIM = " + NumberUtil.toString(this.SUBVFIM) + ", IAD1FIM = '" + Converter.fixString(this.IAD1FIM) + "', IAD2FIM = '" + Converter.fixString(this.IAD2FIM) + "', IAD3FIM = '" + Converter.fixString(this.IAD3FIM) + "', IAD4FIM = '" + Converter.fixString(this.IAD4FIM) + "', RESFIM = " + NumberUtil.toString(this.RESFIM) + ", ESTADOFIM = '" + Converter.fixString(this.ESTADOFIM) + "', TCAMBIO = " + NumberUtil.toString(this.TCAMBIO) + ", TCAMBIOFECHA = " + DateUtil.getCompleteDateRepresentation(this.TCAMBIOFECHA) + ", IMPMORIGEN = " + NumberUtil.toString(this.IMPMORIGEN) + ", IMPMCONVERTIDA = " + NumberUtil.toString(this.IMPMCONVERTIDA) + " where " + getWhereCondition();
            update(sqlQuery);
        }

        //borra el registro de la base de datos
        public override void delete()
        {
            // Removes only the row whose company, series and number equal the current key fields.
            string sqlQuery = "delete from imfra where " + getWhereCondition();
            delete(sqlQuery);
        }

        //bloquea el registro
        public bool Lock()
        {
            // Adding "for update nowait" makes the database lock the matched row for the rest of
            // the current transaction. If another session already holds that lock, the database
            // raises an error at once instead of waiting. On success the fields are also reloaded,
            // and false means no row matched.
            string sqlQuery = "select * from imfra where " + getWhereCondition() + " for update nowait";
            return read(sqlQuery);
        }

        //devuelve la condición para la SQLWhere de esta tabla
        public string getWhereCondition()
        {
            // With EMIBCOD "01", SERFIM "A" and NROFIM 15, this builds the clause EMIBCOD = '01'
            // and SERFIM = 'A' and NROFIM = 15, with the number formatted by NumberUtil.toString.
            string where = "EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "' and SERFIM = '" + Converter.fixString(this.SERFIM) + "' and NROFIM = " + NumberUtil.toString(this.NROFIM);
            return where;
        }

        public string getWhereConditionEmpSerie()
        {
            // This is the same as getWhereCondition without the number, so it matches every
            // invoice of the company and series.
            string where = "EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "' and SERFIM = '" + Converter.fixString(this.SERFIM) + "'";
            return where;
        }

        //setters
        public void setEMIBCOD(string EMIBCOD) { this.EMIBCOD = EMIBCOD; }
        /// <summary>
        /// The setters only assign in memory. The database changes only when write, update or
        /// delete runs, and a key change takes effect on the next query that builds a WHERE clause.
        /// </summary>
        public void setSERFIM(string SERFIM) { this.SERFIM = SERFIM; }
        public void setNROFIM(long NROFIM) { this.NROFIM = NROFIM; }
        public void setDELCFIM(int DELCFIM) { this.DELCFIM = DELCFIM; }
        public void setCLIDEFIM(string CLIDEFIM) { this.CLIDEFIM = CLIDEFIM; }
        public void setPROMFIM(string PROMFIM) { this.PROMFIM = PROMFIM; }
        public void setPRESUFIM(string PRESUFIM) { this.PRESUFIM = PRESUFIM; }
        public void setPARFIM(string PARFIM) { this.PARFIM = PARFIM; }
        public void setSUBPFIM(string SUBPFIM) { this.SUBPFIM = SUBPFIM; }
        public void setFECFIM(DateTime FECFIM) { this.FECFIM = FECFIM; }
        public void setREFFIM(string REFFIM) { this.REFFIM = REFFIM; }
        public void setCLIFIM(int CLIFIM) { this.CLIFIM = CLIFIM; }
        public void setESTFIM(string ESTFIM) { this.ESTFIM = ESTFIM; }
        public void setTIPFIM(string TIPFIM) { this.TIPFIM = TIPFIM; }
        public void setPRETFIM(decimal PRETFIM) { this.PRETFIM = PRETFIM; }
        public void setRETSFIM(string RETSFIM) { this.RETSFIM = RETSFIM; }
        public void setFPRETFIM(string FPRETFIM) { this.FPRETFIM = FPRETFIM; }
        public void setRETECOD(string RETECOD) { this.RETECOD = RETECOD; }
        public void setRETEPROV(long RETEPROV) { this.RETEPROV = RETEPROV; }
        public void setRETEPOR(decimal RETEPOR) { this.RETEPOR = RETEPOR; }
        public void setTIPIVAFIM(string TIPIVAFIM) { this.TIPIVAFIM = TIPIVAFIM; }
        public void setCFPFIM(string CFPFIM) { this.CFPFIM = CFPFIM; }
        public void setULNLIN(int ULNLIN) { this.ULNLIN = ULNLIN; }
        public void setULRLIN(int ULRLIN) { this.ULRLIN = ULRLIN; }
        public void setMONFIM(string MONFIM) { this.MONFIM = MONFIM; }
        public void setDTOFIM(decimal DTOFIM) { this.DTOFIM = DTOFIM; }
        public void setCLIDEDFIM(string CLIDEDFIM) { this.CLIDEDFIM = CLIDEDFIM; }
        public void setMOFIM(string MOFIM) { this.MOFIM = MOFIM; }
        public void setSUBVFIM(decimal SUBVFIM) { this.SUBVFIM = SUBVFIM; }
        public void setIAD1FIM(string IAD1FIM) { this.IAD1FIM = IAD1FIM; }
        public void setIAD2FIM(string IAD2FIM) { this.IAD2FIM = IAD2FIM; }
        public void setIAD3FIM(string IAD3FIM) { this.IAD3FIM = IAD3FIM; }
        public void setIAD4FIM(string IAD4FIM) { this.IAD4FIM = IAD4FIM; }
        public void setRESFIM(long RESFIM) { this.RESFIM = RESFIM; }
        public void setESTADOFIM(string ESTADOFIM) { this.ESTADOFIM = ESTADOFIM; }
        public void setTCAMBIO(decimal TCAMBIO) { this.TCAMBIO = TCAMBIO; }
        public void setTCAMBIOFECHA(DateTime TCAMBIOFECHA) { this.TCAMBIOFECHA = TCAMBIOFECHA; }
        public void setIMPMORIGEN(decimal IMPMORIGEN) { this.IMPMORIGEN = IMPMORIGEN; }
        public void setIMPMCONVERTIDA(decimal IMPMCONVERTIDA) { this.IMPMCONVERTIDA = IMPMCONVERTIDA; }

        //getters
        public string getEMIBCOD() { return this.EMIBCOD; }
        /// <summary>
        /// The getters return whatever was last loaded by read or Lock, or last set. Before either,
        /// strings are null and numbers and dates are at their defaults.
        /// </summary>
        public string getSERFIM() { return this.SERFIM; }
        public long getNROFIM() { return this.NROFIM; }
        public int getDELCFIM() { return this.DELCFIM; }
        public string getCLIDEFIM() { return this.CLIDEFIM; }
        public string getPROMFIM() { return this.PROMFIM; }
        public string getPRESUFIM() { return this.PRESUFIM; }
        public string getPARFIM() { return this.PARFIM; }
        public string getSUBPFIM() { return this.SUBPFIM; }
        public DateTime getFECFIM() { return this.FECFIM; }
        public string getREFFIM() { return this.REFFIM; }
        public int getCLIFIM() { return this.CLIFIM; }
        public string getESTFIM() { return this.ESTFIM; }
        public string getTIPFIM() { return this.TIPFIM; }
        public decimal getPRETFIM() { return this.PRETFIM; }
        public string getRETSFIM() { return this.RETSFIM; }
        public string getFPRETFIM() { return this.FPRETFIM; }
        public string getRETECOD() { return this.RETECOD; }
        public long getRETEPROV() { return this.RETEPROV; }
        public decimal getRETEPOR() { return this.RETEPOR; }
        public string getTIPIVAFIM() { return this.TIPIVAFIM; }
        public string getCFPFIM() { return this.CFPFIM; }
        public int getULNLIN() { return this.ULNLIN; }
        public int getULRLIN() { return this.ULRLIN; }
        public string getMONFIM() { return this.MONFIM; }
        public decimal getDTOFIM() { return this.DTOFIM; }
        public string getCLIDEDFIM() { return this.CLIDEDFIM; }
        public string getMOFIM() { return this.MOFIM; }
        public decimal getSUBVFIM() { return this.SUBVFIM; }
        public string getIAD1FIM() { return this.IAD1FIM; }
        public string getIAD2FIM() { return this.IAD2FIM; }
        public string getIAD3FIM() { return this.IAD3FIM; }
        public string getIAD4FIM() { return this.IAD4FIM; }
        public long getRESFIM() { return this.RESFIM; }
        public string getESTADOFIM() { return this.ESTADOFIM; }
        public decimal getTCAMBIO() { return this.TCAMBIO; }
        public DateTime getTCAMBIOFECHA() { return this.TCAMBIOFECHA; }
        public decimal getIMPMORIGEN() { return this.IMPMORIGEN; }
        public decimal getIMPMCONVERTIDA() { return this.IMPMCONVERTIDA; }
    }
}

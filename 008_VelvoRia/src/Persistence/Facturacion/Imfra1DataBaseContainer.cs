/*
 * Reads, deletes and summarises invoice line rows of table IMFRA1 by building SQL text through
 * string concatenation. The simple methods hand the text to the inherited read, delete, truncate
 * or readInt helpers. The reporting methods run it through dataBaseAccess.executeQuery and walk
 * the NotNullDataReader themselves. Line reads fill this container with Imfra1DataBase objects
 * built on the same dataBaseAccess, and none of the shown methods clears the container before
 * adding. Most queries join IMFRA1 to its header table IMFRA on the key EMIBCOD, SERFIM and
 * NROFIM. getFacturasVentas and getFacturasInmovilizado return ArrayLists of string arrays and
 * share listaCodigos to turn a comma-separated company list into an IN list.
 */
using System;
using System.Data;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using System.Collections;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Facturacion
{
	/// <summary>
	/// Class <code>Imfra1DataBaseContainer</code>.<br/>
	/// </summary>
	public class Imfra1DataBaseContainer : GenericDataBaseContainer
	{

		/// <summary>
		/// The access object is passed to the base container and is given to every Imfra1DataBase
		/// this class creates, so each loaded line uses the same connection wrapper as the
		/// container.
		/// </summary>
		public Imfra1DataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
		{
		}

		public override void   read()
		{
			// An unfiltered select: every IMFRA1 row is handed to the inherited read, so the
			// container's size grows with the whole table.
			String  query=  "select * from imfra1";
			read(query);
		}

        ///<summary>
		///Method: <code>readLineasByFactura</code>
		///<param name="empresa">Empresa
		///<param name="serie">Serie
		///<param name="numero">Numero
		///</summary>
	    public  void readLineasByFactura(string  empresa,   string  serie,   long  numero){

			// Selects all lines of one invoice, identified by the key company (EMIBCOD), series
			// (SERFIM) and number (NROFIM); the text parts pass through Converter.fixString before
			// being wrapped in quotes.
			String query = "select * from IMFRA1" ;

			query = query + " where EMIBCOD='" + Converter.fixString(empresa) + "'";

			query = query   + " and SERFIM='" + Converter.fixString(serie) + "'";

			// The number is not quoted, so NumberUtil.toString must yield a numeric literal; for
			// numero 1520 the query ends with " and NROFIM=" followed by that text.
			query = query   + " and NROFIM=" + NumberUtil.toString(numero);

			read(query);
       }

        ///<summary>
		///Method: <code>readLineasByObra</code>
		///<param name="empresa">Empresa
		///<param name="serie">Serie
		///<param name="numero">Numero
		///</summary>
	    public  void readLineasByObra(string codObra, string  empresa,   string  serie,   long  numero ){

			// Builds the same invoice-key query as readLineasByFactura and then narrows it to
			// lines charged to a project-type cost centre.
			String query = "select * from IMFRA1" ;

			query = query + " where EMIBCOD='" + Converter.fixString(empresa) + "'";

			query = query   + " and SERFIM='" + Converter.fixString(serie) + "'";

			query = query   + " and NROFIM=" + NumberUtil.toString(numero);
            // The literal 'OB' is the cost type that also drives the "OB" case of
            // getFacturasVentas, where the centre code is IOBRCOD.
            query = query + " and ICOSTO= 'OB'";
            // codObra is compared against IOBRCOD, so a line with the right invoice key but
            // another work code, or another cost type, is not loaded.
            query = query + " and IOBRCOD = '" + Converter.fixString(codObra) + "'";

            read(query);
      }

        ///<summary>
		///Method: <code>countFacturasVentaManualesByObra</code>
		///<param name="codObra">Codigo de Obra
		///</summary>
        public int countFacturasVentaManualesByObra(string codobra)
        {
            // Counts IMFRA1 lines of cost type 'OB' for one work code across all companies, series
            // and invoices. The count is aliased CANTIDAD so the inherited readInt can pick it by
            // name.
            String query = "select count(*) CANTIDAD from IMFRA1 where ";

            query += " ICOSTO= 'OB' ";
            query = query + " and IOBRCOD = '" + Converter .fixString(codobra) + "'";

            // The result comes from the single CANTIDAD column of the one-row count query; a work
            // code with no lines yields 0 from count(*).
            return readInt(query, "CANTIDAD", false);
        }

		///<summary>
		///Method: <code>deleteLineasByFactura</code>
		///<param name="empresa">Empresa
		///<param name="serie">Serie
		///<param name="numero">Numero
		///</summary>
	    public  void deleteLineasByFactura( string  empresa,   string  serie,   long  numero){

			// Removes every line of one invoice by the same three-part key that
			// readLineasByFactura reads with; the header row in IMFRA is not touched by this
			// statement.
			String query = "delete from imfra1" ;

			query = query + " where EMIBCOD='" + Converter.fixString(empresa) + "'";

			query = query   + " and SERFIM='" + Converter.fixString(serie) + "'";

			query = query   + " and NROFIM=" + NumberUtil.toString(numero);

			delete(query);
        }
		/// <summary>
		/// Called with an open reader and adds one Imfra1DataBase per remaining row; each object
		/// reads its own columns from the current row before the loop advances.
		/// </summary>
		internal override  void   load(NotNullDataReader reader)
		{
			while(reader.Read()){
				// A new object per row is required because each one is added to the container;
				// reusing a single instance would leave every entry pointing at the last row.
				Imfra1DataBase  imfra1DataBase = new Imfra1DataBase(dataBaseAccess);
				imfra1DataBase.load(reader);
				this.Add(imfra1DataBase);
			}
		}

		public override  void   truncate()
		{
			// Empties the whole IMFRA1 table through the inherited truncate, not just the rows
			// held in this container.
			String  query=  "truncate table imfra1";
			truncate(query);
		}
		

        #region Metodos especificos
        ///<summary>
		///Method: <code>readLineasEmpresaByMonedaLegal</code>
		/// </summary>
	    public  void readLineasEmpresaByMonedaLegal(string empresa, DateTime fechaDesde, DateTime fechaHasta)
        {

            // Returns one entry per invoice line of the given company whose header date lies in
            // the range, carrying the header date and the converted amount IMPBIMCONVERTIDA. The
            // company and date filters sit in the join condition, so only matching header rows
            // join. The date bounds come from DateUtil.getCompleteDateRepresentation unquoted, so
            // that helper must produce a complete SQL date expression. BETWEEN includes both ends.
            String query = @"SELECT IMFRA.FECFIM AS FECHA, IMFRA1.IMPBIMCONVERTIDA AS IMPORTE 
                                FROM IMFRA1 
                                INNER JOIN IMFRA ON IMFRA.EMIBCOD = '" + Converter.fixString(empresa) + @"'
                                                AND IMFRA.EMIBCOD = IMFRA1.EMIBCOD 
                                                AND IMFRA.SERFIM = IMFRA1.SERFIM
                                                AND IMFRA.NROFIM = IMFRA1.NROFIM 
                                                AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaDesde) + @"
                                                                      AND " + DateUtil.getCompleteDateRepresentation(fechaHasta) + @"
                                ORDER BY IMFRA.FECFIM";
            NotNullDataReader myReader = null;
            try
            {
                // The reader is opened inside try so a failure to open or read is wrapped in
                // PersistenceException with the original exception kept as the inner one; finally
                // closes the reader only if it was opened.
                myReader = dataBaseAccess.executeQuery(query, false);
                while (myReader.Read())
                {
                    Imfra1DataBase imfra1 = new Imfra1DataBase(dataBaseAccess);
                    // EMIBCOD is set from the parameter, not from a column, because the query does
                    // not select the company; every row here belongs to that company anyway.
                    imfra1.setEMIBCOD(empresa);
                    imfra1.setFECHA(myReader.GetDateTime("FECHA"));
                    imfra1.setIMPBIMCONVERTIDA(myReader.GetDecimal("IMPORTE"));
                    this.Add(imfra1);
                }
            }
            catch (Exception ex)
            { throw new PersistenceException("Error in class " + GetType().Name + "<readLineasEmpresaByMoneda> : " + ex.Message, ex); }
            finally { if (myReader != null) { myReader.Close(); } }
        }

        ///<summary>
        ///Method: <code>readLineasProyectoByMonedaLegal</code>
        ///<param name="proyecto">Codigo de Proyecto
        ///<param name="fechaDesde">Fecha Inicial
        ///<param name="fechaHasta">Fecha Final
        /// </summary>
        public void readLineasProyectoByMonedaLegal(string proyecto, DateTime fechaDesde, DateTime fechaHasta)
        {

            // Returns the converted amounts of lines charged to one project (cost type 'OB', work
            // code in IOBRCOD) within the header date range, tagged with the base currency of the
            // line's company from EMPRESAS.EMMONCOD. Rows come sorted by currency, then date, so a
            // caller can total per currency in one pass.
            String query = @"SELECT EMPRESAS.EMMONCOD AS MONEDA, IMFRA.FECFIM AS FECHA, IMFRA1.IMPBIMCONVERTIDA AS IMPORTE 
                                FROM IMFRA1 
                                INNER JOIN IMFRA ON IMFRA.EMIBCOD = IMFRA1.EMIBCOD 
                                                AND IMFRA.SERFIM = IMFRA1.SERFIM
                                                AND IMFRA.NROFIM = IMFRA1.NROFIM 
                                                AND IMFRA1.ICOSTO = 'OB' 
                                                AND IMFRA1.IOBRCOD  = '" + Converter.fixString(proyecto) + @"'
                                                AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaDesde) + @"
                                                                      AND " + DateUtil.getCompleteDateRepresentation(fechaHasta) + @"
                                INNER JOIN EMPRESAS ON EMPRESAS.EMIBCOD = IMFRA1.EMIBCOD 
                                ORDER BY EMPRESAS.EMMONCOD, IMFRA.FECFIM";
            NotNullDataReader myReader = null;
            try
            {
                myReader = dataBaseAccess.executeQuery(query, false);
                while (myReader.Read())
                {
                    Imfra1DataBase imfra1 = new Imfra1DataBase(dataBaseAccess);
                    // Only MONBASE, FECHA and IMPBIMCONVERTIDA are filled; other fields of these
                    // objects, including the company code, are left at whatever Imfra1DataBase
                    // defaults to.
                    imfra1.setMONBASE(myReader.GetString("MONEDA"));
                    imfra1.setFECHA(myReader.GetDateTime("FECHA"));
                    imfra1.setIMPBIMCONVERTIDA(myReader.GetDecimal("IMPORTE"));
                    this.Add(imfra1);
                }
            }
            catch (Exception ex)
            { throw new PersistenceException("Error in class " + GetType().Name + "<readLineasProyectoByMonedaLegal> : " + ex.Message, ex); }
            finally { if (myReader != null) { myReader.Close(); } }
        }

        ///<summary>
		///Method: <code>readLineasClienteByMonedaLegal</code>
		///<param name="cliente">Codigo de Cliente
		///<param name="usuario">Codigo de Usuario
		///<param name="fechaDesde">Fecha Inicial
		///<param name="fechaHasta">Fecha Final
		/// </summary>
	    public  void readLineasClienteByMonedaLegal(string cliente, string usuario, DateTime fechaDesde, DateTime fechaHasta)
        {

            // Reads line amounts in the invoice's own currency (IMPBIMORIGEN with header MONFIM)
            // for a date range, optionally limited to one client and to companies linked to one
            // user. usuario and cliente must not be null, because Equals is called on them before
            // the try block.
            String query = @"SELECT IMFRA.CLIFIM AS CLIENTE, IMFRA.MONFIM AS MONEDA, IMFRA.FECFIM AS FECHA, IMFRA1.IMPBIMORIGEN AS IMPORTE 
                                FROM IMFRA1 ";
            // With a user code the extra inner join keeps only lines whose company appears in
            // USERSG1 for that user. With an empty code the join is omitted and lines of all
            // companies qualify.
            if (!usuario.Equals(String.Empty))
            { query = query + @" INNER JOIN USERSG1 ON IMFRA1.EMIBCOD = USERSG1.USEMPCOD
                                                   AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' "; }
            // The date range is part of the IMFRA join condition, which is why the optional client
            // test below is appended with AND instead of WHERE: it extends the same ON clause.
            query = query + @" INNER JOIN IMFRA ON IMFRA.EMIBCOD = IMFRA1.EMIBCOD 
                                               AND IMFRA.SERFIM = IMFRA1.SERFIM
                                               AND IMFRA.NROFIM = IMFRA1.NROFIM 
                                               AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaDesde) + @"
                                                                     AND " + DateUtil.getCompleteDateRepresentation(fechaHasta);
            if (!cliente.Equals(String.Empty))
            { query = query + @" AND IMFRA.CLIFIM = '" + Converter.fixString(cliente) + "'"; }
            // Ordered by invoice currency and then date so consecutive rows of one currency can be
            // grouped by the caller.
            query = query + @" ORDER BY IMFRA.MONFIM, IMFRA.FECFIM";
            NotNullDataReader myReader = null;
            try
            {
                myReader = dataBaseAccess.executeQuery(query, false);
                while (myReader.Read())
                {
                    Imfra1DataBase imfra1 = new Imfra1DataBase(dataBaseAccess);
                    // The client column is read as Int32 even though the filter above compares it
                    // with a quoted text value.
                    imfra1.setCLIFIM(myReader.GetInt32("CLIENTE"));
                    imfra1.setMONBASE(myReader.GetString("MONEDA"));
                    imfra1.setFECHA(myReader.GetDateTime("FECHA"));
                    imfra1.setIMPBIMORIGEN(myReader.GetDecimal("IMPORTE"));
                    this.Add(imfra1);
                }
            }
            catch (Exception ex)
            { throw new PersistenceException("Error in class " + GetType().Name + "<readLineasClienteByMonedaLegal> : " + ex.Message, ex); }
            finally { if (myReader != null) { myReader.Close(); } }
        }

		///<summary>
		///Method: <code>readLineasEmpresaByMoneda</code>
		///<param name="cliente">Codigo de Cliente
		///<param name="usuario">Codigo de Usuario
		/// </summary>
        public void readLineasEmpresaByMoneda(string cliente, string usuario)
        {

            // Totals IMPBIMORIGEN per company and that company's base currency for the invoices of
            // one client, optionally restricted to the companies of one user. Each result object
            // holds only EMIBCOD, MONBASE and the summed amount, one object per group.
            String query = @"SELECT IMFRA1.EMIBCOD AS EMPRESA, EMPRESAS.EMMONCOD AS MONBASE, SUM(IMPBIMORIGEN) AS IMPORIGEN 
                                FROM IMFRA1 ";
            // Same optional user restriction as readLineasClienteByMonedaLegal; an empty usuario
            // drops the USERSG1 join entirely.
            if (!usuario.Equals(String.Empty))
            {
                query = query + @" INNER JOIN USERSG1
                                        ON IMFRA1.EMIBCOD = USERSG1.USEMPCOD
                                       AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
            }
            // Unlike the other client query, the client filter here is always applied, whatever
            // value cliente holds.
            query = query + @" INNER JOIN IMFRA
                            ON IMFRA.EMIBCOD = IMFRA1.EMIBCOD 
                           AND IMFRA.SERFIM = IMFRA1.SERFIM
                           AND IMFRA.NROFIM = IMFRA1.NROFIM 
                           AND IMFRA.CLIFIM = '" + Converter.fixString(cliente) + @"'
                        INNER JOIN EMPRESAS ON IMFRA1.EMIBCOD = EMPRESAS.EMIBCOD
                        GROUP BY IMFRA1.EMIBCOD, EMPRESAS.EMMONCOD";
            NotNullDataReader myReader = null;
            try
            {
                myReader = dataBaseAccess.executeQuery(query, false);
                while (myReader.Read())
                {
                    Imfra1DataBase imfra1 = new Imfra1DataBase(dataBaseAccess);
                    imfra1.setEMIBCOD(myReader.GetString("EMPRESA"));
                    imfra1.setMONBASE(myReader.GetString("MONBASE"));
                    imfra1.setIMPBIMORIGEN(myReader.GetDecimal("IMPORIGEN"));
                    this.Add(imfra1);
                }
            }
            catch (Exception ex)
            { throw new PersistenceException("Error in class " + GetType().Name + "<readLineasEmpresaByMoneda> : " + ex.Message, ex); }
            finally { if (myReader != null) { myReader.Close(); } }
        }

        ///<summary>
		///Method: <code>getFacturasVentas</code>
		/// </summary>
        public ArrayList getFacturasVentas(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            // Returns sales totals per cost centre and company as string arrays of TIPO, CENTRO,
            // EMPRESA, CUENTA, DESCRIPCION and SALDO. The cost-centre type selects which query is
            // built, and the optional filters narrow it. An empty codCentroCostos or empresaCC
            // means no filter on that column.
            string query = "";
            NotNullDataReader myreader = null; ;
            ArrayList alSaldos = new ArrayList();
            string[] elemento;
            if (!empresaCC.Equals(string.Empty))
            {
                // The caller's comma-separated company list is rewritten into a quoted IN list
                // once, before the switch, so every branch below can insert it directly into IN
                // (...).
                empresaCC = listaCodigos(empresaCC);
            }
            // Only the codes "PR", "CC", "OB", "GI", "GP", "GE" and a single space have a branch.
            // Any other value leaves query empty, so no query runs and an empty list is returned.
            switch (tipoCentroCostos)
            {
                case "PR":
                    // PR and CC wrap two UNION ALL subqueries in an outer SUM grouped by all
                    // descriptive columns. A centre and company that appear in both halves then
                    // come out as one row whose SALDO adds the two partial sums.
                    query = "SELECT TIPO, CENTRO, EMPRESA, CUENTA, DESCRIPCION, SUM(SALDO) SALDO ";
                    query += "FROM (";
                    // Each line is valued as price times quantity rounded to 2 decimals before
                    // summing. Two lines worth 0.004 each therefore add to 0.00, whereas summing
                    // first would give 0.008 and round to 0.01.
                    query += "SELECT 'PR' TIPO, TRIM(PROMOCIO.PROMCOD) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
                    query += "FROM IMFRA1 ";
                    // First half: invoices whose series code equals a promotion code of the same
                    // company in PROMOCIO; the promotion code becomes the centre.
                    query += "INNER JOIN PROMOCIO ON (IMFRA1.SERFIM = PROMOCIO.PROMCOD ";
                    query += "AND IMFRA1.EMIBCOD = PROMOCIO.PROMEMIBC) ";
                    query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
                    query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
                    query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
                    // The first half takes every invoice type except 'M'; type 'M' invoices are
                    // covered only by the second half, so no invoice is counted in both.
                    query += "WHERE IMFRA.TIPFIM <> 'M' ";
                    query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                    if (!codCentroCostos.Equals(string.Empty))
                    {
                        query += " AND PROMOCIO.PROMCOD = '" + Converter.fixString(codCentroCostos) + "'";
                    }
                    if (bContabilizados)
                    {
                        query += " AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += " AND IMFRA1.EMIBCOD IN (" + empresaCC + ")";
                    }
                    // Grouping by promotion and company gives one partial sum per pair before the
                    // union.
                    query += " GROUP BY PROMOCIO.PROMCOD, IMFRA1.EMIBCOD";

                    // Second half: type 'M' invoices whose series is marked 'I' in EMIBCFLI and
                    // whose lines carry cost type 'PR', with the centre taken from the line field
                    // PFIM. Although EMIBCFLI is left-joined, the WHERE test on EMIBGING drops
                    // lines whose series has no EMIBCFLI row.
                    query += " UNION ALL " +
                    "SELECT 'PR' TIPO, TRIM(IMFRA1.PFIM) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO " +
                    "FROM IMFRA1 " +
                    "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD " +
                    "AND IMFRA1.SERFIM = IMFRA.SERFIM " +
                    "AND IMFRA1.NROFIM = IMFRA.NROFIM) " +
                    "LEFT JOIN EMIBCFLI ON (IMFRA.EMIBCOD = EMIBCFLI.EMIBCOD " +
                    "AND IMFRA.SERFIM = EMIBCFLI.EMIBSERL) " +
                    "WHERE IMFRA.TIPFIM = 'M' " +
                    "AND EMIBCFLI.EMIBGING = 'I' " +
                    "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " " +
                    "AND IMFRA1.ICOSTO = 'PR' ";
                    if (!codCentroCostos.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.PFIM = '" + Converter.fixString(codCentroCostos) + "' ";
                    }
                    if (bContabilizados)
                    {
                        query += "AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.EMIBCOD IN (" + empresaCC + ") ";
                    }
                    // The closing parenthesis ends the derived table; the outer GROUP BY then
                    // merges rows from both halves that share type, centre and company.
                    query += "GROUP BY IMFRA1.PFIM, IMFRA1.EMIBCOD) GROUP BY TIPO, CENTRO, EMPRESA, CUENTA, DESCRIPCION";
                    break;

                // CC follows the PR pattern. Its first half takes type 'C' invoices with the
                // centre read from the header field IAD1FIM; its second half takes type 'M'
                // invoices with line cost type 'CC' and the centre read from the line field
                // AD1FIM.
                case "CC":
                    query = "SELECT TIPO, CENTRO, EMPRESA, CUENTA, DESCRIPCION, SUM(SALDO) SALDO ";
                    query += "FROM (";
                    query += "SELECT 'CC' TIPO, TRIM(IMFRA.IAD1FIM) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
                    query += "FROM IMFRA1 ";
                    query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
                    query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
                    query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
                    // Only header type 'C' qualifies here, so this half never overlaps the type
                    // 'M' half below.
                    query += "WHERE IMFRA.TIPFIM = 'C' ";
                    query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";
                    if (!codCentroCostos.Equals(string.Empty))
                    {
                        query += "AND IMFRA.IAD1FIM = '" + Converter.fixString(codCentroCostos) + "'";
                    }
                    if (bContabilizados)
                    {
                        query += " AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += " AND IMFRA.EMIBCOD IN (" + empresaCC + ") ";
                    }
                    query += "GROUP BY IMFRA.IAD1FIM, IMFRA1.EMIBCOD";

                    // The centre filter of this half is applied to the line field AD1FIM, while
                    // the first half filters the header field IAD1FIM with the same code.
                    query += " UNION ALL " +
                    "SELECT 'CC' TIPO, TRIM(IMFRA1.AD1FIM) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO " +
                    "FROM IMFRA1 " +
                    "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD " +
                    "AND IMFRA1.SERFIM = IMFRA.SERFIM " +
                    "AND IMFRA1.NROFIM = IMFRA.NROFIM) " +
                    "LEFT JOIN EMIBCFLI ON (IMFRA.EMIBCOD = EMIBCFLI.EMIBCOD " +
                    "AND IMFRA.SERFIM = EMIBCFLI.EMIBSERL) " +
                    "WHERE IMFRA.TIPFIM = 'M' " +
                    "AND EMIBCFLI.EMIBGING = 'I' " +
                    "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " " +
                    "AND IMFRA1.ICOSTO = 'CC' ";
                    if (!codCentroCostos.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.AD1FIM = '" + Converter.fixString(codCentroCostos) + "' ";
                    }
                    if (bContabilizados)
                    {
                        query += "AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.EMIBCOD IN (" + empresaCC + ") ";
                    }
                    query += "GROUP BY IMFRA1.AD1FIM, IMFRA1.EMIBCOD) GROUP BY TIPO, CENTRO, EMPRESA, CUENTA, DESCRIPCION";
                    break;

                // OB, GI, GP and GE share one single-query shape: type 'M' invoices of an EMIBCFLI
                // series marked 'I', restricted to lines of that cost type. Only the line field
                // used as centre differs (IOBRCOD, INMFIM, IGPT, IGE1). No outer wrapping is
                // needed because there is no union.
                case "OB":
                    query += "SELECT 'OB' TIPO, Trim(IMFRA1.IOBRCOD) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
                    query += "FROM IMFRA1 ";
                    query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
                    query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
                    query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
                    query += "LEFT JOIN EMIBCFLI ON (IMFRA.EMIBCOD = EMIBCFLI.EMIBCOD ";
                    query += "AND IMFRA.SERFIM = EMIBCFLI.EMIBSERL) ";
                    // These cases consider only type 'M' invoices; other invoice types never
                    // contribute to OB, GI, GP or GE totals here.
                    query += "WHERE IMFRA.TIPFIM = 'M' ";
                    query += "AND EMIBCFLI.EMIBGING = 'I' ";
                    query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";
                    query += "AND IMFRA1.ICOSTO = 'OB' ";
                    if (!codCentroCostos.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.IOBRCOD = '" + Converter.fixString(codCentroCostos) + "' ";
                    }
                    if (bContabilizados)
                    {
                        query += "AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.EMIBCOD IN (" + empresaCC + ") ";
                    }
                    query += "GROUP BY IMFRA1.IOBRCOD, IMFRA1.EMIBCOD ";

                    break;

                // GI reads the centre from the line field INMFIM without joining INMOVILI;
                // getFacturasInmovilizado uses the same field joined to INMOVILI for type 'I'
                // invoices.
                case "GI":
                    query += "SELECT 'GI' TIPO, TRIM(IMFRA1.INMFIM) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
                    query += "FROM IMFRA1 ";
                    query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
                    query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
                    query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
                    query += "LEFT JOIN EMIBCFLI ON (IMFRA.EMIBCOD = EMIBCFLI.EMIBCOD ";
                    query += "AND IMFRA.SERFIM = EMIBCFLI.EMIBSERL) ";
                    query += "WHERE IMFRA.TIPFIM = 'M' ";
                    query += "AND EMIBCFLI.EMIBGING = 'I' ";
                    query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";
                    query += "AND IMFRA1.ICOSTO = 'GI' ";
                    if (!codCentroCostos.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.INMFIM = '" + Converter.fixString(codCentroCostos) + "' ";
                    }
                    if (bContabilizados)
                    {
                        query += "AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.EMIBCOD IN (" + empresaCC + ") ";
                    }
                    query += "GROUP BY IMFRA1.INMFIM, IMFRA1.EMIBCOD ";

                    break;

                // Same shape as OB with the line field IGPT as centre and cost type 'GP'.
                case "GP":
                    query += "SELECT 'GP' TIPO, TRIM(IMFRA1.IGPT) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
                    query += "FROM IMFRA1 ";
                    query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
                    query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
                    query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
                    query += "LEFT JOIN EMIBCFLI ON (IMFRA.EMIBCOD = EMIBCFLI.EMIBCOD ";
                    query += "AND IMFRA.SERFIM = EMIBCFLI.EMIBSERL) ";
                    query += "WHERE IMFRA.TIPFIM = 'M' ";
                    query += "AND EMIBCFLI.EMIBGING = 'I' ";
                    query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";
                    query += "AND IMFRA1.ICOSTO = 'GP' ";
                    if (!codCentroCostos.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.IGPT = '" + Converter.fixString(codCentroCostos) + "' ";
                    }
                    if (bContabilizados)
                    {
                        query += "AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.EMIBCOD IN (" + empresaCC + ") ";
                    }
                    query += "GROUP BY IMFRA1.IGPT, IMFRA1.EMIBCOD ";

                    break;

                // Same shape as OB with the line field IGE1 as centre and cost type 'GE'.
                case "GE":
                    query += "SELECT 'GE' TIPO, TRIM(IMFRA1.IGE1) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
                    query += "FROM IMFRA1 ";
                    query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
                    query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
                    query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
                    query += "LEFT JOIN EMIBCFLI ON (IMFRA.EMIBCOD = EMIBCFLI.EMIBCOD ";
                    query += "AND IMFRA.SERFIM = EMIBCFLI.EMIBSERL) ";
                    query += "WHERE IMFRA.TIPFIM = 'M' ";
                    query += "AND EMIBCFLI.EMIBGING = 'I' ";
                    query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";
                    query += "AND IMFRA1.ICOSTO = 'GE' ";
                    if (!codCentroCostos.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.IGE1 = '" + Converter.fixString(codCentroCostos) + "' ";
                    }
                    if (bContabilizados)
                    {
                        query += "AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += "AND IMFRA1.EMIBCOD IN (" + empresaCC + ") ";
                    }
                    query += "GROUP BY IMFRA1.IGE1, IMFRA1.EMIBCOD ";
                    break;

                // The single-space code collects type 'M' lines with no cost centre. Such lines
                // are taken in three forms, a space, NULL or '0', and each company gets one row
                // with an empty centre.
                case " ":
                    query += "SELECT ' ' TIPO, '' CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
                    query += "FROM IMFRA1 ";
                    query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
                    query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
                    query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
                    query += "LEFT JOIN EMIBCFLI ON (IMFRA.EMIBCOD = EMIBCFLI.EMIBCOD ";
                    query += "AND IMFRA.SERFIM = EMIBCFLI.EMIBSERL) ";
                    query += "WHERE IMFRA.TIPFIM = 'M' ";
                    query += "AND EMIBCFLI.EMIBGING = 'I' ";
                    // The three-way test is needed because an unassigned cost type is stored in
                    // these forms; a plain equality would miss NULL.
                    query += "AND (IMFRA1.ICOSTO = ' ' OR IMFRA1.ICOSTO is null OR IMFRA1.ICOSTO = '0') ";
                    query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";
                    if (bContabilizados)
                    {
                        query += " AND IMFRA.ESTFIM = 'S' ";
                    }
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += " AND IMFRA1.EMIBCOD IN (" + empresaCC + ")";
                    }
                    // Grouping on a constant plus the company leaves exactly one total per
                    // company; codCentroCostos is ignored in this branch.
                    query += " GROUP BY '', IMFRA1.EMIBCOD";
                    break;
            }

            myreader = null; alSaldos = new ArrayList(); elemento = null;
            // An empty query means the type code matched no branch; skipping execution avoids
            // sending an empty statement.
            if (!query.Equals(""))
            {
                myreader = dataBaseAccess.executeQuery(query);
                try
                {
                // The reader is opened before try, so if executeQuery fails there is nothing to
                // close; once opened, finally closes it even when reading a column throws.
                while (myreader.Read())
                {
                    // SALDO is turned into text with the current culture's decimal format; callers
                    // that parse it back must use the same culture.
                    elemento = new string[]{ myreader.GetString("TIPO"), myreader.GetString("CENTRO"), myreader.GetString("EMPRESA"),
                                     myreader.GetString("CUENTA"), myreader.GetString("DESCRIPCION"), 
                                     myreader.GetDecimal("SALDO").ToString()};
                    alSaldos.Add(elemento);
                }
                }
                finally { myreader.Close(); }
            }
            return alSaldos;
        }

        ///<summary>
		///Method: <code>getFacturasInmovilizado</code>
		/// </summary>
        public ArrayList getFacturasInmovilizado(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            // Computes the sale result for fixed assets sold through type 'I' invoices, per asset
            // and company. For each asset with nonzero sales, it finds the accounting entries of
            // each of its invoices and totals their debit and credit on the asset's loss and gain
            // accounts. It returns only rows whose credit minus debit is not zero, labelled
            // "Resultado de Ventas".
            string query = string.Empty;
            if (!empresaCC.Equals(string.Empty))
            {
                empresaCC = listaCodigos(empresaCC);
            }
            // The outer query yields one sales total per asset code (INMOVILI.INMCOD) and company
            // over the date range, optionally filtered by asset and company list.
            query = "SELECT 'GI' TIPO, TRIM(INMOVILI.INMCOD) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
            query += "FROM IMFRA1 ";
            query += "INNER JOIN INMOVILI ON (IMFRA1.INMFIM = INMOVILI.INMCOD ";
            query += "AND IMFRA1.EMIBCOD = INMOVILI.INMEMPCOD) ";
            query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
            query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
            query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
            query += "WHERE IMFRA.TIPFIM = 'I' ";
            query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
            if (!codCentroCostos.Equals(string.Empty))
            {
                query += " AND INMOVILI.INMCOD = '" + Converter.fixString(codCentroCostos) + "'";
            }
            if (!empresaCC.Equals(string.Empty))
            {
                query += " AND IMFRA1.EMIBCOD IN (" + empresaCC + ")";
            }
            query += " GROUP BY INMOVILI.INMCOD, IMFRA1.EMIBCOD";
            NotNullDataReader myinmovDrfacReader = null;
            NotNullDataReader myinmovFacturas = null;
            NotNullDataReader myinmovCuentaReader = null;
            NotNullDataReader myinmovEjercicioReader = null;
            NotNullDataReader myinmovAsientoReader = null;
            NotNullDataReader myinmovResultadoReader = null;
            ArrayList alSaldosPdteContFinInmov = new ArrayList();

            // Running debit and credit totals shared across all invoices and entries of the
            // current asset; they are reset only after a result row is added.
            decimal dbDebe = 0, dbHaber = 0;
            // Each reader is closed before it is reused, and any still open are closed in
            // finally.
            try
            {
            myinmovDrfacReader = dataBaseAccess.executeQuery(query);
            // Each outer row identifies one asset and company; Element[1] and Element[2] hold the
            // asset code and company used in every inner query.
            while (myinmovDrfacReader.Read())
            {
                string[] Element = { myinmovDrfacReader.GetString("TIPO"), myinmovDrfacReader.GetString("CENTRO"), myinmovDrfacReader.GetString("EMPRESA"),
                                      myinmovDrfacReader.GetString("CUENTA"), myinmovDrfacReader.GetString("DESCRIPCION"), 
                                      myinmovDrfacReader.GetDecimal("SALDO").ToString()};
                // The outer query labels every row 'Ventas', so this test is met for each row it
                // returns.
                if (myinmovDrfacReader.GetString("DESCRIPCION").ToUpper().Equals("VENTAS"))
                {
                    // Recomputes the same asset and company sales sum, now pinned to this asset
                    // and company. The optional list filter here is applied to IMFRA.EMIBCOD
                    // rather than IMFRA1.EMIBCOD.
                    query = "SELECT 'GI' TIPO, TRIM(INMOVILI.INMCOD) CENTRO, IMFRA1.EMIBCOD EMPRESA, '' CUENTA, 'Ventas' DESCRIPCION, SUM(ROUND(IMFRA1.PREFIM * IMFRA1.CANFIM, 2)) SALDO ";
                    query += "FROM IMFRA1 ";
                    query += "INNER JOIN INMOVILI ON (IMFRA1.INMFIM = INMOVILI.INMCOD ";
                    query += "AND IMFRA1.EMIBCOD = INMOVILI.INMEMPCOD) ";
                    query += "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD ";
                    query += "AND IMFRA1.SERFIM = IMFRA.SERFIM ";
                    query += "AND IMFRA1.NROFIM = IMFRA.NROFIM) ";
                    query += "WHERE IMFRA.TIPFIM = 'I' ";
                    query += "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";
                    query += "AND INMOVILI.INMCOD = '" + Converter.fixString(Element[1]) + "' ";
                    query += "AND IMFRA1.EMIBCOD = '" + Converter.fixString(Element[2]) + "' ";
                    if (!empresaCC.Equals(string.Empty))
                    {
                        query += " AND IMFRA.EMIBCOD IN (" + empresaCC + ") ";
                    }
                    query += "GROUP BY INMOVILI.INMCOD, IMFRA1.EMIBCOD";

                    if (myinmovFacturas != null) { myinmovFacturas.Close(); }
                    myinmovFacturas = dataBaseAccess.executeQuery(query);
                    while (myinmovFacturas.Read())
                    {
                        string[] elementfac = { myinmovFacturas.GetDecimal("SALDO").ToString() };
                        // A zero sales total skips the invoice search, so an asset whose sales net
                        // to zero produces no result row unless earlier totals are still pending.
                        if (Convert.ToDecimal(elementfac[0]) != 0)
                        {
                            // Lists the distinct invoices (company, series, number, date) that
                            // hold lines for this asset in the range; each one is matched against
                            // accounting entries below.
                            string queryfac = "SELECT DISTINCT IMFRA.EMIBCOD EMPRESA,IMFRA.SERFIM SERIE,IMFRA.NROFIM NUMERO,IMFRA.FECFIM FECHA FROM IMFRA1 " +
                            "INNER JOIN INMOVILI ON (IMFRA1.INMFIM = INMOVILI.INMCOD AND IMFRA1.EMIBCOD = INMOVILI.INMEMPCOD) " +
                            "INNER JOIN IMFRA ON (IMFRA1.EMIBCOD = IMFRA.EMIBCOD AND IMFRA1.SERFIM = IMFRA.SERFIM AND IMFRA1.NROFIM = IMFRA.NROFIM) " +
                            "WHERE IMFRA.TIPFIM = 'I' " +
                            "AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " " +
                            "AND INMOVILI.INMCOD = '" + Converter.fixString(Element[1]) + "' " +
                            "AND IMFRA.EMIBCOD = '" + Converter.fixString(Element[2]) + "'";
                            if (myinmovEjercicioReader != null) { myinmovEjercicioReader.Close(); }
                            myinmovEjercicioReader = dataBaseAccess.executeQuery(queryfac);
                            ArrayList resultado = new ArrayList();
                            string[] elementejer = new string[4];

                            // The four-slot array is refilled for each invoice row, so the queries
                            // below always use the invoice currently read.
                            while (myinmovEjercicioReader.Read())
                            {
                                elementejer[0] = myinmovEjercicioReader.GetString("EMPRESA");
                                elementejer[1] = myinmovEjercicioReader.GetString("SERIE");
                                // The number is read as Int32 and kept as text; it is inserted
                                // unquoted into TO_CHAR below to compare with FACREP's number as
                                // trimmed text.
                                elementejer[2] = myinmovEjercicioReader.GetInt32("NUMERO").ToString();
                                // The date is kept as text via DateTime.ToString() and parsed back
                                // with Convert.ToDateTime, both in the current culture; the
                                // default format drops fractions of a second.
                                elementejer[3] = myinmovEjercicioReader.GetDateTime("FECHA").ToString();

                                // Fetches the asset's two result accounts: InmCtaRPos as the loss
                                // account and InmCtaRCod as the gain account.
                                string queryctaperdida = "SELECT InmCtaRPos PERDIDA, InmCtaRCod GANANCIA FROM INMOVILI WHERE INMCOD = '" + Converter.fixString(Element[1]) + "' AND INMEMPCOD = '" + Converter.fixString(Element[2]) + "'";
                                if (myinmovCuentaReader != null) { myinmovCuentaReader.Close(); }
                                myinmovCuentaReader = dataBaseAccess.executeQuery(queryctaperdida);
                                ArrayList aCuentas = new ArrayList();
                                string[] elementCuentas = new string[2];
                                // elementCuentas is one array filled in place, so aCuentas holds
                                // the same array for every row, and after the loop it has the
                                // values of the last row read.
                                while (myinmovCuentaReader.Read())
                                {
                                    elementCuentas[0] = myinmovCuentaReader.GetString("PERDIDA");
                                    elementCuentas[1] = myinmovCuentaReader.GetString("GANANCIA");
                                    aCuentas.Add(elementCuentas);
                                }
                                ArrayList resultado2 = new ArrayList();
                                string[] elementAsientos = new string[3];
                                // Without an account row there is nothing to match movements
                                // against, so the FACREP lookup is skipped and resultado2 stays
                                // empty.
                                if (aCuentas.Count > 0)
                                {
                                    // Finds the accounting year and entry number posted for this
                                    // invoice through FACREP, matched by company, series, number
                                    // compared as trimmed text, and exact invoice date.
                                    string queryAsientos = "SELECT EMIBCOD EMPRESA,FREJE EJERCICIO, FRASI ASIENTO " +
                                                        "FROM FACREP WHERE EMIBCOD = '" + Converter.fixString(elementejer[0]) + "' " +
                                                        "AND TRIM(FACREP.FRNRO) = TRIM(TO_CHAR('" + elementejer[2] + "'))  " +
                                                        "AND FACREP.FRSER = '" + Converter.fixString(elementejer[1]) + "' " +
                                                        "AND FACREP.FRFEC = " + DateUtil.getCompleteDateRepresentation(Convert.ToDateTime(elementejer[3]));
                                    if (myinmovAsientoReader != null) { myinmovAsientoReader.Close(); }
                                    myinmovAsientoReader = dataBaseAccess.executeQuery(queryAsientos);
                                    while (myinmovAsientoReader.Read())
                                    {
                                        elementAsientos[0] = myinmovAsientoReader.GetString("EMPRESA");
                                        elementAsientos[1] = myinmovAsientoReader.GetString("EJERCICIO");
                                        elementAsientos[2] = myinmovAsientoReader.GetInt64("ASIENTO").ToString();
                                        resultado2.Add(elementAsientos);
                                    }
                                }
                                ArrayList movimientos = new ArrayList();
                                // Movements are read only when an entry was found. elementAsientos
                                // is shared across rows, so the year and entry used are those of
                                // the last FACREP row read.
                                if (resultado2.Count > 0)
                                {
                                    // Sums only the movements of that entry posted to the loss or
                                    // gain account, so other lines of the same entry, such as the
                                    // customer or asset accounts, are excluded.
                                    string querymovimientos = "SELECT MOVDEB DEBE, MOVHAB HABER FROM MOVIMIEN " +
                                                            "WHERE ASIEMP = '" + Converter.fixString(elementAsientos[0]) + "' " +
                                                            "AND ASIEJE = '" + Converter.fixString(elementAsientos[1]) + "' " +
                                                            "AND ASINRO = " + Convert.ToInt64(elementAsientos[2]) + " " +
                                                            "AND MOVCTAC IN ('" + Converter.fixString(elementCuentas[0]) + "','" + Converter.fixString(elementCuentas[1]) + "') ";
                                    if (myinmovResultadoReader != null) { myinmovResultadoReader.Close(); }
                                    myinmovResultadoReader = dataBaseAccess.executeQuery(querymovimientos);
                                    movimientos = new ArrayList();
                                    while (myinmovResultadoReader.Read())
                                    {
                                        string[] elementmovimientos = new string[2];
                                        elementmovimientos[0] = myinmovResultadoReader.GetDecimal("DEBE").ToString();
                                        elementmovimientos[1] = myinmovResultadoReader.GetDecimal("HABER").ToString();
                                        movimientos.Add(elementmovimientos);
                                        // Each value goes through its string form and back with
                                        // the same culture, so the running totals get the decimal
                                        // as read.
                                        dbDebe += Convert.ToDecimal(elementmovimientos[0]);
                                        dbHaber += Convert.ToDecimal(elementmovimientos[1]);
                                    }
                                }
                                resultado.Add(elementfac);
                            }
                        }
                    }
                    // A row is added only when credits exceed or fall short of debits. Example:
                    // debits 100 and credits 250 give 150, a gain; debits 300 and credits 200 give
                    // -100, a loss.
                    if ((dbHaber - dbDebe) != 0)
                    {
                        string[] elementResultadoVenta = { Element[0], Element[1], Element[2],
                                                               Element[3], "Resultado de Ventas", (dbHaber - dbDebe).ToString()};
                        alSaldosPdteContFinInmov.Add(elementResultadoVenta);
                        // Clearing here starts the next asset from zero; when the difference is
                        // zero the totals are not cleared and carry into the next asset.
                        dbDebe = 0; dbHaber = 0;
                    }
                }
            }
            }
            finally
            {
            if (myinmovDrfacReader != null) { myinmovDrfacReader.Close(); }
            if (myinmovFacturas != null) { myinmovFacturas.Close(); }
            if (myinmovEjercicioReader != null) { myinmovEjercicioReader.Close(); }
            if (myinmovCuentaReader != null) { myinmovCuentaReader.Close(); }
            if (myinmovAsientoReader != null) { myinmovAsientoReader.Close(); }
            if (myinmovResultadoReader != null) { myinmovResultadoReader.Close(); }
            }
            // The list holds only the "Resultado de Ventas" rows; the sales totals read by the
            // outer query are not included.
            return alSaldosPdteContFinInmov;
        }

        /// <summary>
        /// Normalises a comma-separated code list into quoted, comma-joined form for an SQL IN
        /// clause. Example: "A1, 'B2' ,C3" splits to three pieces, trims them, strips the quotes
        /// from 'B2', and wraps each in new quotes, giving 'A1','B2','C3' once each piece has
        /// passed through Converter.fixString.
        /// </summary>
        private static string listaCodigos(string lista)
        {
            string[] codigos = lista.Split(',');
            for (int i = 0; i < codigos.Length; i++)
            {
                string codigo = codigos[i].Trim();
                // Only a piece of at least two characters that both starts and ends with a quote
                // is unwrapped; a lone quote or a piece quoted on one side keeps its quotes and is
                // then wrapped again.
                if (codigo.Length >= 2 && codigo.StartsWith("'") && codigo.EndsWith("'"))
                {
                    codigo = codigo.Substring(1, codigo.Length - 2);
                }
                codigos[i] = "'" + Converter.fixString(codigo) + "'";
            }
            // Empty pieces from doubled or trailing commas are kept and become quoted empty
            // entries, so the count of IN items equals the count of commas plus one.
            return String.Join(",", codigos);
        }
        #endregion

	} // end of Imfra1DataBaseContainer

} // end of namespace VelvoRia.Persistence.Facturacion

/*
 * Maps one row of the COSFAOL table to private fields and runs SQL against that table, joining the
 * COSFAOC table on the five columns the two tables share when a query needs it. The six key
 * columns drive getWhereCondition. read, exists, update, delete and Lock all append that condition
 * to their statements, so the key fields must be set before any of those calls. load copies a
 * fetched row into the fields, and write and update send the fields back. Each statement is built
 * as one string: text values pass through Converter.fixString and are quoted, numbers go through
 * NumberUtil, and dates go through DateUtil. Three further methods total FCGLUNI and FCGLBASI for
 * an article, test whether such lines exist, or copy the latest matching line's date, price and
 * discount into this object.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos
{

/// <summary>
/// The base GenericDataBaseElement supplies read, exists, write, update and delete overloads that
/// take SQL text, plus the dataBaseAccess member that calcularMovimientosEntrada and
/// readUltimaCompra use to run their own queries.
/// </summary>
public class CosfaolDataBase : GenericDataBaseElement
{

    /// <summary>
    /// EMIBCOD, FCGALBFAC, PRRCOD, FCGNRO, FCGFEC and FCGLCON form the key that getWhereCondition
    /// writes out. The first five are also the columns on which COSFAOL is joined to COSFAOC, so
    /// FCGLCON is the only key column left out of the join.
    /// </summary>
    private string EMIBCOD;
    private string FCGALBFAC;
    private int PRRCOD;
    private string FCGNRO;
    /// <summary>
    /// Written into the key through DateUtil.getCompleteDateRepresentation, while the range filters
    /// in the query methods use DateUtil.getDateRepresentation. readUltimaCompra also overwrites
    /// this field.
    /// </summary>
    private DateTime FCGFEC;
    private int FCGLCON;
    private string FCGLTIPR;
    private string FCGLPROM;
    private string FCGLPRE;
    private string FCGLPAR;
    private string FCGLSUB;
    private string FCGLCODART;
    private string FCGLDESART;
    /// <summary>
    /// Summed by calcularMovimientosEntrada to give the total it returns.
    /// </summary>
    private decimal FCGLUNI;
    private decimal FCGLPREC;
    private decimal FCGLDTO;
    private string FCGLIVAC;
    private DateTime FCGLFECC;
    private decimal FCGLPORTES;
    /// <summary>
    /// Summed by calcularMovimientosEntrada into its out parameter valorEntradasCOSFAOL.
    /// </summary>
    private decimal FCGLBASI;
    private string FCGLCONC;
    private string FCGLOBR;
    private string FCGLCAP;
    private string FCGLDES;
    private int FCGLCONT;
    /// <summary>
    /// Takes part in the tipoAlmacen filters: EMP and DEL require it to be null, and PRO requires
    /// it to equal 'OB'.
    /// </summary>
    private string FCGLCOSTO;
    private string FCGLDESCOS;
    private string FCGLZ1;
    private string FCGLZ2;
    private string FCGLZ3;
    private string FCGLZ4;
    private string FCGLINMO;
    private string FCGLRECON;
    private string FCGLAD1;
    private string FCGLAD2;
    private string FCGLAD3;
    private string FCGLAD4;
    private string FCGLCTA1;
    private string FCGLALQPRO;
    private string FCGLFACT;
    private string FCGLSFIM;
    private long FCGLNFIM;
    private string FCGLEFIM;
    private string FCGLINQ;
    private int FCGLINT;
    private string FCGLFCOD;
    private decimal FCGLVUNI;
    private decimal FCGLVPRE;
    private int FCGLLFIM;
    private string FCGLEMPPE;
    private long FCGLCONTPE;
    private int FCGLLINPE;
    private string FCGLCODUNI;
    private long FCGLAST;
    private int FCGLMOV;
    private string FCGLGE1;
    private string FCGLGE2;
    private string FCGLGE3;
    private string FCGLGE4;
    private string FCGLGE5;
    private string FCGLGP;
    private string FCGLCODG;
    private string FCGLDESG;
    private int FCGLGPT;
    /// <summary>
    /// Compared with codAlmacen in the PRO filter and required to be null in the EMP and DEL
    /// filters.
    /// </summary>
    private string FCGLOBALM;
    private string FCGLCTAALB;
    private long FCGLAAST;
    private int FCGLAMOV;
    private decimal FCGLBASIO;
    /// <summary>
    /// MONBASE is held only in memory: load does not read it, and neither write nor update sends
    /// it. Its value therefore exists only between its setter and getter.
    /// </summary>
    private string MONBASE;
    /// <summary>
    /// The article id that the query methods filter on. write and update format it with
    /// NumberUtil.nullableToString, while the other numeric columns use NumberUtil.toString.
    /// </summary>
    private long IDARTICULO;
    /// <summary>
    /// Filled by load and also by readUltimaCompra, which takes it from the most recent matching
    /// line.
    /// </summary>
    private decimal FCGLPRECO;

    /// <summary>
    /// Only forwards dataBaseAccess to the base class; every field keeps its default until a
    /// setter, load or readUltimaCompra fills it.
    /// </summary>
    public CosfaolDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    /// <summary>
    /// Builds a select on the six key columns and returns the bool from the base read. The
    /// condition uses whatever the key fields hold at that moment.
    /// </summary>
    public bool read()
    {
        string sql = "select * from COSFAOL where " + getWhereCondition();
        return read(sql);
    }

    /// <summary>
    /// Builds the same statement as read but hands it to the base exists.
    /// </summary>
    public bool exists()
    {
        string sql = "select * from COSFAOL where " + getWhereCondition();
        return exists(sql);
    }

    /// <summary>
    /// Copies the mapped columns of the current reader row into the fields by column name, so the
    /// order here need not follow the table. It relies on the select * in read and Lock returning
    /// every column named here. MONBASE is the one field left untouched.
    /// </summary>
    internal override void load(NotNullDataReader reader)
    {
        EMIBCOD = reader.GetString("EMIBCOD");
        FCGALBFAC = reader.GetString("FCGALBFAC");
        PRRCOD = reader.GetInt32("PRRCOD");
        FCGNRO = reader.GetString("FCGNRO");
        FCGFEC = reader.GetDateTime("FCGFEC");
        FCGLCON = reader.GetInt32("FCGLCON");
        FCGLTIPR = reader.GetString("FCGLTIPR");
        FCGLPROM = reader.GetString("FCGLPROM");
        FCGLPRE = reader.GetString("FCGLPRE");
        FCGLPAR = reader.GetString("FCGLPAR");
        FCGLSUB = reader.GetString("FCGLSUB");
        FCGLCODART = reader.GetString("FCGLCODART");
        FCGLDESART = reader.GetString("FCGLDESART");
        FCGLUNI = reader.GetDecimal("FCGLUNI");
        FCGLPREC = reader.GetDecimal("FCGLPREC");
        FCGLDTO = reader.GetDecimal("FCGLDTO");
        FCGLIVAC = reader.GetString("FCGLIVAC");
        FCGLFECC = reader.GetDateTime("FCGLFECC");
        FCGLPORTES = reader.GetDecimal("FCGLPORTES");
        FCGLBASI = reader.GetDecimal("FCGLBASI");
        FCGLCONC = reader.GetString("FCGLCONC");
        FCGLOBR = reader.GetString("FCGLOBR");
        FCGLCAP = reader.GetString("FCGLCAP");
        FCGLDES = reader.GetString("FCGLDES");
        FCGLCONT = reader.GetInt32("FCGLCONT");
        FCGLCOSTO = reader.GetString("FCGLCOSTO");
        FCGLDESCOS = reader.GetString("FCGLDESCOS");
        FCGLZ1 = reader.GetString("FCGLZ1");
        FCGLZ2 = reader.GetString("FCGLZ2");
        FCGLZ3 = reader.GetString("FCGLZ3");
        FCGLZ4 = reader.GetString("FCGLZ4");
        FCGLINMO = reader.GetString("FCGLINMO");
        FCGLRECON = reader.GetString("FCGLRECON");
        FCGLAD1 = reader.GetString("FCGLAD1");
        FCGLAD2 = reader.GetString("FCGLAD2");
        FCGLAD3 = reader.GetString("FCGLAD3");
        FCGLAD4 = reader.GetString("FCGLAD4");
        FCGLCTA1 = reader.GetString("FCGLCTA1");
        FCGLALQPRO = reader.GetString("FCGLALQPRO");
        FCGLFACT = reader.GetString("FCGLFACT");
        FCGLSFIM = reader.GetString("FCGLSFIM");
        FCGLNFIM = reader.GetInt64("FCGLNFIM");
        FCGLEFIM = reader.GetString("FCGLEFIM");
        FCGLINQ = reader.GetString("FCGLINQ");
        FCGLINT = reader.GetInt32("FCGLINT");
        FCGLFCOD = reader.GetString("FCGLFCOD");
        FCGLVUNI = reader.GetDecimal("FCGLVUNI");
        FCGLVPRE = reader.GetDecimal("FCGLVPRE");
        FCGLLFIM = reader.GetInt32("FCGLLFIM");
        FCGLEMPPE = reader.GetString("FCGLEMPPE");
        FCGLCONTPE = reader.GetInt64("FCGLCONTPE");
        FCGLLINPE = reader.GetInt32("FCGLLINPE");
        FCGLCODUNI = reader.GetString("FCGLCODUNI");
        FCGLAST = reader.GetInt64("FCGLAST");
        FCGLMOV = reader.GetInt32("FCGLMOV");
        FCGLGE1 = reader.GetString("FCGLGE1");
        FCGLGE2 = reader.GetString("FCGLGE2");
        FCGLGE3 = reader.GetString("FCGLGE3");
        FCGLGE4 = reader.GetString("FCGLGE4");
        FCGLGE5 = reader.GetString("FCGLGE5");
        FCGLGP = reader.GetString("FCGLGP");
        FCGLCODG = reader.GetString("FCGLCODG");
        FCGLDESG = reader.GetString("FCGLDESG");
        FCGLGPT = reader.GetInt32("FCGLGPT");
        FCGLOBALM = reader.GetString("FCGLOBALM");
        FCGLCTAALB = reader.GetString("FCGLCTAALB");
        FCGLAAST = reader.GetInt64("FCGLAAST");
        FCGLAMOV = reader.GetInt32("FCGLAMOV");
        FCGLBASIO = reader.GetDecimal("FCGLBASIO");
        IDARTICULO = reader.GetInt64("IDARTICULO");
        FCGLPRECO = reader.GetDecimal("FCGLPRECO");
    }

    /// <summary>
    /// Inserts the fields as a new row. The column list and the values list are paired by position,
    /// so a column added to one must get its value at the same place in the other. Text values are
    /// quoted after Converter.fixString, numbers go through NumberUtil.toString, and the two dates
    /// go through DateUtil.getCompleteDateRepresentation.
    /// </summary>
    public override void write()
    {
            string sql = "insert into COSFAOL(EMIBCOD,FCGALBFAC,PRRCOD,FCGNRO,FCGFEC,FCGLCON,FCGLTIPR,FCGLPROM,FCGLPRE,FCGLPAR,FCGLSUB,FCGLCODART,FCGLDESART,FCGLUNI,FCGLPREC,FCGLDTO,FCGLIVAC,FCGLFECC,FCGLPORTES,FCGLBASI,FCGLCONC,FCGLOBR,FCGLCAP,FCGLDES,FCGLCONT,FCGLCOSTO,FCGLDESCOS,FCGLZ1,FCGLZ2,FCGLZ3,FCGLZ4,FCGLINMO,FCGLRECON,FCGLAD1,FCGLAD2,FCGLAD3,FCGLAD4,FCGLCTA1,FCGLALQPRO,FCGLFACT,FCGLSFIM,FCGLNFIM,FCGLEFIM,FCGLINQ,FCGLINT,FCGLFCOD,FCGLVUNI,FCGLVPRE,FCGLLFIM,FCGLEMPPE,FCGLCONTPE,FCGLLINPE,FCGLCODUNI,FCGLAST,FCGLMOV,FCGLGE1,FCGLGE2,FCGLGE3,FCGLGE4,FCGLGE5,FCGLGP,FCGLCODG,FCGLDESG,FCGLGPT,FCGLOBALM,FCGLCTAALB,FCGLAAST,FCGLAMOV,FCGLBASIO,IDARTICULO,FCGLPRECO) values (" + "'" + Converter.fixString(EMIBCOD) + "'" + "," + "'" + Converter.fixString(FCGALBFAC) + "'" + "," + NumberUtil.toString(PRRCOD) + "," + "'" + Converter.fixString(FCGNRO) + "'" + "," + DateUtil.getCompleteDateRepresentation(FCGFEC) + "," + NumberUtil.toString(FCGLCON) + "," + "'" + Converter.fixString(FCGLTIPR) + "'" + "," + "'" + Converter.fixString(FCGLPROM) + "'" + "," + "'" + Converter.fixString(FCGLPRE) + "'" + "," + "'" + Converter.fixString(FCGLPAR) + "'" + "," + "'" + Converter.fixString(FCGLSUB) + "'" + "," + "'" + Converter.fixString(FCGLCODART) + "'" + "," + "'" + Converter.fixString(FCGLDESART) + "'" + "," + NumberUtil.toString(FCGLUNI) + "," + NumberUtil.toString(FCGLPREC) + "," + NumberUtil.toString(FCGLDTO) + "," + "'" + Converter.fixString(FCGLIVAC) + "'" + "," + DateUtil.getCompleteDateRepresentation(FCGLFECC) + "," + NumberUtil.toString(FCGLPORTES) + "," + NumberUtil.toString(FCGLBASI) + "," + "'" + Converter.fixString(FCGLCONC) + "'" + "," + "'" + Converter.fixString(FCGLOBR) + "'" + "," + "'" + Converter.fixString(FCGLCAP) + "'" + "," + "'" + Converter.fixString(FCGLDES) + "'" + "," + NumberUtil.toString(FCGLCONT) + "," + "'" + Converter.fixString(FCGLCOSTO) + "'" + "," + "'" + Converter.fixString(FCGLDESCOS) + "'" + "," + "'" + Converter.fixString(FCGLZ1) + "'" + "," + "'" + Converter.fixString(FCGLZ2) + "'" + "," + "'" + Converter.fixString(FCGLZ3) + "'" + "," + "'" + Converter.fixString(FCGLZ4) + "'" + "," + "'" + Converter.fixString(FCGLINMO) + "'" + "," + "'" + Converter.fixString(FCGLRECON) + "'" + "," + "'" + Converter.fixString(FCGLAD1) + "'" + "," + "'" + Converter.fixString(FCGLAD2) + "'" + "," + "'" + Converter.fixString(FCGLAD3) + "'" + "," + "'" + Converter.fixString(FCGLAD4) + "'" + "," + "'" + Converter.fixString(FCGLCTA1) + "'" + "," + "'" + Converter.fixString(FCGLALQPRO) + "'" + "," + "'" + Converter.fixString(FCGLFACT) + "'" + "," + "'" + Converter.fixString(FCGLSFIM) + "'" + "," + NumberUtil.toString(FCGLNFIM) + "," + "'" + Converter.fixString(FCGLEFIM) + "'" + "," + "'" + Converter.fixString(FCGLINQ) + "'" + "," + NumberUtil.toString(FCGLINT) + "," + "'" + Converter.fixString(FCGLFCOD) + "'" + "," + NumberUtil.toString(FCGLVUNI) + "," + NumberUtil.toString(FCGLVPRE) + "," + NumberUtil.toString(FCGLLFIM) + "," + "'" + Converter.fixString(FCGLEMPPE) + "'" + "," + NumberUtil.toString(FCGLCONTPE) + "," + NumberUtil.toString(FCGLLINPE) + "," + "'" + Converter.fixString(FCGLCODUNI) + "'" + "," + NumberUtil.toString(FCGLAST) + "," + NumberUtil.toString(FCGLMOV) + "," + "'" + Converter.fixString(FCGLGE1) + "'" + "," + "'" + Converter.fixString(FCGLGE2) + "'" + "," + "'" + Converter.fixString(FCGLGE3) + "'" + "," + "'" + Converter.fixString(FCGLGE4) + "'" + "," + "'" + Converter.fixString(FCGLGE5) + "'" + "," + "'" + Converter.fixString(FCGLGP) + "'" + "," + "'" + Converter.fixString(FCGLCODG) + "'" + "," + "'" + Converter.fixString(FCGLDESG) + "'" + "," + NumberUtil.toString(FCGLGPT) + "," + "'" + Converter.fixString(FCGLOBALM) + "'" + "," + "'" + Converter.fixString(FCGLCTAALB) + "'" + "," + NumberUtil.toString(FCGLAAST) + "," + NumberUtil.toString(FCGLAMOV) + "," + NumberUtil.toString(FCGLBASIO) + "," + NumberUtil.nullableToString(IDARTICULO) + "," + NumberUtil.toString(FCGLPRECO) + ")";
            write(sql);
    }

    /// <summary>
    /// Rewrites every column of the row matched by getWhereCondition, the six key columns included.
    /// The where clause is built from the current field values. If a key field is changed before
    /// update is called, the statement targets the row with the new key, not the row originally
    /// loaded. The key columns are therefore only ever set to the values they are matched on.
    /// </summary>
    public override void update()
    {
            string sql = "update COSFAOL set EMIBCOD = " + "'" + Converter.fixString(EMIBCOD) + "'" + ", FCGALBFAC = " + "'" + Converter.fixString(FCGALBFAC) + "'" + ", PRRCOD = " + NumberUtil.toString(PRRCOD) + ", FCGNRO = " + "'" + Converter.fixString(FCGNRO) + "'" + ", FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC) + ", FCGLCON = " + NumberUtil.toString(FCGLCON) + ", FCGLTIPR = " + "'" + Converter.fixString(FCGLTIPR) + "'" + ", FCGLPROM = " + "'" + Converter.fixString(FCGLPROM) + "'" + ", FCGLPRE = " + "'" + Converter.fixString(FCGLPRE) + "'" + ", FCGLPAR = " + "'" + Converter.fixString(FCGLPAR) + "'" + ", FCGLSUB = " + "'" + Converter.fixString(FCGLSUB) + "'" + ", FCGLCODART = " + "'" + Converter.fixString(FCGLCODART) + "'" + ", FCGLDESART = " + "'" + Converter.fixString(FCGLDESART) + "'" + ", FCGLUNI = " + NumberUtil.toString(FCGLUNI) + ", FCGLPREC = " + NumberUtil.toString(FCGLPREC) + ", FCGLDTO = " + NumberUtil.toString(FCGLDTO) + ", FCGLIVAC = " + "'" + Converter.fixString(FCGLIVAC) + "'" + ", FCGLFECC = " + DateUtil.getCompleteDateRepresentation(FCGLFECC) + ", FCGLPORTES = " + NumberUtil.toString(FCGLPORTES) + ", FCGLBASI = " + NumberUtil.toString(FCGLBASI) + ", FCGLCONC = " + "'" + Converter.fixString(FCGLCONC) + "'" + ", FCGLOBR = " + "'" + Converter.fixString(FCGLOBR) + "'" + ", FCGLCAP = " + "'" + Converter.fixString(FCGLCAP) + "'" + ", FCGLDES = " + "'" + Converter.fixString(FCGLDES) + "'" + ", FCGLCONT = " + NumberUtil.toString(FCGLCONT) + ", FCGLCOSTO = " + "'" + Converter.fixString(FCGLCOSTO) + "'" + ", FCGLDESCOS = " + "'" + Converter.fixString(FCGLDESCOS) + "'" + ", FCGLZ1 = " + "'" + Converter.fixString(FCGLZ1) + "'" + ", FCGLZ2 = " + "'" + Converter.fixString(FCGLZ2) + "'" + ", FCGLZ3 = " + "'" + Converter.fixString(FCGLZ3) + "'" + ", FCGLZ4 = " + "'" + Converter.fixString(FCGLZ4) + "'" + ", FCGLINMO = " + "'" + Converter.fixString(FCGLINMO) + "'" + ", FCGLRECON = " + "'" + Converter.fixString(FCGLRECON) + "'" + ", FCGLAD1 = " + "'" + Converter.fixString(FCGLAD1) + "'" + ", FCGLAD2 = " + "'" + Converter.fixString(FCGLAD2) + "'" + ", FCGLAD3 = " + "'" + Converter.fixString(FCGLAD3) + "'" + ", FCGLAD4 = " + "'" + Converter.fixString(FCGLAD4) + "'" + ", FCGLCTA1 = " + "'" + Converter.fixString(FCGLCTA1) + "'" + ", FCGLALQPRO = " + "'" + Converter.fixString(FCGLALQPRO) + "'" + ", FCGLFACT = " + "'" + Converter.fixString(FCGLFACT) + "'" + ", FCGLSFIM = " + "'" + Converter.fixString(FCGLSFIM) + "'" + ", FCGLNFIM = " + NumberUtil.toString(FCGLNFIM) + ", FCGLEFIM = " + "'" + Converter.fixString(FCGLEFIM) + "'" + ", FCGLINQ = " + "'" + Converter.fixString(FCGLINQ) + "'" + ", FCGLINT = " + NumberUtil.toString(FCGLINT) + ", FCGLFCOD = " + "'" + Converter.fixString(FCGLFCOD) + "'" + ", FCGLVUNI = " + NumberUtil.toString(FCGLVUNI) + ", FCGLVPRE = " + NumberUtil.toString(FCGLVPRE) + ", FCGLLFIM = " + NumberUtil.toString(FCGLLFIM) + ", FCGLEMPPE = " + "'" + Converter.fixString(FCGLEMPPE) + "'" + ", FCGLCONTPE = " + NumberUtil.toString(FCGLCONTPE) + ", FCGLLINPE = " + NumberUtil.toString(FCGLLINPE) + ", FCGLCODUNI = " + "'" + Converter.fixString(FCGLCODUNI) + "'" + ", FCGLAST = " + NumberUtil.toString(FCGLAST) + ", FCGLMOV = " + NumberUtil.toString(FCGLMOV) + ", FCGLGE1 = " + "'" + Converter.fixString(FCGLGE1) + "'" + ", FCGLGE2 = " + "'" + Converter.fixString(FCGLGE2) + "'" + ", FCGLGE3 = " + "'" + Converter.fixString(FCGLGE3) + "'" + ", FCGLGE4 = " + "'" + Converter.fixString(FCGLGE4) + "'" + ", FCGLGE5 = " + "'" + Converter.fixString(FCGLGE5) + "'" + ", FCGLGP = " + "'" + Converter.fixString(FCGLGP) + "'" + ", FCGLCODG = " + "'" + Converter.fixString(FCGLCODG) + "'" + ", FCGLDESG = " + "'" + Converter.fixString(FCGLDESG) + "'" + ", FCGLGPT = " + NumberUtil.toString(FCGLGPT) + ", FCGLOBALM = " + "'" + Converter.fixString(FCGLOBALM) + "'" + ", FCGLCTAALB = " + "'" + Converter.fixString(FCGLCTAALB) + "'" + ", FCGLAAST = " + NumberUtil.toString(FCGLAAST) + ", FCGLAMOV = " + NumberUtil.toString(FCGLAMOV) + ", FCGLBASIO = " + NumberUtil.toString(FCGLBASIO) + ", IDARTICULO = " + NumberUtil.nullableToString(IDARTICULO) + ", FCGLPRECO = " + NumberUtil.toString(FCGLPRECO) + " where " + getWhereCondition();
            update(sql);
    }

    /// <summary>
    /// Removes the row whose six key columns equal the current key fields.
    /// </summary>
    public override void delete()
    {
            string sql = "delete from COSFAOL where " + getWhereCondition();
            delete(sql);
    }

    /// <summary>
    /// FOR UPDATE NOWAIT locks the keyed row for the current transaction, and the database fails at
    /// once rather than waiting when another transaction already holds that lock. The statement
    /// goes to the base read, so the return value and how a lock failure surfaces are decided
    /// there. The lock lasts only as long as the open transaction.
    /// </summary>
    public bool Lock()
    {
            string sql = "select * from COSFAOL where " + getWhereCondition() + " for update nowait";
            return read(sql);
    }

    /// <summary>
    /// Builds the key predicate shared by read, exists, update, delete and Lock. For example, if
    /// fixString and NumberUtil.toString leave plain values unchanged, EMIBCOD "A", FCGALBFAC "B",
    /// PRRCOD 7, FCGNRO "N1" and FCGLCON 3 give "EMIBCOD = 'A' and FCGALBFAC = 'B' and PRRCOD = 7
    /// and FCGNRO = 'N1' and FCGFEC = " followed by the complete date and "and FCGLCON = 3".
    /// </summary>
    public string getWhereCondition()
    {
            string sql = "EMIBCOD = " + "'" + Converter.fixString(EMIBCOD) + "'" + " and " + "FCGALBFAC = " + "'" + Converter.fixString(FCGALBFAC) + "'" + " and " + "PRRCOD = " + NumberUtil.toString(PRRCOD) + " and " + "FCGNRO = " + "'" + Converter.fixString(FCGNRO) + "'" + " and " + "FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC) + " and " + "FCGLCON = " + NumberUtil.toString(FCGLCON);
            return sql;
    }

    /// <summary>
    /// Works on lines of article idArticulo whose header has FCGCOSTO 'AO', narrowed by tipoAlmacen
    /// and by date. It returns the sum of FCGLUNI and sets valorEntradasCOSFAOL to the sum of
    /// FCGLBASI. For example, two matching lines with FCGLUNI 5 and 3 and FCGLBASI 50 and 30 give a
    /// return of 8 and an out value of 80.
    /// </summary>
    public decimal calcularMovimientosEntrada(string tipoAlmacen, string codAlmacen, string codEmpresa, long idArticulo, DateTime fechaHasta, DateTime? fechaInventarioAnterior, out decimal valorEntradasCOSFAOL)
    {
        // The join pairs each line with its header on the five shared key columns. The header
        // filter value 'AO' is fixed in the text.
        string sql = "SELECT SUM(COSFAOL.FCGLUNI) AS EntradasCOSFAOL, SUM(COSFAOL.FCGLBASI) AS ValorEntradasCOSFAOL " + "FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " + "WHERE COSFAOL.IDARTICULO = " + NumberUtil.toString(idArticulo) + " AND " + "COSFAOC.FCGCOSTO = " + "'" + "AO" + "'";

        // EMP keeps lines of codEmpresa whose header has no FCGDELEMP. DEL keeps lines of
        // codEmpresa whose header FCGDELEMP equals codAlmacen. Both require FCGLCOSTO and
        // FCGLOBALM to be null on the line. PRO ignores codEmpresa and keeps lines with FCGLCOSTO
        // 'OB', FCGLOBALM equal to codAlmacen and FCGLOBR null. Any other tipoAlmacen, null
        // included, matches no case and adds no filter, so the sums then cover the article in
        // every company and warehouse.
        switch (tipoAlmacen)
        {
            case "EMP": sql += " AND COSFAOC.FCGDELEMP is Null AND COSFAOL.EMIBCOD = " + "'" + Converter.fixString(codEmpresa) + "'" + " AND COSFAOL.FCGLCOSTO is Null AND COSFAOL.FCGLOBALM is Null"; break;
            case "DEL": sql += " AND COSFAOC.FCGDELEMP = " + "'" + Converter.fixString(codAlmacen) + "'" + " AND COSFAOL.EMIBCOD = " + "'" + Converter.fixString(codEmpresa) + "'" + " AND COSFAOL.FCGLCOSTO is Null AND COSFAOL.FCGLOBALM is Null"; break;
            case "PRO": sql += " AND COSFAOL.FCGLCOSTO = " + "'" + "OB" + "'" + " AND COSFAOL.FCGLOBALM = " + "'" + Converter.fixString(codAlmacen) + "'" + " AND COSFAOL.FCGLOBR is Null"; break;
        }
        // The upper bound is inclusive and uses getDateRepresentation, not the complete
        // representation used in the key.
        sql += " AND COSFAOL.FCGFEC <= " + DateUtil.getDateRepresentation(fechaHasta);
        // When fechaInventarioAnterior is given, only lines strictly after it count. Calls whose
        // ranges follow on from each other, with one call's fechaHasta passed as the next call's
        // fechaInventarioAnterior, count each line once. A null value leaves the range open at the
        // start.
        if (fechaInventarioAnterior != null)
        {
            sql += " AND COSFAOL.FCGFEC > " + DateUtil.getDateRepresentation((DateTime)fechaInventarioAnterior);
        }

        // Both totals start at zero so they are defined if no row is read. The out parameter must
        // be assigned before any normal return anyway.
        decimal entradasCOSFAOL = 0;
        valorEntradasCOSFAOL = 0;

        NotNullDataReader reader = null;
        try
        {
            // An aggregate without GROUP BY returns one row even when no line matches, and the
            // sums in that row are then SQL NULL. What GetDecimal yields for them is decided by
            // NotNullDataReader.
            reader = dataBaseAccess.executeQuery(sql, false);
            if (reader.Read())
            {
                entradasCOSFAOL         = reader.GetDecimal("EntradasCOSFAOL");
                valorEntradasCOSFAOL    = reader.GetDecimal("ValorEntradasCOSFAOL");
            }
        }
        catch (Exception e)
        {
            // Any failure, whether in the query or in reading the columns, is rethrown as
            // PersistenceException naming this class and method, with the original exception kept
            // as the inner one.
            throw new PersistenceException("Error in class " + GetType().Name + "<calcularMovimientosEntrada> : " + e.Message, e);
        }
        finally
        {
            // reader is still null if executeQuery threw, hence the check before closing.
            if (reader != null)
            {
                reader.Close();
            }
        }

        return entradasCOSFAOL;
    }

    /// <summary>
    /// Applies the same article, 'AO' header and tipoAlmacen filters as calcularMovimientosEntrada
    /// with only the inclusive upper bound on FCGFEC, then passes the select * to the base exists.
    /// With no lower bound, it also reports lines that calcularMovimientosEntrada would skip when
    /// given fechaInventarioAnterior.
    /// </summary>
    public bool existenMovimientosEntrada(string tipoAlmacen, string codAlmacen, string codEmpresa, long idArticulo, DateTime fechaHasta)
    {
        string sql = "SELECT * FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " + "WHERE COSFAOL.IDARTICULO = " + NumberUtil.toString(idArticulo) + " AND " + "COSFAOC.FCGCOSTO = " + "'" + "AO" + "'";

        // These branches repeat those of calcularMovimientosEntrada; editing only one set makes
        // the two methods count different lines.
        switch (tipoAlmacen)
        {
            case "EMP": sql += " AND COSFAOC.FCGDELEMP is Null AND COSFAOL.EMIBCOD = " + "'" + Converter.fixString(codEmpresa) + "'" + " AND COSFAOL.FCGLCOSTO is Null AND COSFAOL.FCGLOBALM is Null"; break;
            case "DEL": sql += " AND COSFAOC.FCGDELEMP = " + "'" + Converter.fixString(codAlmacen) + "'" + " AND COSFAOL.EMIBCOD = " + "'" + Converter.fixString(codEmpresa) + "'" + " AND COSFAOL.FCGLCOSTO is Null AND COSFAOL.FCGLOBALM is Null"; break;
            case "PRO": sql += " AND COSFAOL.FCGLCOSTO = " + "'" + "OB" + "'" + " AND COSFAOL.FCGLOBALM = " + "'" + Converter.fixString(codAlmacen) + "'" + " AND COSFAOL.FCGLOBR is Null"; break;
        }
        sql += " AND COSFAOL.FCGFEC <= " + DateUtil.getDateRepresentation(fechaHasta);

        return exists(sql);
    }

    //#SETTERS_SECTION#

    public void setEMIBCOD(string EMIBCOD) { this.EMIBCOD = EMIBCOD; } 
    /// <summary>
    /// Setters store values without checks. Those for the six key fields decide which row
    /// getWhereCondition selects, so they must run before read, exists, update, delete or Lock.
    /// </summary>
    public void setFCGALBFAC(string FCGALBFAC) { this.FCGALBFAC = FCGALBFAC; } 
    public void setPRRCOD(int PRRCOD) { this.PRRCOD = PRRCOD; } 
    public void setFCGNRO(string FCGNRO) { this.FCGNRO = FCGNRO; } 
    public void setFCGFEC(DateTime FCGFEC) { this.FCGFEC = FCGFEC; } 
    public void setFCGLCON(int FCGLCON) { this.FCGLCON = FCGLCON; } 
    public void setFCGLTIPR(string FCGLTIPR) { this.FCGLTIPR = FCGLTIPR; } 
    public void setFCGLPROM(string FCGLPROM) { this.FCGLPROM = FCGLPROM; } 
    public void setFCGLPRE(string FCGLPRE) { this.FCGLPRE = FCGLPRE; } 
    public void setFCGLPAR(string FCGLPAR) { this.FCGLPAR = FCGLPAR; } 
    public void setFCGLSUB(string FCGLSUB) { this.FCGLSUB = FCGLSUB; } 
    public void setFCGLCODART(string FCGLCODART) { this.FCGLCODART = FCGLCODART; } 
    public void setFCGLDESART(string FCGLDESART) { this.FCGLDESART = FCGLDESART; } 
    public void setFCGLUNI(decimal FCGLUNI) { this.FCGLUNI = FCGLUNI; } 
    public void setFCGLPREC(decimal FCGLPREC) { this.FCGLPREC = FCGLPREC; } 
    public void setFCGLDTO(decimal FCGLDTO) { this.FCGLDTO = FCGLDTO; } 
    public void setFCGLIVAC(string FCGLIVAC) { this.FCGLIVAC = FCGLIVAC; } 
    public void setFCGLFECC(DateTime FCGLFECC) { this.FCGLFECC = FCGLFECC; } 
    public void setFCGLPORTES(decimal FCGLPORTES) { this.FCGLPORTES = FCGLPORTES; } 
    public void setFCGLBASI(decimal FCGLBASI) { this.FCGLBASI = FCGLBASI; } 
    public void setFCGLCONC(string FCGLCONC) { this.FCGLCONC = FCGLCONC; } 
    public void setFCGLOBR(string FCGLOBR) { this.FCGLOBR = FCGLOBR; } 
    public void setFCGLCAP(string FCGLCAP) { this.FCGLCAP = FCGLCAP; } 
    public void setFCGLDES(string FCGLDES) { this.FCGLDES = FCGLDES; } 
    public void setFCGLCONT(int FCGLCONT) { this.FCGLCONT = FCGLCONT; } 
    public void setFCGLCOSTO(string FCGLCOSTO) { this.FCGLCOSTO = FCGLCOSTO; } 
    public void setFCGLDESCOS(string FCGLDESCOS) { this.FCGLDESCOS = FCGLDESCOS; } 
    public void setFCGLZ1(string FCGLZ1) { this.FCGLZ1 = FCGLZ1; } 
    public void setFCGLZ2(string FCGLZ2) { this.FCGLZ2 = FCGLZ2; } 
    public void setFCGLZ3(string FCGLZ3) { this.FCGLZ3 = FCGLZ3; } 
    public void setFCGLZ4(string FCGLZ4) { this.FCGLZ4 = FCGLZ4; } 
    public void setFCGLINMO(string FCGLINMO) { this.FCGLINMO = FCGLINMO; } 
    public void setFCGLRECON(string FCGLRECON) { this.FCGLRECON = FCGLRECON; } 
    public void setFCGLAD1(string FCGLAD1) { this.FCGLAD1 = FCGLAD1; } 
    public void setFCGLAD2(string FCGLAD2) { this.FCGLAD2 = FCGLAD2; } 
    public void setFCGLAD3(string FCGLAD3) { this.FCGLAD3 = FCGLAD3; } 
    public void setFCGLAD4(string FCGLAD4) { this.FCGLAD4 = FCGLAD4; } 
    public void setFCGLCTA1(string FCGLCTA1) { this.FCGLCTA1 = FCGLCTA1; } 
    public void setFCGLALQPRO(string FCGLALQPRO) { this.FCGLALQPRO = FCGLALQPRO; } 
    public void setFCGLFACT(string FCGLFACT) { this.FCGLFACT = FCGLFACT; } 
    public void setFCGLSFIM(string FCGLSFIM) { this.FCGLSFIM = FCGLSFIM; } 
    public void setFCGLNFIM(long FCGLNFIM) { this.FCGLNFIM = FCGLNFIM; } 
    public void setFCGLEFIM(string FCGLEFIM) { this.FCGLEFIM = FCGLEFIM; } 
    public void setFCGLINQ(string FCGLINQ) { this.FCGLINQ = FCGLINQ; } 
    public void setFCGLINT(int FCGLINT) { this.FCGLINT = FCGLINT; } 
    public void setFCGLFCOD(string FCGLFCOD) { this.FCGLFCOD = FCGLFCOD; } 
    public void setFCGLVUNI(decimal FCGLVUNI) { this.FCGLVUNI = FCGLVUNI; } 
    public void setFCGLVPRE(decimal FCGLVPRE) { this.FCGLVPRE = FCGLVPRE; } 
    public void setFCGLLFIM(int FCGLLFIM) { this.FCGLLFIM = FCGLLFIM; } 
    public void setFCGLEMPPE(string FCGLEMPPE) { this.FCGLEMPPE = FCGLEMPPE; } 
    public void setFCGLCONTPE(long FCGLCONTPE) { this.FCGLCONTPE = FCGLCONTPE; } 
    public void setFCGLLINPE(int FCGLLINPE) { this.FCGLLINPE = FCGLLINPE; } 
    public void setFCGLCODUNI(string FCGLCODUNI) { this.FCGLCODUNI = FCGLCODUNI; } 
    public void setFCGLAST(long FCGLAST) { this.FCGLAST = FCGLAST; } 
    public void setFCGLMOV(int FCGLMOV) { this.FCGLMOV = FCGLMOV; } 
    public void setFCGLGE1(string FCGLGE1) { this.FCGLGE1 = FCGLGE1; } 
    public void setFCGLGE2(string FCGLGE2) { this.FCGLGE2 = FCGLGE2; } 
    public void setFCGLGE3(string FCGLGE3) { this.FCGLGE3 = FCGLGE3; } 
    public void setFCGLGE4(string FCGLGE4) { this.FCGLGE4 = FCGLGE4; } 
    public void setFCGLGE5(string FCGLGE5) { this.FCGLGE5 = FCGLGE5; } 
    public void setFCGLGP(string FCGLGP) { this.FCGLGP = FCGLGP; } 
    public void setFCGLCODG(string FCGLCODG) { this.FCGLCODG = FCGLCODG; } 
    public void setFCGLDESG(string FCGLDESG) { this.FCGLDESG = FCGLDESG; } 
    public void setFCGLGPT(int FCGLGPT) { this.FCGLGPT = FCGLGPT; } 
    public void setFCGLOBALM(string FCGLOBALM) { this.FCGLOBALM = FCGLOBALM; } 
    public void setFCGLCTAALB(string FCGLCTAALB) { this.FCGLCTAALB = FCGLCTAALB; } 
    public void setFCGLAAST(long FCGLAAST) { this.FCGLAAST = FCGLAAST; } 
    public void setFCGLAMOV(int FCGLAMOV) { this.FCGLAMOV = FCGLAMOV; } 
    public void setFCGLBASIO(decimal FCGLBASIO) { this.FCGLBASIO = FCGLBASIO; } 
    public void setMONBASE(string MONBASE) { this.MONBASE = MONBASE; } 
    public void setIDARTICULO(long IDARTICULO) { this.IDARTICULO = IDARTICULO; } 
    public void setFCGLPRECO(decimal FCGLPRECO) { this.FCGLPRECO = FCGLPRECO; } 

    //#GETTERS_SECTION#

    public string getEMIBCOD() { return EMIBCOD; } 
    /// <summary>
    /// Getters return whatever load, readUltimaCompra or the setters last stored.
    /// </summary>
    public string getFCGALBFAC() { return FCGALBFAC; } 
    public int getPRRCOD() { return PRRCOD; } 
    public string getFCGNRO() { return FCGNRO; } 
    public DateTime getFCGFEC() { return FCGFEC; } 
    public int getFCGLCON() { return FCGLCON; } 
    public string getFCGLTIPR() { return FCGLTIPR; } 
    public string getFCGLPROM() { return FCGLPROM; } 
    public string getFCGLPRE() { return FCGLPRE; } 
    public string getFCGLPAR() { return FCGLPAR; } 
    public string getFCGLSUB() { return FCGLSUB; } 
    public string getFCGLCODART() { return FCGLCODART; } 
    public string getFCGLDESART() { return FCGLDESART; } 
    public decimal getFCGLUNI() { return FCGLUNI; } 
    public decimal getFCGLPREC() { return FCGLPREC; } 
    public decimal getFCGLDTO() { return FCGLDTO; } 
    public string getFCGLIVAC() { return FCGLIVAC; } 
    public DateTime getFCGLFECC() { return FCGLFECC; } 
    public decimal getFCGLPORTES() { return FCGLPORTES; } 
    public decimal getFCGLBASI() { return FCGLBASI; } 
    public string getFCGLCONC() { return FCGLCONC; } 
    public string getFCGLOBR() { return FCGLOBR; } 
    public string getFCGLCAP() { return FCGLCAP; } 
    public string getFCGLDES() { return FCGLDES; } 
    public int getFCGLCONT() { return FCGLCONT; } 
    public string getFCGLCOSTO() { return FCGLCOSTO; } 
    public string getFCGLDESCOS() { return FCGLDESCOS; } 
    public string getFCGLZ1() { return FCGLZ1; } 
    public string getFCGLZ2() { return FCGLZ2; } 
    public string getFCGLZ3() { return FCGLZ3; } 
    public string getFCGLZ4() { return FCGLZ4; } 
    public string getFCGLINMO() { return FCGLINMO; } 
    public string getFCGLRECON() { return FCGLRECON; } 
    public string getFCGLAD1() { return FCGLAD1; } 
    public string getFCGLAD2() { return FCGLAD2; } 
    public string getFCGLAD3() { return FCGLAD3; } 
    public string getFCGLAD4() { return FCGLAD4; } 
    public string getFCGLCTA1() { return FCGLCTA1; } 
    public string getFCGLALQPRO() { return FCGLALQPRO; } 
    public string getFCGLFACT() { return FCGLFACT; } 
    public string getFCGLSFIM() { return FCGLSFIM; } 
    public long getFCGLNFIM() { return FCGLNFIM; } 
    public string getFCGLEFIM() { return FCGLEFIM; } 
    public string getFCGLINQ() { return FCGLINQ; } 
    public int getFCGLINT() { return FCGLINT; } 
    public string getFCGLFCOD() { return FCGLFCOD; } 
    public decimal getFCGLVUNI() { return FCGLVUNI; } 
    public decimal getFCGLVPRE() { return FCGLVPRE; } 
    public int getFCGLLFIM() { return FCGLLFIM; } 
    public string getFCGLEMPPE() { return FCGLEMPPE; } 
    public long getFCGLCONTPE() { return FCGLCONTPE; } 
    public int getFCGLLINPE() { return FCGLLINPE; } 
    public string getFCGLCODUNI() { return FCGLCODUNI; } 
    public long getFCGLAST() { return FCGLAST; } 
    public int getFCGLMOV() { return FCGLMOV; } 
    public string getFCGLGE1() { return FCGLGE1; } 
    public string getFCGLGE2() { return FCGLGE2; } 
    public string getFCGLGE3() { return FCGLGE3; } 
    public string getFCGLGE4() { return FCGLGE4; } 
    public string getFCGLGE5() { return FCGLGE5; } 
    public string getFCGLGP() { return FCGLGP; } 
    public string getFCGLCODG() { return FCGLCODG; } 
    public string getFCGLDESG() { return FCGLDESG; } 
    public int getFCGLGPT() { return FCGLGPT; } 
    public string getFCGLOBALM() { return FCGLOBALM; } 
    public string getFCGLCTAALB() { return FCGLCTAALB; } 
    public long getFCGLAAST() { return FCGLAAST; } 
    public int getFCGLAMOV() { return FCGLAMOV; } 
    public decimal getFCGLBASIO() { return FCGLBASIO; } 
    public string getMONBASE() { return MONBASE; } 
    public long getIDARTICULO() { return IDARTICULO; } 
    public decimal getFCGLPRECO() { return FCGLPRECO; } 

    //#REPORT_METHODS_SECTION#
    public bool readUltimaCompra(long idArticulo, string monedaOrigen, DateTime fechaTransaccion, string codEmpresa, int codProveedor, int nivel)
    {
        // Finds the most recent line of article idArticulo whose header currency FCGMONCOD is
        // monedaOrigen and whose FCGFEC is on or before fechaTransaccion. On a hit it copies
        // FCGFEC, FCGLPRECO and FCGLDTO into this object and returns true; otherwise it returns
        // false and leaves the fields as they were. nivel sets how narrow the search is: 1 also
        // requires company codEmpresa and supplier codProveedor, 2 requires only the company, and
        // 3 or any other value requires neither.
        NotNullDataReader reader = null;
        bool result = false;
        try
        {
            // The join on the five shared key columns lets the filter reach the header's
            // FCGMONCOD.
            string sql = "SELECT COSFAOL.FCGFEC, COSFAOL.FCGLPRECO, COSFAOL.FCGLDTO FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) WHERE ";
            
            switch (nivel)
            {
                // idArticulo and codProveedor are concatenated with default C# number formatting
                // rather than NumberUtil.toString. The trailing space in each branch separates it
                // from the ORDER BY appended next.
                case 1: sql += "COSFAOL.IDARTICULO = " + idArticulo + " AND COSFAOC.FCGMONCOD = '"+ Converter.fixString(monedaOrigen) +"' AND COSFAOL.FCGFEC <= " + DateUtil.getDateRepresentation(fechaTransaccion) + " AND COSFAOL.EMIBCOD = '" + Converter.fixString(codEmpresa) + "' AND COSFAOL.PRRCOD = " + codProveedor + " "; break;
                case 2: sql += "COSFAOL.IDARTICULO = " + idArticulo + " AND COSFAOC.FCGMONCOD = '" + Converter.fixString(monedaOrigen) + "' AND COSFAOL.FCGFEC <= " + DateUtil.getDateRepresentation(fechaTransaccion) + " AND COSFAOL.EMIBCOD = '" + Converter.fixString(codEmpresa) + "' "; break;
                case 3:
                // case 3 falls through to default, so nivel 0 or 4, for example, searches across
                // every company and supplier just as nivel 3 does.
                default: sql += "COSFAOL.IDARTICULO = " + idArticulo + " AND COSFAOC.FCGMONCOD = '" + Converter.fixString(monedaOrigen) + "' AND COSFAOL.FCGFEC <= " + DateUtil.getDateRepresentation(fechaTransaccion) + " "; break;
            }
            // Descending date order puts the latest line first. SQL gives no order among lines
            // with the same FCGFEC, so which of them is taken is up to the database.
            sql += "ORDER BY COSFAOL.FCGFEC DESC";

            reader = dataBaseAccess.executeQuery(sql, false);

            // Only the first row is read; any further matching lines are ignored.
            if (reader.Read())
            {
                // FCGFEC is a key field. After a hit, getWhereCondition combines this new date
                // with the other five key fields still held, which can point at a different row
                // than the one this object was keyed to.
                FCGFEC = reader.GetDateTime("FCGFEC");
                FCGLPRECO = reader.GetDecimal("FCGLPRECO");
                FCGLDTO = reader.GetDecimal("FCGLDTO");
                result = true;
            }
        }
        catch (Exception e)
        {
            // Wrapped the same way as in calcularMovimientosEntrada, with this method's name in
            // the message.
            throw new PersistenceException("Error in class " + GetType().Name + "<readUltimaCompra> : " + e.Message, e);
        }
        finally
        {
            // Closed on every path, including after an exception, once executeQuery has returned a
            // reader.
            if (reader != null) reader.Close();
        }
        // False here means no line matched the chosen nivel. A caller can retry with a broader
        // nivel, since 2 and 3 drop conditions that 1 applies.
        return result;
    }
}
}

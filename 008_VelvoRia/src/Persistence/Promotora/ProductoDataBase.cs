/*
 * Maps one row of the producto table to an object with one private field per column, and builds
 * all of that table's SQL as plain concatenated text. A caller sets the key fields first: PRODCOD,
 * and also PRODTIP for the two-key methods. It then calls read or read2 to fill the fields, or
 * sets fields and calls write to insert or update to rewrite the row. load copies reader columns
 * into fields by name, and write and update emit the same fields back: strings through
 * Converter.fixString inside quotes, numbers through NumberUtil.toString, dates through
 * DateUtil.getCompleteDateRepresentation. Two shared where conditions pick the rows, one on
 * PRODCOD and PRODTIP, the other on PRODCOD only, while three extra queries total a price, base
 * price or mortgage over a product and its facturable linked products.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Promotora
{
	/// <summary>
	/// Every persistence method rebuilds its SQL from the current field values at the moment it is
	/// called, so changing a field between calls changes what the next statement targets or writes.
	/// Execution is delegated to the inherited read, exists, write, update, delete and readDecimal
	/// overloads that take SQL text.
	/// </summary>
	public class ProductoDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// First key column: both where conditions include it, so every read, exists, update,
		/// delete and Lock call depends on it being set beforehand.
		/// </summary>
		private String PRODCOD;
		/// <summary>
		/// Second key column, used only by getWhereCondition; read2, exists2, update and
		/// updateprecioalquiler ignore it when matching rows.
		/// </summary>
		private String PRODTIP;
		private String PRODCARATI;
		private String PRODCARDUP;
		private String PRODCARJAR;
		private String PRODCARNOR;
		/// <summary>
		/// Integer columns like this one are read with GetInt32 and emitted unquoted through
		/// NumberUtil.toString, so the field type must stay int for load, write and update to line
		/// up.
		/// </summary>
		private int PRODCARNDO;
		private int PRODCARNSU;
		private int PRODCARNBA;
		private int PRODCARNAS;
		private int PRODCARNTE;
		private int PRODCARNTN;
		/// <summary>
		/// Decimal columns are read with GetDecimal and emitted unquoted through
		/// NumberUtil.toString in both write and update.
		/// </summary>
		private decimal PRODCARMCO;
		private decimal PRODCARMOF;
		private decimal PRODCARMSA;
		private decimal PRODCARMCM;
		private decimal PRODCARMDE;
		private decimal PRODCARMTE;
		private decimal PRODCARSBR;
		private int PRODCARNSC;
		private String PRODCARTCH;
		private decimal PRODCARSJA;
		private decimal PRODCARSPA;
		private decimal PRODCARSAP;
		private decimal PRODCARLAR;
		private decimal PRODCARANC;
		/// <summary>
		/// Held as long and read with GetInt64; changing its type would need a matching change in
		/// load.
		/// </summary>
		private long PRODRES;
		/// <summary>
		/// DateTime is a struct, so a date field that is neither loaded nor set holds
		/// DateTime.MinValue, and write or update still emits that value through
		/// DateUtil.getCompleteDateRepresentation.
		/// </summary>
		private DateTime PRODRESFEC;
		private String PRODCTT;
		private DateTime PRODCTTFEC;
		private String PRODENT;
		private DateTime PRODENTFEC;
		private String PRODESC;
		private DateTime PRODESCFEC;
		private String PRODALQ;
		private DateTime PRODALQFEC;
		private String PRODCODPPV;
		private String PRODCODPSE;
		private decimal PRODTAS;
		private String PRODPMC;
		private decimal PRODPVP;
		private decimal PRODMCON;
		private decimal PRODMUTI;
		private decimal PRODCPAR;
		private decimal PRODHIP;
		private decimal PRODAMO;
		private String PRODPAMO;
		private int PRODAAMO;
		private String PRODTAMO;
		private decimal PRODINTE;
		private String PRODIVA;
		private decimal PRODITP;
		private String PRODBANCOD;
		private String PRODAGECOD;
		private String PRODNPRES;
		private String PRODOBS;
		private String PRODPORTAL;
		private String PRODPLANTA;
		private String PRODPISO;
		private int PRODBLOQUE;
		private decimal PRODPVALQ;
		private String PRODNREG;
		private String PRODDIR;
		/// <summary>
		/// Like PRODRES, kept as a 64-bit integer and read with GetInt64.
		/// </summary>
		private long PRODCP;
		private decimal PROMEPHIP;
		private decimal PRODINV;
		private String PRODT;
		private String PRODINMC;
		private int ULLINEX;
		private String INMSN;
		private String PRODPREDIO;
		private decimal PRODSEC;
		private String ZONCOD;
		private decimal SUPERFICIETECHOMETROCUADRADO;
		private int NUMEROGARAJES;
		private int NUMEROTRASTEROS;
		private decimal SUPERFICIEGARAJEM2;
		private int COMBOPAISAJECODIGO;
		private int COMBOTIPOSSUELOCODIGO;
		private int COMBOTIPOSPISCINACODIGO;
		private int COMBOTIPOSJARDINCODIGO;
		private int AIREACONDICIONADO;
		private int CALEFACCION;
		private int PORTEROAUTOMATICO;
		private int PUERTABLINDADA;
		private int ASCENSOR;
		private DateTime FECHAVENTAINMOBILIARIA;
		private DateTime FECHAALQUILERINMOBILIARIA;
		private String VENTAALQUILER;
		private String CAPTADOR;
		private DateTime FECHACAPTACION;
		private DateTime FECHAFIRMAACUERDO;
		/// <summary>
		/// Text column that update only writes when the value is non-blank after trimming; write
		/// always inserts it.
		/// </summary>
		private String EXCLUSIVA;
		/// <summary>
		/// Follows the same blank-skip rule in update as EXCLUSIVA.
		/// </summary>
		private String ESTADO;
		private DateTime FECHACARTELVENTACOLOCADO;
		private decimal PRECIONETOPROPIETARIO;
		private decimal IMPORTECOMISION;
		private decimal PORCENTAJECOMISION;
		private decimal GASTOSIBI;
		private decimal GASTOSCOMUNIDADPORMES;
		/// <summary>
		/// The identifier contains Ñ, and exactly this spelling is used as the column name in load,
		/// write and update, so the database column must carry the same name.
		/// </summary>
		private int AÑOSFINCA;
		private int AÑOREHABILITACION;
		private String CARGASPROPIEDAD;
		private int CLTCOD;
		private DateTime FECHACREACION;
		/// <summary>
		/// update leaves this column out when the value is 0, so the stored code survives; write
		/// inserts 0 as it is.
		/// </summary>
		private int COMBOESTADOBIENCODIGO;
		private decimal VALORREPOSICION;
		private decimal VALORVENTARAPIDA;
		private decimal VALORCOMERCIAL;
		private DateTime FECHATASACION;
		private String OBSERVACIONESTASADOR;
		/// <summary>
		/// getPrecioBaseReserva totals this column from the database, not from this field.
		/// </summary>
		private decimal PRECIOBASE;
		private DateTime PRODBAJFEC;
		/// <summary>
		/// This and the next two fields are the only columns updateprecioalquiler writes.
		/// </summary>
		private decimal PRODPVBA;
		private decimal PRODPVMU;
		private decimal PRODPVOC;
		private String NOMBRE;

		/// <summary>
		/// Only hands the access object to the base; no field is initialized here, so strings start
		/// null, numbers 0 and dates DateTime.MinValue until load or the setters assign them.
		/// </summary>
		public ProductoDataBase(DataBaseAccess dataBaseAccess)
			:base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Selects with select * on both key columns, so PRODCOD and PRODTIP must be set first; the
		/// Boolean is the base read result passed through unchanged.
		/// </summary>
		public Boolean read()
		{
			String consulta = "select * from producto where " + getWhereCondition();
			return read(consulta);
		}

		/// <summary>
		/// Same as read but matched on PRODCOD alone, so PRODTIP may be unset; it shares its
		/// condition with update, updateprecioalquiler and exists2.
		/// </summary>
		public Boolean read2()
		{
			String consulta = "select * from producto where " + getWhereCondition2();
			return read(consulta);
		}

		/// <summary>
		/// Checks for a row under the same two-key condition as read, through the base exists
		/// overload; this method itself assigns no field.
		/// </summary>
		public Boolean exists()
		{
			String consulta = "select * from producto where " + getWhereCondition();
			return exists(consulta);
		}

		/// <summary>
		/// PRODCOD-only counterpart of exists, matching the same rows that update and
		/// updateprecioalquiler would change.
		/// </summary>
		public Boolean exists2()
		{
			String consulta = "select * from producto where " + getWhereCondition2();
			return exists(consulta);
		}

		/// <summary>
		/// Copies each column of the current reader row into its field by column name. Column order
		/// in the select does not matter, but every name must be present in the row and each typed
		/// getter (GetString, GetInt32, GetInt64, GetDecimal, GetDateTime) must match the field's
		/// type. It overrides a base member and is not invoked in this class itself.
		/// </summary>
		override
		internal void load(NotNullDataReader reader)
		{
			// The key fields are overwritten with the stored values as well, so where conditions
			// built after this use what the database returned.
			PRODCOD = reader.GetString("PRODCOD");
			PRODTIP = reader.GetString("PRODTIP");
			PRODCARATI = reader.GetString("PRODCARATI");
			PRODCARDUP = reader.GetString("PRODCARDUP");
			PRODCARJAR = reader.GetString("PRODCARJAR");
			PRODCARNOR = reader.GetString("PRODCARNOR");
			PRODCARNDO = reader.GetInt32("PRODCARNDO");
			PRODCARNSU = reader.GetInt32("PRODCARNSU");
			PRODCARNBA = reader.GetInt32("PRODCARNBA");
			PRODCARNAS = reader.GetInt32("PRODCARNAS");
			PRODCARNTE = reader.GetInt32("PRODCARNTE");
			PRODCARNTN = reader.GetInt32("PRODCARNTN");
			PRODCARMCO = reader.GetDecimal("PRODCARMCO");
			PRODCARMOF = reader.GetDecimal("PRODCARMOF");
			PRODCARMSA = reader.GetDecimal("PRODCARMSA");
			PRODCARMCM = reader.GetDecimal("PRODCARMCM");
			PRODCARMDE = reader.GetDecimal("PRODCARMDE");
			PRODCARMTE = reader.GetDecimal("PRODCARMTE");
			PRODCARSBR = reader.GetDecimal("PRODCARSBR");
			PRODCARNSC = reader.GetInt32("PRODCARNSC");
			PRODCARTCH = reader.GetString("PRODCARTCH");
			PRODCARSJA = reader.GetDecimal("PRODCARSJA");
			PRODCARSPA = reader.GetDecimal("PRODCARSPA");
			PRODCARSAP = reader.GetDecimal("PRODCARSAP");
			PRODCARLAR = reader.GetDecimal("PRODCARLAR");
			PRODCARANC = reader.GetDecimal("PRODCARANC");
			// PRODRES and PRODCP are the two columns read as 64-bit integers.
			PRODRES = reader.GetInt64("PRODRES");
			// Date columns go straight into DateTime fields with no conversion at this level.
			PRODRESFEC = reader.GetDateTime("PRODRESFEC");
			PRODCTT = reader.GetString("PRODCTT");
			PRODCTTFEC = reader.GetDateTime("PRODCTTFEC");
			PRODENT = reader.GetString("PRODENT");
			PRODENTFEC = reader.GetDateTime("PRODENTFEC");
			PRODESC = reader.GetString("PRODESC");
			PRODESCFEC = reader.GetDateTime("PRODESCFEC");
			PRODALQ = reader.GetString("PRODALQ");
			PRODALQFEC = reader.GetDateTime("PRODALQFEC");
			PRODCODPPV = reader.GetString("PRODCODPPV");
			PRODCODPSE = reader.GetString("PRODCODPSE");
			PRODTAS = reader.GetDecimal("PRODTAS");
			PRODPMC = reader.GetString("PRODPMC");
			PRODPVP = reader.GetDecimal("PRODPVP");
			PRODMCON = reader.GetDecimal("PRODMCON");
			PRODMUTI = reader.GetDecimal("PRODMUTI");
			PRODCPAR = reader.GetDecimal("PRODCPAR");
			PRODHIP = reader.GetDecimal("PRODHIP");
			PRODAMO = reader.GetDecimal("PRODAMO");
			PRODPAMO = reader.GetString("PRODPAMO");
			PRODAAMO = reader.GetInt32("PRODAAMO");
			PRODTAMO = reader.GetString("PRODTAMO");
			PRODINTE = reader.GetDecimal("PRODINTE");
			PRODIVA = reader.GetString("PRODIVA");
			PRODITP = reader.GetDecimal("PRODITP");
			PRODBANCOD = reader.GetString("PRODBANCOD");
			PRODAGECOD = reader.GetString("PRODAGECOD");
			PRODNPRES = reader.GetString("PRODNPRES");
			PRODOBS = reader.GetString("PRODOBS");
			PRODPORTAL = reader.GetString("PRODPORTAL");
			PRODPLANTA = reader.GetString("PRODPLANTA");
			PRODPISO = reader.GetString("PRODPISO");
			PRODBLOQUE = reader.GetInt32("PRODBLOQUE");
			PRODPVALQ = reader.GetDecimal("PRODPVALQ");
			PRODNREG = reader.GetString("PRODNREG");
			PRODDIR = reader.GetString("PRODDIR");
			PRODCP = reader.GetInt64("PRODCP");
			// Spelled PROMEPHIP, without the PROD prefix, and the same spelling is used as the
			// column name in write and update.
			PROMEPHIP = reader.GetDecimal("PROMEPHIP");
			PRODINV = reader.GetDecimal("PRODINV");
			PRODT = reader.GetString("PRODT");
			PRODINMC = reader.GetString("PRODINMC");
			ULLINEX = reader.GetInt32("ULLINEX");
			INMSN = reader.GetString("INMSN");
			PRODPREDIO = reader.GetString("PRODPREDIO");
			PRODSEC = reader.GetDecimal("PRODSEC");
			ZONCOD = reader.GetString("ZONCOD");
			SUPERFICIETECHOMETROCUADRADO = reader.GetDecimal("SUPERFICIETECHOMETROCUADRADO");
			NUMEROGARAJES = reader.GetInt32("NUMEROGARAJES");
			NUMEROTRASTEROS = reader.GetInt32("NUMEROTRASTEROS");
			SUPERFICIEGARAJEM2 = reader.GetDecimal("SUPERFICIEGARAJEM2");
			COMBOPAISAJECODIGO = reader.GetInt32("COMBOPAISAJECODIGO");
			COMBOTIPOSSUELOCODIGO = reader.GetInt32("COMBOTIPOSSUELOCODIGO");
			COMBOTIPOSPISCINACODIGO = reader.GetInt32("COMBOTIPOSPISCINACODIGO");
			COMBOTIPOSJARDINCODIGO = reader.GetInt32("COMBOTIPOSJARDINCODIGO");
			AIREACONDICIONADO = reader.GetInt32("AIREACONDICIONADO");
			CALEFACCION = reader.GetInt32("CALEFACCION");
			PORTEROAUTOMATICO = reader.GetInt32("PORTEROAUTOMATICO");
			PUERTABLINDADA = reader.GetInt32("PUERTABLINDADA");
			ASCENSOR = reader.GetInt32("ASCENSOR");
			FECHAVENTAINMOBILIARIA = reader.GetDateTime("FECHAVENTAINMOBILIARIA");
			FECHAALQUILERINMOBILIARIA = reader.GetDateTime("FECHAALQUILERINMOBILIARIA");
			VENTAALQUILER = reader.GetString("VENTAALQUILER");
			CAPTADOR = reader.GetString("CAPTADOR");
			FECHACAPTACION = reader.GetDateTime("FECHACAPTACION");
			FECHAFIRMAACUERDO = reader.GetDateTime("FECHAFIRMAACUERDO");
			EXCLUSIVA = reader.GetString("EXCLUSIVA");
			ESTADO = reader.GetString("ESTADO");
			FECHACARTELVENTACOLOCADO = reader.GetDateTime("FECHACARTELVENTACOLOCADO");
			PRECIONETOPROPIETARIO = reader.GetDecimal("PRECIONETOPROPIETARIO");
			IMPORTECOMISION = reader.GetDecimal("IMPORTECOMISION");
			PORCENTAJECOMISION = reader.GetDecimal("PORCENTAJECOMISION");
			GASTOSIBI = reader.GetDecimal("GASTOSIBI");
			GASTOSCOMUNIDADPORMES = reader.GetDecimal("GASTOSCOMUNIDADPORMES");
			// Column names with Ñ must be spelled identically here and in the insert and update
			// statements.
			AÑOSFINCA = reader.GetInt32("AÑOSFINCA");
			AÑOREHABILITACION = reader.GetInt32("AÑOREHABILITACION");
			CARGASPROPIEDAD = reader.GetString("CARGASPROPIEDAD");
			CLTCOD = reader.GetInt32("CLTCOD");
			FECHACREACION = reader.GetDateTime("FECHACREACION");
			COMBOESTADOBIENCODIGO = reader.GetInt32("COMBOESTADOBIENCODIGO");
			VALORREPOSICION = reader.GetDecimal("VALORREPOSICION");
			VALORVENTARAPIDA = reader.GetDecimal("VALORVENTARAPIDA");
			VALORCOMERCIAL = reader.GetDecimal("VALORCOMERCIAL");
			FECHATASACION = reader.GetDateTime("FECHATASACION");
			OBSERVACIONESTASADOR = reader.GetString("OBSERVACIONESTASADOR");
			PRECIOBASE = reader.GetDecimal("PRECIOBASE");
			PRODBAJFEC = reader.GetDateTime("PRODBAJFEC");
			PRODPVBA = reader.GetDecimal("PRODPVBA");
			PRODPVMU = reader.GetDecimal("PRODPVMU");
			// Last column loaded; the order here happens to follow the insert list, but load
			// itself depends only on names.
			PRODPVOC = reader.GetDecimal("PRODPVOC");
		}

		override
		public void write()
		{
			// Builds one insert whose column list and values list are matched by position only, so
			// a new column must be added at the same place in both. Each separator literal carries
			// the comma plus any closing quote of the previous value and the opening quote of the
			// next string value: after the string PRODCARNOR comes "'," before the unquoted
			// PRODCARNDO, and after PRODCARNSC comes ",'" before the quoted PRODCARTCH. Dates get
			// no quotes, so DateUtil's output must stand as a value on its own.
			String insert = "insert into producto("
				+ "PRODCOD,PRODTIP,PRODCARATI,"
				+ "PRODCARDUP,PRODCARJAR,PRODCARNOR,"
				+ "PRODCARNDO,PRODCARNSU,PRODCARNBA,"
				+ "PRODCARNAS,PRODCARNTE,PRODCARNTN,"
				+ "PRODCARMCO,PRODCARMOF,PRODCARMSA,"
				+ "PRODCARMCM,PRODCARMDE,PRODCARMTE,"
				+ "PRODCARSBR,PRODCARNSC,PRODCARTCH,"
				+ "PRODCARSJA,PRODCARSPA,PRODCARSAP,"
				+ "PRODCARLAR,PRODCARANC,PRODRES,"
				+ "PRODRESFEC,PRODCTT,PRODCTTFEC,"
				+ "PRODENT,PRODENTFEC,PRODESC,"
				+ "PRODESCFEC,PRODALQ,PRODALQFEC,"
				+ "PRODCODPPV,PRODCODPSE,PRODTAS,"
				+ "PRODPMC,PRODPVP,PRODMCON,"
				+ "PRODMUTI,PRODCPAR,PRODHIP,"
				+ "PRODAMO,PRODPAMO,PRODAAMO,"
				+ "PRODTAMO,PRODINTE,PRODIVA,"
				+ "PRODITP,PRODBANCOD,PRODAGECOD,"
				+ "PRODNPRES,PRODOBS,PRODPORTAL,"
				+ "PRODPLANTA,PRODPISO,PRODBLOQUE,"
				+ "PRODPVALQ,PRODNREG,PRODDIR,"
				+ "PRODCP,PROMEPHIP,PRODINV,"
				+ "PRODT,PRODINMC,ULLINEX,"
				+ "INMSN,PRODPREDIO,PRODSEC,"
				+ "ZONCOD,SUPERFICIETECHOMETROCUADRADO,NUMEROGARAJES,"
				+ "NUMEROTRASTEROS,SUPERFICIEGARAJEM2,COMBOPAISAJECODIGO,"
				+ "COMBOTIPOSSUELOCODIGO,COMBOTIPOSPISCINACODIGO,COMBOTIPOSJARDINCODIGO,"
				+ "AIREACONDICIONADO,CALEFACCION,PORTEROAUTOMATICO,"
				+ "PUERTABLINDADA,ASCENSOR,FECHAVENTAINMOBILIARIA,"
				+ "FECHAALQUILERINMOBILIARIA,VENTAALQUILER,CAPTADOR,"
				+ "FECHACAPTACION,FECHAFIRMAACUERDO,EXCLUSIVA,"
				+ "ESTADO,FECHACARTELVENTACOLOCADO,PRECIONETOPROPIETARIO,"
				+ "IMPORTECOMISION,PORCENTAJECOMISION,GASTOSIBI,"
				+ "GASTOSCOMUNIDADPORMES,AÑOSFINCA,AÑOREHABILITACION,"
				+ "CARGASPROPIEDAD,CLTCOD,FECHACREACION,"
				+ "COMBOESTADOBIENCODIGO,VALORREPOSICION,VALORVENTARAPIDA,"
				+ "VALORCOMERCIAL,FECHATASACION,OBSERVACIONESTASADOR,"
				+ "PRECIOBASE,PRODBAJFEC,PRODPVBA,PRODPVMU,PRODPVOC"
				+ ")"

				+ " values "
				+ "('"
				+ Converter.fixString(PRODCOD) + "','"
				+ Converter.fixString(PRODTIP) + "','"
				+ Converter.fixString(PRODCARATI) + "','"
				+ Converter.fixString(PRODCARDUP) + "','"
				+ Converter.fixString(PRODCARJAR) + "','"
				+ Converter.fixString(PRODCARNOR) + "',"
				+ NumberUtil.toString(PRODCARNDO) + ","
				+ NumberUtil.toString(PRODCARNSU) + ","
				+ NumberUtil.toString(PRODCARNBA) + ","
				+ NumberUtil.toString(PRODCARNAS) + ","
				+ NumberUtil.toString(PRODCARNTE) + ","
				+ NumberUtil.toString(PRODCARNTN) + ","
				+ NumberUtil.toString(PRODCARMCO) + ","
				+ NumberUtil.toString(PRODCARMOF) + ","
				+ NumberUtil.toString(PRODCARMSA) + ","
				+ NumberUtil.toString(PRODCARMCM) + ","
				+ NumberUtil.toString(PRODCARMDE) + ","
				+ NumberUtil.toString(PRODCARMTE) + ","
				+ NumberUtil.toString(PRODCARSBR) + ","
				+ NumberUtil.toString(PRODCARNSC) + ",'"
				+ Converter.fixString(PRODCARTCH) + "',"
				+ NumberUtil.toString(PRODCARSJA) + ","
				+ NumberUtil.toString(PRODCARSPA) + ","
				+ NumberUtil.toString(PRODCARSAP) + ","
				+ NumberUtil.toString(PRODCARLAR) + ","
				+ NumberUtil.toString(PRODCARANC) + ","
				+ NumberUtil.toString(PRODRES) + ","
				+ DateUtil.getCompleteDateRepresentation(PRODRESFEC) + ",'"
				+ Converter.fixString(PRODCTT) + "',"
				+ DateUtil.getCompleteDateRepresentation(PRODCTTFEC) + ",'"
				+ Converter.fixString(PRODENT) + "',"
				+ DateUtil.getCompleteDateRepresentation(PRODENTFEC) + ",'"
				+ Converter.fixString(PRODESC) + "',"
				+ DateUtil.getCompleteDateRepresentation(PRODESCFEC) + ",'"
				+ Converter.fixString(PRODALQ) + "',"
				+ DateUtil.getCompleteDateRepresentation(PRODALQFEC) + ",'"
				+ Converter.fixString(PRODCODPPV) + "','"
				+ Converter.fixString(PRODCODPSE) + "',"
				+ NumberUtil.toString(PRODTAS) + ",'"
				+ Converter.fixString(PRODPMC) + "',"
				+ NumberUtil.toString(PRODPVP) + ","
				+ NumberUtil.toString(PRODMCON) + ","
				+ NumberUtil.toString(PRODMUTI) + ","
				+ NumberUtil.toString(PRODCPAR) + ","
				+ NumberUtil.toString(PRODHIP) + ","
				+ NumberUtil.toString(PRODAMO) + ",'"
				+ Converter.fixString(PRODPAMO) + "',"
				+ NumberUtil.toString(PRODAAMO) + ",'"
				+ Converter.fixString(PRODTAMO) + "',"
				+ NumberUtil.toString(PRODINTE) + ",'"
				+ Converter.fixString(PRODIVA) + "',"
				+ NumberUtil.toString(PRODITP) + ",'"
				+ Converter.fixString(PRODBANCOD) + "','"
				+ Converter.fixString(PRODAGECOD) + "','"
				+ Converter.fixString(PRODNPRES) + "','"
				+ Converter.fixString(PRODOBS) + "','"
				+ Converter.fixString(PRODPORTAL) + "','"
				+ Converter.fixString(PRODPLANTA) + "','"
				+ Converter.fixString(PRODPISO) + "',"
				+ NumberUtil.toString(PRODBLOQUE) + ","
				+ NumberUtil.toString(PRODPVALQ) + ",'"
				+ Converter.fixString(PRODNREG) + "','"
				+ Converter.fixString(PRODDIR) + "',"
				+ NumberUtil.toString(PRODCP) + ","
				+ NumberUtil.toString(PROMEPHIP) + ","
				+ NumberUtil.toString(PRODINV) + ",'"
				+ Converter.fixString(PRODT) + "','"
				+ Converter.fixString(PRODINMC) + "',"
				+ NumberUtil.toString(ULLINEX) + ",'"
				+ Converter.fixString(INMSN) + "','"
				+ Converter.fixString(PRODPREDIO) + "',"
				+ NumberUtil.toString(PRODSEC) + ",'"
				+ Converter.fixString(ZONCOD) + "',"
				+ NumberUtil.toString(SUPERFICIETECHOMETROCUADRADO) + ","
				+ NumberUtil.toString(NUMEROGARAJES) + ","
				+ NumberUtil.toString(NUMEROTRASTEROS) + ","
				+ NumberUtil.toString(SUPERFICIEGARAJEM2) + ","
				+ NumberUtil.toString(COMBOPAISAJECODIGO) + ","
				+ NumberUtil.toString(COMBOTIPOSSUELOCODIGO) + ","
				+ NumberUtil.toString(COMBOTIPOSPISCINACODIGO) + ","
				+ NumberUtil.toString(COMBOTIPOSJARDINCODIGO) + ","
				+ NumberUtil.toString(AIREACONDICIONADO) + ","
				+ NumberUtil.toString(CALEFACCION) + ","
				+ NumberUtil.toString(PORTEROAUTOMATICO) + ","
				+ NumberUtil.toString(PUERTABLINDADA) + ","
				+ NumberUtil.toString(ASCENSOR) + ","
				+ DateUtil.getCompleteDateRepresentation(FECHAVENTAINMOBILIARIA) + ","
				+ DateUtil.getCompleteDateRepresentation(FECHAALQUILERINMOBILIARIA) + ",'"
				+ Converter.fixString(VENTAALQUILER) + "','"
				+ Converter.fixString(CAPTADOR) + "',"
				+ DateUtil.getCompleteDateRepresentation(FECHACAPTACION) + ","
				+ DateUtil.getCompleteDateRepresentation(FECHAFIRMAACUERDO) + ",'"
				+ Converter.fixString(EXCLUSIVA) + "','"
				+ Converter.fixString(ESTADO) + "',"
				+ DateUtil.getCompleteDateRepresentation(FECHACARTELVENTACOLOCADO) + ","
				+ NumberUtil.toString(PRECIONETOPROPIETARIO) + ","
				+ NumberUtil.toString(IMPORTECOMISION) + ","
				+ NumberUtil.toString(PORCENTAJECOMISION) + ","
				+ NumberUtil.toString(GASTOSIBI) + ","
				+ NumberUtil.toString(GASTOSCOMUNIDADPORMES) + ","
				+ NumberUtil.toString(AÑOSFINCA) + ","
				+ NumberUtil.toString(AÑOREHABILITACION) + ",'"
				+ Converter.fixString(CARGASPROPIEDAD) + "',"
				+ NumberUtil.toString(CLTCOD) + ","
				+ DateUtil.getCompleteDateRepresentation(FECHACREACION) + ","
				+ NumberUtil.toString(COMBOESTADOBIENCODIGO) + ","
				+ NumberUtil.toString(VALORREPOSICION) + ","
				+ NumberUtil.toString(VALORVENTARAPIDA) + ","
				+ NumberUtil.toString(VALORCOMERCIAL) + ","
				+ DateUtil.getCompleteDateRepresentation(FECHATASACION) + ",'"
				+ Converter.fixString(OBSERVACIONESTASADOR) + "',"
				+ NumberUtil.toString(PRECIOBASE) + ","
				+ DateUtil.getCompleteDateRepresentation(PRODBAJFEC) + ","
				+ NumberUtil.toString(PRODPVBA) + ","
				+ NumberUtil.toString(PRODPVMU) + ","
				+ NumberUtil.toString(PRODPVOC)
				+ ")";

			// Hands the finished statement to the inherited write overload; nothing is checked or
			// returned here.
			write(insert);
		}

		override
		public void update()
		{
			// Rewrites every listed column of the rows matched by getWhereCondition2, that is by
			// PRODCOD alone, so PRODTIP plays no part in choosing the row. PRODCOD is both set and
			// matched from the same field, so this method keeps the code it finds and cannot
			// rename a product. Every fragment ends with a comma and space and only the final
			// PRODPVOC fragment omits it, which is what lets the optional fragments below be
			// appended in between.
			String update = "update producto set "
				+ "PRODCOD = '" + Converter.fixString(PRODCOD) + "', "
				+ "PRODTIP = '" + Converter.fixString(PRODTIP) + "', "
				+ "PRODCARATI = '" + Converter.fixString(PRODCARATI) + "', "
				+ "PRODCARDUP = '" + Converter.fixString(PRODCARDUP) + "', "
				+ "PRODCARJAR = '" + Converter.fixString(PRODCARJAR) + "', "
				+ "PRODCARNOR = '" + Converter.fixString(PRODCARNOR) + "', "
				+ "PRODCARNDO = " + NumberUtil.toString(PRODCARNDO) + ", "
				+ "PRODCARNSU = " + NumberUtil.toString(PRODCARNSU) + ", "
				+ "PRODCARNBA = " + NumberUtil.toString(PRODCARNBA) + ", "
				+ "PRODCARNAS = " + NumberUtil.toString(PRODCARNAS) + ", "
				+ "PRODCARNTE = " + NumberUtil.toString(PRODCARNTE) + ", "
				+ "PRODCARNTN = " + NumberUtil.toString(PRODCARNTN) + ", "
				+ "PRODCARMCO = " + NumberUtil.toString(PRODCARMCO) + ", "
				+ "PRODCARMOF = " + NumberUtil.toString(PRODCARMOF) + ", "
				+ "PRODCARMSA = " + NumberUtil.toString(PRODCARMSA) + ", "
				+ "PRODCARMCM = " + NumberUtil.toString(PRODCARMCM) + ", "
				+ "PRODCARMDE = " + NumberUtil.toString(PRODCARMDE) + ", "
				+ "PRODCARMTE = " + NumberUtil.toString(PRODCARMTE) + ", "
				+ "PRODCARSBR = " + NumberUtil.toString(PRODCARSBR) + ", "
				+ "PRODCARNSC = " + NumberUtil.toString(PRODCARNSC) + ", "
				+ "PRODCARTCH = '" + Converter.fixString(PRODCARTCH) + "', "
				+ "PRODCARSJA = " + NumberUtil.toString(PRODCARSJA) + ", "
				+ "PRODCARSPA = " + NumberUtil.toString(PRODCARSPA) + ", "
				+ "PRODCARSAP = " + NumberUtil.toString(PRODCARSAP) + ", "
				+ "PRODCARLAR = " + NumberUtil.toString(PRODCARLAR) + ", "
				+ "PRODCARANC = " + NumberUtil.toString(PRODCARANC) + ", "
				+ "PRODRES = " + NumberUtil.toString(PRODRES) + ", "
				+ "PRODRESFEC = " + DateUtil.getCompleteDateRepresentation(PRODRESFEC) + ", "
				+ "PRODCTT = '" + Converter.fixString(PRODCTT) + "', "
				+ "PRODCTTFEC = " + DateUtil.getCompleteDateRepresentation(PRODCTTFEC) + ", "
				+ "PRODENT = '" + Converter.fixString(PRODENT) + "', "
				+ "PRODENTFEC = " + DateUtil.getCompleteDateRepresentation(PRODENTFEC) + ", "
				+ "PRODESC = '" + Converter.fixString(PRODESC) + "', "
				+ "PRODESCFEC = " + DateUtil.getCompleteDateRepresentation(PRODESCFEC) + ", "
				+ "PRODALQ = '" + Converter.fixString(PRODALQ) + "', "
				+ "PRODALQFEC = " + DateUtil.getCompleteDateRepresentation(PRODALQFEC) + ", "
				+ "PRODCODPPV = '" + Converter.fixString(PRODCODPPV) + "', "
				+ "PRODCODPSE = '" + Converter.fixString(PRODCODPSE) + "', "
				+ "PRODTAS = " + NumberUtil.toString(PRODTAS) + ", "
				+ "PRODPMC = '" + Converter.fixString(PRODPMC) + "', "
				+ "PRODPVP = " + NumberUtil.toString(PRODPVP) + ", "
				+ "PRODMCON = " + NumberUtil.toString(PRODMCON) + ", "
				+ "PRODMUTI = " + NumberUtil.toString(PRODMUTI) + ", "
				+ "PRODCPAR = " + NumberUtil.toString(PRODCPAR) + ", "
				+ "PRODHIP = " + NumberUtil.toString(PRODHIP) + ", "
				+ "PRODAMO = " + NumberUtil.toString(PRODAMO) + ", "
				+ "PRODPAMO = '" + Converter.fixString(PRODPAMO) + "', "
				+ "PRODAAMO = " + NumberUtil.toString(PRODAAMO) + ", "
				+ "PRODTAMO = '" + Converter.fixString(PRODTAMO) + "', "
				+ "PRODINTE = " + NumberUtil.toString(PRODINTE) + ", "
				+ "PRODIVA = '" + Converter.fixString(PRODIVA) + "', "
				+ "PRODITP = " + NumberUtil.toString(PRODITP) + ", "
				+ "PRODBANCOD = '" + Converter.fixString(PRODBANCOD) + "', "
				+ "PRODAGECOD = '" + Converter.fixString(PRODAGECOD) + "', "
				+ "PRODNPRES = '" + Converter.fixString(PRODNPRES) + "', "
				+ "PRODOBS = '" + Converter.fixString(PRODOBS) + "', "
				+ "PRODPORTAL = '" + Converter.fixString(PRODPORTAL) + "', "
				+ "PRODPLANTA = '" + Converter.fixString(PRODPLANTA) + "', "
				+ "PRODPISO = '" + Converter.fixString(PRODPISO) + "', "
				+ "PRODBLOQUE = " + NumberUtil.toString(PRODBLOQUE) + ", "
				+ "PRODPVALQ = " + NumberUtil.toString(PRODPVALQ) + ", "
				+ "PRODNREG = '" + Converter.fixString(PRODNREG) + "', "
				+ "PRODDIR = '" + Converter.fixString(PRODDIR) + "', "
				+ "PRODCP = " + NumberUtil.toString(PRODCP) + ", "
				+ "PROMEPHIP = " + NumberUtil.toString(PROMEPHIP) + ", "
				+ "PRODINV = " + NumberUtil.toString(PRODINV) + ", "
				+ "PRODT = '" + Converter.fixString(PRODT) + "', "
				+ "PRODINMC = '" + Converter.fixString(PRODINMC) + "', "
				+ "ULLINEX = " + NumberUtil.toString(ULLINEX) + ", "
				+ "INMSN = '" + Converter.fixString(INMSN) + "', "
				+ "PRODPREDIO = '" + Converter.fixString(PRODPREDIO) + "', "
				+ "PRODSEC = " + NumberUtil.toString(PRODSEC) + ", "
				+ "ZONCOD = '" + Converter.fixString(ZONCOD) + "', "
				+ "SUPERFICIETECHOMETROCUADRADO = " + NumberUtil.toString(SUPERFICIETECHOMETROCUADRADO) + ", "
				+ "NUMEROGARAJES = " + NumberUtil.toString(NUMEROGARAJES) + ", "
				+ "NUMEROTRASTEROS = " + NumberUtil.toString(NUMEROTRASTEROS) + ", "
				+ "SUPERFICIEGARAJEM2 = " + NumberUtil.toString(SUPERFICIEGARAJEM2) + ", "
				+ "COMBOPAISAJECODIGO = " + NumberUtil.toString(COMBOPAISAJECODIGO) + ", "
				+ "COMBOTIPOSSUELOCODIGO = " + NumberUtil.toString(COMBOTIPOSSUELOCODIGO) + ", "
				+ "COMBOTIPOSPISCINACODIGO = " + NumberUtil.toString(COMBOTIPOSPISCINACODIGO) + ", "
				+ "COMBOTIPOSJARDINCODIGO = " + NumberUtil.toString(COMBOTIPOSJARDINCODIGO) + ", "
				+ "AIREACONDICIONADO = " + NumberUtil.toString(AIREACONDICIONADO) + ", "
				+ "CALEFACCION = " + NumberUtil.toString(CALEFACCION) + ", "
				+ "PORTEROAUTOMATICO = " + NumberUtil.toString(PORTEROAUTOMATICO) + ", "
				+ "PUERTABLINDADA = " + NumberUtil.toString(PUERTABLINDADA) + ", "
				+ "ASCENSOR = " + NumberUtil.toString(ASCENSOR) + ", "
				+ "FECHAVENTAINMOBILIARIA = " + DateUtil.getCompleteDateRepresentation(FECHAVENTAINMOBILIARIA) + ", "
				+ "FECHAALQUILERINMOBILIARIA = " + DateUtil.getCompleteDateRepresentation(FECHAALQUILERINMOBILIARIA) + ", "
				+ "VENTAALQUILER = '" + Converter.fixString(VENTAALQUILER) + "', "
				+ "CAPTADOR = '" + Converter.fixString(CAPTADOR) + "', "
				+ "FECHACAPTACION = " + DateUtil.getCompleteDateRepresentation(FECHACAPTACION) + ", "
				+ "FECHAFIRMAACUERDO = " + DateUtil.getCompleteDateRepresentation(FECHAFIRMAACUERDO) + ", ";
			// A blank or whitespace-only EXCLUSIVA leaves the column out of the set list, so the
			// stored value survives. Trim is called directly on the field, so EXCLUSIVA must not
			// be null when update runs, or a NullReferenceException stops the statement from being
			// built.
			if (EXCLUSIVA.Trim() != "")
			{
				update += "EXCLUSIVA = '" + Converter.fixString(EXCLUSIVA) + "', ";
			}
			// Same rule for ESTADO: a value of two spaces drops the fragment, while "A" adds
			// ESTADO = 'A' (with fixString's output in place of A), and a null field throws at
			// Trim.
			if (ESTADO.Trim() != "")
			{
				update += "ESTADO = '" + Converter.fixString(ESTADO) + "', ";
			}
			// Starts directly with a column name because the previous fragment, conditional or
			// not, already ended with a comma and space.
			update += "FECHACARTELVENTACOLOCADO = " + DateUtil.getCompleteDateRepresentation(FECHACARTELVENTACOLOCADO) + ", "
				+ "PRECIONETOPROPIETARIO = " + NumberUtil.toString(PRECIONETOPROPIETARIO) + ", "
				+ "IMPORTECOMISION = " + NumberUtil.toString(IMPORTECOMISION) + ", "
				+ "PORCENTAJECOMISION = " + NumberUtil.toString(PORCENTAJECOMISION) + ", "
				+ "GASTOSIBI = " + NumberUtil.toString(GASTOSIBI) + ", "
				+ "GASTOSCOMUNIDADPORMES = " + NumberUtil.toString(GASTOSCOMUNIDADPORMES) + ", "
				+ "AÑOSFINCA = " + NumberUtil.toString(AÑOSFINCA) + ", "
				+ "AÑOREHABILITACION = " + NumberUtil.toString(AÑOREHABILITACION) + ", "
				+ "CARGASPROPIEDAD = '" + Converter.fixString(CARGASPROPIEDAD) + "', "
				+ "CLTCOD = " + NumberUtil.toString(CLTCOD) + ", "
				+ "FECHACREACION = " + DateUtil.getCompleteDateRepresentation(FECHACREACION) + ", ";
			// A zero code omits the column so the database keeps its current value; any other
			// value, negative included, is written.
			if (COMBOESTADOBIENCODIGO != 0)
			{
				update += "COMBOESTADOBIENCODIGO = " + NumberUtil.toString(COMBOESTADOBIENCODIGO) + ", ";
			}
			// Final block: PRODPVOC closes the set list without a trailing comma, and the
			// PRODCOD-only where condition follows it.
			update += "VALORREPOSICION = " + NumberUtil.toString(VALORREPOSICION) + ", "
				+ "VALORVENTARAPIDA = " + NumberUtil.toString(VALORVENTARAPIDA) + ", "
				+ "VALORCOMERCIAL = " + NumberUtil.toString(VALORCOMERCIAL) + ", "
				+ "FECHATASACION = " + DateUtil.getCompleteDateRepresentation(FECHATASACION) + ", "
				+ "OBSERVACIONESTASADOR = '" + Converter.fixString(OBSERVACIONESTASADOR) + "', "
				+ "PRECIOBASE = " + NumberUtil.toString(PRECIOBASE) + ", "
				+ "PRODBAJFEC = " + DateUtil.getCompleteDateRepresentation(PRODBAJFEC) + ", "
				+ "PRODPVBA = " + NumberUtil.toString(PRODPVBA) + ", "
				+ "PRODPVMU = " + NumberUtil.toString(PRODPVMU) + ", "
				+ "PRODPVOC = " + NumberUtil.toString(PRODPVOC)
				+ " where " + getWhereCondition2();

			// The local string is also named update, so this. is required to reach the inherited
			// method; a bare update(update) would resolve to the string variable.
			this.update(update);
		}

		/// <summary>
		/// Writes only PRODPVBA, PRODPVMU and PRODPVOC for every row with the current PRODCOD,
		/// leaving all other columns as stored, so only PRODCOD and these three fields need to be
		/// set first.
		/// </summary>
		public void updateprecioalquiler()
		{
			String update = "update producto set "
				+ "PRODPVBA = " + NumberUtil.toString(PRODPVBA) + ", "
				+ "PRODPVMU = " + NumberUtil.toString(PRODPVMU) + ", "
				+ "PRODPVOC = " + NumberUtil.toString(PRODPVOC)
				+ " where " + getWhereCondition2();

			// this. is needed for the same reason as in update, because the local string shares
			// the method's name.
			this.update(update);
		}

		/// <summary>
		/// Returns the PRODPVP of the product with code codProducto plus the PRODPVP of each
		/// product linked to it in PROASO_L (ASOCODPRI = codProducto, product found as ASOCODPRO)
		/// with ASOFACT = 'S'. It queries the database only, so unsaved changes to this object are
		/// not counted. Example: main product 100000, facturable links 20000 and 5000, and a link
		/// with ASOFACT 'N' at 8000 give 125000.
		/// </summary>
		public decimal getPrecioVentaReserva(String codProducto)
		{
			// DECODE(SUM(...), null, 0, SUM(...)) turns the null that SUM yields over no rows into
			// 0, so a product without facturable links returns its own PRODPVP instead of null:
			// 100000 + 0 = 100000.
			string consulta = "SELECT PRODPVP + (SELECT DECODE(SUM(PRODPVP),null,0,SUM(PRODPVP)) "
							+  "FROM PRODUCTO INNER JOIN PROASO_L ON (PRODUCTO.PRODCOD = PROASO_L.ASOCODPRO) "
							 + "WHERE ASOCODPRI ='" + Converter.fixString(codProducto)
							+ "' AND ASOFACT = 'S') AS IMPORTE FROM PRODUCTO WHERE PRODCOD = '"
							+ Converter.fixString(codProducto) + "'";

			// IMPORTE is both the alias the outer select gives the total and the name passed to
			// readDecimal, so the two must change together.
			return readDecimal(consulta, false, "IMPORTE");
		}

		/// <summary>
		/// Same query shape as getPrecioVentaReserva over the PRECIOBASE column, written here as
		/// PrecioBase; unquoted identifiers are case-insensitive in Oracle SQL. Example: base 90000
		/// on the main product and 10000 on one facturable link give 100000.
		/// </summary>
		public decimal getPrecioBaseReserva(String codProducto)
		{
			// The code comes from codProducto rather than from PRODCOD, so the result does not
			// depend on what this object has loaded.
			string consulta = "SELECT PrecioBase + (SELECT DECODE(SUM(PrecioBase),null,0,SUM(PrecioBase)) "
							+ " FROM PRODUCTO INNER JOIN PROASO_L ON (PRODUCTO.PRODCOD = PROASO_L.ASOCODPRO)"
							+ " WHERE ASOCODPRI ='" + Converter.fixString(codProducto)
							+ "' AND ASOFACT = 'S') AS IMPORTE FROM PRODUCTO WHERE PRODCOD = '"
							+ Converter.fixString(codProducto) + "'";

			// Reads the IMPORTE alias defined in the outer select above.
			return readDecimal(consulta, false, "IMPORTE");
		}

		/// <summary>
		/// Método que retorna la hipoteca de un producto sumando la de sus productos
		/// asociados facturables.
		/// </summary>
		/// <param name="codProducto">Código del producto principal</param>
		/// <returns>La hipoteca del producto más la de sus asociados facturables</returns>
		public decimal getHipotecaReserva(String codProducto)
		{
			// Same pattern over PRODHIP with alias HIPOTECA: 60000 on the main product plus
			// facturable links of 15000 and 0 gives 75000; with no facturable link the DECODE
			// yields 0 and the result is 60000.
			string consulta = "SELECT PRODHIP + (SELECT DECODE(SUM(PRODHIP),null,0,SUM(PRODHIP)) "
							+ "FROM PRODUCTO INNER JOIN PROASO_L ON (PRODUCTO.PRODCOD = PROASO_L.ASOCODPRO) "
							+ "WHERE ASOCODPRI ='" + Converter.fixString(codProducto)
							+ "' AND ASOFACT = 'S') AS HIPOTECA FROM PRODUCTO WHERE PRODCOD = '"
							+ Converter.fixString(codProducto) + "'";

			// The column name given to readDecimal must match the HIPOTECA alias in the query.
			return readDecimal(consulta, false, "HIPOTECA");
		}

		/// <summary>
		/// Deletes by both PRODCOD and PRODTIP, a narrower match than update and
		/// updateprecioalquiler, which use PRODCOD only.
		/// </summary>
		public override void delete()
		{
			String delete = "delete from producto where " + getWhereCondition();

			// this. reaches the inherited delete because the local string is named delete.
			this.delete(delete);
		}

		/// <summary>
		/// Reads the row like read, under the same two-key condition, but with for update nowait:
		/// in Oracle the selected row stays locked until the session's transaction ends, and the
		/// select fails at once instead of waiting when another session already holds the lock. How
		/// that failure reaches the caller depends on the base read.
		/// </summary>
		public Boolean Lock()
		{
			String consulta = "select * from producto where " + getWhereCondition() + " for update nowait";
			return read(consulta);
		}

		/// <summary>
		/// Builds the two-key condition from the current fields at each call; it is public, so
		/// other code can compose it into its own queries. Example: PRODCOD A1 and PRODTIP V give
		/// PRODCOD = 'A1' and PRODTIP = 'V', with fixString's output in place of each value.
		/// </summary>
		public String getWhereCondition()
		{
			String whereCondition =
				"PRODCOD = '" + Converter.fixString(PRODCOD) + "' and PRODTIP = '" + Converter.fixString(PRODTIP) + "'";

			return whereCondition;
		}

		/// <summary>
		/// Single-key condition used by read2, exists2, update and updateprecioalquiler; PRODCOD A1
		/// gives PRODCOD = 'A1'.
		/// </summary>
		public string getWhereCondition2()
		{
			string whereCondition = "PRODCOD = '" + Converter.fixString(PRODCOD) + "'";

			return whereCondition;
		}

		/// <summary>
		/// Sets the key every where condition is built from, so calling this before read, read2,
		/// exists, update, delete or Lock decides which row those calls target.
		/// </summary>
		public void setPRODCOD(String PRODCOD)
		{
			this.PRODCOD = PRODCOD;
		}

		/// <summary>
		/// Only read, exists, delete and Lock match on this value; read2, exists2, update and
		/// updateprecioalquiler ignore it.
		/// </summary>
		public void setPRODTIP(String PRODTIP)
		{
			this.PRODTIP = PRODTIP;
		}

		public void setPRODCARATI(String PRODCARATI)
		{
			this.PRODCARATI = PRODCARATI;
		}

		public void setPRODCARDUP(String PRODCARDUP)
		{
			this.PRODCARDUP = PRODCARDUP;
		}

		public void setPRODCARJAR(String PRODCARJAR)
		{
			this.PRODCARJAR = PRODCARJAR;
		}

		public void setPRODCARNOR(String PRODCARNOR)
		{
			this.PRODCARNOR = PRODCARNOR;
		}

		/// <summary>
		/// Setters store the value as given, with no range or null check; values are only formatted
		/// when a statement is built.
		/// </summary>
		public void setPRODCARNDO(int PRODCARNDO)
		{
			this.PRODCARNDO = PRODCARNDO;
		}

		public void setPRODCARNSU(int PRODCARNSU)
		{
			this.PRODCARNSU = PRODCARNSU;
		}

		public void setPRODCARNBA(int PRODCARNBA)
		{
			this.PRODCARNBA = PRODCARNBA;
		}

		public void setPRODCARNAS(int PRODCARNAS)
		{
			this.PRODCARNAS = PRODCARNAS;
		}

		public void setPRODCARNTE(int PRODCARNTE)
		{
			this.PRODCARNTE = PRODCARNTE;
		}

		public void setPRODCARNTN(int PRODCARNTN)
		{
			this.PRODCARNTN = PRODCARNTN;
		}

		public void setPRODCARMCO(decimal PRODCARMCO)
		{
			this.PRODCARMCO = PRODCARMCO;
		}

		public void setPRODCARMOF(decimal PRODCARMOF)
		{
			this.PRODCARMOF = PRODCARMOF;
		}

		public void setPRODCARMSA(decimal PRODCARMSA)
		{
			this.PRODCARMSA = PRODCARMSA;
		}

		public void setPRODCARMCM(decimal PRODCARMCM)
		{
			this.PRODCARMCM = PRODCARMCM;
		}

		public void setPRODCARMDE(decimal PRODCARMDE)
		{
			this.PRODCARMDE = PRODCARMDE;
		}

		public void setPRODCARMTE(decimal PRODCARMTE)
		{
			this.PRODCARMTE = PRODCARMTE;
		}

		public void setPRODCARSBR(decimal PRODCARSBR)
		{
			this.PRODCARSBR = PRODCARSBR;
		}

		public void setPRODCARNSC(int PRODCARNSC)
		{
			this.PRODCARNSC = PRODCARNSC;
		}

		public void setPRODCARTCH(String PRODCARTCH)
		{
			this.PRODCARTCH = PRODCARTCH;
		}

		public void setPRODCARSJA(decimal PRODCARSJA)
		{
			this.PRODCARSJA = PRODCARSJA;
		}

		public void setPRODCARSPA(decimal PRODCARSPA)
		{
			this.PRODCARSPA = PRODCARSPA;
		}

		public void setPRODCARSAP(decimal PRODCARSAP)
		{
			this.PRODCARSAP = PRODCARSAP;
		}

		public void setPRODCARLAR(decimal PRODCARLAR)
		{
			this.PRODCARLAR = PRODCARLAR;
		}

		public void setPRODCARANC(decimal PRODCARANC)
		{
			this.PRODCARANC = PRODCARANC;
		}

		public void setPRODRES(long PRODRES)
		{
			this.PRODRES = PRODRES;
		}

		/// <summary>
		/// Date setters accept any DateTime; the SQL form is produced later by
		/// DateUtil.getCompleteDateRepresentation in write and update.
		/// </summary>
		public void setPRODRESFEC(DateTime PRODRESFEC)
		{
			this.PRODRESFEC = PRODRESFEC;
		}

		public void setPRODCTT(String PRODCTT)
		{
			this.PRODCTT = PRODCTT;
		}

		public void setPRODCTTFEC(DateTime PRODCTTFEC)
		{
			this.PRODCTTFEC = PRODCTTFEC;
		}

		public void setPRODENT(String PRODENT)
		{
			this.PRODENT = PRODENT;
		}

		public void setPRODENTFEC(DateTime PRODENTFEC)
		{
			this.PRODENTFEC = PRODENTFEC;
		}

		public void setPRODESC(String PRODESC)
		{
			this.PRODESC = PRODESC;
		}

		public void setPRODESCFEC(DateTime PRODESCFEC)
		{
			this.PRODESCFEC = PRODESCFEC;
		}

		public void setPRODALQ(String PRODALQ)
		{
			this.PRODALQ = PRODALQ;
		}

		public void setPRODALQFEC(DateTime PRODALQFEC)
		{
			this.PRODALQFEC = PRODALQFEC;
		}

		public void setPRODCODPPV(String PRODCODPPV)
		{
			this.PRODCODPPV = PRODCODPPV;
		}

		public void setPRODCODPSE(String PRODCODPSE)
		{
			this.PRODCODPSE = PRODCODPSE;
		}

		public void setPRODTAS(decimal PRODTAS)
		{
			this.PRODTAS = PRODTAS;
		}

		public void setPRODPMC(String PRODPMC)
		{
			this.PRODPMC = PRODPMC;
		}

		/// <summary>
		/// Changes only the field; getPrecioVentaReserva reads PRODPVP from the database, so the
		/// new value counts there only after write or update has run.
		/// </summary>
		public void setPRODPVP(decimal PRODPVP)
		{
			this.PRODPVP = PRODPVP;
		}

		public void setPRODMCON(decimal PRODMCON)
		{
			this.PRODMCON = PRODMCON;
		}

		public void setPRODMUTI(decimal PRODMUTI)
		{
			this.PRODMUTI = PRODMUTI;
		}

		public void setPRODCPAR(decimal PRODCPAR)
		{
			this.PRODCPAR = PRODCPAR;
		}

		/// <summary>
		/// getHipotecaReserva reads the stored column, so this value affects its total only once
		/// persisted.
		/// </summary>
		public void setPRODHIP(decimal PRODHIP)
		{
			this.PRODHIP = PRODHIP;
		}

		public void setPRODAMO(decimal PRODAMO)
		{
			this.PRODAMO = PRODAMO;
		}

		public void setPRODPAMO(String PRODPAMO)
		{
			this.PRODPAMO = PRODPAMO;
		}

		public void setPRODAAMO(int PRODAAMO)
		{
			this.PRODAAMO = PRODAAMO;
		}

		public void setPRODTAMO(String PRODTAMO)
		{
			this.PRODTAMO = PRODTAMO;
		}

		public void setPRODINTE(decimal PRODINTE)
		{
			this.PRODINTE = PRODINTE;
		}

		public void setPRODIVA(String PRODIVA)
		{
			this.PRODIVA = PRODIVA;
		}

		public void setPRODITP(decimal PRODITP)
		{
			this.PRODITP = PRODITP;
		}

		public void setPRODBANCOD(String PRODBANCOD)
		{
			this.PRODBANCOD = PRODBANCOD;
		}

		public void setPRODAGECOD(String PRODAGECOD)
		{
			this.PRODAGECOD = PRODAGECOD;
		}

		public void setPRODNPRES(String PRODNPRES)
		{
			this.PRODNPRES = PRODNPRES;
		}

		public void setPRODOBS(String PRODOBS)
		{
			this.PRODOBS = PRODOBS;
		}

		public void setPRODPORTAL(String PRODPORTAL)
		{
			this.PRODPORTAL = PRODPORTAL;
		}

		public void setPRODPLANTA(String PRODPLANTA)
		{
			this.PRODPLANTA = PRODPLANTA;
		}

		public void setPRODPISO(String PRODPISO)
		{
			this.PRODPISO = PRODPISO;
		}

		public void setPRODBLOQUE(int PRODBLOQUE)
		{
			this.PRODBLOQUE = PRODBLOQUE;
		}

		public void setPRODPVALQ(decimal PRODPVALQ)
		{
			this.PRODPVALQ = PRODPVALQ;
		}

		public void setPRODNREG(String PRODNREG)
		{
			this.PRODNREG = PRODNREG;
		}

		public void setPRODDIR(String PRODDIR)
		{
			this.PRODDIR = PRODDIR;
		}

		public void setPRODCP(long PRODCP)
		{
			this.PRODCP = PRODCP;
		}

		public void setPROMEPHIP(decimal PROMEPHIP)
		{
			this.PROMEPHIP = PROMEPHIP;
		}

		public void setPRODINV(decimal PRODINV)
		{
			this.PRODINV = PRODINV;
		}

		public void setPRODT(String PRODT)
		{
			this.PRODT = PRODT;
		}

		public void setPRODINMC(String PRODINMC)
		{
			this.PRODINMC = PRODINMC;
		}

		public void setULLINEX(int ULLINEX)
		{
			this.ULLINEX = ULLINEX;
		}

		public void setINMSN(String INMSN)
		{
			this.INMSN = INMSN;
		}

		public void setPRODPREDIO(String PRODPREDIO)
		{
			this.PRODPREDIO = PRODPREDIO;
		}

		public void setPRODSEC(decimal PRODSEC)
		{
			this.PRODSEC = PRODSEC;
		}

		public void setZONCOD(String ZONCOD)
		{
			this.ZONCOD = ZONCOD;
		}

		public void setSUPERFICIETECHOMETROCUADRADO(decimal SUPERFICIETECHOMETROCUADRADO)
		{
			this.SUPERFICIETECHOMETROCUADRADO = SUPERFICIETECHOMETROCUADRADO;
		}

		public void setNUMEROGARAJES(int NUMEROGARAJES)
		{
			this.NUMEROGARAJES = NUMEROGARAJES;
		}

		public void setNUMEROTRASTEROS(int NUMEROTRASTEROS)
		{
			this.NUMEROTRASTEROS = NUMEROTRASTEROS;
		}

		public void setSUPERFICIEGARAJEM2(decimal SUPERFICIEGARAJEM2)
		{
			this.SUPERFICIEGARAJEM2 = SUPERFICIEGARAJEM2;
		}

		public void setCOMBOPAISAJECODIGO(int COMBOPAISAJECODIGO)
		{
			this.COMBOPAISAJECODIGO = COMBOPAISAJECODIGO;
		}

		public void setCOMBOTIPOSSUELOCODIGO(int COMBOTIPOSSUELOCODIGO)
		{
			this.COMBOTIPOSSUELOCODIGO = COMBOTIPOSSUELOCODIGO;
		}

		public void setCOMBOTIPOSPISCINACODIGO(int COMBOTIPOSPISCINACODIGO)
		{
			this.COMBOTIPOSPISCINACODIGO = COMBOTIPOSPISCINACODIGO;
		}

		public void setCOMBOTIPOSJARDINCODIGO(int COMBOTIPOSJARDINCODIGO)
		{
			this.COMBOTIPOSJARDINCODIGO = COMBOTIPOSJARDINCODIGO;
		}

		public void setAIREACONDICIONADO(int AIREACONDICIONADO)
		{
			this.AIREACONDICIONADO = AIREACONDICIONADO;
		}

		public void setCALEFACCION(int CALEFACCION)
		{
			this.CALEFACCION = CALEFACCION;
		}

		public void setPORTEROAUTOMATICO(int PORTEROAUTOMATICO)
		{
			this.PORTEROAUTOMATICO = PORTEROAUTOMATICO;
		}

		public void setPUERTABLINDADA(int PUERTABLINDADA)
		{
			this.PUERTABLINDADA = PUERTABLINDADA;
		}

		public void setASCENSOR(int ASCENSOR)
		{
			this.ASCENSOR = ASCENSOR;
		}

		public void setFECHAVENTAINMOBILIARIA(DateTime FECHAVENTAINMOBILIARIA)
		{
			this.FECHAVENTAINMOBILIARIA = FECHAVENTAINMOBILIARIA;
		}

		public void setFECHAALQUILERINMOBILIARIA(DateTime FECHAALQUILERINMOBILIARIA)
		{
			this.FECHAALQUILERINMOBILIARIA = FECHAALQUILERINMOBILIARIA;
		}

		public void setVENTAALQUILER(String VENTAALQUILER)
		{
			this.VENTAALQUILER = VENTAALQUILER;
		}

		public void setCAPTADOR(String CAPTADOR)
		{
			this.CAPTADOR = CAPTADOR;
		}

		public void setFECHACAPTACION(DateTime FECHACAPTACION)
		{
			this.FECHACAPTACION = FECHACAPTACION;
		}

		public void setFECHAFIRMAACUERDO(DateTime FECHAFIRMAACUERDO)
		{
			this.FECHAFIRMAACUERDO = FECHAFIRMAACUERDO;
		}

		/// <summary>
		/// A blank value makes update skip the column while write still inserts it; a null value
		/// makes update throw at Trim.
		/// </summary>
		public void setEXCLUSIVA(String EXCLUSIVA)
		{
			this.EXCLUSIVA = EXCLUSIVA;
		}

		/// <summary>
		/// The same blank and null rules as for EXCLUSIVA apply in update.
		/// </summary>
		public void setESTADO(String ESTADO)
		{
			this.ESTADO = ESTADO;
		}

		public void setFECHACARTELVENTACOLOCADO(DateTime FECHACARTELVENTACOLOCADO)
		{
			this.FECHACARTELVENTACOLOCADO = FECHACARTELVENTACOLOCADO;
		}

		public void setPRECIONETOPROPIETARIO(decimal PRECIONETOPROPIETARIO)
		{
			this.PRECIONETOPROPIETARIO = PRECIONETOPROPIETARIO;
		}

		public void setIMPORTECOMISION(decimal IMPORTECOMISION)
		{
			this.IMPORTECOMISION = IMPORTECOMISION;
		}

		public void setPORCENTAJECOMISION(decimal PORCENTAJECOMISION)
		{
			this.PORCENTAJECOMISION = PORCENTAJECOMISION;
		}

		public void setGASTOSIBI(decimal GASTOSIBI)
		{
			this.GASTOSIBI = GASTOSIBI;
		}

		public void setGASTOSCOMUNIDADPORMES(decimal GASTOSCOMUNIDADPORMES)
		{
			this.GASTOSCOMUNIDADPORMES = GASTOSCOMUNIDADPORMES;
		}

		public void setAÑOSFINCA(int AÑOSFINCA)
		{
			this.AÑOSFINCA = AÑOSFINCA;
		}

		public void setAÑOREHABILITACION(int AÑOREHABILITACION)
		{
			this.AÑOREHABILITACION = AÑOREHABILITACION;
		}

		public void setCARGASPROPIEDAD(String CARGASPROPIEDAD)
		{
			this.CARGASPROPIEDAD = CARGASPROPIEDAD;
		}

		public void setCLTCOD(int CLTCOD)
		{
			this.CLTCOD = CLTCOD;
		}

		public void setFECHACREACION(DateTime FECHACREACION)
		{
			this.FECHACREACION = FECHACREACION;
		}

		/// <summary>
		/// Setting 0 leaves the stored column unchanged on the next update, though write inserts 0.
		/// </summary>
		public void setCOMBOESTADOBIENCODIGO(int COMBOESTADOBIENCODIGO)
		{
			this.COMBOESTADOBIENCODIGO = COMBOESTADOBIENCODIGO;
		}

		public void setVALORREPOSICION(decimal VALORREPOSICION)
		{
			this.VALORREPOSICION = VALORREPOSICION;
		}

		public void setVALORVENTARAPIDA(decimal VALORVENTARAPIDA)
		{
			this.VALORVENTARAPIDA = VALORVENTARAPIDA;
		}

		public void setVALORCOMERCIAL(decimal VALORCOMERCIAL)
		{
			this.VALORCOMERCIAL = VALORCOMERCIAL;
		}

		public void setFECHATASACION(DateTime FECHATASACION)
		{
			this.FECHATASACION = FECHATASACION;
		}

		public void setOBSERVACIONESTASADOR(String OBSERVACIONESTASADOR)
		{
			this.OBSERVACIONESTASADOR = OBSERVACIONESTASADOR;
		}

		/// <summary>
		/// getPrecioBaseReserva reads the stored column, so this value counts there only once
		/// persisted.
		/// </summary>
		public void setPRECIOBASE(decimal PRECIOBASE)
		{
			this.PRECIOBASE = PRECIOBASE;
		}

		public void setPRODBAJFEC(DateTime PRODBAJFEC)
		{
			this.PRODBAJFEC = PRODBAJFEC;
		}

		public void setNOMBRE(String NOMBRE)
		{
			this.NOMBRE = NOMBRE;
		}

		/// <summary>
		/// This and the two setters below feed updateprecioalquiler, which persists just these
		/// three values.
		/// </summary>
		public void setPRODPVBA(decimal PRODPVBA)
		{
			this.PRODPVBA = PRODPVBA;
		}

		public void setPRODPVMU(decimal PRODPVMU)
		{
			this.PRODPVMU = PRODPVMU;
		}

		public void setPRODPVOC(decimal PRODPVOC)
		{
			this.PRODPVOC = PRODPVOC;
		}

		/// <summary>
		/// Returns the current key field; once load has run it holds the value stored in the row.
		/// </summary>
		public string getPRODCOD()
		{
			return PRODCOD;
		}

		/// <summary>
		/// Holds whatever load copied from the row, or the set value if load has not run.
		/// </summary>
		public string getPRODTIP()
		{
			return PRODTIP;
		}

		public string getPRODCARATI()
		{
			return PRODCARATI;
		}

		public string getPRODCARDUP()
		{
			return PRODCARDUP;
		}

		public string getPRODCARJAR()
		{
			return PRODCARJAR;
		}

		public string getPRODCARNOR()
		{
			return PRODCARNOR;
		}

		public int getPRODCARNDO()
		{
			return PRODCARNDO;
		}

		public int getPRODCARNSU()
		{
			return PRODCARNSU;
		}

		public int getPRODCARNBA()
		{
			return PRODCARNBA;
		}

		public int getPRODCARNAS()
		{
			return PRODCARNAS;
		}

		public int getPRODCARNTE()
		{
			return PRODCARNTE;
		}

		public int getPRODCARNTN()
		{
			return PRODCARNTN;
		}

		public decimal getPRODCARMCO()
		{
			return PRODCARMCO;
		}

		public decimal getPRODCARMOF()
		{
			return PRODCARMOF;
		}

		public decimal getPRODCARMSA()
		{
			return PRODCARMSA;
		}

		public decimal getPRODCARMCM()
		{
			return PRODCARMCM;
		}

		public decimal getPRODCARMDE()
		{
			return PRODCARMDE;
		}

		public decimal getPRODCARMTE()
		{
			return PRODCARMTE;
		}

		public decimal getPRODCARSBR()
		{
			return PRODCARSBR;
		}

		public int getPRODCARNSC()
		{
			return PRODCARNSC;
		}

		public string getPRODCARTCH()
		{
			return PRODCARTCH;
		}

		public decimal getPRODCARSJA()
		{
			return PRODCARSJA;
		}

		public decimal getPRODCARSPA()
		{
			return PRODCARSPA;
		}

		public decimal getPRODCARSAP()
		{
			return PRODCARSAP;
		}

		public decimal getPRODCARLAR()
		{
			return PRODCARLAR;
		}

		public decimal getPRODCARANC()
		{
			return PRODCARANC;
		}

		public long getPRODRES()
		{
			return PRODRES;
		}

		/// <summary>
		/// Returns DateTime.MinValue when the field was neither loaded nor set.
		/// </summary>
		public DateTime getPRODRESFEC()
		{
			return PRODRESFEC;
		}

		public string getPRODCTT()
		{
			return PRODCTT;
		}

		public DateTime getPRODCTTFEC()
		{
			return PRODCTTFEC;
		}

		public string getPRODENT()
		{
			return PRODENT;
		}

		public DateTime getPRODENTFEC()
		{
			return PRODENTFEC;
		}

		public string getPRODESC()
		{
			return PRODESC;
		}

		public DateTime getPRODESCFEC()
		{
			return PRODESCFEC;
		}

		public string getPRODALQ()
		{
			return PRODALQ;
		}

		public DateTime getPRODALQFEC()
		{
			return PRODALQFEC;
		}

		public string getPRODCODPPV()
		{
			return PRODCODPPV;
		}

		public string getPRODCODPSE()
		{
			return PRODCODPSE;
		}

		public decimal getPRODTAS()
		{
			return PRODTAS;
		}

		public string getPRODPMC()
		{
			return PRODPMC;
		}

		/// <summary>
		/// Returns this product's own value only; getPrecioVentaReserva gives the total including
		/// facturable linked products.
		/// </summary>
		public decimal getPRODPVP()
		{
			return PRODPVP;
		}

		public decimal getPRODMCON()
		{
			return PRODMCON;
		}

		public decimal getPRODMUTI()
		{
			return PRODMUTI;
		}

		public decimal getPRODCPAR()
		{
			return PRODCPAR;
		}

		/// <summary>
		/// This product's own figure; getHipotecaReserva adds the facturable linked products from
		/// the database.
		/// </summary>
		public decimal getPRODHIP()
		{
			return PRODHIP;
		}

		public decimal getPRODAMO()
		{
			return PRODAMO;
		}

		public string getPRODPAMO()
		{
			return PRODPAMO;
		}

		public int getPRODAAMO()
		{
			return PRODAAMO;
		}

		public string getPRODTAMO()
		{
			return PRODTAMO;
		}

		public decimal getPRODINTE()
		{
			return PRODINTE;
		}

		public string getPRODIVA()
		{
			return PRODIVA;
		}

		public decimal getPRODITP()
		{
			return PRODITP;
		}

		public string getPRODBANCOD()
		{
			return PRODBANCOD;
		}

		public string getPRODAGECOD()
		{
			return PRODAGECOD;
		}

		public string getPRODNPRES()
		{
			return PRODNPRES;
		}

		public string getPRODOBS()
		{
			return PRODOBS;
		}

		public string getPRODPORTAL()
		{
			return PRODPORTAL;
		}

		public string getPRODPLANTA()
		{
			return PRODPLANTA;
		}

		public string getPRODPISO()
		{
			return PRODPISO;
		}

		public int getPRODBLOQUE()
		{
			return PRODBLOQUE;
		}

		public decimal getPRODPVALQ()
		{
			return PRODPVALQ;
		}

		public string getPRODNREG()
		{
			return PRODNREG;
		}

		public string getPRODDIR()
		{
			return PRODDIR;
		}

		public long getPRODCP()
		{
			return PRODCP;
		}

		public decimal getPROMEPHIP()
		{
			return PROMEPHIP;
		}

		public decimal getPRODINV()
		{
			return PRODINV;
		}

		public string getPRODT()
		{
			return PRODT;
		}

		public string getPRODINMC()
		{
			return PRODINMC;
		}

		public int getULLINEX()
		{
			return ULLINEX;
		}

		public string getINMSN()
		{
			return INMSN;
		}

		public string getPRODPREDIO()
		{
			return PRODPREDIO;
		}

		public decimal getPRODSEC()
		{
			return PRODSEC;
		}

		public string getZONCOD()
		{
			return ZONCOD;
		}

		public decimal getSUPERFICIETECHOMETROCUADRADO()
		{
			return SUPERFICIETECHOMETROCUADRADO;
		}

		public int getNUMEROGARAJES()
		{
			return NUMEROGARAJES;
		}

		public int getNUMEROTRASTEROS()
		{
			return NUMEROTRASTEROS;
		}

		public decimal getSUPERFICIEGARAJEM2()
		{
			return SUPERFICIEGARAJEM2;
		}

		public int getCOMBOPAISAJECODIGO()
		{
			return COMBOPAISAJECODIGO;
		}

		public int getCOMBOTIPOSSUELOCODIGO()
		{
			return COMBOTIPOSSUELOCODIGO;
		}

		public int getCOMBOTIPOSPISCINACODIGO()
		{
			return COMBOTIPOSPISCINACODIGO;
		}

		public int getCOMBOTIPOSJARDINCODIGO()
		{
			return COMBOTIPOSJARDINCODIGO;
		}

		public int getAIREACONDICIONADO()
		{
			return AIREACONDICIONADO;
		}

		public int getCALEFACCION()
		{
			return CALEFACCION;
		}

		public int getPORTEROAUTOMATICO()
		{
			return PORTEROAUTOMATICO;
		}

		public int getPUERTABLINDADA()
		{
			return PUERTABLINDADA;
		}

		public int getASCENSOR()
		{
			return ASCENSOR;
		}

		public DateTime getFECHAVENTAINMOBILIARIA()
		{
			return FECHAVENTAINMOBILIARIA;
		}

		public DateTime getFECHAALQUILERINMOBILIARIA()
		{
			return FECHAALQUILERINMOBILIARIA;
		}

		public string getVENTAALQUILER()
		{
			return VENTAALQUILER;
		}

		public string getCAPTADOR()
		{
			return CAPTADOR;
		}

		public DateTime getFECHACAPTACION()
		{
			return FECHACAPTACION;
		}

		public DateTime getFECHAFIRMAACUERDO()
		{
			return FECHAFIRMAACUERDO;
		}

		/// <summary>
		/// May be blank; update writes the column only when this is non-blank after trimming.
		/// </summary>
		public string getEXCLUSIVA()
		{
			return EXCLUSIVA;
		}

		public string getESTADO()
		{
			return ESTADO;
		}

		public DateTime getFECHACARTELVENTACOLOCADO()
		{
			return FECHACARTELVENTACOLOCADO;
		}

		public decimal getPRECIONETOPROPIETARIO()
		{
			return PRECIONETOPROPIETARIO;
		}

		public decimal getIMPORTECOMISION()
		{
			return IMPORTECOMISION;
		}

		public decimal getPORCENTAJECOMISION()
		{
			return PORCENTAJECOMISION;
		}

		public decimal getGASTOSIBI()
		{
			return GASTOSIBI;
		}

		public decimal getGASTOSCOMUNIDADPORMES()
		{
			return GASTOSCOMUNIDADPORMES;
		}

		public int getAÑOSFINCA()
		{
			return AÑOSFINCA;
		}

		public int getAÑOREHABILITACION()
		{
			return AÑOREHABILITACION;
		}

		public string getCARGASPROPIEDAD()
		{
			return CARGASPROPIEDAD;
		}

		public int getCLTCOD()
		{
			return CLTCOD;
		}

		public DateTime getFECHACREACION()
		{
			return FECHACREACION;
		}

		/// <summary>
		/// A value of 0 here means the next update leaves the stored column alone.
		/// </summary>
		public int getCOMBOESTADOBIENCODIGO()
		{
			return COMBOESTADOBIENCODIGO;
		}

		public decimal getVALORREPOSICION()
		{
			return VALORREPOSICION;
		}

		public decimal getVALORVENTARAPIDA()
		{
			return VALORVENTARAPIDA;
		}

		public decimal getVALORCOMERCIAL()
		{
			return VALORCOMERCIAL;
		}

		public DateTime getFECHATASACION()
		{
			return FECHATASACION;
		}

		public string getOBSERVACIONESTASADOR()
		{
			return OBSERVACIONESTASADOR;
		}

		/// <summary>
		/// This product's own base price; getPrecioBaseReserva adds the facturable linked products.
		/// </summary>
		public decimal getPRECIOBASE()
		{
			return PRECIOBASE;
		}

		public DateTime getPRODBAJFEC()
		{
			return PRODBAJFEC;
		}

		public String getNOMBRE()
		{
			return NOMBRE;
		}

		/// <summary>
		/// This and the next two getters return the values updateprecioalquiler writes.
		/// </summary>
		public decimal getPRODPVBA()
		{
			return PRODPVBA;
		}

		public decimal getPRODPVMU()
		{
			return PRODPVMU;
		}

		/// <summary>
		/// PRODPVOC is the last column of both the insert and the update set list, the one that
		/// closes each list without a trailing comma.
		/// </summary>
		public decimal getPRODPVOC()
		{
			return PRODPVOC;
		}
	}

}

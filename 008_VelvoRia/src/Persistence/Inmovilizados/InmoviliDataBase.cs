/*
 * Maps one row of the INMOVILI table to a set of private fields, and builds SQL text from those
 * fields for the base class to run. The read, exists, Lock, update and delete methods all find
 * their row through getWhereCondition, which matches only on InmCod, so InmCod must be set before
 * any of them is called. load copies the columns of the reader's current row into the fields, and
 * InmoviliDataBaseContainer calls it once per row. write and update go the other way and put every
 * field into an insert or update statement. String values pass through Converter.fixString and are
 * wrapped in single quotes. The three numeric fields pass through NumberUtil.toString and are left
 * unquoted.
 */
using System;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.Inmovilizados
{
	/// <summary>
	/// One instance holds the values of a single INMOVILI row. The SQL statements are built here,
	/// and running them is left to the GenericDataBaseElement methods that take a SQL string.
	/// </summary>
	public class InmoviliDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// The access object only goes to the base class. Until load or the setters run, the string
		/// fields are null and the numeric fields are 0, which are the C# defaults.
		/// </summary>
		public InmoviliDataBase(DataBaseAccess dataBaseAccess): base (dataBaseAccess){}

		/// <summary>
		/// InmCod is the only field that getWhereCondition uses. Every select, update, delete and
		/// lock statement therefore targets the rows whose INMCOD equals the value held here at the
		/// time of the call.
		/// </summary>
		private string InmCod;
		private string InFamImoCo;
		private string InFamImoDe;
		private string InmEmpCod;
		private string InmDes;
		private string InmCtrKH;
		/// <summary>
		/// InmKmHo is one of only three non-string fields. It is read with GetInt64, and write and
		/// update put it into the SQL unquoted through NumberUtil.toString.
		/// </summary>
		private long InmKmHo;
		private string InmCtaCod;
		private string InmCtaDes;
		private string InmCtaDCod;
		private string InmCtaDDes;
		private string InmCtaACod;
		private string InmCtaADes;
		private string InmCtaRCod;
		private string InmCtaRDes;
		private string InmCtaSCod;
		private string InmCtaSDes;
		private string InmCtaRPos;
		private string InmCtaRPde;
		private string InmResult;
		private string InmSNStock;
		private string InmTipAmo;
		private string InmStado;
		private string InmResul;
		/// <summary>
		/// InmLCom and InmLAmo are int fields. They are read with GetInt32 and written unquoted in
		/// the same way as InmKmHo, so changing either field to a string would mean adding quotes
		/// in both write and update.
		/// </summary>
		private int InmLCom;
		private int InmLAmo;
		private string TariCod;
		private string InmEmpDen;
		private string InmPromCD;
		private string InmPreCD;
		private string InmParCD;
		private string InmSubCD;
		private string InmCSProm;
		private string InmCSPre;
		private string InmCSPar;
		private string InmCSPSub;
		private string InmREDProm;
		private string InmREDPre;
		private string InmREDPar;
		private string InmREDSub;
		private string InmREHProm;
		private string InmREHPre;
		private string InmREHPar;
		private string InmREHSub;
		private string InFamSImoC;
		private string InFamSImoD;
		private string InmCtaRep;
		private string InmCtaRepD;
		private string InmRepProm;
		private string InmRepPre;
		private string InmRepPar;
		private string InmRepSub;
		private string InmCtaCon;
		private string InmCtaConD;
		private string InmConProm;
		private string InmConPre;
		private string InmConPar;
		private string InmConSub;
		private string TUniBDat;
		private string TUniCod;

		/// <summary>
		/// Builds a select on INMOVILI limited by getWhereCondition and hands it to the base read
		/// that takes a string, returning that call's bool unchanged. base is written out so the
		/// call cannot resolve to this parameterless overload.
		/// </summary>
		public bool read()
		{
			var sql = "select * from INMOVILI where " + getWhereCondition() ;
			return base.read(sql);
		}

		/// <summary>
		/// Uses the same select text as read but passes it to the base exists method. The only
		/// input is the current InmCod value.
		/// </summary>
		public bool exists()
		{
            string sql = "select * from INMOVILI where " + getWhereCondition() ;
			return exists(sql);
		}

		/// <summary>
		/// Copies the columns of the row the reader is already on into the fields, looking each one
		/// up by column name. It does not call reader.Read itself, so the caller must position the
		/// reader first, as the container's loop does. Each getter's type has to match the field it
		/// fills: GetInt64 for InmKmHo, GetInt32 for InmLCom and InmLAmo, and GetString for all the
		/// others.
		/// </summary>
		internal override void load(NotNullDataReader reader) 
		{
            InmCod = reader.GetString("InmCod");
            InFamImoCo = reader.GetString("InFamImoCo");
            InFamImoDe = reader.GetString("InFamImoDe");
            InmEmpCod = reader.GetString("InmEmpCod");
            InmDes = reader.GetString("InmDes");
            InmCtrKH = reader.GetString("InmCtrKH");
            InmKmHo = reader.GetInt64("InmKmHo");
            InmCtaCod = reader.GetString("InmCtaCod");
            InmCtaDes = reader.GetString("InmCtaDes");
            InmCtaDCod = reader.GetString("InmCtaDCod");
            InmCtaDDes = reader.GetString("InmCtaDDes");
            InmCtaACod = reader.GetString("InmCtaACod");
            InmCtaADes = reader.GetString("InmCtaADes");
            InmCtaRCod = reader.GetString("InmCtaRCod");
            InmCtaRDes = reader.GetString("InmCtaRDes");
            InmCtaSCod = reader.GetString("InmCtaSCod");
            InmCtaSDes = reader.GetString("InmCtaSDes");
            InmCtaRPos = reader.GetString("InmCtaRPos");
            InmCtaRPde = reader.GetString("InmCtaRPde");
            InmResult = reader.GetString("InmResult");
            InmSNStock = reader.GetString("InmSNStock");
            InmTipAmo = reader.GetString("InmTipAmo");
            InmStado = reader.GetString("InmStado");
            InmResul = reader.GetString("InmResul");
            InmLCom = reader.GetInt32("InmLCom");
            InmLAmo = reader.GetInt32("InmLAmo");
            TariCod = reader.GetString("TariCod");
            InmEmpDen = reader.GetString("InmEmpDen");
            InmPromCD = reader.GetString("InmPromCD");
            InmPreCD = reader.GetString("InmPreCD");
            InmParCD = reader.GetString("InmParCD");
            InmSubCD = reader.GetString("InmSubCD");
            InmCSProm = reader.GetString("InmCSProm");
            InmCSPre = reader.GetString("InmCSPre");
            InmCSPar = reader.GetString("InmCSPar");
            InmCSPSub = reader.GetString("InmCSPSub");
            InmREDProm = reader.GetString("InmREDProm");
            InmREDPre = reader.GetString("InmREDPre");
            InmREDPar = reader.GetString("InmREDPar");
            InmREDSub = reader.GetString("InmREDSub");
            InmREHProm = reader.GetString("InmREHProm");
            InmREHPre = reader.GetString("InmREHPre");
            InmREHPar = reader.GetString("InmREHPar");
            InmREHSub = reader.GetString("InmREHSub");
            InFamSImoC = reader.GetString("InFamSImoC");
            InFamSImoD = reader.GetString("InFamSImoD");
            InmCtaRep = reader.GetString("InmCtaRep");
            InmCtaRepD = reader.GetString("InmCtaRepD");
            InmRepProm = reader.GetString("InmRepProm");
            InmRepPre = reader.GetString("InmRepPre");
            InmRepPar = reader.GetString("InmRepPar");
            InmRepSub = reader.GetString("InmRepSub");
            InmCtaCon = reader.GetString("InmCtaCon");
            InmCtaConD = reader.GetString("InmCtaConD");
            InmConProm = reader.GetString("InmConProm");
            InmConPre = reader.GetString("InmConPre");
            InmConPar = reader.GetString("InmConPar");
            InmConSub = reader.GetString("InmConSub");
            TUniBDat = reader.GetString("TUniBDat");
            TUniCod = reader.GetString("TUniCod");
		}


		/// <summary>
		/// Builds an insert that lists every column and then supplies the values in the same order.
		/// The two lists are matched only by position, so a new field must be added at the same
		/// place in both. It must also be added to load, to update and to the accessors.
		/// </summary>
		public override void write()
		{
            // The column list ends with TUniCod) followed by values (. The value list ends with
            // TUniCod and a closing parenthesis, which keeps the statement balanced.
            var sql = "insert into inmovili(" +
              "InmCod," +
              "InFamImoCo," +
              "InFamImoDe," +
              "InmEmpCod," +
              "InmDes," +
              "InmCtrKH," +
              "InmKmHo," +
              "InmCtaCod," +
              "InmCtaDes," +
              "InmCtaDCod," +
              "InmCtaDDes," +
              "InmCtaACod," +
              "InmCtaADes," +
              "InmCtaRCod," +
              "InmCtaRDes," +
              "InmCtaSCod," +
              "InmCtaSDes," +
              "InmCtaRPos," +
              "InmCtaRPde," +
              "InmResult," +
              "InmSNStock," +
              "InmTipAmo," +
              "InmStado," +
              "InmResul," +
              "InmLCom," +
              "InmLAmo," +
              "TariCod," +
              "InmEmpDen," +
              "InmPromCD," +
              "InmPreCD," +
              "InmParCD," +
              "InmSubCD," +
              "InmCSProm," +
              "InmCSPre," +
              "InmCSPar," +
              "InmCSPSub," +
              "InmREDProm," +
              "InmREDPre," +
              "InmREDPar," +
              "InmREDSub," +
              "InmREHProm," +
              "InmREHPre," +
              "InmREHPar," +
              "InmREHSub," +
              "InFamSImoC," +
              "InFamSImoD," +
              "InmCtaRep," +
              "InmCtaRepD," +
              "InmRepProm," +
              "InmRepPre," +
              "InmRepPar," +
              "InmRepSub," +
              "InmCtaCon," +
              "InmCtaConD," +
              "InmConProm," +
              "InmConPre," +
              "InmConPar," +
              "InmConSub," +
              "TUniBDat," +
              "TUniCod) values (" +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCod) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InFamImoCo) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InFamImoDe) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmEmpCod) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmDes) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtrKH) + "'," +
              VelvoRia.Utils.NumberUtil.toString(InmKmHo) + "," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaCod) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaDes) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaDCod) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaDDes) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaACod) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaADes) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaRCod) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaRDes) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaSCod) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaSDes) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaRPos) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaRPde) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmResult) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmSNStock) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmTipAmo) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmStado) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmResul) + "'," +
              VelvoRia.Utils.NumberUtil.toString(InmLCom) + "," +
              VelvoRia.Utils.NumberUtil.toString(InmLAmo) + "," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( TariCod) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmEmpDen) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmPromCD) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmPreCD) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmParCD) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmSubCD) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCSProm) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCSPre) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCSPar) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCSPSub) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmREDProm) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmREDPre) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmREDPar) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmREDSub) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmREHProm) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmREHPre) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmREHPar) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmREHSub) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InFamSImoC) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InFamSImoD) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaRep) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaRepD) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmRepProm) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmRepPre) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmRepPar) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmRepSub) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaCon) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmCtaConD) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmConProm) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmConPre) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmConPar) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( InmConSub) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( TUniBDat) + "'," +
              "'" + VelvoRia.Persistence.Util.Converter.fixString( TUniCod) + "')";
			// The finished insert text goes to the base write method that takes a string.
			write(sql);
		}

		/// <summary>
		/// Rewrites every column, InmCod included, on the rows matched by getWhereCondition. Both
		/// the SET value and the WHERE value for InmCod come from the same field, so the key column
		/// is always set to the value it was matched on. Calling setInmCod with a new code before
		/// update therefore targets rows that already carry the new code, not the row originally
		/// loaded.
		/// </summary>
		public override void update()
		{
            var sql = "update inmovili set " +
              "InmCod = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCod) + "', " +
              "InFamImoCo = '" + VelvoRia.Persistence.Util.Converter.fixString(InFamImoCo) + "', " +
              "InFamImoDe = '" + VelvoRia.Persistence.Util.Converter.fixString(InFamImoDe) + "', " +
              "InmEmpCod = '" + VelvoRia.Persistence.Util.Converter.fixString(InmEmpCod) + "', " +
              "InmDes = '" + VelvoRia.Persistence.Util.Converter.fixString(InmDes) + "', " +
              "InmCtrKH = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtrKH) + "', " +
              "InmKmHo = " + VelvoRia.Utils.NumberUtil.toString(InmKmHo) + ", " +
              "InmCtaCod = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaCod) + "', " +
              "InmCtaDes = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaDes) + "', " +
              "InmCtaDCod = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaDCod) + "', " +
              "InmCtaDDes = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaDDes) + "', " +
              "InmCtaACod = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaACod) + "', " +
              "InmCtaADes = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaADes) + "', " +
              "InmCtaRCod = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaRCod) + "', " +
              "InmCtaRDes = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaRDes) + "', " +
              "InmCtaSCod = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaSCod) + "', " +
              "InmCtaSDes = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaSDes) + "', " +
              "InmCtaRPos = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaRPos) + "', " +
              "InmCtaRPde = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaRPde) + "', " +
              "InmResult = '" + VelvoRia.Persistence.Util.Converter.fixString(InmResult) + "', " +
              "InmSNStock = '" + VelvoRia.Persistence.Util.Converter.fixString(InmSNStock) + "', " +
              "InmTipAmo = '" + VelvoRia.Persistence.Util.Converter.fixString(InmTipAmo) + "', " +
              "InmStado = '" + VelvoRia.Persistence.Util.Converter.fixString(InmStado) + "', " +
              "InmResul = '" + VelvoRia.Persistence.Util.Converter.fixString(InmResul) + "', " +
              "InmLCom = " + VelvoRia.Utils.NumberUtil.toString(InmLCom) + ", " +
              "InmLAmo = " + VelvoRia.Utils.NumberUtil.toString(InmLAmo) + ", " +
              "TariCod = '" + VelvoRia.Persistence.Util.Converter.fixString(TariCod) + "', " +
              "InmEmpDen = '" + VelvoRia.Persistence.Util.Converter.fixString(InmEmpDen) + "', " +
              "InmPromCD = '" + VelvoRia.Persistence.Util.Converter.fixString(InmPromCD) + "', " +
              "InmPreCD = '" + VelvoRia.Persistence.Util.Converter.fixString(InmPreCD) + "', " +
              "InmParCD = '" + VelvoRia.Persistence.Util.Converter.fixString(InmParCD) + "', " +
              "InmSubCD = '" + VelvoRia.Persistence.Util.Converter.fixString(InmSubCD) + "', " +
              "InmCSProm = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCSProm) + "', " +
              "InmCSPre = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCSPre) + "', " +
              "InmCSPar = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCSPar) + "', " +
              "InmCSPSub = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCSPSub) + "', " +
              "InmREDProm = '" + VelvoRia.Persistence.Util.Converter.fixString(InmREDProm) + "', " +
              "InmREDPre = '" + VelvoRia.Persistence.Util.Converter.fixString(InmREDPre) + "', " +
              "InmREDPar = '" + VelvoRia.Persistence.Util.Converter.fixString(InmREDPar) + "', " +
              "InmREDSub = '" + VelvoRia.Persistence.Util.Converter.fixString(InmREDSub) + "', " +
              "InmREHProm = '" + VelvoRia.Persistence.Util.Converter.fixString(InmREHProm) + "', " +
              "InmREHPre = '" + VelvoRia.Persistence.Util.Converter.fixString(InmREHPre) + "', " +
              "InmREHPar = '" + VelvoRia.Persistence.Util.Converter.fixString(InmREHPar) + "', " +
              "InmREHSub = '" + VelvoRia.Persistence.Util.Converter.fixString(InmREHSub) + "', " +
              "InFamSImoC = '" + VelvoRia.Persistence.Util.Converter.fixString(InFamSImoC) + "', " +
              "InFamSImoD = '" + VelvoRia.Persistence.Util.Converter.fixString(InFamSImoD) + "', " +
              "InmCtaRep = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaRep) + "', " +
              "InmCtaRepD = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaRepD) + "', " +
              "InmRepProm = '" + VelvoRia.Persistence.Util.Converter.fixString(InmRepProm) + "', " +
              "InmRepPre = '" + VelvoRia.Persistence.Util.Converter.fixString(InmRepPre) + "', " +
              "InmRepPar = '" + VelvoRia.Persistence.Util.Converter.fixString(InmRepPar) + "', " +
              "InmRepSub = '" + VelvoRia.Persistence.Util.Converter.fixString(InmRepSub) + "', " +
              "InmCtaCon = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaCon) + "', " +
              "InmCtaConD = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCtaConD) + "', " +
              "InmConProm = '" + VelvoRia.Persistence.Util.Converter.fixString(InmConProm) + "', " +
              "InmConPre = '" + VelvoRia.Persistence.Util.Converter.fixString(InmConPre) + "', " +
              "InmConPar = '" + VelvoRia.Persistence.Util.Converter.fixString(InmConPar) + "', " +
              "InmConSub = '" + VelvoRia.Persistence.Util.Converter.fixString(InmConSub) + "', " +
              "TUniBDat = '" + VelvoRia.Persistence.Util.Converter.fixString(TUniBDat) + "', " +
              "TUniCod = '" + VelvoRia.Persistence.Util.Converter.fixString(TUniCod) + "'" +
              " where " + getWhereCondition();
			// The finished update text goes to the base update method that takes a string.
			update(sql);
		}

		/// <summary>
		/// Deletes whatever rows match the current InmCod. The other fields play no part, so only
		/// the key needs to be set beforehand.
		/// </summary>
		public override void delete()
		{
            var sql = "delete from INMOVILI where " + getWhereCondition() ;
			delete(sql);
		}

		/// <summary>
		/// Reuses the select from read and adds FOR UPDATE NOWAIT. In databases that support this
		/// clause, the selected row is locked for the current transaction, and an error is raised
		/// at once if another session already holds the lock, instead of waiting for it. The lock
		/// lasts only as long as that transaction, and the bool comes from the base read that takes
		/// a string.
		/// </summary>
		public bool Lock() 
		{
            var sql = "select * from INMOVILI where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// Builds the shared filter used by read, exists, update, delete and Lock. It compares the
		/// INMCOD column with InmCod after InmCod passes through Converter.fixString and is wrapped
		/// in single quotes. Any change to how rows are identified has to be made here for all of
		/// those methods at once.
		/// </summary>
		public string getWhereCondition()
		{
			var where = "INMCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(InmCod) + "'";
			return where;
		}

		/// <summary>
		/// The setters store their argument as it is, with no checks, and nothing reaches the
		/// database until write or update is called. setInmCod also changes which row
		/// getWhereCondition will select.
		/// </summary>
		public void setInmCod(string InmCod) { this.InmCod = InmCod; }
		public void setInFamImoCo(string InFamImoCo) { this.InFamImoCo = InFamImoCo; }
		public void setInFamImoDe(string InFamImoDe) { this.InFamImoDe = InFamImoDe; }
		public void setInmEmpCod(string InmEmpCod) { this.InmEmpCod = InmEmpCod; }
		public void setInmDes(string InmDes) { this.InmDes = InmDes; }
		public void setInmCtrKH(string InmCtrKH) { this.InmCtrKH = InmCtrKH; }
		public void setInmKmHo(long InmKmHo) { this.InmKmHo = InmKmHo; }
		public void setInmCtaCod(string InmCtaCod) { this.InmCtaCod = InmCtaCod; }
		public void setInmCtaDes(string InmCtaDes) { this.InmCtaDes = InmCtaDes; }
		public void setInmCtaDCod(string InmCtaDCod) { this.InmCtaDCod = InmCtaDCod; }
		public void setInmCtaDDes(string InmCtaDDes) { this.InmCtaDDes = InmCtaDDes; }
		public void setInmCtaACod(string InmCtaACod) { this.InmCtaACod = InmCtaACod; }
		public void setInmCtaADes(string InmCtaADes) { this.InmCtaADes = InmCtaADes; }
		public void setInmCtaRCod(string InmCtaRCod) { this.InmCtaRCod = InmCtaRCod; }
		public void setInmCtaRDes(string InmCtaRDes) { this.InmCtaRDes = InmCtaRDes; }
		public void setInmCtaSCod(string InmCtaSCod) { this.InmCtaSCod = InmCtaSCod; }
		public void setInmCtaSDes(string InmCtaSDes) { this.InmCtaSDes = InmCtaSDes; }
		public void setInmCtaRPos(string InmCtaRPos) { this.InmCtaRPos = InmCtaRPos; }
		public void setInmCtaRPde(string InmCtaRPde) { this.InmCtaRPde = InmCtaRPde; }
		public void setInmResult(string InmResult) { this.InmResult = InmResult; }
		public void setInmSNStock(string InmSNStock) { this.InmSNStock = InmSNStock; }
		public void setInmTipAmo(string InmTipAmo) { this.InmTipAmo = InmTipAmo; }
		public void setInmStado(string InmStado) { this.InmStado = InmStado; }
		public void setInmResul(string InmResul) { this.InmResul = InmResul; }
		public void setInmLCom(int InmLCom) { this.InmLCom = InmLCom; }
		public void setInmLAmo(int InmLAmo) { this.InmLAmo = InmLAmo; }
		public void setTariCod(string TariCod) { this.TariCod = TariCod; }
		public void setInmEmpDen(string InmEmpDen) { this.InmEmpDen = InmEmpDen; }
		public void setInmPromCD(string InmPromCD) { this.InmPromCD = InmPromCD; }
		public void setInmPreCD(string InmPreCD) { this.InmPreCD = InmPreCD; }
		public void setInmParCD(string InmParCD) { this.InmParCD = InmParCD; }
		public void setInmSubCD(string InmSubCD) { this.InmSubCD = InmSubCD; }
		public void setInmCSProm(string InmCSProm) { this.InmCSProm = InmCSProm; }
		public void setInmCSPre(string InmCSPre) { this.InmCSPre = InmCSPre; }
		public void setInmCSPar(string InmCSPar) { this.InmCSPar = InmCSPar; }
		public void setInmCSPSub(string InmCSPSub) { this.InmCSPSub = InmCSPSub; }
		public void setInmREDProm(string InmREDProm) { this.InmREDProm = InmREDProm; }
		public void setInmREDPre(string InmREDPre) { this.InmREDPre = InmREDPre; }
		public void setInmREDPar(string InmREDPar) { this.InmREDPar = InmREDPar; }
		public void setInmREDSub(string InmREDSub) { this.InmREDSub = InmREDSub; }
		public void setInmREHProm(string InmREHProm) { this.InmREHProm = InmREHProm; }
		public void setInmREHPre(string InmREHPre) { this.InmREHPre = InmREHPre; }
		public void setInmREHPar(string InmREHPar) { this.InmREHPar = InmREHPar; }
		public void setInmREHSub(string InmREHSub) { this.InmREHSub = InmREHSub; }
		public void setInFamSImoC(string InFamSImoC) { this.InFamSImoC = InFamSImoC; }
		public void setInFamSImoD(string InFamSImoD) { this.InFamSImoD = InFamSImoD; }
		public void setInmCtaRep(string InmCtaRep) { this.InmCtaRep = InmCtaRep; }
		public void setInmCtaRepD(string InmCtaRepD) { this.InmCtaRepD = InmCtaRepD; }
		public void setInmRepProm(string InmRepProm) { this.InmRepProm = InmRepProm; }
		public void setInmRepPre(string InmRepPre) { this.InmRepPre = InmRepPre; }
		public void setInmRepPar(string InmRepPar) { this.InmRepPar = InmRepPar; }
		public void setInmRepSub(string InmRepSub) { this.InmRepSub = InmRepSub; }
		public void setInmCtaCon(string InmCtaCon) { this.InmCtaCon = InmCtaCon; }
		public void setInmCtaConD(string InmCtaConD) { this.InmCtaConD = InmCtaConD; }
		public void setInmConProm(string InmConProm) { this.InmConProm = InmConProm; }
		public void setInmConPre(string InmConPre) { this.InmConPre = InmConPre; }
		public void setInmConPar(string InmConPar) { this.InmConPar = InmConPar; }
		public void setInmConSub(string InmConSub) { this.InmConSub = InmConSub; }
		public void setTUniBDat(string TUniBDat) { this.TUniBDat = TUniBDat; }
		public void setTUniCod(string TUniCod) { this.TUniCod = TUniCod; }

		/// <summary>
		/// The getters return whatever the last load or setter left in the field, or the C# default
		/// if neither has run.
		/// </summary>
		public string getInmCod() { return InmCod; }
		public string getInFamImoCo() { return InFamImoCo; }
		public string getInFamImoDe() { return InFamImoDe; }
		public string getInmEmpCod() { return InmEmpCod; }
		public string getInmDes() { return InmDes; }
		public string getInmCtrKH() { return InmCtrKH; }
		public long getInmKmHo() { return InmKmHo; }
		public string getInmCtaCod() { return InmCtaCod; }
		public string getInmCtaDes() { return InmCtaDes; }
		public string getInmCtaDCod() { return InmCtaDCod; }
		public string getInmCtaDDes() { return InmCtaDDes; }
		public string getInmCtaACod() { return InmCtaACod; }
		public string getInmCtaADes() { return InmCtaADes; }
		public string getInmCtaRCod() { return InmCtaRCod; }
		public string getInmCtaRDes() { return InmCtaRDes; }
		public string getInmCtaSCod() { return InmCtaSCod; }
		public string getInmCtaSDes() { return InmCtaSDes; }
		public string getInmCtaRPos() { return InmCtaRPos; }
		public string getInmCtaRPde() { return InmCtaRPde; }
		public string getInmResult() { return InmResult; }
		public string getInmSNStock() { return InmSNStock; }
		public string getInmTipAmo() { return InmTipAmo; }
		public string getInmStado() { return InmStado; }
		public string getInmResul() { return InmResul; }
		public int getInmLCom() { return InmLCom; }
		public int getInmLAmo() { return InmLAmo; }
		public string getTariCod() { return TariCod; }
		public string getInmEmpDen() { return InmEmpDen; }
		public string getInmPromCD() { return InmPromCD; }
		public string getInmPreCD() { return InmPreCD; }
		public string getInmParCD() { return InmParCD; }
		public string getInmSubCD() { return InmSubCD; }
		public string getInmCSProm() { return InmCSProm; }
		public string getInmCSPre() { return InmCSPre; }
		public string getInmCSPar() { return InmCSPar; }
		public string getInmCSPSub() { return InmCSPSub; }
		public string getInmREDProm() { return InmREDProm; }
		public string getInmREDPre() { return InmREDPre; }
		public string getInmREDPar() { return InmREDPar; }
		public string getInmREDSub() { return InmREDSub; }
		public string getInmREHProm() { return InmREHProm; }
		public string getInmREHPre() { return InmREHPre; }
		public string getInmREHPar() { return InmREHPar; }
		public string getInmREHSub() { return InmREHSub; }
		public string getInFamSImoC() { return InFamSImoC; }
		public string getInFamSImoD() { return InFamSImoD; }
		public string getInmCtaRep() { return InmCtaRep; }
		public string getInmCtaRepD() { return InmCtaRepD; }
		public string getInmRepProm() { return InmRepProm; }
		public string getInmRepPre() { return InmRepPre; }
		public string getInmRepPar() { return InmRepPar; }
		public string getInmRepSub() { return InmRepSub; }
		public string getInmCtaCon() { return InmCtaCon; }
		public string getInmCtaConD() { return InmCtaConD; }
		public string getInmConProm() { return InmConProm; }
		public string getInmConPre() { return InmConPre; }
		public string getInmConPar() { return InmConPar; }
		public string getInmConSub() { return InmConSub; }
		public string getTUniBDat() { return TUniBDat; }
		public string getTUniCod() { return TUniCod; }
	}
}

/*
 * Holds one row of the movimien table, keyed by AsiEmp, AsiEje, AsiNro and MovNro, and stores it
 * through SQL text handed to the base read, exists, write, update and delete methods. read,
 * exists, update and delete all filter on getWhereCondition, so the key fields must be set before
 * calling them. Besides these row methods, it runs aggregate queries. Each returns the sum of
 * MovDeb minus MovHab, rounded to two decimals, for a MovCtaC prefix within one AsiEje or within a
 * range of MovFAsi dates, and reads it through the base readDecimal.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.Contabilidad{
	public class MovimienDataBase:GenericDataBaseElement{
		/// <summary>
		/// AsiEmp, AsiEje, AsiNro and MovNro together form the key used by getWhereCondition; the
		/// remaining fields are only loaded and written back.
		/// </summary>
		private String AsiEmp;
		private String AsiEje;
		private int AsiNro;
		private int MovNro;
		private String MovEmp;
		private String MovEje;
		private String MovCtaC;
		private decimal MovHab;
		private decimal MovDeb;
		private String MovDoc;
		private String MovCon;
		private String MovTip;
		private DateTime MovFPun;
		private DateTime MovFVal;
		private DateTime MovFBan;
		private DateTime MovFAsi;
		private DateTime MovFepRet;
		private String MovLiPer;
		private String MovLiEje;
		private String MovLiTip;

		public MovimienDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess){
		}

		public Boolean read(){
			String sql = "select * from movimien " + " where " + getWhereCondition();
			return base.read(sql); ;
		}

		public Boolean exists(){
			String sql = "select * from movimien where " + getWhereCondition();
			return base.exists(sql);
		}

		internal override void load(NotNullDataReader reader){
			AsiEmp = reader.GetString("AsiEmp");
			AsiEje = reader.GetString("AsiEje");
			// Decimal.ToInt32 drops any fraction toward zero, so a stored 12.9 loads as 12. It
			// throws OverflowException for values outside the int range.
			AsiNro = Decimal.ToInt32(reader.GetDecimal("AsiNro"));
			MovNro = Decimal.ToInt32(reader.GetDecimal("MovNro"));
			MovEmp = reader.GetString("MovEmp");
			MovEje = reader.GetString("MovEje");
			MovCtaC = reader.GetString("MovCtaC");
			MovHab = reader.GetDecimal("MovHab");
			MovDeb = reader.GetDecimal("MovDeb");
			MovDoc = reader.GetString("MovDoc");
			MovCon = reader.GetString("MovCon");
			MovTip = reader.GetString("MovTip");
			MovFPun = reader.GetDateTime("MovFPun");
			MovFVal = reader.GetDateTime("MovFVal");
			MovFBan = reader.GetDateTime("MovFBan");
			MovFAsi = reader.GetDateTime("MovFAsi");
			MovFepRet = reader.GetDateTime("MovFepRet");
			MovLiPer = reader.GetString("MovLiPer");
			MovLiEje = reader.GetString("MovLiEje");
			MovLiTip = reader.GetString("MovLiTip");
		}

		public override void write(){
			// Text fields are quoted after Converter.fixString. Numbers go through
			// NumberUtil.toString and dates through DateUtil.getDateRepresentation, both unquoted.
			// The column list and the values list must keep the same order, twenty entries each.
			String sql = "insert into movimien(" + "AsiEmp," + "AsiEje," + "AsiNro," + "MovNro," + "MovEmp," + "MovEje," + "MovCtaC," + "MovHab," + "MovDeb," + "MovDoc," + "MovCon," + "MovTip," + "MovFPun," + "MovFVal," + "MovFBan," + "MovFAsi," + "MovFepRet," + "MovLiPer," + "MovLiEje," + "MovLiTip)" + " values (" + "'" + Converter.fixString(AsiEmp) + "'," + "'" + Converter.fixString(AsiEje) + "'," + NumberUtil.toString(AsiNro) + "," + NumberUtil.toString(MovNro) + "," + "'" + Converter.fixString(MovEmp) + "'," + "'" + Converter.fixString(MovEje) + "'," + "'" + Converter.fixString(MovCtaC) + "'," + NumberUtil.toString(MovHab) + "," + NumberUtil.toString(MovDeb) + "," + "'" + Converter.fixString(MovDoc) + "'," + "'" + Converter.fixString(MovCon) + "'," + "'" + Converter.fixString(MovTip) + "'," + DateUtil.getDateRepresentation(MovFPun) + "," + DateUtil.getDateRepresentation(MovFVal) + "," + DateUtil.getDateRepresentation(MovFBan) + "," + DateUtil.getDateRepresentation(MovFAsi) + "," + DateUtil.getDateRepresentation(MovFepRet) + "," + "'" + Converter.fixString(MovLiPer) + "'," + "'" + Converter.fixString(MovLiEje) + "'," + "'" + Converter.fixString(MovLiTip) + "')";
			base.write(sql);
		}

		public override void update(){
			// Key columns are set again to the current field values. The where clause also reads
			// those fields, so changing a key field before update makes the statement look for the
			// new key rather than the stored one.
			String sql = "update movimien set " + "AsiEmp = '" + Converter.fixString(AsiEmp) + "', " + "AsiEje = '" + Converter.fixString(AsiEje) + "', " + "AsiNro = " + NumberUtil.toString(AsiNro) + ", " + "MovNro = " + NumberUtil.toString(MovNro) + ", " + "MovEmp = '" + Converter.fixString(MovEmp) + "', " + "MovEje = '" + Converter.fixString(MovEje) + "', " + "MovCtaC = '" + Converter.fixString(MovCtaC) + "', " + "MovHab = " + NumberUtil.toString(MovHab) + ", " + "MovDeb = " + NumberUtil.toString(MovDeb) + ", " + "MovDoc = '" + Converter.fixString(MovDoc) + "', " + "MovCon = '" + Converter.fixString(MovCon) + "', " + "MovTip = '" + Converter.fixString(MovTip) + "', " + "MovFPun = " + DateUtil.getDateRepresentation(MovFPun) + ", " + "MovFVal = " + DateUtil.getDateRepresentation(MovFVal) + ", " + "MovFBan = " + DateUtil.getDateRepresentation(MovFBan) + ", " + "MovFAsi = " + DateUtil.getDateRepresentation(MovFAsi) + ", " + "MovFepRet = " + DateUtil.getDateRepresentation(MovFepRet) + ", " + "MovLiPer = '" + Converter.fixString(MovLiPer) + "', " + "MovLiEje = '" + Converter.fixString(MovLiEje) + "', " + "MovLiTip = '" + Converter.fixString(MovLiTip) + "' where " + getWhereCondition();
			base.update(sql);
		}

		public override void delete(){
			String sql = "delete from movimien where " + getWhereCondition();
			base.delete(sql);
		}


		public String getWhereCondition(){
			// All four key parts are joined with and; for example AsiEmp 'E1', AsiEje 'X', AsiNro
			// 7 and MovNro 2 select only movement 2 of entry 7.
			String sqlWhere = "AsiEmp = '" + Converter.fixString(AsiEmp) + "' and " + "AsiEje = '" + Converter.fixString(AsiEje) + "' and " + "AsiNro = " + NumberUtil.toString(AsiNro) + " and " + "MovNro = " + NumberUtil.toString(MovNro);
			return sqlWhere;
		}

		public void deleteAsientoProvisional(){
			// Filters on AsiEmp, AsiEje and AsiNro but not on MovNro, so a single statement
			// deletes every movement line sharing that AsiNro.
			String sql = "delete from movimien where " + "AsiEmp = '" + Converter.fixString(AsiEmp) + "' and " + "AsiEje = '" + Converter.fixString(AsiEje) + "' and " + "AsiNro = " + NumberUtil.toString(AsiNro) + " ";
			base.delete(sql);
		}

		public Boolean existsAsiento(){
			// MovTip joins the AsiEmp and AsiEje filter here, in place of MovNro.
			String sql = "select * from movimien where " + "AsiEmp = '" + Converter.fixString(AsiEmp) + "' and " + " AsiEje = '" + Converter.fixString(AsiEje) + "' and " + " MovTip = '" + Converter.fixString(MovTip) + "' ";

			// A negative AsiNro skips the number filter, so the check asks whether any movement of
			// that AsiEmp, AsiEje and MovTip exists. Zero or more looks for that exact AsiNro.
			if (AsiNro < 0){
				sql += "and rownum < 2"; //una sola fila debe devolver
			} else{
				sql += "and ASINRO = " + NumberUtil.toString(AsiNro) + " ";
			}

			// This is the base exists taking SQL, not the parameterless exists above, which tests
			// only the full four-part key.
			return exists(sql);
		}

		public decimal getSaldoByEjercicio(String sEmpresa, String sEjercicio, String sCuentaContable, String sTipoInforme){
			// The pattern is sCuentaContable followed by %. Take two matching rows, '5700' with
			// MovDeb 150 and MovHab 0, and '5701' with MovDeb 0 and MovHab 40.255. The prefix
			// '570' sums them to 109.745, which Round(...,2) makes 109.75. An empty
			// sCuentaContable gives '%' and sums every account. The alias SALDO must match the
			// column name given to readDecimal.
			String sql = "SELECT Round(SUM(MOVDEB - MOVHAB),2) SALDO " + "FROM MOVIMIEN " + "WHERE ASIEMP = '" + Converter.fixString(sEmpresa) + "' " + "AND ASIEJE = '" + Converter.fixString(sEjercicio) + "' " + "AND MOVCTAC LIKE '" + Converter.fixString(sCuentaContable) + "%'";

			// Only BS, PG and CP add a filter: BS drops MOVTIP '&', while PG and CP drop '$'. Any
			// other value sums every type. The is NULL branch keeps rows with a null MOVTIP, since
			// <> against null is not true in SQL and those rows would otherwise leave the balance.
			switch (sTipoInforme){
				case "BS":
					sql += " and (MOVTIP <> '&' or MOVTIP is NULL)";
					break;
				case "PG":
					sql += " and (MOVTIP <> '$' or MOVTIP is NULL)";
					break;
				case "CP":
					sql += " and (MOVTIP <> '$' or MOVTIP is NULL)";
					break;
			}

			decimal imp = readDecimal(sql, "SALDO");
			return imp;
		}

		public decimal getSaldoByRangoFecha(String sEmpresa, DateTime fecIni, DateTime fecFin, String sCuentaContable, String sTipoInforme){
			// BETWEEN includes both fecIni and fecFin. AsiEje is not filtered here, so movements
			// of several exercises add up when their MovFAsi falls in the range.
			String sql = "SELECT Round(SUM(MOVDEB - MOVHAB),2) SALDO " + "FROM MOVIMIEN " + "WHERE ASIEMP = '" + Converter.fixString(sEmpresa) + "' " + "AND MOVFASI " + "BETWEEN " + DateUtil.getDateRepresentation(fecIni) + " " + "AND " + DateUtil.getDateRepresentation(fecFin) + " " + "AND MOVCTAC LIKE '" + Converter.fixString(sCuentaContable) + "%'";

			switch (sTipoInforme){
				case "BS":
					sql += " and (MOVTIP <> '&' or MOVTIP is NULL)";
					break;
				case "PG":
					sql += " and (MOVTIP <> '$' or MOVTIP is NULL)";
					break;
				case "CP":
					sql += " and (MOVTIP <> '$' or MOVTIP is NULL)";
					break;
			}

			decimal imp = readDecimal(sql, "SALDO");
			return imp;
		}

		public decimal getSaldoCtaResultadoByEjercicio(String sEmpresa, String sEjercicio, String sCuentaContable){
			// No MOVTIP filter is applied, so every movement type counts toward this balance,
			// unlike getSaldoByEjercicio.
			String sql = " SELECT Round(SUM(MOVDEB - MOVHAB),2) SALDO " + "FROM MOVIMIEN " + "WHERE ASIEMP = '" + Converter.fixString(sEmpresa) + "' " + "AND ASIEJE = '" + Converter.fixString(sEjercicio) + "' " + "AND MOVCTAC LIKE '" + Converter.fixString(sCuentaContable) + "%'";

			decimal imp = readDecimal(sql, "SALDO");
			return imp;
		}

		public decimal getSaldoCtaResultadoByRangoFecha(String sEmpresa, DateTime fecIni, DateTime fecFin, String sCuentaContable){
			// Same date-range query as getSaldoByRangoFecha, without the MOVTIP filter.
			String sql = "SELECT Round(SUM(MOVDEB - MOVHAB),2) SALDO " + "FROM MOVIMIEN " + "WHERE ASIEMP = '" + Converter.fixString(sEmpresa) + "' " + "AND MOVFASI " + "BETWEEN " + DateUtil.getDateRepresentation(fecIni) + " " + "AND " + DateUtil.getDateRepresentation(fecFin) + " " + "AND MOVCTAC LIKE '" + Converter.fixString(sCuentaContable) + "%'";

			decimal imp = readDecimal(sql, "SALDO");
			return imp;
		}

		public void setAsiEmp(String AsiEmp){
			this.AsiEmp = AsiEmp;
		}

		public void setAsiEje(String AsiEje){
			this.AsiEje = AsiEje;
		}

		public void setAsiNro(int AsiNro){
			this.AsiNro = AsiNro;
		}

		public void setMovNro(int MovNro){
			this.MovNro = MovNro;
		}

		public void setMovEmp(String MovEmp){
			this.MovEmp = MovEmp;
		}

		public void setMovEje(String MovEje){
			this.MovEje = MovEje;
		}

		public void setMovCtaC(String MovCtaC){
			this.MovCtaC = MovCtaC;
		}

		public void setMovHab(decimal MovHab){
			this.MovHab = MovHab;
		}

		public void setMovDeb(decimal MovDeb){
			this.MovDeb = MovDeb;
		}

		public void setMovDoc(String MovDoc){
			this.MovDoc = MovDoc;
		}

		public void setMovCon(String MovCon){
			this.MovCon = MovCon;
		}

		public void setMovTip(String MovTip){
			this.MovTip = MovTip;
		}

		public void setMovFPun(DateTime MovFPun){
			this.MovFPun = MovFPun;
		}

		public void setMovFVal(DateTime MovFVal){
			this.MovFVal = MovFVal;
		}

		public void setMovFBan(DateTime MovFBan){
			this.MovFBan = MovFBan;
		}

		public void setMovFAsi(DateTime MovFAsi){
			this.MovFAsi = MovFAsi;
		}

		public void setMovFepRet(DateTime MovFepRet){
			this.MovFepRet = MovFepRet;
		}

		public void setMovLiPer(String MovLiPer){
			this.MovLiPer = MovLiPer;
		}

		public void setMovLiEje(String MovLiEje){
			this.MovLiEje = MovLiEje;
		}

		public void setMovLiTip(String MovLiTip){
			this.MovLiTip = MovLiTip;
		}


		public String getAsiEmp(){
			return this.AsiEmp;
		}

		public String getAsiEje(){
			return this.AsiEje;
		}

		public int getAsiNro(){
			return this.AsiNro;
		}

		public int getMovNro(){
			return this.MovNro;
		}

		public String getMovEmp(){
			return this.MovEmp;
		}

		public String getMovEje(){
			return this.MovEje;
		}

		public String getMovCtaC(){
			return this.MovCtaC;
		}

		public decimal getMovHab(){
			return this.MovHab;
		}

		public decimal getMovDeb(){
			return this.MovDeb;
		}

		public String getMovDoc(){
			return this.MovDoc;
		}

		public String getMovCon(){
			return this.MovCon;
		}

		public String getMovTip(){
			return this.MovTip;
		}

		public DateTime getMovFPun(){
			return this.MovFPun;
		}

		public DateTime getMovFVal(){
			return this.MovFVal;
		}

		public DateTime getMovFBan(){
			return this.MovFBan;
		}

		public DateTime getMovFAsi(){
			return this.MovFAsi;
		}

		public DateTime getMovFepRet(){
			return this.MovFepRet;
		}

		public String getMovLiPer(){
			return this.MovLiPer;
		}

		public String getMovLiEje(){
			return this.MovLiEje;
		}

		public String getMovLiTip(){
			return this.MovLiTip;
		}

	}
}

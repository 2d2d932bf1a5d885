/*
 * Loads lists of movimien rows into MovimienDataBase objects that share this container's database
 * access, and computes per-account balances. The read variants only build a select statement and
 * pass it to the base read. load walks a reader row by row, creating and adding one element per
 * row. getSaldosEjercicio and getSaldosEjercicioRegularizacion run their query directly through
 * dataBaseAccess and return accounts with a non-zero balance as two-element string arrays. They
 * close the reader they opened whether or not the query fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
namespace VelvoRia.Persistence.Contabilidad{
	public class MovimienDataBaseContainer:GenericDataBaseContainer{
		public MovimienDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess){
		}

		public override void read(){
			String sql = "select * from movimien";
			read(sql);
		}

		public void readByDesc(String searchText, int rows){
			String sql = "select * from movimien";
			// Every column, numeric and date ones included, is compared with LIKE against the text
			// plus %, joined by or, so a row matches when any column starts with searchText.
			// searchText must not be null, since its Length is read.
			if (searchText.Length > 0){
				sql += " where AsiEmp like '" + Converter.fixString(searchText) + "%'";
				sql += " or AsiEje like '" + Converter.fixString(searchText) + "%'";
				sql += " or AsiNro like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovNro like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovEmp like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovEje like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovCtaC like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovHab like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovDeb like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovDoc like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovCon like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovTip like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovFPun like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovFVal like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovFBan like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovFAsi like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovFepRet like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovLiPer like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovLiEje like '" + Converter.fixString(searchText) + "%'";
				sql += " or MovLiTip like '" + Converter.fixString(searchText) + "%'";
			}

			// rows of zero or less leaves the query unlimited.
			if (rows > 0) sql = DBFormatter.selectTopRows(sql, rows);

			read(sql);
		}


		internal override void load(NotNullDataReader reader){
			// Each element loads from the reader's current row, so the reader is advanced only
			// here, one element per row.
			while(reader.Read()){
				MovimienDataBase gccEleDataBase = new MovimienDataBase(dataBaseAccess);

				gccEleDataBase.load(reader);

				this.Add(gccEleDataBase);
			}
		}

		public override void truncate(){
			String sql = "truncate table movimien";
			truncate(sql);
		}

		/// <summary>
		/// Returns one string[] per MOVCTAC of the company and exercise whose summed MOVDEB minus
		/// MOVHAB is not zero. Element 0 is the account and element 1 the balance from
		/// decimal.ToString, which uses the current culture. An empty list means no selected
		/// account has a non-zero balance.
		/// </summary>
		public ArrayList getSaldosEjercicio(String codEmpresa, String codEjercicio, Boolean existePlanCta){
			NotNullDataReader dr = null;
			ArrayList cuentasDescuadradas = new ArrayList();
			try{
				String query = string.Empty;
				// Without a plan, accounts are chosen by a text range, compared character by
				// character: '570001' lies between '0' and '599999999999999' and is kept, while
				// '6000' sorts after the upper bound and is left out.
				if (!existePlanCta){
					query = " select  MOVCTAC CUENTA, " + " (SUM(MOVDEB) - SUM(MOVHAB)) SALDO " + " from MOVIMIEN " + " where  " + " ASIEMP = '" + Converter.fixString(codEmpresa) + "' and ASIEJE = '" + Converter.fixString(codEjercicio) + "' and MOVCTAC between '0' and '599999999999999' " + " group by MOVCTAC " + " having (SUM(MOVDEB) - SUM(MOVHAB)) <> 0 ";
				} else{
					// With a plan, an account is kept when its first character appears in EMGRUCOD
					// of the EMPGCCUE rows for the same company with EMGRUTIP 'P'. For example,
					// '4300' is kept only if such a row has EMGRUCOD '4'.
					query = " select  MOVCTAC CUENTA, " + " (SUM(MOVDEB) - SUM(MOVHAB)) SALDO " + " from " + " MOVIMIEN " + " where  " + " ASIEMP = '" + Converter.fixString(codEmpresa) + "' and ASIEJE = '" + Converter.fixString(codEjercicio) + "' and SUBSTR(MOVCTAC,1,1) in  " + " (select  " + " EMGRUCOD from EMPGCCUE where  " + " EMIBCOD = '" + Converter.fixString(codEmpresa) + "' and EMGRUTIP = 'P' " + " ) " + " group by MOVCTAC " + " having  " + " (SUM(MOVDEB) - SUM(MOVHAB)) <> 0";
				}
				dr = dataBaseAccess.executeQuery(query);
				String ctacon = String.Empty;
				Decimal saldo = new Decimal();
				// Columns are read by position, so CUENTA must stay first and SALDO second in both
				// queries.
				while (dr.Read()){
					ctacon = dr.GetString(0);
					saldo = dr.GetDecimal(1);
					string[] arr = {ctacon, saldo.ToString()};
					cuentasDescuadradas.Add(arr);
				}
			}catch(SqlException e){
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <getSaldosEjercicio> : " + e.Message, e);
			} catch (DataException e){
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <getSaldosEjercicio> : " + e.Message, e);
			} catch (Exception e){
				throw new PersistenceException("Error en clase" + this.GetType().Name + "<getSaldosEjercicio> : " + e.Message, e);
			} finally{
				// dr stays null if the query threw before returning a reader, hence the check.
				if (dr != null) dr.Close();
			}
			return cuentasDescuadradas;
		}

		/// <summary>
		/// Same shape as getSaldosEjercicio with another account selection: the text range starts
		/// at '6', and with a plan the first character must belong to an EMPGCCUE group whose
		/// EMGRUTIP is not 'P'.
		/// </summary>
		public ArrayList getSaldosEjercicioRegularizacion(String codEmpresa, String codEjercicio, Boolean existePlanCta){
			NotNullDataReader dr = null;
			ArrayList cuentasDescuadradas = new ArrayList();
			try{
				String query = string.Empty;
				if (!existePlanCta){
					query = " select  MOVCTAC CUENTA, " + " (SUM(MOVDEB) - SUM(MOVHAB)) SALDO " + " from MOVIMIEN " + " where  " + " ASIEMP = '" + Converter.fixString(codEmpresa) + "' and ASIEJE = '" + Converter.fixString(codEjercicio) + "' and MOVCTAC between '6' and '999999999999999' " + " group by MOVCTAC " + " having (SUM(MOVDEB) - SUM(MOVHAB)) <> 0 ";
				} else{
					query = " select  MOVCTAC CUENTA, " + " (SUM(MOVDEB) - SUM(MOVHAB)) SALDO " + " from " + " MOVIMIEN " + " where  " + " ASIEMP = '" + Converter.fixString(codEmpresa) + "' and ASIEJE = '" + Converter.fixString(codEjercicio) + "' and SUBSTR(MOVCTAC,1,1) in  " + " (select  " + " EMGRUCOD from EMPGCCUE where  " + " EMIBCOD = '" + Converter.fixString(codEmpresa) + "' and EMGRUTIP <> 'P' " + " ) " + " group by MOVCTAC " + " having  " + " (SUM(MOVDEB) - SUM(MOVHAB)) <> 0";
				}
				dr = dataBaseAccess.executeQuery(query);
				String ctacon = String.Empty;
				Decimal saldo = new Decimal();
				while (dr.Read()){
					ctacon = dr.GetString(0);
					saldo = dr.GetDecimal(1);
					string[] arr = {ctacon, saldo.ToString()};
					cuentasDescuadradas.Add(arr);
				}
			}catch(SqlException e){
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <getSaldosEjercicio> : " + e.Message, e);
			} catch (DataException e){
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <getSaldosEjercicio> : " + e.Message, e);
			} catch (Exception e){
				throw new PersistenceException("Error en clase" + this.GetType().Name + "<getSaldosEjercicio> : " + e.Message, e);
			} finally{
				if (dr != null) dr.Close();
			}
			return cuentasDescuadradas;
		}

		public void readMovimientosPorEmpresaEjercicio(String sCodEmpresa, String sEjercicio){
			String sql = "select * from movimien where " + "AsiEmp = '" + Converter.fixString(sCodEmpresa) + "' and " + "AsiEje = '" + Converter.fixString(sEjercicio) + "'";
			read(sql);
		}

		/// <summary>
		/// Reads one company's movements for one exercise, ordered by MovCtaC.
		/// </summary>
		public void readMovsCtasSinInformePorEmpresaEjercicio(String sCodEmpresa, String sEjercicio, String sTipoInforme, List<string> ctas){
			String sql = "select * from movimien where " + "AsiEmp = '" + Converter.fixString(sCodEmpresa) + "' and " + "AsiEje = '" + Converter.fixString(sEjercicio) + "'";

			// BS drops MovTip '&', while PG and CP drop '$'; any other value adds no type filter.
			switch (sTipoInforme){
				case "BS":
					sql += " and MovTip <> '&'";
					break;
				case "PG":
					sql += " and MovTip <> '$'";
					break;
				case "CP":
					sql += " and MovTip <> '$'";
					break;
			}
			// Each prefix adds its own and NOT LIKE, so ctas of '57' and '6' drop '5700' and
			// '600'. An empty list excludes nothing.
			foreach (String cta in ctas){
				sql += " and MovCtaC NOT LIKE '" + Converter.fixString(cta) + "%'";
			}
			sql += " order by movctac";

			read(sql);
		}

		public void readMovsCtasSinInformePorEmpresaRagoFecha(String sCodEmpresa, DateTime fecIni, DateTime fecFin, String sTipoInforme, List<string> ctas){
			String sql = "select * from movimien where ";

			sql += "AsiEmp = '" + Converter.fixString(sCodEmpresa) + "' and ";
			// BETWEEN includes both fecIni and fecFin. The range applies to MovFAsi, and AsiEje is
			// not filtered.
			sql += "MovFAsi " + "BETWEEN " + DateUtil.getDateRepresentation(fecIni) + " and " + DateUtil.getDateRepresentation(fecFin);

			switch (sTipoInforme){
				case "BS":
					sql += " and MovTip <> '&'";
					break;
				case "PG":
					sql += " and MovTip <> '$'";
					break;
				case "CP":
					sql += " and MovTip <> '$'";
					break;
			}
			foreach (String cta in ctas){
				sql += " and MovCtaC NOT LIKE '" + Converter.fixString(cta) + "%'";
			}
			sql += " order by movctac";

			read(sql);
		}

	}
}

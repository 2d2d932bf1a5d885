using System;
using Zalvovex.FuncionesOrathor.Tablas;
using System.Data;

namespace BrineVan
{
    public class Contabilidad
    {
        public Contabilidad()
        {
        }

        public static DataSet dsExtractoMovimientos(String sCodigoCuenta, DateTime dFechaDesde)
        {
            DataSet dtExtracto = new DataSet();
            DataTable dt = Movimien.extracto(sCodigoCuenta, dFechaDesde);
            dtExtracto.Tables.Add(dt);
            // With no movements the table is returned as is and the opening balance is never
            // queried.
            if (dtExtracto.Tables[0].Rows.Count > 0)
            {
                // Saldo is set to Decimal before any value is written so the running balance keeps
                // exact decimal arithmetic.
                dtExtracto.Tables[0].Columns["Saldo"].DataType = System.Type.GetType("System.Decimal");
                Decimal saldo = Movimien.decSaldoCuentaHastaFechaDesde(sCodigoCuenta, dFechaDesde);
                Int32 i = 0;
                foreach (DataRow row in dtExtracto.Tables[0].Rows)
                {
                    // The first row starts from the balance carried up to dFechaDesde; each later
                    // row adds its debit and subtracts its credit from the previous row's balance,
                    // so rows must stay in the order extracto returns them. Example: opening 100,
                    // debit 50, credit 20 gives 130. A null debit or credit counts as 0.
                    if (i == 0)
                        row["Saldo"] = (saldo + (row["MovDeb"] == DBNull.Value ? 0 : Convert.ToDecimal(row["MovDeb"])) - (row["MovHab"] == DBNull.Value ? 0 : Convert.ToDecimal(row["MovHab"])));
                    else
                        row["Saldo"] = (Convert.ToDecimal(dtExtracto.Tables[0].Rows[i - 1]["Saldo"]) +
                            (dtExtracto.Tables[0].Rows[i]["MovDeb"] == DBNull.Value ? 0 : Convert.ToDecimal(dtExtracto.Tables[0].Rows[i]["MovDeb"])) -
                            (dtExtracto.Tables[0].Rows[i]["MovHab"] == DBNull.Value ? 0 : Convert.ToDecimal(dtExtracto.Tables[0].Rows[i]["MovHab"])));
                    i++;
                }
            }
            return dtExtracto;
        }

        public static DataSet dsListadoDiarioRM()
        {
            // Accounts are matched on company, fiscal year and account code together, so a
            // movement appears only when its account exists in that year's chart of accounts.
            String sSQL = "SELECT MOVIMIEN.MovFAsi, MOVIMIEN.AsiNro, MOVIMIEN.MovNro, MOVIMIEN.MovCtaC, PLANCTAS.CtaDes, MOVIMIEN.MovCon, MOVIMIEN.MovDeb, MOVIMIEN.MovHab FROM MOVIMIEN, PLANCTAS WHERE MOVIMIEN.ASIEMP=PLANCTAS.EMIBCOD AND MOVIMIEN.ASIEJE=PLANCTAS.EJCOD AND MOVIMIEN.MOVCTAC=PLANCTAS.CTACOD";
            return Funciones.GenerarListado(sSQL);
        }
    }
}

/*
 * Fills ALQSUBV1 with one row for each product of a given promotion and product type that the
 * table does not already hold. GenerarRegistrosAlqSubv1 opens a transaction on the passed BBDD and
 * loads two DataTables: the candidate products, and the key columns of the ALQSUBV1 rows already
 * stored for that promotion and type. It then walks the products and inserts each one that the
 * second table does not contain, commits at the end, and on any exception logs the statements and
 * rolls back.
 */
using System;
using Zalvovex.BasesDatos;
using System.Data;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class AlqSubv
    {
        /// <summary>
        /// Both reads and all inserts run between beginTransaction and commitTransaction. A failure
        /// part way through is rolled back, so none of this call's inserts remain. The caller
        /// passes the BBDD that carries the transaction, and the SQL helper is taken from it before
        /// the try block.
        /// </summary>
        public static bool GenerarRegistrosAlqSubv1(
            string sPromocion,
            string sTipoProducto,
            BBDD objTransaccion)
        {
            bool bRet;
            // cConsulta and cSql start as "" so the catch block can log them even when the failure
            // happens before either statement is built.
            string cConsulta = "";
            string SelAlqSubv1;
            string cSql = "";
            Int64 iProdres;
            string sProdTCod;
            string sProdTip;
            string sProdCod;
            string sProdPmc;
            DataTable dtAlqSubv1 = new DataTable();
            DataTable dtAlqSubv2 = new DataTable();
            SQL sql = objTransaccion.SQL;
            bRet = false;
            try
            {
                // The first half of the UNION picks unreserved products, whose RetCod is blank.
                // The second half picks reserved products joined through RESERVAS and the holders
                // (TITULARE) of that reservation, with ReCoTip 'S', ReEst 'X' and ReTTip 'P', and
                // takes the holder's RetCod as the client.
                cConsulta = "SELECT ProdPmC, ProdRes, ProdTip, ProdCod, '' as RetCod FROM Producto "
                           + "WHERE PRODUCTO.ProdPmC = " + sql.TratarCadena(sPromocion)
                           + " AND PRODUCTO.ProdRes = '" + sql.NuloNumerico("ProdRes") + "'"
                           + " AND PRODUCTO.ProdTip = " + sql.TratarCadena(sTipoProducto)
                           + " UNION "
                           + "SELECT ProdPmC, ProdRes, ProdTip, ProdCod, TITULARE.RetCod as RetCod "
                           + "FROM Producto INNER JOIN RESERVAS ON PRODUCTO.ProdCod = RESERVAS.RePrCod AND "
                           + "PRODUCTO.ProdRes = RESERVAS.ReNro INNER JOIN TITULARE ON "
                           + "TITULARE.EMIBCOD = RESERVAS.EMIBCOD AND TITULARE.ReNro = RESERVAS.ReNro AND TITULARE.ReRen = RESERVAS.ReRen "
                           + "WHERE PRODUCTO.ProdPmC = " + sql.TratarCadena(sPromocion)
                           + " AND PRODUCTO.ProdRes <> '" + sql.NuloNumerico("ProdRes") + "'"
                           + " AND PRODUCTO.ProdTip = " + sql.TratarCadena(sTipoProducto)
                           + " AND RESERVAS.ReCoTip = 'S' "
                           + "AND RESERVAS.ReEst   = 'X' "
                           + "AND TITULARE.ReTTip  = 'P' ";


                // This query is used only as the lookup set for the duplicate check. It reads just
                // the three key columns of ALQSUBV1, filtered by the same promotion and type as
                // the products.
                SelAlqSubv1 = "SELECT SALPROM, SALTIPPRO, SALPROD FROM AlqSubv1 WHERE"
                          + sql.TratarCadena("SALPROM", sPromocion) + "AND"
                          + sql.TratarCadena("SALTIPPRO", sTipoProducto);
                // The transaction starts before the reads, so the snapshot of existing rows and
                // the inserts that depend on it share one transaction.
                objTransaccion.beginTransaction();
                //CARGAMOS LOS DATOS DE LOS PRODUCTOS
                objTransaccion.CargarDataTable(dtAlqSubv1, cConsulta);
                //CARGAMOS LOS DATOS DE LOS SUBVENCIONADOS
                objTransaccion.CargarDataTable(dtAlqSubv2, SelAlqSubv1);
                // Each product row yields at most one INSERT. Its ProdRes value decides whether
                // SalCli is written blank or with the holder code.
                foreach (DataRow dr in dtAlqSubv1.Rows)
                {
                    sProdPmc = Convert.ToString(dr["ProdPmC"]);
                    sProdTip = Convert.ToString(dr["ProdTip"]);
                    sProdCod = Convert.ToString(dr["ProdCod"]);
                    // Rows from the first half of the UNION carry the literal '' here, and rows
                    // from the second half carry TITULARE.RetCod.
                    sProdTCod = Convert.ToString(dr["RetCod"]);
                    iProdres = Convert.ToInt64(dr["ProdRes"]);

                    // When ProdRes is 0, SalCli is written as an empty string. Any other value
                    // writes the RetCod that the query returned for the row.
                    if (iProdres == 0)
                    {
                        // With existing ALQSUBV1 rows, the product is inserted only when none of
                        // them is already its row.
                        if (dtAlqSubv2.Rows.Count > 0)
                        {
                            // Both sides are compared after TrimEnd, so padding on CHAR columns
                            // does not matter: a stored 'P01   ' matches a product code 'P01'. The
                            // loop keeps scanning after a match, which does not change the result.
                            bool bExiste = false;
                            foreach (DataRow drAlqSubv2 in dtAlqSubv2.Rows)
                            {
                                if (Convert.ToString(drAlqSubv2["SalProm"]).TrimEnd() == Convert.ToString(sProdPmc).TrimEnd() && Convert.ToString(drAlqSubv2["SalTipPro"]).TrimEnd() == Convert.ToString(sProdTip).TrimEnd() &&
                                    Convert.ToString(drAlqSubv2["SalProd"]).TrimEnd() == Convert.ToString(sProdCod).TrimEnd())
                                    bExiste = true;
                            }
                                if (!bExiste)
                                {
                                    // Promotion and type come from the method's parameters rather
                                    // than from the row. They hold the same values because the
                                    // product query filtered on them. SalFReno and the four
                                    // numeric columns get whatever SQL renders for a null date and
                                    // null numbers.
                                    cSql = "INSERT INTO ALQSUBV1 ";
                                    cSql = cSql + "(SalProm, SalTipPro, SalProd, SalCli, SalFReno, SalTrAnt, SalPAnt, SalTrAct, SalPAct)";
                                    cSql = cSql + " VALUES ( ";
                                    cSql = cSql + sql.TratarCadena(sPromocion) + ", ";
                                    cSql = cSql + sql.TratarCadena(sTipoProducto) + ", ";
                                    cSql = cSql + sql.TratarCadena(sProdCod) + ", ";
                                    cSql = cSql + sql.TratarCadena("") + ", ";
                                    cSql = cSql + sql.TratarFecha(null) + ", ";
                                    cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                                    cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                                    cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                                    cSql = cSql + sql.TratarNumeroNonQuery(null) + " )";
                                    objTransaccion.ExecuteNonQuery(cSql);
                                }
                        }
                        else
                        {
                            // This branch runs when ALQSUBV1 held no rows for this promotion and
                            // type at load time. Every product is then inserted without a check,
                            // because dtAlqSubv2 is not reloaded and stays empty through the loop.
                            cSql = "INSERT INTO ALQSUBV1 ";
                            cSql = cSql + "(SalProm, SalTipPro, SalProd, SalCli, SalFReno, SalTrAnt, SalPAnt, SalTrAct, SalPAct)";
                            cSql = cSql + " VALUES ( ";
                            cSql = cSql + sql.TratarCadena(sPromocion) + ", ";
                            cSql = cSql + sql.TratarCadena(sTipoProducto) + ", ";
                            cSql = cSql + sql.TratarCadena(sProdCod) + ", ";
                            cSql = cSql + sql.TratarCadena("") + ", ";
                            cSql = cSql + sql.TratarFecha(null) + ", ";
                            cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                            cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                            cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                            cSql = cSql + sql.TratarNumeroNonQuery(null) + " )";
                            objTransaccion.ExecuteNonQuery(cSql);
                        }
                    }
                    else
                    {
                        // Reserved products use the same existence test as the branch above. They
                        // differ only in the SalCli value written.
                        if (dtAlqSubv2.Rows.Count > 0)
                        {
                            // dtAlqSubv2 is the snapshot taken before the loop, and inserts made
                            // here are not added to it. If the UNION returns one product in two
                            // rows, for example with two holders that both have ReTTip 'P', both
                            // rows pass this check.
                            bool bExiste = false;
                            foreach (DataRow drAlqSubv2 in dtAlqSubv2.Rows)
                            {
                                if (Convert.ToString(drAlqSubv2["SalProm"]).TrimEnd() == Convert.ToString(sProdPmc).TrimEnd() && Convert.ToString(drAlqSubv2["SalTipPro"]).TrimEnd() == Convert.ToString(sProdTip).TrimEnd() &&
                                    Convert.ToString(drAlqSubv2["SalProd"]).TrimEnd() == Convert.ToString(sProdCod).TrimEnd())
                                    bExiste = true;
                            }
                                if (!bExiste)
                                {
                                    cSql = "INSERT INTO ALQSUBV1 ";
                                    cSql = cSql + "(SalProm, SalTipPro, SalProd, SalCli, SalFReno, SalTrAnt, SalPAnt, SalTrAct, SalPAct)";
                                    cSql = cSql + " VALUES ( ";
                                    cSql = cSql + sql.TratarCadena(sPromocion) + ", ";
                                    cSql = cSql + sql.TratarCadena(sTipoProducto) + ", ";
                                    cSql = cSql + sql.TratarCadena(sProdCod) + ", ";
                                    // SalCli receives the reservation holder's RetCod from the
                                    // second half of the UNION.
                                    cSql = cSql + sql.TratarCadena(sProdTCod) + ", ";
                                    cSql = cSql + sql.TratarFecha(null) + ", ";
                                    cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                                    cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                                    cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                                    cSql = cSql + sql.TratarNumeroNonQuery(null) + " )";
                                    objTransaccion.ExecuteNonQuery(cSql);
                                }

                        }
                        else
                        {
                            cSql = "INSERT INTO ALQSUBV1 ";
                            cSql = cSql + "(SalProm, SalTipPro, SalProd, SalCli, SalFReno, SalTrAnt, SalPAnt, SalTrAct, SalPAct)";
                            cSql = cSql + " VALUES ( ";
                            cSql = cSql + sql.TratarCadena(sPromocion) + ", ";
                            cSql = cSql + sql.TratarCadena(sTipoProducto) + ", ";
                            cSql = cSql + sql.TratarCadena(sProdCod) + ", ";
                            cSql = cSql + sql.TratarCadena(sProdTCod) + ", ";
                            cSql = cSql + sql.TratarFecha(null) + ", ";
                            cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                            cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                            cSql = cSql + sql.TratarNumeroNonQuery(null) + ", ";
                            cSql = cSql + sql.TratarNumeroNonQuery(null) + " )";
                            objTransaccion.ExecuteNonQuery(cSql);
                        }
                    }

                }
                // The commit runs only after every product row has been processed, so the inserts
                // become permanent together.
                objTransaccion.commitTransaction();
            }
            catch (Exception ex)
            {
                // Both statements are logged. cSql holds the last INSERT built, which is the
                // failing one when the exception comes from ExecuteNonQuery.
                Log.LogException(ex, cConsulta, cSql);
                // The rollback sits in its own try, so a failing rollback is logged and not
                // thrown. The original exception is not rethrown either, so the caller receives no
                // exception.
                try
                {
                    if (objTransaccion != null)
                    {
                        objTransaccion.rollbackTransaction();
                    }
                }
                catch (Exception ex1)
                {
                    Log.LogException(ex1);
                }
            }
            bRet = true;
            return bRet;
        }
    }
}

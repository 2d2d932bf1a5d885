/*
 * Checks and removes what is recorded for a work (obra) under one budget type.
 * ExistenCostosImputados probes five cost sources in a fixed order and stops at the first that has
 * a matching row. DestruirPresupuesto deletes that work and budget's rows from fifteen tables, one
 * DELETE each, through the BBDD object it is given. Neither method calls the other, so a caller
 * that should delete only when no costs exist must call ExistenCostosImputados first and act on
 * its result.
 */
using Zalvovex.BasesDatos;
using GarlaVan;

using Tablas = VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
    public class Obras
    {
        #region public static bool ExistenCostosImputados(string sCodObra, string sTipoPresu, BBDD objBBDD)
        /// <summary>
        /// Returns true as soon as one source has a row for the work and budget type, so a source
        /// is queried only while every earlier one was empty; false means all five were empty. Each
        /// source filters on its own pair of work and budget columns, so a source added here needs
        /// its own column names.
        /// </summary>
        public static bool ExistenCostosImputados(string sCodObra, string sTipoPresu, BBDD objBBDD)
        {
            //----------- Certificacion de Obra -------------------------
            System.Data.DataTable dtFACTL = new System.Data.DataTable();
            string sSQL = "SELECT FCGLObr FROM COSFAOL " +
                        "WHERE FCGLObr = " + objBBDD.SQL.TratarCadena(sCodObra) +
                            " AND FCGLPre = " + objBBDD.SQL.TratarCadena(sTipoPresu);
            // Only the row count is used; the selected column's values are never read, so the
            // query loads every matching row just to test that at least one exists.
            objBBDD.CargarDataTable(dtFACTL, sSQL);
            if (dtFACTL.Rows.Count > 0)
                return true;

            //------------ Gastos directos e indirectos de Producción -----
            dtFACTL = new System.Data.DataTable();
            sSQL = "SELECT GILObr FROM COSGIOL " +
                        "WHERE GILObr = " + objBBDD.SQL.TratarCadena(sCodObra) +
                            " AND GILPr = " + objBBDD.SQL.TratarCadena(sTipoPresu);
            // Reached only when the certification source returned no rows; a row here is enough,
            // whatever the other sources hold.
            objBBDD.CargarDataTable(dtFACTL, sSQL);
            if (dtFACTL.Rows.Count > 0)
                return true;

            //------------- Partes de Intervención -----------
            dtFACTL = new System.Data.DataTable();
            sSQL = "SELECT PIObra FROM PartesI1 " +
                        "WHERE PIObra = " + objBBDD.SQL.TratarCadena(sCodObra) +
                            " AND PIPres = " + objBBDD.SQL.TratarCadena(sTipoPresu);
            // Here the work and budget are matched on PIObra and PIPres rather than the
            // ObrCod/TPreCod names used elsewhere.
            objBBDD.CargarDataTable(dtFACTL, sSQL);
            if (dtFACTL.Rows.Count > 0)
                return true;

            //--------------- Partes de Trabajo -----------------
            dtFACTL = new System.Data.DataTable();
            sSQL = "SELECT PObra FROM ParTra " +
                        "WHERE PObra = " + objBBDD.SQL.TratarCadena(sCodObra) +
                            " AND PPres = " + objBBDD.SQL.TratarCadena(sTipoPresu);
            // ParTra uses PObra and PPres as its work and budget columns.
            objBBDD.CargarDataTable(dtFACTL, sSQL);
            if (dtFACTL.Rows.Count > 0)
                return true;

            //--------------- Almacén de Obra --------------------
            dtFACTL = new System.Data.DataTable();
            sSQL = "SELECT LIIOObr FROM INTART1 " +
                        "WHERE LIIOObr = " + objBBDD.SQL.TratarCadena(sCodObra) +
                            " AND LIIOTPre = " + objBBDD.SQL.TratarCadena(sTipoPresu);
            objBBDD.CargarDataTable(dtFACTL, sSQL);
            // Last source checked; only if this one is also empty does the method fall through to
            // false.
            if (dtFACTL.Rows.Count > 0)
                return true;

            return false;

		}//end ExistenCostosImputados()
		#endregion



        # region public static void DestruirPresupuesto(string sObra, string sPresu, BBDD objTransaccion)
        /// <summary>
        /// Destruce los presupuestos comprobados anteriormente
        /// </summary>
        public static void DestruirPresupuesto(string sObra, string sPresu, BBDD objTransaccion)
        {
            //  DELETE FROM  CAPITULO
            string sSQL = "DELETE FROM CAPITULO " +
                        " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                        " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            // No transaction is begun or ended here; each DELETE runs on objTransaccion as it
            // stands. If one throws, the later ones never run, and whether the earlier ones are
            // undone depends on the caller rolling back its transaction.
            objTransaccion.ExecuteNonQuery(sSQL);

            //  DELETE FROM  DESCAPI
            sSQL = "DELETE FROM DESCAPI " +
                    " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                    " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            // All fifteen statements use the same ObrCod and TPreCod filter, so a table with no
            // rows for the pair is simply left unchanged and the sequence goes on.
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  DESCOMP
            sSQL = "DELETE FROM DESCOMP" +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);

            //  DELETE FROM  UNIDADES
            sSQL = "DELETE FROM UNIDADES" +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  FINALPRE (NO LO TENEMOS PROGRAMADO)
            sSQL = "DELETE FROM FINALPRE" +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            // FINALPRE is cleared like the other tables; nothing in this method depends on whether
            // it holds rows.
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARDESCO
            sSQL = "DELETE FROM PARDESCO" +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARDESC1
            sSQL = "DELETE FROM PARDESC1" +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARDESC2 
            sSQL = "DELETE FROM PARDESC2 " +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARDESC3 
            sSQL = "DELETE FROM PARDESC3 " +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            // PARDESCO and PARDESC1 through PARDESC3 are cleared one after another with the same
            // filter.
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARAUXIL
            sSQL = "DELETE FROM PARAUXIL" +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARAUXI1
            sSQL = "DELETE FROM PARAUXI1" +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARAUXI3
            sSQL = "DELETE FROM PARAUXI3" +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            // PARAUXIL, PARAUXI1 and PARAUXI3 are cleared here; the method issues no DELETE
            // against any other PARAUXI table.
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARUNIT
            sSQL = "DELETE FROM PARUNIT " +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  PARUNIT1 
            sSQL = "DELETE FROM PARUNIT1 " +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            objTransaccion.ExecuteNonQuery(sSQL);


            //  DELETE FROM  OBRAPRES
            sSQL = "DELETE FROM OBRAPRES " +
                      " WHERE ObrCod = " + objTransaccion.SQL.TratarCadena(sObra) +
                      " AND TPreCod = " + objTransaccion.SQL.TratarCadena(sPresu);
            // The OBRAPRES row for the work and budget goes last, after the fourteen other tables.
            // Because a failure in an earlier DELETE throws before this line, that row survives
            // any partial run that is not rolled back.
            objTransaccion.ExecuteNonQuery(sSQL);

        }//end DestruirPresupuesto
        #endregion

    }
}

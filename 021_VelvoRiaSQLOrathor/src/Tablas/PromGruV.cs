/*
 * Defines and queries the PromGruV table, which holds settings for each promotion and sales group
 * pair, keyed by PromCod and PromGruVen. Construir1 creates the table,
 * ControlIntegridadReferencialGeneXus adds a foreign key to GRUPOSV_, and Construir2 adds
 * PROMGRUVAL. ValidezReserva reads PROMGRUVAL, so Construir2 must have run first. The other
 * methods each select one column for a promotion and group through the passed BBDD object.
 * ImporteSeñal also turns a percentage into an amount using product prices.
 */
using System;
using System.Data;
using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class PromGruV
    {
        public static void Construir1(BBDD objTransaccion)
        {
            string strSQL = "";
            try
            {
                // PromGruCoT and PromGruReT are one-character type flags. ImporteSeñal treats a
                // PromGruReT of '#' as a fixed amount and '%' as a percentage held in PromGruRes.
                strSQL = "CREATE TABLE PromGruV (PromCod CHAR(4), PromGruVen CHAR(6), PromEntMin NUMERIC(5,2), PromFIIMin NUMERIC(5,2), PromPlaMax NUMERIC(4), PromGruCom NUMERIC(17,2), PromGruCoT CHAR(1), PromGruRes NUMERIC(17,2), PromGruReT CHAR(1), PRIMARY KEY (PromCod,PromGruVen))";
                objTransaccion.ExecuteNonQuery(strSQL);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = " + strSQL);
                throw ex;
            }
        }

        public static void ControlIntegridadReferencialGeneXus(BBDD objTransaccion)
        {
            try
            {
                // ENABLE NOVALIDATE checks the foreign key on new and changed rows but leaves
                // existing PROMGRUV rows unchecked. This lets the constraint be added over data
                // that does not match GRUPOSV_.
                string[] arrQuery = {
                    "ALTER TABLE PROMGRUV ADD CONSTRAINT FK_PROMGRUV_GRUPOSV_ FOREIGN KEY (PROMGRUVEN) REFERENCES GRUPOSV_ (COGRUCOD) ENABLE NOVALIDATE",
                };

                foreach (string sQuery in arrQuery)
                {
                    objTransaccion.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al definir control de integridad referencial en USERSG");
                throw ex;
            }
        }

        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            
            string strQuery = "ALTER TABLE PROMGRUV ADD PROMGRUVAL NUMBER(3)";
            string strQueryUpdate = "UPDATE PROMGRUV SET PROMGRUVAL = 0";
            try
            {
                // The ALTER must run before the UPDATE, which sets the new column to 0 on rows
                // that already exist. Any failure stops the sequence and is rethrown.
                string[] arrQueries = { strQuery, strQueryUpdate };
                foreach (string Query in arrQueries)
                {
                    objBBDD.ExecuteNonQuery(Query);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla PROMGRUV");
                throw ex;
            }
        }
        /// <summary>
        /// Returns 0 when no row matches or PROMGRURES is 0. When the type is '#' or any flag other
        /// than '%', it returns PROMGRURES unchanged. When the type is '%', it returns that
        /// percentage of the product price. sProducto is used only in the percentage case.
        /// </summary>
        public static Decimal ImporteSeñal(String sPromocion, String sProducto, String sGrupoVen, BBDD objBBDD)
        {
            Decimal decImporte = 0, decPromGruReS = 0;
            String sPromGruReT="";
            DataTable dtPromGruV = new DataTable();

            String strSQL = "SELECT PROMGRURET, PROMGRURES FROM PROMGRUV WHERE " + objBBDD.SQL.TratarCadena("PROMCOD", sPromocion)  + " AND " +
                                                                          objBBDD.SQL.TratarCadena("PROMGRUVEN", sGrupoVen  );


            try
            {
                objBBDD.CargarDataTable(dtPromGruV, strSQL);
                // When several rows match, the loop keeps the result of the last one, unless one
                // of the first two checks returns early.
                foreach (DataRow drPromGruV in dtPromGruV.Rows)
                {
                    decPromGruReS = Convert.ToDecimal(drPromGruV["PROMGRURES"]);
                    sPromGruReT = Convert.ToString(drPromGruV["PROMGRURET"]);

                    if (decPromGruReS == 0) return decPromGruReS;
                    if ((decPromGruReS != 0) && (sPromGruReT.Trim() == "#")) return decPromGruReS;
                    if ((decPromGruReS != 0) && (sPromGruReT.Trim() == "%"))
                    {
                        // The price is the product's PRODPVP plus the summed PRODPVP of associated
                        // products with ASOFACT = 'S', where DECODE turns a null sum into 0. For
                        // example, 10 over 150000 + 20000 gives Round(10 * 170000 / 100, 2) =
                        // 17000.00.
                        String SQLPrecio = "SELECT PRODPVP + (SELECT DECODE(SUM(PRODPVP),null,0,SUM(PRODPVP)) FROM PRODUCTO INNER JOIN PROASO_L ON (PRODUCTO.PRODCOD = PROASO_L.ASOCODPRO) WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRI", sProducto) + " AND ASOFACT = 'S') AS IMPORTE FROM PRODUCTO WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sProducto);
                        decImporte = objBBDD.ExecuteDecimal(SQLPrecio);
                        decPromGruReS = System.Math.Round((decPromGruReS * decImporte) / 100, 2);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                // Only a failure on a percentage group is rethrown, as the value would otherwise
                // be the raw percentage; other failures still give what was read so far.
                if (sPromGruReT.Trim() == "%") throw ex;
            }
            return decPromGruReS;
        }
        public static Decimal PorcentajeMinEntrada(String sPromocion, String sGrupoVen, BBDD objBBDD)
        {
            ///'********************************************************************************
            ///' Nombre       : PorcentajeMinEntrada
            ///' Descripción  : Función que obtiene el porcentaje minimo de entrada.
            ///'*********************************************************************************

            String strSQL = "SELECT PROMENTMIN"
                          + " FROM PROMGRUV"
                          + " WHERE " + objBBDD.SQL.TratarCadena("PROMCOD", sPromocion)  + " AND " + objBBDD.SQL.TratarCadena("PROMGRUVEN", sGrupoVen);
            // This lookup and the ones below use the same WHERE on PROMCOD and PROMGRUVEN, which
            // is the table's primary key, so at most one row is read.
            return (objBBDD.ExecuteDecimal(strSQL));
        }

        public static Int64 PlazoMaximo(String sPromocion, String sGrupoVen, BBDD objBBDD)
        {
            ///'********************************************************************************
            ///' Nombre       : PlazoMaximo
            ///' Descripción  : Función que obtiene el plazo máximo de la promoción.
            ///'*********************************************************************************

            String strSQL = "SELECT PROMPLAMAX"
                          + " FROM PROMGRUV"
                          + " WHERE " + objBBDD.SQL.TratarCadena("PROMCOD", sPromocion)  + " AND " + objBBDD.SQL.TratarCadena("PROMGRUVEN", sGrupoVen);
            return (objBBDD.ExecuteInt64(strSQL));
        }

        public static int ValidezReserva(String sPromocion, String sGrupoVen, BBDD objBBDD)
        {
            ///'********************************************************************************
            ///' Nombre       : ValidezReserva
            ///' Descripción  : Función que obtiene la validez de la reserva.
            ///'*********************************************************************************

            String strSQL = "SELECT PROMGRUVAL" + " FROM PROMGRUV"
                          + " WHERE " + objBBDD.SQL.TratarCadena("PROMCOD", sPromocion)  + " AND " + objBBDD.SQL.TratarCadena("PROMGRUVEN", sGrupoVen);
            // PROMGRUVAL exists only after Construir2 has added it.
            return (objBBDD.ExecuteInt(strSQL));
        }

        public static String TipoRetencion(String sPromocion, String sGrupoVen, BBDD objBBDD)
        {
            ///'********************************************************************************
            ///' Nombre       : TipoRetencion
            ///' Descripción  : Función que obtiene el tipo de retención.
            ///'*********************************************************************************

            String strSQL = "SELECT PROMGRURET"
                          + " FROM PROMGRUV"
                          + " WHERE " + objBBDD.SQL.TratarCadena("PROMCOD", sPromocion) + " AND " + objBBDD.SQL.TratarCadena("PROMGRUVEN", sGrupoVen);
            // The value is trimmed so that a padded CHAR(1) flag compares equal to '#' or '%', as
            // ImporteSeñal compares it.
            return (objBBDD.ExecuteString(strSQL).Trim());
        }
    }
}

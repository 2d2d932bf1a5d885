/*
 * Creates or replaces a database view listing each PARTESI1 line with the description and company
 * of its INMOVILI item, plus a second company column (Empresa_Costo) resolved differently for each
 * PICENCOS value. Construir builds one CREATE OR REPLACE VIEW statement out of seven SELECT
 * branches joined by UNION. It runs the statement through the BBDD object the caller passes in. On
 * any error it logs and rethrows. The caller supplies that object, and this code neither opens nor
 * commits it.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Has no fields; its one static method, Construir, does all the work, so it is called without
    /// creating an instance.
    /// </summary>
    class vl_MAQ_Empresa
    {
        #region Public Static Methods

        // Funcion:	public static void Construir(BBDD objTransaccion)
        //			Crea la vista vl_MAQ_Empresa
        // Entradas:
        //			BBDD objTransaccion
        // Devuelve:
        //			void
        // Creación:24/07/2018
        public static void Construir(BBDD objTransaccion)
        {
            // Concatenated into the statement text, this sets the name of the view; because the
            // statement is CREATE OR REPLACE, calling Construir again redefines an existing view
            // instead of failing.
            String strNombreVista = "vl_MAQ_Empresa";

            // The try covers both building and running the statement. In every branch the INNER
            // JOIN on INMOVILI drops lines whose INMCOD has no match, while the LEFT JOIN lookups
            // keep the line and leave Empresa_Costo null. UNION, not UNION ALL, also removes rows
            // that are identical in every column. Totals are rounded to two decimals: 2.5 units at
            // 10.333 gives 25.8325, shown as 25.83.
            try
            {
                // Seven SELECT branches share one column list in the same order, which UNION
                // needs. Each filters PICENCOS to its own codes (' ', 'OB', 'PR'/'AL', 'GI'/'CI',
                // 'CC', 'GE', 'GP'), so any other code or a null appears in no branch. Only
                // Empresa_Costo differs: a blank literal, OBRAS via PIOBRA, PROMOCIO via PIPROM,
                // INMOVILI aliased INM1 via PIINCOD, ADMON1 via PIAD1, or GESTRU1 via PIGE1. For
                // 'GP' it is the largest TRAEMP among TRABAJA1 rows for worker PIGPT whose
                // TRAFEAL..TRAFEBA range covers PIFECH, with a null or '01/01/0001' TRAFEBA
                // counting as open.
                string[] arrstrSQL =
                {
"Create or Replace View " + strNombreVista + " as " +
"SELECT PARTESI1.PIFECH Fecha, PARTESI1.PICONLIN Linea, PARTESI1.INMCOD Inmovilizado, INMOVILI.INMDES Descripción, TRIM(INMOVILI.INMEMPCOD) Empresa_Inmovilizado, ' ' Empresa_Costo, PARTESI1.PICOMEN Comentario, PARTESI1.PICENCOS Centro_Costo, PARTESI1.PITARITI Tipo_Tarifa, PARTESI1.PITARICOD Tarifa, PARTESI1.PIHORAS Unidades, PARTESI1.PIHORPREC Precio, Round(PARTESI1.PIHORAS * PARTESI1.PIHORPREC,2) as Total_Costo, PARTESI1.PIVUNI Unidades_Vendidas, PARTESI1.PIVPRE Precio_Venta, Round(PARTESI1.PIVUNI * PARTESI1.PIVPRE,2) as Total_Venta, PARTESI1.PIOBRA Obra, PARTESI1.PICAP Capitulo, PARTESI1.PIDES Descompuesto, PARTESI1.PIPROM Promocion, PARTESI1.PIPRE Presupuesto, PARTESI1.PIPAR Partida, PARTESI1.PISUB SubPartida, PARTESI1.PIINCOD CodInmovilizado, PARTESI1.PIAD1 CCosto1, PARTESI1.PIAD2 CCosto2, PARTESI1.PIAD3 CCosto3, PARTESI1.PIAD4 CCosto4, PARTESI1.PIGE1 GEstructura1, PARTESI1.PIGE2 GEstructura2, PARTESI1.PIGE3 GEstructura3, PARTESI1.PIGE4 GEstructura4, PARTESI1.PIGE5 GEstructura5, PARTESI1.PIGPT Trabajador " + 
"FROM PARTESI1 " +
"INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
"WHERE PARTESI1.PICENCOS = ' ' " +
"Union " +
"SELECT PARTESI1.PIFECH Fecha, PARTESI1.PICONLIN Linea, PARTESI1.INMCOD Inmovilizado, INMOVILI.INMDES Descripción, TRIM(INMOVILI.INMEMPCOD) Empresa_Inmovilizado, TRIM(OBRAS.OBREMP) Empresa_Costo, PARTESI1.PICOMEN Comentario, PARTESI1.PICENCOS Centro_Costo, PARTESI1.PITARITI Tipo_Tarifa, PARTESI1.PITARICOD Tarifa, PARTESI1.PIHORAS Unidades, PARTESI1.PIHORPREC Precio, Round(PARTESI1.PIHORAS * PARTESI1.PIHORPREC,2) as Total_Costo, PARTESI1.PIVUNI Unidades_Vendidas, PARTESI1.PIVPRE Precio_Venta, Round(PARTESI1.PIVUNI * PARTESI1.PIVPRE,2) as Total_Venta, PARTESI1.PIOBRA Obra, PARTESI1.PICAP Capitulo, PARTESI1.PIDES Descompuesto, PARTESI1.PIPROM Promocion, PARTESI1.PIPRE Presupuesto, PARTESI1.PIPAR Partida, PARTESI1.PISUB SubPartida, PARTESI1.PIINCOD CodInmovilizado, PARTESI1.PIAD1 CCosto1, PARTESI1.PIAD2 CCosto2, PARTESI1.PIAD3 CCosto3, PARTESI1.PIAD4 CCosto4, PARTESI1.PIGE1 GEstructura1, PARTESI1.PIGE2 GEstructura2, PARTESI1.PIGE3 GEstructura3, PARTESI1.PIGE4 GEstructura4, PARTESI1.PIGE5 GEstructura5, PARTESI1.PIGPT Trabajador " + 
"FROM PARTESI1 " +
"LEFT JOIN OBRAS ON (PARTESI1.PIOBRA = OBRAS.OBRCOD) " +
"INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
"WHERE PARTESI1.PICENCOS = 'OB' " +
"Union " +
"SELECT PARTESI1.PIFECH Fecha, PARTESI1.PICONLIN Linea, PARTESI1.INMCOD Inmovilizado, INMOVILI.INMDES Descripción, TRIM(INMOVILI.INMEMPCOD) Empresa_Inmovilizado, TRIM(PROMOCIO.PROMEMIBC) Empresa_Costo, PARTESI1.PICOMEN Comentario, PARTESI1.PICENCOS Centro_Costo, PARTESI1.PITARITI Tipo_Tarifa, PARTESI1.PITARICOD Tarifa, PARTESI1.PIHORAS Unidades, PARTESI1.PIHORPREC Precio, Round(PARTESI1.PIHORAS * PARTESI1.PIHORPREC,2) as Total_Costo, PARTESI1.PIVUNI Unidades_Vendidas, PARTESI1.PIVPRE Precio_Venta, Round(PARTESI1.PIVUNI * PARTESI1.PIVPRE,2) as Total_Venta, PARTESI1.PIOBRA Obra, PARTESI1.PICAP Capitulo, PARTESI1.PIDES Descompuesto, PARTESI1.PIPROM Promocion, PARTESI1.PIPRE Presupuesto, PARTESI1.PIPAR Partida, PARTESI1.PISUB SubPartida, PARTESI1.PIINCOD CodInmovilizado, PARTESI1.PIAD1 CCosto1, PARTESI1.PIAD2 CCosto2, PARTESI1.PIAD3 CCosto3, PARTESI1.PIAD4 CCosto4, PARTESI1.PIGE1 GEstructura1, PARTESI1.PIGE2 GEstructura2, PARTESI1.PIGE3 GEstructura3, PARTESI1.PIGE4 GEstructura4, PARTESI1.PIGE5 GEstructura5, PARTESI1.PIGPT Trabajador " + 
"FROM PARTESI1 " +
"LEFT JOIN PROMOCIO ON (PARTESI1.PIPROM = PROMOCIO.PROMCOD) " +
"INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
"WHERE PARTESI1.PICENCOS in ('PR','AL') " +
"Union " +
"SELECT PARTESI1.PIFECH Fecha, PARTESI1.PICONLIN Linea, PARTESI1.INMCOD Inmovilizado, INMOVILI.INMDES Descripción, TRIM(INMOVILI.INMEMPCOD) Empresa_Inmovilizado, TRIM(INM1.INMEMPCOD) Empresa_Costo, PARTESI1.PICOMEN Comentario, PARTESI1.PICENCOS Centro_Costo, PARTESI1.PITARITI Tipo_Tarifa, PARTESI1.PITARICOD Tarifa, PARTESI1.PIHORAS Unidades, PARTESI1.PIHORPREC Precio, Round(PARTESI1.PIHORAS * PARTESI1.PIHORPREC,2) as Total_Costo, PARTESI1.PIVUNI Unidades_Vendidas, PARTESI1.PIVPRE Precio_Venta, Round(PARTESI1.PIVUNI * PARTESI1.PIVPRE,2) as Total_Venta, PARTESI1.PIOBRA Obra, PARTESI1.PICAP Capitulo, PARTESI1.PIDES Descompuesto, PARTESI1.PIPROM Promocion, PARTESI1.PIPRE Presupuesto, PARTESI1.PIPAR Partida, PARTESI1.PISUB SubPartida, PARTESI1.PIINCOD CodInmovilizado, PARTESI1.PIAD1 CCosto1, PARTESI1.PIAD2 CCosto2, PARTESI1.PIAD3 CCosto3, PARTESI1.PIAD4 CCosto4, PARTESI1.PIGE1 GEstructura1, PARTESI1.PIGE2 GEstructura2, PARTESI1.PIGE3 GEstructura3, PARTESI1.PIGE4 GEstructura4, PARTESI1.PIGE5 GEstructura5, PARTESI1.PIGPT Trabajador " + 
"FROM PARTESI1 " +
"LEFT JOIN INMOVILI INM1 ON (PARTESI1.PIINCOD = INM1.INMCOD) " +
"INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
"WHERE PARTESI1.PICENCOS in ('GI','CI') " +
"Union " +
"SELECT PARTESI1.PIFECH Fecha, PARTESI1.PICONLIN Linea, PARTESI1.INMCOD Inmovilizado, INMOVILI.INMDES Descripción, TRIM(INMOVILI.INMEMPCOD) Empresa_Inmovilizado, TRIM(ADMON1.ADEMP) Empresa_Costo, PARTESI1.PICOMEN Comentario, PARTESI1.PICENCOS Centro_Costo, PARTESI1.PITARITI Tipo_Tarifa, PARTESI1.PITARICOD Tarifa, PARTESI1.PIHORAS Unidades, PARTESI1.PIHORPREC Precio, Round(PARTESI1.PIHORAS * PARTESI1.PIHORPREC,2) as Total_Costo, PARTESI1.PIVUNI Unidades_Vendidas, PARTESI1.PIVPRE Precio_Venta, Round(PARTESI1.PIVUNI * PARTESI1.PIVPRE,2) as Total_Venta, PARTESI1.PIOBRA Obra, PARTESI1.PICAP Capitulo, PARTESI1.PIDES Descompuesto, PARTESI1.PIPROM Promocion, PARTESI1.PIPRE Presupuesto, PARTESI1.PIPAR Partida, PARTESI1.PISUB SubPartida, PARTESI1.PIINCOD CodInmovilizado, PARTESI1.PIAD1 CCosto1, PARTESI1.PIAD2 CCosto2, PARTESI1.PIAD3 CCosto3, PARTESI1.PIAD4 CCosto4, PARTESI1.PIGE1 GEstructura1, PARTESI1.PIGE2 GEstructura2, PARTESI1.PIGE3 GEstructura3, PARTESI1.PIGE4 GEstructura4, PARTESI1.PIGE5 GEstructura5, PARTESI1.PIGPT Trabajador " + 
"FROM PARTESI1 " +
"LEFT JOIN ADMON1 ON (PARTESI1.PIAD1 = ADMON1.ADCOD1) " +
"INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
"WHERE PARTESI1.PICENCOS = 'CC' " +
"Union " +
"SELECT PARTESI1.PIFECH Fecha, PARTESI1.PICONLIN Linea, PARTESI1.INMCOD Inmovilizado, INMOVILI.INMDES Descripción, TRIM(INMOVILI.INMEMPCOD) Empresa_Inmovilizado, TRIM(GESTRU1.GEEMP) Empresa_Costo, PARTESI1.PICOMEN Comentario, PARTESI1.PICENCOS Centro_Costo, PARTESI1.PITARITI Tipo_Tarifa, PARTESI1.PITARICOD Tarifa, PARTESI1.PIHORAS Unidades, PARTESI1.PIHORPREC Precio, Round(PARTESI1.PIHORAS * PARTESI1.PIHORPREC,2) as Total_Costo, PARTESI1.PIVUNI Unidades_Vendidas, PARTESI1.PIVPRE Precio_Venta, Round(PARTESI1.PIVUNI * PARTESI1.PIVPRE,2) as Total_Venta, PARTESI1.PIOBRA Obra, PARTESI1.PICAP Capitulo, PARTESI1.PIDES Descompuesto, PARTESI1.PIPROM Promocion, PARTESI1.PIPRE Presupuesto, PARTESI1.PIPAR Partida, PARTESI1.PISUB SubPartida, PARTESI1.PIINCOD CodInmovilizado, PARTESI1.PIAD1 CCosto1, PARTESI1.PIAD2 CCosto2, PARTESI1.PIAD3 CCosto3, PARTESI1.PIAD4 CCosto4, PARTESI1.PIGE1 GEstructura1, PARTESI1.PIGE2 GEstructura2, PARTESI1.PIGE3 GEstructura3, PARTESI1.PIGE4 GEstructura4, PARTESI1.PIGE5 GEstructura5, PARTESI1.PIGPT Trabajador " + 
"FROM PARTESI1 " +
"LEFT JOIN GESTRU1 ON (PARTESI1.PIGE1 = GESTRU1.GECOD1) " +
"INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
"WHERE PARTESI1.PICENCOS = 'GE' " +
"Union " +
"SELECT PARTESI1.PIFECH Fecha, PARTESI1.PICONLIN Linea, PARTESI1.INMCOD Inmovilizado, INMOVILI.INMDES Descripción, TRIM(INMOVILI.INMEMPCOD) Empresa_Inmovilizado, TRIM((SELECT MAX(TRAEMP) FROM TRABAJA1 WHERE (TRAFEAL <= PARTESI1.PIFECH) and (TRAFEBA >= PARTESI1.PIFECH  OR TRAFEBA = '01/01/0001' OR TRAFEBA is null) AND TRAORDEN = PARTESI1.PIGPT)) as  Empresa_Costo, PARTESI1.PICOMEN Comentario, PARTESI1.PICENCOS Centro_Costo, PARTESI1.PITARITI Tipo_Tarifa, PARTESI1.PITARICOD Tarifa, PARTESI1.PIHORAS Unidades, PARTESI1.PIHORPREC Precio, Round(PARTESI1.PIHORAS * PARTESI1.PIHORPREC,2) as Total_Costo, PARTESI1.PIVUNI Unidades_Vendidas, PARTESI1.PIVPRE Precio_Venta, Round(PARTESI1.PIVUNI * PARTESI1.PIVPRE,2) as Total_Venta, PARTESI1.PIOBRA Obra, PARTESI1.PICAP Capitulo, PARTESI1.PIDES Descompuesto, PARTESI1.PIPROM Promocion, PARTESI1.PIPRE Presupuesto, PARTESI1.PIPAR Partida, PARTESI1.PISUB SubPartida, PARTESI1.PIINCOD CodInmovilizado, PARTESI1.PIAD1 CCosto1, PARTESI1.PIAD2 CCosto2, PARTESI1.PIAD3 CCosto3, PARTESI1.PIAD4 CCosto4, PARTESI1.PIGE1 GEstructura1, PARTESI1.PIGE2 GEstructura2, PARTESI1.PIGE3 GEstructura3, PARTESI1.PIGE4 GEstructura4, PARTESI1.PIGE5 GEstructura5, PARTESI1.PIGPT Trabajador " + 
"FROM PARTESI1 " +
"INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
"WHERE PARTESI1.PICENCOS = 'GP'"
                };

                // The array holds a single statement; each element runs in order on the caller's
                // BBDD object, and an exception skips any remaining ones and goes to the catch.
                foreach (String strSentencia in arrstrSQL)
                    objTransaccion.ExecuteNonQuery(strSentencia);
            }
            catch (Exception excepcion)
            {
                // The message spells the view name in upper case on its own, separate from
                // strNombreVista, so renaming the view means changing both.
                Log.LogException(excepcion, "Error al crear la vista VL_MAQ_EMPRESA");
                // Rethrown after logging so the failure still reaches the caller, which owns the
                // BBDD object.
                throw excepcion;
            }
        }
        #endregion

    }
}

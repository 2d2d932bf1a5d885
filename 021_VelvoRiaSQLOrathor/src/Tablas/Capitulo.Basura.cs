using System;
using System.Data;
using System.Data.OleDb;

using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public partial class Capitulo
    {

        /// <summary>
        /// Devuelve el importe de venta imputado en la medición en la fecha indicada para el capítulo
        /// de producción en función de los valores de la medición.
        /// De aquellos partes de venta cuyo capítulo sea un capitulo de 1ª medición solo se calcula el importe de la parte
        /// incremental de la medición actual respecto de la anterior.
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeMed"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal ValorMedicionBasuraMAT(string sCodigoObra, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // Adds three amounts for the same measurement date, all restricted to the production
            // budget and to measurement rows whose chapter is null or not one of that budget's
            // chapters. One sum is per unit item, one through auxiliary items, and one for items
            // flagged with ParDesOPar = 1.
            string sPresu;
            string sSQLMAQ;
            string sSQLPA;
            string sSQLMO;
            decimal dSumaMAQ;
            decimal dSumaPA;
            decimal dSumaMO;

            // Tomamos el presupuesto de producción
            sPresu = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            // Calculamos el total de la parte correspondiente a la maquinaria en la medición actual

            sSQLMAQ = "SELECT SUM(Importe) " +
                      " FROM ( " +
                      "SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                      "MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
                      "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                      "FROM ((MedProdu INNER JOIN ParDesco  " +
                      "ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                      "INNER JOIN ParDesc3 " +
                      "ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  " +
                      "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " +
                      "WHERE ParDesOPar <> 1  " +
                      "GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip)  " +
                      "WHERE Obra = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND " +
                      "(Capitulo IS NULL OR Capitulo NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + ")) AND " +
                      "Presu = " + objBBDD.SQL.TratarCadena(sPresu) + " AND (Tipo = 'MAT' OR Tipo = 'GGE') " +
                      " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Like the query above, this one keeps only rows whose unit type is MAT or GGE. It
            // reaches the units through ParDesc2 and ParAuxi3, so each row is multiplied by two
            // quantities before the unit price. For example, 10 measured × 2 auxiliary × 3 units ×
            // 1.5 price gives 90.
            sSQLMO = "SELECT SUM(Importe) " +
                      " FROM( " +
                      " SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                      "MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
                      "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                      "FROM ((((MedProdu INNER JOIN ParDesco  " +
                      "ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                      "INNER JOIN ParDesc2 " +
                      "ON MedProdu.ObrCod = ParDesc2.ObrCod  AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                      "INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                      "INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                      "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod  " +
                      "WHERE ParDesOPar <> 1  GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip)  " +
                      "WHERE Obra = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND " +
                      "(Capitulo IS NULL OR Capitulo NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + ")) AND " +
                      "Presu = " + objBBDD.SQL.TratarCadena(sPresu) + " AND (Tipo = 'MAT' OR Tipo = 'GGE') " +
                      " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Calculamos el total de la parte correspondiente a la mano de obra en la medición actual
            sSQLPA = "SELECT SUM(Importe) " +
                      " FROM ( " +
                      "SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                      "MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                      " SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
                      "FROM MedProdu INNER JOIN ParDesco  " +
                      "ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod " +
                      "WHERE ParDesOPar = 1 " +
                      "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha) " +
                      "WHERE Obra = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND " +
                      "(Capitulo IS NULL OR Capitulo NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + ")) AND " +
                      "Presu = " + objBBDD.SQL.TratarCadena(sPresu) + " " +
                      " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);


            // Each query is a single SUM, so the three can run in any order. The total is not
            // rounded here, unlike the CostoReal methods.
            dSumaMAQ = objBBDD.ExecuteDecimal(sSQLMAQ);

            dSumaPA = objBBDD.ExecuteDecimal(sSQLPA);

            dSumaMO = objBBDD.ExecuteDecimal(sSQLMO);

            // Items with ParDesOPar = 1 are priced directly with ParDesPc2 and are excluded from
            // the other two sums. Because the split is on that flag, no row is counted twice.
            return dSumaMAQ + dSumaPA + dSumaMO;
        }


        /// <summary>
        /// Devuelve el importe de producción imputado en la medición en el intervalo de fechas indicado para el capítulo
        /// de producción en función de los valores de la medición. Si no existe medición en la fecha inicio, se obtendrá
        /// lo imputado hasta la fecha fin. Si no existe fecha fin, el resultado se emite a cero.
        /// De aquellos partes de producción cuyo capítulo sea un capitulo de 1ª medición solo se calcula el importe de la parte
        /// incremental de la medición actual respecto de la anterior
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PeriodoProduccionBasura(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Period amount from two measurement snapshots. When both dates have a measurement,
            // the result is end minus start. For example, 1500 at the end and 1200 at the start
            // gives 300. When only the end date has one, the whole end value is returned. In every
            // other case the result is 0.
            bool blnExisteMedicionInicio;
            bool blnExisteMedicionFin;

            blnExisteMedicionInicio = MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            blnExisteMedicionFin = MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    // The end value is computed first and the start value is subtracted from it.
                    // If the start value is larger, the result is negative.
                    return ValorMedicionBasura(sCodigoObra, objDateTimeFin, objBBDD) - ValorMedicionBasura(sCodigoObra, objDateTimeInicio, objBBDD);
                }
            }
            // There is a start measurement but none at the end, so nothing is imputed.
            if (blnExisteMedicionInicio && !blnExisteMedicionFin)
            {
                return 0;
            }
            if (!blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasura(sCodigoObra, objDateTimeFin, objBBDD);
                }
            }

            // Neither date has a measurement.
            return 0;
        }

        /// <summary>
        /// Devuelve el importe de subcontrato imputado en la medición en el intervalo de fechas indicado para el capítulo
        /// de producción en función de los valores de la medición. Si no existe medición en la fecha inicio, se obtendrá
        /// lo imputado hasta la fecha fin. Si no existe fecha fin, el resultado se emite a cero.
        /// De aquellos partes de producción cuyo capítulo sea un capitulo de 1ª medición solo se calcula el importe de la parte
        /// incremental de la medición actual respecto de la anterior
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PeriodoProduccionBasuraSUB(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same period rule as PeriodoProduccionBasura, applied to the SUB value: end minus
            // start when both measurements exist, the end value alone when only the end exists,
            // and 0 otherwise.
            bool blnExisteMedicionInicio;
            bool blnExisteMedicionFin;

            blnExisteMedicionInicio = MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            blnExisteMedicionFin = MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasuraSUB(sCodigoObra, objDateTimeFin, objBBDD) - ValorMedicionBasuraSUB(sCodigoObra, objDateTimeInicio, objBBDD);
                }
            }
            if (blnExisteMedicionInicio && !blnExisteMedicionFin)
            {
                return 0;
            }
            if (!blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasuraSUB(sCodigoObra, objDateTimeFin, objBBDD);
                }
            }

            return 0;
        }

        /// <summary>
        /// Devuelve el importe de mano de obra imputado en la medición en el intervalo de fechas indicado para el capítulo
        /// de producción en función de los valores de la medición. Si no existe medición en la fecha inicio, se obtendrá
        /// lo imputado hasta la fecha fin. Si no existe fecha fin, el resultado se emite a cero.
        /// De aquellos partes de producción cuyo capítulo sea un capitulo de 1ª medición solo se calcula el importe de la parte
        /// incremental de la medición actual respecto de la anterior
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PeriodoProduccionBasuraMO(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same period rule, applied to the MO value.
            bool blnExisteMedicionInicio;
            bool blnExisteMedicionFin;

            blnExisteMedicionInicio = MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            blnExisteMedicionFin = MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasuraMO(sCodigoObra, objDateTimeFin, objBBDD) - ValorMedicionBasuraMO(sCodigoObra, objDateTimeInicio, objBBDD);
                }
            }
            if (blnExisteMedicionInicio && !blnExisteMedicionFin)
            {
                return 0;
            }
            if (!blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasuraMO(sCodigoObra, objDateTimeFin, objBBDD);
                }
            }

            return 0;
        }

        /// <summary>
        /// Devuelve el importe de maquinaria imputado en la medición en el intervalo de fechas indicado para el capítulo
        /// de producción en función de los valores de la medición. Si no existe medición en la fecha inicio, se obtendrá
        /// lo imputado hasta la fecha fin. Si no existe fecha fin, el resultado se emite a cero.
        /// De aquellos partes de producción cuyo capítulo sea un capitulo de 1ª medición solo se calcula el importe de la parte
        /// incremental de la medición actual respecto de la anterior
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PeriodoProduccionBasuraMAQ(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same period rule, applied to the MAQ value.
            bool blnExisteMedicionInicio;
            bool blnExisteMedicionFin;

            blnExisteMedicionInicio = MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            blnExisteMedicionFin = MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasuraMAQ(sCodigoObra, objDateTimeFin, objBBDD) - ValorMedicionBasuraMAQ(sCodigoObra, objDateTimeInicio, objBBDD);
                }
            }
            if (blnExisteMedicionInicio && !blnExisteMedicionFin)
            {
                return 0;
            }
            if (!blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasuraMAQ(sCodigoObra, objDateTimeFin, objBBDD);
                }
            }

            return 0;
        }

        /// <summary>
        /// Devuelve el importe de material imputado en la medición en el intervalo de fechas indicado para el capítulo
        /// de producción en función de los valores de la medición. Si no existe medición en la fecha inicio, se obtendrá
        /// lo imputado hasta la fecha fin. Si no existe fecha fin, el resultado se emite a cero.
        /// De aquellos partes de producción cuyo capítulo sea un capitulo de 1ª medición solo se calcula el importe de la parte
        /// incremental de la medición actual respecto de la anterior
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PeriodoProduccionBasuraMAT(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same period rule, applied to the MAT value.
            bool blnExisteMedicionInicio;
            bool blnExisteMedicionFin;

            blnExisteMedicionInicio = MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            blnExisteMedicionFin = MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasuraMAT(sCodigoObra, objDateTimeFin, objBBDD) - ValorMedicionBasuraMAT(sCodigoObra, objDateTimeInicio, objBBDD);
                }
            }
            if (blnExisteMedicionInicio && !blnExisteMedicionFin)
            {
                return 0;
            }
            if (!blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorMedicionBasuraMAT(sCodigoObra, objDateTimeFin, objBBDD);
                }
            }

            return 0;
        }

        /// <summary>
        /// Función que devuelve el importe de venta de una fecha de medición para un capítulo de producción basado en los
        /// valores de importe de venta establecidos en los partes de venta
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeMed"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal ValorVentasBasura(string sCodigoObra, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // Sale value for one measurement date. Every measured item is priced with ParDesPv2,
            // with no ParDesOPar or unit-type split. Chapters that belong to the production budget
            // are left out.
            string sPrespu;
            string sSQLPA;
            decimal dSumaPA;

            // Tomamos el presupuesto de producción
           sPrespu = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

           // Calculamos el total de la parte correspondiente a la medición actual

           sSQLPA = "SELECT SUM(Importe) " +
                     " FROM ( " +
                     "SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                     "MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                     " SUM(MedProdu.MedMeter * ParDesCo.ParDesPv2) AS Importe " +
                     "FROM MedProdu INNER JOIN ParDesco " +
                     "ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod " +
                     "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha) " +
                     "WHERE Obra = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND " +
                     "(Capitulo IS NULL OR Capitulo NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPrespu) + ")) AND " +
                     "Presu = " + objBBDD.SQL.TratarCadena(sPrespu) + " " +
                     " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

           // This value is not rounded. The period difference built on it keeps full precision.
           dSumaPA = objBBDD.ExecuteDecimal(sSQLPA);

           return dSumaPA;
        }

        /// <summary>
        /// Devuelve el importe de ventas imputado en la medición en el intervalo de fechas indicado para el capítulo
        /// de producción en función de los valores de la medición. Si no existe medición en la fecha inicio, se obtendrá
        /// lo imputado hasta la fecha fin. Si no existe fecha fin, el resultado se emite a cero.
        /// De aquellos partes de ventas cuyo capítulo sea un capitulo de 1ª medición solo se calcula el importe de la parte
        /// incremental de la medición actual respecto de la anterior
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PeriodoVentasBasura(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same period rule as the production methods, using sale values. The existence checks
            // are made against MedProdu for both dates.
            bool blnExisteMedicionInicio;
            bool blnExisteMedicionFin;

            blnExisteMedicionInicio = MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            blnExisteMedicionFin = MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorVentasBasura(sCodigoObra, objDateTimeFin, objBBDD) - ValorVentasBasura(sCodigoObra, objDateTimeInicio, objBBDD);
                }
            }
            if (blnExisteMedicionInicio && !blnExisteMedicionFin)
            {
                return 0;
            }
            if (!blnExisteMedicionInicio)
            {
                if (blnExisteMedicionFin)
                {
                    return ValorVentasBasura(sCodigoObra, objDateTimeFin, objBBDD);
                }
            }

            return 0;
        }

        /// <summary>
        /// Función que devuelve el valor del importe de coste real imputado en las fechas
        /// establecidas para un capítulo de producción
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal CostoRealBasura(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Real cost outside the budget chapters, made of labour, machinery and material.
            // Subcontracts are not included; they come from CostoRealBasuraSUB.
            decimal dCRMO;
            decimal dCRMAQ;
            decimal dCRMT;
            decimal dCRTotal;

            dCRMO = CostoRealBasuraMO(sCodigoObra, objDateTimeInicio, objDateTimeFin, objBBDD);
            dCRMAQ = CostoRealBasuraMAQ(sCodigoObra, objDateTimeInicio, objDateTimeFin, objBBDD);
            dCRMT = CostoRealBasuraMAT(sCodigoObra, objDateTimeInicio, objDateTimeFin, objBBDD);

            // Each part has already been rounded to 2 decimals, so the total is a sum of rounded
            // parts. The final rounding only matters if that sum carries more decimals.
            dCRTotal = dCRMO + dCRMAQ + dCRMT;

            return decimal.Round(dCRTotal, 2);
        }

        /// <summary>
        /// Función que devuelve el valor del importe de subcontrato imputado en el coste real en las fechas
        /// establecidas para un capítulo de producción
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal CostoRealBasuraSUB(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Subcontract cost by posting date. BETWEEN includes both the start and the end date.
            string sSQL;
            string sPresu;
            decimal dCRSUB;

            // Tomamos el presupuesto de producción
            sPresu = ObraPres.PresuProduccion(sCodigoObra, objBBDD);


            // FsCapCod IS NULL is tested on its own because NOT IN against a null value is not
            // true, so rows without a chapter would otherwise be dropped. The same pattern is used
            // in every query in this file.
            sSQL = "SELECT SUM(FsGlBasi) FROM SUBCOFAL WHERE ObrCod = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " " +
                   " AND (FsCapCod IS NULL OR FsCapCod NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + "))" +
                   " AND FsGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            dCRSUB = objBBDD.ExecuteDecimal(sSQL);

            return decimal.Round(dCRSUB, 2);
        }

        /// <summary>
        /// Función que devuelve el valor del importe de coste real en mano de obra imputado en las fechas
        /// establecidas para un capítulo de producción
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal CostoRealBasuraMO(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Labour cost is hours × hourly price from ParTra. Only rows whose trimmed cost centre
            // is 'OB' and that have both values are included.
            string sSQL;
            string sPresu;
            decimal dCRMO;

            // Tomamos el presupuesto de producción
            sPresu = ObraPres.PresuProduccion(sCodigoObra, objBBDD);


            // TRIM lets cost-centre codes stored with padding still match 'OB'.
            sSQL = "SELECT SUM(PHoras * PHorPrec) FROM ParTra " +
                   " WHERE PObra = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TRIM(PCenCos) = 'OB' " +
                   " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL" +
                   " AND (PCap IS NULL OR PCap NOT IN " +
                   "(SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + "))" +
                   " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            dCRMO = objBBDD.ExecuteDecimal(sSQL);

            return decimal.Round(dCRMO, 2);
        }

        /// <summary>
        /// Función que devuelve el valor del importe de coste real en maquinaria imputado en las fechas
        /// establecidas para un capítulo de producción
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal CostoRealBasuraMAQ(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Machinery cost is hours × hourly price from PartesI1. It uses the same centre, null
            // and chapter rules as the labour query.
            string sSQL;
            string sPresu;
            decimal dCRMAQ;

            // Tomamos el presupuesto de producción
            sPresu = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            sSQL = "SELECT SUM(PIHoras * PIHorPrec) FROM PartesI1 " +
                   " WHERE PIObra = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TRIM(PICenCos) = 'OB' " +
                   " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL" +
                   " AND (PICap IS NULL OR PICap NOT IN " +
                   "(SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + "))" +
                   " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            dCRMAQ = objBBDD.ExecuteDecimal(sSQL);

            return decimal.Round(dCRMAQ, 2);
        }

        /// <summary>
        /// Función que devuelve el valor del importe de coste real en material imputado en las fechas
        /// establecidas para un capítulo de producción
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal CostoRealBasuraMAT(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Material real cost for the date range, built from six sums. Two come from invoice
            // lines, two from CosGiol entries of type G and type I, and two from INTART1 lines
            // matched on different obra fields.
            string sSQL;
            string sSQLOB;
            string sSQLGGE;
            string sSQLGI;
            string sSQLIGE;
            string sSQLINT;
             string sPresu;
            decimal dCRGGE;
            decimal dCRGGEOB;
            decimal dCRIGE;
            decimal dCRINT;
            decimal dCRINTOB;
            decimal dCRGI;
            decimal dCRT;


            // Tomamos el presupuesto de producción
            sPresu = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            // Invoice lines that carry an article code are priced as units × price less the
            // percentage discount. For example, 10 × 5 with FCGLDto = 20 gives 50 − 10 = 40.
            sSQL = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) FROM CosFaol " +
                   " WHERE FCGLObr = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND FCGLCosto = 'OB' " +
                    " AND (FCGLCap IS NULL OR FCGLCap NOT IN(SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + "))" +
                   " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL " +
                   " AND FCGLPrec IS NOT NULL " +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            // Invoice lines without an article code (blank or null) use the stored FCGLBasI base
            // instead. Zero bases are excluded. The two invoice queries therefore split the lines
            // on the article code and never overlap.
            sSQLINT = "SELECT SUM(FCGLBasI) FROM CosFaol " +
                   " WHERE FCGLObr = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND FCGLCosto = 'OB' " +
                    " AND (FCGLCap IS NULL OR FCGLCap NOT IN(SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + "))" +
                   " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL" +
                   " AND FCGLPrec IS NOT NULL AND FCGLBasI != 0 " +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            // Type G entries are added to the total.
            sSQLGGE = "SELECT SUM(GILImp) FROM CosGiol " +
                   " WHERE GILObr = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND GILCosto = 'OB' AND GILTip = 'G'" +
                    " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + "))" +
                   " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            sSQLIGE = "SELECT SUM(GILImp) FROM CosGiol " +
                   " WHERE GILObr = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND GILCosto = 'OB' AND GILTip = 'I' " +
                    " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + "))" +
                   " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            // INTART1 lines where LIIDObr and LIIDCap match. Their sum, dCRINTOB, is added to the
            // total.
            sSQLGI = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1 " +
                   " WHERE LIIDObr = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND LIIDCost = 'OB' " +
                   "AND LIArtPc IS NOT NULL " +
                   " AND LIArtUni IS NOT NULL" +
                    " AND (LIIDCap IS NULL OR LIIDCap NOT IN(SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + ")) AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            // INTART1 lines where LIIOObr and LIIOCap match. Their sum, dCRGI, is subtracted from
            // the total. A line whose two obra fields are both this obra is added and subtracted,
            // so it cancels out.
            sSQLOB = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1 " +
                   " WHERE LIIOObr = " + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND " +
                   " LIIOCost = 'OB' AND LIArtPc IS NOT NULL" +
                   " AND LIArtUni IS NOT NULL" +
                    " AND (LIIOCap IS NULL OR LIIOCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod =" + objBBDD.SQL.TratarCadena(sCodigoObra) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sPresu) + ")) AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            dCRGGEOB = objBBDD.ExecuteDecimal(sSQL);

            dCRINT = objBBDD.ExecuteDecimal(sSQLINT);

            dCRGGE = objBBDD.ExecuteDecimal(sSQLGGE);

            dCRIGE = objBBDD.ExecuteDecimal(sSQLIGE);

            dCRGI = objBBDD.ExecuteDecimal(sSQLOB);

            dCRINTOB = objBBDD.ExecuteDecimal(sSQLGI);

            // For example, 40 + 10 + 5 − 2 + 30 − 8 = 75. Each variable holds the result of the
            // query it is assigned from above, not the query its name suggests.
            dCRT = dCRGGEOB + dCRINT + dCRGGE - dCRIGE + dCRINTOB - dCRGI;

            return decimal.Round(dCRT, 2);
        }

         /// <summary>
        /// Devuelve si existe el presupuesto proporcionado para la obra proporcionada
        /// </summary>
        /// <param name="sObrCod"></param>
        /// <param name="sTPreCod"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Boolean ExistePresupuesto(string sObrCod, string sTPreCod, BBDD objBBDD)
        {
            // Returns true when CAPITULO has at least one chapter for this obra and budget.
            DataTable objTabla = new DataTable();
            string sSQL;

            sSQL = "SELECT ObrCod FROM CAPITULO WHERE " +
                    " ObrCod = " + objBBDD.SQL.TratarCadena(sObrCod) +
                    " AND TPreCod = " + objBBDD.SQL.TratarCadena(sTPreCod);

            objBBDD.CargarDataTable(objTabla, sSQL);

            if (objTabla.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

         /// <summary>
        /// Devuelve si existe otro presupuesto diferente del proporcionado para la obra proporcionado en la tabla de capitulos
        /// Si solo existe el presupuesto proporcionado no devuelve nada.
        /// </summary>
        /// <param name="sObrCod"></param>
        /// <param name="sTPreCod"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Boolean ExisteOtroPresupuesto(string sObrCod, string sTPreCod, BBDD objBBDD)
        {
            DataTable objTabla = new DataTable();
            string sSQL;

            // If the given budget has no chapters, the result is false even when other budgets do
            // have them.
            if (ExistePresupuesto(sObrCod, sTPreCod, objBBDD))
            {
                // Looks for any chapter row of the same obra under a different budget code.
                sSQL = "SELECT ObrCod FROM CAPITULO WHERE " +
                        " ObrCod = " + objBBDD.SQL.TratarCadena(sObrCod) +
                        " AND TPreCod <> " + objBBDD.SQL.TratarCadena(sTPreCod);

                objBBDD.CargarDataTable(objTabla, sSQL);

                if (objTabla.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Obtiene el valor de las unidades contratadas para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal UnidadesContratadas(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            // This and the following readers each return one column of the chapter row, taken from
            // the production budget of the obra. That budget is looked up again on every call.
            string sSQL;

            sSQL = "SELECT CSUniCon FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor de las unidades pendientes de ejecución de un capítulo concreto para la obra establecida
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal UnidadesPendientesEjecucion(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSUniPenEj FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor del Precio Previsto Proyecto para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PrecioPrevistoProyecto(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSPrePPro FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor del Precio de Venta para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PrecioVenta(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSPv3 FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor de las unidades marcadas en la obra para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal UnidadesMarcadoMaquinaria(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSSUniMaq FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor de las unidades marcadas en la obra para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal UnidadesMarcadoPartidas(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSSUniPA FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor de las unidades marcadas en la obra para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal UnidadesMarcadoManoObra(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSSUniMO FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor de las unidades marcadas en la obra para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal UnidadesMarcadoMaterial(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSSUniMT FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor de las unidades marcadas en la obra para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal UnidadesMarcadoTotales(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSSUniTot FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

         /// <summary>
        /// Obtiene el valor del importe de la maquinaria marcado en la obra para un capítulo concreto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal ImporteMarcadoMaquinaria(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            string sSQL;

            sSQL = "SELECT CSSImpMaq FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objBBDD.ExecuteDecimal(sSQL);
        }


     }

}

/*
 * Builds DataTables of planned and actual cost lines for one work code by putting SQL text
 * together and running it through the BBDD wrapper. Each public method first passes its string
 * arguments through TextoSQL so they can sit inside quoted SQL literals. It then builds one or
 * more queries, choosing Access syntax or the other dialect where functions differ, and loads
 * every result into one new DataTable with CargarDataTable. dtDescomposicionUnitarios returns a
 * table named "Unitarios" with quantities measured between two dates. The overloaded
 * dtCostosReales methods for labour, machinery and materials return tables named "CostoReal",
 * narrowed further by each extra argument.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.Listados;
namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    public partial class CostosUniArt
    {
        #region "Gest Costos Unitario"
        /// <summary>
        /// Returns the quantity and amount of one unit code used by one decomposed item of one
        /// chapter, between two measurement dates. Two grouped queries load into the same table:
        /// one takes units used directly by the item and one takes units reached through auxiliary
        /// items. Rows measured at the end date count as positive and rows measured at the start
        /// date as negative, so each SUM(Numero) is the growth over the period. Example: MedMeter
        /// 10 at the start and 25 at the end with a unit factor of 2 gives 50 - 20 = 30, and
        /// Importe = 30 * Precio.
        /// </summary>
        public static DataTable dtDescomposicionUnitarios(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN,DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            // The budget code is looked up with the raw work code, before sObraIN is escaped. Its
            // result is escaped next because it is also inlined into both queries as the TPreCod
            // filter.
            string sPresuIniciaCertificaciones = ObraPres.PresuProduccion(sObraIN, objBBDD);
            sUnitario = TextoSQL(sUnitario);
            sObraIN = TextoSQL(sObraIN);
            sCapituloIN = TextoSQL(sCapituloIN);
            sDescompIN = TextoSQL(sDescompIN);
            sPresuIniciaCertificaciones = TextoSQL(sPresuIniciaCertificaciones);
            // fase uno cargar 
            string sSQL ;
            // Access has no DECODE, so its branch uses IIF. The WHERE clause keeps only rows at
            // the start or end date, so "not the end date" in IIF means the start date. If the two
            // dates are equal, every row matches the end date and counts once, as positive.
            if (objBBDD.IsAccess())
            {
                sSQL = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                                  " FROM (" +
                                  " SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, "+
                                  " IIF(MedProdu.MedFecha ="+ objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                                  " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                  " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                                  " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                                  " WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sPresuIniciaCertificaciones + "' AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ") " +
                                  " AND ParDesc3.ParUniCod = '" + sUnitario + "' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            else
            {
                // Same query for the other dialect: DECODE maps the end date to the positive
                // product and the start date to the negative one. The dates inside DECODE are
                // formatted with TratarFecha2, while the WHERE clause uses TratarFecha.
                sSQL = " SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                        " FROM (SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, "+
                        " DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," + objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                        " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" + 
                        " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)"+
                        " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                        " WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sPresuIniciaCertificaciones + "' AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ") " +
                        " AND ParDesc3.ParUniCod = '" + sUnitario + "' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            // Phase one loads unit codes linked directly to the decomposed item through ParDesc3,
            // with quantity MedMeter * ParDUniUni.
            objBBDD.CargarDataTable(dt, sSQL);
            // fase dos cargar
         
                string sSQL2;
                if (objBBDD.IsAccess())
                {
                    // Phase two follows the chain ParDesc2 → ParAuxil/ParAuxi3 → ParUnit, so the
                    // quantity multiplies three factors: measured amount, auxiliaries per item and
                    // units per auxiliary. Only this phase also excludes chapter codes starting
                    // with '#'.
                    sSQL2 = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                                      " FROM (" +
                                      " SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario, "+
                                      " IIF(MedProdu.MedFecha ="+ objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                                      " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                      " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                                      " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                                      " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                                      " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
                                      " WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sPresuIniciaCertificaciones + "' AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")"+ 
                                      " AND MedProdu.MedCapCod NOT LIKE '#%'  AND ParUnit.ParUniCod = '" + sUnitario + "' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
                }
                else
                {
                    // Same auxiliary-chain query for the other dialect, with DECODE and
                    // TratarFecha2 in place of IIF.
                    sSQL2 = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                    " FROM (" +
                    " SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario, "+
                    " DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ),"+ objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                    " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" + 
                    " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)"+
                    " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)"+
                    " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)"+
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
                    " WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sPresuIniciaCertificaciones + "' AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                    " AND MedProdu.MedCapCod NOT LIKE '#%'  AND ParUnit.ParUniCod = '" + sUnitario + "' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            // The second result goes into the same DataTable. Grouping happens inside each query,
            // so a unit code present in both phases can appear in two rows that are not summed
            // together.
            objBBDD.CargarDataTable(dt, sSQL2);

            dt.TableName = "Unitarios";
            return dt;
        }
        #endregion
        #region "Gest Cost Real"
        #region "Mano de Obra"
        /// <summary>
        /// Labour cost lines for one unit code across every chapter of the work whose code does not
        /// start with '#'. Rows come from ParTra joined to Trabajad and are limited to cost centre
        /// 'OB' after trimming. Dates run from start to end inclusive through BETWEEN. Importe is
        /// rate times hours, so 8 hours at 15 gives 120.
        /// </summary>
        public static DataTable dtCostosRealesMAO(string sObraIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin,  BBDD objBBDD)
        {
             DataTable dt = new DataTable();
            sObraIN = TextoSQL(sObraIN);
            sUnitario = TextoSQL(sUnitario);
            string sSQL ;
            // The two branches differ only in string concatenation for Nombre: Access uses + and
            // the other dialect uses ||. The three name parts are trimmed and joined with single
            // spaces.
            if (objBBDD.IsAccess())
            {
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' " +
                        " AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND Partra.PUniCod = '" + sUnitario + "'";
            }
            else
            {
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' " +
                        " AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND Partra.PUniCod = '" + sUnitario + "'";
            }
            objBBDD.CargarDataTable(dt, sSQL);
            dt.TableName = "CostoReal";
            return dt;
        }

        /// <summary>
        /// Labour cost overload narrowed to one exact chapter, PCap = sCapituloIN, in place of the
        /// '#' exclusion.
        /// </summary>
        public static DataTable dtCostosRealesMAO(string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            sObraIN = TextoSQL(sObraIN);
            sCapituloIN = TextoSQL(sCapituloIN);
            sUnitario = TextoSQL(sUnitario);
            string sSQL ;
            // Same dialect split as the whole-work overload, affecting only how the worker name is
            // put together.
            if (objBBDD.IsAccess())
            {
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' " +
                        " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND Partra.PUniCod = '" + sUnitario + "'";
            }
            else
            {
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' " +
                        " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND Partra.PUniCod = '" + sUnitario + "'";
            }

            objBBDD.CargarDataTable(dt, sSQL);
            dt.TableName = "CostoReal";
            return dt;
        }

        /// <summary>
        /// Labour cost overload narrowed to one chapter and one decomposed item (PDes). It is
        /// otherwise the same as the chapter overload.
        /// </summary>
        public static DataTable dtCostosRealesMAO(string sObraIN, string sCapituloIN, string sDescompIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin,   BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            sObraIN = TextoSQL(sObraIN);
            sCapituloIN = TextoSQL(sCapituloIN);
            sDescompIN = TextoSQL(sDescompIN);
            sUnitario = TextoSQL(sUnitario);
            string sSQL ;
            // Only the Nombre concatenation operator differs between these branches.
            if (objBBDD.IsAccess())
            {
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' " +
                        " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PDes ='" + sDescompIN + "' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND Partra.PUniCod = '" + sUnitario + "'";
            }
            else
            {
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' " +
                        " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PDes ='" + sDescompIN + "' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND Partra.PUniCod = '" + sUnitario + "'";
            }
            
            objBBDD.CargarDataTable(dt, sSQL);
            dt.TableName = "CostoReal";
            return dt;
        }
        #endregion

        #region "Maquinaria"
        /// <summary>
        /// Machinery cost lines for one unit code across all chapters not starting with '#', from
        /// PartesI1 joined to Inmovili. Cost centre 'OB' is compared after trimming. Importe is
        /// PIHorPrec * PIHoras. Unlike labour, the query has no dialect branch: the same text runs
        /// on every database.
        /// </summary>
        public static DataTable dtCostosRealesMAQ(string sObraIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin,  BBDD objBBDD)
        {     
            DataTable dt = new DataTable();
            sObraIN = TextoSQL(sObraIN);
            sUnitario = TextoSQL(sUnitario);
            string sSQL ;
            // A null sUnitario becomes an empty string when concatenated, so the filter compares
            // against '' and does not match every unit code.
            sSQL = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
                    " FROM PartesI1  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod "+
                    " WHERE PIObra = '" + sObraIN + "' AND TRIM(PartesI1.PICenCos) = 'OB' AND" +
                    " PICap NOT LIKE '#%' AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND PartesI1.PIUniCod = '" + sUnitario + "'";
            objBBDD.CargarDataTable(dt, sSQL);
            dt.TableName = "CostoReal";
            return dt;
        }

        /// <summary>
        /// Machinery overload narrowed to an exact chapter code in place of the '#' exclusion.
        /// </summary>
        public static DataTable dtCostosRealesMAQ(string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin,  BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            sObraIN = TextoSQL(sObraIN);
            sCapituloIN = TextoSQL(sCapituloIN);
            sUnitario = TextoSQL(sUnitario);
            string sSQL ;
            sSQL = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
                    " FROM PartesI1  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                    " WHERE PIObra = '" + sObraIN + "' AND TRIM(PartesI1.PICenCos) = 'OB' AND" +
                    " PICap = '" + sCapituloIN + "' AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND PartesI1.PIUniCod = '" + sUnitario + "'";
            objBBDD.CargarDataTable(dt, sSQL);
            dt.TableName = "CostoReal";
            return dt;
        }
        /// <summary>
        /// Machinery overload narrowed to one chapter and one decomposed item (PIDes).
        /// </summary>
        public static DataTable dtCostosRealesMAQ(string sObraIN, string sCapituloIN, string sDescompIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin,   BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            sObraIN = TextoSQL(sObraIN);
            sCapituloIN = TextoSQL(sCapituloIN);
            sDescompIN = TextoSQL(sDescompIN);
            sUnitario = TextoSQL(sUnitario);
            string sSQL ;
            sSQL = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
                    " FROM PartesI1  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                    " WHERE PIObra = '" + sObraIN + "' AND TRIM(PartesI1.PICenCos) = 'OB' AND" +
                    " PICap = '" + sCapituloIN + "' AND PIDes = '" + sDescompIN + "' AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND PartesI1.PIUniCod = '" + sUnitario + "'";
            objBBDD.CargarDataTable(dt, sSQL);
            dt.TableName = "CostoReal";
            return dt;
        }
        #endregion

        #region "Materiales"
        /// <summary>
        /// Material cost lines for one unit code from six sources loaded one after another into the
        /// same table. These are itemised invoice lines, global invoice lines, expenses, income,
        /// and internal transfers into and out of the work. Income and outgoing transfers are
        /// negated so that summing Importe gives a net cost. After loading, transfer rows get their
        /// Concepto replaced by an article description.
        /// </summary>
        public static DataTable dtCostosRealesMAT(string sObraIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            sObraIN = TextoSQL(sObraIN);
            sUnitario = TextoSQL(sUnitario);
            string sSQLFactura;
            string sSQLFacturaGlobal;
            string sSQLGastos;
            string sSQLIngresos;
            string sSQLInterDestino; 
            string sSQLInterOrigen;
           
            // Invoice lines that carry an article code. Importe is gross minus a percentage
            // discount: 10 units at 4 with FCGLDto 5 gives 40 - 2 = 38. The expression goes
            // through objBBDD.SQL.BugDecimal before being inlined.
            sSQLFactura = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                    objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)") + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                    " FROM CosFaol WHERE FCGLObr = '" + sObraIN +
                    "' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%' AND FCGLCodUni = '" + sUnitario + "'";

            // Invoice lines without an article code (blank or NULL) are the complement of the
            // previous query, so no invoice line is picked up by both. They count as one unit
            // priced at their base amount FCGLBasI.
            sSQLFacturaGlobal = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                   " FROM CosFaol WHERE FCGLObr = '" + sObraIN +
                   "' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%' AND FCGLCodUni = '" + sUnitario + "'";

            // Expense rows (GILTip 'G') from CosGiol count as positive amounts. Rows with no
            // supplier or invoice fill those columns with 0 or a blank. Lineas carries GILCont
            // only for this source and for income.
            sSQLGastos = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " +
                  " FROM CosGiol WHERE GILObr = '" + sObraIN +
                  "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                  " AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap NOT LIKE '#%' AND GILUcod = '" + sUnitario + "'";

            // Income rows (GILTip 'I') use the same columns as expenses, but price and amount are
            // multiplied by -1 so they reduce the total cost.
            sSQLIngresos = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " +
                   " FROM CosGiol WHERE GILObr = '" + sObraIN +
                   "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND GILTip = 'I' AND GILCosto = 'OB' AND GILCap NOT LIKE '#%' AND GILUcod = '" + sUnitario + "'";

            // Transfers where this work is the destination (LIIDObr) add cost at units times
            // LIArtPC. This query and the next one also select LIOEFIm and LIIntEmp, which the
            // loop below uses to look up descriptions.
            sSQLInterDestino = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " +
                  " FROM IntArt1 WHERE LIIDObr = '" + sObraIN +
                  "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                  " AND LIIDCost = 'OB' AND LIIDCap NOT LIKE '#%' AND LIDUCod = '" + sUnitario + "'";

            // Transfers where this work is the origin (LIIOObr) are negated, cancelling the cost
            // that left the work. A transfer whose origin and destination are both this work
            // appears once in each direction and nets to zero.
            sSQLInterOrigen = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, LIArtUni as NumArt, (LIArtPC * -1) as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " +
                  " FROM IntArt1 WHERE LIIOObr = '" + sObraIN +
                  "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                  " AND LIIOCost = 'OB' AND LIIOCap NOT LIKE '#%' AND LIOUCod = '" + sUnitario + "'";

            // Load order follows the query order above. Only the transfer rows, loaded last,
            // supply the two extra columns.
            objBBDD.CargarDataTable(dt, sSQLFactura);
            objBBDD.CargarDataTable(dt, sSQLFacturaGlobal);
            objBBDD.CargarDataTable(dt, sSQLGastos);
            objBBDD.CargarDataTable(dt, sSQLIngresos);
            objBBDD.CargarDataTable(dt, sSQLInterDestino);
            objBBDD.CargarDataTable(dt, sSQLInterOrigen);

            // This pass must run after all six loads, because it rewrites rows already in the
            // table. It touches only the two transfer types.
            DataRow[] drInter = dt.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'");
            foreach (DataRow dr in drInter)
            {
                // The description is looked up with the article code and LIOEFIm when that column
                // is not null. Otherwise LIIntEmp is used. Either way, the Concepto that came from
                // the SQL is overwritten.
                if (!objBBDD.IsNulo(dr["LIOEFIm"], typeof(System.String)))
                    dr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dr["Articulo"]), Convert.ToString(dr["LIOEFIm"]), objBBDD);
                else
                    dr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dr["Articulo"]), Convert.ToString(dr["LIIntEmp"]), objBBDD);

            }

            // Every real-cost method (labour, machinery and materials) names its table
            // "CostoReal".
            dt.TableName = "CostoReal";
            return dt;
        }
        #endregion
        #endregion

        /// <summary>
        /// Doubles each single quote so a value can be placed between quotes in SQL text: a'b
        /// becomes a''b. Null is returned unchanged, and it turns into an empty string once
        /// concatenated into a query.
        /// </summary>
        private static string TextoSQL(string sValor)
        {
            if (sValor == null)
                return null;
            return sValor.Replace("'", "''");
        }
    }
}

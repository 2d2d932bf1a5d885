/*
 * Builds two fixed report DataSets for fixed-asset (inmovilizado) cost allocation. Each method
 * runs one SQL query through BBDD into a named DataTable. That table is then added to a new
 * DataSet, which is returned. The first reads work-report lines in a date range and joins their
 * lookups. The second reads a view as it stands.
 */
using System;

using Zalvovex.BasesDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ImputacionDeInMovilazados
{
    public class ImputacionDeInMovilazados
    {

        public static System.Data.DataSet dsInformeImputacionDeInMovilazados(DateTime FDesde, DateTime FHasta, BBDD objBBDD)
        {
            // Each PARTESI1 line in the date range gives one row. Because all joins are LEFT
            // JOINs, a code with no match leaves only its name or description column null.
            // INMOVILI is joined twice: once on INMCOD for INM_DES and once as INM on PIINCOD for
            // INMO_DES. HORAS_TOTAL and VENTA_TOTAL are products rounded to two decimals, so 7.5
            // hours at 20 gives 150.00. TRAB_NOM joins the trimmed first name and both surnames
            // with single spaces. BETWEEN keeps both end dates.
            string strSql =
            @" SELECT 
               PartesI1.PIFech FECHA,
               PartesI1.PIConLin LINEA,
               PartesI1.InmCod INM_COD,
               Inmovili.InmDes INM_DES, 
               PartesI1.PIComen COMENTARIO,

               /* Datos */
               PartesI1.PIHoras HORAS,
               PartesI1.PIHorPrec HORAS_PRECIO,
               Round(PartesI1.PIHoras * PartesI1.PIHorPrec,2) HORAS_TOTAL,
               PartesI1.PITariCod TARIFA_CODIGO,
               PartesI1.PITariTi TARIFA_TIPO,
               PartesI1.PIDesTar TARIFA_DES, 
               PartesI1.PIVUni VENTA_UNIDADES,
               PartesI1.PIVPre VENTA_PRECIO,
               Round(PartesI1.PIVUni * PartesI1.PIVPre,2) VENTA_TOTAL,
               PartesI1.PIUnid UNIDADES,

               /* Centro de Costos */
               PartesI1.PICenCos CC,

               /* Obra */
               PartesI1.PIObra OBRA,
               Obras.ObrDes OBRA_NOMBRE,

               PartesI1.PIPres PRESUPUESTO,

               PartesI1.PICap CAPITULO,

               PartesI1.PIDes DESCOMPUESTO,

               PartesI1.PICon CONTRATO,

               PartesI1.PIUniCod UNITARIO,

               /* Promoción */
               PartesI1.PIProm PROMOCION,
               Promocio.PromDen PROMOCION_NOMBRE,

               PartesI1.PIPre PRESUPUESTO,

               PartesI1.PIPar PARTIDA,

               PartesI1.PISub SUBPARTIDA,

               /* Centros de Costos */
               PartesI1.PIAD1 CC1,
               Admon1.AdDes1 CC_NOMBRE, 

               PartesI1.PIAD2 CC2,

               PartesI1.PIAD3 CC3,

               PartesI1.PIAD4 CC4,

               /* Gstos de Estructura */  
               PartesI1.PIGE1 GE1,
               Gestru1.GEDES1 GE1_NOMBRE, 

               PartesI1.PIGE2 GE2,

               PartesI1.PIGE3 GE3,

               PartesI1.PIGE4 GE4,

               PartesI1.PIGE5 GE5,

               /* Inmovilizado */
               PartesI1.PIInCod INMO_COD, 
               Inm.InmDes INMO_DES, 

               PartesI1.PIReCon REPCONS,

               /* Personal */ 
               PartesI1.PIGPT TRAB_COD, 
               Trim(Trabajad.TraNom) || ' ' || Trim(Trabajad.TraAp1) || ' ' || Trim(Trabajad.TraAp2) TRAB_NOM

            FROM 

              PARTESI1 LEFT JOIN INMOVILI ON 
                (PARTESI1.INMCOD = INMOVILI.INMCOD)

               LEFT JOIN OBRAS ON 
                (PARTESI1.PIOBRA = OBRAS.OBRCOD) 

               LEFT JOIN PROMOCIO ON 
                (PARTESI1.PIPROM = PROMOCIO.PROMCOD) 

               LEFT JOIN ADMON1 ON 
                (PARTESI1.PIAD1 = ADMON1.ADCOD1) 

               LEFT JOIN GESTRU1 ON 
                (PARTESI1.PIGE1 = GESTRU1.GECOD1) 

               LEFT JOIN INMOVILI INM ON 
                (PARTESI1.PIINCOD = INM.INMCOD)

               LEFT JOIN TRABAJAD ON
                (PARTESI1.PIGPT = TRABAJAD.TRAORDEN)
                WHERE PARTESI1.PIFECH BETWEEN  " + objBBDD.SQL.TratarFecha2(FDesde) + @"AND" + objBBDD.SQL.TratarFecha2(FHasta);

            // The table is named here, and the DataSet holds it under that name.
            System.Data.DataTable objDataTable = new System.Data.DataTable("ImputacionDeInMovilazados");
            objBBDD.CargarDataTable(objDataTable, strSql);
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            objDataSet.Tables.Add(objDataTable);
            return objDataSet;
        }


     
       


        /// <summary>
        /// Takes no filter. Every row and column of VL_INMOVILIZADO_TARIFAS is returned.
        /// </summary>
        public static System.Data.DataSet dsInformeInMovilazadoTarifas( BBDD objBBDD)
        {
            string strSql = 
                 " SELECT * FROM VL_INMOVILIZADO_TARIFAS ";

         // Named InmovilizadoTarifas and wrapped in its own new DataSet, in the same way as the
         // first report.
         System.Data.DataTable objDataTable = new System.Data.DataTable("InmovilizadoTarifas");
            objBBDD.CargarDataTable(objDataTable, strSql);
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            objDataSet.Tables.Add(objDataTable);
            return objDataSet;
        }
    }
}

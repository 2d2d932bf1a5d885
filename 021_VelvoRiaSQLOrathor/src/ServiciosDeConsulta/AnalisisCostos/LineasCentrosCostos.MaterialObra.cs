using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class LineasCentrosCostos
    {
        #region dtLineasMaterial

        /// <summary>
        /// Builds the material cost lines for one job between two dates and returns them in one
        /// table named "Materiales". Each source (invoice lines, global invoices, expenses, income,
        /// and transfers in and out) is read in three variants. The first takes lines with no unit
        /// code. The second takes lines whose unit is a 'MAT' unit of the job's production budget.
        /// The third takes lines whose unit is not in that budget's unit list at all. Units of any
        /// other type in the budget are left out of every variant.
        /// </summary>
        public static DataTable dtLineasMaterial(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // All queries append into this single table, so every SELECT must return column names
            // the later loops read: Tipo, Proveedor, Descripcion, Articulo, Concepto and, for
            // transfers, LIOEFIm, LIIntEmp and Contador.
            DataTable dtMaterial = new DataTable();
            
            // Budget type code used in every chapter, decomposition and unit filter below. Lines
            // tied to chapters or decompositions of another budget type do not match those filters
            // and are dropped.
            string sTPreCod = ObraPres.PresuProduccion(sObraIN, objBBDD) ;
            // Single quotes are doubled so the job code stays one SQL literal. For example, A'1
            // becomes A''1. A null job code stays null and is concatenated as an empty literal.
            string sObraSQL = (sObraIN == null) ? null : sObraIN.Replace("'", "''");

            //SELECT FACTURAS INCORPORADAS EN EL COSTE SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN 
            //SOLO LAS LINEAS CON CODIGO ARTICULO Y QUE SEAN DE TIPO OBRA, SIN CAPITULO (o con capitulo de obra), SIN UNIDAD DE CAPÍTULO Y SIN DESCOMPOSICION (o con descomposicion de obra)
            string sSelectLineasFactMat = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, " +
                " FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                " FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " WHERE FCGLObr = '" + sObraSQL + "'" +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' " +
                " AND FCGLCap NOT LIKE '#%'" +
                " AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
                " FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT UNIDADES DE OBRA INCORPORADAS EN EL COSTE SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN 
            //SOLO LAS LINEAS CON UNIDADES DE OBRA DE MATERIAL SIN CAPITULO (o con capitulo de obra) Y SIN DESCOMPOSICION (o con descomposicion de obra)
            string sSelectLineasFactMatOb = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, " +
                " FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                " FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreCod + "') " +
                " WHERE FCGLObr = '" + sObraSQL + "' " +
                " AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                " AND FCGLCap NOT LIKE '#%' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " + 
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
                " FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT FACTURAS  UNIDADES NO INDICABLES INCORPORADAS EN EL COSTE SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN 
            //SOLO LAS LINEAS CON CODIGO ARTICULO Y QUE SEAN DE TIPO OBRA, SIN CAPITULO (o con capitulo de obra) Y SIN DESCOMPOSICION (o con descomposicion de obra)
            string sSelectLineasFactMatDesOb = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, " +
                " FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                " FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " WHERE FCGLObr = '" + sObraSQL + "'" +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)  + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' " +
                " AND FCGLCap NOT LIKE '#%' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " + 
                " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPreCod + "')" +
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
                " FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT FACTURAS DE GASTO BASE IMPONIBLE INCORPORADAS EN EL COSTE SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN 
            //SOLO LAS LINEAS CON CODIGO ARTICULO EN BLANCO Y QUE SEAN DE TIPO OBRA, SIN CAPITULO (o con capitulo de obra), SIN UNIDAD DE CAPÍTULO Y SIN DESCOMPOSICION (o con descomposicion de obra)
            string sSelectLineasFactGlo = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, " +
                " ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, " +
                " 0 as Descuento, FCGLBasI as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " WHERE FCGLObr = '" + sObraSQL + "'" +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' " +
                " AND FCGLCap NOT LIKE '#%'" +
                " AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
                " FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT FACTURAS DE GASTO BASE IMPONIBLE INCORPORADAS EN EL COSTE SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN 
            //SOLO LAS LINEAS CON CODIGO ARTICULO EN BLANCO Y QUE SEAN DE TIPO OBRA, SIN CAPITULO (o con capitulo de obra) Y SIN DESCOMPOSICION (o con descomposicion de obra)
            string sSelectLineasFactGloOb = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, " +
                " ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, " +
                " 0 as Descuento, FCGLBasI as Importe " +
                " FROM CosFaol " +
                " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " + 
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreCod + "') " +
                " WHERE FCGLObr = '" + sObraSQL + "' AND FCGLCosto = 'OB' " +                
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                " AND FCGLCap NOT LIKE '#%' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +                
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
                " FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT FACTURAS DE GASTO BASE IMPONIBLE INCORPORADAS EN EL COSTE SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN 
            //SOLO LAS LINEAS CON CODIGO ARTICULO EN BLANCO Y QUE SEAN DE TIPO OBRA, SIN CAPITULO (o con capitulo de obra) Y SIN DESCOMPOSICION (o con descomposicion de obra)
            string sSelectLineasFactGloDesOb = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, " +
                " ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, " +
                " 0 as Descuento, FCGLBasI as Importe " +
                " FROM CosFaol " +
                " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " WHERE FCGLObr = '" + sObraSQL + "' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' " +
                " AND FCGLCap NOT LIKE '#%' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPreCod + "')" +
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
                " FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT OTROS GASTOS INCORPORADAS EN EL COSTE PERO EXTERNOS A ALMACEN SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN
            //SOLO LAS LINEAS CON RESTRICCIONES DE LAS FORM. MODIFICACIÓN IGUALES QUE LAS WHERE DE LA QRY GRABAR_RECOGE_VALORES Y EN SOLO SELECCIONA LAS LINEAS DE TIPO OBRAS
            string sSelectLineasGasMat    = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
                " ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, " +
                " 0 as Descuento, GILImp as Importe " +
                " FROM CosGiol WHERE GILObr = '" + sObraSQL + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'G' " +
                " AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
                " AND GILCap NOT LIKE '#%' AND (GILUCod = ' ' OR GILUCod IS NULL) AND " +
                " (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT OTROS GASTOS INCORPORDOS EN EL COSTE PERO EXTERNOS A ALMACEN SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN
            //SOLO LAS LINEAS CON RESTRICCIONES DE LAS FORM. MODIFICACIÓN IGUALES QUE LAS WHERE DE LA QRY GRABAR_RECOGE_VALORES Y EN SOLO SELECCIONA LAS LINEAS DE TIPO UNIDAD DE OBRA
            string sSelectLineasGasMatOb  = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
                " ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, " +
                " 0 as Descuento, GILImp as Importe " +
                " FROM CosGiol " +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreCod + "') " + 
                " WHERE GILObr = '" + sObraSQL + "' AND GILTip = 'G' " +
                " AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' AND GilUCod <> ' ' AND GilUCod IS NOT NULL AND " +
                " (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT OTROS GASTOS INCORPORADAS EN EL COSTE PERO EXTERNOS A ALMACEN SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN
            //SOLO LAS LINEAS CON RESTRICCIONES DE LAS FORM. MODIFICACIÓN IGUALES QUE LAS WHERE DE LA QRY GRABAR_RECOGE_VALORES Y EN SOLO SELECCIONA LAS LINEAS DE TIPO OBRA Y UNIDADES NO INDICABLES
            string sSelectLineasGasMatDesOb = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
                " ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, " +
                " 0 as Descuento, GILImp as Importe " +
                " FROM CosGiol " +
                " WHERE GILObr = '" + sObraSQL + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'G' " +
                " AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
                " AND GILCap NOT LIKE '#%' AND GilUCod <> ' ' AND GilUCod IS NOT NULL " + 
                " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sTPreCod + "')" +
                " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT OTROS INGRESOS INCORPORADAS EN EL COSTE PERO EXTERNOS A ALMACEN SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN
            //SOLO LAS LINEAS CON RESTRICCIONES DE LAS FORM. MODIFICACIÓN IGUALES QUE LAS WHERE DE LA QRY GRABAR_RECOGE_VALORES Y EN SOLO SELECCIONA LAS LINEAS DE TIPO OBRAS
            string sSelectLineasIngMat    = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " + 
                " ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, " +                
                " 0 as Descuento, (GILImp * -1) as Importe " +
                " FROM CosGiol WHERE GILObr = '" + sObraSQL + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'I' " +
                " AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
                " AND GILCap NOT LIKE '#%' AND (GILUCod = ' ' OR GILUCod IS NULL) AND " +
                " (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT OTROS INGRESOS INCORPORADAS EN EL COSTE PERO EXTERNOS A ALMACEN SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN
            //SOLO LAS LINEAS CON RESTRICCIONES DE LAS FORM. MODIFICACIÓN IGUALES QUE LAS WHERE DE LA QRY GRABAR_RECOGE_VALORES Y EN SOLO SELECCIONA LAS LINEAS DE TIPO UNIDADES DE OBRA
            string sSelectLineasIngMatOb  = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
                " ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, " +
                " 0 as Descuento, (GILImp * -1) as Importe " +
                " FROM CosGiol " + 
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreCod + "') " +
                " WHERE GILObr = '" + sObraSQL + "' AND GILTip = 'I' " +
                " AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' AND GilUCod <> ' ' AND GilUCod IS NOT NULL AND " +
                " (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT OTROS INGRESOS INCORPORADAS EN EL COSTE PERO EXTERNOS A ALMACEN SE CARGAN EN LOS CENTROS A LOS QUE SE INCORPORAN
            //SOLO LAS LINEAS CON RESTRICCIONES DE LAS FORM. MODIFICACIÓN IGUALES QUE LAS WHERE DE LA QRY GRABAR_RECOGE_VALORES Y EN SOLO SELECCIONA LAS LINEADS DE TIPO OBRA Y UNIDADES NO INDICABLES
            string sSelectLineasIngMatDesOb = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
                " ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, " +
                " 0 as Descuento, (GILImp * -1) as Importe " +
                " FROM CosGiol " +
                " WHERE GILObr = '" + sObraSQL + "' AND GILTip = 'I' " +
                " AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND GILImp IS NOT NULL " +
                " AND GILCap NOT LIKE '#%' AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
                " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sTPreCod + "')" +
                " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT TRASPASOS DE MATERIAL INCORPORADAS EN EL COSTE PERO SON DESTINO DE ESTE ARTICULO Y SE CARGAN EN LOS CENTROS COMO MATERIAL
            //SOLO LAS LINEAS CON TIPO OBRA, SIN CAPITULO (o con capitulo de obra) y sin unidades de capitulo y sin descomposicion (o con descomposicion de obra)
            string sSelectLineasIntDestMat = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " + 
                " LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, " +
                " 0 as Descuento, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIOObr AS ObraOrigen " + 
                " FROM IntArt1 WHERE LIIDObr = '" + sObraSQL + "' AND LIIDTPre = '" + sTPreCod + "' AND LIIDCost = 'OB' " + 
                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
                " AND LIIDCap NOT LIKE '#%' AND (LIDUCod = ' ' OR LIDUCod IS NULL) AND " +
                " (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPreCod + "'))"; 

            //SELECT TRASPASOS DE MATERIAL INCORPORADAS EN EL COSTE PERO SON DESTINO DE ESTE ARTICULO Y SE CARGAN EN LOS CENTROS COMO MATERIAL
            //SOLO LAS LINEAS CON TIPO UNIDAD DE OBRA DE MATERIAL, SIN CAPITULO (o con capitulo de obra) y sin descomposicion (o con descomposicion de obra)
            string sSelectLineasIntDestMatOb = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " + 
                " LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, " +
                " 0 as Descuento, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIOObr AS ObraOrigen " + 
                " FROM IntArt1 " +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sTPreCod + "') " +
                " WHERE LIIDObr = '" + sObraSQL + "' AND LIIDCost = 'OB' " + 
                " AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
                " AND LIIDCap NOT LIKE '#%' AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT TRASPASOS DE MATERIAL INCORPORADAS EN EL COSTE PERO SON DESTINO DE ESTE ARTICULO Y SE CARGAN EN LOS CENTROS COMO MATERIAL
            //SOLO LAS LINEAS CON TIPO OBRA CON UNIDADES NO INDICABLES, SIN CAPITULO (o con capitulo de obra) y sin descomposicion (o con descomposicion de obra)
            string sSelectLineasIntDestMatDesOb = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " + 
                " LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, " +
                " 0 as Descuento, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIOObr AS ObraOrigen " +
                " FROM IntArt1 " +
                " WHERE LIIDObr = '" + sObraSQL + "' AND LIIDTPre = '" + sTPreCod + "' " +
                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB' " +
                " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
                " AND LIIDCap NOT LIKE '#%' AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL " + 
                " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + sTPreCod + "')" +
                " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT TRASPASOS DE MATERIAL INCORPORADAS EN EL COSTE PERO SE CARGAN EN LOS CENTROS COMO MATERIAL SON DE ORIGEN DEL COSTE
            //SOLO LAS LINEAS CON TIPO OBRA, SIN CAPITULO (o con capitulo de obra) y sin descomposicion (o con descomposicion de obra)
            string sSelectLineasIntOriMat = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto," +
                " ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIDObr AS ObraDestino " +
                " FROM IntArt1 WHERE LIIOObr = '" + sObraSQL + "' AND LIIOTPre = '" + sTPreCod  + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
                " AND LIIOCap NOT LIKE '#%' AND (LIOUCod = ' ' OR LIOUCod IS NULL) AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPreCod + "'))"; 

            //SELECT TRASPASOS DE MATERIAL INCORPORADAS EN EL COSTE SE CARGAN EN LOS CENTROS COMO MATERIAL Y SON DE ORIGEN
            //SOLO LAS LINEAS DE UNIDADES DE OBRA DE MATERIAL, SIN CAPITULO (o con capitulo de obra) y sin descomposicion (o con descomposicion de obra)
            string sSelectLineasIntOriMatOb = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
                " LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, " +
                " 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIDObr AS ObraDestino " +
                " FROM IntArt1 " +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sTPreCod + "') " +
                " WHERE LIIOObr = '" + sObraSQL + "' AND LIIOCost = 'OB' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
                " AND LIIOCap NOT LIKE '#%' AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //SELECT TRASPASOS DE MATERIAL INCORPORADAS EN EL COSTE SE CARGAN EN LOS CENTROS COMO MATERIAL Y SON DE ORIGEN
            //SOLO LAS LINEAS DE UNIDADES DE OBRA SIN UNIDAD INDICABLE, SIN CAPITULO (o con capitulo de obra) y sin descomposicion (o con descomposicion de obra)
            string sSelectLineasIntOriMatDesOb = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
                " LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, " +
                " 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIDObr AS ObraDestino " +
                " FROM IntArt1 " +
                " WHERE LIIOObr = '" + sObraSQL + "' AND LIIOTPre = '" + sTPreCod + "' AND LIIOCost = 'OB' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
                " AND LIIOCap NOT LIKE '#%' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL " + 
                " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr and ParUnit.TPreCod = '" + sTPreCod + "')" +
                " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) AND " +
                " (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

            //EXECUTAMOS LAS SELECT DE SALIDA
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasFactMat);
            // Invoice lines with an article code whose unit is a 'MAT' unit of this budget.
            // Importe is units times price less the percentage discount. For example, 10 × 5 with
            // a discount of 20 gives 50 − 10 = 40.
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasFactMatOb);
            // Invoice lines with an article code whose unit is not listed in ParUnit for this
            // budget. Together with the two queries around it, each invoice line matches at most
            // one of the three.
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasFactMatDesOb);
            // Global invoice lines have a blank article code. They are loaded as one unit at the
            // taxable base, with no discount.
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasFactGlo);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasFactGloOb);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasFactGloDesOb);
            // Expense lines (GILTip 'G') are added at their amount as a single unit, with supplier
            // 0.
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasGasMat);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasGasMatOb);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasGasMatDesOb);
            // Income lines (GILTip 'I') are negated so that summing Importe nets them against
            // costs. For example, an income of 200 contributes −200.
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIngMat);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIngMatOb);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIngMatDesOb);
            // Transfers where this job is the destination add cost as units times cost price. The
            // originating job is returned as ObraOrigen.
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIntDestMat);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIntDestMatOb);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIntDestMatDesOb);
            // Transfers where this job is the origin negate the units and the amount. The same
            // movement therefore counts positive in the receiving job and negative in the sending
            // one.
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIntOriMat);
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIntOriMatOb);
            // This origin variant joins ParUnit on job and unit only, without the type or budget
            // conditions the other variants use.
            objBBDD.CargarDataTable(dtMaterial, sSelectLineasIntOriMatDesOb);

            //EN LAS OBRAS ABIERTAS HAY QUE HACER UN AJUSTE PARA DEJAR REPRESENTADO EL COSTE DE LOS PENDIENTES EN EL COSTE FÍSICO
            //EN LAS OBRAS CERRADAS NO HARÁ FALTA PUES EN LA ÚLTIMA MEDICIÓN DEBERAN ESTAR LOS AJUSTES DE LOS PENDIENTES FACTURADOS
            //PARA TODOS LOS COSTES (MAO, MAT, EXT) SU IMPORTE QUEDARÁ REPRESENTADO EN EL VALOR DE LA MED. ANT. O EN ÚLTIMA MED. EN EL CASO DE LOS PENDIENTES FACTURADOS

            if (!Obra.IsCerrada(sObraIN, objBBDD))
            {
                // Measurement date that follows the end of the range. Pending costs and current
                // stock are read at this date.
                DateTime objFechaMedicionActual = MedProdu.MedicionSiguiente(sObraIN, objDateTimeFin, objBBDD);
                // Keeps only the date part, dropping any time of day, before looking up the
                // measurement before it.
                DateTime objFechaMedicionAnterior = new DateTime(objFechaMedicionActual.Year, objFechaMedicionActual.Month, objFechaMedicionActual.Day);
                // Measurement before the current one. Previous stock is read at this date.
                objFechaMedicionAnterior = MedProdu.MedicionAnterior(sObraIN, objFechaMedicionAnterior, objBBDD);

                //SELECT PARA DEJAR REPRESENTADOS LOS PENDIENTES                
                string sSelectLineasPtes    = "SELECT 'F.Pendientes' as Tipo, 0 as Proveedor, ' ' as Descripcion, CosFech as Fecha, ' ' as Articulo, " +
                    "Cosdes as Concepto, ' ' as Factura, CosUnidade as NumArt, CosPrecio as PrecioArt, (CosUnidade * CosPrecio) as Importe " + 
                    "FROM CosPtes1 " +
                    "WHERE CosObr ='" + sObraSQL + "'" +
                    "AND CosFech = " + objBBDD.SQL.TratarFecha(objFechaMedicionActual) +
                    " AND CosUnidade IS NOT NULL AND CosPrecio IS NOT NULL";

                //SELECT PARA DEJAR REPRESENTADOS LAS EXISTENCIAS ANTERIORES
                string sSelectLineasExisAnt = "SELECT 'ExistenciasAnteriores' as Tipo, 0 as Proveedor, ' ' as Descripcion, CosEFech as Fecha, CosEArtCod as Articulo, " +
                    "CosEDescri as Concepto, ' ' as Factura, CosEUnidad as NumArt, CosEPrecio as PrecioArt, (CosEUnidad * CosEPrecio) as Importe " +
                    "FROM CosExis1 " +
                    "WHERE CosEObr = '" + sObraSQL + "'" +
                    "AND CosEFech = " + objBBDD.SQL.TratarFecha(objFechaMedicionAnterior) +
                    " AND CosEUnidad IS NOT NULL AND CosEPrecio IS NOT NULL";

                //SELECT PARA DEJAR REPRESENTADOS LAS EXISTENCIAS ACTUALES
                string sSelectLineasExisAct = "SELECT 'ExistenciasActuales' as Tipo, 0 as Proveedor, ' ' as Descripcion, CosEFech as Fecha, CosEArtCod as Articulo, " +
                    "CosEDescri as Concepto, ' ' as Factura, CosEUnidad as NumArt, (CosEPrecio * -1) as PrecioArt, (CosEUnidad * CosEPrecio * -1) as Importe " +
                    "FROM CosExis1 " +
                    "WHERE CosEObr = '" + sObraSQL + "'" +
                    "AND CosEFech = " + objBBDD.SQL.TratarFecha(objFechaMedicionActual) +
                    " AND CosEUnidad IS NOT NULL AND CosEPrecio IS NOT NULL";

                //EJECUTAMOS 
                objBBDD.CargarDataTable(dtMaterial, sSelectLineasPtes);
                // Previous stock adds positively and current stock is negated below. The net is
                // what was consumed. For example, previous 100 and current 40 leave 60 in cost.
                objBBDD.CargarDataTable(dtMaterial, sSelectLineasExisAnt);
                // These three queries do not return a Descuento column, so their rows carry no
                // value in that column.
                objBBDD.CargarDataTable(dtMaterial, sSelectLineasExisAct);
            }
            //RECORREMOS LA DATATABLE PARA DEJAR LOS NOMBRES DE LOS PROVEEDORES
            foreach (DataRow dtRow in dtMaterial.Rows)
            {                
                // Every row is overwritten with the supplier's full name, including rows loaded
                // with supplier 0. The name built in SQL is replaced here. A null Proveedor would
                // make Convert.ToInt64 throw.
                dtRow["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(dtRow["Proveedor"]), objBBDD);                
            }
            //RECORREMOS LA DATATABLE DE TRASPASOS DE ARTICULO PARA DEJAR LAS DESCRIPCIONES CORRECTAMENTE
            foreach (DataRow dtRow in dtMaterial.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {                
                // Both branches resolve the article description with the same order of company
                // sources. The branch only follows the transfer direction.
                if (Convert.ToString(dtRow["Tipo"]).Equals("InterDestino"))
                {
                    // When the job code is present, the job's own company is used to look up the
                    // article, and the stored company fields of the row are not read.
                    if (!objBBDD.IsNulo(sObraIN, typeof(String)))
                    {
                        // Replaces the concept read from the transfer line with the article
                        // description for that company.
                        dtRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dtRow["Articulo"]), Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    }
                    else if (!objBBDD.IsNulo(dtRow["LIOEFIm"], typeof(String)))
                    {
                        // Otherwise the company stored in LIOEFIm is used.
                        dtRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dtRow["Articulo"]), Convert.ToString(dtRow["LIOEFIm"]), objBBDD);
                    }
                    else if (!objBBDD.IsNulo(dtRow["LIIntEmp"], typeof(String)))
                    {
                        // Next, the company stored in LIIntEmp is used.
                        dtRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dtRow["Articulo"]), Convert.ToString(dtRow["LIIntEmp"]), objBBDD);
                    }
                    else
                    {
                        // As a last resort, the company is taken from the transfer header by its
                        // counter. Contador must convert to a 64-bit integer here.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(dtRow["Contador"]), objBBDD);
                        // A blank or whitespace-only company means no description can be looked
                        // up.
                        if (!sEmpresa.Trim().Equals(""))
                        {
                            dtRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dtRow["Articulo"]), sEmpresa, objBBDD);
                        }
                        else
                        {
                            // Fixed text shown when no company can be found for the article.
                            dtRow["Concepto"] = "No existe descripción";
                        }
                    }
                }
                else
                {
                    // Same order of company sources as the destination branch above.
                    if (!objBBDD.IsNulo(sObraIN, typeof(String)))
                    {
                        // The job's own company takes precedence over the companies stored on the
                        // row.
                        dtRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dtRow["Articulo"]), Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    }
                    else if (!objBBDD.IsNulo(dtRow["LIOEFIm"], typeof(String)))
                    {
                        // Falls back to the company stored in LIOEFIm.
                        dtRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dtRow["Articulo"]), Convert.ToString(dtRow["LIOEFIm"]), objBBDD);
                    }
                    else if (!objBBDD.IsNulo(dtRow["LIIntEmp"], typeof(String)))
                    {
                        // Then falls back to the company stored in LIIntEmp.
                        dtRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dtRow["Articulo"]), Convert.ToString(dtRow["LIIntEmp"]), objBBDD);
                    }
                    else
                    {
                        // Finally, reads the company from the transfer header by its counter.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(dtRow["Contador"]), objBBDD);
                        // Whitespace-only counts as no company.
                        if (!sEmpresa.Trim().Equals(""))
                        {
                            // Looks up the article description for the company found in the
                            // header.
                            dtRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dtRow["Articulo"]), sEmpresa, objBBDD);
                        }
                        else
                        {
                            // Same fixed text as in the destination branch when no company is
                            // found.
                            dtRow["Concepto"] = "No existe descripción";
                        }
                    }
                }
            }
            //PONEMOS EL NOMBRE DEL DATA TABLE
            dtMaterial.TableName = "Materiales";
            
            // Returns every loaded line, with no totals computed. An empty result is a table with
            // no rows.
            return dtMaterial;
        }
        #endregion
    }  
}

using System;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Holds the invoice lines of subcontractor invoices in SUBCOFAL; every query here filters on
    /// FSGTIP = 'F', so only rows with that type are read or written.
    /// </summary>
    public class SubCoFal
    {
        /// <summary>
        /// Creates the table with a seven-column primary key; Construir1 and Construir2 then add
        /// FSGLIva and move SGLBasI to FSGLBasI, so they must run after this and in that order.
        /// </summary>
        public static void Construir(Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            try
            {
                string[] arConstruir = new string[1];

                arConstruir[0] = "CREATE TABLE SUBCOFAL (PRRCOD Number(5), FSGNro Char(15), FSGFec Date, FSCapCod Char(10), " +
                "FSParDescod Char(15), FSTipoSubc Char(20), FSGTIP Char(1), OBRCOD Char(5), SUBCOCOD Number(10,0), FSGLUni Number(10,3)," +
                " FSGLDto Number(6,2), FSGLIvaC Char(2), FSGLFeCcpare Date, SGLBasI Number(17,2), FSGLVPre Number(17,3), FCGLAst Number(10,0)," +
                " FCGLMov Number(5,0), Constraint PK_SUBCOFAL Primary Key (PRRCOD,FSGNro,FSGFec,FSGTip,FSCapCod,FSParDescod,FSTipoSubc))";

                foreach (string consultaAConstuir in arConstruir)
                {
                    objTransaccion.ExecuteNonQuery(consultaAConstuir);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al crear la tabla SUBCOFAL");
                // Rethrowing the caught object resets the stack trace, so the logged exception is
                // the only record of where the failure started.
                throw objException;
            }
        }

        /// <summary>
        /// Añade la columna FSGLIva a la tabla SUBCOFAL
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            try
            {
                string[] arConstruir = new string[1];

                arConstruir[0] = "ALTER TABLE SUBCOFAL ADD FSGLIva Number(17,2)";

                foreach (string sentencia in arConstruir)
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al crear la tabla SUBCOFAL");
                throw objException;
            }
        }

        /// <summary>
        /// Renombramos el campo SGLBasI a FSGLBasI
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir2(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            try
            {
                // The add and the copy run before the drop, so the values stored in SGLBasI are
                // kept in FSGLBasI.
                string strQuery1 = "ALTER TABLE SUBCOFAL ADD FSGLBasI Number(17,2)";
                string strQuery2 = "UPDATE SUBCOFAL SET FSGLBasI = SGLBasI";
                string strQuery3 = "ALTER TABLE SUBCOFAL DROP COLUMN SGLBasI";
                string[] arConstruir = { strQuery1, strQuery2, strQuery3 };

                foreach (string sentencia in arConstruir)
                {
                    // The statements run one at a time; if a later one fails, the table may be
                    // left with both columns.
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al crear la tabla SUBCOFAL");
                throw objException;
            }
        }
        

        /// <summary>
        /// Comprueba si existe en la tabla SubCoFal la llave primaria indicada en sus parámetros
        /// </summary>
        /// <param name="iCodigoProveedor">Código del proveedor</param>
        /// <param name="sNumFactura">Número de la factura</param>
        /// <param name="objFechaFactura">Fecha de la factura</param>
        /// <param name="sCapitulo">Código del capitulo</param>
        /// <param name="sDescompuesto">Código del descompuesto</param>
        /// <param name="TipoSubc">Tipo de subcontrata</param>
        /// <param name="objTransaccion">Transacción</param>
        /// <returns></returns>
        public static bool Existe(long iCodigoProveedor, string sNumFactura, DateTime objFechaFactura, string sCapitulo,
            string sDescompuesto, string TipoSubc, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // Matches the full primary key, so the count is only ever 0 or 1.
            string strSql = "SELECT COUNT(*) FROM SubCoFal WHERE " + 
                objTransaccion.SQL.TratarNumero("PRRCOD", iCodigoProveedor) +
                "AND" + objTransaccion.SQL.TratarCadena("FSGNRO", sNumFactura) +
                "AND" + objTransaccion.SQL.TratarFecha("FSGFEC", objFechaFactura) +
                "AND" + objTransaccion.SQL.TratarCadena("FSCAPCOD", sCapitulo) +
                "AND" + objTransaccion.SQL.TratarCadena("FSPARDESCOD", sDescompuesto) +
                "AND" + objTransaccion.SQL.TratarCadena("FSTIPOSUBC", TipoSubc) +
                "AND" + objTransaccion.SQL.TratarCadena("FSGTIP", "F");

            if (objTransaccion.ExecuteInt64(strSql) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Obtiene la fecha asociada a una factura
        /// </summary>
        /// <param name="iCodigoProveedor">Código del proveedor</param>
        /// <param name="objFechaFactura">Fecha seleccionada en la factura</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Fecha asociada a la factura</returns>
        public static DateTime FechaCalculada(long iCodigoProveedor, DateTime objFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Returns the latest line date for the supplier that is on or before the given date,
            // so a later invoice of the same supplier never counts.
            string sQuery = "SELECT MAX(FSGFEC) FROM SubCoFal WHERE " +
                objBBDD.SQL.TratarNumero("PRRCOD", iCodigoProveedor) +
                " AND FSGFEC <=" +
                objBBDD.SQL.TratarFecha(objFechaFactura) +
                " AND " + objBBDD.SQL.TratarCadena("FSGTIP", "F");
            
            // When no row matches, MAX returns NULL, and the result then depends on how
            // ExecuteDateTime treats a null value.
            return objBBDD.ExecuteDateTime(sQuery);
        }

        /// <summary>
        /// Inserta una línea de factura en SubCoFal
        /// </summary>
        /// <param name="iCodigoProveedor">Código del proveedor</param>
        /// <param name="sNumFactura">Número de la factura</param>
        /// <param name="objFechaFactura">Fecha de la factura</param>
        /// <param name="sCapitulo">Código del capítulo</param>
        /// <param name="sDescompuesto">Código del descompuesto</param>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="TipoSubc">Tipo de subcontrata</param>
        /// <param name="iNumContrato">Número de la subcontrata</param>
        /// <param name="dUniActual">La unidad actual</param>
        /// <param name="dDescuento">Descuento por línea</param>
        /// <param name="sTipoIva">Código del tipo de iva</param>
        /// <param name="dBaseImponible">Base imponible</param>
        /// <param name="dPrecio">Precio = dBaseImponible + dIva</param>
        /// <param name="dIva">Importe de iva</param>
        /// <param name="objTransaccion">Transacción</param>
        /// <returns>Número de filas afectadas. Lanza excepción en caso de error</returns>
        public static long InsertLineas(long iCodigoProveedor, string sNumFactura, DateTime objFechaFactura, string sCapitulo, string sDescompuesto,
            string TipoSubc, string sCodigoObra, long iNumContrato, decimal dUniActual, decimal dDescuento, string sTipoIva, decimal dBaseImponible, decimal dPrecio,
            decimal dIva, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            string sSQL = "";
            long iResultado;

            try
            {
                // The column list and the values list must stay in the same order; FSGTIP is
                // always written as 'F' so Existe and UpdateLineas can find the row.
                sSQL = "INSERT INTO SUBCOFAL (PRRCOD,FSGNRO,FSGFEC,FSCAPCOD,FSPARDESCOD,FSTIPOSUBC,FSGTIP,OBRCOD,SUBCOCOD,FSGLUNI,FSGLDTO,FSGLIVAC,FSGLBASI,FSGLVPRE,FSGLIVA) VALUES(" +
                    objTransaccion.SQL.TratarNumero(iCodigoProveedor) + "," +
                    objTransaccion.SQL.TratarCadena(sNumFactura) + "," +
                    objTransaccion.SQL.TratarFecha(objFechaFactura) + "," +
                    objTransaccion.SQL.TratarCadena(sCapitulo) + "," +
                    objTransaccion.SQL.TratarCadena(sDescompuesto) + "," +
                    objTransaccion.SQL.TratarCadena(TipoSubc) + "," +
                    objTransaccion.SQL.TratarCadena("F") + "," +
                    objTransaccion.SQL.TratarCadena(sCodigoObra) + "," +
                    objTransaccion.SQL.TratarNumero(iNumContrato) + "," +
                    VelvoRia.Utils.NumberUtil.toString(dUniActual) + "," +
                    VelvoRia.Utils.NumberUtil.toString(dDescuento) + "," +
                    objTransaccion.SQL.TratarCadena(sTipoIva) + "," +
                    VelvoRia.Utils.NumberUtil.toString(dBaseImponible) + "," +
                    VelvoRia.Utils.NumberUtil.toString(dPrecio) + "," +
                    VelvoRia.Utils.NumberUtil.toString(dIva) + ")";
                // Inserting a key that already exists breaks the primary key and lands in the
                // catch below, so callers check Existe first.
                iResultado = objTransaccion.ExecuteNonQuery(sSQL);
            }
            catch (Exception objException)
            {
                //Añadimos la query y los parámetros para facilitar la identificación del problema
                BrariTor.Log.LogException(objException, "Parámetros extra: Query = " + sSQL);
                throw objException;
            }
            return iResultado;
        }


        /// <summary>
        /// Actualiza la fila en SubCoFal indicada
        /// </summary>
        /// <param name="iCodigoProveedor">Código del proveedor</param>
        /// <param name="sNumFactura">Número de la factura</param>
        /// <param name="objFechaFactura">Fecha de la factura</param>
        /// <param name="sCapitulo">Código del capítulo</param>
        /// <param name="sDescompuesto">Código del descompuesto</param>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="TipoSubc">Tipo de subcontrata</param>
        /// <param name="iNumContrato">Número de la subcontrata</param>
        /// <param name="dUniActual">La unidad actual</param>
        /// <param name="dDescuento">Descuento por línea</param>
        /// <param name="sTipoIva">Código del tipo de iva</param>
        /// <param name="dBaseImponible">Base imponible</param>
        /// <param name="dPrecio">Precio = dBaseImponible + dIva</param>
        /// <param name="dIva">Importe de iva</param>
        /// <param name="objTransaccion">Transacción</param>
        /// <returns>Número de filas afectadas</returns>
        public static long UpdateLineas(long iCodigoProveedor, string sNumFactura, DateTime objFechaFactura, string sCapitulo, string sDescompuesto,
            string TipoSubc, string sCodigoObra, long iNumContrato, decimal dUniActual, decimal dDescuento, string sTipoIva, decimal dBaseImponible, decimal dPrecio,
            decimal dIva, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            string sSQL = "";
            long iResultado;

            try
            {
                // Only the non-key columns are set; the WHERE clause uses the same seven key
                // values as Existe, so at most one row changes and 0 means no such line.
                sSQL = "UPDATE SUBCOFAL SET OBRCOD =" + objTransaccion.SQL.TratarCadena(sCodigoObra) +
                    ",SUBCOCOD =" + objTransaccion.SQL.TratarNumero(iNumContrato) +
                    ", FSGLUNI =" + VelvoRia.Utils.NumberUtil.toString(dUniActual) +
                    ", FSGLDTO =" + VelvoRia.Utils.NumberUtil.toString(dDescuento) +
                    ", FSGLIVAC =" + objTransaccion.SQL.TratarCadena(sTipoIva) +
                    ", FSGLBASI =" + VelvoRia.Utils.NumberUtil.toString(dBaseImponible) +
                    ", FSGLVPRE =" + VelvoRia.Utils.NumberUtil.toString(dPrecio) +
                    ", FSGLIVA =" + VelvoRia.Utils.NumberUtil.toString(dIva) +
                    " WHERE " + objTransaccion.SQL.TratarNumero("PRRCOD", iCodigoProveedor) +
                    "AND" + objTransaccion.SQL.TratarCadena("FSGNRO", sNumFactura) +
                    "AND" + objTransaccion.SQL.TratarFecha("FSGFEC", objFechaFactura) +
                    "AND" + objTransaccion.SQL.TratarCadena("FSCAPCOD", sCapitulo) +
                    "AND" + objTransaccion.SQL.TratarCadena("FSPARDESCOD", sDescompuesto) +
                    "AND" + objTransaccion.SQL.TratarCadena("FSTIPOSUBC", TipoSubc) +
                    "AND" + objTransaccion.SQL.TratarCadena("FSGTIP", "F");
                iResultado = objTransaccion.ExecuteNonQuery(sSQL);
            }
            catch (Exception objException)
            {
                //Añadimos la query y los parámetros para facilitar la identificación del problema
                BrariTor.Log.LogException(objException, "Parámetros extra: Query = " + sSQL);
                throw objException;
            }
            return iResultado;
        }
    }
}

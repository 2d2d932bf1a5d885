using System;
using System.Data;
using Zalvovex.FuncionesOrathor;
using Zalvovex.FuncionesOrathor.Tablas;
using Zalvovex.BaseDatos;
using Zalvovex.FuncionesOrathor.EstructuraLogica;

namespace BrineVan
{
    /// <summary>
    /// Static helpers that build the detail tables for the cost-centre control report. Each
    /// overload narrows by job, then optionally by chapter and breakdown. The "Basura" overloads
    /// return the rows whose chapter or breakdown is not in the job's production budget. Every
    /// table gets a fixed TableName, and the report looks its tables up by that name.
    /// </summary>
    public class LineasCentrosCostos
    {
        /// <summary>
        /// duplica las comillas simples de un valor de texto para poder incluirlo en una sentencia SQL
        /// </summary>
        /// <param name="sValorIN">cadena de caracteres que se va a incluir en la sentencia</param>
        /// <returns>la cadena con las comillas simples duplicadas, o null si el valor es null</returns>
        private static string TextoSQL(string sValorIN)
        {
            // A null value is returned unchanged. When it is concatenated into a query it becomes
            // an empty literal '', so that filter matches only empty codes instead of raising an
            // error.
            if (sValorIN == null)
                return null;

            // Doubling the single quote keeps the value inside its SQL literal. For example,
            // O'Neil becomes O''Neil, and the database reads it back as O'Neil. Every
            // user-supplied code in this class passes through here before it is concatenated.
            return sValorIN.Replace("'", "''");
        }

        /// <summary>
        /// método que permite obtener las líneas de trabajo para un listado Control de centros de coste, en una obra
        /// con valores informados de fecha de inico y fin del listado
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasTrabajo(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // A new, empty table is created on each call, so callers never share rows between
            // calls.
            DataTable oTablaLineasTrabajador = new DataTable();

            string query;

            // The two branches differ only in the string-concatenation operator. Access uses + and
            // the other engine uses ||. Any change to the filter must be made in both branches.
            if (BBDD.IsAccess())
            {
                // Importe is hours times hourly price; for example, 8 hours at 12.50 gives 100.
                // BETWEEN includes both the start and end dates. Rows with null hours or price are
                // dropped, so Importe is never null on that account. NOT LIKE '#%' drops chapters
                // that start with '#'. It also drops rows whose chapter is null, because a
                // comparison with null is never true. Those null-chapter rows are picked up only
                // by the Basura overloads.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) + "' " +
                            " AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // This is the same query as the Access branch, with || instead of +. Keep the two
                // in step.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) + "' " +
                            " AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasTrabajador, query);

            // The report binds this table by the name "ManoDeObra". Every labour overload uses the
            // same name so the report layout works with any of them.
            oTablaLineasTrabajador.TableName = "ManoDeObra";
            
            return oTablaLineasTrabajador;
        }

        /// <summary>
        /// método que permite obtener las líneas de trabajo para un listado Control de centros de coste, en una obra
        /// y capítulo, con valores informados de fecha de inico y fin del listado
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasTrabajo(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable oTablaLineasTrabajador = new DataTable();

            string query;

            // The concatenation operator differs by engine, as in the job-only overload.
            if (BBDD.IsAccess())
            {
                // Filtering by an exact chapter replaces the '#' exclusion. A chapter starting
                // with '#' is therefore returned if it is passed in explicitly.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) + "' " +
                            " AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND PCap = '" + TextoSQL(sCapituloIN) +
                            "' AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // This is the non-Access copy of the chapter query. Keep it in step with the
                // Access branch.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) + "' " +
                            " AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND PCap = '" + TextoSQL(sCapituloIN) +
                            "' AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasTrabajador, query);

            // The table name must match the other labour overloads.
            oTablaLineasTrabajador.TableName = "ManoDeObra";
            
            return oTablaLineasTrabajador;
        }

        /// <summary>
        /// método que permite obtener las líneas de trabajo para un listado Control de centros de coste, en una obra
        /// valor de descomposición, capítulo y valores informados de fecha de inico y fin del listado
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="sDescompIN">cadena de caracteres que representa la descomposición</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasTrabajo(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable oTablaLineasTrabajador = new DataTable();

            string query;

            // Only the concatenation operator differs between the two branches.
            if (BBDD.IsAccess())
            {
                // This adds the breakdown filter on PDes to the chapter filter, so a row must
                // match both the chapter and the breakdown. A null sDescompIN becomes '' and
                // matches only empty breakdown codes.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) + "' " +
                            " AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND PCap = '" + TextoSQL(sCapituloIN) +
                            "' AND PDes ='" + TextoSQL(sDescompIN) +
                            "' AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // This is the non-Access copy of the chapter-and-breakdown query.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) + "' " +
                            " AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND PCap = '" + TextoSQL(sCapituloIN) +
                            "' AND PDes ='" + TextoSQL(sDescompIN) +
                            "' AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasTrabajador, query);

            // The table name must match the other labour overloads.
            oTablaLineasTrabajador.TableName = "ManoDeObra";

            return oTablaLineasTrabajador;
        }

        /// <summary>
        /// método que permite obtener las líneas de maquinaria/inmovilizado para un listado Control de centros de coste, en una obra
        /// con valores informados de fecha de inico y fin del listado
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaquinaria(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // Machinery rows come from PartesI1 joined to Inmovili. Parts whose asset code has no
            // Inmovili row are left out by the inner join.
            DataTable oTablaLineasMaquinaria = new DataTable();

            string query;
            
                    // There is no engine branch here because the query uses no string
                    // concatenation. Importe is hours times hourly price; for example, 3 hours at
                    // 40 gives 120. As with labour, NOT LIKE '#%' also excludes null chapters.
                    query = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                            " FROM PartesI1 " +
                            " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                            " WHERE PIObra = '" + TextoSQL(sObraIN) +
                            "' AND TRIM(PartesI1.PICenCos) = 'OB" +
                            "' AND PICap NOT LIKE '#%' " +
                            " AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasMaquinaria, query);

            // The report binds machinery rows by the name "Maquinaria".
            oTablaLineasMaquinaria.TableName = "Maquinaria";
            
            return oTablaLineasMaquinaria;
        }

        /// <summary>
        /// método que permite obtener las líneas de maquinaria/inmovilizado para un listado de Control de centros de coste, en una obra
        /// informada capítulo y con valores informados de fecha de inico y fin del listado
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaquinaria(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable oTablaLineasMaquinaria = new DataTable();

            string query;

                    // This is the same as the job-only machinery query, but with an exact chapter
                    // match instead of the '#' exclusion.
                    query = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                            " FROM PartesI1 " +
                            " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                            " WHERE PIObra = '" + TextoSQL(sObraIN) +
                            "' AND TRIM(PartesI1.PICenCos) = 'OB" +
                            "' AND PICap = '" + TextoSQL(sCapituloIN) +
                            "' AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasMaquinaria, query);

            // The table name must match the other machinery overloads.
            oTablaLineasMaquinaria.TableName = "Maquinaria";
            
            return oTablaLineasMaquinaria;
        }

        /// <summary>
        /// método que permite obtener las líneas de maquinaria/inmovilizado para un listado Control de centros de coste, en una obra
        /// informada capítulo, descomposición y con valores informados de fecha de inico y fin del listado
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="sDescompIN">cadena de caracteres que representa la descomposición</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaquinaria(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable oTablaLineasMaquinaria = new DataTable();

            string query;
            
                    // This adds the PIDes breakdown filter. A row must match the job, the chapter
                    // and the breakdown.
                    query = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                            " FROM PartesI1 " +
                            " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                            " WHERE PIObra = '" + TextoSQL(sObraIN) +
                            "' AND TRIM(PartesI1.PICenCos) = 'OB" +
                            "' AND PICap = '" + TextoSQL(sCapituloIN) +
                            "' AND PIDes = '" + TextoSQL(sDescompIN) +
                            "' AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasMaquinaria, query);
            
            // The table name must match the other machinery overloads.
            oTablaLineasMaquinaria.TableName = "Maquinaria";
            
            return oTablaLineasMaquinaria;
        }

        /// <summary>
        /// método que permite obtener las líneas de materiales para un listado Control de centros de coste, en una obra
        /// y con valores informados de fecha de inico y fin del listado, distinguiendo en compras a almacén, de compras
        /// encargadas a otras obras, de Naturaleza Porcentaje, distinguiendo con el atributo type
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaterial(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // All material sources are loaded into this one table. Each query therefore uses the
            // same aliases (Tipo, Proveedor, Fecha, Articulo, Concepto, Factura, NumArt,
            // PrecioArt, Importe) so its rows fall under the same columns. Tipo records which
            // source each row came from.
            DataTable oTablaLineasMaterial = new DataTable();

            string queryFacturasArticulos;
            string queryFacturasGlobales;
            string queryGastosGenerales;
            string queryIngresosGenerales;
            string queryLineasTRCDestino;
            string queryLineasTRCOrgen;

            // These dates are used only when the job is not closed.
            DateTime objMedicionSiguiente;
            DateTime objMedicionAnterior;

            string queryFacturasPendientesFuturas;
            string queryExistenciasActuales;
            string queryExistenciasAnteriores;

                    // These are invoice lines with an article code. Importe is the line total less
                    // its percentage discount. For example, 10 units at 5 with a discount of 20
                    // gives 50 - 10 = 40. A null FCGLDto makes the whole Importe null.
                    queryFacturasArticulos = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                                             " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) +
                                             "' AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                             "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                                             "AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'";

                    // These are invoice lines without an article code, either blank or null, which
                    // is the exact complement of the previous query. No invoice line appears in
                    // both. The line is shown as one unit priced at its taxable base, so Importe
                    // equals FCGLBasI.
                    queryFacturasGlobales = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe " +
                                             " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) +
                                             "' AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                             "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                                             "AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'";

                    // These are general expenses of type 'G'. Proveedor is 0 because these rows
                    // carry no supplier, and Factura is blank.
                    queryGastosGenerales = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe " +
                                           " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                                             "' AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                             " AND GILTip = 'G' " +
                                             "AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'";

                    // These are general incomes of type 'I', read from the same table as expenses.
                    // Their sign is flipped so they lower the cost total; for example, GILImp 200
                    // is shown as -200.
                    queryIngresosGenerales = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe " +
                                             " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                                             "' AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                             " AND GILTip = 'I' " +
                                             "AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'";

                    // These are transfers received by this job, matched through the
                    // destination-job column LIIDObr. They count as a positive cost. Contador and
                    // ObraOrigen are extra columns used by the description lookup below. The
                    // Concepto read here is replaced in that loop.
                    queryLineasTRCDestino = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, " +
                                            "LIIntFec as Fecha, " +
                                            "LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIOObr AS ObraOrigen " +
                                            "FROM IntArt1 WHERE LIIDObr = '" + TextoSQL(sObraIN) +
                                            "' AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB" +
                                            "' AND LIIDCap  NOT LIkE '#%' " + " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

                    // These are transfers sent by this job, matched through the origin-job column
                    // LIIOObr. Units and Importe are negated so the material leaves this job's
                    // cost; for example, 5 units at 4 give -20.
                    queryLineasTRCOrgen = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, " +
                                            "LIIntFec as Fecha, " +
                                            "LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIDObr AS ObraDestino " +
                                            "FROM IntArt1 WHERE LIIOObr = '" + TextoSQL(sObraIN) +
                                            "' AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB" +
                                            "' AND LIIOCap  NOT LIkE '#%' " + " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // The calls run in sequence on the same table, so the rows end up grouped by source in
            // this order.
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturasArticulos);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturasGlobales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryGastosGenerales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryIngresosGenerales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCDestino);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCOrgen);

            // Pending invoices and stock are taken into account only while the job is open. A
            // closed job's figures come only from the posted rows above.
            if (!Obra.IsCerrada(sObraIN))
            {
                // This is the first measurement date after the report end date. Pending invoices
                // and closing stock are read at this date.
                objMedicionSiguiente = Medicion.MedicionSiguiente(sObraIN, objDateTimeFin);

                // Rebuilding the date from year, month and day drops any time part before the
                // previous measurement is looked up.
                objMedicionAnterior = new DateTime(objMedicionSiguiente.Year, objMedicionSiguiente.Month, objMedicionSiguiente.Day);
                // This is the measurement date before the next one. It supplies the opening stock.
                objMedicionAnterior = Medicion.MedicionAnterior(sObraIN, objMedicionAnterior);

                // facturas pendientes de la obra
                queryFacturasPendientesFuturas = "SELECT 'F.Pendientes' as Tipo, 0 as Proveedor, CosFech as Fecha, ' ' as Articulo, Cosdes as Concepto, ' ' as Factura, CosUnidade as NumArt, CosPrecio as PrecioArt, (CosUnidade * CosPrecio) as Importe FROM CosPtes1 WHERE CosObr ='" + TextoSQL(sObraIN) + "' AND CosFech = " + SQL.TratarFecha(objMedicionSiguiente) + " AND CosUnidade IS NOT NULL AND CosPrecio IS NOT NULL";

                // existencias en el almacén de la obra
                queryExistenciasAnteriores = "SELECT 'ExistenciasAnteriores' as Tipo, 0 as Proveedor, CosEFech as Fecha, CosEArtCod as Articulo, CosEDescri as Concepto, ' ' as Factura, CosEUnidad as NumArt, CosEPrecio as PrecioArt, (CosEUnidad * CosEPrecio) as Importe FROM CosExis1 WHERE CosEObr = '" + TextoSQL(sObraIN) + "' AND CosEFech = " + SQL.TratarFecha(objMedicionAnterior) + " AND CosEUnidad IS NOT NULL AND CosEPrecio IS NOT NULL";
                // The opening stock (the previous query) adds cost, and the closing stock is
                // negated, so together they give the material used. For example, an opening stock
                // of 100 and a closing stock of 30 give a net 70. Both queries need an exact date
                // match on CosEFech, so a stock count on any other date is ignored.
                queryExistenciasActuales = "SELECT 'ExistenciasActuales' as Tipo, 0 as Proveedor, CosEFech as Fecha, CosEArtCod as Articulo, CosEDescri as Concepto, ' ' as Factura, CosEUnidad as NumArt, (CosEPrecio * -1) as PrecioArt, (CosEUnidad * CosEPrecio * -1) as Importe FROM CosExis1 WHERE CosEObr = '" + TextoSQL(sObraIN) + "' AND CosEFech = " + SQL.TratarFecha(objMedicionSiguiente) + " AND CosEUnidad IS NOT NULL AND CosEPrecio IS NOT NULL";

                // Pending invoices are matched on exactly the next measurement date, the same date
                // used for the closing stock.
                BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturasPendientesFuturas);
                BBDD.CargarDataTable(oTablaLineasMaterial, queryExistenciasAnteriores);
                BBDD.CargarDataTable(oTablaLineasMaterial, queryExistenciasActuales);
            }

            // ahora ir de uno en uno, y descubrir si tiene descripción del articulo
            foreach (DataRow oRow in oTablaLineasMaterial.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // The company used for the article description is looked up in this order: the
                // job's own company, then LIOEFIm, then LIIntEmp, then the company stored against
                // the transfer counter. Each row's Concepto is overwritten with the description
                // found. The InterDestino and InterOrigen branches apply the same order.
                if (Convert.ToString(oRow["Tipo"]).Equals("InterDestino"))
                {
                    // busca la empresa en obra, idobr
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string))) // busca la empresa en IntArt1
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the last fallback. It looks up the company by the transfer
                        // counter, and a blank result leaves the fixed text "No existe
                        // descripción".
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
                }
                else
                    // busca la empresa en obra
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the same last fallback, for rows the job sent out.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
            }
         
            // The report binds material rows by the name "Materiales". Every material overload
            // uses it.
            oTablaLineasMaterial.TableName = "Materiales";
            
            return oTablaLineasMaterial;
        }

        /// <summary>
        /// método que permite obtener las líneas de materiales para un listado Control de centros de coste, en una obra
        /// y capítulo con valores informados de fecha de inico y fin del listado, distinguiendo en compras a almacén, 
        /// de compras encargadas a otras obras, de Naturaleza Porcentaje, distinguiendo con el atributo type
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaterial(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // This is the same set of sources as the job-only overload, narrowed to one chapter.
            // Pending invoices and stock are not loaded here, because those tables are not read by
            // chapter in this code.
            DataTable oTablaLineasMaterial = new DataTable();

            string queryFacturas;
            string queryFacturasGlobales;
            string queryGastos;
            string queryIngresos;
            string queryLineasTRCDestino;
            string queryLineasTRCOrigen;

            // An exact chapter match replaces the '#' exclusion. Importe is the line total less
            // the percentage discount, as in the job-only overload.
            queryFacturas = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                            " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) + "' " +
                            " AND FCGLCap = '" + TextoSQL(sCapituloIN) +
                            "' AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                            " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND  FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // Lines with no article code are the complement of the previous query. They are shown
            // as one unit at the taxable base.
            queryFacturasGlobales = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe " +
                            " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) +
                            "' AND FCGLCap = '" + TextoSQL(sCapituloIN) +
                            "' AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                            " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // These are chapter expenses of type 'G', at positive value.
            queryGastos = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe " +
                           " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                            "' AND GILCap = '" + TextoSQL(sCapituloIN) +
                            "' AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                            " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // These are chapter incomes of type 'I', negated so they lower the cost.
            queryIngresos = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe " +
                             " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                             "' AND GILCap = '" + TextoSQL(sCapituloIN) +
                             "' AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                             " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // These are transfers received into this chapter. They do not select Contador, so the
            // rows carry only LIOEFIm and LIIntEmp for the company lookup.
            queryLineasTRCDestino = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, " +
                                    "LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp  " +
                                    "FROM IntArt1 WHERE LIIDObr = '" + TextoSQL(sObraIN) +
                                    "' AND LIIDCap = '" + TextoSQL(sCapituloIN) + "' AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                    " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // These are transfers sent from this chapter. Units and Importe are negated so they
            // leave this job's cost.
            queryLineasTRCOrigen = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp  " +
                                    "FROM IntArt1 WHERE LIIOObr = '" + TextoSQL(sObraIN) +
                                    "' AND LIIOCap = '" + TextoSQL(sCapituloIN) + "' AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                    " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // All six sources are appended to the same table in this order.
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturas);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturasGlobales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryGastos);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryIngresos);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCDestino);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCOrigen);

            // ahora ir de uno en uno, y descubrir si tiene descripción del articulo
            foreach (DataRow oRow in oTablaLineasMaterial.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // This uses the same company lookup order as the job-only overload, and Concepto
                // is overwritten.
                if (Convert.ToString(oRow["Tipo"]).Equals("InterDestino"))
                {
                    // busca la empresa en obra, idobr
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string))) // busca la empresa en IntArt1
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the counter-based fallback for received rows.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
                }
                else
                    // busca la empresa en obra
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the counter-based fallback for sent rows.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
            }
            
            // The table name must match the other material overloads.
            oTablaLineasMaterial.TableName = "Materiales";
            
            return oTablaLineasMaterial;
        }

        /// <summary>
        /// método que permite obtener las líneas de materiales para un listado Control de centros de coste, en una obra
        /// capítulo y descomposición con valores informados de fecha de inico y fin del listado, distinguiendo en compras a almacén, 
        /// de compras encargadas a otras obras, de Naturaleza Porcentaje, distinguiendo con el atributo type
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="sDescompIN">cadena de caracteres que representa la descomposición</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaterial(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // This is the same as the chapter overload, narrowed further to one breakdown. Each
            // source uses its own breakdown column (FCGLDes, GILDes, LIIDDCod, LIIODCod).
            DataTable oTablaLineasMaterial = new DataTable();

            string queryFacturas;
            string queryFacturasGlobales;
            string queryGastos;
            string queryIngresos;
            string queryLineasTRCDestino;
            string queryLineasTRCOrigen;

            // A row must match the job, the chapter and the breakdown, and carry an article code.
            // Importe is the discounted line total.
            queryFacturas = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                            " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) + "' " +
                            " AND FCGLCap = '" + TextoSQL(sCapituloIN) +
                            "' AND FCGLDes = '" + TextoSQL(sDescompIN) +
                            "' AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                            " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // These are lines without an article code for the same chapter and breakdown, shown as
            // one unit at the taxable base.
            queryFacturasGlobales = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe " +
                            " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) +
                            "' AND FCGLCap = '" + TextoSQL(sCapituloIN) +
                            "' AND FCGLDes = '" + TextoSQL(sDescompIN) +
                            "' AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                            " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // These are breakdown expenses of type 'G'.
            queryGastos = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe " +
                           " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                        "' AND GILCap = '" + TextoSQL(sCapituloIN) +
                        "' AND GILDes = '" + TextoSQL(sDescompIN) +
                        "' AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // These are breakdown incomes of type 'I', negated.
            queryIngresos = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe " +
                             " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                        "' AND GILCap = '" + TextoSQL(sCapituloIN) +
                        "' AND GILDes = '" + TextoSQL(sDescompIN) +
                        "' AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                             " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Received transfers are matched by the destination chapter and the destination
            // breakdown.
            queryLineasTRCDestino = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp   " +
                                    "FROM IntArt1 WHERE LIIDObr = '" + TextoSQL(sObraIN) +
                                    "' AND LIIDCap = '" + TextoSQL(sCapituloIN) +
                                    "' AND LIIDDCod = '" + TextoSQL(sDescompIN) +
                                    "' AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                    " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Sent transfers are matched by the origin chapter and the origin breakdown, and are
            // negated.
            queryLineasTRCOrigen = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp   " +
                                    "FROM IntArt1 WHERE LIIOObr = '" + TextoSQL(sObraIN) +
                                    "' AND LIIOCap = '" + TextoSQL(sCapituloIN) +
                                    "' AND LIIODCod = '" + TextoSQL(sDescompIN) +
                                    "' AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                    " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";
            
            // All six sources are appended in order to one table.
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturas);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturasGlobales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryGastos);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryIngresos);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCDestino);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCOrigen);

            // ahora ir de uno en uno, y descubrir si tiene descripción del articulo
            foreach (DataRow oRow in oTablaLineasMaterial.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // This uses the same company lookup order, and each transfer row's Concepto is
                // overwritten.
                if (Convert.ToString(oRow["Tipo"]).Equals("InterDestino"))
                {
                    // busca la empresa en obra, idobr
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string))) // busca la empresa en IntArt1
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the counter-based fallback for received rows.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
                }
                else
                    // busca la empresa en obra
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the counter-based fallback for sent rows.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
            }
            
            // The table name must match the other material overloads.
            oTablaLineasMaterial.TableName = "Materiales";
            
            return oTablaLineasMaterial;
        }

        /// <summary>
        /// método que permite obtener las líneas de trabajo para un listado Control de centros de coste, en una obra
        /// con valores de Basura informados de fecha de inico y fin del listado y capítulos inexistentes en presupuesto de producción
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasTrabajoBasura(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // This lists labour booked to this job whose chapter is not a chapter of the job's
            // production budget, including rows with no chapter at all. These are the rows the
            // regular overloads cannot place.
            DataTable oTablaLineasTrabajador = new DataTable();

            string query;

            // Only the concatenation operator differs between the branches.
            if (BBDD.IsAccess())
            {
                // PCap IS NULL is tested explicitly because NOT IN never matches a null. The
                // budget chapters come from CAPITULO for this job and for the budget type returned
                // by ObraPres.PresuProduccion. Unlike the regular job overload, this query has no
                // '#' exclusion.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) + "' " +
                            " AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND (PCap IS NULL OR PCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // This is the non-Access copy of the Basura query. Keep the two in step.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) + "' " +
                            " AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND (PCap IS NULL OR PCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasTrabajador, query);

            // The Basura rows use the same table name as regular labour, so the same report
            // section can show them.
            oTablaLineasTrabajador.TableName = "ManoDeObra";
            
            return oTablaLineasTrabajador;
        }

        /// <summary>
        /// método que permite obtener las líneas de trabajo para un listado Control de centros de coste, en una obra
        /// con valores de Basura informados de fecha de inico y fin del listado, capítulos informados
        /// inexistentes en presupuesto de producción
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasTrabajoBasura(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable oTablaLineasTrabajador = new DataTable();

            string query;
            // Only the concatenation operator differs between the branches.
            if (BBDD.IsAccess())
            {
                // The chapter must match exactly. The breakdown must be null or missing from the
                // production budget's breakdowns for that chapter in Descomp.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) +
                            "' AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND PCap = '" + TextoSQL(sCapituloIN) +
                            "' AND (PDes IS NULL OR PDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // This is the non-Access copy of the chapter Basura query.
                query = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + TextoSQL(sObraIN) +
                            "' AND TRIM(Partra.PCenCos) = 'OB" +
                            "' AND PCap = '" + TextoSQL(sCapituloIN) +
                            "' AND (PDes IS NULL OR PDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            
            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasTrabajador, query);

            // The table name must match the other labour overloads.
            oTablaLineasTrabajador.TableName = "ManoDeObra";
            
            return oTablaLineasTrabajador;
        }

        /// <summary>
        /// método que permite obtener las líneas de maquinaria/inmovilizado para un listado de Control de centros de coste, en una obra
        /// con valores de Basura informados de fecha de inico y fin del listado y capitulos inexistentes en presupuesto de producción
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaquinariaBasura(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // These are machinery rows whose chapter is null or is not in the production budget.
            DataTable oTablaLineasMaquinaria = new DataTable();

            string query;
            
                    // There is no engine branch because the query uses no concatenation. The
                    // null-chapter test is needed because NOT IN does not match null values.
                    query = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                            " FROM PartesI1 " +
                            " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                            " WHERE PIObra = '" + TextoSQL(sObraIN) +
                            "' AND TRIM(PartesI1.PICenCos) = 'OB" +
                            "' AND (PICap IS NULL OR PICap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasMaquinaria, query);

            // The table name must match the other machinery overloads.
            oTablaLineasMaquinaria.TableName = "Maquinaria";
            
            return oTablaLineasMaquinaria;
        }

        /// <summary>
        /// método que permite obtener las líneas de maquinaria/inmovilizado para un listado Control de centros de coste, en una obra
        /// con valores de Basura informados de fecha de inico y fin del listado, capitulos informados
        /// inexistentes en presupuesto de producción
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaquinariaBasura(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable oTablaLineasMaquinaria = new DataTable();

            string query;
            
                    // These are rows for the chosen chapter whose breakdown is null or missing
                    // from Descomp for that chapter and production budget.
                    query = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                            " FROM PartesI1 " +
                            " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                            " WHERE PIObra = '" + TextoSQL(sObraIN) +
                            "' AND TRIM(PartesI1.PICenCos) = 'OB" +
                            "'  AND PICap = '" + TextoSQL(sCapituloIN) +
                            "' AND (PIDes IS NULL OR PIDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // cargar la tabla con los datos
            BBDD.CargarDataTable(oTablaLineasMaquinaria, query);

            // The table name must match the other machinery overloads.
            oTablaLineasMaquinaria.TableName = "Maquinaria";
            
            return oTablaLineasMaquinaria;
        }

        /// <summary>
        /// método que permite obtener las líneas de materiales para un listado Control de centros de coste, en una obra
        /// con valores de Basura informados de fecha de inico y fin del listado, capitulos no existentes en presupeusto de producción
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaterialBasura(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // These are material rows whose chapter is null or outside the production budget.
            // Pending invoices and stock are not loaded in this overload.
            DataTable oTablaLineasMaterial = new DataTable();

            string queryFacturasArticulos;
            string queryFacturasGlobales;
            string queryGastosGenerales;
            string queryIngresosGenerales;
            string queryLineasTRCDestino;
            string queryLineasTRCOrgen;

                    // These are invoice lines with an article code, kept when FCGLCap is null or
                    // not among the budget chapters. Importe is the discounted line total.
                    queryFacturasArticulos = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                                             " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) +
                                             "' AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                             "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB" +
                                             "' AND (FCGLCap IS NULL OR FCGLCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "'))";

                    // These are invoice lines without an article code, kept under the same chapter
                    // test and shown as one unit at the base.
                    queryFacturasGlobales = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe " +
                                             " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) +
                                             "' AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                             "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB" +
                                             "' AND (FCGLCap IS NULL OR FCGLCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "'))";

                    // These are general expenses of type 'G' whose chapter is null or outside the
                    // budget.
                    queryGastosGenerales = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe " +
                                           " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                                             "' AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                             " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL" +
                                             " AND (GILCap IS NULL OR GILCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "'))";

                    // These are general incomes of type 'I' whose chapter is null or outside the
                    // budget, negated.
                    queryIngresosGenerales = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe " +
                                             " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                                             "' AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                             " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL" +
                                             " AND (GILCap IS NULL OR GILCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "'))";

                    // These are received transfers whose destination chapter is null or outside
                    // the budget.
                    queryLineasTRCDestino = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, " +
                                            "LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp   " +
                                            "FROM IntArt1 WHERE LIIDObr = '" + TextoSQL(sObraIN) +
                                            "' AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                            " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL" +
                                            " AND (LIIDCap IS NULL OR LIIDCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "'))";

                    // These are sent transfers whose origin chapter is null or outside the budget,
                    // negated.
                    queryLineasTRCOrgen = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp  " +
                                            "FROM IntArt1 WHERE LIIOObr = '" + TextoSQL(sObraIN) +
                                            "' AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                            " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
                                            " AND (LIIOCap IS NULL OR LIIOCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "'))";

            // All six sources are appended in order to one table.
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturasArticulos);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturasGlobales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryGastosGenerales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryIngresosGenerales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCDestino);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCOrgen);

            // ahora ir de uno en uno, y descubrir si tiene descripción del articulo
            foreach (DataRow oRow in oTablaLineasMaterial.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // This uses the same company lookup order as the other material overloads.
                if (Convert.ToString(oRow["Tipo"]).Equals("InterDestino"))
                {
                    // busca la empresa en obra, idobr
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string))) // busca la empresa en IntArt1
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the counter-based fallback for received rows.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
                }
                else
                    // busca la empresa en obra
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string))) 
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the counter-based fallback for sent rows.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
            }
            
            // The table name must match the other material overloads.
            oTablaLineasMaterial.TableName = "Materiales";
            
            return oTablaLineasMaterial;
        }

        /// <summary>
        /// método que permite obtener las líneas de materiales para un listado Control de centros de coste, en una obra
        /// con valores de Basura informados de fecha de inico y fin del listado, y capítulos informados no existentes en 
        /// presupuesto de producción
        /// </summary>
        /// <param name="sObraIN">cadena de caracteres: representa el código de la obra</param>
        /// <param name="sCapituloIN">cadena de carecteres: representa el código del capítulo</param>
        /// <param name="objDateTimeInicio">valor de fecha de tipo DateTime, que representa la fecha de inicio para seleccionar las líneas de trabajo</param>
        /// <param name="objDateTimeFin">valor de fecha de tipo DateTime, que representa la hecha de final para seleccionar las líneas de trabajo</param>
        /// <returns>devuelve un objeto de tipo DataTable que contiene los regsitro seleccionados</returns>
        public static DataTable dtLineasMaterialBasura(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // These are material rows for the chosen chapter whose breakdown is null or missing
            // from that chapter's production budget breakdowns.
            DataTable oTablaLineasMaterial = new DataTable();

            string queryFacturas;
            string queryFacturasGlobales;
            string queryGastos;
            string queryIngresos;
            string queryLineasTRCDestino;
            string queryLineasTRCOrigen;

            // The chapter must match exactly. FCGLDes must be null or absent from Descomp. Importe
            // is the discounted line total.
            queryFacturas = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                            " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) +
                            "' AND FCGLCap = '" + TextoSQL(sCapituloIN) +
                            "' AND (FCGLDes IS NULL OR FCGLDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                            " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND  FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // These are lines without an article code under the same breakdown test, shown as one
            // unit at the base.
            queryFacturasGlobales = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe " +
                            " FROM CosFaol WHERE FCGLObr = '" + TextoSQL(sObraIN) +
                            "' AND FCGLCap = '" + TextoSQL(sCapituloIN) +
                            "' AND (FCGLDes IS NULL OR FCGLDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                            " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // These are expenses of type 'G' whose breakdown is null or outside the budget.
            queryGastos = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe " +
                           " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                        "' AND GILCap = '" + TextoSQL(sCapituloIN) +
                        "' AND (GilDes IS NULL OR GilDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // These are incomes of type 'I' whose breakdown is null or outside the budget,
            // negated.
            queryIngresos = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe " +
                             " FROM CosGiol WHERE GILObr = '" + TextoSQL(sObraIN) +
                        "' AND GILCap = '" + TextoSQL(sCapituloIN) +
                        "' AND (GilDes IS NULL OR GilDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                             " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // These are received transfers whose destination breakdown is null or outside the
            // budget.
            queryLineasTRCDestino = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, " +
                                        "LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp " +
                                        "FROM IntArt1 WHERE LIIDObr = '" + TextoSQL(sObraIN) +
                                         "' AND LIIDCap = '" + TextoSQL(sCapituloIN) + "' AND (LIIDDCod IS NULL OR LIIDDCod NOT IN " +
                                               "(SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                         " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";
            
            // These are sent transfers whose origin breakdown is null or outside the budget,
            // negated.
            queryLineasTRCOrigen = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp " +
                                    "FROM IntArt1 WHERE LIIOObr = '" + TextoSQL(sObraIN) +
                                     "' AND LIIOCap = '" + TextoSQL(sCapituloIN) + "' AND (LIIODCod IS NULL OR LIIODCod NOT IN " +
                                    "(SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TextoSQL(sObraIN) + "' AND CapCod = '" + TextoSQL(sCapituloIN) + "' AND TPreCod = '" + TextoSQL(ObraPres.PresuProduccion(sObraIN)) + "')) AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND " + SQL.TratarFecha(objDateTimeFin) +
                                    " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // All six sources are appended in order to one table.
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturas);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryFacturasGlobales);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryGastos);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryIngresos);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCDestino);
            BBDD.CargarDataTable(oTablaLineasMaterial, queryLineasTRCOrigen);

            // ahora ir de uno en uno, y descubrir si tiene descripción del articulo
            foreach (DataRow oRow in oTablaLineasMaterial.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // This uses the same company lookup order, and Concepto is overwritten.
                if (Convert.ToString(oRow["Tipo"]).Equals("InterDestino"))
                {
                    // busca la empresa en obra, idobr
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string))) // busca la empresa en IntArt1
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the counter-based fallback for received rows.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
                }
                else
                    // busca la empresa en obra
                    if (!BBDD.IsNulo(sObraIN, typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Obra.Empresa(sObraIN));
                    else if (!BBDD.IsNulo(oRow["LIOEFIm"], typeof(string)))
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIOEFIm"]));
                    else if (!BBDD.IsNulo(oRow["LIIntEmp"], typeof(string))) 
                        oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), Convert.ToString(oRow["LIIntEmp"]));
                    else
                    {
                        // This is the counter-based fallback for sent rows.
                        string sEmpresa = IntArt.Empresa(Convert.ToInt64(oRow["Contador"]));
                        if (!sEmpresa.Trim().Equals(""))
                            oRow["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(oRow["Articulo"]), sEmpresa);
                        else
                            oRow["Concepto"] = "No existe descripción";
                    }
            }

            // The table name must match the other material overloads.
            oTablaLineasMaterial.TableName = "Materiales";
            
            return oTablaLineasMaterial;
        }
    }
}

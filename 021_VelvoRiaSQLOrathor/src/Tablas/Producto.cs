/*
 * Static helpers built around the Producto table. Construir1 to Construir7 apply schema changes
 * and data migrations in numbered steps. The other methods read, write, copy or delete single
 * units identified by ProdCod. Every method takes the BBDD wrapper and builds SQL text by
 * concatenation, with conditions produced by objBBDD.SQL helpers; EscaparComillas doubles quotes
 * where a value is spliced straight into a literal. Most writers log failures through
 * Log.LogException and rethrow them, and DulicarProducto and BorrarProducto run inside a
 * transaction. Annex units hang off a principal unit through PROASO_L (ASOCODPRI to ASOCODPRO),
 * and the reservation price helpers add the annexes flagged ASOFACT = 'S'.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;
using VelvoRia.LogicaNegocio;
#endregion

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Holds no fields, so no state is shared between calls. Each method depends only on its
    /// arguments and on the rows currently in the database.
    /// </summary>
    public class Producto
    {
        #region Construir
        /// <summary>
        /// Adds the same business columns to Producto for three engine families. On Access each
        /// column gets its own ALTER statement, so a failure part way leaves the earlier columns in
        /// place. On Oracle and SQL Server everything, including the CHECK constraints, goes in one
        /// statement. For any other engine none of the branches match and nothing runs. Later steps
        /// such as Construir2 and Construir5 and the column list in SelectProductos depend on these
        /// columns existing.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            // Declared outside the try so the catch block can log the last statement attempted,
            // not just the error.
            string sQuery = "";
            try
            {
                // Access branch: the columns are added one by one and no CHECK constraints are
                // created, so flag and state columns accept any value here.
                if (objBBDD.IsAccess())
                {
                    sQuery = "ALTER TABLE ";
                    // ZonCod is a five-character foreign key to Zonas; rows may leave it empty.
                    sQuery += "Producto ADD COLUMN ZonCod						VARCHAR(5)		CONSTRAINT NLProductoZonCod REFERENCES Zonas (ZonCod)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN SuperficieTechoMetroCuadrado	DOUBLE";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN NumeroGarajes				INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN NumeroTrasteros				INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN SuperficieGarajeM2			DOUBLE";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    // Foreign key to the landscape combo table; the column holds that table's
                    // integer Codigo.
                    sQuery += "Producto ADD COLUMN ComboPaisajeCodigo				INTEGER		CONSTRAINT NLProductoComboPaisajeCodico REFERENCES Net08ComboPaisajes (Codigo)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN ComboTiposSueloCodigo			INTEGER		CONSTRAINT NLProductoComboTiposSueloCodigo REFERENCES Net08ComboTiposSuelo (Codigo)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    // On Access (and SQL Server) the pool and garden codes are free text of 50
                    // characters. On Oracle they are numeric foreign keys to their own combo
                    // tables.
                    sQuery += "Producto ADD COLUMN ComboTiposPiscinaCodigo		VARCHAR(50)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN ComboTiposJardinCodigo				VARCHAR(50)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    // The five amenity columns act as flags; only the Oracle and SQL Server
                    // branches enforce 0/1 through CHECK constraints.
                    sQuery += "Producto ADD COLUMN AireAcondicionado			INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN Calefaccion					INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN PorteroAutomatico			INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN PuertaBlindada				INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN Ascensor						INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN FechaVentaInmobiliaria		DATETIME";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN FechaAlquilerInmobiliaria	DATETIME";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN VentaAlquiler				VARCHAR(50)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN Captador						VARCHAR(100)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN FechaCaptacion				DATETIME";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN FechaFirmaAcuerdo			DATETIME";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN Exclusiva					VARCHAR(50)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN Estado						VARCHAR(50)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN FechaCartelVentaColocado		DATETIME";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN PrecioNetoPropietario		DOUBLE";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN ImporteComision				DOUBLE";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN PorcentajeComision			DOUBLE";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN GastosIBI						DOUBLE";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN GastosComunidadPorMes		DOUBLE";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    // Column names with "ñ" must be written the same way in every later query, as
                    // SelectProductos and DulicarProducto do.
                    sQuery += "Producto ADD COLUMN AñosFinca					INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN AñoRehabilitacion			INTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD COLUMN CargasPropiedad				VARCHAR(255)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE ";
                    // CltCod is the last column added and references Tecli; if this statement
                    // fails, every column above stays in place and the error is logged with this
                    // query text.
                    sQuery += "Producto ADD COLUMN CltCod						INTEGER		CONSTRAINT NLProductoCltCod REFERENCES Tecli (CltCod)";
                    objBBDD.ExecuteNonQuery(sQuery);

                }
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                {
                    // Oracle accepts a parenthesised list after ADD, so all columns and
                    // table-level constraints are created in a single ALTER.
                    sQuery = "ALTER TABLE ";
                    // NULL before REFERENCES makes the foreign key optional: a unit can exist
                    // without a zone.
                    sQuery += "Producto ADD (ZonCod						CHAR(5)		CONSTRAINT NLProductoZonCod NULL REFERENCES Zonas (ZonCod), ";
                    sQuery += "SuperficieTechoMetroCuadrado	NUMBER(9,2), ";
                    sQuery += "NumeroGarajes				NUMBER(2), ";
                    sQuery += "NumeroTrasteros				NUMBER(2), ";
                    sQuery += "SuperficieGarajeM2			NUMBER(9,2), ";
                    sQuery += "ComboPaisajeCodigo NUMBER(5) CONSTRAINT NLProdCPaisajeCodigo NULL REFERENCES Net08ComboPaisajes (Codigo), ";
                    sQuery += "ComboTiposSueloCodigo NUMBER(5) CONSTRAINT NLProdCTipoSueloCodigo NULL REFERENCES Net08ComboTiposSuelo (Codigo), ";
                    // Unlike the other two branches, Oracle stores pool and garden types as
                    // NUMBER(5) codes referencing Net08ComboTiposPiscina and
                    // Net08ComboTiposJardin.
                    sQuery += "ComboTiposPiscinaCodigo		NUMBER(5) CONSTRAINT NLProdCTiposPiscinaCodigo NULL REFERENCES Net08ComboTiposPiscina (Codigo), ";
                    sQuery += "ComboTiposJardinCodigo				NUMBER(5) CONSTRAINT NLProdCTiposJardinCodigo NULL REFERENCES Net08ComboTiposJardin (Codigo), ";
                    sQuery += "AireAcondicionado			NUMBER(1), ";
                    sQuery += "Calefaccion					NUMBER(1), ";
                    sQuery += "PorteroAutomatico			NUMBER(1), ";
                    sQuery += "PuertaBlindada				NUMBER(1), ";
                    sQuery += "Ascensor						NUMBER(1), ";
                    sQuery += "FechaVentaInmobiliaria		DATE, ";
                    sQuery += "FechaAlquilerInmobiliaria	DATE, ";
                    // CHAR(50) pads stored values with spaces up to 50 characters; Construir2
                    // later turns this column into VARCHAR2 and trims that padding.
                    sQuery += "VentaAlquiler				CHAR(50), ";
                    sQuery += "Captador						CHAR(100), ";
                    sQuery += "FechaCaptacion				DATE, ";
                    sQuery += "FechaFirmaAcuerdo			DATE, ";
                    sQuery += "Exclusiva					CHAR(50), ";
                    sQuery += "Estado						CHAR(50), ";
                    sQuery += "FechaCartelVentaColocado		DATE, ";
                    // Money columns use NUMBER(17,2): 15 digits before the decimal point and 2
                    // after.
                    sQuery += "PrecioNetoPropietario		NUMBER(17,2), ";
                    sQuery += "ImporteComision				NUMBER(17,2), ";
                    // NUMBER(5,2) holds percentages up to 999.99.
                    sQuery += "PorcentajeComision			NUMBER(5,2), ";
                    sQuery += "GastosIBI					NUMBER(17,2), ";
                    sQuery += "GastosComunidadPorMes		NUMBER(17,2), ";
                    // NUMBER(4) fits a four-digit year or a count of years.
                    sQuery += "AñosFinca					NUMBER(4), ";
                    sQuery += "AñoRehabilitacion			NUMBER(4), ";
                    sQuery += "CargasPropiedad				CHAR(255), ";
                    sQuery += "CltCod						NUMBER(5)	CONSTRAINT NLProductoCltCod NULL REFERENCES Tecli (CltCod), ";
                    // The CHECK constraints allow only 0 or 1; a NULL still passes, because a
                    // CHECK fails only when its condition is false.
                    sQuery += "CONSTRAINT ProductoAireAcondicionado CHECK (AireAcondicionado in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoCalefaccion CHECK (Calefaccion in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoPorteroAutomatico CHECK (PorteroAutomatico in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoPuertaBlindada CHECK (PuertaBlindada in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoAscensor CHECK (Ascensor in (0,1)), ";
                    // VentaAlquiler is limited to these four strings. Construir5 later folds
                    // 'AlquilerConOpcionACompra' into 'Alquiler'.
                    sQuery += "CONSTRAINT ProductoVentaAlquiler CHECK (VentaAlquiler in ('Venta', 'Alquiler', 'AlquilerConOpcionACompra', 'VentaOAlquiler')), ";
                    sQuery += "CONSTRAINT ProductoExclusiva CHECK (Exclusiva in ('Si', 'No', 'AgenciaColaboradora')), ";
                    // The extra closing parenthesis ends the ADD list opened after "ADD (".
                    sQuery += "CONSTRAINT ProductoEstado CHECK (Estado in ('EnVenta', 'Reservado', 'Vendido', 'FueraDeMercado')))";
                    objBBDD.ExecuteNonQuery(sQuery);
                }
                else if (objBBDD.IsSqlServer())
                {
                    // SQL Server takes the comma-separated column list after ADD without
                    // parentheses.
                    sQuery = "ALTER TABLE ";
                    sQuery += "Producto ADD ZonCod						CHAR(5)		CONSTRAINT NLProductoZonCod NULL REFERENCES Zonas (ZonCod), ";
                    // SQL Server stores surfaces and, further down, money and percentages as
                    // FLOAT, not the fixed-precision types used on Oracle.
                    sQuery += "SuperficieTechoMetroCuadrado	FLOAT, ";
                    sQuery += "NumeroGarajes				INT, ";
                    sQuery += "NumeroTrasteros				INT, ";
                    sQuery += "SuperficieGarajeM2			FLOAT, ";
                    sQuery += "ComboPaisajeCodigo			INT				CONSTRAINT NLProdUctoComboPaisajeCodigo NULL REFERENCES Net08ComboPaisajes (Codigo), ";
                    sQuery += "ComboTiposSueloCodigo		INT				CONSTRAINT NLProductoComboTiposSueloCodigo NULL REFERENCES Net08ComboTiposSuelo (Codigo), ";
                    // Pool and garden codes are text on SQL Server, as on Access, with no foreign
                    // key.
                    sQuery += "ComboTiposPiscinaCodigo		CHAR(50), ";
                    sQuery += "ComboTiposJardinCodigo				CHAR(50), ";
                    sQuery += "AireAcondicionado			INT, ";
                    sQuery += "Calefaccion					INT, ";
                    sQuery += "PorteroAutomatico			INT, ";
                    sQuery += "PuertaBlindada				INT, ";
                    sQuery += "Ascensor						INT, ";
                    sQuery += "FechaVentaInmobiliaria		DATETIME, ";
                    sQuery += "FechaAlquilerInmobiliaria	DATETIME, ";
                    sQuery += "VentaAlquiler				CHAR(50), ";
                    sQuery += "Captador						CHAR(100), ";
                    sQuery += "FechaCaptacion				DATETIME, ";
                    sQuery += "FechaFirmaAcuerdo			DATETIME, ";
                    sQuery += "Exclusiva					CHAR(50), ";
                    sQuery += "Estado						CHAR(50), ";
                    sQuery += "FechaCartelVentaColocado		DATETIME, ";
                    sQuery += "PrecioNetoPropietario		FLOAT, ";
                    sQuery += "ImporteComision				FLOAT, ";
                    sQuery += "PorcentajeComision			FLOAT, ";
                    sQuery += "GastosIBI					FLOAT, ";
                    sQuery += "GastosComunidadPorMes		FLOAT, ";
                    sQuery += "AñosFinca					INT, ";
                    sQuery += "AñoRehabilitacion			INT, ";
                    sQuery += "CargasPropiedad				CHAR(255), ";
                    sQuery += "CltCod						INT			CONSTRAINT NLProductoCltCod NULL REFERENCES Tecli (CltCod), ";
                    // The same CHECK constraints and names as the Oracle branch, added in the same
                    // statement as the columns.
                    sQuery += "CONSTRAINT ProductoAireAcondicionado CHECK (AireAcondicionado in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoCalefaccion CHECK (Calefaccion in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoPorteroAutomatico CHECK (PorteroAutomatico in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoPuertaBlindada CHECK (PuertaBlindada in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoAscensor CHECK (Ascensor in (0,1)), ";
                    sQuery += "CONSTRAINT ProductoVentaAlquiler CHECK (VentaAlquiler in ('Venta', 'Alquiler', 'AlquilerConOpcionACompra', 'VentaOAlquiler')), ";
                    sQuery += "CONSTRAINT ProductoExclusiva CHECK (Exclusiva in ('Si', 'No', 'AgenciaColaboradora')), ";
                    // No closing parenthesis here, because the SQL Server form of ADD has none to
                    // close.
                    sQuery += "CONSTRAINT ProductoEstado CHECK (Estado in ('EnVenta', 'Reservado', 'Vendido', 'FueraDeMercado'))";
                    objBBDD.ExecuteNonQuery(sQuery);
                }

            }
            catch (Exception objError)
            {
                // The error is logged together with the failing statement and then rethrown, so
                // the caller's upgrade sequence stops at this step.
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Parámetros extra: Query = " + sQuery);
                throw objError;
            }
        }
        /// <summary>
        /// Oracle-only step. It changes VENTAALQUILER from fixed CHAR(50) to VARCHAR2(50) and then
        /// trims the trailing spaces the CHAR padding left behind. For example, 'Venta' stored as
        /// 'Venta' plus 45 spaces becomes 'Venta'. The order matters: trimming while the column is
        /// still CHAR would be padded again on storage. On other engines the method does nothing.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            string sQuery = "";
            try
            {
                if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                {
                    sQuery = "ALTER TABLE PRODUCTO MODIFY ( VENTAALQUILER VARCHAR2(50) )";
                    objBBDD.ExecuteNonQuery(sQuery);

                    // RTRIM with ' ' removes trailing spaces only, so leading characters and inner
                    // text stay as they were.
                    sQuery = "UPDATE PRODUCTO SET VENTAALQUILER = RTRIM (VENTAALQUILER, ' ')";
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Parámetros extra: Query = " + sQuery);
                throw objError;
            }
        }
        /// <summary>
        /// Adds creation, valuation and base-price columns and a product-type foreign key. There is
        /// no engine test; the statements use Oracle types and the ENABLE NOVALIDATE clause. They
        /// run one after another with no transaction, so a failure leaves the earlier ones applied.
        /// PrecioBase is added here and is required by Construir4, RecalcularPrecio,
        /// ActualizarPrecioVenta and PrecioBaseReserva.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
            try
            {
                // ENABLE NOVALIDATE creates the foreign key so it checks new and changed rows,
                // while existing rows with unmatched ProdTip values do not stop the ALTER. The
                // last statement changes ProdPortal to CHAR(5).
                string[] consultas = new string[] {
				"ALTER TABLE PRODUCTO ADD FechaCreacion Date",
				"ALTER TABLE PRODUCTO ADD CONSTRAINT FK_Producto_NET08ComboTipoProd FOREIGN KEY\t(ProdTip) REFERENCES NET08ComboTiposProducto (CODIGO) ENABLE NOVALIDATE",
				"ALTER TABLE PRODUCTO ADD ComboEstadoBienCodigo NUMBER(5) CONSTRAINT FKPromoComboEstadoBienCodigo REFERENCES NET08ComboEstadoBien (ComboEstadoBienCodigo)",
				"ALTER TABLE PRODUCTO ADD ValorReposicion NUMBER(17,2)",
				"ALTER TABLE PRODUCTO ADD ValorVentaRapida NUMBER(17,2)",
				"ALTER TABLE PRODUCTO ADD ValorComercial NUMBER(17,2)",
				"ALTER TABLE PRODUCTO ADD FechaTasacion DATE",
				"ALTER TABLE PRODUCTO ADD ObservacionesTasador VARCHAR2(2000)",
				"ALTER TABLE PRODUCTO ADD PrecioBase NUMBER(17,2)",
				"ALTER TABLE PRODUCTO MODIFY ProdPortal CHAR(5)"
				};
                // The array order is the execution order; a later entry may rely on an earlier one
                // having succeeded.
                foreach (string sQuery in consultas)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                // The log message does not include the statement text, so which ALTER failed has
                // to be read from the exception itself.
                Log.LogException(objExcepcion, "Error al actualizar la tabla PRODUCTO");
                throw objError;
            }
        }

        /// <summary>
        /// Seeds PrecioBase from the current sale price on every row. It needs Construir3 to have
        /// added PRECIOBASE. After this step, RecalcularPrecio can rebuild ProdPvp as PrecioBase
        /// plus extras: a unit at 150000 gets PrecioBase 150000 and, with no extras, keeps ProdPvp
        /// 150000.
        /// </summary>
        public static void Construir4(BBDD objBBDD)
        {
            string sQuery = "";
            try
            {
                sQuery = "UPDATE PRODUCTO SET PRECIOBASE = PRODPVP";
                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Parámetros extra: Query = " + sQuery);
                throw objError;
            }
        }

        /// <summary>
        /// Normalises VentaAlquiler in five ordered updates. The first folds the rent-to-own value
        /// into 'Alquiler'. Each later update only touches rows still null or equal to a single
        /// space, so the first one that matches decides the value. Example: VentaAlquiler null,
        /// ProdPvp 90000, ProdPvAlq null gives 'Venta' in the second update. ProdPvp null with
        /// ProdPvAlq 700 fails the second update and gets 'Alquiler' in the third. A row with
        /// neither price falls through to the last update and becomes 'Venta'.
        /// </summary>
        public static void Construir5(BBDD objBBDD)
        {
            try
            {
                string[] consultas = new string[]{	"UPDATE PRODUCTO SET VentaAlquiler = 'Alquiler' WHERE VentaAlquiler = 'AlquilerConOpcionACompra'",
													"UPDATE PRODUCTO SET VentaAlquiler = 'Venta' WHERE (VentaAlquiler is null or VentaAlquiler = ' ') AND (ProdPvp is not null or ProdPvp <> 0) AND (ProdPvAlq is null or ProdPvAlq = 0)",
													"UPDATE PRODUCTO SET VentaAlquiler = 'Alquiler'WHERE (VentaAlquiler is null or VentaAlquiler = ' ') AND (ProdPvp is null or ProdPvp = 0) AND (ProdPvAlq is not null or ProdPvAlq <> 0)",
													"UPDATE PRODUCTO SET VentaAlquiler = 'VentaOAlquiler' WHERE (VentaAlquiler is null or VentaAlquiler = ' ') AND (ProdPvp is not null or ProdPvp <> 0) AND (ProdPvAlq is not null or ProdPvAlq <> 0)",
													"UPDATE PRODUCTO SET VentaAlquiler = 'Venta'WHERE (VentaAlquiler is null or VentaAlquiler = ' ') AND (ProdPvp is null or ProdPvp = 0) AND (ProdPvAlq is null or ProdPvAlq = 0)"};

                // No transaction wraps the loop; if one update fails, the earlier ones stay
                // committed as far as this code is concerned.
                foreach (string sQuery in consultas)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Error al actualizar la tabla PRODUCTO");
                throw objError;
            }
        }
        /// <summary>
        /// Adds the discharge-date column ProdBajFec and fills every existing row with the literal
        /// from FechaNula. The database converts that string to a date with its own implicit rules.
        /// dsProductosEstado treats the literal, or NULL, as an active unit.
        /// </summary>
        public static void Construir6(BBDD objBBDD)
        {
            try
            {
                string[] consultas = new string[]{	"ALTER TABLE PRODUCTO ADD ProdBajFec DATE",
													"UPDATE PRODUCTO SET ProdBajFec = '01/01/0001'"};

                foreach (string sQuery in consultas)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Error al actualizar la tabla PRODUCTO (Construir6)");
                throw objError;
            }
        }

        /// <summary>
        /// Adds three price columns and one flag column, then fills them. ProdPvBa copies the
        /// rental price ProdPvAlq, ProdPvMu and ProdPvOC start at 0, and ProdAlMu starts at 'N'.
        /// The four ALTER statements must come before the four UPDATE statements, because each
        /// update writes to a column created by an ALTER.
        /// </summary>
        public static void Construir7(BBDD objBBDD)
        {
            string consulta = "";

            // consultas para campos
            consulta = "ALTER TABLE PRODUCTO ADD ProdPvBa Number(17,2)";
            string consulta2 = "ALTER TABLE PRODUCTO ADD ProdPvMu Number(17,2)";
            string consulta3 = "ALTER TABLE PRODUCTO ADD ProdPvOC Number(17,2)";
            string consulta4 = "ALTER TABLE PRODUCTO ADD ProdAlMu Char(1)";

            // consultas para datos
            string consulta5 = "UPDATE PRODUCTO SET ProdPvMu = 0";
            string consulta6 = "UPDATE PRODUCTO SET ProdPvOC = 0";
            string consulta7 = "UPDATE PRODUCTO SET ProdPvBa = ProdPvAlq";
            string consulta8 = "UPDATE PRODUCTO SET ProdAlMu = 'N'";

            try
            {
                // The array order runs the schema changes first and the data changes after them;
                // reordering it would make an update refer to a column that does not exist yet.
                string[] consultas = new string[] {consulta, consulta2, consulta3, consulta4, consulta5, consulta6, consulta7, consulta8};

                foreach (string Consulta in consultas)
                {
                    objBBDD.ExecuteNonQuery(Consulta);
                }
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Error al modificar la tabla PRODUCTO");
                throw objError;
            }
        }



        #region Constrains Gene
        // Creo la integridad Referencial de las tablas exportadas desde Gene
        public static void ControlIntegridadReferencialGeneXus(BBDD objBBDD)
        {
            // Creates foreign keys from seven child tables to PRODUCTO.ProdCod. ENABLE NOVALIDATE
            // lets existing orphan rows remain while new rows are checked. Once these keys exist,
            // deleting a unit still referenced from SUBALQ1, INCIDENC, PRODEXIS, PROVISIO or
            // RESERVAS fails. BorrarProducto does not clear those tables, so its final DELETE
            // raises an error and the transaction rolls back.
            try
            {
                string[] consultas = new string[] { "ALTER TABLE SUBALQ1 ADD CONSTRAINT FK_SUBALQ1_PRODUCTO FOREIGN KEY (SubProd) REFERENCES PRODUCTO (ProdCod) ENABLE NOVALIDATE",
													"ALTER TABLE INCIDENC ADD CONSTRAINT FK_INCIDENC_PRODUCTO FOREIGN KEY (PVProduc) REFERENCES PRODUCTO (ProdCod) ENABLE NOVALIDATE",
													"ALTER TABLE PROASO_C ADD CONSTRAINT FK_PROASO_C_PRODUCTO FOREIGN KEY (AsoCodPri) REFERENCES PRODUCTO (ProdCod) ENABLE NOVALIDATE",
													"ALTER TABLE PROASO_L ADD CONSTRAINT FK_PROASO_L_PRODUCTO FOREIGN KEY (AsoCodPro) REFERENCES PRODUCTO (ProdCod) ENABLE NOVALIDATE",
													"ALTER TABLE PRODEXIS ADD CONSTRAINT FK_PRODEXIS_PRODUCTO FOREIGN KEY (ProdCod) REFERENCES PRODUCTO (ProdCod) ENABLE NOVALIDATE",
													"ALTER TABLE PROVISIO ADD CONSTRAINT FK_PROVISIO_PRODUCTO FOREIGN KEY (ProdCod) REFERENCES PRODUCTO (ProdCod) ENABLE NOVALIDATE",
													"ALTER TABLE RESERVAS ADD CONSTRAINT FK_RESERVAS_PRODUCTO FOREIGN KEY (RePrCod) REFERENCES PRODUCTO (ProdCod) ENABLE NOVALIDATE"
				};

                // Each statement is separate; if one constraint already exists and fails, the
                // later ones in the array are never attempted.
                foreach (string sQuery in consultas)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }

            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Error al definir el Control de Integridad referencial en Productos");
                throw objError;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// a'b becomes a''b. Null comes back as null. It is used where a value is concatenated
        /// directly into quotes instead of going through TratarCadena.
        /// </summary>
        private static string EscaparComillas(string sValor)
        {
            if (sValor == null)
                return null;

            return sValor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the unit's VentaAlquiler value with surrounding spaces trimmed, which removes
        /// any fixed-width padding. The Trim call is made directly on whatever ExecuteString
        /// returns.
        /// </summary>
        public static string VentaAlquiler(string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT VENTAALQUILER FROM PRODUCTO WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProducto);

            return objBBDD.ExecuteString(sQuery).Trim();
        }

        /// <summary>
        /// Returns true when the unit's ProdRes reads "0" or null, that is, when it carries no
        /// reservation number. If the first result is not "0", the same query runs a second time
        /// for the null comparison.
        /// </summary>
        public static bool EstadoReserva(string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT ProdRes FROM Producto WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProducto);

            if (objBBDD.ExecuteString(sQuery) == "0" || objBBDD.ExecuteString(sQuery) == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reserves a unit and its annexes under the next company counter. First EMCONTR for the
        /// company is incremented. Then the unit, and every unit linked to it as an annex in
        /// PROASO_L, gets that new counter in PRODRES and the server's current time in PRODRESFEC.
        /// Example: EMCONTR 41 becomes 42, and the unit and each annex get ProdRes 42. The
        /// increment must run first, or the subselects would read the old counter. No transaction
        /// is opened here.
        /// </summary>
        public static void ReservarProducto(string sCodProducto, string sCodEmpresa, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            string[] consultas = new string[]{	
												"UPDATE EMPRESAS SET EMCONTR = EMCONTR + 1 WHERE " + objSql.TratarCadena("EMIBCOD", sCodEmpresa),
												"UPDATE PRODUCTO SET PRODRES = (SELECT EMCONTR FROM EMPRESAS WHERE " + objSql.TratarCadena("EMIBCOD", sCodEmpresa) + "), " + objSql.TratarFecha("PRODRESFEC", FuncionesGenericas.GetFechaHoraServidor(objBBDD)) + " WHERE" + objSql.TratarCadena("PRODCOD", sCodProducto),
												"UPDATE PRODUCTO SET PRODRES = (SELECT EMCONTR FROM EMPRESAS WHERE " + objSql.TratarCadena("EMIBCOD", sCodEmpresa) + "), " + objSql.TratarFecha("PRODRESFEC", FuncionesGenericas.GetFechaHoraServidor(objBBDD)) + " WHERE PRODCOD IN ( SELECT ASOCODPRO FROM PROASO_L WHERE " + objSql.TratarCadena("ASOCODPRI", sCodProducto) + " )"
											};

            foreach (string sQuery in consultas)
            {
                objBBDD.ExecuteNonQuery(sQuery);
            }
        }

        /// <summary>
        /// Returns the promotion code (PRODPMC) that the unit belongs to.
        /// </summary>
        public static string CodigoPromocion(string sCodigoProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT PRODPMC FROM Producto WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto);
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Returns the unit's PRODIVA value as text, exactly as ExecuteString delivers it.
        /// </summary>
        public static string IvaProducto(string sCodigoProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT PRODIVA FROM Producto WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto);
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Reads the unit's delivery date. Any exception from ExecuteDateTime is swallowed and
        /// replaced by FechaNula, so callers cannot tell a failed read from a unit with no date.
        /// </summary>
        public static DateTime FechaEntrega(string sCodProducto, BBDD objBBDD)
        {
            DateTime FechaEntrega;
            string sQuery = "SELECT PRODENTFEC FROM PRODUCTO WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProducto);
            try
            {
                FechaEntrega = objBBDD.ExecuteDateTime(sQuery);
            }
            catch
            {
                FechaEntrega = FechaNula();
            }

            return FechaEntrega;
        }

        /// <summary>
        /// Returns year 1, month 1, day 1, which equals DateTime.MinValue. Used as the "no date"
        /// marker, matching the literal written by Construir6 and FechaBajaNula.
        /// </summary>
        public static DateTime FechaNula()
        {
            return new DateTime(1, 1, 1);
        }

        /// <summary>
        /// Returns false without querying when the code is empty or only trailing spaces. A null
        /// code throws on TrimEnd. Otherwise it loads the matching ProdCod rows into a DataTable
        /// and reports whether at least one came back.
        /// </summary>
        public static bool isCodigoProductoEnBBDD(string sCodigoProducto, BBDD objBBDD)
        {
            string sQuery = "";

            if (sCodigoProducto.TrimEnd().Equals(""))
                return false;

            // The extra argument 10 is passed on to TratarCadena; this code does not interpret it.
            sQuery = "SELECT ProdCod FROM Producto WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto, 10);

            DataTable DTProductos = new DataTable();

            objBBDD.CargarDataTable(DTProductos, sQuery);

            if (DTProductos.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only builds and returns SQL text; nothing is executed. An empty user gives every unit.
        /// Any other user restricts the list to promotions assigned to that user in USERSG2, with
        /// quotes escaped. The column list includes columns added by Construir1, 3, 6 and 7, so
        /// those steps must have run. A null sUser throws on Equals.
        /// </summary>
        public static string SelectProductos(string sUser)
        {
            string sQuery = "SELECT ProdCod, ProdT, ProdPmC, ProdRes, InmSN, ProdCtt, ProdEsc, ProdEnt, ProdTip, ProdMCon, ProdMUti, ProdPortal, ProdPlanta, ProdPiso, ProdBloque, ProdCPar, ProdHip, ProdPvp, ProdPvAlq, ZonCod, SuperficieTechoMetroCuadrado, ProdTAmo, ProdInte, ProdITP, ProdInv, ProdAmo, ProdIVA, ProdNPres, ProdPAmo, ProdBanCod, ProdAgeCod, ProdCarAti, ProdCarDup, ProdCarNor, ProdCarNTe, ProdCarNSC, ProdCarNSu, ProdCarNDo, ProdCarNBa, ProdCarNAs, ProdCarNTn, NumeroGarajes, NumeroTrasteros, ProdCarTCh, ProdCarMCo, ProdCarMOf, ProdCarMSa, ProdCarMCm, ProdCarMDe, ProdCarMTe, ProdSEC, ProdCarSPa, ProdCarSbr, ProdCarSJa, ProdCarSap, ProdCarLar, ProdCarAnc, SuperficieGarajeM2, ComboPaisajeCodigo, ComboTiposSueloCodigo, ComboTiposPiscinaCodigo, ComboTiposJardinCodigo, AireAcondicionado, Calefaccion, PorteroAutomatico, PuertaBlindada, Ascensor, ProdObs, ProdResFec, ProdCttFec, ProdEntFec, ProdEscFec, ProdAlqFec, PromEPHip, FechaVentaInmobiliaria, FechaAlquilerInmobiliaria, ProdNReg, ProdTas, ProdAAmo, ProdInmC, VentaAlquiler, Captador, FechaCaptacion, FechaFirmaAcuerdo, Exclusiva, Estado, FechaCartelVentaColocado, PrecioNetoPropietario, ImporteComision, PorcentajeComision, GastosIBI, GastosComunidadPorMes, AñosFinca, AñoRehabilitacion, ProdDir, ProdCP, CargasPropiedad, CltCod, FechaCreacion, ComboEstadoBienCodigo, ObservacionesTasador, ValorReposicion, ValorVentaRapida, ValorComercial, FechaTasacion, PrecioBase, ProdBajFec, ProdAlMu, ProdPvBa, ProdPvMu, ProdPvOC FROM Producto ";
            if (!sUser.Equals(string.Empty))
            {
                sQuery = sQuery + "WHERE PRODPMC IN ( SELECT USPROMCOD FROM USERSG2 WHERE UserCod = '" + EscaparComillas(sUser) + "' )";
            }

            return sQuery;
        }

        /// <summary>
        /// Maps the ProdCarJar flag onto ComboTiposJardinCodigo: 'S' becomes code 2 and 'N' becomes
        /// code 1. Rows with any other ProdCarJar value keep their current code. The two updates
        /// touch disjoint rows, so their order does not change the result.
        /// </summary>
        public static void ActualizarCampoJardin(BBDD objBBDD)
        {
            // Cuando modificamos el campo ProdCarJar, tenemo que actualizar el campo ComboTiposJardincodigo
            SQL objSQL = objBBDD.SQL;

            // Integer tiene q ser = a 1 combo = N integer 2 combo debe ser Si
            string sQuery = "UPDATE Producto SET ComboTiposJardinCodigo = " + objSQL.TratarNumeroNonQuery(2) + " WHERE " + objSQL.TratarCadena("ProdCarJar", "S");
            objBBDD.ExecuteNonQuery(sQuery);

            // Integer tiene q ser = a 1 combo = SN integer 1 combo debe ser No
            sQuery = "UPDATE Producto SET ComboTiposJardinCodigo = " + objSQL.TratarNumeroNonQuery(1) + " WHERE " + objSQL.TratarCadena("ProdCarJar", "N");
            objBBDD.ExecuteNonQuery(sQuery);

        }


        /// <summary>
        /// Returns type, built and usable surface, sale price and mortgage for one unit; the table
        /// is empty when the code does not exist.
        /// </summary>
        public static DataTable GetDatosProducto(string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT ProdTip,ProdMCon,ProdMUti,ProdPVP,ProdHip FROM Producto ";
            sQuery = sQuery + " WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProducto);

            DataTable DTProductos = new DataTable();
            objBBDD.CargarDataTable(DTProductos, sQuery);

            return DTProductos;
        }


        /// <summary>
        /// Counts the units of one promotion that have the given type; no match gives a count of 0.
        /// </summary>
        public static long Valor(string sCodPromocion, string sTipoPromocion, BBDD objBBDD)
        {
            string sQuery = "SELECT COUNT(*) as valor FROM Producto ";

            sQuery = sQuery + " WHERE " + objBBDD.SQL.TratarCadena("ProdPmc", sCodPromocion) + " AND " + objBBDD.SQL.TratarCadena("ProdTip", sTipoPromocion) + "";

            return objBBDD.ExecuteInt64(sQuery);
        }

        /// <summary>
        /// Sums ProdPvp over a promotion's units of one type. With no matching rows SUM yields
        /// NULL, and the result then depends on how ExecuteDecimal handles a null.
        /// </summary>
        public static decimal Total(string sCodPromocion, string sTipoPromocion, BBDD objBBDD)
        {
            string sQuery = "SELECT SUM(ProdPvp) as total FROM Producto ";

            sQuery = sQuery + " WHERE " + objBBDD.SQL.TratarCadena("ProdPmc", sCodPromocion) + " AND " + objBBDD.SQL.TratarCadena("ProdTip", sTipoPromocion) + "";

            return objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Returns the unit's current sale price ProdPvp.
        /// </summary>
        public static decimal PrecioVenta(string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT ProdPvp FROM Producto ";
            sQuery = sQuery + " WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProducto) + "";

            return objBBDD.ExecuteDecimal(sQuery);
        }


        /// <summary>
        /// Like Total but over every type in the promotion.
        /// </summary>
        public static decimal SumaTotal(string sCodPromocion, BBDD objBBDD)
        {
            string sQuery = "SELECT SUM(ProdPvp) as sumatotal FROM Producto ";
            sQuery = sQuery + " WHERE " + objBBDD.SQL.TratarCadena("ProdPmc", sCodPromocion) + "";

            return objBBDD.ExecuteDecimal(sQuery);
        }


        /// <summary>
        /// Writes the nine room and storage counts of one unit in a single UPDATE and returns
        /// whatever ExecuteNonQuery reports. TransferirDatosBD reads these same nine columns when
        /// it copies them into ProductoCaracteristicas.
        /// </summary>
        public static long UpdateAtributosProducto(string sCodProducto, int iProdCarNTe, int iProdCarNSC, int iProdCarNSu, int iProdCarNDo, int iProdCarNBa, int iProdCarNAs, int iProdCarNTn, int iNumeroGarajes, int iNumerotrasteros, BBDD objBBDD)
        {
            try
            {
                string sQuery = "UPDATE PRODUCTO SET " +
                    " ProdCarNTe =" + objBBDD.SQL.TratarNumeroNonQuery(iProdCarNTe) + ", " +
                    " ProdCarNSC =" + objBBDD.SQL.TratarNumeroNonQuery(iProdCarNSC) + ", " +
                    " ProdCarNSu =" + objBBDD.SQL.TratarNumeroNonQuery(iProdCarNSu) + ", " +
                    " ProdCarNDo =" + objBBDD.SQL.TratarNumeroNonQuery(iProdCarNDo) + ", " +
                    " ProdCarNBa =" + objBBDD.SQL.TratarNumeroNonQuery(iProdCarNBa) + ", " +
                    " ProdCarNAs =" + objBBDD.SQL.TratarNumeroNonQuery(iProdCarNAs) + ", " +
                    " ProdCarNTn =" + objBBDD.SQL.TratarNumeroNonQuery(iProdCarNTn) + ", " +
                    " NumeroGarajes =" + objBBDD.SQL.TratarNumeroNonQuery(iNumeroGarajes) + ", " +
                    " Numerotrasteros =" + objBBDD.SQL.TratarNumeroNonQuery(iNumerotrasteros) +
                  " WHERE" + objBBDD.SQL.TratarCadena("ProdCod", sCodProducto);

                return (objBBDD.ExecuteNonQuery(sQuery));

            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Error al Actualizar Precio Venta");
                throw objError;
            }
        }


        /// <summary>
        /// Returns the raw ProdRes number stored on the unit, with no check against the reservation
        /// tables.
        /// </summary>
        public static long CodReserva(string sCodProducto, BBDD objBBDD)
        {
            long lCodReserva = objBBDD.ExecuteInt64("SELECT ProdRes FROM Producto WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProducto));
            return lCodReserva;
        }

        /// <summary>
        /// Returns the unit's ProdRes only when a matching reservation exists. The RESERVAS row
        /// must share the promotion's company, the number and the unit, its REEST must be X, V or E
        /// in either case, and the RES_CABE header's RERULT must equal the reservation's REREN. The
        /// int from ExecuteInt is widened to long on return.
        /// </summary>
        public static long NumReserva(string sEmpresa, string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT PRODUCTO.PRODRES " +
                              "FROM PRODUCTO " +
                                   "INNER JOIN PROMOCIO " +
                                   "ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) " +
                                   "INNER JOIN RESERVAS " +
                                   "ON (RESERVAS.EMIBCOD = PROMOCIO.PROMEMIBC " +
                                       "AND RESERVAS.RENRO = PRODUCTO.PRODRES " +
                                       "AND RESERVAS.REPRCOD = PRODUCTO.PRODCOD) " +
                                   "INNER JOIN RES_CABE " +
                                   "ON (RES_CABE.EMIBCOD = RESERVAS.EMIBCOD " +
                                       "AND RES_CABE.RENRO = RESERVAS.RENRO " +
                                       "AND RES_CABE.RERULT = RESERVAS.REREN) " +
                              "WHERE " + objBBDD.SQL.TratarCadena("PRODUCTO.PRODCOD", sCodProducto) + " " +
                                "AND RESERVAS.REEST IN ('X','x','V','v','E','e')";
            int iNumReserva = objBBDD.ExecuteInt(sQuery);

            return iNumReserva;
        }

        /// <summary>
        /// Returns the principal unit code (ASOCODPRI) that an annex is linked to in PROASO_L.
        /// </summary>
        public static string ProductoPrincipalAnexo(string sCodProductoAnexo, BBDD objBBDD)
        {
            string sQuery = "SELECT ASOCODPRI " +
              " FROM PROASO_L WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRO", sCodProductoAnexo);

            string sCodProdPric = objBBDD.ExecuteString(sQuery);

            return sCodProdPric;
        }

        /// <summary>
        /// Returns how many PROASO_L links list the unit as an annex; any value above 0 means it is
        /// attached to a principal.
        /// </summary>
        public static long ExisteProductoAnexo(string sCodProductoAnexo, BBDD objBBDD)
        {
            string sQuery = "SELECT COUNT(*) " +
                " FROM PROASO_L WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRO", sCodProductoAnexo);

            int iExisteAnexo = objBBDD.ExecuteInt(sQuery);

            return iExisteAnexo;
        }

        /// <summary>
        /// Copies a unit under a new code inside one transaction. The Producto row comes first with
        /// PRODRES forced to 0, so the copy starts unreserved. Then the file, comment and
        /// characteristic rows are copied. ProdBajFec, ProdResFec, ProdAlMu and the ProdPv* columns
        /// added in Construir7 are not in the insert list, so they take the table defaults. Extra
        /// amounts in Net08ProductoImportesLibres are not copied. The Producto insert must precede
        /// the child inserts so the new ProdCod exists for them.
        /// </summary>
        public static void DulicarProducto(string sCodigoProductoOrigen, string sCodigoProductoNuevo, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                objBBDD.beginTransaction();

                // The new code is concatenated inside quotes in every SELECT, so it is escaped
                // once here; the source code goes through TratarCadena.
                string sCodigoNuevo = EscaparComillas(sCodigoProductoNuevo);

                // TO_LOB converts PRODOBS while copying, so the destination PRODOBS column is
                // expected to be a LOB type.
                string[] consultas = new string[]{
				"INSERT INTO PRODUCTO(PRODCOD, PRODCARATI, PRODCARDUP, PRODCARJAR, PRODCARNOR, PRODCARNDO, " +
				"PRODCARNSU, PRODCARNBA, PRODCARNAS, PRODCARNTE, PRODCARNTN, PRODCARMCO, PRODCARMOF, PRODCARMSA, " +
				"PRODCARMCM, PRODCARMDE, PRODCARMTE, PRODCARSBR, PRODCARNSC, PRODCARTCH, PRODTIP, PRODCARSJA, " +
				"PRODCARSPA, PRODCARSAP, PRODCARLAR, PRODCARANC, PRODCTT, PRODCTTFEC, PRODENT, PRODENTFEC, " +
				"PRODESC, PRODESCFEC, PRODALQ, PRODALQFEC, PRODCODPPV, PRODCODPSE, PRODTAS, PRODPMC, PRODPVP, " +
				"PRODMCON, PRODMUTI, PRODCPAR, PRODHIP, PRODAMO, PRODPAMO, PRODAAMO, PRODTAMO, PRODINTE, PRODIVA, " +
				"PRODITP, PRODBANCOD, PRODAGECOD, PRODNPRES, PRODOBS, PRODPORTAL, PRODPLANTA, PRODPISO, PRODBLOQUE, " +
				"PRODPVALQ, PRODNREG, PRODDIR, PRODCP, PROMEPHIP, PRODINV, PRODT, PRODINMC, ULLINEX, INMSN, PRODSEC, " +
				"PRODPREDIO, ZONCOD, SUPERFICIETECHOMETROCUADRADO, NUMEROGARAJES, NUMEROTRASTEROS, SUPERFICIEGARAJEM2, " +
				"COMBOPAISAJECODIGO, COMBOTIPOSSUELOCODIGO, COMBOTIPOSPISCINACODIGO, COMBOTIPOSJARDINCODIGO, " +
				"AIREACONDICIONADO, CALEFACCION, PORTEROAUTOMATICO, PUERTABLINDADA, ASCENSOR, FECHAVENTAINMOBILIARIA, " +
				"FECHAALQUILERINMOBILIARIA, VENTAALQUILER, CAPTADOR, FECHACAPTACION, FECHAFIRMAACUERDO, EXCLUSIVA, " +
				"ESTADO, FECHACARTELVENTACOLOCADO, PRECIONETOPROPIETARIO, IMPORTECOMISION, PORCENTAJECOMISION, GASTOSIBI, " +
				"GASTOSCOMUNIDADPORMES, AÑOSFINCA, AÑOREHABILITACION, CARGASPROPIEDAD, CLTCOD, FECHACREACION, " +
				"COMBOESTADOBIENCODIGO, OBSERVACIONESTASADOR, VALORREPOSICION, VALORVENTARAPIDA, VALORCOMERCIAL, " +
				"FECHATASACION, PRECIOBASE, PRODRES) " +

				"SELECT '" + sCodigoNuevo + "' AS PRODCOD, PRODCARATI, PRODCARDUP, PRODCARJAR, PRODCARNOR, " +
				"PRODCARNDO, PRODCARNSU, PRODCARNBA, PRODCARNAS, PRODCARNTE, PRODCARNTN, PRODCARMCO, PRODCARMOF, " +
				"PRODCARMSA, PRODCARMCM, PRODCARMDE, PRODCARMTE, PRODCARSBR, PRODCARNSC, PRODCARTCH, PRODTIP, " +
				"PRODCARSJA, PRODCARSPA, PRODCARSAP, PRODCARLAR, PRODCARANC, PRODCTT, PRODCTTFEC, PRODENT, PRODENTFEC, " +
				"PRODESC, PRODESCFEC, PRODALQ, PRODALQFEC, PRODCODPPV, PRODCODPSE, PRODTAS, PRODPMC, PRODPVP, PRODMCON, " +
				"PRODMUTI, PRODCPAR, PRODHIP, PRODAMO, PRODPAMO, PRODAAMO, PRODTAMO, PRODINTE, PRODIVA, PRODITP, " +
				"PRODBANCOD, PRODAGECOD, PRODNPRES, TO_LOB(PRODOBS), PRODPORTAL, PRODPLANTA, PRODPISO, PRODBLOQUE, " +
				"PRODPVALQ, PRODNREG, PRODDIR, PRODCP, PROMEPHIP, PRODINV, PRODT, PRODINMC, ULLINEX, INMSN, PRODSEC, " +
				"PRODPREDIO, ZONCOD, SUPERFICIETECHOMETROCUADRADO, NUMEROGARAJES, NUMEROTRASTEROS, SUPERFICIEGARAJEM2, " +
				"COMBOPAISAJECODIGO, COMBOTIPOSSUELOCODIGO, COMBOTIPOSPISCINACODIGO, COMBOTIPOSJARDINCODIGO, " +
				"AIREACONDICIONADO, CALEFACCION, PORTEROAUTOMATICO, PUERTABLINDADA, ASCENSOR, FECHAVENTAINMOBILIARIA, " +
				"FECHAALQUILERINMOBILIARIA, VENTAALQUILER, CAPTADOR, FECHACAPTACION, FECHAFIRMAACUERDO, EXCLUSIVA, ESTADO, " +
				"FECHACARTELVENTACOLOCADO, PRECIONETOPROPIETARIO, IMPORTECOMISION, PORCENTAJECOMISION, GASTOSIBI, " +
				"GASTOSCOMUNIDADPORMES, AÑOSFINCA, AÑOREHABILITACION, CARGASPROPIEDAD, CLTCOD, FECHACREACION, " +
				"COMBOESTADOBIENCODIGO, OBSERVACIONESTASADOR, VALORREPOSICION, VALORVENTARAPIDA, VALORCOMERCIAL, " +
				"FECHATASACION, PRECIOBASE, 0 AS PRODRES FROM PRODUCTO WHERE " + objSQL.TratarCadena("ProdCod", sCodigoProductoOrigen),

				"INSERT INTO NET08PRODUCTOSARCHIVOS(PRODUCTOARCHIVOCODIGO, PRODCOD, TIPOFICHERO, NOMBREFICHERO, DESCRIPCION, " +
				"FICHERO)SELECT A.SIGUIENTE + B.PRODUCTOARCHIVOCODIGO, '" + sCodigoNuevo + "' AS PRODCOD, TIPOFICHERO,NOMBREFICHERO,DESCRIPCION," +
				"FICHERO FROM (SELECT MAX(PRODUCTOARCHIVOCODIGO) AS SIGUIENTE FROM NET08PRODUCTOSARCHIVOS) A, " +
				"NET08PRODUCTOSARCHIVOS B WHERE " + objSQL.TratarCadena("ProdCod", sCodigoProductoOrigen),

				"INSERT INTO NET08PRODUCTOSCOMENTARIOS (PRODUCTOCOMENTARIOCODIGO, PRODCOD, COAGECOD, FECHA, COMENTARIO) " +
				"SELECT (SELECT MAX(PRODUCTOCOMENTARIOCODIGO) FROM NET08PRODUCTOSCOMENTARIOS) + PRODUCTOCOMENTARIOCODIGO," +
				"'" + sCodigoNuevo + "', COAGECOD, FECHA, COMENTARIO FROM NET08PRODUCTOSCOMENTARIOS WHERE" +
				objSQL.TratarCadena("ProdCod", sCodigoProductoOrigen),

				"INSERT INTO PRODUCTOCARACTERISTICAS(PRODCOD , PRODUCTOCARACTERISTICASGENCOD, CANTIDAD)" +
				" SELECT '" + sCodigoNuevo + "' AS PRODCOD, PRODUCTOCARACTERISTICASGENCOD, CANTIDAD FROM PRODUCTOCARACTERISTICAS WHERE " +
				objSQL.TratarCadena("PRODCOD", sCodigoProductoOrigen)};

                // The next two inserts key the copies as the current maximum plus each source key:
                // with max 120 and source rows 7 and 9, the copies get 127 and 129.
                foreach (string sQuery in consultas)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
                // The commit runs only after all four inserts succeed; any exception jumps to the
                // rollback below.
                objBBDD.commitTransaction();
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Error al Duplicar Productos (DML)");
                // A failing rollback is logged on its own and swallowed, so the exception rethrown
                // to the caller is always the original one.
                try
                {
                    if (objBBDD != null)
                    {
                        objBBDD.rollbackTransaction();
                    }
                }
                catch (Exception objErrorRollback)
                {
                    Log.LogException(objErrorRollback);
                }
                throw objError;
            }
        }

        /// <summary>
        /// Deletes one unit and its dependent rows inside a transaction. Associations,
        /// characteristics, files, extra amounts and comments go first and the Producto row goes
        /// last, so foreign keys from those tables do not block the final delete. On any failure
        /// everything is rolled back and the original error is rethrown.
        /// </summary>
        public static void BorrarProducto(string sCodProducto, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                objBBDD.beginTransaction();

                // Both the links where this unit is the principal and the links where it is an
                // annex (ASOCODPRO) are removed.
                string[] consultas = new string[]{	"DELETE FROM ProAso_L WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRI", sCodProducto),
						"DELETE FROM ProAso_L WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRO", sCodProducto),
						"DELETE FROM ProAso_C WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRI", sCodProducto),
						"DELETE FROM ProductoCaracteristicas WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto),
						"DELETE FROM Net08ProductosArchivos WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto),
						"DELETE FROM Net08ProductoImportesLibres WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto),
						"DELETE FROM Net08ProductosComentarios WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto),
						"DELETE FROM Producto WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto)};

                // Runs in array order; the Producto delete must remain last.
                foreach (string sQuery in consultas)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
                objBBDD.commitTransaction();
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Error al Eliminar Producto (DML)");
                try
                {
                    if (objBBDD != null)
                    {
                        objBBDD.rollbackTransaction();
                    }
                }
                catch (Exception objErrorRollback)
                {
                    Log.LogException(objErrorRollback);
                }
                throw objError;
            }
        }

        /// <summary>
        /// Moves the nine per-unit count columns into ProductoCaracteristicas rows. For every unit
        /// and every catalog row in ProductoCaracteristicasGen, the catalog Descripcion is compared
        /// with nine literal labels. When a label matches and the unit's column is non-null and
        /// non-zero, one row is inserted with the catalog code and the count. Example: ProdCarNDo
        /// 3, ProdCarNBa 2 and the rest 0 give two rows. There is no transaction and no check for
        /// existing rows, so a second run issues the same inserts again.
        /// </summary>
        public static void TransferirDatosBD(BBDD objBBDD)
        {
            string sSQL = "";
            string sSQLi = "";
            string sMensaje = "";
            DataTable dtDatosIncorrectos = new DataTable();
            DataTable dtListaDatos = new DataTable();
            SQL objSQL = objBBDD.SQL;
            try
            {
                sSQL = "SELECT ProdCod, ProdCarNTe, ProdCarNSC, ProdCarNSu, ProdCarNDo, ProdCarNBa, ProdCarNAs, ProdCarNTn, NumeroGarajes, Numerotrasteros FROM Producto";
                sSQLi = "SELECT ProductoCaracteristicasGenCod, Descripcion FROM ProductoCaracteristicasGen";

                // Both tables are loaded fully before the loops, so the work is units times
                // catalog rows comparisons.
                objBBDD.CargarDataTable(dtDatosIncorrectos, sSQL);
                objBBDD.CargarDataTable(dtListaDatos, sSQLi);
                foreach (DataRow dr in dtDatosIncorrectos.Rows)
                {
                    foreach (DataRow drDatos in dtListaDatos.Rows)
                    {
                        // Catalog rows whose Descripcion matches none of the nine labels are
                        // skipped; the comparison is exact and case-sensitive.
                        if (Convert.ToString(drDatos["Descripcion"]) == "Nº Terrazas")
                        {
                            // A DBNull or zero count produces no row; a non-numeric value makes
                            // Convert.ToInt64 throw and stops the whole migration.
                            if (dr["ProdCarNTe"] != System.DBNull.Value && Convert.ToInt64(dr["ProdCarNTe"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                   + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                   + objSQL.TratarNumeroNonQuery(dr["ProdCarNTe"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                        else if (Convert.ToString(drDatos["Descripcion"]) == "Salon-Cocina")
                        {
                            if (dr["ProdCarNSC"] != System.DBNull.Value && Convert.ToInt64(dr["ProdCarNSC"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                  + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                  + objSQL.TratarNumeroNonQuery(dr["ProdCarNSC"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                        else if (Convert.ToString(drDatos["Descripcion"]) == "Nº Suites")
                        {
                            if (dr["ProdCarNSu"] != System.DBNull.Value && Convert.ToInt64(dr["ProdCarNSu"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                  + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                  + objSQL.TratarNumeroNonQuery(dr["ProdCarNSu"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                        else if (Convert.ToString(drDatos["Descripcion"]) == "Nº Dormitorios")
                        {
                            if (dr["ProdCarNDo"] != System.DBNull.Value && Convert.ToInt64(dr["ProdCarNDo"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                  + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                  + objSQL.TratarNumeroNonQuery(dr["ProdCarNDo"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                        else if (Convert.ToString(drDatos["Descripcion"]) == "Nº Baños")
                        {
                            if (dr["ProdCarNBa"] != System.DBNull.Value && Convert.ToInt64(dr["ProdCarNBa"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                  + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                  + objSQL.TratarNumeroNonQuery(dr["ProdCarNBa"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                        else if (Convert.ToString(drDatos["Descripcion"]) == "Nº Aseo")
                        {
                            if (dr["ProdCarNAs"] != System.DBNull.Value && Convert.ToInt64(dr["ProdCarNAs"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                  + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                  + objSQL.TratarNumeroNonQuery(dr["ProdCarNAs"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                        else if (Convert.ToString(drDatos["Descripcion"]) == "Nº Tendederos")
                        {
                            if (dr["ProdCarNTn"] != System.DBNull.Value && Convert.ToInt64(dr["ProdCarNTn"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                  + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                  + objSQL.TratarNumeroNonQuery(dr["ProdCarNTn"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                        else if (Convert.ToString(drDatos["Descripcion"]) == "Nº Garajes")
                        {
                            if (dr["NumeroGarajes"] != System.DBNull.Value && Convert.ToInt64(dr["NumeroGarajes"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                  + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                  + objSQL.TratarNumeroNonQuery(dr["NumeroGarajes"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                        else if (Convert.ToString(drDatos["Descripcion"]) == "Nº Trasteros")
                        {
                            if (dr["NumeroTrasteros"] != System.DBNull.Value && Convert.ToInt64(dr["NumeroTrasteros"]) != 0)
                            {
                                sMensaje = "INSERT INTO ProductoCaracteristicas (ProdCod, ProductoCaracteristicasGenCod, Cantidad) VALUES ( "
                                  + objSQL.TratarCadena(dr["ProdCod"].ToString()) + ", " + objSQL.TratarNumeroNonQuery(drDatos["ProductoCaracteristicasGenCod"]) + ", "
                                  + objSQL.TratarNumeroNonQuery(dr["NumeroTrasteros"]) + " )";
                                objBBDD.ExecuteNonQuery(sMensaje);
                            }
                        }
                    }
                }
            }
            catch (System.Exception Err)
            {
                System.Exception obj = Err;
                Log.LogException(obj, "Error al Insertar Datos");
                throw Err;
            }
        }

        /// <summary>
        /// Sets ProdPvp to PrecioBase plus the sum of Importe over this unit's rows in
        /// Net08ProductoImportesLibres. When the unit has no such rows the
        /// sum is null, and so is the price.
        /// </summary>
        public static void ActualizarPrecioVenta(string sCodigoProducto, BBDD objBBDD)
        {
            try
            {
                // Worked example: PrecioBase 100000 with extras 5000 and -2000 gives ProdPvp
                // 103000.
                string sQuery = "UPDATE Producto SET ProdPvp = ( " +
                                    "SELECT (PrecioBase + (SELECT SUM(Importe) as Total FROM Net08ProductoImportesLibres WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto) + ")) AS Total FROM Producto " +
                                    "WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto) + ") " +
                                "WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto);

                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (System.Exception Err)
            {
                System.Exception obj = Err;
                Log.LogException(obj, "Error al Actualizar Precio Venta");
                throw Err;
            }
        }

        /// <summary>
        /// Returns the unit's PrecioBase plus the PrecioBase of every annex linked to it with
        /// ASOFACT 'S'. DECODE turns the annex sum into 0 when there are none. Example: 120000 plus
        /// annexes at 15000 and 8000 gives 143000; an annex flagged 'N' is left out. A null
        /// PrecioBase on the unit itself makes the whole result null.
        /// </summary>
        public static decimal PrecioBaseReserva(string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT PrecioBase + (SELECT DECODE(SUM(PrecioBase),null,0,SUM(PrecioBase)) " +
                                               "FROM PRODUCTO INNER JOIN PROASO_L ON (PRODUCTO.PRODCOD = PROASO_L.ASOCODPRO) " +
                                               "WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRI", sCodProducto) +
                                               " AND " + objBBDD.SQL.TratarCadena("ASOFACT", "S") +
                                               ") AS IMPORTE " +
                              "FROM PRODUCTO WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto);

            return (objBBDD.ExecuteDecimal(sQuery));
        }

        /// <summary>
        /// Same shape as PrecioBaseReserva, adding up sale prices (PRODPVP) of the unit and its
        /// billed annexes. dsDisponibiliadesProductos computes PRECIO_VENTA the same way.
        /// </summary>
        public static decimal PrecioVentaReserva(string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT PRODPVP + (SELECT DECODE(SUM(PRODPVP),null,0,SUM(PRODPVP)) " +
                                           "FROM PRODUCTO INNER JOIN PROASO_L ON (PRODUCTO.PRODCOD = PROASO_L.ASOCODPRO) " +
                                           "WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRI", sCodProducto) +
                                           " AND " + objBBDD.SQL.TratarCadena("ASOFACT", "S") +
                                           ") AS IMPORTE " +
                          "FROM PRODUCTO WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto);
            return (objBBDD.ExecuteDecimal(sQuery));
        }

        /// <summary>
        /// Same shape again for mortgage amounts (PRODHIP), so a reservation can carry the mortgage
        /// of the unit plus its billed annexes.
        /// </summary>
        public static decimal ImporteHipReserva(string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "SELECT PRODHIP + (SELECT DECODE(SUM(PRODHIP),null,0,SUM(PRODHIP)) " +
                                           "FROM PRODUCTO INNER JOIN PROASO_L ON (PRODUCTO.PRODCOD = PROASO_L.ASOCODPRO) " +
                                           "WHERE " + objBBDD.SQL.TratarCadena("ASOCODPRI", sCodProducto) +
                                           " AND " + objBBDD.SQL.TratarCadena("ASOFACT", "S") +
                                           ") AS HIPOTECA " +
                          "FROM PRODUCTO WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto);

            return (objBBDD.ExecuteDecimal(sQuery));
        }

        /// <summary>
        /// Rebuilds ProdPvp as PrecioBase plus the unit's extra amounts. Unlike
        /// ActualizarPrecioVenta, DECODE turns a missing sum into 0, so a unit with no extras ends
        /// up with ProdPvp equal to PrecioBase, not null. Example: PrecioBase 80000 with no extras
        /// gives 80000.
        /// </summary>
        public static void RecalcularPrecio(string sCodProducto, BBDD objBBDD)
        {
            string sQuery = "";
            try
            {
                sQuery = "UPDATE PRODUCTO SET PRODPVP = " +
                            "PRECIOBASE + ( SELECT DECODE(SUM(Importe),null,0,SUM(Importe)) FROM NET08PRODUCTOIMPORTESLIBRES " +
                            "WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto) + ") " +
                          "WHERE " + objBBDD.SQL.TratarCadena("PRODCOD", sCodProducto);

                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception objError)
            {
                Exception objExcepcion = objError;
                Log.LogException(objExcepcion, "Parámetros extra: Query = " + sQuery);
                throw objError;
            }
        }

        /// <summary>
        /// Lists reserved units for availability screens, returned as a DataSet holding one table
        /// named "Productos". Only reservations whose REEST is V or v and whose RES_CABE header's
        /// last-revision field matches them are included. The WHERE also requires a principal
        /// holder (ReTTip 'P'), which drops rows the LEFT JOINs would otherwise keep without a
        /// holder. Each filter parameter adds a condition only when it is non-empty, or non-zero
        /// for the reservation number. A null string parameter throws on Equals.
        /// </summary>
        public static DataSet dsDisponibiliadesProductos(string sCodigoEmpresa, long iNumReservas, string sCodigoProducto, string sTipoProducto, string sCodigoPromocion, string sNif, BBDD objBBDD)
        {
            DataSet DSProductos = new DataSet();
            string sQuery;
            DataTable DTProductos = new DataTable("Productos");

            // The holder name is joined with || and TRIM, and PRECIO_VENTA is a correlated
            // subquery adding the unit's price and its ASOFACT 'S' annexes, as in
            // PrecioVentaReserva.
            sQuery = "SELECT " +
                      " Reservas.EmibCod as Empresa, " +
                      " Empresas.EmibDen as Nombre_Empresa, " +
                      " Reservas.ReNro as Reserva, " +
                      " Reservas.RePrCod as Producto, " +
                      " Producto.ProdTip as Tipo, " +
                      " Net08ComboTiposProducto.Descripcion as Descripcion, " +
                      " Producto.ProdPmc as Promocion, " +
                      " Promocio.PromDen as Nombre_Promocion, " +
                      " Titulare.ReTCod as Nif_Tit_Principal, " +
                      " TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as Nombre_Tit_Principal, " +
                      " ( " +
                         " SELECT Prod2.ProdPVP + " +
                         " (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) " +
                              " FROM Producto Prod1 INNER JOIN ProAso_L ON " +
                                 " (Prod1.ProdCod = ProAso_L.AsoCodPro) " +
                              " WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') " +
                         " FROM Producto Prod2 " +
                         " WHERE Prod2.ProdCod = Producto.ProdCod " +
                       " ) AS PRECIO_VENTA, " +
                      " Reservas.ReVCod as VENDEDOR, " +
                      " Reservas.ReGruVen as GRUPO " +
                    " FROM Producto INNER JOIN Promocio " +
                    "    ON (Producto.ProdPmc = Promocio.PromCod) " +
                    "  INNER JOIN Net08ComboTiposProducto " +
                    "    ON (Producto.ProdTip = Net08ComboTiposProducto.Codigo) " +
                    "  INNER JOIN Empresas " +
                    "    ON (Promocio.PromEmibC = Empresas.EmibCod) " +
                    "  INNER JOIN Reservas " +
                    "    ON (Reservas.EmibCod = Promocio.PromEmibC " +
                    "        AND Reservas.ReNro = Producto.ProdRes " +
                    "        AND Reservas.RePrCod = Producto.ProdCod) " +
                    "  INNER JOIN Res_Cabe " +
                    "    ON (Res_Cabe.EmibCod = Reservas.EmibCod AND Res_Cabe.ReNro = Reservas.ReNro " +
                    "         AND Res_Cabe.RerUlt = Reservas.ReRen) " +
                    "  LEFT JOIN Titulare " +
                    "    ON (Reservas.EmibCod = Titulare.EmibCod AND Reservas.ReNro = Titulare.ReNro " +
                    "        AND Reservas.ReRen = Titulare.ReRen) " +
                    "  LEFT JOIN Clientes " +
                    "    ON (Titulare.ReTCod = Clientes.ClrDni) " +
                    " WHERE " +
                    "    Reservas.ReEst in ('V','v') AND " +
                    "    Titulare.ReTTip = 'P'";

            if (!sCodigoEmpresa.Equals(""))
            {
                sQuery = sQuery + " AND" + objBBDD.SQL.TratarCadena("Reservas.EmibCod", sCodigoEmpresa);
            }

            // A reservation number of 0 means "any reservation" and adds no condition.
            if (Convert.ToInt64(iNumReservas) != 0)
            {
                sQuery = sQuery + " AND" + objBBDD.SQL.TratarNumero("Reservas.ReNro", iNumReservas);
            }

            if (!sCodigoProducto.Equals(""))
            {
                sQuery = sQuery + " AND" + objBBDD.SQL.TratarCadena("Reservas.RePrCod", sCodigoProducto);
            }

            if (!sTipoProducto.Equals(""))
            {
                sQuery = sQuery + " AND" + objBBDD.SQL.TratarCadena("Producto.ProdTip", sTipoProducto);
            }

            if (!sCodigoPromocion.Equals(""))
            {
                sQuery = sQuery + " AND" + objBBDD.SQL.TratarCadena("Producto.ProdPmc", sCodigoPromocion);
            }

            if (!sNif.Equals(""))
            {
                sQuery = sQuery + " AND" + objBBDD.SQL.TratarCadena("Titulare.ReTCod", sNif);
            }

            objBBDD.CargarDataTable(DTProductos, sQuery);
            DSProductos.Tables.Add(DTProductos);
            return DSProductos;
        }

        /// <summary>
        /// Copies the promotion's delivery date, read through Promocio.FechaEntrega, into the
        /// unit's ProdEntFec.
        /// </summary>
        public static void ActualizarFechaEntrega(string sCodigoProducto, string sCodigoPromocion, BBDD objBBDD)
        {
            try
            {
                // Fecha de entrega = a fecha de entraga asignada a la promocion.
                System.DateTime dtFechaEntrega = Promocio.FechaEntrega(sCodigoPromocion, objBBDD);
                string sQuery = "UPDATE Producto SET ProdEntFec = " + objBBDD.SQL.TratarFecha(dtFechaEntrega) + " WHERE " +
                                objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto);

                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (System.Exception Err)
            {
                System.Exception obj = Err;
                Log.LogException(obj, "Error al Actualizar Fecha Entrega");
                throw Err;
            }
        }

        /// <summary>
        /// Resets ProdBajFec to the FechaNula value, which dsProductosEstado's "A" filter treats as
        /// an active unit.
        /// </summary>
        public static void FechaBajaNula(string sCodigoProducto, BBDD objBBDD)
        {
            try
            {
                // Inicializamos la fecha de Baja a 0 para que aparezca en el PC
                System.DateTime dtFechaBajaNula = new System.DateTime(1, 1, 1);
                string sQuery = "UPDATE Producto SET ProdBajFec = " + objBBDD.SQL.TratarFecha(dtFechaBajaNula) + " WHERE " +
                                objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto);

                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (System.Exception Err)
            {
                System.Exception obj = Err;
                Log.LogException(obj, "Error al Actualizar Fecha Baja");
                throw Err;
            }
        }

        /// <summary>
        /// Clears a unit's reservation by setting ProdRes to 0 and ProdResFec to the FechaNula
        /// value. Day and month in the parsed literal are both 1, so the culture's date order does
        /// not change the result. After this, EstadoReserva reports the unit as free.
        /// </summary>
        public static void ActualizarAnexos(string sCodigoProducto, BBDD objBBDD)
        {
            try
            {
                DateTime FechaMin = DateTime.Parse("01/01/0001");
                string sQuery = "UPDATE Producto SET ProdRes = " + objBBDD.SQL.TratarNumero(0) + ", ProdResFec = " + objBBDD.SQL.TratarFecha(FechaMin) + " WHERE " +
                                 objBBDD.SQL.TratarCadena("ProdCod", sCodigoProducto);

                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (System.Exception Err)
            {
                System.Exception obj = Err;
                Log.LogException(obj, "Error al Actualizar Producto");
                throw Err;
            }
        }

        /// <summary>
        /// Copies the principal unit's ProdRes and ProdResFec onto the annex, so both carry the
        /// same reservation. If the principal code matches no row, both subqueries return NULL and
        /// the annex's fields become NULL.
        /// </summary>
        public static void ActualizarProdAnexos(string sCodProductoPal, string sCodProductoAnexo, BBDD objBBDD)
        {
            try
            {
                string sQuery = "UPDATE Producto SET " +
                                "ProdRes = (SELECT ProdRes FROM Producto WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProductoPal) + "), " +
                                "ProdResFec = (SELECT ProdResFec FROM Producto WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProductoPal) + ") " +
                                "WHERE " + objBBDD.SQL.TratarCadena("ProdCod", sCodProductoAnexo);

                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (System.Exception Err)
            {
                System.Exception obj = Err;
                Log.LogException(obj, "Error al Actualizar Producto");
                throw Err;
            }
        }
        /// <summary>
        /// Returns true only when the unit exists, belongs to the given promotion, and that
        /// promotion is assigned to the user in USERSG2. All three values are placed directly
        /// inside quotes, so each one is escaped.
        /// </summary>
        public static bool ExistePromo(string sProducto, string sPromocion, string sCodUser, BBDD objBBDD)
        {
            string sQuery = "SELECT COUNT(*) FROM PRODUCTO WHERE PRODCOD = '" + EscaparComillas(sProducto) + "' " +
                            "AND PRODPMC = '" + EscaparComillas(sPromocion) + "' AND PRODPMC IN ( SELECT USPROMCOD FROM USERSG2 WHERE UserCod = '" + EscaparComillas(sCodUser) + "' )";
            if (objBBDD.ExecuteInt(sQuery) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lists ProdCod, ProdPmC and ProdTip with optional filters. A non-empty user limits the
        /// list to that user's promotions. Each non-empty filter is appended followed by " AND ",
        /// and sEstado then supplies the last piece: "A" for active units (ProdBajFec equal to the
        /// FechaNula literal, or null), "B" for discharged units, and "T" to drop the dangling
        /// connector. Example: sProducto "P1", sEstado "T" and no user give "... WHERE ProdCod
        /// condition" once the trailing AND is removed.
        /// </summary>
        public static DataSet dsProductosEstado(string sProducto, string sPromocion, string sTipo, string sEstado, string sUser, BBDD objBBDD)
        {
            DataSet dsProductos = new DataSet();
            string sQuery;
            DataTable dtProductos = new DataTable("Productos");

            if (sUser != "")
            {
                sQuery = "SELECT ProdCod, ProdPmC, ProdTip FROM PRODUCTO WHERE ProdPmC IN ( SELECT USPROMCOD FROM USERSG2 WHERE USERCOD = '" + EscaparComillas(sUser.Trim()) + "' )";
            }
            else
            {
                sQuery = "SELECT ProdCod, ProdPmC, ProdTip FROM PRODUCTO ";
            }

            // The block runs only when at least one filter applies; with every filter empty and
            // sEstado "T", no condition is added at all.
            if (!sProducto.Equals("") || !sPromocion.Equals("") || !sTipo.Equals("") || !sEstado.Equals("T"))
            {
                // With no user filter the query has no WHERE yet; with a user filter the first
                // condition is joined to the USERSG2 subselect with AND.
                if (sUser == "")
                {
                    sQuery = sQuery + "WHERE ";
                }
                else
                {
                    sQuery = sQuery + " AND ";
                }

                if (!sProducto.Equals(""))
                {
                    sQuery = sQuery + objBBDD.SQL.TratarCadena("ProdCod", sProducto) + " AND ";
                }

                if (!sPromocion.Equals(""))
                {
                    sQuery = sQuery + objBBDD.SQL.TratarCadena("ProdPmC", sPromocion) + " AND ";
                }

                if (!sTipo.Equals(""))
                {
                    sQuery = sQuery + objBBDD.SQL.TratarCadena("ProdTip", sTipo) + " AND ";
                }

                switch (sEstado)
                {
                    case "A":
                        sQuery = sQuery + "(PRODUCTO.PRODBAJFEC = '01/01/0001' OR PRODUCTO.PRODBAJFEC IS NULL)";
                        break;
                    case "B":
                        sQuery = sQuery + "(PRODUCTO.PRODBAJFEC <> '01/01/0001' AND PRODUCTO.PRODBAJFEC IS NOT NULL)";
                        break;
                    case "T":
                        // LastIndexOf finds the trailing " AND " left by the last filter, and
                        // Remove cuts from there to the end of the string.
                        if (sQuery.LastIndexOf("AND") != -1)
                        {
                            int pos = sQuery.LastIndexOf("AND");
                            sQuery = sQuery.Remove(pos);
                        }
                        break;
                    default:
                        break;
                }
            }
            objBBDD.CargarDataTable(dtProductos, sQuery);
            dsProductos.Tables.Add(dtProductos);
            return dsProductos;
        }


    }//Clase
}

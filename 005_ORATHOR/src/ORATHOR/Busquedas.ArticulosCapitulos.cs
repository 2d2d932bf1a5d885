/*
 * Opens search windows over the main ORATHOR connection and returns a DataTable to the caller.
 * Each public method builds a Zalvovex FormBusqueda, declares its header fields and grid columns
 * with widths, and passes a new DataTable to Inicializar. It then sets a SELECT built from its
 * arguments, calls buscar() and ShowDialog(), and returns that same DataTable. Filter values go
 * through the connection's SQL helpers (TratarCadena, TratarNumero, TratarFecha, NuloFecha,
 * NuloCaracter) and are not pasted in as raw text. The three chapter searches do not build a local
 * form; they use the static objFormBuscarCapitulos, which FormCapitulos rebuilds on each call.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using System.Windows.Forms;
using VelvoRia.SQLOrathor;
using Tablas = VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR
{
    public partial class Busquedas
    {

        #region Métodos públicos

        // Búsqueda de inmovilizados.
        public static DataTable Inmovilizados()
        {
            try
            {
                // The method never adds rows to this table. It is handed to Inicializar below and
                // returned after ShowDialog, so its contents come only from the form that holds
                // it.
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Headers and grid columns are declared separately. InmCod is only a grid column,
                // while InmDes and EmIBDen are in both lists.
                buscar.InsertarEncabezado("InmDes", "Descripción", "Inmovili");
                buscar.InsertarEncabezado("EmIBDen", "Empresa", "Empresas");
                buscar.InsertarColumna("InmCod", "Código", "Inmovili");
                buscar.InsertarColumna("InmDes", "Descripción", "Inmovili");
                buscar.InsertarColumna("EmIBDen", "Empresa", "Empresas");

                buscar.SetTamañoColumna("InmCod", 120);
                buscar.SetTamañoColumna("InmDes", 250);
                buscar.SetTamañoColumna("EmIBDen", 250);

                // Every search in this class, including the shared chapter form, passes false
                // here.
                buscar.SetVisibleButtonCrearRegistro(false);

                // The result table is bound at this call, which comes after all header, column and
                // width calls and before the query is set.
                buscar.Inicializar("Inmovilizados", "Inmovilizados", "Inmovili", tablaRetorno);

                // The LEFT JOIN keeps assets with no matching Empresas row. For example, an asset
                // whose InmEmpCod matches no EMIBCod is still listed, with EmIBDen empty.
                string sConsulta = "SELECT InmCod, InmDes, EmIBDen FROM Inmovili " +
                                    "LEFT JOIN Empresas ON Inmovili.InmEmpCod = Empresas.EMIBCod";
                buscar.setSelectBusqueda(sConsulta);

                // buscar() runs before ShowDialog(), so the query is set and searched before the
                // window opens. The method returns only after ShowDialog() returns.
                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

        // Búsqueda de articulos.
        public static DataTable Articulos()
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Four header fields are declared here, two from GArticul and one each from
                // Empresas and GArticul descriptions. The same four names follow as grid columns.
                buscar.InsertarEncabezado("EmIbCod", "C. Empresa", "GArticul");
                buscar.InsertarEncabezado("EmIBDen", "D. Empresa", "Empresas");
                buscar.InsertarEncabezado("ArtCod", "C. Artículo", "GArticul");
                buscar.InsertarEncabezado("ArtDes", "D. Artículo", "GArticul");
                buscar.InsertarColumna("EmIbCod", "C. Empresa", "GArticul");
                buscar.InsertarColumna("EmIBDen", "D. Empresa", "Empresas");
                buscar.InsertarColumna("ArtCod", "C. Artículo", "GArticul");
                buscar.InsertarColumna("ArtDes", "D. Artículo", "GArticul");

                buscar.SetTamañoColumna("EmIbCod", 100);
                buscar.SetTamañoColumna("EmIBDen", 250);
                buscar.SetTamañoColumna("ArtCod", 100);
                buscar.SetTamañoColumna("ArtDes", 250);

                buscar.SetVisibleButtonCrearRegistro(false);

                buscar.Inicializar("Articulos", "Articulos", "GArticul", tablaRetorno);

                // EmIbCod is qualified as GArticul.EmIbCod because both joined tables have that
                // column. The LEFT JOIN keeps articles whose company code has no Empresas row.
                string sConsulta = "SELECT GArticul.EmIbCod, EmIBDen, ArtCod, ArtDes FROM GArticul LEFT JOIN Empresas ON Empresas.EmIbCod = GArticul.EmIbCod";
                buscar.setSelectBusqueda(sConsulta);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Lists retention codes and descriptions from Retencio. Unlike most searches here, it
        /// passes no query through setSelectBusqueda before buscar().
        /// </summary>
        public static DataTable Retenciones()
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                buscar.InsertarEncabezado("RETECOD", "C. Retencion", "Retencio");
                buscar.InsertarEncabezado("RETEDES", "Descripción", "Retencio");
                
                buscar.InsertarColumna("RETECOD", "C. Retencion", "Retencio");
                buscar.InsertarColumna("RETEDES", "Descripción", "Retencio");

                buscar.SetTamañoColumna("RETECOD", 100);
                // The description column gets most of the width: 400 against 100 for the code.
                buscar.SetTamañoColumna("RETEDES", 400);

                buscar.SetVisibleButtonCrearRegistro(false);

                // The same name, Retencio, is passed for all three text arguments. Retencion below
                // passes Retencion for the first two.
                buscar.Inicializar("Retencio", "Retencio", "Retencio", tablaRetorno);

                buscar.buscar();
                
                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Searches the same Retencio table as Retenciones but adds the client and supplier account
        /// columns. Like Retenciones, it sets no query of its own.
        /// </summary>
        public static DataTable Retencion()
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                buscar.InsertarEncabezado("RETECOD", "C. Retencion", "Retencio");
                buscar.InsertarEncabezado("RETEDES", "Descripción", "Retencio");
                buscar.InsertarEncabezado("RETECTACLI", "Cta. de Retencion Clien.", "Retencio");
                buscar.InsertarEncabezado("RETECTAPRO", "Cta. de Retencion Provee.", "Retencio");

                buscar.InsertarColumna("RETECOD", "C. Retencion", "Retencio");
                // This column caption is padded with trailing spaces, so it differs from the
                // header caption for RETEDES.
                buscar.InsertarColumna("RETEDES", "Descripción              ", "Retencio");
                buscar.InsertarColumna("RETECTACLI", "Cta. de Retencion Clien.", "Retencio");
                buscar.InsertarColumna("RETECTAPRO", "Cta. de Retencion Provee.", "Retencio");
                

                buscar.SetTamañoColumna("RETECOD", 100);
                buscar.SetTamañoColumna("RETEDES", 300);
                buscar.SetTamañoColumna("RETECTACLI", 170);
                // The widths add up to 730: 100, 300, 170 and 160.
                buscar.SetTamañoColumna("RETECTAPRO", 160);

                buscar.SetVisibleButtonCrearRegistro(false);

                buscar.Inicializar("Retencion", "Retencion", "Retencio", tablaRetorno);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Lists Retenci2 rows with the retention description and the province name.
        /// </summary>
        public static DataTable Retencion2()
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // All five headers and columns are registered under table Retenci2, even though
                // RETEDES and REGIDEN are selected from the joined Retencio and Provinci tables.
                buscar.InsertarEncabezado("RETECOD", "C. Retencion", "Retenci2");
                buscar.InsertarEncabezado("RETEDES", "Descripción", "Retenci2");
                buscar.InsertarEncabezado("RETEPOR", "Porcentaje", "Retenci2");
                buscar.InsertarEncabezado("RETEPROV", "Cod. Prov.", "Retenci2");
                buscar.InsertarEncabezado("REGIDEN", "Provincia", "Retenci2");

                buscar.InsertarColumna("RETECOD", "C. Retencion", "Retenci2");
                buscar.InsertarColumna("RETEDES", "Descripción", "Retenci2");
                buscar.InsertarColumna("RETEPOR", "Porcentaje", "Retenci2");
                buscar.InsertarColumna("RETEPROV", "Cod. Prov.", "Retenci2");
                buscar.InsertarColumna("REGIDEN", "Provincia", "Retenci2");

                buscar.SetTamañoColumna("RETECOD", 100);
                buscar.SetTamañoColumna("RETEDES", 400);
                buscar.SetTamañoColumna("RETEPOR", 100);
                buscar.SetTamañoColumna("REGIDEN", 400);

                // RETEPROV is still selected and added as a column but is marked with
                // SetColumnaInvisible. It has no width set, unlike the other four columns.
                buscar.SetColumnaInvisible("RETEPROV");
                buscar.SetVisibleButtonCrearRegistro(false);

                buscar.Inicializar("Retenci2", "Retenci2", "Retenci2", tablaRetorno);

                // Both joins are INNER, so a Retenci2 row appears only if its ReteCod exists in
                // Retencio and its ReteProv matches a Provinci RegiCod. A row with an unknown
                // province code is dropped.
                string sSelectBusqueda = "SELECT Retenci2.ReteCod, ReteDes, RetePor, ReteProv, RegiDen" +
                 " FROM Retenci2 INNER JOIN Retencio ON Retenci2.ReteCod = Retencio.ReteCod" +
                  " INNER JOIN Provinci ON Retenci2.ReteProv = Provinci.RegiCod";
                buscar.setSelectBusqueda(sSelectBusqueda);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Overload that lists the Retenci2 rows of one retention code, one row per province, with
        /// percentage and start field ReteFeCi.
        /// </summary>
        public static DataTable Retencion2(string sCodRetencion)
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());

                // This overload declares grid columns only and no headers. RETEPROV and REGIACOD
                // share the caption "Cod. Prov.".
                buscar.InsertarColumna("RETEPROV", "Cod. Prov.", "Retenci2");
                buscar.InsertarColumna("REGIACOD", "Cod. Prov.", "Retenci2");
                buscar.InsertarColumna("REGIDEN", "Provincia", "Retenci2");
                buscar.InsertarColumna("RETEPOR", "Porcentaje", "Retenci2");
                buscar.InsertarColumna("RETEFECI", "Fecha Ini.", "Retenci2");

                buscar.SetTamañoColumna("RETEPROV", 100);
                buscar.SetTamañoColumna("REGIACOD", 100);
                buscar.SetTamañoColumna("REGIDEN", 300);
                buscar.SetTamañoColumna("RETEPOR", 100);
                buscar.SetTamañoColumna("RETEFECI", 100);

                // RETEPROV is given a width and then marked invisible, so REGIACOD is the visible
                // column with that caption.
                buscar.SetColumnaInvisible("RETEPROV");
                buscar.SetVisibleButtonCrearRegistro(false);

                buscar.Inicializar("Retenci2", "Retenci2", "Retenci2", tablaRetorno);

                // Rows must match sCodigoRetencion on Retenci2.ReteCod and also pass the NuloFecha
                // condition on Retenci2.ReteFeCf. The INNER JOIN to Provinci drops rows whose
                // ReteProv has no province.
                string sSelectBusqueda = "SELECT " +
                    " Retenci2.ReteProv, Provinci.RegiACod, Provinci.RegiDen, Retenci2.RetePor, Retenci2.ReteFeCi" +
                " FROM Retenci2" +
                    " INNER JOIN Provinci ON Retenci2.ReteProv = Provinci.RegiCod" +
                " WHERE " +
                    Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("Retenci2.ReteCod", sCodRetencion) + 
                    "AND" +
                    Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("Retenci2.ReteFeCf");
                buscar.setSelectBusqueda(sSelectBusqueda);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }


        // Búsqueda de articulos con el código de empresa ya seleccionado.
        public static DataTable Articulos(string sCodigoEmpresa)
        {
            try
            {
                // Same article search as the overload without arguments, but locked to one
                // company.
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // EmIbCod is kept as a header field but not as a grid column, because the company
                // is fixed for this search.
                buscar.InsertarEncabezado("EmIbCod", "C. Empresa", "GArticul");
                buscar.InsertarEncabezado("ArtCod", "C. Artículo", "GArticul");
                buscar.InsertarEncabezado("ArtDes", "D. Artículo", "GArticul");
                buscar.InsertarColumna("ArtCod", "C. Artículo", "GArticul");
                buscar.InsertarColumna("ArtDes", "D. Artículo", "GArticul");

                buscar.SetTamañoColumna("ArtCod", 100);
                buscar.SetTamañoColumna("ArtDes", 250);

                buscar.SetVisibleButtonCrearRegistro(false);

                buscar.Inicializar("Articulos", "Articulos", "GArticul", tablaRetorno);
                // These calls come after Inicializar. They put sCodigoEmpresa into the EmIbCod
                // editor and disable it, so the shown company matches the WHERE filter below.
                buscar.SetTextEditorValor("EmIbCod", sCodigoEmpresa);
                buscar.SetTextEditorDisabled("EmIbCod");
                // Only ArtCod and ArtDes are selected, matching the two grid columns. The company
                // appears only in the filter.
                String sConsulta = "SELECT ArtCod, ArtDes FROM GArticul WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EmIbCod", sCodigoEmpresa);
                buscar.setSelectBusqueda(sConsulta);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

        // Búsqueda de articulos que no pertenezcan a la tabla AcopNece para la empresa y obra especificadas.
        public static DataTable ArticulosNoAsignadosEnAcopNece(string sCodigoObra, string sCodigoEmpresa)
        {
            try
            {
                // Like Articulos(sCodigoEmpresa), but it also leaves out articles already present
                // in AcopNece for the given work.
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                buscar.InsertarEncabezado("EmIbCod", "C. Empresa", "GArticul");
                buscar.InsertarEncabezado("ArtCod", "C. Artículo", "GArticul");
                buscar.InsertarEncabezado("ArtDes", "D. Artículo", "GArticul");
                buscar.InsertarColumna("ArtCod", "C. Artículo", "GArticul");
                buscar.InsertarColumna("ArtDes", "D. Artículo", "GArticul");

                buscar.SetTamañoColumna("ArtCod", 100);
                buscar.SetTamañoColumna("ArtDes", 250);

                buscar.SetVisibleButtonCrearRegistro(false);

                buscar.Inicializar("Articulos", "Articulos", "GArticul", tablaRetorno);
                // The company header is filled and disabled in the same way as in
                // Articulos(sCodigoEmpresa).
                buscar.SetTextEditorValor("EmIbCod", sCodigoEmpresa);
                buscar.SetTextEditorDisabled("EmIbCod");

                // The SQL helper is read once into a local and reused for every condition in the
                // query.
                SQL SQL = Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL;
                // An article is dropped when an AcopNece row has its code in AnArtCod, the same
                // ObrCod and AnEmpCod, and passes NuloCaracter on both AnCapCod and AnDesCod. For
                // example, article A with such a row for obra O and company E is not listed. If
                // that AcopNece row fails either NuloCaracter condition, A stays listed.
                string sConsulta = "SELECT ArtCod, ArtDes FROM GArticul WHERE " + SQL.TratarCadena("EmIbCod", sCodigoEmpresa) +
                                   "AND ArtCod NOT IN (SELECT AnArtCod FROM AcopNece WHERE " + SQL.TratarCadena("ObrCod", sCodigoObra) +
                                   "AND" + SQL.TratarCadena("AnEmpCod", sCodigoEmpresa) + 
                                   "AND" + SQL.NuloCaracter("AnCapCod") + 
                                   "AND" + SQL.NuloCaracter("AnDesCod") + ")";
                buscar.setSelectBusqueda(sConsulta);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Lists the articles of two companies and marks with Activado whether each article code
        /// exists in both.
        /// </summary>
        public static DataTable Articulos(string sCodigoEmpresa1, string sCodigoEmpresa2)
        {
            try
            {
                // The connection is fetched once and used both for the form and for every SQL
                // helper call below.
                BBDD conn = Comunicacion.BBDDOrathor.GetConexionPrincipal();

                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(conn);
                buscar.InsertarEncabezado("ArtCod", "C. Artículo", "GArticul");
                buscar.InsertarColumna("ArtCod", "C. Artículo", "GArticul");
                // EmIbCod is a grid column but not a header. Its value comes from the query and is
                // not always a single code.
                buscar.InsertarColumna("EmIbCod", "C. Empresa", "GArticul");
                buscar.InsertarColumna("Activado", "Activado", "Activado");

                buscar.SetTamañoColumna("ArtCod", 150);
                buscar.SetTamañoColumna("EmIbCod", 110);
                buscar.SetTamañoColumna("Activado", 100);

                buscar.SetVisibleButtonCrearRegistro(false);
                // Activado is selected by both queries but hidden. The value 1 given to
                // SetSeleccionRestrictiva matches the 1 that the first query puts on articles
                // shared by both companies.
                buscar.SetColumnaInvisible("Activado");
                buscar.SetSeleccionRestrictiva("Activado", 1);

                buscar.Inicializar("Articulos", "Articulos", "GArticul", tablaRetorno);

                // The two codes are joined into one label, for example "01 y 02". Any single quote
                // is doubled because the label is embedded inside a quoted SQL literal.
                string sEmpresas = (sCodigoEmpresa1 + " y " + sCodigoEmpresa2).Replace("'", "''");
                // The self-join pairs rows with the same ArtCod and different EmIbCod, both taken
                // from the two companies. DISTINCT collapses the two orientations of each pair, so
                // an article in both 01 and 02 gives one row ("A", "01 y 02", 1). If both
                // arguments are the same code, the pair can never differ, so this part returns
                // nothing.
                string sConsulta1 = "SELECT DISTINCT Tabla1.ArtCod, '" + sEmpresas + "' AS EmIbCod, 1 AS Activado" +
                                    " FROM GArticul Tabla1" +
                                    " INNER JOIN (SELECT ArtCod, EmIbCod FROM GArticul) Tabla2 ON Tabla1.ArtCod = Tabla2.ArtCod AND Tabla1.EmIbCod <> Tabla2.EmIbCod" +
                                    " WHERE (" + conn.SQL.TratarCadena("Tabla1.EmIbCod", sCodigoEmpresa1) + "OR" + conn.SQL.TratarCadena("Tabla1.EmIbCod", sCodigoEmpresa2) + ")" +
                                    " AND (" + conn.SQL.TratarCadena("Tabla2.EmIbCod", sCodigoEmpresa1) + "OR" + conn.SQL.TratarCadena("Tabla2.EmIbCod", sCodigoEmpresa2) +")";

                // Returns the articles of either company whose code is not in the shared set, each
                // with its own company code and Activado 0. For example, an article B that exists
                // only in 01 gives ("B", "01", 0).
                string sConsulta2= "SELECT ArtCod, EmIbCod, 0 AS Activado FROM GArticul WHERE (" + conn.SQL.TratarCadena("EmIbCod", sCodigoEmpresa1) + "OR" + conn.SQL.TratarCadena("EmIbCod", sCodigoEmpresa2) + ") " +
                    "AND ArtCod NOT IN (SELECT DISTINCT Tabla1.ArtCod FROM GArticul Tabla1" +
                        " INNER JOIN (SELECT ArtCod, EmIbCod FROM GArticul) Tabla2 ON Tabla1.ArtCod = Tabla2.ArtCod AND Tabla1.EmIbCod <> Tabla2.EmIbCod" +
                                    " WHERE (" + conn.SQL.TratarCadena("Tabla1.EmIbCod", sCodigoEmpresa1) + "OR" + conn.SQL.TratarCadena("Tabla1.EmIbCod", sCodigoEmpresa2) + ")" +
                                    " AND (" + conn.SQL.TratarCadena("Tabla2.EmIbCod", sCodigoEmpresa1) + "OR" + conn.SQL.TratarCadena("Tabla2.EmIbCod", sCodigoEmpresa2) + "))";
                // UNION merges both parts. Shared articles appear once with the joined label, and
                // the rest appear once per company.
                buscar.setSelectBusqueda(sConsulta1 + " UNION " + sConsulta2);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

        // Albaranes e intercambios de la empresa del usuario conectado (para matrícula de comentarios de gestión de cantera).
        public static DataTable AlbaranesEintercambiosGestionCantera()
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // These columns pass an empty table name because Numero, Fecha and Tipo are
                // aliases from the derived query, not columns of a real table.
                buscar.InsertarColumna("Numero", "Número", "");
                buscar.InsertarColumna("Fecha", "Fecha", "");
                buscar.InsertarColumna("Tipo", "Tipo documento", "");

                buscar.SetTamañoColumna("Numero", 150);
                buscar.SetTamañoColumna("Fecha", 120);
                buscar.SetTamañoColumna("Tipo", 130);

                // Fecha is shown as day/month/year followed by hours, minutes and seconds on a
                // 24-hour clock.
                buscar.SetColumnaFecha("Fecha", "dd/MM/yyyy HH:mm:ss");
                buscar.SetVisibleButtonCrearRegistro(false);

                // The table name passed to Inicializar is a label, AlbaranesEintercambios, not a
                // real table. The query below supplies the rows.
                buscar.Inicializar("Búsqueda de albaranes e intercambios", "Albaranes e Intercambios", "AlbaranesEintercambios", tablaRetorno);
                // Only the albarán half is filtered by BrariTor.DatosUserGeneral.Empresa.
                // Intercambios are every IntArt row joined to Net11MatriculaIntercambios, with no
                // company condition. The Tipo literal keeps an albarán and an intercambio with the
                // same number and date as two rows through UNION. ORDER BY Fecha DESC puts the
                // newest first.
                string strSQL = "SELECT Numero, Fecha, Tipo FROM (SELECT GAVCab.GAVNro AS Numero, GAVFec AS Fecha, 'Albarán' AS Tipo FROM GAVCab INNER JOIN Net11MatriculaAlbaranes ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro "
                                    + "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GAVCab.GAVEmp", BrariTor.DatosUserGeneral.Empresa)
                                    + "UNION SELECT IntArt.IntCod AS Numero, IntFec AS Fecha, 'Intercambio' AS Tipo FROM IntArt INNER JOIN Net11MatriculaIntercambios ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod) ORDER BY Fecha DESC";
                buscar.setSelectBusqueda(strSQL);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Lists the partidas of one promotion and budget from Presu1.
        /// </summary>
        public static DataTable Partidas(string sPromCod, string sPreCod)
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                buscar.InsertarEncabezado("ParDes", "Descripción", "Presu1");
                buscar.InsertarColumna("ParCod", "Código", "Presu1");
                buscar.InsertarColumna("ParDes", "Descripción", "Presu1");

                buscar.SetTamañoColumna("ParCod", 80);
                buscar.SetTamañoColumna("ParDes", 120);

                buscar.SetVisibleButtonCrearRegistro(false);
                // Sorting is requested by ParCod before Inicializar, as the only search here that
                // calls setOrdenarPorColumna.
                buscar.setOrdenarPorColumna("ParCod", true);

                buscar.Inicializar("Búsqueda de Partidas", "Partidas", "Presu1", tablaRetorno);
                // The query is built inside the call, filtering Presu1 on both PromCod and PreCod.
                // Both must match for a partida to be listed.
                buscar.setSelectBusqueda("SELECT ParCod, ParDes FROM Presu1 WHERE" 
                    + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PromCod", sPromCod)
                    + "AND" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PreCod", sPreCod));
                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }
                
        /// <summary>
        /// Lists the sub-items of one partida, narrowed by promotion, budget and partida code.
        /// </summary>
        public static DataTable Subpartidas(string sCodigoPromocion, string sCodigoPresupuesto, string sCodigoPartida)
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                buscar.InsertarEncabezado("ParDesSub", "Descripción", "PresuSub");
                buscar.InsertarColumna("ContPar", "Código", "PresuSub");
                // ContPar is captioned Código, and it is the code column of this search.
                buscar.InsertarColumna("ParDesSub", "Descripcion", "PresuSub");

                buscar.SetTamañoColumna("ContPar", 80);
                buscar.SetTamañoColumna("ParDesSub", 120);

                buscar.SetVisibleButtonCrearRegistro(false);

                buscar.Inicializar("Búsqueda de Subpartidas", "Subpartidas", "PresuSub", tablaRetorno);
                // All three codes must match. Passing a partida from another budget gives an empty
                // list.
                buscar.setSelectBusqueda("SELECT ContPar, ParDesSub FROM PresuSub WHERE" 
                    + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PromCod", sCodigoPromocion)
                    + "AND" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PreCod", sCodigoPresupuesto)
                    + "AND" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("ParCod", sCodigoPartida));

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Lists the signed contracts of one supplier together with the work each belongs to.
        /// </summary>
        public static DataTable Contratos(long iCodProveedor)
        {
            try
            {
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                buscar.InsertarEncabezado("SubCoCod", "Contrato", "G12SubCo");
                buscar.InsertarEncabezado("ObrCod", "Obra", "G12SubCo");
                buscar.InsertarColumna("SubCoCod", "Código", "G12SubCo");
                buscar.InsertarColumna("ObrCod", "Obra", "G12SubCo");
                // ObrDes comes from Obras through the join, so it is registered under that table.
                buscar.InsertarColumna("ObrDes", "Descripcion", "Obras");

                buscar.SetTamañoColumna("SubCoCod", 100);
                buscar.SetTamañoColumna("ObrCod", 100);
                buscar.SetTamañoColumna("ObrDes", 450);

                buscar.SetVisibleButtonCrearRegistro(false);
                // The table name passed here is Contratos, while the columns and query use
                // G12SubCo.
                buscar.Inicializar("Búsqueda de Contratos", "Contratos", "Contratos", tablaRetorno);

                // A contract is kept when PRRCOD equals iCodProveedor, ESTADO is the literal
                // Firmada, and FEFIN is not earlier than the current moment or passes NuloFecha.
                // The INNER JOIN also drops contracts whose ObrCod has no Obras row.
                buscar.setSelectBusqueda("SELECT G12SubCo.SubCoCod, G12SubCo.ObrCod, Obras.ObrDes"
                                        + " FROM G12SubCo"
                                        + " INNER JOIN Obras" 
                                        + " ON G12SubCo.ObrCod = Obras.ObrCod"
                                        + " WHERE" +
                                         Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarNumero("G12SubCo.PRRCOD", iCodProveedor) + " AND " +
                                         Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("G12SubCo.ESTADO", "Firmada") +
                                         " AND (G12SubCo.FEFIN >= " + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarFecha(DateTime.Now) + " OR " + 
                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("G12SubCo.FEFIN") + ")");
                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }

         // Para optimizar el tema de la función Capitulos, que la llaman cientos de veces y los Edits no me permite instanciarlo en dicha función,
         // dejo este método que me inicia el objeto necesario para dicha función.
        private static void FormCapitulos()
        {
            // A new form is assigned to the shared static field on every call. Each chapter search
            // therefore starts from freshly declared columns, and no earlier Inicializar or query
            // carries over.
            objFormBuscarCapitulos = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objFormBuscarCapitulos.InsertarEncabezado("CapCod", "Código", "Capitulo");
            objFormBuscarCapitulos.InsertarEncabezado("CapDes", "Descripción", "Capitulo");
                            
            objFormBuscarCapitulos.InsertarColumna("CapCod", "Código", "Capitulo");
            objFormBuscarCapitulos.InsertarColumna("CapDes", "Descripción", "Capitulo");
                            
            objFormBuscarCapitulos.SetTamañoColumna("CapCod", 100);
            // The description column gets 630 of the 730 total width.
            objFormBuscarCapitulos.SetTamañoColumna("CapDes", 630);
            objFormBuscarCapitulos.SetVisibleButtonCrearRegistro(false);
        }

        // Para buscar los capítulos de la obra indicada.
        public static DataTable Capitulos(string sCodigoObra)
        {
            // The connection is taken outside the try block. It is used both for the SQL helpers
            // and for Tablas.ObraPres.PresuProduccion.
            BBDD SQLConnection = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            try
            {
                DataTable tablaRetorno = new DataTable();
                // The shared form must be rebuilt before Inicializar, because the lines below use
                // objFormBuscarCapitulos directly.
                FormCapitulos();
                
                objFormBuscarCapitulos.Inicializar("Búsqueda de Capítulos", "Capítulos", "Capitulo", tablaRetorno);

                // Chapters are limited to the given work and to the budget code returned by
                // PresuProduccion for that work, then ordered by CAPCOD.
                string sConsulta = "SELECT CAPCOD, CAPDES FROM CAPITULO WHERE " + SQLConnection.SQL.TratarCadena("ObrCod", sCodigoObra) +
                    "AND" + SQLConnection.SQL.TratarCadena("TPreCod", Tablas.ObraPres.PresuProduccion(sCodigoObra, SQLConnection)) + " ORDER BY CAPCOD";
                objFormBuscarCapitulos.setSelectBusqueda(sConsulta);

                objFormBuscarCapitulos.buscar();

                objFormBuscarCapitulos.ShowDialog();

                return tablaRetorno;
            }
            catch (Exception ex)
            { throw ex; }
        }

        // Para buscar los capítulos de la obra indicada maracadas como subcontratados.
        public static DataTable CapitulosSubcontratados(string sCodigoObra)
        {
            // Same connection and shared-form setup as Capitulos.
            BBDD SQLConnection = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            try
            {
                DataTable tablaRetorno = new DataTable();
                FormCapitulos();

                objFormBuscarCapitulos.Inicializar("Búsqueda de Capítulos", "Capítulos", "Capitulo", tablaRetorno);

                // The inner UNION collects chapter codes whose Capitulo row has any of five flags
                // set to 1, plus chapters that have a Descomp row with any of its five flags set
                // to 1. The outer join to Capitulo adds CapDes for the same work and budget. For
                // example, chapter 03 with no flag but one Descomp row with dssubtpa = 1 is listed
                // once. PresuProduccion is evaluated separately for each of the three TPreCod
                // conditions.
                string sConsulta = "select distinct capitulo.capcod, capdes from ("
                    + "SELECT CapCod FROM Capitulo WHERE " + SQLConnection.SQL.TratarCadena("ObrCod", sCodigoObra) +
                    "AND" + SQLConnection.SQL.TratarCadena("TPreCod", Tablas.ObraPres.PresuProduccion(sCodigoObra, SQLConnection)) + " AND ( capitulo.cssubtmo = 1 or capitulo.cssubtmt = 1 or capitulo.cssubtmq = 1 or capitulo.cssubttot = 1 or capitulo.cssubtpa = 1 ) " +
                    " union SELECT CapCod FROM descomp where " + SQLConnection.SQL.TratarCadena("ObrCod", sCodigoObra) + " AND " + SQLConnection.SQL.TratarCadena("TPreCod",
                        Tablas.ObraPres.PresuProduccion(sCodigoObra, SQLConnection)) + " AND ( descomp.dssubtmo = 1 or descomp.dssubtmt = 1 or descomp.dssubtmq = 1 or descomp.dssubttot = 1 or descomp.dssubtpa = 1)" +
                    ") cap, capitulo " +
                    " where cap.capcod = capitulo.capcod and  " + SQLConnection.SQL.TratarCadena("ObrCod", sCodigoObra) +
                    "AND" + SQLConnection.SQL.TratarCadena("TPreCod", Tablas.ObraPres.PresuProduccion(sCodigoObra, SQLConnection)) + " ORDER BY capitulo.capcod";
                objFormBuscarCapitulos.setSelectBusqueda(sConsulta);

                objFormBuscarCapitulos.buscar();

                objFormBuscarCapitulos.ShowDialog();

                return tablaRetorno;
            }
            catch (Exception ex)
            { throw ex; }
        }


        // Para buscar los capítulos de la obra indicada.
        public static DataTable CapitulosProveedor(string sCodigoObra, long iCodigoProveedor)
        {
            // Same connection and shared-form setup as Capitulos.
            BBDD SQLConnection = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            try
            {
                DataTable tablaRetorno = new DataTable();
                FormCapitulos();

                objFormBuscarCapitulos.Inicializar("Búsqueda de Capítulos", "Capítulos", "Capitulo", tablaRetorno);

                // Chapters are kept only when a g12prosu row for the same work and chapter has
                // fepetici set and different from the TO_DATE literal in the join. DISTINCT keeps
                // a chapter with several such rows to one line.
                string sConsulta = "SELECT distinct  capitulo.capcod, capitulo.capdes FROM capitulo INNER JOIN g12prosu on g12prosu.obrcod = capitulo.obrcod and g12prosu.capcod = capitulo.capcod AND fepetici IS not NULL AND  fepetici !=  TO_DATE('01/01/0001','DD/MM/YYYY') AND g12prosu.obrcod = " + SQLConnection.SQL.TratarCadena(sCodigoObra); 
                
                // A value of -1 adds no supplier filter, so every supplier's g12prosu rows count.
                // Any other value, for example 42, keeps only rows with prrcod 42.
                if (iCodigoProveedor != -1)
                {
                    sConsulta += "AND g12prosu.prrcod = " + SQLConnection.SQL.TratarNumero(iCodigoProveedor);
                }
                // Ordering is appended last, so it follows the optional supplier condition.
                sConsulta += " Order by capitulo.capcod";

                objFormBuscarCapitulos.setSelectBusqueda(sConsulta);

                objFormBuscarCapitulos.buscar();

                objFormBuscarCapitulos.ShowDialog();

                return tablaRetorno;
            }
            catch (Exception ex)
            { throw ex; }
        }

        // Busca los descompuestos del capítulo de la obra especificada.
        public static DataTable Descompuestos(string sCodigoObra, string sCodigoCapitulo)
        {
            try
            {
                // One connection object serves the form, the SQL helpers and the production-budget
                // lookup.
                BBDD conn = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                DataTable tablaRetorno = new DataTable();
                Zalvovex.Interfaces.FormBusqueda buscar = new Zalvovex.Interfaces.FormBusqueda(conn);
                buscar.InsertarEncabezado("ParDesCon", "Código contrato", "DesComp");
                // ParDesDes is registered under ParDesCo because that is the joined table it is
                // selected from.
                buscar.InsertarEncabezado("ParDesDes", "Descripción descompuesto", "ParDesCo");
                buscar.InsertarColumna("ParDesCon", "Código contrato", "DesComp");
                buscar.InsertarColumna("ParDesCod", "Código descompuesto", "DesComp");
                buscar.InsertarColumna("ParDesDes", "Descripción descompuesto", "ParDesCo");

                buscar.SetTamañoColumna("ParDesCon", 110);
                buscar.SetTamañoColumna("ParDesCod", 160);
                buscar.SetTamañoColumna("ParDesDes", 460);

                buscar.SetVisibleButtonCrearRegistro(false);

                buscar.Inicializar("Búsqueda de Descompuestos", "Descompuestos", "DesComp", tablaRetorno);
                // DesComp is joined to ParDesCo on all three keys: ObrCod, TPreCod and ParDesCod.
                // The rows are then narrowed to the work, to its production budget from
                // PresuProduccion, and to the given chapter. A descompuesto with no matching
                // ParDesCo row is not listed.
                string sConsulta = "SELECT DesComp.ParDesCon, DesComp.ParDesCod, ParDesCo.ParDesDes " +
                                   "FROM DesComp INNER JOIN ParDesCo ON DesComp.ObrCod = ParDesCo.ObrCod " +
                                   "AND DesComp.TPreCod = ParDesCo.TPreCod AND DesComp.ParDesCod = ParDesCo.ParDesCod " +
                                   "WHERE" + conn.SQL.TratarCadena("DesComp.ObrCod", sCodigoObra) + "AND" +
                                   conn.SQL.TratarCadena("DesComp.TPreCod", Tablas.ObraPres.PresuProduccion(sCodigoObra, conn)) + "AND" +
                                   conn.SQL.TratarCadena("DesComp.CapCod", sCodigoCapitulo);
                buscar.setSelectBusqueda(sConsulta);

                buscar.buscar();

                buscar.ShowDialog();

                return tablaRetorno;

            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

    }
}

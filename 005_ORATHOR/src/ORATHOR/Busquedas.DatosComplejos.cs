/*
 * Static lookup helpers that each open a modal FormBusqueda search dialog over one table or query
 * and hand back the DataTable that was passed to the dialog's Inicializar call. The public methods
 * follow one sequence: create an empty DataTable, build or obtain a form with its headers and
 * columns (inline, or through FormObras or FormProveedores into shared static fields), call
 * Inicializar, optionally replace the query with setSelectBusqueda, run buscar, then block on
 * ShowDialog before returning the table. The parameterless PlanCtas is the one method that skips
 * buscar. No method adds rows to the returned table, so its contents come only from what the form
 * writes into it. The Obras filters are assembled from SQL fragments produced by the main
 * connection's SQL helper, chiefly date-column conditions and a company or obra code match.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex.Interfaces;
using WelriTor;
using ORATHOR.Comunicacion;

namespace ORATHOR
{
    public partial class Busquedas
    {
        #region Búsquedas para mantenimiento de datos complejos

        #region Obras

        /// <summary>
        /// Lists obras joined to their company from Empresas. The returned DataTable is the one
        /// handed to Inicializar; if the dialog writes nothing into it, the caller gets an empty
        /// table with no columns.
        /// </summary>
        public static DataTable Obras()
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();


                // The form is created on the main connection from BBDDOrathor and kept in a local
                // rather than a static field, so this search shares no form with the other Obras
                // searches.
                FormBusqueda objFormBusqueda = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());

               

                // Headers and columns are registered in separate lists, each call giving a field
                // name, a caption and the owning table. The headers name ObrEmp, while the column
                // set shows the company as EmibCod and EmibDen taken from Empresas.
                objFormBusqueda.InsertarEncabezado("ObrCod", "Obra", "Obras");
                objFormBusqueda.InsertarEncabezado("ObrDes", "Descripción", "Obras");
                objFormBusqueda.InsertarEncabezado("ObrDir", "Dirección", "Obras");
                objFormBusqueda.InsertarEncabezado("ObrTel", "Teléfono", "Obras");
                objFormBusqueda.InsertarEncabezado("ObrEmp", "Empresa", "Obras");
                objFormBusqueda.InsertarColumna("ObrCod", "Obra", "Obras");
                objFormBusqueda.InsertarColumna("ObrDes", "Descripción", "Obras");
                objFormBusqueda.InsertarColumna("EmibCod", "Cód. Empresa", "Empresas");
                objFormBusqueda.InsertarColumna("EmibDen", "Denominación Empresa", "Empresas");
                objFormBusqueda.InsertarColumna("ObrDir", "Dirección", "Obras");
                objFormBusqueda.InsertarColumna("ObrTel", "Teléfono", "Obras");
               
                
                // Widths are set only for Obras fields; EmibCod and EmibDen keep the form's own
                // width. ObrCod is then made the sort column, with true passed as its flag.
                objFormBusqueda.SetTamañoColumna("ObrCod", 60);
                objFormBusqueda.SetTamañoColumna("ObrDes", 290);
                objFormBusqueda.SetTamañoColumna("ObrDir", 290);
                objFormBusqueda.SetTamañoColumna("ObrTel", 90);
                objFormBusqueda.setOrdenarPorColumna("ObrCod", true);
                // The create-record button is hidden here and no Click handler is attached, unlike
                // the Matriculas, proveedores and documentos searches.
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);



                // The same ObrasFechasMinimas instance goes to Inicializar and to the return
                // statement; that shared reference is the only link between the dialog and the
                // caller's result.
                objFormBusqueda.Inicializar("Búsqueda de Obras", "Obras", "Obras", ObrasFechasMinimas);
                // The comma join keeps only obras whose OBREMP equals some EMIBCOD: an obra with
                // company code E1 and no E1 row in Empresas is left out, and an obra appears once
                // per Empresas row that matches its code.
                string strSql = "SELECT ObrCod, ObrDes, EmibCod, EmibDen, ObrDir, ObrTel FROM Obras, Empresas WHERE OBREMP = EMIBCOD  ";
                objFormBusqueda.setSelectBusqueda(strSql);
                // The query is set before buscar runs, and ShowDialog blocks until the user closes
                // the modal dialog; the table is returned only after that.
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                // Any exception from building, querying or showing the dialog propagates to the
                // caller, so a failure never yields a partly built result.
                throw Error;
            }
        }

        /// <summary>
        /// Applies the NuloFecha fragment to all four date columns ObrFecRo, ObrFecAlt, ObrFecAd
        /// and ObrFecFo. The sibling searches below differ mainly in which of these columns switch
        /// to NoNuloFecha or are not tested.
        /// </summary>
        public static DataTable ObrasPendientesAdjudicacion()
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                // FormObras() runs first in each Obras variant after Obras(), because the shared
                // static objFormBuscarObras field is used right after it. Each variant then
                // re-initialises that same field with its own title, query and fresh table.
                FormObras();
                objFormBuscarObras.Inicializar("Obras pendientes de adjudicación", "Obras encontradas", "Obras", ObrasFechasMinimas);
                // WHERE and each AND are written without surrounding spaces, so the query text
                // relies on every fragment from the connection's SQL helper carrying its own
                // leading and trailing whitespace. The helper is fetched again through
                // GetConexionPrincipal for every fragment.
                string Consulta = "SELECT ObrCod,ObrDes,ObrDir,ObrTel FROM Obras WHERE" +
                                    BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecRo") +
                                    "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecAlt") +
                                    "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecAd") +
                                    "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecFo") ;
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }

        }
        /// <summary>
        /// Uses the same four date columns as ObrasPendientesAdjudicacion, except that ObrFecAd
        /// takes NoNuloFecha. An obra whose dates match the pending query on every column except
        /// ObrFecAd falls into this list instead.
        /// </summary>
        public static DataTable ObrasAdjudicadasPendientesDeInicioEjecucion()
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras adjudicadas pendientes de inicio de ejecución", "Obras encontradas", "Obras", ObrasFechasMinimas);
                string Consulta = "SELECT ObrCod,ObrDes,ObrDir,ObrTel FROM Obras WHERE" +
                                   BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecRo") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecAlt") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NoNuloFecha("ObrFecAd") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecFo") ;
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        /// <summary>
        /// Applies NuloFecha to ObrFecRo and ObrFecFo and NoNuloFecha to ObrFecAlt. ObrFecAd is not
        /// tested at all, so its value does not affect which obras are listed.
        /// </summary>
        public static DataTable ObrasEnEjecucion()
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras en ejecución", "Obras encontradas", "Obras", ObrasFechasMinimas);
                string Consulta = "SELECT ObrCod,ObrDes,ObrDir,ObrTel FROM Obras WHERE" +
                                   BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecRo") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NoNuloFecha("ObrFecAlt") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecFo");
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        /// <summary>
        /// Overload that puts a TratarCadena match of ObrEmp against sCodigoEmpresa in front of the
        /// same three date conditions. How an empty or null code is rendered is left to
        /// TratarCadena.
        /// </summary>
        public static DataTable ObrasEnEjecucion(string sCodigoEmpresa)
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras en ejecución", "Obras encontradas", "Obras", ObrasFechasMinimas);
                string Consulta = "SELECT ObrCod,ObrDes,ObrDir,ObrTel FROM Obras WHERE" +
                                   BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("ObrEmp", sCodigoEmpresa) +
                                    "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecRo") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NoNuloFecha("ObrFecAlt") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecFo");
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }


        /// <summary>
        /// Has only two conditions, NuloFecha on ObrFecRo and NoNuloFecha on ObrFecFo; ObrFecAlt
        /// and ObrFecAd are not tested.
        /// </summary>
        public static DataTable ObrasFinalizadas()
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras finalizadas", "Obras encontradas", "Obras", ObrasFechasMinimas);
                string Consulta = "SELECT ObrCod,ObrDes,ObrDir,ObrTel FROM Obras WHERE" + 
                                    BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecRo") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NoNuloFecha("ObrFecFo");
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        /// <summary>
        /// Has a single condition, NoNuloFecha on ObrFecRo, with no company filter. It is the only
        /// Obras query here that applies NoNuloFecha to ObrFecRo.
        /// </summary>
        public static DataTable ObrasNoAdjudicadas()
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras no adjudicadas", "Obras encontradas", "Obras", ObrasFechasMinimas);
                string Consulta = "SELECT ObrCod,ObrDes,ObrDir,ObrTel FROM Obras WHERE" +
                                     BBDDOrathor.GetConexionPrincipal().SQL.NoNuloFecha("ObrFecRo");
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }

        /// <summary>
        /// Lists obras of company sCodigoEmpresa that have at least one Capitulo row, or one
        /// Descomp row, with any of five flag columns equal to 1. Both halves use the same three
        /// date conditions as ObrasEnEjecucion. DISTINCT collapses repeats within each half, and
        /// UNION removes rows returned by both, so an obra with flagged rows in both tables appears
        /// once.
        /// </summary>
        public static DataTable ObrasConContrato(string sCodigoEmpresa)
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras", "Obras encontradas", "Obras", ObrasFechasMinimas);
                // The "WHERE " and "AND " literals before TratarCadena carry a trailing space, but
                // the later "AND" literals do not, so those joins again rely on the fragments' own
                // whitespace. The flag tests are ORed inside parentheses so they do not bind with
                // the surrounding ANDs.
                string Consulta = "SELECT DISTINCT Obras.ObrCod,ObrDes,ObrDir,ObrTel FROM Obras, Capitulo WHERE " +
                                    "obras.obrcod = capitulo.obrcod " +
                                    "AND ( capitulo.cssubtmo = 1 or capitulo.cssubtmt = 1 or capitulo.cssubtmq = 1 or capitulo.cssubttot = 1 or capitulo.cssubtpa = 1 ) " +
                                    "AND " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("ObrEmp", sCodigoEmpresa) +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecRo") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NoNuloFecha("ObrFecAlt") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecFo") +
                                   " UNION SELECT DISTINCT Obras.ObrCod,ObrDes,ObrDir,ObrTel FROM Obras, Descomp WHERE " +
                                    "obras.obrcod = descomp.obrcod  AND ( descomp.dssubtmo = 1 or descomp.dssubtmt = 1 " +
                                    "or descomp.dssubtmq = 1 or descomp.dssubttot = 1 or descomp.dssubtpa = 1) AND " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("ObrEmp", sCodigoEmpresa) +
                                     "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecRo") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NoNuloFecha("ObrFecAlt") +
                                   "AND" + BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("ObrFecFo") ;
            
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }

        /// <summary>
        /// Lists obras of company sCodigoEmpresa that have at least one G12ProSu row with fepetici
        /// set. A row whose fepetici is NULL, or equals the 01/01/0001 value built by TO_DATE, does
        /// not qualify. DISTINCT keeps one row per obra even when several G12ProSu rows match.
        /// </summary>
        public static DataTable ObrasPrecioPedido(string sCodigoEmpresa)
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras", "Obras encontradas", "Obras", ObrasFechasMinimas);
                // The date test is written inline with TO_DATE and a DD/MM/YYYY mask rather than
                // through the SQL helper, so this part of the query depends on the database
                // providing TO_DATE.
                string Consulta = "SELECT DISTINCT Obras.ObrCod,ObrDes,ObrDir,ObrTel FROM Obras, G12ProSu WHERE Obras.obrcod = G12ProSu.obrcod AND fepetici IS not NULL AND  fepetici !=  TO_DATE('01/01/0001','DD/MM/YYYY') AND " +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("ObrEmp", sCodigoEmpresa);
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }

        /// <summary>
        /// Lists every obra that has at least one G12SUBCO row, with no company, state or date
        /// filter. DISTINCT collapses obras that have several such rows.
        /// </summary>
        public static DataTable ObrasContratadas()
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras", "Obras encontradas", "Obras", ObrasFechasMinimas);
                string Consulta = "SELECT DISTINCT Obras.ObrCod,ObrDes,ObrDir,ObrTel FROM Obras, G12SUBCO WHERE Obras.obrcod = G12SUBCO.obrcod ";
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
      
        /// <summary>
        /// Lists obras that still have at least one authorized G12PROSU line (AUTORIZA = 1) not
        /// covered by a live subcontract. No company filter is applied.
        /// </summary>
        public static DataTable ObrasAutorizadas()
        {
            try
            {
                DataTable ObrasFechasMinimas = new DataTable();
                FormObras();
                objFormBuscarObras.Inicializar("Obras", "Obras encontradas", "Obras", ObrasFechasMinimas);
                // A subcontract covers a line when it matches the same work, chapter, item and type.
                // Subcontracts in state 'Anulada' are ignored, so a cancelled one leaves the line
                // open again.
                string Consulta = "SELECT DISTINCT OBRAS.OBRCOD,OBRDES,OBRDIR,OBRTEL FROM OBRAS, G12PROSU WHERE OBRAS.OBRCOD = G12PROSU.OBRCOD AND   G12PROSU.AUTORIZA = 1 AND     NOT EXISTS       (SELECT         'X'        FROM         G12SUBPR INNER JOIN G12SUBCO ON           (G12SUBPR.SUBCOCOD = G12SUBCO.SUBCOCOD)        WHERE         G12SUBPR.OBRCOD = G12SUBCO.OBRCOD AND         G12SUBPR.OBRCOD = G12PROSU.OBRCOD AND         G12SUBPR.CAPCOD = G12PROSU.CAPCOD AND         G12SUBPR.PARDESCOD = G12PROSU.PARDESCOD AND         G12SUBPR.TIPOSUBC = G12PROSU.TIPOSUBC AND         G12SUBCO.ESTADO <> 'Anulada')";
                // Example: an obra has two authorized lines, one matched by a G12SUBCO row in
                // state Firmada and one with no match. It is listed because the second line passes
                // NOT EXISTS. Once both lines are covered by subcontracts not in state 'Anulada',
                // the obra drops out.
                objFormBuscarObras.setSelectBusqueda(Consulta);
                objFormBuscarObras.buscar();
                objFormBuscarObras.ShowDialog();
                return ObrasFechasMinimas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion

        #region Matriculas
        /// <summary>
        /// Builds a new search form for Net11Matriculas into the static objFormBusquedaMatriculas
        /// field. SetVisibleButtonCrearRegistro is never called, and the create button obtained
        /// from this form is wired to objButtonCrearMatriculas_Click.
        /// </summary>
        public static DataTable Matriculas()
        {
            try
            {
                DataTable Matriculas = new DataTable();


                objFormBusquedaMatriculas = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());
                objButtonCrearMatriculas = objFormBusquedaMatriculas.GetButtonCrearRegistro();
                // The handler is subscribed on the button returned by the form created just above,
                // so each call subscribes once on a new form's button.
                objButtonCrearMatriculas.Click += new EventHandler(objButtonCrearMatriculas_Click);


                objFormBusquedaMatriculas.InsertarEncabezado("MatriculaVehiculo", "Matrícula", "Net11Matriculas");
                objFormBusquedaMatriculas.InsertarEncabezado("Tara", "Tara", "Net11Matriculas");

                objFormBusquedaMatriculas.InsertarColumna("MatriculaVehiculo", "Matrícula", "Net11Matriculas");
                objFormBusquedaMatriculas.InsertarColumna("Tara", "Tara", "Net11Matriculas");
                
                objFormBusquedaMatriculas.SetTamañoColumna("MatriculaVehiculo", 250);
                objFormBusquedaMatriculas.SetTamañoColumna("Tara", 200);

                // Inicializar is called only after every header, column and width is registered,
                // the same order used in the other searches.
                objFormBusquedaMatriculas.Inicializar("Matrículas", "Matrículas", "Net11Matriculas", Matriculas);
                // replace swaps commas for dots in tara, so a stored '1250,5' is shown as
                // '1250.5'. The alias Tara keeps the result column named like the registered Tara
                // column.
                string strSql = "SELECT MatriculaVehiculo, replace(tara,',','.') as Tara FROM net11matriculas";
                objFormBusquedaMatriculas.setSelectBusqueda(strSql);
                objFormBusquedaMatriculas.buscar();
                objFormBusquedaMatriculas.ShowDialog();
                return Matriculas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion

        #region Bases de datos
        /// <summary>
        /// Lists BasesDat with its two fields and the create button hidden. No setSelectBusqueda
        /// call is made, so buscar runs without a custom query.
        /// </summary>
        public static DataTable BasesDat()
        {
            try
            {
                DataTable BasesDat = new DataTable();


                FormBusqueda objFormBusqueda = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());

               

                objFormBusqueda.InsertarEncabezado("MaeUniBDat", "Código de la Base de Datos", "BasesDat");
                objFormBusqueda.InsertarEncabezado("MaeUniBDDe", "Descripción base de datos", "BasesDat");
                objFormBusqueda.InsertarColumna("MaeUniBDat", "Código de la Base de Datos", "BasesDat");
                objFormBusqueda.InsertarColumna("MaeUniBDDe", "Descripción base de datos", "BasesDat");

                objFormBusqueda.SetTamañoColumna("MaeUniBDDe", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);



                objFormBusqueda.Inicializar("Bases de datos disponibles", "BDD", "BasesDat", BasesDat);
                
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return BasesDat;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        /// <summary>
        /// Has the same shape as BasesDat but runs over BDMaestro with IdBaseDatos and Descripcion;
        /// the returned table is a local that is also named BasesDat.
        /// </summary>
        public static DataTable BDMaestro()
        {
            try
            {
                DataTable BasesDat = new DataTable();


                FormBusqueda objFormBusqueda = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());



                objFormBusqueda.InsertarEncabezado("IdBaseDatos", "Código de la Base de Datos", "BDMaestro");
                objFormBusqueda.InsertarEncabezado("Descripcion", "Descripción base de datos", "BDMaestro");
                objFormBusqueda.InsertarColumna("IdBaseDatos", "Código de la Base de Datos", "BDMaestro");
                objFormBusqueda.InsertarColumna("Descripcion", "Descripción base de datos", "BDMaestro");

                objFormBusqueda.SetTamañoColumna("Descripcion", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);



                objFormBusqueda.Inicializar("Bases de datos disponibles", "BDD", "BDMaestro", BasesDat);

                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return BasesDat;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion

        #region Mediciones de certificación y producción
        /// <summary>
        /// Lists CabCerti rows by obra, measurement code and the empresa, ejercicio and asiento
        /// number fields. No custom query and no column widths are set, and the create button is
        /// hidden.
        /// </summary>
        public static DataTable MedicionesCertificacion()
        {
            try
            {
                DataTable Mediciones = new DataTable();


                FormBusqueda objFormBusqueda = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());

               

                objFormBusqueda.InsertarEncabezado("ObrCod", "Código de Obra", "CabCerti");
                objFormBusqueda.InsertarEncabezado("MedCerCod", "Código de Medición", "CabCerti");
                objFormBusqueda.InsertarEncabezado("MAsiEmp", "Empresa", "CabCerti");
                objFormBusqueda.InsertarEncabezado("MAsiEje", "Ejercicio", "CabCerti");
                objFormBusqueda.InsertarEncabezado("MAsiNro", "Número de Asiento", "CabCerti");
                objFormBusqueda.InsertarColumna("ObrCod", "Código de Obra", "CabCerti");
                objFormBusqueda.InsertarColumna("MedCerCod", "Código de Medición", "CabCerti");
                objFormBusqueda.InsertarColumna("MAsiEmp", "Empresa", "CabCerti");
                objFormBusqueda.InsertarColumna("MAsiEje", "Ejercicio", "CabCerti");
                objFormBusqueda.InsertarColumna("MAsiNro", "Número de Asiento", "CabCerti");

                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
               

                objFormBusqueda.Inicializar("Mediciones de certificicación", "Mediciones", "CabCerti", Mediciones);
                
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return Mediciones;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        /// <summary>
        /// Has the same shape over CabMedPr, with obra, budget code and measurement date. The local
        /// table is named BasesDat but holds whatever the dialog writes for CabMedPr.
        /// </summary>
        public static DataTable MedicionesProduccion()
        {
            try
            {
                DataTable BasesDat = new DataTable();


                FormBusqueda objFormBusqueda = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());



                objFormBusqueda.InsertarEncabezado("ObrCod", "Código de Obra", "CabMedPr");
                objFormBusqueda.InsertarEncabezado("TPreCod", "Código de Presupuesto", "CabMedPr");
                objFormBusqueda.InsertarEncabezado("MedCerFech", "Fecha de medición", "CabMedPr");
                objFormBusqueda.InsertarColumna("ObrCod", "Código de Obra", "CabMedPr");
                objFormBusqueda.InsertarColumna("TPreCod", "Código de Presupuesto", "CabMedPr");
                objFormBusqueda.InsertarColumna("MedCerFech", "Fecha de medición", "CabMedPr");

                objFormBusqueda.SetVisibleButtonCrearRegistro(false);



                objFormBusqueda.Inicializar("Mediciones de Producción", "Mediciones", "CabMedPr", BasesDat);

                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return BasesDat;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion

        #region Proveedores
        /// <summary>
        /// Rebuilds the shared provider search form in objFormBusquedaProveedores and hooks its
        /// create button to objButtonCrearProveedores_Click. Each public Proveedores method calls
        /// it first, so each gets a fresh form with this header and column set before applying its
        /// own title, query and table.
        /// </summary>
        private static void FormProveedores()
        {
            objFormBusquedaProveedores = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());
            objButtonCrearProveedores = objFormBusquedaProveedores.GetButtonCrearRegistro();
            objButtonCrearProveedores.Click += new EventHandler(objButtonCrearProveedores_Click);

            objFormBusquedaProveedores.InsertarEncabezado("PrRDNI", "D.N.I.", "RePro");
            objFormBusquedaProveedores.InsertarEncabezado("PrRNom", "Nombre", "RePro");
            objFormBusquedaProveedores.InsertarEncabezado("PrRApe1", "Apellido1", "RePro");
            objFormBusquedaProveedores.InsertarEncabezado("PrRApe2", "Apellido2", "RePro");
            objFormBusquedaProveedores.InsertarEncabezado("PrREmpr", "Empresa", "RePro");
            // PrRCod is registered as a column but not as a header, while the other five fields
            // are both. The three queries below select it first.
            objFormBusquedaProveedores.InsertarColumna("PrRCod", "Código", "RePro");
            objFormBusquedaProveedores.InsertarColumna("PrRDNI", "D.N.I.", "RePro");
            objFormBusquedaProveedores.InsertarColumna("PrRNom", "Nombre", "RePro");
            objFormBusquedaProveedores.InsertarColumna("PrRApe1", "Apellido1", "RePro");
            objFormBusquedaProveedores.InsertarColumna("PrRApe2", "Apellido2", "RePro");
            objFormBusquedaProveedores.InsertarColumna("PrREmpr", "Empresa", "RePro");
            objFormBusquedaProveedores.SetTamañoColumna("PrREmpr", 250);

        }

        /// <summary>
        /// Plain provider search over RePro with no custom query set before buscar.
        /// </summary>
        public static DataTable Proveedores()
        {
            try
            {
                DataTable Proveedores = new DataTable();
                FormProveedores();



                objFormBusquedaProveedores.Inicializar("Proveedores", "Proveedores", "RePro", Proveedores);
                objFormBusquedaProveedores.buscar();
                objFormBusquedaProveedores.ShowDialog();
                return Proveedores;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }

        /// <summary>
        /// Lists providers with at least one G12ProSu row for obra sCodigoObra whose fepetici is
        /// neither NULL nor the 01/01/0001 value. The obra filter and date test sit in the INNER
        /// JOIN's ON clause, which for an inner join filters the same way a WHERE would. DISTINCT
        /// collapses providers with several matching rows, and the results are ordered by PrRCod.
        /// </summary>
        public static DataTable ProveedoresPrecioPedido(string sCodigoObra)
        {
            try
            {
                DataTable Proveedores = new DataTable();
                FormProveedores();



                objFormBusquedaProveedores.Inicializar("Proveedores", "Proveedores", "RePro", Proveedores);
                string Consulta = "SELECT distinct RePro.PrRCod, RePro.PrRDNI, RePro.PrRNom, RePro.PrRApe1, RePro.PrRApe2, RePro.PrREmpr FROM RePro INNER JOIN g12prosu on g12prosu.prrcod = repro.prrcod and " +
                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("ObrCod", sCodigoObra) + " AND fepetici IS not NULL AND  fepetici !=  TO_DATE('01/01/0001','DD/MM/YYYY') ORDER BY RePro.PrRCod";
                objFormBusquedaProveedores.setSelectBusqueda(Consulta);
                objFormBusquedaProveedores.buscar();
                objFormBusquedaProveedores.ShowDialog();
                return Proveedores;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        /// <summary>
        /// Lists providers that own at least one G12SUBCO row whose Estado matches "Firmada"
        /// through TratarCadena, one row per provider because of DISTINCT, ordered by PrRCod. No
        /// obra filter is applied.
        /// </summary>
        public static DataTable ProveedoresFacturas()
        {
            try
            {
                DataTable Proveedores = new DataTable();
                FormProveedores();
                objFormBusquedaProveedores.Inicializar("Proveedores", "Proveedores", "RePro", Proveedores);
                string Consulta = "SELECT distinct RePro.PrRCod, RePro.PrRDNI, RePro.PrRNom, RePro.PrRApe1, RePro.PrRApe2, RePro.PrREmpr " +
                    "FROM RePro " +
                    "INNER JOIN G12SUBCO ON G12SUBCO.PrRCod = RePro.PrRCod AND " +
                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("G12SUBCO.Estado", "Firmada") +
                    " ORDER BY RePro.PrRCod";
                objFormBusquedaProveedores.setSelectBusqueda(Consulta);
                objFormBusquedaProveedores.buscar();
                objFormBusquedaProveedores.ShowDialog();
                return Proveedores;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        /// <summary>
        /// Lists providers holding at least one G12SUBCO row for obra sCodObra. There is no Estado
        /// filter, so a subcontract in any state, 'Anulada' included, makes its provider appear.
        /// </summary>
        public static DataTable ProveedoresSubcontratados(string sCodObra)
        {
            try
            {
                DataTable Proveedores = new DataTable();
                FormProveedores();
                objFormBusquedaProveedores.Inicializar("Proveedores", "Proveedores", "RePro", Proveedores);
                string Consulta = "SELECT distinct RePro.PrRCod, RePro.PrRDNI, RePro.PrRNom, RePro.PrRApe1, RePro.PrRApe2, RePro.PrREmpr " +
                    "FROM RePro " +
                    "INNER JOIN G12SUBCO ON G12SUBCO.PrRCod = RePro.PrRCod AND " +
                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("G12SUBCO.OBRCOD ", sCodObra) +
                    " ORDER BY RePro.PrRCod";
                objFormBusquedaProveedores.setSelectBusqueda(Consulta);
                objFormBusquedaProveedores.buscar();
                objFormBusquedaProveedores.ShowDialog();
                return Proveedores;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion

        #region Plan de cuentas
        /// <summary>
        /// Searches PlanCtas across every company and then calls ShowDialog without buscar or a
        /// custom query. This is the only method here that runs no search before the dialog opens.
        /// </summary>
        public static DataTable PlanCtas()
        {
            try
            {
                DataTable PlanCtas = new DataTable();

                FormBusqueda objFormBusqueda = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());

                
                objFormBusqueda.InsertarEncabezado("EMIBCOD", "Empresa", "PlanCtas");
                objFormBusqueda.InsertarEncabezado("CTACOD", "Cuenta", "PlanCtas");
                objFormBusqueda.InsertarEncabezado("CTADES", "Descripción", "PlanCtas");
                objFormBusqueda.InsertarColumna("EMIBCOD", "Empresa", "PlanCtas");
                objFormBusqueda.InsertarColumna("CTACOD", "Cuenta", "PlanCtas");
                objFormBusqueda.InsertarColumna("CTADES", "Descripción", "PlanCtas");
                // CTATCLI and CTATPRO are registered as columns without headers, like PrRCod in
                // the provider form.
                objFormBusqueda.InsertarColumna("CTATCLI", "Cliente", "PlanCtas");
                objFormBusqueda.InsertarColumna("CTATPRO", "Proveedor", "PlanCtas");
                objFormBusqueda.SetTamañoColumna("CTADES", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);


                objFormBusqueda.Inicializar("Búsqueda de Plan de Cuentas", "Plan Cuentas", "PlanCtas", PlanCtas);
                objFormBusqueda.ShowDialog();
                return PlanCtas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        /// <summary>
        /// Company-scoped overload. After Inicializar, the EMIBCOD editor is pre-filled with
        /// sCodigoEmpresa, and the query restricts rows to the same code, so the filter box and the
        /// query agree.
        /// </summary>
        public static DataTable PlanCtas(string sCodigoEmpresa)
        {
            try
            {
                DataTable PlanCtas = new DataTable();

                FormBusqueda objFormBusqueda = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());


                objFormBusqueda.InsertarEncabezado("EMIBCOD", "Empresa", "PlanCtas");
                objFormBusqueda.InsertarEncabezado("CTACOD", "Cuenta", "PlanCtas");
                objFormBusqueda.InsertarEncabezado("CTADES", "Descripción", "PlanCtas");
                objFormBusqueda.InsertarColumna("EMIBCOD", "Empresa", "PlanCtas");
                objFormBusqueda.InsertarColumna("CTACOD", "Cuenta", "PlanCtas");
                objFormBusqueda.InsertarColumna("CTADES", "Descripción", "PlanCtas");
                objFormBusqueda.InsertarColumna("CTATCLI", "Cliente", "PlanCtas");
                objFormBusqueda.InsertarColumna("CTATPRO", "Proveedor", "PlanCtas");
                objFormBusqueda.SetTamañoColumna("CTADES", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);


                objFormBusqueda.Inicializar("Búsqueda de Plan de Cuentas", "Plan Cuentas", "PlanCtas", PlanCtas);
                objFormBusqueda.SetTextEditorValor("EMIBCOD", sCodigoEmpresa);
                // "WHERE" has no trailing space, so, as in the Obras queries, the fragment must
                // bring its own leading whitespace.
                string strSql = "SELECT EMIBCOD, CTACOD, CTADES, CTATCLI, CTATPRO FROM PlanCtas WHERE" +
                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EMIBCOD", sCodigoEmpresa);
                objFormBusqueda.setSelectBusqueda(strSql);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return PlanCtas;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion

        #region Documentos posibles
        /// <summary>
        /// Searches G12DocPo through the static objFormBusquedaDocumentosPosibles field, rebuilt on
        /// every call. Its create button is wired to objButtonCrearDocumentosPosibles_Click, and,
        /// as in Matriculas, SetVisibleButtonCrearRegistro is not called.
        /// </summary>
        public static DataTable DocumentosPosibles()
        {
            try
            {

                DataTable DocumentosPosibles = new DataTable();

                objFormBusquedaDocumentosPosibles = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());
                objButtonCrearDocumentosPosibles = objFormBusquedaDocumentosPosibles.GetButtonCrearRegistro();
                objButtonCrearDocumentosPosibles.Click += new EventHandler(objButtonCrearDocumentosPosibles_Click);


                objFormBusquedaDocumentosPosibles.InsertarEncabezado("Código", "Código", "G12DocPo");
                objFormBusquedaDocumentosPosibles.InsertarEncabezado("Descripc", "Descripción", "G12DocPo");
                objFormBusquedaDocumentosPosibles.InsertarColumna("Código", "Código", "G12DocPo");
                objFormBusquedaDocumentosPosibles.InsertarColumna("Descripc", "Descripción", "G12DocPo");

                objFormBusquedaDocumentosPosibles.SetTamañoColumna("Descripc", 400);

                objFormBusquedaDocumentosPosibles.Inicializar("Documentos posibles", "Documentos posibles", "G12DocPo", DocumentosPosibles);
                objFormBusquedaDocumentosPosibles.buscar();
                objFormBusquedaDocumentosPosibles.ShowDialog();
                return DocumentosPosibles;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion

        #region Productos
        /// <summary>
        /// Searches Producto by three fields with no custom query and the create button hidden. As
        /// in the other inline searches, the form is a local that is not stored in any field.
        /// </summary>
        public static DataTable Productos()
        {
            try
            {
                DataTable Productos = new DataTable();

                FormBusqueda objFormBusqueda = new FormBusqueda(BBDDOrathor.GetConexionPrincipal());



               
                objFormBusqueda.InsertarEncabezado("ProdCod", "C. Producto", "Producto");
                objFormBusqueda.InsertarEncabezado("ProdPmC", "C. Promocion", "Producto");
                objFormBusqueda.InsertarEncabezado("ProdTip", "Tipo Producto", "Producto");
                objFormBusqueda.InsertarColumna("ProdCod", "C. Producto", "Producto");
                objFormBusqueda.InsertarColumna("ProdPmC", "C. Promocion", "Producto");
                objFormBusqueda.InsertarColumna("ProdTip", "Tipo Producto", "Producto");

                objFormBusqueda.SetVisibleButtonCrearRegistro(false);



                objFormBusqueda.Inicializar("Productos", "Productos", "Producto", Productos);
               
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return Productos;
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion


        #endregion
    }
}

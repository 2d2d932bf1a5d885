/*
 * Static search helpers that each open a modal lookup dialog and hand the caller a DataTable
 * holding the user's choice. Most methods take the main connection from Comunicacion.BBDDOrathor
 * and configure a FormBusqueda with header fields, grid columns, widths and a table name. Some
 * also give it a SELECT built from the caller's codes, then run buscar, ShowDialog and return the
 * table passed to Inicializar. The cost-centre and overhead searches come in levels, each filtered
 * by the codes chosen at the levels above. A second group opens dedicated forms and returns a
 * static DataTable field that only Mensaje overwrites, keyed by the sending form's name. The
 * button handlers at the end close an open search form and open the screen for creating the
 * missing record.
 */
#region Namespace

using System;
using System.Collections;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.Interfaces;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;

using System.Data;
using Tablas = VelvoRia.SQLOrathor.Tablas;

#endregion

namespace ORATHOR
{
    public partial class Busquedas
    {
        /// <summary>
        /// Permite seleccionar la zonificacion
        /// </summary>
        public static DataTable Zonifica(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, string sCodigoContrato)
        {
            // Any exception from the connection, the query building or the dialog is caught and
            // rethrown to the caller, so nothing is logged here, unlike the button handlers
            // further down.
            try
            {
                // One connection instance serves both to construct the form and to build the WHERE
                // fragments through its SQL helper.
                BBDD objBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                // Empty table handed to Inicializar below. The method returns this same instance
                // after the dialog closes, so its content is whatever the form put into it,
                // possibly still nothing.
                DataTable objDataTableZonifica = new DataTable();

                // Creamos la búsqueda ///////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaZonifica = new FormBusqueda(objBBDDOrathor);
                // InsertarEncabezado adds a header field, separate from the grid columns added
                // next. The SetTextEditorValor calls elsewhere on header names show these fields
                // are text editors. Here the header field is the zone description from Zonifica.
                objFormBusquedaZonifica.InsertarEncabezado("ZonObrDes", "Descripción zona", "Zonifica");
                objFormBusquedaZonifica.InsertarColumna("ZonDesCod", "Código zona", "ZONIDESC");
                objFormBusquedaZonifica.InsertarColumna("ZonObrDes", "Descripción zona", "Zonifica");
                // Widths go by column name, so each name must match the one given to
                // InsertarColumna. 150 for the code plus 580 for the description makes a 730-wide
                // grid, the same layout both unit searches use.
                objFormBusquedaZonifica.SetTamañoColumna("ZonDesCod", 150);
                objFormBusquedaZonifica.SetTamañoColumna("ZonObrDes", 580);
                objFormBusquedaZonifica.SetVisibleButtonCrearRegistro(false);
                // Inicializar comes after every column and width is set and before
                // setSelectBusqueda and buscar. Its last argument is the table that carries the
                // result back to the return statement.
                objFormBusquedaZonifica.Inicializar("Búsqueda de Zonas", "Zonas", "ZONIDESC", objDataTableZonifica);
                // Joins zone descriptions to the obra's zoning on ZonDesCod = ZonObrCod and keeps
                // only rows for the given obra, production budget type, chapter, contract and
                // decomposed item. The "WHERE" and "AND" literals carry no spaces, so the query
                // text depends on every TratarCadena and TratarNumero fragment bringing its own
                // separation. The contract code arrives as a string and is handed to the numeric
                // helper as object.
                String sSelectZonifica = "SELECT ZonDesCod, ZonObrDes" +
                                " FROM ZoniDesc INNER JOIN Zonifica" +
                                " ON ZoniDesc.ZonDesCod = Zonifica.ZonObrCod" +
                                " WHERE" +
                                objBBDDOrathor.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
                                objBBDDOrathor.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDDOrathor)) + "AND" +
                                objBBDDOrathor.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                                objBBDDOrathor.SQL.TratarNumero("ParDesCon", (object)sCodigoContrato) + "AND" +
                                objBBDDOrathor.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
                // The custom SELECT is set before buscar, so the first search already runs with
                // these filters.
                objFormBusquedaZonifica.setSelectBusqueda(sSelectZonifica);
                objFormBusquedaZonifica.buscar();
                // ShowDialog blocks until the form closes, so the caller receives the table only
                // after the user has finished with the dialog.
                objFormBusquedaZonifica.ShowDialog();
                return objDataTableZonifica;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar unitarios básicos
        /// </summary>
        public static DataTable Unitarios(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, string sCodigoContrato)
        {
            try
            {
                BBDD objBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                // Result holder for the selected unit. The header field reads from PARUNIT and the
                // code column from ACOPNECE, matching the two sides of the join below.
                DataTable objDataTableUnitariosBasicos = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaUnitariosBasicos = new FormBusqueda(objBBDDOrathor);
                objFormBusquedaUnitariosBasicos.InsertarEncabezado("ParUniDes", "Descripción unitario", "PARUNIT");
                objFormBusquedaUnitariosBasicos.InsertarColumna("ANUniCod", "Código unitario", "ACOPNECE");
                objFormBusquedaUnitariosBasicos.InsertarColumna("ParUniDes", "Descripción unitario", "PARUNIT");
                objFormBusquedaUnitariosBasicos.SetTamañoColumna("ANUniCod", 150);
                objFormBusquedaUnitariosBasicos.SetTamañoColumna("ParUniDes", 580);
                objFormBusquedaUnitariosBasicos.SetVisibleButtonCrearRegistro(false);
                // ACOPNECE is the table name given to the form, while descriptions come from the
                // joined ParUnit table.
                objFormBusquedaUnitariosBasicos.Inicializar("Búsqueda de Unitarios", "Unitarios", "ACOPNECE", objDataTableUnitariosBasicos);
                // Lists units recorded in AcopNece for this obra, chapter, decomposed item and
                // contract, with descriptions from ParUnit. The join also matches ObrCod, so
                // descriptions belonging to other obras never pair with these rows. Columns are
                // table-qualified because both tables carry ObrCod. The TPreCod filter on ParUnit
                // keeps only the production budget's descriptions.
                String sSelectUnitariosBasicos = "SELECT ANUniCod, ParUniDes" +
                                                 " FROM AcopNece INNER JOIN ParUnit" +
                                                 " ON AcopNece.ObrCod = ParUnit.ObrCod" +
                                                 " AND AcopNece.ANUniCod = ParUnit.ParUniCod" +
                                                 " WHERE" + objBBDDOrathor.SQL.TratarCadena("ParUnit.TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDDOrathor)) + "AND" +
                                                 objBBDDOrathor.SQL.TratarCadena("AcopNece.ObrCod", sCodigoObra) + "AND" +
                                                 objBBDDOrathor.SQL.TratarCadena("AcopNece.ANCapCod", sCodigoCapitulo) + "AND" +
                                                 objBBDDOrathor.SQL.TratarCadena("AcopNece.ANDesCod", sCodigoDescompuesto) + "AND" +
                                                 objBBDDOrathor.SQL.TratarNumero("AcopNece.ANDesCon", (object)sCodigoContrato);
                // Same order as the other searches: query first, then buscar, then the modal
                // dialog.
                objFormBusquedaUnitariosBasicos.setSelectBusqueda(sSelectUnitariosBasicos);
                objFormBusquedaUnitariosBasicos.buscar();
                objFormBusquedaUnitariosBasicos.ShowDialog();
                return objDataTableUnitariosBasicos;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar unitarios que todavía no están en una obra
        /// </summary>
        public static DataTable UnitariosQueNoEstanEnAcopNece(string sCodigoObra)
        {
            try
            {
                BBDD objBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                DataTable objDataTableUnitariosBasicos = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaUnitariosBasicos = new FormBusqueda(objBBDDOrathor);
                // Two header fields. ObrCod is filled and locked below, and ParUniDes stays free
                // for filtering by description.
                objFormBusquedaUnitariosBasicos.InsertarEncabezado("ObrCod", "Código obra", "PARUNIT");
                objFormBusquedaUnitariosBasicos.InsertarEncabezado("ParUniDes", "Descripción unitario", "PARUNIT");
                objFormBusquedaUnitariosBasicos.InsertarColumna("ParUniCod", "Código unitario", "PARUNIT");
                objFormBusquedaUnitariosBasicos.InsertarColumna("ParUniDes", "Descripción unitario", "PARUNIT");
                objFormBusquedaUnitariosBasicos.SetTamañoColumna("ParUniCod", 150);
                objFormBusquedaUnitariosBasicos.SetTamañoColumna("ParUniDes", 580);
                objFormBusquedaUnitariosBasicos.SetVisibleButtonCrearRegistro(false);
                // Inicializar must run before SetTextEditorValor and SetTextEditorDisabled, which
                // act on the header editor it sets up.
                objFormBusquedaUnitariosBasicos.Inicializar("Búsqueda de Unitarios", "Unitarios", "PARUNIT", objDataTableUnitariosBasicos);

                //Colocamos el codigo de obra
                objFormBusquedaUnitariosBasicos.SetTextEditorValor("ObrCod", sCodigoObra);
                // After being set, the editor is disabled so the obra can be seen but not changed.
                // The SQL below also filters by the same obra on its own.
                objFormBusquedaUnitariosBasicos.SetTextEditorDisabled("ObrCod");


                String sSelectUnitariosBasicos;
                // Returns ParUnit units of the obra's production budget whose code is missing from
                // the AcopNece rows of the same obra that meet the NuloCaracter conditions on
                // ANCapCod and ANDesCod and the NuloNumerico condition on ANDesCon. Example: if
                // unit U1 has such a row for this obra, U1 is left out. A U1 row in AcopNece for
                // another obra does not exclude it, since the subquery also filters by ObrCod.
                sSelectUnitariosBasicos = "SELECT ParUniCod, ParUniDes"
                                          + " FROM ParUnit"
                                          + " WHERE" +
                                          objBBDDOrathor.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
                                          objBBDDOrathor.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDDOrathor)) + "AND" +
                                          " ParUniCod NOT IN (SELECT ANUniCod FROM AcopNece WHERE" + 
                                          objBBDDOrathor.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
                                          objBBDDOrathor.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" +
                                          objBBDDOrathor.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                                          objBBDDOrathor.SQL.NuloNumerico("AcopNece.ANDesCon") + ")";
                // Setting the select before buscar makes the first result already exclude the
                // units present in AcopNece.
                objFormBusquedaUnitariosBasicos.setSelectBusqueda(sSelectUnitariosBasicos);
                objFormBusquedaUnitariosBasicos.buscar();
                objFormBusquedaUnitariosBasicos.ShowDialog();
                return objDataTableUnitariosBasicos;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }
        
        /// <summary>
        /// Permite seleccionar un centro de costos de nivel 1
        /// </summary>
        public static DataTable CentroCostosNivel1()
        {
            try
            {
                // Level 1 gets no custom SELECT, so buscar runs on what Inicializar set up for
                // ADMON1, with no filter from a caller.
                DataTable objDataTableActiNivel1 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaCentrosCostosNivel1 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Three columns, including AdVDes shown as the accounting account. Widths 80 + 120
                // + 140 give a 340-wide grid.
                objFormBusquedaCentrosCostosNivel1.InsertarColumna("AdCod1", "Código", "ADMON1");
                objFormBusquedaCentrosCostosNivel1.InsertarColumna("AdDes1", "Descripcion", "ADMON1");
                objFormBusquedaCentrosCostosNivel1.InsertarColumna("AdVDes", "Cuenta Contable", "ADMON1");
                objFormBusquedaCentrosCostosNivel1.SetTamañoColumna("AdCod1", 80);
                objFormBusquedaCentrosCostosNivel1.SetTamañoColumna("AdDes1", 120);
                objFormBusquedaCentrosCostosNivel1.SetTamañoColumna("AdVDes", 140);
                objFormBusquedaCentrosCostosNivel1.SetVisibleButtonCrearRegistro(false);
                // setOrdenarPorColumna orders the grid by the code column. All four cost-centre
                // levels do this, and none of the overhead searches do.
                objFormBusquedaCentrosCostosNivel1.setOrdenarPorColumna("AdCod1", true);
                objFormBusquedaCentrosCostosNivel1.Inicializar("Búsqueda de codigo", "Código", "ADMON1", objDataTableActiNivel1);
                // buscar runs before ShowDialog, so the grid is already filled when the dialog
                // appears.
                objFormBusquedaCentrosCostosNivel1.buscar();
                objFormBusquedaCentrosCostosNivel1.ShowDialog();
                return objDataTableActiNivel1;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar un centro de costos de nivel 2
        /// </summary>
        public static DataTable CentroCostosNivel2(string sAdCod1)
        {
            try
            {
                DataTable objDataTableActiNivel1 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaCentrosCostosNivel2 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Level 2 has only code and description; the AdVDes account column exists only in
                // the level-1 search.
                objFormBusquedaCentrosCostosNivel2.InsertarColumna("AdCod2", "Código", "ADMON2");
                objFormBusquedaCentrosCostosNivel2.InsertarColumna("AdDes2", "Descripcion", "ADMON2");
                objFormBusquedaCentrosCostosNivel2.SetTamañoColumna("AdCod2", 80);
                objFormBusquedaCentrosCostosNivel2.SetTamañoColumna("AdDes2", 120);
                objFormBusquedaCentrosCostosNivel2.setOrdenarPorColumna("AdCod2", true);
                objFormBusquedaCentrosCostosNivel2.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaCentrosCostosNivel2.Inicializar("Búsqueda de codigo", "Código", "ADMON2", objDataTableActiNivel1);
                // Restricts ADMON2 to the children of the chosen level-1 code. For example, after
                // picking AdCod1 "A" in CentroCostosNivel1, passing "A" here lists only ADMON2
                // rows whose AdCod1 is "A".
                objFormBusquedaCentrosCostosNivel2.setSelectBusqueda("SELECT " + "AdCod2" + ", " + "AdDes2" + " " +
                                                                     "FROM " + "ADMON2" + " " +
                                                                     "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("AdCod1", sAdCod1));
                // With no header fields set, the dialog opens on the filtered list alone.
                objFormBusquedaCentrosCostosNivel2.buscar();
                objFormBusquedaCentrosCostosNivel2.ShowDialog();
                return objDataTableActiNivel1;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar un centro de costos de nivel 3
        /// </summary>
        public static DataTable CentroCostosNivel3(string sAdCod1, string sAdCod2)
        {
            try
            {
                DataTable objDataTableActiNivel1 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaCentrosCostosNivel3 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Same two-column layout and widths as level 2, on ADMON3.
                objFormBusquedaCentrosCostosNivel3.InsertarColumna("AdCod3", "Código", "ADMON3");
                objFormBusquedaCentrosCostosNivel3.InsertarColumna("AdDes3", "Descripcion", "ADMON3");
                objFormBusquedaCentrosCostosNivel3.SetTamañoColumna("AdCod3", 80);
                objFormBusquedaCentrosCostosNivel3.SetTamañoColumna("AdDes3", 120);
                objFormBusquedaCentrosCostosNivel3.setOrdenarPorColumna("AdCod3", true);
                objFormBusquedaCentrosCostosNivel3.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaCentrosCostosNivel3.Inicializar("Búsqueda de codigo", "Código", "ADMON3", objDataTableActiNivel1);
                // Both ancestor codes are matched, so a level-3 entry appears only under the exact
                // AdCod1 and AdCod2 pair the caller passes. Passing the level-2 code without its
                // level-1 code would build a condition on the wrong value.
                objFormBusquedaCentrosCostosNivel3.setSelectBusqueda("SELECT " + "AdCod3" + ", " + "AdDes3" + " " +
                                                                     "FROM " + "ADMON3" + " " +
                                                                     "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("AdCod1", sAdCod1) + "AND" +
                                                                     Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("AdCod2", sAdCod2));
                objFormBusquedaCentrosCostosNivel3.buscar();
                objFormBusquedaCentrosCostosNivel3.ShowDialog();
                return objDataTableActiNivel1;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar un centro de costos de nivel 4
        /// </summary>
        public static DataTable CentroCostosNivel4(string sAdCod1, string sAdCod2, string sAdCod3)
        {
            try
            {
                DataTable objDataTableActiNivel1 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaCentrosCostosNivel4 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Closes the four-level cost-centre chain on ADMON4 with the same layout as levels
                // 2 and 3.
                objFormBusquedaCentrosCostosNivel4.InsertarColumna("AdCod4", "Código", "ADMON4");
                objFormBusquedaCentrosCostosNivel4.InsertarColumna("AdDes4", "Descripción", "ADMON4");
                objFormBusquedaCentrosCostosNivel4.SetTamañoColumna("AdCod4", 80);
                objFormBusquedaCentrosCostosNivel4.SetTamañoColumna("AdDes4", 120);
                objFormBusquedaCentrosCostosNivel4.setOrdenarPorColumna("AdCod4", true);
                objFormBusquedaCentrosCostosNivel4.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaCentrosCostosNivel4.Inicializar("Búsqueda de codigo", "Código", "ADMON4", objDataTableActiNivel1);
                // All three ancestor codes, AdCod1, AdCod2 and AdCod3, must equal the caller's
                // values. They come from the selections made in CentroCostosNivel1 to
                // CentroCostosNivel3, in that order.
                objFormBusquedaCentrosCostosNivel4.setSelectBusqueda("SELECT " + "AdCod4" + ", " + "AdDes4" + " " +
                                                                     "FROM " + "ADMON4" + " " +
                                                                     "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("AdCod1", sAdCod1) + "AND" +
                                                                     Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("AdCod2", sAdCod2) + "AND" +
                                                                     Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("AdCod3", sAdCod3));
                objFormBusquedaCentrosCostosNivel4.buscar();
                objFormBusquedaCentrosCostosNivel4.ShowDialog();
                return objDataTableActiNivel1;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar un gasto de estructura de nivel 1
        /// </summary>
        public static DataTable GastosEstructuraNivel1()
        {
            try
            {
                // Result holder for the first overhead level, read from GESTRU1.
                DataTable objDataTableGastosEstructuraNivel1 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaGastosEstructuraNivel1 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaGastosEstructuraNivel1.InsertarColumna("GeCod1", "Código", "GESTRU1");
                objFormBusquedaGastosEstructuraNivel1.InsertarColumna("GeDes1", "Descripción", "GESTRU1");
                objFormBusquedaGastosEstructuraNivel1.SetTamañoColumna("GeCod1", 80);
                // Overhead searches give the description a wider column (260) than the cost-centre
                // searches (120), for an 80 + 260 = 340-wide grid.
                objFormBusquedaGastosEstructuraNivel1.SetTamañoColumna("GeDes1", 260);
                objFormBusquedaGastosEstructuraNivel1.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel1.Inicializar("Búsqueda de nivel1 de gastos de estructura", "Nivel1", "GESTRU1", objDataTableGastosEstructuraNivel1);
                // Level 1 of the overhead tree is filtered by the current user's company from
                // DatosUserGeneral.Empresa rather than by a parameter. The deeper levels filter
                // only by their ancestor codes and carry no company condition of their own.
                objFormBusquedaGastosEstructuraNivel1.setSelectBusqueda("SELECT " + "GeCod1" + ", " + "GeDes1" +
                                                                        " FROM " + "GESTRU1" +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeEmp", DatosUserGeneral.Empresa));
                objFormBusquedaGastosEstructuraNivel1.buscar();
                objFormBusquedaGastosEstructuraNivel1.ShowDialog();
                return objDataTableGastosEstructuraNivel1;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar un gasto de estructura de nivel 2
        /// </summary>
        public static DataTable GastosEstructuraNivel2(string sCodigoNivel1)
        {
            try
            {
                DataTable objDataTableGastosEstructuraNivel2 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaGastosEstructuraNivel2 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Level 2 of the overhead tree, on GESTRU2, with the same two-column layout as
                // level 1.
                objFormBusquedaGastosEstructuraNivel2.InsertarColumna("GeCod2", "Código", "GESTRU2");
                objFormBusquedaGastosEstructuraNivel2.InsertarColumna("GeDes2", "Descripción", "GESTRU2");
                objFormBusquedaGastosEstructuraNivel2.SetTamañoColumna("GeCod2", 80);
                objFormBusquedaGastosEstructuraNivel2.SetTamañoColumna("GeDes2", 260);
                objFormBusquedaGastosEstructuraNivel2.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel2.Inicializar("Búsqueda de nivel2 de gastos de estructura", "Nivel2", "GESTRU2", objDataTableGastosEstructuraNivel2);
                // Lists GESTRU2 rows under the given GeCod1, normally the code picked in
                // GastosEstructuraNivel1.
                objFormBusquedaGastosEstructuraNivel2.setSelectBusqueda("SELECT " + "GeCod2" + ", " + "GeDes2" +
                                                                        " FROM " + "GESTRU2" +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod1", sCodigoNivel1));
                objFormBusquedaGastosEstructuraNivel2.buscar();
                objFormBusquedaGastosEstructuraNivel2.ShowDialog();
                return objDataTableGastosEstructuraNivel2;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar un gasto de estructura de nivel 3
        /// </summary>
        public static DataTable GastosEstructuraNivel3(string sCodigoNivel1, string sCodigoNivel2)
        {
            try
            {
                DataTable objDataTableGastosEstructuraNivel3 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaGastosEstructuraNivel3 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Level 3 reads GESTRU3 with the same column names pattern, GeCod3 and GeDes3.
                objFormBusquedaGastosEstructuraNivel3.InsertarColumna("GeCod3", "Código", "GESTRU3");
                objFormBusquedaGastosEstructuraNivel3.InsertarColumna("GeDes3", "Descripción", "GESTRU3");
                objFormBusquedaGastosEstructuraNivel3.SetTamañoColumna("GeCod3", 80);
                objFormBusquedaGastosEstructuraNivel3.SetTamañoColumna("GeDes3", 260);
                objFormBusquedaGastosEstructuraNivel3.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel3.Inicializar("Búsqueda de nivel3 de gastos de estructura", "Nivel3", "GESTRU3", objDataTableGastosEstructuraNivel3);
                // GeCod1 and GeCod2 must both match, so the caller passes the codes chosen at
                // levels 1 and 2, in that order.
                objFormBusquedaGastosEstructuraNivel3.setSelectBusqueda("SELECT " + "GeCod3" + ", " + "GeDes3" +
                                                                        " FROM " + "GESTRU3" +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod1", sCodigoNivel1) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod2", sCodigoNivel2));
                objFormBusquedaGastosEstructuraNivel3.buscar();
                objFormBusquedaGastosEstructuraNivel3.ShowDialog();
                return objDataTableGastosEstructuraNivel3;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar un gasto de estructura de nivel 4
        /// </summary>
        public static DataTable GastosEstructuraNivel4(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3)
        {
            try
            {
                DataTable objDataTableGastosEstructuraNivel4 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaGastosEstructuraNivel4 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Level 4 reads GESTRU4 under three ancestor codes.
                objFormBusquedaGastosEstructuraNivel4.InsertarColumna("GeCod4", "Código", "GESTRU4");
                objFormBusquedaGastosEstructuraNivel4.InsertarColumna("GeDes4", "Descripción", "GESTRU4");
                objFormBusquedaGastosEstructuraNivel4.SetTamañoColumna("GeCod4", 80);
                objFormBusquedaGastosEstructuraNivel4.SetTamañoColumna("GeDes4", 260);
                objFormBusquedaGastosEstructuraNivel4.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel4.Inicializar("Búsqueda de nivel4 de gastos de estructura", "Nivel4", "GESTRU4", objDataTableGastosEstructuraNivel4);
                // Three chained conditions on GeCod1, GeCod2 and GeCod3. A swapped argument order
                // would filter each column by the wrong level's code.
                objFormBusquedaGastosEstructuraNivel4.setSelectBusqueda("SELECT " + "GeCod4" + ", " + "GeDes4" +
                                                                        " FROM " + "GESTRU4" +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod1", sCodigoNivel1) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod3", sCodigoNivel3));
                objFormBusquedaGastosEstructuraNivel4.buscar();
                objFormBusquedaGastosEstructuraNivel4.ShowDialog();
                return objDataTableGastosEstructuraNivel4;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Permite seleccionar un gasto de estructura de nivel 5
        /// </summary>
        public static DataTable GastosEstructuraNivel5(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4)
        {
            try
            {
                DataTable objDataTableGastosEstructuraNivel5 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaGastosEstructuraNivel5 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Deepest overhead level, GESTRU5.
                objFormBusquedaGastosEstructuraNivel5.InsertarColumna("GeCod5", "Código", "GESTRU5");
                objFormBusquedaGastosEstructuraNivel5.InsertarColumna("GeDes5", "Descripción", "GESTRU5");
                objFormBusquedaGastosEstructuraNivel5.SetTamañoColumna("GeCod5", 80);
                objFormBusquedaGastosEstructuraNivel5.SetTamañoColumna("GeDes5", 260);
                objFormBusquedaGastosEstructuraNivel5.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel5.Inicializar("Búsqueda de nivel5 de gastos de estructura", "Nivel5", "GESTRU5", objDataTableGastosEstructuraNivel5);
                // The four codes chosen from level 1 to level 4 are all required. For example,
                // codes "1", "10", "100", "1000" list only GESTRU5 rows with exactly those values
                // in GeCod1 to GeCod4.
                objFormBusquedaGastosEstructuraNivel5.setSelectBusqueda("SELECT " + "GeCod5" + ", " + "GeDes5" +
                                                                        " FROM " + "GESTRU5" +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod1", sCodigoNivel1) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod3", sCodigoNivel3) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("GeCod4", sCodigoNivel4));
                // Same sequence as every FormBusqueda search: query set, buscar, then the modal
                // dialog.
                objFormBusquedaGastosEstructuraNivel5.buscar();
                objFormBusquedaGastosEstructuraNivel5.ShowDialog();
                return objDataTableGastosEstructuraNivel5;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Busca centros de costos
        /// </summary>
        public static DataTable CentrosDeCostos()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTableCentrosDeCostos = new DataTable();
            // The field was just reset to a new empty table. Apart from that reset, only Mensaje
            // writes it in this code, under the tag "FormBusquedaCentrosCostos".
            FormBusquedaCentrosCostos objFormBusquedaCentrosCostos = new FormBusquedaCentrosCostos();
            // ShowDialog blocks, so any Mensaje call made while the form is open has already
            // replaced the field when the return reads it. Without such a call, the empty table
            // from the reset comes back.
            objFormBusquedaCentrosCostos.ShowDialog();
            return objDataTableCentrosDeCostos;
        }
        /// <summary>
        /// Static, so one field is shared by every caller of CentrosDeCostos and by Mensaje.
        /// </summary>
        private static DataTable objDataTableCentrosDeCostos;

        /// <summary>
        /// Busca gastos de estructura
        /// </summary>
        public static DataTable GastosDeEstructura()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTableGastosDeEstructura = new DataTable();
            // Returns whatever Mensaje stored under "FormBusquedaGastosEstructura" while this
            // dialog was open, or the fresh empty table.
            FormBusquedaGastosEstructura objFormBusquedaGastosEstructura = new FormBusquedaGastosEstructura();
            objFormBusquedaGastosEstructura.ShowDialog();
            return objDataTableGastosDeEstructura;
        }
        /// <summary>
        /// Written only by the reset in GastosDeEstructura and by Mensaje.
        /// </summary>
        private static DataTable objDataTableGastosDeEstructura;

        /// <summary>
        /// Busca gastos de inmovilizado
        /// </summary>
        public static DataTable GastosDeInmovilizado()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTableGastosDeInmovilizado = new DataTable();
            // Same hand-off for fixed assets: the result arrives through Mensaje under
            // "FormBusquedaInmovilizado".
            FormBusquedaInmovilizado objFormBusquedaInmovilizado = new FormBusquedaInmovilizado();
            objFormBusquedaInmovilizado.ShowDialog();
            return objDataTableGastosDeInmovilizado;
        }
        /// <summary>
        /// Reset on each GastosDeInmovilizado call, so an earlier selection is not returned again.
        /// </summary>
        private static DataTable objDataTableGastosDeInmovilizado;

        /// <summary>
        /// Busca obras de imputación en centro de negocio
        /// </summary>
        public static DataTable ObrasCentroDeNegocio()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTableObrasCentroDeNegocio = new DataTable();
            // FormBusquedaObras returns its choice through Mensaje under "FormBusquedaObras".
            FormBusquedaObras objFormBusquedaObras = new FormBusquedaObras();
            objFormBusquedaObras.ShowDialog();
            return objDataTableObrasCentroDeNegocio;
        }
        /// <summary>
        /// Written by the reset in ObrasCentroDeNegocio and by Mensaje.
        /// </summary>
        private static DataTable objDataTableObrasCentroDeNegocio;

        /// <summary>
        /// Busca promociones en centro de negocio
        /// </summary>
        public static DataTable PromocionesCentroDeNegocio()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTablePromocionesCentroDeNegocio = new DataTable();
            // Parameterless overload; it uses the promotions form's constructor that takes no
            // arguments.
            FormBusquedaPromociones objFormBusquedaPromociones = new FormBusquedaPromociones();
            objFormBusquedaPromociones.ShowDialog();
            return objDataTablePromocionesCentroDeNegocio;
        }
        /// <summary>
        /// Shared by both PromocionesCentroDeNegocio overloads. Mensaje writes it under
        /// "FormBusquedaPromociones".
        /// </summary>
        private static DataTable objDataTablePromocionesCentroDeNegocio;

        /// <summary>
        /// Busca promociones en centro de negocio
        /// </summary>
        public static DataTable PromocionesCentroDeNegocio(params TipoGastoIngreso[] aobjTipoGastoIngreso)
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTablePromocionesCentroDeNegocio = new DataTable();
            // The params array goes to the form's constructor. A call with no arguments binds to
            // the parameterless overload, so this one runs only when types are given or an array
            // is passed explicitly.
            FormBusquedaPromociones objFormBusquedaPromociones = new FormBusquedaPromociones(aobjTipoGastoIngreso);
            objFormBusquedaPromociones.ShowDialog();
            return objDataTablePromocionesCentroDeNegocio;
        }

        /// <summary>
        /// Busca Analisis de viabilidad
        /// </summary>
        public static DataTable AnalisisViabilidad()
        {
            try
            {
                // Result holder for the viability-analysis lookup. No parameters filter it.
                DataTable objDataTableAnalisisViabilidad = new DataTable();

                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("Descripcion", "Descripción", "NET09ANALISISVIABILIDAD");
                // The column name "Código" includes an accent and is repeated exactly in
                // SetTamañoColumna, since widths go by column name.
                objFormBusqueda.InsertarColumna("Código", "Código", "NET09ANALISISVIABILIDAD");
                objFormBusqueda.InsertarColumna("Descripcion", "Descripción", "NET09ANALISISVIABILIDAD");
                objFormBusqueda.SetTamañoColumna("Código", 120);
                objFormBusqueda.SetTamañoColumna("Descripcion", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Analisis de Viabilidad", "Analisis de Viabilidad encontrados", "NET09ANALISISVIABILIDAD", objDataTableAnalisisViabilidad);
                // No custom SELECT, so the search runs on NET09ANALISISVIABILIDAD as set up by
                // Inicializar.
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTableAnalisisViabilidad;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }
        /// <summary>
        /// Busca trabajadores en centro de negocio
        /// </summary>
        public static DataTable TrabajadoresCentroDeNegocio(DateTime objDateTimeFechaParteTrabajador)
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTableTrabajadoresCentroDeNegocio = new DataTable();
            // The part date goes to the worker form's constructor. The result comes back through
            // Mensaje under "FormBusquedaTrabajador".
            FormBusquedaTrabajador objFormBusquedaTrabajador = new FormBusquedaTrabajador(objDateTimeFechaParteTrabajador);
            objFormBusquedaTrabajador.ShowDialog();
            return objDataTableTrabajadoresCentroDeNegocio;
        }
        /// <summary>
        /// Reset on each TrabajadoresCentroDeNegocio call and written by Mensaje.
        /// </summary>
        private static DataTable objDataTableTrabajadoresCentroDeNegocio;

        /// <summary>
        /// Busca gastos e ingresos de la obra por empresa
        /// </summary>
        public static DataTable GastosCuentas(string sCodigoEmpresa)
        {
            try
            {
                DataTable objDataTableGastos = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // EmIBCod is only a header field, not a grid column. It is filled with the company
                // and disabled below.
                objFormBusqueda.InsertarEncabezado("EmIBCod", "C. Empresa", "EMCONFG");
                objFormBusqueda.InsertarColumna("CGasObr", "C. Gasto", "EMCONFG");
                objFormBusqueda.InsertarColumna("DGasObr", "Descripción", "EMCONFG");
                objFormBusqueda.InsertarColumna("CtaGObr", "C. Cuenta", "EMCONFG");
                objFormBusqueda.InsertarColumna("CtaDObr", "Descripcion", "EMCONFG");
                // Four columns at 120 + 215 + 120 + 215 make a 670-wide grid.
                objFormBusqueda.SetTamañoColumna("CGasObr", 120);
                objFormBusqueda.SetTamañoColumna("DGasObr", 215);
                objFormBusqueda.SetTamañoColumna("CtaGObr", 120);
                objFormBusqueda.SetTamañoColumna("CtaDObr", 215);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Gastos y cuentas", "Gastos y cuentas", "EMCONFG", objDataTableGastos);

                //Colocamos el codigo de empresa
                objFormBusqueda.SetTextEditorValor("EmIBCod", sCodigoEmpresa);
                // The locked editor shows the company, and the WHERE clause below applies the same
                // company code as a filter.
                objFormBusqueda.SetTextEditorDisabled("EmIBCod");

                String sSelectGastos;
                // Selects the gasto code and description and the account code and description from
                // EMCONFG for the given company. The column list matches the four grid columns
                // inserted above.
                sSelectGastos = "SELECT " + "CGasObr" + ", " + "DGasObr" + ", " + "CtaGObr" + ", " + "CtaDObr" +
                                " FROM " + "EMCONFG" +
                                " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EmIBCod", sCodigoEmpresa);

                // As elsewhere, the query is set before buscar, so the first search already uses
                // the company filter.
                objFormBusqueda.setSelectBusqueda(sSelectGastos);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTableGastos;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Busca espacios familias de inmovilizado
        /// </summary>
        public static DataTable FamiliaInmovilzado()
        {
            try
            {
                BBDD objBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                DataTable objDataTableFamilias = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusqueda = new FormBusqueda(objBBDDOrathor);
                // FAMIMOCOD serves both as a header field and as the first grid column.
                objFormBusqueda.InsertarEncabezado("FAMIMOCOD", "C. Familia", "FAMIMO");
                objFormBusqueda.InsertarColumna("FAMIMOCOD", "C. Familia", "FAMIMO");
                objFormBusqueda.InsertarColumna("FAMIMODES", "Descripción", "FAMIMO");
                objFormBusqueda.SetTamañoColumna("FAMIMOCOD", 100);
                objFormBusqueda.SetTamañoColumna("FAMIMODES", 300);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Familias", "Familias", "FAMIMO", objDataTableFamilias);
                // No custom query, so the list covers FAMIMO as set up by Inicializar, with no
                // filter from a caller.
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTableFamilias;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Busca espacios familias
        /// </summary>
        public static DataTable Familias()
        {
            try
            {
                BBDD objBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                DataTable objDataTableFamilias = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusqueda = new FormBusqueda(objBBDDOrathor);
                // Same layout as the fixed-asset family search, but on GFAMILIA with FamCod and
                // FamDes.
                objFormBusqueda.InsertarEncabezado("FamCod", "C. Familia", "GFAMILIA");
                objFormBusqueda.InsertarColumna("FamCod", "C. Familia", "GFAMILIA");
                objFormBusqueda.InsertarColumna("FamDes", "Descripción", "GFAMILIA");
                objFormBusqueda.SetTamañoColumna("FamCod", 100);
                objFormBusqueda.SetTamañoColumna("FamDes", 300);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Familias", "Familias", "GFAMILIA", objDataTableFamilias);
                // Unfiltered list of families. Its FamCod is what SubFamilias takes as its
                // parameter.
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTableFamilias;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }


        /// <summary>
        /// Busca espacios SubFamilias
        /// </summary>
        public static DataTable SubFamilias(string sCodigoFamilia)
        {
            try
            {
                DataTable objDataTableSubFamilias = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Two header fields. FamCod is locked to the parent family below, and FamSCod
                // stays editable for filtering subfamily codes.
                objFormBusqueda.InsertarEncabezado("FamCod", "C. Familia", "GFAMILI1");
                objFormBusqueda.InsertarEncabezado("FamSCod", "C. SubFamilia", "GFAMILI1");
                objFormBusqueda.InsertarColumna("FamSCod", "C. SubFamilia", "GFAMILI1");
                objFormBusqueda.InsertarColumna("FamSDes", "Descripción", "GFAMILI1");
                objFormBusqueda.SetTamañoColumna("FamSCod", 100);
                objFormBusqueda.SetTamañoColumna("FamSDes", 300);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("SubFamilias", "SubFamilias", "GFAMILI1", objDataTableSubFamilias);

                //Colocamos el codigo de la familia
                objFormBusqueda.SetTextEditorValor("FamCod", sCodigoFamilia);
                // Shows the parent family without letting it change. The SQL below filters by the
                // same value.
                objFormBusqueda.SetTextEditorDisabled("FamCod");

                String sSelectSubFamilias;
                // Restricts GFAMILI1 to the given family, so the grid shows only that family's
                // subfamilies.
                sSelectSubFamilias = "SELECT " + "FamSCod" + ", " + "FamSDes" +
                                    " FROM " + "GFAMILI1" +
                                    " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("FamCod", sCodigoFamilia);

                objFormBusqueda.setSelectBusqueda(sSelectSubFamilias);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTableSubFamilias;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }

        /// <summary>
        /// Maneja los mensajes entre forms
        /// </summary>
        public static void Mensaje(ArrayList objArrayListParametros)
        {
            // Element 0 must be a string naming the sending form. A null there fails at Equals
            // with NullReferenceException, and a non-string fails the cast with
            // InvalidCastException.
            string sCuerpoMensaje = (string)objArrayListParametros[0];

            // Exact, case-sensitive comparison against each form name. An unknown name falls
            // through every branch and the call changes nothing. For a matching name, element 1
            // must exist and be a DataTable or null, otherwise the index or the cast throws.
            if (sCuerpoMensaje.Equals("FormBusquedaCentrosCostos"))
            {
                // Replaces the table that CentrosDeCostos returns once its dialog closes.
                objDataTableCentrosDeCostos = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaGastosEstructura"))
            {
                // Read by GastosDeEstructura after its dialog closes.
                objDataTableGastosDeEstructura = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaInmovilizado"))
            {
                // Read by GastosDeInmovilizado.
                objDataTableGastosDeInmovilizado = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaObras"))
            {
                // Read by ObrasCentroDeNegocio.
                objDataTableObrasCentroDeNegocio = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaPromociones"))
            {
                // Serves both PromocionesCentroDeNegocio overloads, since they share this field.
                objDataTablePromocionesCentroDeNegocio = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaTrabajador"))
            {
                // Read by TrabajadoresCentroDeNegocio after its dialog closes.
                objDataTableTrabajadoresCentroDeNegocio = (DataTable)(objArrayListParametros[1]);
            }
        }
       
        #region Métodos de creación de registros
        
        /// <summary>
        /// Botón crear conductor
        /// </summary>
        public static void objButtonCrearConductor_Click(object sender, EventArgs e)
        {
            // Exceptions here are logged and shown with the standard error message instead of
            // being rethrown as in the search methods.
            try
            {
                // The search form held in objFormBusquedaConductores is closed before the creation
                // screen opens. If that field is null, Close throws and the catch logs the error.
                objFormBusquedaConductores.Close();
                // Show then Activate displays the conductors screen non-modally and gives it
                // focus, so this handler returns right away.
                Comunicacion.ModuloGestionComercial.GestionCantera.getFormConductores().Show();
                Comunicacion.ModuloGestionComercial.GestionCantera.getFormConductores().Activate();

            }
            catch (Exception excepcionEncontrada)
            {
                Log.LogException(excepcionEncontrada);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(excepcionEncontrada);
            }
        }

        /// <summary>
        /// Botón crear matriculas
        /// </summary>
        public static void objButtonCrearMatriculas_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the conductor button: the matrícula search held in
                // objFormBusquedaMatriculas is closed first.
                objFormBusquedaMatriculas.Close();
                // Opens the matrículas screen without blocking, then Activate brings it forward.
                Comunicacion.ModuloGestionComercial.GestionCantera.getFormMatriculas().Show();
                Comunicacion.ModuloGestionComercial.GestionCantera.getFormMatriculas().Activate();
            }
            catch (Exception excepcionEncontrada)
            {
                Log.LogException(excepcionEncontrada);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(excepcionEncontrada);
            }
        }

        /// <summary>
        /// Botón crear proveedores
        /// </summary>
        public static void objButtonCrearProveedores_Click(object sender, EventArgs e)
        {
            try
            {
                // The provider search is closed before creation is handed off.
                objFormBusquedaProveedores.Close();
                // Creation is passed to MenuPrincipal.LanzadorEjecutables.EjecutarModTerTerceros
                // with "Proveedores" instead of opening a form here.
                MenuPrincipal.LanzadorEjecutables.EjecutarModTerTerceros("Proveedores");
            }
            catch (Exception excepcionEncontrada)
            {
                Log.LogException(excepcionEncontrada);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(excepcionEncontrada);
            }
        }
        /// <summary>
        /// Botón crear documento posible
        /// </summary>
        public static void objButtonCrearDocumentosPosibles_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the search held in objFormBusquedaDocumentosPosibles before opening the
                // creation screen.
                objFormBusquedaDocumentosPosibles.Close();
                // The documentos posibles screen opens with ShowDialog and blocks this handler
                // until it closes, unlike the non-modal conductor and matrícula screens.
                Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormDocumentosPosibles().ShowDialog();
            }
            catch (Exception excepcionEncontrada)
            {
                Log.LogException(excepcionEncontrada);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(excepcionEncontrada);
            }
        }
        #endregion

        #region Búsqueda de Clientes Potenciales
        /// <summary>
        /// Lookup over CLIPOTEN with five header fields and five grid columns. It sets no custom
        /// query and no column widths.
        /// </summary>
        public static DataTable ClientesPotenciales()
        {
            try
            {
                DataTable objDataTableClientesPotenciales = new DataTable();

                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // The header order (code, DNI, name, surnames) differs from the grid order (code,
                // name, surnames, DNI), since each list is built by its own calls.
                objFormBusqueda.InsertarEncabezado("CLICOD", "Código", "CLIPOTEN");
                objFormBusqueda.InsertarEncabezado("CLIDNI", "D.N.I.", "CLIPOTEN");
                objFormBusqueda.InsertarEncabezado("CLINOM", "Nombre", "CLIPOTEN");
                objFormBusqueda.InsertarEncabezado("CLIAPE1", "Apellido1", "CLIPOTEN");
                objFormBusqueda.InsertarEncabezado("CLIAPE2", "Apellido2", "CLIPOTEN");
                objFormBusqueda.InsertarColumna("CLICOD", "Código", "CLIPOTEN");
                objFormBusqueda.InsertarColumna("CLINOM", "Nombre", "CLIPOTEN");
                objFormBusqueda.InsertarColumna("CLIAPE1", "Apellido1", "CLIPOTEN");
                objFormBusqueda.InsertarColumna("CLIAPE2", "Apellido2", "CLIPOTEN");
                objFormBusqueda.InsertarColumna("CLIDNI", "D.N.I.", "CLIPOTEN");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                // The table name CLIPOTEN is passed here alone, so the search below runs without a
                // SELECT from this method.
                objFormBusqueda.Inicializar("Clientes Potenciales", "Clientes Potenciale", "CLIPOTEN", objDataTableClientesPotenciales);
                // The grid is filled before the dialog opens, and the table returned afterwards
                // holds whatever the form put into it.
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTableClientesPotenciales;
            }
            catch (Exception excepcionEncontrada)
            {
                throw excepcionEncontrada;
            }
        }
        #endregion
    }
}

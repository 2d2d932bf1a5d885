#region Namespace

using System;
using System.Collections;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.Interfaces;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.LogicaNegocio.Enumerados.Obras;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;

using System.Data;
using Tablas = VelvoRia.SQLOrathor.Tablas;

#endregion

namespace ORATHOR
{
    /// <summary>
    /// Static entry points that open modal search dialogs and return the rows chosen in them. Two
    /// patterns are used. Generic FormBusqueda dialogs fill the DataTable given to Inicializar.
    /// Dedicated forms report back through Mensaje into static fields.
    /// </summary>
    public partial class Busquedas
    {
        /// <summary>
        /// Permite seleccionar la zonificacion
        /// </summary>
        public static DataTable Zonifica(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, string sCodigoContrato)
        {
            try
            {
                BBDD objBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                DataTable objDataTableZonifica = new DataTable();

                // Creamos la búsqueda ///////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaZonifica = new FormBusqueda(objBBDDOrathor);
                // The header filter and the grid column both use the literal name "ZonObrDes" with
                // table "Zonifica". This must match the column name in the SELECT below or the
                // grid finds no data for it.
                objFormBusquedaZonifica.InsertarEncabezado("ZonObrDes", "Descripción zona", "Zonifica");
                objFormBusquedaZonifica.InsertarColumna(ColumnNames.ZoniDesc.ZonDesCod, "Código zona", VelvoRia.SQLOrathor.Tablas.ZoniDesc.TABLA);
                objFormBusquedaZonifica.InsertarColumna("ZonObrDes", "Descripción zona", "Zonifica");
                // The widths add up to 150 + 580 = 730 for the two grid columns.
                objFormBusquedaZonifica.SetTamañoColumna(ColumnNames.ZoniDesc.ZonDesCod, 150);
                objFormBusquedaZonifica.SetTamañoColumna("ZonObrDes", 580);
                objFormBusquedaZonifica.SetVisibleButtonCrearRegistro(false);
                // The table passed here is the one returned after the dialog closes. Whatever rows
                // the form places in it are the caller's selection, and it stays empty if nothing
                // is chosen.
                objFormBusquedaZonifica.Inicializar("Búsqueda de Zonas", "Zonas", VelvoRia.SQLOrathor.Tablas.ZoniDesc.TABLA, objDataTableZonifica);
                // Every filter fragment is joined with a bare "WHERE" and "AND" that have no
                // surrounding spaces. The text from TratarCadena and TratarNumero must therefore
                // supply its own leading and trailing spaces, or keywords and column names run
                // together.
                String sSelectZonifica = "SELECT ZonDesCod, ZonObrDes" +
                                " FROM ZoniDesc INNER JOIN Zonifica" +
                                " ON ZoniDesc.ZonDesCod = Zonifica.ZonObrCod" +
                                " WHERE" +
                                objBBDDOrathor.SQL.TratarCadena(ColumnNames.Zonifica.ObrCod, sCodigoObra) + "AND" +
                                objBBDDOrathor.SQL.TratarCadena(ColumnNames.Zonifica.TPreCod, ObraPres.PresuProduccion(sCodigoObra, objBBDDOrathor)) + "AND" +
                                objBBDDOrathor.SQL.TratarCadena(ColumnNames.Zonifica.CapCod, sCodigoCapitulo) + "AND" +
                                objBBDDOrathor.SQL.TratarNumero(ColumnNames.Zonifica.ParDesCon, (object)sCodigoContrato) + "AND" +
                                objBBDDOrathor.SQL.TratarCadena(ColumnNames.Zonifica.ParDesCod, sCodigoDescompuesto);
                // Replaces the form's default query with the join. Only zones that have a
                // description row in ZoniDesc can appear.
                objFormBusquedaZonifica.setSelectBusqueda(sSelectZonifica);
                // The search runs before the dialog is shown, so the grid opens already filled.
                objFormBusquedaZonifica.buscar();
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
                DataTable objDataTableUnitariosBasicos = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaUnitariosBasicos = new FormBusqueda(objBBDDOrathor);
                objFormBusquedaUnitariosBasicos.InsertarEncabezado(ColumnNames.ParUnit.ParUniDes, "Descripción unitario", VelvoRia.SQLOrathor.Tablas.ParUnit.TABLA);
                // "ANUniCod" is a literal name tied to the AcopNece table. It must stay in step
                // with the first column of the SELECT below.
                objFormBusquedaUnitariosBasicos.InsertarColumna("ANUniCod", "Código unitario", VelvoRia.SQLOrathor.Tablas.AcopNece.TABLA);
                objFormBusquedaUnitariosBasicos.InsertarColumna(ColumnNames.ParUnit.ParUniDes, "Descripción unitario", VelvoRia.SQLOrathor.Tablas.ParUnit.TABLA);
                objFormBusquedaUnitariosBasicos.SetTamañoColumna("ANUniCod", 150);
                objFormBusquedaUnitariosBasicos.SetTamañoColumna(ColumnNames.ParUnit.ParUniDes, 580);
                objFormBusquedaUnitariosBasicos.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaUnitariosBasicos.Inicializar("Búsqueda de Unitarios", "Unitarios", VelvoRia.SQLOrathor.Tablas.AcopNece.TABLA, objDataTableUnitariosBasicos);
                // The join matches on both obra and unit code, so a unit code from another obra
                // cannot pair with this obra's description.
                String sSelectUnitariosBasicos = "SELECT ANUniCod, ParUniDes" +
                                                 " FROM AcopNece INNER JOIN ParUnit" +
                                                 " ON AcopNece.ObrCod = ParUnit.ObrCod" +
                                                 " AND AcopNece.ANUniCod = ParUnit.ParUniCod" +
                                                 " WHERE" + objBBDDOrathor.SQL.TratarCadena("ParUnit.TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDDOrathor)) + "AND" +
                                                 objBBDDOrathor.SQL.TratarCadena("AcopNece.ObrCod", sCodigoObra) + "AND" +
                                                 objBBDDOrathor.SQL.TratarCadena("AcopNece.ANCapCod", sCodigoCapitulo) + "AND" +
                                                 objBBDDOrathor.SQL.TratarCadena("AcopNece.ANDesCod", sCodigoDescompuesto) + "AND" +
                                                 objBBDDOrathor.SQL.TratarNumero("AcopNece.ANDesCon", (object)sCodigoContrato);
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
                // The obra header is only a display and filter field. It is not one of the grid
                // columns, which show unit code and description only.
                objFormBusquedaUnitariosBasicos.InsertarEncabezado(ColumnNames.ParUnit.ObrCod, "Código obra", VelvoRia.SQLOrathor.Tablas.ParUnit.TABLA);
                objFormBusquedaUnitariosBasicos.InsertarEncabezado(ColumnNames.ParUnit.ParUniDes, "Descripción unitario", VelvoRia.SQLOrathor.Tablas.ParUnit.TABLA);
                objFormBusquedaUnitariosBasicos.InsertarColumna(ColumnNames.ParUnit.ParUniCod, "Código unitario", VelvoRia.SQLOrathor.Tablas.ParUnit.TABLA);
                objFormBusquedaUnitariosBasicos.InsertarColumna(ColumnNames.ParUnit.ParUniDes, "Descripción unitario", VelvoRia.SQLOrathor.Tablas.ParUnit.TABLA);
                objFormBusquedaUnitariosBasicos.SetTamañoColumna(ColumnNames.ParUnit.ParUniCod, 150);
                objFormBusquedaUnitariosBasicos.SetTamañoColumna(ColumnNames.ParUnit.ParUniDes, 580);
                objFormBusquedaUnitariosBasicos.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaUnitariosBasicos.Inicializar("Búsqueda de Unitarios", "Unitarios", VelvoRia.SQLOrathor.Tablas.ParUnit.TABLA, objDataTableUnitariosBasicos);

                //Colocamos el codigo de obra
                objFormBusquedaUnitariosBasicos.SetTextEditorValor(ColumnNames.ParUnit.ObrCod, sCodigoObra);
                objFormBusquedaUnitariosBasicos.SetTextEditorDisabled(ColumnNames.ParUnit.ObrCod);


                String sSelectUnitariosBasicos;
                sSelectUnitariosBasicos = "SELECT ParUniCod, ParUniDes"
                                          + " FROM ParUnit"
                                          + " WHERE" +
                                          objBBDDOrathor.SQL.TratarCadena(ColumnNames.ParUnit.ObrCod, sCodigoObra) + "AND" +
                                          objBBDDOrathor.SQL.TratarCadena(ColumnNames.ParUnit.TPreCod, ObraPres.PresuProduccion(sCodigoObra, objBBDDOrathor)) + "AND" +
                                          " ParUniCod NOT IN (SELECT ANUniCod FROM AcopNece WHERE" + 
                                          objBBDDOrathor.SQL.TratarCadena(ColumnNames.AcopNece.ObrCod, sCodigoObra) + "AND" +
                                          objBBDDOrathor.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" +
                                          objBBDDOrathor.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                                          objBBDDOrathor.SQL.NuloNumerico("AcopNece.ANDesCon") + ")";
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
                DataTable objDataTableActiNivel1 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaCentrosCostosNivel1 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Level 1 has no parent code, so there is no custom SELECT. The search runs with
                // only the table and columns given to the form.
                objFormBusquedaCentrosCostosNivel1.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon1.AdCod1, "Código", VelvoRia.SQLOrathor.Tablas.Admon1.TABLA);
                objFormBusquedaCentrosCostosNivel1.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon1.AdDes1, "Descripcion", VelvoRia.SQLOrathor.Tablas.Admon1.TABLA);
                // Only level 1 shows the accounting account column. Level 1 has three columns
                // sized 80 + 120 + 140 = 340, while levels 2 to 4 show two.
                objFormBusquedaCentrosCostosNivel1.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon1.AdVDes, "Cuenta Contable", VelvoRia.SQLOrathor.Tablas.Admon1.TABLA);
                objFormBusquedaCentrosCostosNivel1.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon1.AdCod1, 80);
                objFormBusquedaCentrosCostosNivel1.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon1.AdDes1, 120);
                objFormBusquedaCentrosCostosNivel1.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon1.AdVDes, 140);
                objFormBusquedaCentrosCostosNivel1.SetVisibleButtonCrearRegistro(false);
                // The second argument of setOrdenarPorColumna is true at every level, so each cost
                // centre list is ordered by its own code column the same way.
                objFormBusquedaCentrosCostosNivel1.setOrdenarPorColumna(VelvoRia.SQLOrathor.Tablas.Admon1.AdCod1, true);
                objFormBusquedaCentrosCostosNivel1.Inicializar("Búsqueda de codigo", "Código", VelvoRia.SQLOrathor.Tablas.Admon1.TABLA, objDataTableActiNivel1);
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
                objFormBusquedaCentrosCostosNivel2.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon2.AdCod2, "Código", VelvoRia.SQLOrathor.Tablas.Admon2.TABLA);
                objFormBusquedaCentrosCostosNivel2.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon2.AdDes2, "Descripcion", VelvoRia.SQLOrathor.Tablas.Admon2.TABLA);
                objFormBusquedaCentrosCostosNivel2.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon2.AdCod2, 80);
                objFormBusquedaCentrosCostosNivel2.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon2.AdDes2, 120);
                objFormBusquedaCentrosCostosNivel2.setOrdenarPorColumna(VelvoRia.SQLOrathor.Tablas.Admon2.AdCod2, true);
                objFormBusquedaCentrosCostosNivel2.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaCentrosCostosNivel2.Inicializar("Búsqueda de codigo", "Código", VelvoRia.SQLOrathor.Tablas.Admon2.TABLA, objDataTableActiNivel1);
                // Level 2 codes are only unique within a level 1 code, so the list is limited to
                // the parent passed in.
                objFormBusquedaCentrosCostosNivel2.setSelectBusqueda("SELECT " + VelvoRia.SQLOrathor.Tablas.Admon2.AdCod2 + ", " + VelvoRia.SQLOrathor.Tablas.Admon2.AdDes2 + " " +
                                                                     "FROM " + VelvoRia.SQLOrathor.Tablas.Admon2.TABLA + " " +
                                                                     "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.Admon2.AdCod1, sAdCod1));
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
                objFormBusquedaCentrosCostosNivel3.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon3.AdCod3, "Código", VelvoRia.SQLOrathor.Tablas.Admon3.TABLA);
                objFormBusquedaCentrosCostosNivel3.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon3.AdDes3, "Descripcion", VelvoRia.SQLOrathor.Tablas.Admon3.TABLA);
                objFormBusquedaCentrosCostosNivel3.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon3.AdCod3, 80);
                objFormBusquedaCentrosCostosNivel3.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon3.AdDes3, 120);
                objFormBusquedaCentrosCostosNivel3.setOrdenarPorColumna(VelvoRia.SQLOrathor.Tablas.Admon3.AdCod3, true);
                objFormBusquedaCentrosCostosNivel3.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaCentrosCostosNivel3.Inicializar("Búsqueda de codigo", "Código", VelvoRia.SQLOrathor.Tablas.Admon3.TABLA, objDataTableActiNivel1);
                // Level 3 rows are filtered by both parent codes. A level 2 code alone does not
                // identify its parent across different level 1 branches.
                objFormBusquedaCentrosCostosNivel3.setSelectBusqueda("SELECT " + VelvoRia.SQLOrathor.Tablas.Admon3.AdCod3 + ", " + VelvoRia.SQLOrathor.Tablas.Admon3.AdDes3 + " " +
                                                                     "FROM " + VelvoRia.SQLOrathor.Tablas.Admon3.TABLA + " " +
                                                                     "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.Admon3.AdCod1, sAdCod1) + "AND" +
                                                                     Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.Admon3.AdCod2, sAdCod2));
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
                objFormBusquedaCentrosCostosNivel4.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon4.AdCod4, "Código", VelvoRia.SQLOrathor.Tablas.Admon4.TABLA);
                objFormBusquedaCentrosCostosNivel4.InsertarColumna(VelvoRia.SQLOrathor.Tablas.Admon4.AdDes4, "Descripción", VelvoRia.SQLOrathor.Tablas.Admon4.TABLA);
                objFormBusquedaCentrosCostosNivel4.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon4.AdCod4, 80);
                objFormBusquedaCentrosCostosNivel4.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.Admon4.AdDes4, 120);
                objFormBusquedaCentrosCostosNivel4.setOrdenarPorColumna(VelvoRia.SQLOrathor.Tablas.Admon4.AdCod4, true);
                objFormBusquedaCentrosCostosNivel4.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaCentrosCostosNivel4.Inicializar("Búsqueda de codigo", "Código", VelvoRia.SQLOrathor.Tablas.Admon4.TABLA, objDataTableActiNivel1);
                // Each deeper level adds one more parent code to the filter. Level 4 needs all
                // three ancestors, in the order AdCod1, AdCod2, AdCod3.
                objFormBusquedaCentrosCostosNivel4.setSelectBusqueda("SELECT " + VelvoRia.SQLOrathor.Tablas.Admon4.AdCod4 + ", " + VelvoRia.SQLOrathor.Tablas.Admon4.AdDes4 + " " +
                                                                     "FROM " + VelvoRia.SQLOrathor.Tablas.Admon4.TABLA + " " +
                                                                     "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.Admon4.AdCod1, sAdCod1) + "AND" +
                                                                     Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.Admon4.AdCod2, sAdCod2) + "AND" +
                                                                     Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.Admon4.AdCod3, sAdCod3));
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
                DataTable objDataTableGastosEstructuraNivel1 = new DataTable();

                /// Creamos la búsqueda /////////////////////////////////////////////////////////////
                FormBusqueda objFormBusquedaGastosEstructuraNivel1 = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaGastosEstructuraNivel1.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru1.GeCod1, "Código", VelvoRia.SQLOrathor.Tablas.GEstru1.TABLA);
                objFormBusquedaGastosEstructuraNivel1.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru1.GeDes1, "Descripción", VelvoRia.SQLOrathor.Tablas.GEstru1.TABLA);
                objFormBusquedaGastosEstructuraNivel1.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru1.GeCod1, 80);
                // The description column is wider here than for cost centres: 80 + 260 = 340.
                objFormBusquedaGastosEstructuraNivel1.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru1.GeDes1, 260);
                objFormBusquedaGastosEstructuraNivel1.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel1.Inicializar("Búsqueda de nivel1 de gastos de estructura", "Nivel1", VelvoRia.SQLOrathor.Tablas.GEstru1.TABLA, objDataTableGastosEstructuraNivel1);
                // Level 1 overhead is the only level filtered by company, and it uses the
                // signed-in user's company from DatosUserGeneral. Deeper levels filter only by
                // parent codes.
                objFormBusquedaGastosEstructuraNivel1.setSelectBusqueda("SELECT " + VelvoRia.SQLOrathor.Tablas.GEstru1.GeCod1 + ", " + VelvoRia.SQLOrathor.Tablas.GEstru1.GeDes1 +
                                                                        " FROM " + VelvoRia.SQLOrathor.Tablas.GEstru1.TABLA +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru1.GeEmp, DatosUserGeneral.Empresa));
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
                objFormBusquedaGastosEstructuraNivel2.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru2.GeCod2, "Código", VelvoRia.SQLOrathor.Tablas.GEstru2.TABLA);
                objFormBusquedaGastosEstructuraNivel2.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru2.GeDes2, "Descripción", VelvoRia.SQLOrathor.Tablas.GEstru2.TABLA);
                objFormBusquedaGastosEstructuraNivel2.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru2.GeCod2, 80);
                objFormBusquedaGastosEstructuraNivel2.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru2.GeDes2, 260);
                objFormBusquedaGastosEstructuraNivel2.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel2.Inicializar("Búsqueda de nivel2 de gastos de estructura", "Nivel2", VelvoRia.SQLOrathor.Tablas.GEstru2.TABLA, objDataTableGastosEstructuraNivel2);
                // Same cascade as the cost centres. Each overhead level is filtered by every
                // ancestor code, so a caller must pass codes from the levels already chosen.
                objFormBusquedaGastosEstructuraNivel2.setSelectBusqueda("SELECT " + VelvoRia.SQLOrathor.Tablas.GEstru2.GeCod2 + ", " + VelvoRia.SQLOrathor.Tablas.GEstru2.GeDes2 +
                                                                        " FROM " + VelvoRia.SQLOrathor.Tablas.GEstru2.TABLA +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru2.GeCod1, sCodigoNivel1));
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
                objFormBusquedaGastosEstructuraNivel3.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru3.GeCod3, "Código", VelvoRia.SQLOrathor.Tablas.GEstru3.TABLA);
                objFormBusquedaGastosEstructuraNivel3.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru3.GeDes3, "Descripción", VelvoRia.SQLOrathor.Tablas.GEstru3.TABLA);
                objFormBusquedaGastosEstructuraNivel3.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru3.GeCod3, 80);
                objFormBusquedaGastosEstructuraNivel3.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru3.GeDes3, 260);
                objFormBusquedaGastosEstructuraNivel3.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel3.Inicializar("Búsqueda de nivel3 de gastos de estructura", "Nivel3", VelvoRia.SQLOrathor.Tablas.GEstru3.TABLA, objDataTableGastosEstructuraNivel3);
                objFormBusquedaGastosEstructuraNivel3.setSelectBusqueda("SELECT " + VelvoRia.SQLOrathor.Tablas.GEstru3.GeCod3 + ", " + VelvoRia.SQLOrathor.Tablas.GEstru3.GeDes3 +
                                                                        " FROM " + VelvoRia.SQLOrathor.Tablas.GEstru3.TABLA +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru3.GeCod1, sCodigoNivel1) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru3.GeCod2, sCodigoNivel2));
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
                objFormBusquedaGastosEstructuraNivel4.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru4.GeCod4, "Código", VelvoRia.SQLOrathor.Tablas.GEstru4.TABLA);
                objFormBusquedaGastosEstructuraNivel4.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru4.GeDes4, "Descripción", VelvoRia.SQLOrathor.Tablas.GEstru4.TABLA);
                objFormBusquedaGastosEstructuraNivel4.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru4.GeCod4, 80);
                objFormBusquedaGastosEstructuraNivel4.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru4.GeDes4, 260);
                objFormBusquedaGastosEstructuraNivel4.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel4.Inicializar("Búsqueda de nivel4 de gastos de estructura", "Nivel4", VelvoRia.SQLOrathor.Tablas.GEstru4.TABLA, objDataTableGastosEstructuraNivel4);
                objFormBusquedaGastosEstructuraNivel4.setSelectBusqueda("SELECT " + VelvoRia.SQLOrathor.Tablas.GEstru4.GeCod4 + ", " + VelvoRia.SQLOrathor.Tablas.GEstru4.GeDes4 +
                                                                        " FROM " + VelvoRia.SQLOrathor.Tablas.GEstru4.TABLA +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru4.GeCod1, sCodigoNivel1) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru4.GeCod2, sCodigoNivel2) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru4.GeCod3, sCodigoNivel3));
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
                objFormBusquedaGastosEstructuraNivel5.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru5.GeCod5, "Código", VelvoRia.SQLOrathor.Tablas.GEstru5.TABLA);
                objFormBusquedaGastosEstructuraNivel5.InsertarColumna(VelvoRia.SQLOrathor.Tablas.GEstru5.GeDes5, "Descripción", VelvoRia.SQLOrathor.Tablas.GEstru5.TABLA);
                objFormBusquedaGastosEstructuraNivel5.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru5.GeCod5, 80);
                objFormBusquedaGastosEstructuraNivel5.SetTamañoColumna(VelvoRia.SQLOrathor.Tablas.GEstru5.GeDes5, 260);
                objFormBusquedaGastosEstructuraNivel5.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaGastosEstructuraNivel5.Inicializar("Búsqueda de nivel5 de gastos de estructura", "Nivel5", VelvoRia.SQLOrathor.Tablas.GEstru5.TABLA, objDataTableGastosEstructuraNivel5);
                // Level 5 takes all four ancestor codes. Passing them out of order selects a
                // different branch, or none at all.
                objFormBusquedaGastosEstructuraNivel5.setSelectBusqueda("SELECT " + VelvoRia.SQLOrathor.Tablas.GEstru5.GeCod5 + ", " + VelvoRia.SQLOrathor.Tablas.GEstru5.GeDes5 +
                                                                        " FROM " + VelvoRia.SQLOrathor.Tablas.GEstru5.TABLA +
                                                                        " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru5.GeCod1, sCodigoNivel1) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru5.GeCod2, sCodigoNivel2) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru5.GeCod3, sCodigoNivel3) + "AND" +
                                                                        Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.GEstru5.GeCod4, sCodigoNivel4));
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
            FormBusquedaCentrosCostos objFormBusquedaCentrosCostos = new FormBusquedaCentrosCostos();
            // ShowDialog blocks until the form closes. Any Mensaje call the form makes while open
            // has run by the time the next line reads the field.
            objFormBusquedaCentrosCostos.ShowDialog();
            return objDataTableCentrosDeCostos;
        }
        /// <summary>
        /// Holds the selection for CentrosDeCostos. The form writes it back through Mensaje under
        /// the key "FormBusquedaCentrosCostos", and the value stays here between calls until
        /// CentrosDeCostos resets it.
        /// </summary>
        private static DataTable objDataTableCentrosDeCostos;

        /// <summary>
        /// Busca gastos de estructura
        /// </summary>
        public static DataTable GastosDeEstructura()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTableGastosDeEstructura = new DataTable();
            FormBusquedaGastosEstructura objFormBusquedaGastosEstructura = new FormBusquedaGastosEstructura();
            objFormBusquedaGastosEstructura.ShowDialog();
            return objDataTableGastosDeEstructura;
        }
        private static DataTable objDataTableGastosDeEstructura;

        /// <summary>
        /// Busca gastos de inmovilizado
        /// </summary>
        public static DataTable GastosDeInmovilizado()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTableGastosDeInmovilizado = new DataTable();
            FormBusquedaInmovilizado objFormBusquedaInmovilizado = new FormBusquedaInmovilizado();
            objFormBusquedaInmovilizado.ShowDialog();
            return objDataTableGastosDeInmovilizado;
        }
        private static DataTable objDataTableGastosDeInmovilizado;

        /// <summary>
        /// Busca obras de imputación en centro de negocio
        /// </summary>
        public static DataTable ObrasCentroDeNegocio()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTableObrasCentroDeNegocio = new DataTable();
            FormBusquedaObras objFormBusquedaObras = new FormBusquedaObras();
            objFormBusquedaObras.ShowDialog();
            return objDataTableObrasCentroDeNegocio;
        }
        private static DataTable objDataTableObrasCentroDeNegocio;

        /// <summary>
        /// Busca promociones en centro de negocio
        /// </summary>
        public static DataTable PromocionesCentroDeNegocio()
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTablePromocionesCentroDeNegocio = new DataTable();
            FormBusquedaPromociones objFormBusquedaPromociones = new FormBusquedaPromociones();
            objFormBusquedaPromociones.ShowDialog();
            return objDataTablePromocionesCentroDeNegocio;
        }
        private static DataTable objDataTablePromocionesCentroDeNegocio;

        /// <summary>
        /// Busca promociones en centro de negocio
        /// </summary>
        public static DataTable PromocionesCentroDeNegocio(params TipoGastoIngreso[] aobjTipoGastoIngreso)
        {
            /// Creamos la búsqueda /////////////////////////////////////////////////////////////
            objDataTablePromocionesCentroDeNegocio = new DataTable();
            // The gasto/ingreso types go straight to the form. An empty params array still reaches
            // it as a zero-length array, not null.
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
                DataTable objDataTableAnalisisViabilidad = new DataTable();

                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado(Tablas.Net09AnalisisViabilidad.Descripcion, "Descripción", Tablas.Net09AnalisisViabilidad.TABLA);
                // "Código" is a literal column name used as both key and caption. It has to match
                // a real column of the viability table for the grid to fill.
                objFormBusqueda.InsertarColumna("Código", "Código", Tablas.Net09AnalisisViabilidad.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.Net09AnalisisViabilidad.Descripcion, "Descripción", Tablas.Net09AnalisisViabilidad.TABLA);
                objFormBusqueda.SetTamañoColumna("Código", 120);
                objFormBusqueda.SetTamañoColumna(Tablas.Net09AnalisisViabilidad.Descripcion, 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                // No custom SELECT is set, so every viability study in the table is listed.
                objFormBusqueda.Inicializar("Búsqueda de Analisis de Viabilidad", "Analisis de Viabilidad encontrados", Tablas.Net09AnalisisViabilidad.TABLA, objDataTableAnalisisViabilidad);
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
            FormBusquedaTrabajador objFormBusquedaTrabajador = new FormBusquedaTrabajador(objDateTimeFechaParteTrabajador);
            objFormBusquedaTrabajador.ShowDialog();
            return objDataTableTrabajadoresCentroDeNegocio;
        }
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
                // The company code serves as a header filter only. It is not among the four grid
                // columns.
                objFormBusqueda.InsertarEncabezado(Tablas.EmConfG.EmIBCod, "C. Empresa", Tablas.EmConfG.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.EmConfG.CGasObr, "C. Gasto", Tablas.EmConfG.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.EmConfG.DGasObr, "Descripción", Tablas.EmConfG.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.EmConfG.CtaGObr, "C. Cuenta", Tablas.EmConfG.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.EmConfG.CtaDObr, "Descripcion", Tablas.EmConfG.TABLA);
                objFormBusqueda.SetTamañoColumna(Tablas.EmConfG.CGasObr, 120);
                objFormBusqueda.SetTamañoColumna(Tablas.EmConfG.DGasObr, 215);
                objFormBusqueda.SetTamañoColumna(Tablas.EmConfG.CtaGObr, 120);
                objFormBusqueda.SetTamañoColumna(Tablas.EmConfG.CtaDObr, 215);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Gastos y cuentas", "Gastos y cuentas", Tablas.EmConfG.TABLA, objDataTableGastos);

                //Colocamos el codigo de empresa
                objFormBusqueda.SetTextEditorValor(Tablas.EmConfG.EmIBCod, sCodigoEmpresa);
                objFormBusqueda.SetTextEditorDisabled(Tablas.EmConfG.EmIBCod);

                String sSelectGastos;
                // Selects the expense code and description along with the account code and
                // description, in the same order as the grid columns inserted above.
                sSelectGastos = "SELECT " + Tablas.EmConfG.CGasObr + ", " + Tablas.EmConfG.DGasObr + ", " + Tablas.EmConfG.CtaGObr + ", " + Tablas.EmConfG.CtaDObr +
                                " FROM " + Tablas.EmConfG.TABLA +
                                " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(Tablas.EmConfG.EmIBCod, sCodigoEmpresa);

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
                // The family code appears both as a header filter and as the first grid column,
                // under the same caption.
                objFormBusqueda.InsertarEncabezado(Tablas.FAMIMO.FAMIMOCOD, "C. Familia", Tablas.FAMIMO.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.FAMIMO.FAMIMOCOD, "C. Familia", Tablas.FAMIMO.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.FAMIMO.FAMIMODES, "Descripción", Tablas.FAMIMO.TABLA);
                objFormBusqueda.SetTamañoColumna(Tablas.FAMIMO.FAMIMOCOD, 100);
                objFormBusqueda.SetTamañoColumna(Tablas.FAMIMO.FAMIMODES, 300);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Familias", "Familias", Tablas.FAMIMO.TABLA, objDataTableFamilias);
                // No custom SELECT is set, so the whole asset family table is listed.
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
                objFormBusqueda.InsertarEncabezado(Tablas.GFamilia.FamCod, "C. Familia", Tablas.GFamilia.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.GFamilia.FamCod, "C. Familia", Tablas.GFamilia.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.GFamilia.FamDes, "Descripción", Tablas.GFamilia.TABLA);
                objFormBusqueda.SetTamañoColumna(Tablas.GFamilia.FamCod, 100);
                objFormBusqueda.SetTamañoColumna(Tablas.GFamilia.FamDes, 300);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Familias", "Familias", Tablas.GFamilia.TABLA, objDataTableFamilias);
                // Lists every family in GFamilia with no filter beyond what the user types in the
                // header.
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
                // The family code is a locked header field. Subfamilies are shown only for the
                // family passed in, and their codes are only meaningful together with it.
                objFormBusqueda.InsertarEncabezado(Tablas.GFamili1.FamCod, "C. Familia", Tablas.GFamili1.TABLA);
                objFormBusqueda.InsertarEncabezado(Tablas.GFamili1.FamSCod, "C. SubFamilia", Tablas.GFamili1.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.GFamili1.FamSCod, "C. SubFamilia", Tablas.GFamili1.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.GFamili1.FamSDes, "Descripción", Tablas.GFamili1.TABLA);
                objFormBusqueda.SetTamañoColumna(Tablas.GFamili1.FamSCod, 100);
                objFormBusqueda.SetTamañoColumna(Tablas.GFamili1.FamSDes, 300);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("SubFamilias", "SubFamilias", Tablas.GFamili1.TABLA, objDataTableSubFamilias);

                //Colocamos el codigo de la familia
                objFormBusqueda.SetTextEditorValor(Tablas.GFamili1.FamCod, sCodigoFamilia);
                objFormBusqueda.SetTextEditorDisabled(Tablas.GFamili1.FamCod);

                String sSelectSubFamilias;
                sSelectSubFamilias = "SELECT " + Tablas.GFamili1.FamSCod + ", " + Tablas.GFamili1.FamSDes +
                                    " FROM " + Tablas.GFamili1.TABLA +
                                    " WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(Tablas.GFamili1.FamCod, sCodigoFamilia);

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
            // Index 0 must be a string naming the sending form. A message with any other name
            // matches no branch and is dropped without effect. A list with fewer than two items
            // only fails once a name matches and index 1 is read.
            string sCuerpoMensaje = (string)objArrayListParametros[0];

            // Each branch fills the static field of one wrapper method. The wrapper resets that
            // field before it opens its modal dialog and reads it after the dialog closes. The
            // form therefore has to call Mensaje before it closes, or the caller gets the empty
            // table set by the reset.
            if (sCuerpoMensaje.Equals("FormBusquedaCentrosCostos"))
            {
                // Index 1 is cast straight to DataTable, so a sender using this key must put a
                // DataTable, or null, in the second slot. Any other type throws
                // InvalidCastException back to the sending form.
                objDataTableCentrosDeCostos = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaGastosEstructura"))
            {
                objDataTableGastosDeEstructura = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaInmovilizado"))
            {
                objDataTableGastosDeInmovilizado = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaObras"))
            {
                objDataTableObrasCentroDeNegocio = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaPromociones"))
            {
                // Both PromocionesCentroDeNegocio overloads read this one field, so a reply from
                // either form lands in the same place.
                objDataTablePromocionesCentroDeNegocio = (DataTable)(objArrayListParametros[1]);
            }
            else if (sCuerpoMensaje.Equals("FormBusquedaTrabajador"))
            {
                objDataTableTrabajadoresCentroDeNegocio = (DataTable)(objArrayListParametros[1]);
            }
        }
       
        #region Métodos de creación de registros
        
        /// <summary>
        /// Botón crear conductor
        /// </summary>
        public static void objButtonCrearConductor_Click(object sender, EventArgs e)
        {
            // The search form is closed before the target form opens, so the user moves on to
            // create the record instead of having two windows competing.
            try
            {
                objFormBusquedaConductores.Close();
                // getFormConductores is called twice. Show brings the form up and Activate brings
                // it to the front when it was already open.
                Comunicacion.ModuloGestionComercial.GestionCantera.getFormConductores().Show();
                Comunicacion.ModuloGestionComercial.GestionCantera.getFormConductores().Activate();

            }
            catch (Exception excepcionEncontrada)
            {
                // Errors are logged and shown to the user instead of being rethrown, because a
                // click handler has no caller that could handle them.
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
                objFormBusquedaMatriculas.Close();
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
                objFormBusquedaProveedores.Close();
                // Proveedores are created in a separate executable launched from the main menu,
                // not in a form of this process.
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
                // The documents form opens modally, so this handler waits here until the user
                // closes it.
                objFormBusquedaDocumentosPosibles.Close();
                // Unlike the other handlers, this one uses ShowDialog rather than Show.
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
        public static DataTable ClientesPotenciales()
        {
            try
            {
                DataTable objDataTableClientesPotenciales = new DataTable();

                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Five header filters are set here, while the grid puts D.N.I. last instead of
                // second.
                objFormBusqueda.InsertarEncabezado(Tablas.CliPoten.CLICOD, "Código", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarEncabezado(Tablas.CliPoten.CLIDNI, "D.N.I.", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarEncabezado(Tablas.CliPoten.CLINOM, "Nombre", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarEncabezado(Tablas.CliPoten.CLIAPE1, "Apellido1", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarEncabezado(Tablas.CliPoten.CLIAPE2, "Apellido2", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.CliPoten.CLICOD, "Código", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.CliPoten.CLINOM, "Nombre", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.CliPoten.CLIAPE1, "Apellido1", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.CliPoten.CLIAPE2, "Apellido2", Tablas.CliPoten.TABLA);
                objFormBusqueda.InsertarColumna(Tablas.CliPoten.CLIDNI, "D.N.I.", Tablas.CliPoten.TABLA);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                // No custom SELECT is set, so all potential clients are searchable and the
                // create-record button stays hidden.
                objFormBusqueda.Inicializar("Clientes Potenciales", "Clientes Potenciale", Tablas.CliPoten.TABLA, objDataTableClientesPotenciales);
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

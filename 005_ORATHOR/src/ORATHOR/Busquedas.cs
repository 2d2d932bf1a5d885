/*
 * Builds and shows modal search dialogs, one per kind of record, each returning the DataTable that
 * the dialog fills. Every public method follows the same sequence: it creates an empty DataTable
 * and a FormBusqueda bound to the main connection. It then declares headers, columns and widths,
 * passes the table to Inicializar, optionally sets its own SELECT, calls buscar and then
 * ShowDialog, and returns the table. The methods never add rows themselves. Static form and button
 * fields keep the course dialog and its "create" button reachable from the Click handler that
 * reopens the course form.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR
{
    public partial class Busquedas
    {
        /// <summary>
        /// Runs once, before the first use of Busquedas. Static field initializers run before this
        /// body, so objButtonCrearCliente already holds its ZalvovexButton here, whichever partial file
        /// declares it. The Click handler is attached only once, so every later use of that button
        /// shares it.
        /// </summary>
        static Busquedas()
        {
            objButtonCrearCliente.Click += new System.EventHandler(FormBuscarCliente_ClickButtonCrearCliente);
        }

        #region Dialogos de Busquedas

        /// <summary>
        /// Company picker over the Empresas table. Whether the list is restricted depends on
        /// Empresa.EmpresasTodas for the current user name. Columns are sorted by code, and the
        /// create button is hidden.
        /// </summary>
        public static DataTable Empresas()
        {
            try
            {
                // Handed to Inicializar below and returned after the dialog closes. Nothing in
                // this method writes to it, so its contents are whatever the dialog stored there.
                DataTable objDataTableEmpresa = new DataTable();


                FormBusqueda objFormBusquedaEmpresas = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaEmpresas.InsertarEncabezado("EmIBCod", "Empresas", "Empresas");
                objFormBusquedaEmpresas.InsertarEncabezado("EmIBDen", "Denominación", "Empresas");
                objFormBusquedaEmpresas.InsertarColumna("EmIBCod", "Empresas", "Empresas");
                objFormBusquedaEmpresas.InsertarColumna("EmIBDen", "Denominación", "Empresas");
                objFormBusquedaEmpresas.SetTamañoColumna("EmIBCod", 53);
                objFormBusquedaEmpresas.SetTamañoColumna("EmIBDen", 300);
                objFormBusquedaEmpresas.setOrdenarPorColumna("EmIBCod", true);
                objFormBusquedaEmpresas.SetVisibleButtonCrearRegistro(false);
                // Inicializar comes before setSelectBusqueda and buscar here, as in every method
                // of this file that sets its own query.
                objFormBusquedaEmpresas.Inicializar("Búsqueda de Empresas", "Empresas", "Empresas", objDataTableEmpresa);

                String strSQL = "SELECT EmIBCod, EmIBDen FROM Empresas ";
                // When EmpresasTodas returns true, the SELECT stays unfiltered and lists every row
                // of Empresas. Otherwise a WHERE clause limits it to the companies linked to the
                // user.
                if (!Empresa.EmpresasTodas(DatosUserGeneral.Nombre, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    // The user name is trimmed and each single quote is doubled before it goes
                    // inside the quoted SQL literal. For example, a name "AB'C " becomes 'AB''C'.
                    // The subquery keeps only company codes that USERSG1 pairs with that USERCOD.
                    strSQL += "WHERE EmIBCod IN ( SELECT USEMPCOD FROM USERSG1 WHERE USERCOD = '" + DatosUserGeneral.Nombre.Trim().Replace("'", "''") + "' )";
                }

                objFormBusquedaEmpresas.setSelectBusqueda(strSQL);
                objFormBusquedaEmpresas.buscar();
                // ShowDialog blocks until the user closes the dialog, so the table is returned
                // only after the selection is complete.
                objFormBusquedaEmpresas.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception objException)
            {
                // No handling is added here: any exception from building, querying or showing the
                // dialog reaches the caller. The same is true in every method below except the
                // course button handler.
                throw objException;
            }
        }



        /// <summary>
        /// WinLab company lookup in CONCWLA1, restricted to rows for one company code. Three
        /// columns are shown: company, WinLab company and path.
        /// </summary>
        public static DataTable EmpresasWinLab(string sCodigoEmpresa)
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda FormBusquedaEmpresas = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                FormBusquedaEmpresas.InsertarEncabezado("CONCEMIBCO", "Empresa", "CONCWLA1");
                FormBusquedaEmpresas.InsertarEncabezado("CONCEMPRES", "Empresa Winlab", "CONCWLA1");
                FormBusquedaEmpresas.InsertarColumna("CONCEMIBCO", "Empresa", "CONCWLA1");
                FormBusquedaEmpresas.InsertarColumna("CONCEMPRES", "Emp.Winlab", "CONCWLA1");
                FormBusquedaEmpresas.InsertarColumna("CONCPATHWL", "Path", "CONCWLA1");
                FormBusquedaEmpresas.SetTamañoColumna("CONCEMIBCO", 90);
                FormBusquedaEmpresas.SetTamañoColumna("CONCEMPRES", 110);
                FormBusquedaEmpresas.SetTamañoColumna("CONCPATHWL", 450);
                FormBusquedaEmpresas.SetVisibleButtonCrearRegistro(false);
                FormBusquedaEmpresas.Inicializar("Búsqueda de Empresas WinLab", "CONCWLA1", "CONCWLA1", objDataTableEmpresa);
                // The condition after WHERE is whatever TratarCadena returns for column CONCEMIBCO
                // and the trimmed code, appended directly after the keyword. A null sCodigoEmpresa
                // throws NullReferenceException at Trim before any query runs.
                String strSQL = "SELECT CONCEMPRES, CONCEMIBCO, CONCPATHWL FROM CONCWLA1 WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("CONCEMIBCO", sCodigoEmpresa.Trim());
                FormBusquedaEmpresas.setSelectBusqueda(strSQL);
                FormBusquedaEmpresas.buscar();
                FormBusquedaEmpresas.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }



        /// <summary>
        /// Architect picker over EmPmArq, showing DNI and the name parts. PROMADNI gets no explicit
        /// width, unlike the three name columns.
        /// </summary>
        public static DataTable Arquitectos()
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda objFormBusquedaEmpresas = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaEmpresas.InsertarEncabezado("PROMADNI", "DNI", "EmPmArq");
                objFormBusquedaEmpresas.InsertarEncabezado("PROMANOM", "Nombre", "EmPmArq");
                objFormBusquedaEmpresas.InsertarEncabezado("PROMAAP1", "Apellido1", "EmPmArq");
                objFormBusquedaEmpresas.InsertarEncabezado("PROMAAP2", "Apellido2", "EmPmArq");
                objFormBusquedaEmpresas.InsertarColumna("PROMADNI", "DNI", "EmPmArq");
                objFormBusquedaEmpresas.InsertarColumna("PROMANOM", "Nombre", "EmPmArq");
                objFormBusquedaEmpresas.InsertarColumna("PROMAAP1", "Apellido1", "EmPmArq");
                objFormBusquedaEmpresas.InsertarColumna("PROMAAP2", "Apellido2", "EmPmArq");
                objFormBusquedaEmpresas.SetTamañoColumna("PROMANOM", 160);
                objFormBusquedaEmpresas.SetTamañoColumna("PROMAAP1", 120);
                objFormBusquedaEmpresas.SetTamañoColumna("PROMAAP2", 120);
                objFormBusquedaEmpresas.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaEmpresas.Inicializar("Búsqueda de Arquitectos", "EmPmArq", "EmPmArq", objDataTableEmpresa);
                // No setSelectBusqueda call in this method. What buscar loads is decided by
                // FormBusqueda from the configuration above, not by SQL written here.
                objFormBusquedaEmpresas.buscar();
                objFormBusquedaEmpresas.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Date picker with a single PIFECH column from PartesIn. It declares columns only and no
        /// headers.
        /// </summary>
        public static DataTable Fecha()
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda objFormBusquedaEmpresas = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaEmpresas.InsertarColumna("PIFECH", "Fecha", "PartesIn");
                objFormBusquedaEmpresas.SetTamañoColumna("PIFECH", 100);
                objFormBusquedaEmpresas.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaEmpresas.Inicializar("Búsqueda de Fechas", "Fecha", "PartesIn", objDataTableEmpresa);
                objFormBusquedaEmpresas.buscar();
                objFormBusquedaEmpresas.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Fixed-asset picker over Inmovili, with code and description columns. Like Fecha, it
        /// relies on buscar without its own SELECT.
        /// </summary>
        public static DataTable Inmovilizado()
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda objFormBusquedaEmpresas = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaEmpresas.InsertarColumna("InmCod", "Código", "Inmovili");
                objFormBusquedaEmpresas.InsertarColumna("InmDes", "Descripcion", "Inmovili");
                objFormBusquedaEmpresas.SetTamañoColumna("InmCod", 100);
                objFormBusquedaEmpresas.SetTamañoColumna("InmDes", 200);
                objFormBusquedaEmpresas.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaEmpresas.Inicializar("Búsqueda de Inmovilizados", "Inmovilizado", "Inmovili", objDataTableEmpresa);
                objFormBusquedaEmpresas.buscar();
                objFormBusquedaEmpresas.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Cost-centre picker over ADMON1. ADNNIV (level) is shown as a column but has no header
        /// entry, while code and description have both.
        /// </summary>
        public static DataTable CentroCosto()
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda objFormBusquedaCentroCosto = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaCentroCosto.InsertarEncabezado("ADCOD1", "Código", "ADMON1");
                objFormBusquedaCentroCosto.InsertarEncabezado("ADDES1", "Descripcion", "ADMON1");
                objFormBusquedaCentroCosto.InsertarColumna("ADCOD1", "Código", "ADMON1");
                objFormBusquedaCentroCosto.InsertarColumna("ADDES1", "Descripcion", "ADMON1");
                objFormBusquedaCentroCosto.InsertarColumna("ADNNIV", "Nivel", "ADMON1");
                objFormBusquedaCentroCosto.SetTamañoColumna("ADCOD1", 80);
                objFormBusquedaCentroCosto.SetTamañoColumna("ADDES1", 160);
                objFormBusquedaCentroCosto.SetTamañoColumna("ADNNIV", 80);
                objFormBusquedaCentroCosto.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaCentroCosto.Inicializar("Búsqueda de Centro de Costo", "CentroCosto", "ADMON1", objDataTableEmpresa);
                objFormBusquedaCentroCosto.buscar();
                objFormBusquedaCentroCosto.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }





        /// <summary>
        /// Payment-method picker over FPago. Five columns are declared, and the last one is marked
        /// invisible after being sized.
        /// </summary>
        public static DataTable FormaDePagos()
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda objFormBusquedaFormaDePago = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaFormaDePago.InsertarEncabezado("FPCOD", "Código", "FPago");
                objFormBusquedaFormaDePago.InsertarEncabezado("FPDES", "Descripcion", "FPago");
                objFormBusquedaFormaDePago.InsertarEncabezado("FPNVTOS", "Numero de Vencimientos", "FPago");
                objFormBusquedaFormaDePago.InsertarColumna("FPCOD", "Código", "FPago");
                objFormBusquedaFormaDePago.InsertarColumna("FPDES", "Descripcion", "FPago");
                objFormBusquedaFormaDePago.InsertarColumna("FPNVTOS", "Numero de Vencimientos", "FPago");
                objFormBusquedaFormaDePago.InsertarColumna("FPTIP", "Tipo", "FPago");
                objFormBusquedaFormaDePago.InsertarColumna("FPDPVTO", "Dias Primer Vencimiento", "FPago");
                objFormBusquedaFormaDePago.SetTamañoColumna("FPCOD", 80);
                objFormBusquedaFormaDePago.SetTamañoColumna("FPDES", 160);
                objFormBusquedaFormaDePago.SetTamañoColumna("FPNVTOS", 160);
                objFormBusquedaFormaDePago.SetTamañoColumna("FPTIP", 80);
                objFormBusquedaFormaDePago.SetTamañoColumna("FPDPVTO", 80);
                // FPDPVTO still goes through InsertarColumna and SetTamañoColumna first. The
                // invisibility call only follows those two steps.
                objFormBusquedaFormaDePago.SetColumnaInvisible("FPDPVTO");
                objFormBusquedaFormaDePago.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaFormaDePago.Inicializar("Búsqueda de Forma de Pagos", "FormaPagos", "FPago", objDataTableEmpresa);
                objFormBusquedaFormaDePago.buscar();
                objFormBusquedaFormaDePago.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }


        /// <summary>
        /// Group picker whose source depends on VelvoRia.Config.Configuration.DevelopmentMode.
        /// Callers reading the returned table must expect either SG_CODIGO/SG_DENOMINACION or
        /// GRUPCOD/GRUPDEN, depending on that setting.
        /// </summary>
        public static DataTable Grupos()
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda objFormBusquedaGrupos = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // With DevelopmentMode true, the dialog lists roles from SegRoles. Otherwise it
                // lists groups from GrupSg, with a narrower description column (150 instead of
                // 250).
                if (VelvoRia.Config.Configuration.DevelopmentMode)
                {
                    objFormBusquedaGrupos.InsertarColumna("SG_CODIGO", "Rol", "SegRoles");
                    objFormBusquedaGrupos.InsertarColumna("SG_DENOMINACION", "Denominación", "SegRoles");
                    objFormBusquedaGrupos.SetTamañoColumna("SG_CODIGO", 90);
                    objFormBusquedaGrupos.SetTamañoColumna("SG_DENOMINACION", 250);
                    objFormBusquedaGrupos.SetVisibleButtonCrearRegistro(false);
                    objFormBusquedaGrupos.Inicializar("Búsqueda de Roles", "Roles", "SegRoles", objDataTableEmpresa);
                }
                else
                {
                    objFormBusquedaGrupos.InsertarColumna("GRUPCOD", "Grupo", "GrupSg");
                    objFormBusquedaGrupos.InsertarColumna("GRUPDEN", "Denominación", "GrupSg");
                    objFormBusquedaGrupos.SetTamañoColumna("GRUPCOD", 90);
                    objFormBusquedaGrupos.SetTamañoColumna("GRUPDEN", 150);
                    objFormBusquedaGrupos.SetVisibleButtonCrearRegistro(false);
                    objFormBusquedaGrupos.Inicializar("Búsqueda de Grupos", "Grupos", "GrupSg", objDataTableEmpresa);
                }
                
                // Both branches have already called Inicializar, so buscar and ShowDialog run the
                // same way whichever table was chosen.
                objFormBusquedaGrupos.buscar();
                objFormBusquedaGrupos.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }


        /// <summary>
        /// Print-model picker over MODIMPPB. It has a wide 350 description column and no custom
        /// query.
        /// </summary>
        public static DataTable ModeloImpresion()
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda objFormBusquedaModeloImpresion = new FormBusqueda(
                    Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaModeloImpresion.InsertarColumna("DOMMODICOD", "Código", "MODIMPPB");
                objFormBusquedaModeloImpresion.InsertarColumna("DOMMODIDES", "Descripción Modelo Impresion", "MODIMPPB");
                objFormBusquedaModeloImpresion.SetTamañoColumna("DOMMODICOD", 80);
                objFormBusquedaModeloImpresion.SetTamañoColumna("DOMMODIDES", 350);
                objFormBusquedaModeloImpresion.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaModeloImpresion.Inicializar("Búsqueda de Modelo Impresion", "MODIMPPB", "MODIMPPB", objDataTableEmpresa);
                objFormBusquedaModeloImpresion.buscar();
                objFormBusquedaModeloImpresion.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Line picker over TeBDom, showing five columns: line number, company, accounting account,
        /// DC and bank account. Each is 120 wide except the 60-wide line number.
        /// </summary>
        public static DataTable Lineas()
        {
            try
            {
                DataTable objDataTableEmpresa = new DataTable();
                FormBusqueda objFormBusquedaEmpresas = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaEmpresas.InsertarColumna("BaRDNro", "Linea", "TeBDom");
                objFormBusquedaEmpresas.InsertarColumna("BaRDEmC", "Empresa", "TeBDom");
                objFormBusquedaEmpresas.InsertarColumna("BaRDCtC", "Cta. Contable", "TeBDom");
                objFormBusquedaEmpresas.InsertarColumna("BaRDDC", "DC ", "TeBDom");
                objFormBusquedaEmpresas.InsertarColumna("BaRDCtB", "Cta. Bancaria", "TeBDom");
                objFormBusquedaEmpresas.SetTamañoColumna("BaRDNro", 60);
                objFormBusquedaEmpresas.SetTamañoColumna("BaRDEmC", 120);
                objFormBusquedaEmpresas.SetTamañoColumna("BaRDCtC", 120);
                objFormBusquedaEmpresas.SetTamañoColumna("BaRDDC", 120);
                objFormBusquedaEmpresas.SetTamañoColumna("BaRDCtB", 120);
                objFormBusquedaEmpresas.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaEmpresas.Inicializar("Búsqueda de Lineas", "Lineas", "TeBDom", objDataTableEmpresa);
                objFormBusquedaEmpresas.buscar();
                objFormBusquedaEmpresas.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Promotion picker over PROMOCIO with no filter. It shares its name with the overload
        /// below, which takes a code prefix. This is the only promotion search here that sorts by
        /// code.
        /// </summary>
        public static System.Data.DataTable Promociones()
        {
            try
            {
                System.Data.DataTable objDataTablePromocion = new System.Data.DataTable();
                Zalvovex.Interfaces.FormBusqueda objFormBusquedaPromociones = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaPromociones.InsertarEncabezado("PROMCOD", "Código","PROMOCIO");
                objFormBusquedaPromociones.InsertarEncabezado("PROMDEN", "Denominación","PROMOCIO");
                objFormBusquedaPromociones.InsertarColumna("PROMCOD", "Código","PROMOCIO");
                objFormBusquedaPromociones.InsertarColumna("PROMDEN", "Denominación","PROMOCIO");
                objFormBusquedaPromociones.SetTamañoColumna("PROMCOD", 120);
                objFormBusquedaPromociones.SetTamañoColumna("PROMDEN", 200);                
                // Same ascending-by-code sort request that Empresas makes on its code column.
                objFormBusquedaPromociones.setOrdenarPorColumna("PROMCOD", true);
                objFormBusquedaPromociones.SetVisibleButtonCrearRegistro(false);                
                objFormBusquedaPromociones.Inicializar("Búsqueda de Promociones", "Promoción", "PROMOCIO", objDataTablePromocion);

                String strSQL = "SELECT PROMCOD, PROMDEN FROM PROMOCIO ";
                objFormBusquedaPromociones.setSelectBusqueda(strSQL);
                objFormBusquedaPromociones.buscar();
                objFormBusquedaPromociones.ShowDialog();
                return objDataTablePromocion;
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }


        /// <summary>
        /// Promotion picker limited to the promotions that USERSG2 links to the given user. It
        /// filters by the user passed in, not by the user stored in DatosUserGeneral.
        /// </summary>
        public static System.Data.DataTable PromocionesUsuario(string sUser)
        {
            try
            {
                System.Data.DataTable objDataTablePromocion   = new System.Data.DataTable();
                Zalvovex.Interfaces.FormBusqueda objFormBusquedaPromociones = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaPromociones.InsertarEncabezado("PROMCOD", "Código", "PROMOCIO"  );
                objFormBusquedaPromociones.InsertarEncabezado("PROMDEN", "Denominación", "PROMOCIO" );
                objFormBusquedaPromociones.InsertarColumna("PROMCOD", "Código", "PROMOCIO"        );
                objFormBusquedaPromociones.InsertarColumna("PROMDEN", "Denominación", "PROMOCIO"  );
                objFormBusquedaPromociones.SetTamañoColumna("PROMCOD", 120);
                objFormBusquedaPromociones.SetTamañoColumna("PROMDEN", 200);
                objFormBusquedaPromociones.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaPromociones.Inicializar("Búsqueda de Promociones", "Promocion", "PROMOCIO", objDataTablePromocion);

                // sUser is trimmed and its single quotes are doubled inside the literal. A null
                // sUser throws NullReferenceException at Trim. An empty or all-space sUser
                // compares USERCOD with '', which matches only rows whose code is empty.
                String strSQL = "SELECT PROMCOD, PROMDEN FROM PROMOCIO WHERE PROMCOD IN ( SELECT USPROMCOD FROM USERSG2 WHERE USERCOD = '" + sUser.Trim().Replace("'", "''") + "' )";
                objFormBusquedaPromociones.setSelectBusqueda(strSQL);
                objFormBusquedaPromociones.buscar();
                objFormBusquedaPromociones.ShowDialog();
                return objDataTablePromocion;
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Promotion picker filtered to codes that begin with sPrefijoCodigo. Here the SELECT
        /// string is built before Inicializar, but it is still passed to setSelectBusqueda after
        /// it.
        /// </summary>
        public static System.Data.DataTable Promociones(string sPrefijoCodigo)
        {
            try
            {
                System.Data.DataTable objDataTablePromocion = new System.Data.DataTable();
                BBDD oBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                Zalvovex.Interfaces.FormBusqueda FormBusquedaPromociones = new Zalvovex.Interfaces.FormBusqueda(oBBDD);
                FormBusquedaPromociones.InsertarEncabezado("PROMCOD", "Código", "PROMOCIO");
                FormBusquedaPromociones.InsertarEncabezado("PROMDEN", "Denominación", "PROMOCIO");
                FormBusquedaPromociones.InsertarColumna("PROMCOD", "Código", "PROMOCIO");
                FormBusquedaPromociones.InsertarColumna("PROMDEN", "Denominación", "PROMOCIO");
                FormBusquedaPromociones.SetTamañoColumna("PROMCOD", 120);
                FormBusquedaPromociones.SetTamañoColumna("PROMDEN", 200);
                FormBusquedaPromociones.SetVisibleButtonCrearRegistro(false);
                // The prefix gets a trailing % for LIKE, so "P1" gives "P1%" and matches codes
                // such as P10 or P1A. A null prefix concatenates as empty in C#, giving "%", which
                // matches every non-null code. Any % or _ inside the prefix also act as wildcards.
                String strSQL = "SELECT PROMCOD, PROMDEN FROM PROMOCIO WHERE PROMCOD LIKE " + oBBDD.SQL.TratarCadena(sPrefijoCodigo + "%");
                FormBusquedaPromociones.Inicializar("Búsqueda de Promociones", "Promocion", "PROMOCIO", objDataTablePromocion);
                FormBusquedaPromociones.setSelectBusqueda(strSQL);
                FormBusquedaPromociones.buscar();
                FormBusquedaPromociones.ShowDialog();
                return objDataTablePromocion;
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Promotion picker that also shows the owning company column PromEmIBC. It has no custom
        /// SELECT, so, unlike PromocionesUsuario, this method applies no user filter of its own.
        /// </summary>
        public static System.Data.DataTable PromocionesPermitidas()
        {
            try
            {
                System.Data.DataTable objDataTablePromocion = new System.Data.DataTable();
                Zalvovex.Interfaces.FormBusqueda objFormBusquedaPromociones = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaPromociones.InsertarEncabezado("PROMCOD", "Promocion", "PROMOCIO");
                objFormBusquedaPromociones.InsertarEncabezado("PROMDEN", "Denominación", "PROMOCIO");
                objFormBusquedaPromociones.InsertarEncabezado("PromEmIBC", "Empresa", "PROMOCIO");
                objFormBusquedaPromociones.InsertarColumna("PROMCOD", "Promocion", "PROMOCIO");
                objFormBusquedaPromociones.InsertarColumna("PROMDEN", "Denominación", "PROMOCIO");
                objFormBusquedaPromociones.InsertarColumna("PromEmIBC", "Empresa", "PROMOCIO");
                objFormBusquedaPromociones.SetTamañoColumna("PROMCOD", 120);
                objFormBusquedaPromociones.SetTamañoColumna("PROMDEN", 180);
                objFormBusquedaPromociones.SetTamañoColumna("PromEmIBC", 120);
                objFormBusquedaPromociones.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaPromociones.Inicializar("Búsqueda de Promociones", "Promocion", "PROMOCIO", objDataTablePromocion);
                objFormBusquedaPromociones.buscar();
                objFormBusquedaPromociones.ShowDialog();
                return objDataTablePromocion;
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Bank-account picker over TeBan. Each row carries the bank and agency denominations
        /// fetched by the joins below.
        /// </summary>
        public static System.Data.DataTable Banco()
        {
            try
            {
                System.Data.DataTable objDataTablePromocion = new System.Data.DataTable();
                Zalvovex.Interfaces.FormBusqueda objFormBusquedaPromociones = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaPromociones.InsertarEncabezado("BARCOD", "Código", "TEBAN");
                objFormBusquedaPromociones.InsertarEncabezado("BARDEN", "Denominación", "TEBAN");
                objFormBusquedaPromociones.InsertarEncabezado("BARBANC", "Entidad", "TEBAN");
                objFormBusquedaPromociones.InsertarEncabezado("BANDEN", "Denominación", "BANCOS");
                objFormBusquedaPromociones.InsertarEncabezado("BARAGEC", "Agencia", "TEBAN");
                objFormBusquedaPromociones.InsertarEncabezado("AGEDEN", "Denominación", "AGENCIA");
                objFormBusquedaPromociones.InsertarColumna("BARCOD", "Código", "TEBAN");
                objFormBusquedaPromociones.InsertarColumna("BARDEN", "Denominación", "TEBAN");
                objFormBusquedaPromociones.InsertarColumna("BARBANC", "Entidad", "TEBAN");
                objFormBusquedaPromociones.InsertarColumna("BANDEN", "Denominación", "BANCOS");
                objFormBusquedaPromociones.InsertarColumna("BARAGEC", "Agencia", "TEBAN");
                objFormBusquedaPromociones.InsertarColumna("AGEDEN", "Denominación", "AGENCIA");
                objFormBusquedaPromociones.SetTamañoColumna("BARCOD", 120);
                objFormBusquedaPromociones.SetTamañoColumna("BARDEN", 250);
                objFormBusquedaPromociones.SetTamañoColumna("BARBANC", 120);
                objFormBusquedaPromociones.SetTamañoColumna("BANDEN", 250);
                objFormBusquedaPromociones.SetTamañoColumna("BARAGEC", 120);
                objFormBusquedaPromociones.SetTamañoColumna("AGEDEN", 250);
                objFormBusquedaPromociones.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaPromociones.Inicializar("Búsqueda de Bancos", "Bancos", "TEBAN", objDataTablePromocion);
                // Both joins are LEFT JOINs, so an account whose BARBANC or BARAGEC has no match
                // in Bancos or Agencias still appears, with BANDEN or AGEDEN null.
                String strSQL = "SELECT BARCOD, BARDEN, BARBANC, BANDEN, BARAGEC, AGEDEN FROM TeBan LEFT JOIN Bancos ON " +
                                " BANCOD =  BARBANC LEFT JOIN Agencias ON AGECOD = BARAGEC" ;                    
                objFormBusquedaPromociones.setSelectBusqueda(strSQL);
                objFormBusquedaPromociones.buscar();
                objFormBusquedaPromociones.ShowDialog();
                return objDataTablePromocion;
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Tax-zone picker over ZONTRI, with code and description columns and no custom query.
        /// </summary>
        public static System.Data.DataTable ZonasTributarias()
        {
            try
            {
                System.Data.DataTable objDataTableEmpresa = new System.Data.DataTable();
                Zalvovex.Interfaces.FormBusqueda objFormBusquedaEmpresas = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());                
                objFormBusquedaEmpresas.InsertarColumna("ZTCOD", "Código", "ZONTRI");
                objFormBusquedaEmpresas.InsertarColumna("ZTDES", "Descripcion", "ZONTRI");
                objFormBusquedaEmpresas.SetTamañoColumna("ZTCOD", 53);
                objFormBusquedaEmpresas.SetTamañoColumna("ZTDES", 120);
                objFormBusquedaEmpresas.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaEmpresas.Inicializar("Búsqueda de Zonas Tributarias", "ZONTRI", "ZONTRI", objDataTableEmpresa);
                objFormBusquedaEmpresas.buscar();
                objFormBusquedaEmpresas.ShowDialog();
                return objDataTableEmpresa;
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// These static form and button pairs live beyond a single call, so event handlers can
        /// reach the dialog that raised them.
        /// </summary>
        static Zalvovex.Interfaces.FormBusqueda objFormBusquedaConductores;
        static WelriTor.ZalvovexButton objButtonCrearConductor;

        static Zalvovex.Interfaces.FormBusqueda objFormBusquedaMatriculas;
        static WelriTor.ZalvovexButton objButtonCrearMatriculas;

        static Zalvovex.Interfaces.FormBusqueda objFormBusquedaProveedores;
        static WelriTor.ZalvovexButton objButtonCrearProveedores;

        static Zalvovex.Interfaces.FormBusqueda objFormBusquedaDocumentosPosibles;
        static WelriTor.ZalvovexButton objButtonCrearDocumentosPosibles;

        static Zalvovex.Interfaces.FormBusqueda objFormBusquedaFacturas;

        static Zalvovex.Interfaces.FormBusqueda objFormBusquedaClienteReserva;
        /// <summary>
        /// Unlike the pairs above, this button starts with its own ZalvovexButton instance from the
        /// field initializer.
        /// </summary>
        static WelriTor.ZalvovexButton objButtonCrearClienteReserva = new WelriTor.ZalvovexButton(); 

        /// <summary>
        /// Holds the most recent course dialog. objButtonCrearCursos_Click hides whatever this
        /// field refers to when the handler runs.
        /// </summary>
        static Zalvovex.Interfaces.FormBusqueda objFormBusquedaCursos;
        /// <summary>
        /// The initial instance is replaced on every call to Cursos by the dialog's own create
        /// button. After Cursos has run, this field no longer refers to the object created here.
        /// </summary>
        static WelriTor.ZalvovexButton objButtonCrearCurso = new WelriTor.ZalvovexButton();

        /// <summary>
        /// Course picker over Cursos. It is the only search in this file that shows the
        /// create-record button and wires its Click event. The dialog is stored in a static field
        /// rather than a local variable, so the handler can reach it.
        /// </summary>
        public static System.Data.DataTable Cursos()
        {
            try
            {
                System.Data.DataTable objDataTableTrabajadores = new System.Data.DataTable();
                // Each call creates a new dialog and overwrites the static field. The handler
                // therefore always acts on the latest course dialog.
                objFormBusquedaCursos = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Takes the button that belongs to this dialog instance, so the Click subscription
                // below targets the button the user actually sees.
                objButtonCrearCurso = objFormBusquedaCursos.GetButtonCrearRegistro();
                // The handler is attached to the new dialog's button on each call. Because each
                // call creates its own dialog, a subscription never carries over to a later one.
                objButtonCrearCurso.Click += new System.EventHandler(objButtonCrearCursos_Click);
                objFormBusquedaCursos.InsertarColumna("CURCOD", "Código", "CURSOS");
                objFormBusquedaCursos.InsertarColumna("CURDES", "Descripcion", "CURSOS");
                objFormBusquedaCursos.SetTamañoColumna("CURCOD", 53);
                objFormBusquedaCursos.SetTamañoColumna("CURDES", 120);
                // Set to true only here. Every other search in this file passes false and has no
                // handler for the button.
                objFormBusquedaCursos.SetVisibleButtonCrearRegistro(true);
                objFormBusquedaCursos.Inicializar("Búsqueda de Cursos", "Cursos", "Cursos", objDataTableTrabajadores);
                objFormBusquedaCursos.buscar();
                objFormBusquedaCursos.ShowDialog();
                return objDataTableTrabajadores;
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Click handler for the course dialog's create button. It hides the search dialog and
        /// opens the course/worker form modally from the cost-imputation module. Errors are logged
        /// and shown to the user instead of being rethrown.
        /// </summary>
        public static void objButtonCrearCursos_Click(object sender, EventArgs e)
        {
            try
            {
                // The search dialog is hidden first, so it is off screen while the course form
                // runs modally.
                objFormBusquedaCursos.Hide();
                // ShowDialog blocks this handler until the course/worker form closes.
                Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.getFormCursosTrabajador().ShowDialog();                
            }
            #region Excepción
            catch (Exception objException)
            {                
                // Exceptions are logged before the standard error message is shown, and none
                // propagate out of the event handler.
                Log.LogException(objException);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
            }
            #endregion
        }

        #region Ofertas

        /// <summary>
        /// Static search dialogs for offers, clients, products, works, chapters, users, studies,
        /// construction, offer types and client-user searches. Each one survives between calls,
        /// like objFormBusquedaCursos.
        /// </summary>
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarOferta;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarCliente;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarProducto;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarObras;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarCapitulos;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarUsuario;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarEstudio;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarConstruccion;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarTipoOferta;
        static Zalvovex.Interfaces.FormBusqueda objFormBuscarClienteUsuario;
        
        /// <summary>
        /// Each create button starts as a fresh ZalvovexButton from its initializer.
        /// objButtonCrearCliente is the one the static constructor wires to a Click handler.
        /// </summary>
        static WelriTor.ZalvovexButton objButtonCrearOferta = new WelriTor.ZalvovexButton();
        static WelriTor.ZalvovexButton objButtonCrearCliente = new WelriTor.ZalvovexButton();
        static WelriTor.ZalvovexButton objButtonCrearTecnicoOcomercial = new WelriTor.ZalvovexButton();
        static WelriTor.ZalvovexButton objButtonCrearUsuario = new WelriTor.ZalvovexButton();
        static WelriTor.ZalvovexButton objButtonCrearEstudio = new WelriTor.ZalvovexButton();
        static WelriTor.ZalvovexButton objButtonCrearConstruccion = new WelriTor.ZalvovexButton();
        static WelriTor.ZalvovexButton objButtonCrearTipoOferta = new WelriTor.ZalvovexButton();        
        #endregion

        #region varios

        /// <summary>
        /// Picker over GRUPOSV_, where the status code is turned into text in SQL.
        /// SetSeleccionRestrictiva is given the same "Activo" text that the SELECT produces.
        /// </summary>
        public static System.Data.DataTable GruposV_()
        {
            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                Zalvovex.Interfaces.FormBusqueda objFormBusqueda = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("COGRUCOD", "Código", "GruposV_");
                objFormBusqueda.InsertarEncabezado("COGRUDSC", "Descripción", "GruposV_");
                objFormBusqueda.InsertarEncabezado("COGRUEST", "Estado (A-I)", "GruposV_");
                objFormBusqueda.InsertarColumna("COGRUCOD", "Código", "GruposV_");
                objFormBusqueda.InsertarColumna("COGRUDSC", "Descripción", "GruposV_");
                objFormBusqueda.InsertarColumna("COGRUEST", "Estado", "GruposV_");
                objFormBusqueda.SetTamañoColumna("COGRUCOD", 53);
                objFormBusqueda.SetTamañoColumna("COGRUDSC", 200);
                objFormBusqueda.SetTamañoColumna("COGRUEST", 120);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                // The value "Activo" must match the text produced by the CASE expression below. If
                // the label in the SQL changed, this setting would no longer refer to any value in
                // the column.
                objFormBusqueda.SetSeleccionRestrictiva("COGRUEST", "Activo");
                objFormBusqueda.Inicializar("Búsqueda de Grupos de Vendedores", "GruposV_", "GruposV_", objDataTable);

                // The CASE gives "Activo" only for 'A'. Every other stored value, including NULL,
                // becomes "Inactivo", and the result keeps the column name COGRUEST so the
                // configured column still matches.
                String strSQL = "SELECT COGRUCOD, COGRUDSC, case when COGRUEST = 'A' then 'Activo' else 'Inactivo' end AS COGRUEST FROM GRUPOSV_";
                objFormBusqueda.setSelectBusqueda(strSQL);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTable;
            }
            #region Excepción
            catch (System.Exception exc)
            {
                throw exc;
            }
            #endregion
        }

        /// <summary>
        /// Qualification-type picker over TIPCUAL. Its SELECT names the same two columns it
        /// declares.
        /// </summary>
        public static System.Data.DataTable TipCual()
        {
            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                Zalvovex.Interfaces.FormBusqueda objFormBusqueda = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("PRRCUACOD", "Código", "TipCual");
                objFormBusqueda.InsertarColumna("PRRCUADES", "Descripción", "TipCual");
                objFormBusqueda.SetTamañoColumna("PRRCUACOD", 60);
                objFormBusqueda.SetTamañoColumna("PRRCUADES", 200);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Tipo Cualificación", "TipCual", "TipCual", objDataTable);

                String strSQL = "SELECT PRRCUACOD, PRRCUADES FROM TIPCUAL";
                objFormBusqueda.setSelectBusqueda(strSQL);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTable;
            }
            #region Excepción
            catch (System.Exception exc)
            {
                throw exc;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Same GRUPOSV_ source as GruposV_, with two extra columns, start date and end date.
        /// Unlike GruposV_, it sets no restrictive selection on status.
        /// </summary>
        public static System.Data.DataTable GruposV_Filtros()
        {
            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                Zalvovex.Interfaces.FormBusqueda objFormBusqueda = new Zalvovex.Interfaces.FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("COGRUCOD", "Código de Grupo", "GruposV_");
                objFormBusqueda.InsertarEncabezado("COGRUDSC", "Descripción", "GruposV_");
                objFormBusqueda.InsertarEncabezado("COGRUEST", "Estado (A-I)", "GruposV_");
                objFormBusqueda.InsertarColumna("COGRUCOD", "Código", "GruposV_");
                objFormBusqueda.InsertarColumna("COGRUDSC", "Descripción", "GruposV_");
                objFormBusqueda.InsertarColumna("COGRUFEI", "Fecha Inicio", "GruposV_");
                objFormBusqueda.InsertarColumna("COGRUFEF", "Fecha Fin", "GruposV_");
                objFormBusqueda.InsertarColumna("COGRUEST", "Estado", "GruposV_");
                objFormBusqueda.SetTamañoColumna("COGRUCOD", 60);
                objFormBusqueda.SetTamañoColumna("COGRUDSC", 200);
                objFormBusqueda.SetTamañoColumna("COGRUFEI", 80);
                objFormBusqueda.SetTamañoColumna("COGRUFEF", 80);
                objFormBusqueda.SetTamañoColumna("COGRUEST", 90);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Grupos de Vendedores", "GruposV_", "GruposV_", objDataTable);

                // Uses the same CASE mapping as GruposV_: 'A' becomes Activo and anything else,
                // NULL included, becomes Inactivo. COGRUFEI and COGRUFEF are returned as stored,
                // with no conversion.
                String strSQL = "SELECT COGRUCOD, COGRUDSC, COGRUFEI, COGRUFEF, case when COGRUEST = 'A' then 'Activo' else 'Inactivo' end AS COGRUEST FROM GRUPOSV_";                                 
                objFormBusqueda.setSelectBusqueda(strSQL);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDataTable;
            }
            #region Excepción
            catch (System.Exception exc)
            {
                throw exc;
            }
            #endregion            
        }

        #endregion
    }
}

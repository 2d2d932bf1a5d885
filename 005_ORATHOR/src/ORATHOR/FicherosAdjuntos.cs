/*
 * Opens modal dialogs that show the files attached to a record. Productos, Promocion and Pedidos
 * build a query and two parallel lists of filter column names and values. They pass these to
 * Zalvovex.Interfaces.FormFicherosAdjuntos with a table name and the main connection. Facturas,
 * FacturasAlbaranes, Trabajador and Obras read the record through a shared ICore and show a bound
 * form only when the read returns an object. The ICore lives in a static field that getCore
 * creates on first use and every later call reuses.
 */
using System;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using VelvoRia.Core;
using System.Collections;

namespace ORATHOR
{
    public class FicherosAdjuntos
    {
        /// <summary>
        /// Passed as the third constructor argument of CargarDocumentoFacturaBoundForm. This lets
        /// the one form class tell a FacturasAlbaranes call ("A") from a Facturas call ("F").
        /// </summary>
        private const string PANTALLA_AlBARAN="A";
        private const string PANTALLA_FACTURA="F";
        /// <summary>
        /// Shared by every method that reads through getCore. It stays null until the first such
        /// call.
        /// </summary>
        private static ICore core = null;

        public static void Productos(string sCodProducto, VelvoRia.LogicaNegocio.Enumerados.TipoFichero eTipoFichero)
        {
            try
            {
                // The query is built for this product code and file type. The same code then
                // becomes the single ProdCod filter value, and the field list and value list pair
                // up by index.
                String sConsulta = VelvoRia.SQLOrathor.Tablas.Net08ProductosArchivos.SelectGetFicherosAdjuntos(sCodProducto,eTipoFichero,BBDDOrathor.GetConexionPrincipal());
                ArrayList aFiltrosCampos = new ArrayList(1);
                aFiltrosCampos.Add("ProdCod");
                ArrayList aFiltrosValores = new ArrayList(1);
                aFiltrosValores.Add(sCodProducto);
                Zalvovex.Interfaces.FormFicherosAdjuntos objFA = new Zalvovex.Interfaces.FormFicherosAdjuntos(
                    "ProductoArchivoCodigo", aFiltrosCampos, aFiltrosValores, "NET08ProductosArchivos", sConsulta, eTipoFichero,BBDDOrathor.GetConexionPrincipal());
                // ShowDialog blocks until the user closes the dialog, so the method returns only
                // after that.
                objFA.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure, including one raised while the dialog is open, is passed on to the
                // caller.
                throw ex;
            }

        }

        public static void Facturas(VelvoRia.LogicaNegocio.Enumerados.TipoFichero eTipoFichero, String sEmpresa, String sTipoDocumento, String sCodProveedor, String sNumFactura, String sFecha)
        {
            try
            {

                // Int32.Parse and DateTime.Parse throw on a null or badly formatted supplier code
                // or date, for example "abc". The read is then never attempted, and the exception
                // reaches the caller. DateTime.Parse uses the current culture, so the same date
                // text can parse differently under other regional settings.
                VelvoRia.Core.ImputacionCostos.FacturaDeCompra facturaDeCompra = getCore().readFacturaDeCompra(sEmpresa, sTipoDocumento, Int32.Parse(sCodProveedor), sNumFactura, DateTime.Parse(sFecha));
                // When the read returns null, the method ends without showing anything or
                // signalling it to the caller.
                if (facturaDeCompra != null)
                {
                    VelvoRia.WinForms.ModuloImputacionCostos.Facturas.CargarDocumentoFacturaBoundForm formCargarDocumentoPresupuesto =
                        new VelvoRia.WinForms.ModuloImputacionCostos.Facturas.CargarDocumentoFacturaBoundForm(facturaDeCompra, eTipoFichero.ToString(), PANTALLA_FACTURA);
                    formCargarDocumentoPresupuesto.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void Promocion(string sPromocion, VelvoRia.LogicaNegocio.Enumerados.TipoFichero eTipoFichero)
        {
            try
            {
                // Same path as Productos, with PromCod as the one filter column and
                // NET08PromocionesArchivos as the table.
                String sConsulta = VelvoRia.SQLOrathor.Tablas.Net08PromocionesArchivos.SelectGetFicherosAdjuntos(sPromocion, eTipoFichero, BBDDOrathor.GetConexionPrincipal());
                ArrayList aFiltrosCampos = new ArrayList(1);
                aFiltrosCampos.Add("PromCod");
                ArrayList aFiltrosValores = new ArrayList(1);
                aFiltrosValores.Add(sPromocion);
                Zalvovex.Interfaces.FormFicherosAdjuntos objFA = new Zalvovex.Interfaces.FormFicherosAdjuntos(
                    "PromocionArchivoCodigo", aFiltrosCampos, aFiltrosValores, "NET08PromocionesArchivos", sConsulta, eTipoFichero,BBDDOrathor.GetConexionPrincipal());
                objFA.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        
        public static void Trabajador(String sCodTrabajador, VelvoRia.LogicaNegocio.Enumerados.TipoFichero eTipoFichero)
        {
            try
            {

                // A non-numeric worker code makes Int32.Parse throw before any read, and the catch
                // rethrows it. A null result from the read skips the dialog silently.
                VelvoRia.Core.ImputacionCostos.Ficheros.TrabajadorOrathor trabajadorOrathor = getCore().readTrabajadorOrathor(Int32.Parse(sCodTrabajador));
                if (trabajadorOrathor != null)
                {
                    VelvoRia.WinForms.ModuloImputacionCostos.Trabajador.CargarDocumentoTrabajadorBoundForm formCargarDocumentoTrabajador =
                        new VelvoRia.WinForms.ModuloImputacionCostos.Trabajador.CargarDocumentoTrabajadorBoundForm(trabajadorOrathor, eTipoFichero.ToString());
                    formCargarDocumentoTrabajador.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void Obras(VelvoRia.LogicaNegocio.Enumerados.TipoFichero eTipoFichero, String sCodObras)
        {
            try
            {

                // The works code is passed to the read as text without parsing, so no format error
                // can arise at this step.
                VelvoRia.Core.PresupuestosObra.Obras.ObraOrathor obraOrathor = getCore().readObraOrathor(sCodObras);
                if (obraOrathor != null)
                {
                    VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.CargarDocumentoBoundForm formCargarDocumento =
                        new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.CargarDocumentoBoundForm(obraOrathor, eTipoFichero.ToString());
                    formCargarDocumento.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void Pedidos(VelvoRia.LogicaNegocio.Enumerados.TipoFichero eTipoFichero, String sEmpresa, String iCodPedido)
        {
            try
            {
                // Convert.ToInt64 parses the order code text. A non-numeric value throws
                // FormatException. Unlike the other methods, the catch here only writes the
                // exception to BrariTor.Log, so no dialog appears and the caller sees no error.
                String sConsulta = getCore().SelectGetFicherosAdjuntos(sEmpresa, Convert.ToInt64(iCodPedido),eTipoFichero.ToString());
                // Only two filter pairs are added. PeEmp pairs with the trimmed company and PeCont
                // with the trimmed order code, so " 01 " becomes "01".
                ArrayList aFiltrosCampos = new ArrayList(5);
                aFiltrosCampos.Add("PeEmp");
                aFiltrosCampos.Add("PeCont");
                ArrayList aFiltrosValores = new ArrayList(5);
                aFiltrosValores.Add(sEmpresa.Trim());
                aFiltrosValores.Add(iCodPedido.ToString().Trim());
                Zalvovex.Interfaces.FormFicherosAdjuntos objFA = new Zalvovex.Interfaces.FormFicherosAdjuntos(
                    "PeArchNro", aFiltrosCampos, aFiltrosValores, "Net07PedidosArchivos", sConsulta, eTipoFichero, BBDDOrathor.GetConexionPrincipal());
                objFA.ShowDialog();
            }
            catch (Exception ex)
            { BrariTor.Log.LogException(ex); }
        }

        public static void FacturasAlbaranes(VelvoRia.LogicaNegocio.Enumerados.TipoFichero eTipoFichero, String sEmpresa, String sTipoDocumento, String sCodProveedor, String sNumFactura, String sFecha)
        {
            try
            {

                // Same flow as Facturas, but the read goes through readAlbaranesDeCompra and
                // passes PANTALLA_AlBARAN. Both kinds of record therefore share
                // CargarDocumentoFacturaBoundForm.
                VelvoRia.Core.ImputacionCostos.AlbaranesDeCompra albaranesDeCompra = getCore().readAlbaranesDeCompra(sEmpresa, sTipoDocumento, Int32.Parse(sCodProveedor), sNumFactura, DateTime.Parse(sFecha));
                if (albaranesDeCompra != null)
                {
                    VelvoRia.WinForms.ModuloImputacionCostos.Facturas.CargarDocumentoFacturaBoundForm formCargarDocumentoPresupuesto =
                        new VelvoRia.WinForms.ModuloImputacionCostos.Facturas.CargarDocumentoFacturaBoundForm(albaranesDeCompra, eTipoFichero.ToString(), PANTALLA_AlBARAN);
                    formCargarDocumentoPresupuesto.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        
        /// <summary>
        /// Devuelve la referencia al core del sistema.
        /// La primera vez que es llamado crear la referencia.
        /// </summary>
        /// <returns>Referencia al Core</returns>
        private static ICore getCore()
        {
            // The core is created lazily. Nothing in this class sets the field back to null, so
            // later calls return the same instance.
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        /// <summary>
        /// Libera la referencia al core
        /// </summary>
        private static void releaseCore()
        {
            // Disposes the shared core only if getCore has created one. If none exists, this does
            // nothing.
            if (core != null)
            {
                core.Dispose();
            }
        }
    }
}

#region Importaciones


using System;
using Zalvovex.BasesDatos;


#endregion


namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos
{


    /// <summary>
    /// Esta clase contiene todos los métodos referentes a la lógica del borrado de facturas de compras y albaranes
    /// </summary>
    public class LogicaBorrarFactura
    {


        #region Métodos Públicos



        /// <summary>
        /// Este método sirve para borra una factura de compras
        /// </summary>
        /// <param name="sCodigoEmpresa">Cadena que representa el código de la empresa</param>
        /// <param name="sNumeroFactura">Cadena que representa el número de factura</param>
        /// <param name="iCodigoProveedor">Entero que representa el código del proveedor</param>
        /// <param name="objDateTimeFechaFactura">Representa la fecha de la factura</param>
        /// <param name="objTransaccion">Objeto donde está alojada la conexión en curso</param>
        public static void EliminarFacturaDeCompras(string sCodigoEmpresa, string sNumeroFactura, long iCodigoProveedor,
                                                    DateTime objDateTimeFechaFactura, BBDD objTransaccion)
        {

            #region Procedimiento


            // Any exception from the delete reaches the caller, which leaves the transaction in
            // its hands to undo.
            try
            {
                // The deletion runs on the caller's open transaction, and this method neither
                // commits nor rolls it back, so the caller decides whether the removal is kept.
                VelvoRia.SQLOrathor.EstructuraLogica.Factura.BorrarFacturaDeCompras(sCodigoEmpresa, sNumeroFactura,
                                                                                    iCodigoProveedor, objDateTimeFechaFactura,
                                                                                    objTransaccion);

            }
            catch (GarlaVan.ZalvovexExceptionOld e)
            {
                // ZalvovexExceptionOld is caught apart from other exceptions but passed upward in the
                // same way.
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }


            #endregion
        }



        /// <summary>
        /// Este método sirve para borrar una factura de albaranes
        /// </summary>
        /// <param name="sCodigoEmpresa">Cadena que representa el código de la empresa</param>
        /// <param name="sNumeroFactura">Cadena que representa el número de factura</param>
        /// <param name="iCodigoProveedor">Entero que representa el código del proveedor</param>
        /// <param name="objDateTimeFechaFactura">Representa la fecha de la factura</param>
        /// <param name="objTransaccion">Objeto donde está alojada la conexión en curso</param>
        public static void EliminarFacturaDeAlbaranes(string sCodigoEmpresa, string sNumeroFactura, long iCodigoProveedor, 
                                                      DateTime objDateTimeFechaFactura, BBDD objTransaccion)
        {

            #region Procedimiento


            // Failures of the albaranes deletion are passed on to the caller as well, so a failed
            // delete is never silently ignored.
            try
            {
                // The albaranes invoice is deleted on the same open transaction, so the caller
                // commits or rolls back this removal together with the other cost allocation
                // steps.
                VelvoRia.SQLOrathor.EstructuraLogica.Factura.BorrarFacturaDeAlbaranes(sCodigoEmpresa, sNumeroFactura,
                                                                                         iCodigoProveedor, objDateTimeFechaFactura,
                                                                                         objTransaccion);

            }
            catch (GarlaVan.ZalvovexExceptionOld e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }


            #endregion
        }



        #endregion
    }
}

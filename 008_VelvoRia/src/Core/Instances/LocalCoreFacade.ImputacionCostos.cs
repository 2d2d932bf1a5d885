/*
 * Gives the facade its FacturaDeRecepcion operations through a FacturaDeRecepcionController
 * created on first use and cached in controllersInstances. One record is addressed by codEmpresa,
 * tipoDocumento, codProveedor, nroFactura and fecha, in that order. Reads and counts come back as
 * BusinessReadResult<FacturaDeRecepcion>, and writes, updates and deletes as BusinessResult; only
 * existsFacturaDeRecepcion returns a plain bool.
 */
using System;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        #region CoreServices

        #region FacturaRecepcion

        /// <summary>
        /// Uses the same per-facade cache pattern; the controller shares the facade's
        /// dataBaseAccess and commonAttributes.
        /// </summary>
        public FacturaDeRecepcionController getFacturaDeRecepcionController()
        {
            if (this.controllersInstances.Contains("FacturaDeRecepcionController"))
                return (FacturaDeRecepcionController)this.controllersInstances["FacturaDeRecepcionController"];

            FacturaDeRecepcionController controller = new FacturaDeRecepcionController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("FacturaDeRecepcionController", controller);

            return controller;
        }

        public bool existsFacturaDeRecepcion(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha)
        {
            return getFacturaDeRecepcionController().existsFacturaDeRecepcion(codEmpresa, tipoDocumento, codProveedor, nroFactura, fecha);
        }

        /// <summary>
        /// One of two processReadFacturaDeRecepcion overloads, chosen by argument list: five key
        /// values read one record, while a call such as processReadFacturaDeRecepcion("text", 20)
        /// binds to the search overload further down.
        /// </summary>
        public BusinessReadResult<FacturaDeRecepcion> processReadFacturaDeRecepcion(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha)
        {
            return getFacturaDeRecepcionController().processReadFacturaDeRecepcion(codEmpresa, tipoDocumento, codProveedor, nroFactura, fecha);
        }

        public BusinessReadResult<FacturaDeRecepcion> processCountFacturaDeRecepcionByFilter(string searchText)
        {
            return getFacturaDeRecepcionController().processCountFacturaDeRecepcionByFilter(searchText);
        }

        /// <summary>
        /// begin and end pass through unchanged, with searchText in the same form as for
        /// processCountFacturaDeRecepcionByFilter.
        /// </summary>
        public BusinessReadResult<FacturaDeRecepcion> processReadFacturaDeRecepcionByFilterPagination(string searchText, int begin, int end)
        {
            return getFacturaDeRecepcionController().processReadFacturaDeRecepcionByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Update and write both take the whole object and return the controller's BusinessResult.
        /// </summary>
        public BusinessResult processUpdateFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            return getFacturaDeRecepcionController().processUpdateFacturaDeRecepcion(facturaDeRecepcion);
        }

        public BusinessResult processWriteFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            return getFacturaDeRecepcionController().processWriteFacturaDeRecepcion(facturaDeRecepcion);
        }

        /// <summary>
        /// Delete has two overloads: by the five key values here, or by a FacturaDeRecepcion object
        /// below.
        /// </summary>
        public BusinessResult processDeleteFacturaDeRecepcion(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha)
        {
            return getFacturaDeRecepcionController().processDeleteFacturaDeRecepcion(codEmpresa, tipoDocumento, codProveedor, nroFactura, fecha);
        }

        public BusinessResult processDeleteFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            return getFacturaDeRecepcionController().processDeleteFacturaDeRecepcion(facturaDeRecepcion);
        }

        /// <summary>
        /// Search overload: takes searchText with a rows count instead of the five key values.
        /// </summary>
        public BusinessReadResult<FacturaDeRecepcion> processReadFacturaDeRecepcion(string searchText, int rows)
        {
            return getFacturaDeRecepcionController().processReadFacturaDeRecepcion(searchText, rows);
        }
        #endregion
        #endregion
    }
}

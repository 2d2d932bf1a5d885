/*
 * Gives the facade its CarPago operations by forwarding each call unchanged to a
 * CarPagoController. getCarPagoController creates that controller on first use and caches it per
 * facade, built on the facade's dataBaseAccess and commonAttributes. A single CarPago is addressed
 * by the five values eMIBCOD, cPPRO, cPFACNRO, cPFACFEC and cPREC; readCarPagoAgru replaces the
 * last of these with a long cPRECAGRU. The filter methods return string[][] rows, and the
 * actualizar and updateDocCP methods return the controller's bool.
 */
using System;

using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util.Cartera;
using VelvoRia.Core.Cartera.Pagos;
using System.Collections;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        #region CarPago

		/// <summary>
		/// Uses the same lazy per-facade cache as the other controllers; the key string in Contains
		/// and in Add must match.
		/// </summary>
		public CarPagoController getCarPagoController()
		{
			if (this.controllersInstances.Contains("CarPagoController"))
				return (CarPagoController)this.controllersInstances["CarPagoController"];

			CarPagoController controller = new CarPagoController(this.dataBaseAccess, this.commonAttributes);

			this.controllersInstances.Add("CarPagoController", controller);

			return controller;
		}
		
        public CarPago createCarPago()
        {
            return getCarPagoController().createCarPago();
        }
        /// <summary>
        /// Creates a CarPagoContainer, the type that the container overload of
        /// actualizarCarPagoDocCp takes.
        /// </summary>
        public CarPagoContainer createCarPagoContainer()
        {
            return getCarPagoController().createCarPagoContainer();
        }

        public bool existsCarPago(string eMIBCOD, int cPPRO, string cPFACNRO, DateTime cPFACFEC, int cPREC)
        {
            return getCarPagoController().existsCarPago(eMIBCOD, cPPRO, cPFACNRO, cPFACFEC, cPREC);
        }

        public CarPago readCarPago(string eMIBCOD, int cPPRO, string cPFACNRO, DateTime cPFACFEC, int cPREC)
        {
            return getCarPagoController().readCarPago(eMIBCOD, cPPRO, cPFACNRO, cPFACFEC, cPREC);
        }

        /// <summary>
        /// Grouped read: the fifth key is a long cPRECAGRU instead of the int cPREC that
        /// readCarPago uses.
        /// </summary>
        public CarPago readCarPagoAgru(string eMIBCOD, int cPPRO, string cPFACNRO, DateTime cPFACFEC, long cPRECAGRU)
        {
            return getCarPagoController().readCarPagoAgru(eMIBCOD, cPPRO, cPFACNRO, cPFACFEC, cPRECAGRU);
        }
        
        public string[][] getCarPagoByDesc(string searchText, int rows)
        {
            return getCarPagoController().getCarPagoByDesc(searchText, rows);
        }

        public void updateCarPago(CarPago carPago)
        {
            getCarPagoController().updateCarPago(carPago);
        }

        public void writeCarPago(CarPago carPago)
        {
            getCarPagoController().writeCarPago(carPago);
        }

        public void deleteCarPago(string eMIBCOD, int cPPRO, string cPFACNRO, DateTime cPFACFEC, int cPREC)
        {
            getCarPagoController().deleteCarPago(eMIBCOD, cPPRO, cPFACNRO, cPFACFEC, cPREC);
        }
        /// <summary>
        /// Filters by sCodeEmpresa and sTipo over the dtDesde to dtHasta range; the controller
        /// decides how the range bounds are treated.
        /// </summary>
        public string[][] getCarPagoByFilter(string sCodeEmpresa, string sTipo, DateTime dtDesde, DateTime dtHasta)
        {
            return getCarPagoController().getCarPagoByFilter(sCodeEmpresa,sTipo,dtDesde,dtHasta);
        }

        /// <summary>
        /// This method and getCarPagoNroAGRUByFilter both take a long iNroDcp; only the controller
        /// method they call differs.
        /// </summary>
        public string[][] getCarPagoNroDCPByFilter(string sCodeEmpresa, long iNroDcp)
        {
            return getCarPagoController().getCarPagoNroDCPByFilter(sCodeEmpresa,iNroDcp);
        }

        public string[][] getCarPagoNroAGRUByFilter(string sCodeEmpresa, long iNroDcp)
        {
            return getCarPagoController().getCarPagoNroAGRUByFilter(sCodeEmpresa, iNroDcp);
        }

        public string[][] getCarPagoLastWorksByFilter(string sCodeEmpresa, string sTipo, DateTime dtDesde, DateTime dtHasta)
        {
            return getCarPagoController().getCarPagoLastWorksByFilter(sCodeEmpresa, sTipo, dtDesde, dtHasta);
        }

        /// <summary>
        /// Two overloads share this name: this one takes sCodEmpresa and a whole CarPagoContainer,
        /// and the next takes a single DocCp plus five values identifying one record.
        /// </summary>
        public bool actualizarCarPagoDocCp(string sCodEmpresa, CarPagoContainer carPagoContainer)
        {
            return getCarPagoController().actualizarCarPagoDocCp(sCodEmpresa, carPagoContainer);
        }

        public bool actualizarCarPagoDocCp(DocCp doc, string empresa, int proveedor, string factura, DateTime fechaFactura, int recibo)
        {
            return getCarPagoController().actualizarCarPagoDocCp(doc, empresa, proveedor, factura, fechaFactura, recibo);
        }

        #endregion

        /// <summary>
        /// Declared outside the CarPago region but served by the same cached CarPagoController;
        /// carPagoByDateProv, DcpTip and bAgrupar are handed over without being read here.
        /// </summary>
        public bool updateDocCPFromCarPagoContainer(string sCodEmpresa, string sCodDom, string sNroPago, Hashtable carPagoByDateProv, string DcpTip, bool bAgrupar)
        {
            return getCarPagoController().updateDocCPFromCarPagoContainer(sCodEmpresa, sCodDom, sNroPago, carPagoByDateProv, DcpTip, bAgrupar);
        }
    }


}

/*
 * Gives the facade DocCp document operations and pagaré queries, forwarded to a DocCpController
 * that getDocCpController builds on first use and keeps in controllersInstances. A single DocCp is
 * addressed by the pair dCPEMP and dCPCONT. The two pagaré queries sit outside the DocCp region
 * but reach the same cached controller, and they return untyped ArrayList results whose contents
 * the controller decides.
 */
using System;
using System.Collections;

using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util.Cartera;
using VelvoRia.Core.Cartera.Pagos;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        #region DocCp

		public DocCpController getDocCpController()
		{
			if (this.controllersInstances.Contains("DocCpController"))
				return (DocCpController)this.controllersInstances["DocCpController"];

			DocCpController controller = new DocCpController(this.dataBaseAccess, this.commonAttributes);

			this.controllersInstances.Add("DocCpController", controller);

			return controller;
		}
		
        public DocCp createDocCp()
        {
            return getDocCpController().createDocCp();
        }
        public DocCpContainer createDocCpContainer()
        {
            return getDocCpController().createDocCpContainer();
        }

        /// <summary>
        /// dCPEMP and dCPCONT form the key that exists, read and delete all use.
        /// </summary>
        public bool existsDocCp(string dCPEMP, int dCPCONT)
        {
            return getDocCpController().existsDocCp(dCPEMP, dCPCONT);
        }

        public DocCp readDocCp(string dCPEMP, int dCPCONT)
        {
            return getDocCpController().readDocCp(dCPEMP, dCPCONT);
        }
        
        public string[][] getDocCpByDesc(string searchText,int rows)
        {
            return getDocCpController().getDocCpByDesc(searchText, rows);
        }

        public void updateDocCp(DocCp docCp)
        {
            getDocCpController().updateDocCp(docCp);
        }

        public void writeDocCp(DocCp docCp)
        {
            getDocCpController().writeDocCp(docCp);
        }

        /// <summary>
        /// Differs from writeDocCp only in calling the controller's writeDocCpInternal; the
        /// argument is the same.
        /// </summary>
        public void writeDocCpInternal(DocCp docCp)
        {
            getDocCpController().writeDocCpInternal(docCp);
        }

        public void deleteDocCp(string dCPEMP, int dCPCONT)
        {
            getDocCpController().deleteDocCp(dCPEMP, dCPCONT);
        }
        
        #endregion
        /// <summary>
        /// Takes serie and an integer range desde to hasta on top of the four arguments of
        /// getPagaresByFilterVto; all seven are forwarded in order.
        /// </summary>
        public ArrayList getPagaresByFilter(string empresa, string domiciliacion,
            int proveedor, DateTime vencimiento, string serie, int desde, int hasta)
        {
            return getDocCpController().getPagaresByFilter(empresa, domiciliacion, proveedor, vencimiento, serie, desde, hasta);
        }

        public ArrayList getPagaresByFilterVto(string empresa, string domiciliacion, int proveedor, DateTime vencimiento)
        {
            return getDocCpController().getPagaresByFilterVto(empresa, domiciliacion, proveedor, vencimiento);
        }
    }


}

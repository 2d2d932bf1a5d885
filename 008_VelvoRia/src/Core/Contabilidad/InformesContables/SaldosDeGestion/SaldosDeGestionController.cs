/*
 * Builds one ArrayList of sales and income rows, using the code tipoCC to choose which queries to
 * run on the object returned by getInstance(). The rows are appended in a fixed order: sales
 * invoices, certification invoices, fixed-asset invoices, fixed-asset income, then worker income.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Gestion;

namespace VelvoRia.Core.Contabilidad.InformesContables.SaldosDeGestion
{
    internal class SaldosDeGestionController : BaseController
    {
        public SaldosDeGestionController(DataBaseAccess dataBaseAccess,
            CommonAttributesContainer commonAtributes) :
            base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// The result keeps the order of its sources. "TT" runs all five queries. "OB" adds
        /// certification invoices to the sales invoices, "GI" adds the two fixed-asset queries and
        /// "GP" adds worker income. "PR", "GE", "CC" and a single space get sales invoices only,
        /// and any other code returns an empty list. For example, "GI" yields sales invoices, then
        /// fixed-asset invoices, then fixed-asset income.
        /// </summary>
        public ArrayList getVentas(string tipoCC, string codCentroCosto, DateTime fechaIni, DateTime fechaFin,bool bContabilizados, string empresaCC)
        {
            try
            {
                ArrayList listaVentas = new ArrayList();                
                ArrayList lstTemp = new ArrayList();
                if (tipoCC.Equals("TT") || tipoCC.Equals("PR") || tipoCC.Equals("GE") || tipoCC.Equals("GI") || tipoCC.Equals("GP") || tipoCC.Equals("OB") || tipoCC.Equals("CC") || tipoCC.Equals(" "))
                {
                    // Only this query receives tipoCC itself, and bContabilizados reaches only
                    // this query and the certification query.
                    lstTemp = getInstance().getFacturasVentas(tipoCC, codCentroCosto, fechaIni, fechaFin, bContabilizados, empresaCC);
                    listaVentas.AddRange(lstTemp);
                }
                if (tipoCC.Equals("TT") || tipoCC.Equals("OB"))
                {
                    lstTemp = getInstance().getFacturasCertificacion(codCentroCosto, fechaIni, fechaFin, bContabilizados, empresaCC);
                    listaVentas.AddRange(lstTemp);
                }
                if (tipoCC.Equals("TT") || tipoCC.Equals("GI"))
                {
                    lstTemp = getInstance().getFacturasInmovilizado(codCentroCosto, fechaIni, fechaFin, empresaCC);
                    listaVentas.AddRange(lstTemp);
                    lstTemp = getInstance().getIngresosInmovilizado(codCentroCosto, fechaIni, fechaFin, empresaCC);
                    listaVentas.AddRange(lstTemp);
                }
                if (tipoCC.Equals("TT") || tipoCC.Equals("GP"))
                {
                    lstTemp = getInstance().getIngresosTrabajador(codCentroCosto, fechaIni, fechaFin, empresaCC);
                    listaVentas.AddRange(lstTemp);
                }
                return listaVentas;
            }
            catch (PersistenceException oe)
            {
                throw new OrathorException(oe.Message, oe);
            }
            catch (Exception e)
            {
                // Every failure, including a NullReferenceException from a null tipoCC, is
                // rethrown as OrathorException with the same message, so callers see a single
                // exception type.
                throw new OrathorException(e.Message, e);
            }
        }

    }
}

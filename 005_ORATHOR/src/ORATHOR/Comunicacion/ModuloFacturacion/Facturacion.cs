/*
 * Gives out the invoicing listing and invoicing windows through static getters. The listing and
 * renumbering forms are created once, made MDI children of the main menu window and reused until
 * liberarReferencia clears them by name. The receipt, accounting-posting and cancellation getters
 * build a new form from their arguments on every call.
 */
using System;
using ORATHOR.ModuloFacturacion.Listados;
using ORATHOR.ModuloFacturacion.Facturacion;

namespace ORATHOR.Comunicacion.ModuloFacturacion
{
    public class Listados
    {
        private static FormListadoFacturasEmitidasNuevo objListadoFacturasEmitidasNuevo;
        #region Metodos

        /// <summary>
        /// Creates and parents the listing form on first call only; later calls return the same
        /// instance until liberarReferencia("FormListadoFacturasEmitidasNuevo") resets the field.
        /// </summary>
        public static FormListadoFacturasEmitidasNuevo getListadoFacturasEmitidas()
        {
            if (objListadoFacturasEmitidasNuevo == null)
            {
                objListadoFacturasEmitidasNuevo = new FormListadoFacturasEmitidasNuevo();
                objListadoFacturasEmitidasNuevo.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            }
            return objListadoFacturasEmitidasNuevo;
        }

        /// <summary>
        /// The name must not be null, because Equals is called on it; any other non-matching name
        /// leaves the field as it is.
        /// </summary>
        public static void liberarReferencia(string sNombreForm) 
        {
            if (sNombreForm.Equals("FormListadoFacturasEmitidasNuevo"))
            {
                objListadoFacturasEmitidasNuevo = null;
            }
        }

        #endregion Metodos
    }

    public class Facturacion
    {
        private static FormRenumeracionFacturas objFormRenumeracionFacturas;
        private static FormRegistroComprobantesRetencion objFormRegistroComprobantesRetencion;
        private static FormImputacionContable objFormImputacionContable;
        private static FormAnulacionComprobantes objFormAnulacionComprobantes;


        #region Metodos

        public static FormRenumeracionFacturas getFormRenumeracionFacturas()
        {
            if (objFormRenumeracionFacturas == null)
            {
                objFormRenumeracionFacturas = new FormRenumeracionFacturas();
                // Setting the parent once at creation makes the renumbering window an MDI child of
                // the main menu form.
                objFormRenumeracionFacturas.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormRenumeracionFacturas;
        }

        /// <summary>
        /// Every call creates a new form from the given company, client, number, order and date,
        /// replacing whatever the field held. No MdiParent is assigned here.
        /// </summary>
        public static FormRegistroComprobantesRetencion getFormRegistroComprobantesRetencion(string sEmpresa, string sCliente, string sNumero, string sOrden, DateTime objFecha)
        {
            objFormRegistroComprobantesRetencion = new FormRegistroComprobantesRetencion(sEmpresa, sCliente, sNumero, sOrden, objFecha);
            return objFormRegistroComprobantesRetencion;
        }

        public static FormImputacionContable getFormImputacionContable(string sCodEmpresa, long iCodCliente, string sNroFactura, string sNroSerieComp, DateTime objFechaFac)
        {
            objFormImputacionContable = new FormImputacionContable(sCodEmpresa,iCodCliente,sNroFactura,sNroSerieComp,objFechaFac);
            return objFormImputacionContable;
        }

        public static FormAnulacionComprobantes getFormAnulacionComprobantes(string sCodEmpresa, long iCodCliente, string sNroFactura, string sNroSerieComp, DateTime objFechaFac)
        {
            objFormAnulacionComprobantes = new FormAnulacionComprobantes(sCodEmpresa, iCodCliente, sNroFactura, sNroSerieComp, objFechaFac);
            return objFormAnulacionComprobantes;
        }

        /// <summary>
        /// Clears at most one field, on an exact, case-sensitive name match; sNombreForm must not
        /// be null, since Equals is called on it.
        /// </summary>
        public static void liberarReferencia(string sNombreForm)
        {
            if (sNombreForm.Equals("FormRenumeracionFacturas"))
            {
                objFormRenumeracionFacturas = null;
            }
            else if (sNombreForm.Equals("FormRegistroComprobantesRetencion"))
            {
                objFormRegistroComprobantesRetencion = null;
            }
            else if (sNombreForm.Equals("FormImputacionContable"))
            {
                objFormImputacionContable = null;
            }
            else if (sNombreForm.Equals("FormAnulacionComprobantes"))
            {
                objFormAnulacionComprobantes = null;
            }
        }
        #endregion Metodos
    }
}

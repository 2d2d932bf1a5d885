using System;
using ORATHOR.ModuloPromotora.ModuloReservas.Reservas;
using System.Windows.Forms;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace ORATHOR.Comunicacion.ModuloPromotora
{
    /// <summary>
    /// Hands out the reservation and payment screens. Every getter builds a new screen, so nothing
    /// here is reused, and each field holds only the most recent instance.
    /// </summary>
    public class Reservas
    {
        private static FormDisponibilidades objFormDisponibilidades;
        private static FormReservas objFormReservas;
        private static FormDesglosarImporteTraer objFormFormDesglosarImporteTraer;
        private static FormDesglosarImporteHip objFormDesglosarImporteHip;
        private static FormPagoFaseII objFormPagoFaseII;
        private static FormPagoFaseIV objFormPagoFaseIV;
        private static FormSeñalPagoChequePagare objFormSeñalPagoChequePagare;
        private static FormSeleccionPlantillaWord objFormSeleccionPlantillaWord;
        private static FormSeleccionTitulares objFormSeleccionTitulares;
        private static FormIngresarLibreta objFormIngresarLibreta;
        private static FormModificacionReservas objFormModificacionReservas;


        public static FormDisponibilidades getFormDisponibilidades()
        {
            // A new availability screen inside the main window on every call, so repeated calls
            // open extra copies.
            objFormDisponibilidades = new FormDisponibilidades();
            objFormDisponibilidades.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            return objFormDisponibilidades;
        }

        public static FormReservas getFormReservas(long iCodReserva, string sCodProducto, string sEmpresa, string sCodVendedor, string sCodGrupo, TipoAccion objEnumTipoAccion)
        {
            // Built without MdiParent, so the screen opens outside the main window.
            objFormReservas = new FormReservas(iCodReserva, sCodProducto, sEmpresa, sCodVendedor, sCodGrupo, objEnumTipoAccion);
            return objFormReservas;
        }

        public static FormDesglosarImporteTraer getFormDesglosarImporteTraer(long iCodReserva, long iPorcIva, string sSeñalFS, decimal dImporteEntrada, decimal dImporteSeñales, string sCodEmpresa)
        {
            objFormFormDesglosarImporteTraer = new FormDesglosarImporteTraer(iCodReserva, iPorcIva, sSeñalFS, dImporteEntrada, dImporteSeñales, sCodEmpresa);
            return objFormFormDesglosarImporteTraer;
        }

        /// <summary>
        /// devuelve el formulario de pagar la fase 2 del producto
        /// </summary>
        /// <param name="iCodReserva">codigo de la reserva</param>
        /// <param name="iCodRenovacion">renovacion de la reserva</param>
        /// <param name="sEmpresa">codigo de la empresa</param>
        /// <param name="iPorcentIva">Porcentaje del iva que tiene el producto asociado a la reserva</param>
        /// <param name="sCodGrupVend">codigo de grupo de vendedores</param>
        /// <param name="sPromocion">codigo de la promocion</param>
        /// <param name="dTotalFase">Importe que se debe pagar en la fase2</param>
        /// <param name="objDateTimePFechaContrato">Fecha del contrato</param>
        /// <returns></returns>
        public static FormPagoFaseII getFormPagoFaseII(long iPCodReserva, long iPCodRenovacion, string sPEmpresa, long iPPorcentIva, string sPCodGrupVend, string sPPromocion, decimal dPTotalFase, DateTime objDateTimePFechaContrato)
        {
            // The amount, VAT percentage and contract date go to the screen unchanged; no checks
            // are made here.
            objFormPagoFaseII = new FormPagoFaseII(iPCodReserva, iPCodRenovacion, sPEmpresa, iPPorcentIva, sPCodGrupVend, sPPromocion, dPTotalFase, objDateTimePFechaContrato);
            return objFormPagoFaseII;
        }
        /// <summary>
        /// devuelve el formulario de pagar la fase 4 del producto
        /// </summary>
        /// <param name="iCodReserva">codigo de la reserva</param>
        /// <param name="iCodRenovacion">renovacion de la reserva</param>
        /// <param name="sEmpresa">codigo de la empresa</param>
        /// <param name="sCodGrupVend">codigo de grupo de vendedores</param>
        /// <param name="sPromocion">codigo de la promocion</param>
        /// <param name="dTotalFase">Importe que se debe pagar en la fase4</param>
        /// <param name="objDateTimePFechaContrato">Fecha del contrato</param>
        /// <returns></returns>
        public static FormPagoFaseIV getFormPagoFaseIV(long iPCodReserva, long iPCodRenovacion, string sPEmpresa, string sPCodGrupVend, string sPPromocion, decimal dPTotalFase, DateTime objDateTimePFechaContrato)
        {
            objFormPagoFaseIV = new FormPagoFaseIV(iPCodReserva, iPCodRenovacion, sPEmpresa, sPCodGrupVend, sPPromocion, dPTotalFase, objDateTimePFechaContrato);
            return objFormPagoFaseIV;
        }

        public static FormDesglosarImporteHip getFormDesglosarImporteHip(long iCodReserva, decimal dImporteHipoteca, long iPorcIva, string sCodEmpresa)
        {
            objFormDesglosarImporteHip = new FormDesglosarImporteHip(iCodReserva, dImporteHipoteca, iPorcIva, sCodEmpresa);
            return objFormDesglosarImporteHip;
        }

        public static FormSeñalPagoChequePagare getFormSeñalPagoChequePagare(string sCodEmpresa, string sCodIbanPais, string sCodIbanDC, string sCodBic, string sCodBanco, string sCodAgencia, string sDC, string sCuenta, string sTalon, DateTime dFechaVenc)
        {
            objFormSeñalPagoChequePagare = new FormSeñalPagoChequePagare(sCodEmpresa, sCodIbanPais, sCodIbanDC, sCodBic, sCodBanco, sCodAgencia, sDC, sCuenta, sTalon, dFechaVenc);
            return objFormSeñalPagoChequePagare;
        }

        /// <summary>
        /// Método que nos devuelve el formulario FormSeleccionPlantillaWord encargado de rellenar un word a partir de datos obtenidos de 
        /// diferentes fuentes
        /// </summary>
        /// <param name="sEmpresa">El código de la empresa</param>
        /// <param name="iCodRserva">El código de la reserva</param>
        /// <param name="sCodPromocion">El código de la promoción</param>
        /// <param name="sGrupoVendedor">El grupo de vendedor</param>
        /// <param name="eTipoPlantilla">El tipo de plantilla</param>
        /// <param name="bPlantillaPromocion">Si es una plantilla que pertenece a la promoción</param>
        /// <returns>El objetoFormSeleccionPlantillaWord necesario</returns>
        public static FormSeleccionPlantillaWord getFormSeleccionPlantillaWord(string sEmpresa, long iCodRserva, string sCodPromocion, string sGrupoVendedor, TipoPlantilla eTipoPlantilla, bool bPlantillaPromocion)
        {
            // All three overloads write the same field, so the parameterless getter returns
            // whichever screen was created last.
            objFormSeleccionPlantillaWord = new FormSeleccionPlantillaWord(sEmpresa, iCodRserva, sCodPromocion, sGrupoVendedor, eTipoPlantilla, bPlantillaPromocion);
            return objFormSeleccionPlantillaWord;
        }



        public static FormSeleccionPlantillaWord getFormSeleccionPlantillaWord(string sProducto, long iClientePotencial, System.Data.DataTable cotizacion, TipoPlantilla eTipoPlantilla)
        {
            objFormSeleccionPlantillaWord = new FormSeleccionPlantillaWord(sProducto, iClientePotencial, cotizacion, eTipoPlantilla);
            return objFormSeleccionPlantillaWord;
        }
        
        public static FormSeleccionPlantillaWord getFormSeleccionPlantillaWord(string sEmpresa, long iCodRserva, long iNumRenovacion, string sCodPromocion, long iNumSenal, TipoPlantilla eTipoPlantilla)
        {
            objFormSeleccionPlantillaWord = new FormSeleccionPlantillaWord(sEmpresa, iCodRserva, iNumRenovacion,sCodPromocion, iNumSenal, eTipoPlantilla);
            return objFormSeleccionPlantillaWord;
        }

        /// <summary>
        /// Returns the last screen built by an overload. It is null if none has been built yet or
        /// its reference was released, so callers must check.
        /// </summary>
        public static FormSeleccionPlantillaWord getFormSeleccionPlantillaWord()
        {
            return objFormSeleccionPlantillaWord;
        }

        public static FormSeleccionTitulares getFormSeleccionTitulares(string sNroCta)
        {
            objFormSeleccionTitulares = new FormSeleccionTitulares(sNroCta);
            return objFormSeleccionTitulares;
        }

        public static FormIngresarLibreta getFormIngresarLibreta()
        {
            objFormIngresarLibreta = new FormIngresarLibreta();
            return objFormIngresarLibreta;
        }

        public static FormModificacionReservas getFormModificacionReservas()
        {
            objFormModificacionReservas = new FormModificacionReservas();
            // Only this screen and the availability screen are placed inside the main window; the
            // other screens here open outside it.
            objFormModificacionReservas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            return objFormModificacionReservas;
        }
        //liberamos la referencia del objeto creado del formulario
        //ESTO SIEMPRE DEBE IR EN EL OnFormClosed
        public static void liberarReferencia(string sNombreForm)
        {
            if (sNombreForm.Equals("FormDisponibilidades"))
            {
                objFormDisponibilidades = null;
            }

            if (sNombreForm.Equals("FormReservas"))
            {
                objFormReservas = null;
            }

            if (sNombreForm.Equals("FormFormDesglosarImporteTraer"))
            {
                objFormFormDesglosarImporteTraer = null;
            }

            if (sNombreForm.Equals("FormDesglosarImporteHip"))
            {
                objFormDesglosarImporteHip = null;
            }

            if (sNombreForm.Equals("FormPagoFaseII"))
            {
                objFormPagoFaseII = null;
            }

            if (sNombreForm.Equals("FormPagoFaseIV"))
            {
                objFormPagoFaseIV = null;
            }

            if (sNombreForm.Equals("FormSeñalPagoChequePagare"))
            {
                objFormSeñalPagoChequePagare = null;
            }

            // After this, the parameterless getFormSeleccionPlantillaWord returns null.
            if (sNombreForm.Equals("FormSeleccionPlantillaWord"))
            {
                objFormSeleccionPlantillaWord = null;
            }

            if (sNombreForm.Equals("FormSeleccionTitulares"))
            {
                objFormSeleccionTitulares = null;
            }

            if (sNombreForm.Equals("FormIngresarLibreta"))
            {
                objFormIngresarLibreta = null;
            }

            if (sNombreForm.Equals("FormModificacionReservas"))
            {
                objFormModificacionReservas = null;
            }

        }
    }
}

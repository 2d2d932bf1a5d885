/*
 * Maps a workflow task's screen id and module name to a new, not yet shown Windows form, or to
 * null when nothing matches. getForm switches on the module constants, and only the
 * ImputacionCostos case leads anywhere. That case goes to getFormImputacionCostos, which switches
 * on seven-character screen id strings. Some of its forms receive the parameter list and others
 * are built without it. processActivity treats a null result as "no form" and instead runs the
 * menu loader for the same screen id and module.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ORATHOR.Varios;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Loaders
{
    public class WFLoader
    {
        /* Variables para cada modulo. */
        public const String MODULO_SEGURIDAD = "Seguridad";
        public const String MODULO_COMUNES = "Comunes";
        public const String MODULO_TERCEROS = "Terceros";
        public const String MODULO_CONTABILIDAD = "Contabilidad";
        public const String MODULO_CARTERA = "Cartera";
        public const String MODULO_FACTURACION = "Facturacion";
        /// <summary>
        /// This is the only module value that getForm resolves to a form. The match is exact and
        /// case-sensitive, so "imputacioncostos" yields null.
        /// </summary>
        public const String MODULO_IMPUTACIONCOSTOS = "ImputacionCostos";
        public const String MODULO_PROMOTORA = "Promotora";
        public const String MODULO_PRESUPUESTOSPROMOTORA = "PresupuestosPromotora";
        public const String MODULO_GESTION = "Gestion";
        public const String MODULO_GESTIONCOMERCIAL = "GestionComercial";
        public const String MODULO_PRESUPUESTOSOBRA = "PresupuestosObra";
        public const String MODULO_CRM = "CRM";
        /// <summary>
        /// getForm has no case for this value, so it falls through to default and yields null.
        /// </summary>
        public const String MODULO_INFORMES = "Informes";
        public const String MODULO_WORKFLOW = "Workflow";

        /// <summary>
        /// Returns null for any screen id not listed, including ids that lack the leading zero,
        /// such as "700141".
        /// </summary>
        private static Form getFormImputacionCostos(string scrId, ArrayList parametros)
        {
            Form frmRetorno = null;
            switch (scrId)
            {
                /** Imputación Costos. */
                /* Gestión de Comoras.*/
                /* Necesidades de Compra. */
                case "0700141":
                    frmRetorno = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.NecesidadesDeCompra.FormNecesidadesCompra2(parametros);
                    break;
                /* Introducción Condiciones Recibidas.*/
                case "0700136":
                    frmRetorno = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.IntroduccionCondicionesRecibidas.FormIntroduccionCondicionesRecibidas2(parametros);                    
                    break;
                /* Asignación Proveedores.*/
                case "0700132":
                    frmRetorno = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores.FormAsignacionProveedores2("AsignacionProveedores", parametros);
                    break;
                // Shares its class with 0700132; the first constructor argument picks the mode,
                // "AutorizacionProveedores" here and "AsignacionProveedores" there.
                case "0700203":
                    frmRetorno = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores.FormAsignacionProveedores2("AutorizacionProveedores", parametros);
                    break;
                /* Generación Contratos.*/
                case "0700135":
                    frmRetorno = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.GeneracionContratos.FormGeneracionContratos2(parametros);                    
                    break;
                /* Validación de Contratos.*/
                case "0700144":
                    // This form comes from the RENRERIX namespace and is built without the
                    // parameter list.
                    frmRetorno = new RENRERIX.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.ValidacionContratos.FormValidacionContratos();
                    break;
                /* Mantenimiento de Contratos.*/
                case "0700138":
                    // Built without the parameter list, as is the form for 0700133, so the task's
                    // input does not reach either one.
                    frmRetorno = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.MantenimientoContratos.FormMantenimientoContratos();
                    break;
                /* Emisión Pedido. */
                case "0700133":
                    frmRetorno = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.EmisionPedidos.FormEmisionPedidos();
                    break;
                default:
                    break;
            }
            return frmRetorno;
        }

        /// <summary>
        /// Builds, but does not show, the form for a screen of the given module.
        /// </summary>
        public static Form getForm(string scrId, string modulo, ArrayList parametros)
        {
            Form retorno = null;

            switch (modulo)
            {
                case MODULO_SEGURIDAD:
                    break;
                case MODULO_COMUNES:
                    break;
                case MODULO_TERCEROS:
                    break;
                case MODULO_CONTABILIDAD:
                    break;
                case MODULO_CARTERA:
                    break;
                case MODULO_FACTURACION:
                    break;
                // The module name is checked before the screen id, so a listed screen id still
                // yields null under any other module.
                case MODULO_IMPUTACIONCOSTOS:
                    retorno = getFormImputacionCostos(scrId, parametros);
                    break;
                case MODULO_PROMOTORA:
                    break;
                case MODULO_PRESUPUESTOSPROMOTORA:
                    break;
                case MODULO_GESTION:
                    break;
                case MODULO_GESTIONCOMERCIAL:
                    break;
                case MODULO_PRESUPUESTOSOBRA:
                    break;
                case MODULO_CRM:
                    break;
                case MODULO_WORKFLOW:
                    break;
                default:
                    break;
            }
            
            // Null here makes the caller mark the task as done and open the screen through the
            // menu loader.
            return retorno;
        }
    }
}

using System;
using ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas;
using ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores;
using ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.GeneracionSubcontratas;
using ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas;
using ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionFacturasSubcontratas;
using ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionCondicionesRecibidas;
using static VelvoRia.LogicaNegocio.Enumerados;
using System.Windows.Forms;


namespace ORATHOR.Comunicacion.ModuloPresupuestosObra {
    /// <summary>
    /// Holds at most one live instance per window. Each getter creates its form on first call and
    /// returns that same object until LiberarReferencia clears its field, so a closed form must
    /// release its reference or the next call returns the disposed one.
    /// </summary>
    public class ModuloSubcontratas {

        /// <summary>
        /// Form de Introduccion de las condiciones recibidas de los proveedores.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionCondicionesRecibidas.FormIntroduccionCondicionesRecibidasSubcontratas objFormIntroduccionCondicionesRecibidasSubcontratas;

        /// <summary>
        /// Form de Asignación de proveedores a la obra.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores.FormAsignacionProveedoresSubcontratas objFormAsignacionProveedoresSubcontratas;

        /// <summary>
        /// Form de Necesidades de subcontratas (generación de las peticiones).
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas.FormNecesidadesSubcontratas objFormNecesidadesSubcontratas;

        /// <summary>
        /// Form de Asignación de proveedores de las Unidades de Obra del Descompuesto.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas.FormProveedoresDescompuesto objFormProveedoresDescompuesto;
        
        /// <summary>
        /// Form de Asignación de proveedores de las Unidades de Obra de un capítulo.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas.FormProveedoresCapitulo objFormProveedoresCapitulo;

        /// <summary>
        /// Form de Generación de subcontratas.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.GeneracionSubcontratas.FormGeneracionSubcontratas objFormGeneracionSubcontratas;

        /// <summary>
        /// Form de Mantenimiento de subcontratas.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas.FormMantenimientoSubcontratas objFormMantenimientoSubcontratas;

        /// <summary>
        /// Form de Documentos exigidos por la subcontrata.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas.FormDocumentosExigidos objFormDocumentosExigidos;

        /// <summary>
        /// Form de Documentos posibles.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas.FormDocumentosPosibles objFormDocumentosPosibles;

        /// <summary>
        /// Form para regenerar peticiones.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas.FormRegenerarPeticionesSubcontratas objFormRegenerarPeticionesSubcontratas;

        /// <summary>
        /// Form para las facturas.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionFacturasSubcontratas.FormIntroduccionFacturasSubcontratas objFormIntroduccionFacturasSubcontratas;
        
        /// <summary>
        /// Form para los anticipos.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas.FormAnticiposSubcontratas objFormAnticiposSubcontratas;

        /// <summary>
        /// Form para las Anulaciones.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas.FormAnulacionesSubcontratas objFormAnulacionesSubcontratas;

        /// <summary>
        /// Form para la Autorizaciones de subcontratas.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores.FormAsignacionProveedoresSubcontratas objFormAutorizacionProveedoresSubcontratas;


        /// <summary>
        /// Get del Form de Introduccion de las condiciones recibidas.
        /// </summary>
        /// <returns>El Form de Introduccion de las condiciones recibidas.</returns>
        public static FormIntroduccionCondicionesRecibidasSubcontratas getFormIntroduccionCondicionesRecibidasSubcontratas() {
            // Reuses the existing instance if there is one; only a new form gets attached to the
            // main window as an MDI child.
            if (objFormIntroduccionCondicionesRecibidasSubcontratas == null) {
                objFormIntroduccionCondicionesRecibidasSubcontratas = new FormIntroduccionCondicionesRecibidasSubcontratas();
                // Setting MdiParent after construction makes the form open inside the main menu
                // window instead of as a separate top-level window.
                objFormIntroduccionCondicionesRecibidasSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objFormIntroduccionCondicionesRecibidasSubcontratas;
        }

        /// <summary>
        /// Get del Form de Asignacion de proveedores a obra.
        /// </summary>
        /// <returns>El Form de Asignacion de proveedores a obra.</returns>
        public static FormAsignacionProveedoresSubcontratas getFormAsignacionProveedoresSubcontratas() {
            // Shares its field with the "AsignacionProveedores" branch of the overload below, so
            // whichever getter runs first decides which constructor built the instance.
            if (objFormAsignacionProveedoresSubcontratas == null) {
                objFormAsignacionProveedoresSubcontratas = new FormAsignacionProveedoresSubcontratas();
                objFormAsignacionProveedoresSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objFormAsignacionProveedoresSubcontratas;
        }

        /// <summary>
        /// Get del Form de Asignacion (o Autorizacion) de proveedores a obra.
        /// </summary>
        /// <returns>El Form de Asignacion de proveedores a obra.</returns>
        public static FormAsignacionProveedoresSubcontratas getFormAsignacionProveedoresSubcontratas(string Estado)
        {

            // A null Estado throws here. "AsignacionProveedores" selects the assignment instance;
            // any other value, including a misspelling, selects the authorisation instance.
            if (Estado.Equals("AsignacionProveedores"))
            {
                if (objFormAsignacionProveedoresSubcontratas == null)
                {
                    // Estado reaches the constructor only when the instance is created. Later
                    // calls return the existing form unchanged.
                    objFormAsignacionProveedoresSubcontratas = new FormAsignacionProveedoresSubcontratas(Estado);
                    objFormAsignacionProveedoresSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
                }

                return objFormAsignacionProveedoresSubcontratas;
            }
            else
            {
                // Authorisation uses the same form class as assignment but keeps its own field, so
                // both windows can be open at once.
                if (objFormAutorizacionProveedoresSubcontratas == null)
                {
                    // Whatever non-matching Estado arrives first is the one the authorisation form
                    // is built with.
                    objFormAutorizacionProveedoresSubcontratas = new FormAsignacionProveedoresSubcontratas(Estado);
                    objFormAutorizacionProveedoresSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
                }

                // Freed by LiberarReferencia("AutorizacionProveedores"), not by the class name.
                return objFormAutorizacionProveedoresSubcontratas;

            }
        }

        /// <summary>
        /// Get del Form de Necesidades de subcontratas.
        /// </summary>
        /// <returns>El Form de Necesidades de subcontratas.</returns>
        public static FormNecesidadesSubcontratas GetFormNecesidadesSubcontratas() {
            if (objFormNecesidadesSubcontratas == null) {
                objFormNecesidadesSubcontratas = new FormNecesidadesSubcontratas();
                objFormNecesidadesSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objFormNecesidadesSubcontratas;
        }

        /// <summary>
        /// Get del Form de Proveedores de las Unidades de Obra del Descompuesto.
        /// </summary>
        /// <returns>El Form de Proveedores de las Unidades de Obra del Descompuesto.</returns>
        public static FormProveedoresDescompuesto GetFormProveedoresDescompuesto(String sCodigoObra, String sCodigoCapitulo, String sCodigoDescompuesto, decimal decUnidades, VelvoRia.LogicaNegocio.Enumerados.TipoUnitario eTipoUnitario) {
            // The work, chapter, item, units and unit type are used only on first creation. A
            // later call with other codes gets the form still showing the first ones until its
            // reference is released.
            if (objFormProveedoresDescompuesto == null) {
                // No MdiParent is set, so this form is not attached to the main window like the
                // others.
                objFormProveedoresDescompuesto = new FormProveedoresDescompuesto(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, decUnidades, eTipoUnitario);
            }

            return objFormProveedoresDescompuesto;
        }
        
        /// <summary>
        /// Get del Form de Proveedores de las Unidades de Obra de un capítulo.
        /// </summary>
        /// <returns>El Form de Proveedores de las Unidades de Obra de un capítulo.</returns>
        public static FormProveedoresCapitulo GetFormProveedoresCapitulo(String sCodigoObra, String sCodigoCapitulo, VelvoRia.LogicaNegocio.Enumerados.TipoUnitario eTipoUnitario) {
            // As with the item form, the arguments only take effect when the instance is created.
            if (objFormProveedoresCapitulo == null) {
                // Not attached to the main window; it stays a separate window.
                objFormProveedoresCapitulo = new FormProveedoresCapitulo(sCodigoObra, sCodigoCapitulo, eTipoUnitario);
            }

            return objFormProveedoresCapitulo;
        }


        /// <summary>
        /// Single-instance getter for the invoice window, attached to the main window when first
        /// created.
        /// </summary>
        public static FormIntroduccionFacturasSubcontratas getFormIntroduccionFacturasSubcontratas()
        {
            if (objFormIntroduccionFacturasSubcontratas == null)
            {
                objFormIntroduccionFacturasSubcontratas = new FormIntroduccionFacturasSubcontratas();
                objFormIntroduccionFacturasSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objFormIntroduccionFacturasSubcontratas;
        }

        /// <summary>
        /// Get del Form de Generacion de subcontratas.
        /// </summary>
        /// <returns>El Form de Generacion de subcontratas.</returns>
        public static FormGeneracionSubcontratas GetFormGeneracionSubcontratas() {
            if (objFormGeneracionSubcontratas == null) {
                objFormGeneracionSubcontratas = new FormGeneracionSubcontratas();
                objFormGeneracionSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objFormGeneracionSubcontratas;
        }

        /// <summary>
        /// Get del Form de Mantenimiento de subcontratas.
        /// </summary>
        /// <returns>El Form de Mantenimiento de subcontratas.</returns>
        public static FormMantenimientoSubcontratas GetFormMantenimientoSubcontratas() {
            if (objFormMantenimientoSubcontratas == null) {
                objFormMantenimientoSubcontratas = new FormMantenimientoSubcontratas();
                objFormMantenimientoSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objFormMantenimientoSubcontratas;
        }

        /// <summary>
        /// Get del Form de Documentos exigidos.
        /// </summary>
        /// <returns>El Form de Documentos exigidos.</returns>
        public static FormDocumentosExigidos GetFormDocumentosExigidos(long iCodigoSubcontrata) {
            // The subcontract code is fixed at creation. Asking for another subcontract returns
            // the existing form until "FormDocumentosExigidos" is released.
            if (objFormDocumentosExigidos == null) {
                // Not given an MdiParent.
                objFormDocumentosExigidos = new FormDocumentosExigidos(iCodigoSubcontrata);
            }

            return objFormDocumentosExigidos;
        }

        /// <summary>
        /// Get del Form de Documentos posibles.
        /// </summary>
        /// <returns>El Form de Documentos posibles.</returns>
        public static FormDocumentosPosibles GetFormDocumentosPosibles() {
            if (objFormDocumentosPosibles == null) {
                // Not given an MdiParent.
                objFormDocumentosPosibles = new FormDocumentosPosibles();
            }

            return objFormDocumentosPosibles;
        }

        /// <summary>
        /// Get del Form de Regenerar peticiones.
        /// </summary>
        /// <returns>El Form de Regenerar peticiones.</returns>
        public static FormRegenerarPeticionesSubcontratas GetFormRegenerarPeticionesSubcontratas() {
                // Never creates the form. Returns null until the overload with parameters has run,
                // and again after the reference is released.
                return (objFormRegenerarPeticionesSubcontratas);
        }

        /// <summary>
        /// Get del Form de Regenerar peticiones.
        /// </summary>
        /// <returns>El Form de Regenerar peticiones.</returns>
        public static FormRegenerarPeticionesSubcontratas GetFormRegenerarPeticionesSubcontratas(String sCodigoObra, String sCodigoCapitulo, DateTime objDateTimeRegeneracion, long iCodigoPlantilla, bool bImprimir, bool bEnviarEmail) {
            // Regeneration date, template, print and e-mail flags are all fixed at creation. A
            // second call with different options reuses the first instance.
            if (objFormRegenerarPeticionesSubcontratas == null) {
                // Not given an MdiParent.
                objFormRegenerarPeticionesSubcontratas = new FormRegenerarPeticionesSubcontratas(sCodigoObra, sCodigoCapitulo, objDateTimeRegeneracion, iCodigoPlantilla, bImprimir, bEnviarEmail);
            }

            return objFormRegenerarPeticionesSubcontratas;
        }

        /// <summary>
        /// Get del formulario para los anticipos
        /// </summary>
        public static FormAnticiposSubcontratas getFormAnticiposSubcontratas(string sCodigoObra, long iCodigoProveedor, long iCodigoContrato)
        {
            // Work, supplier and contract codes apply only on creation. Opening advances for
            // another contract returns the open form until it is released.
            if (objFormAnticiposSubcontratas == null)
            {
                objFormAnticiposSubcontratas = new FormAnticiposSubcontratas(sCodigoObra, iCodigoProveedor, iCodigoContrato);
                objFormAnticiposSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();

            }

            return objFormAnticiposSubcontratas;

        }

        /// <summary>
        /// Get del formulario para las Anulaciones
        /// </summary>
        public static FormAnulacionesSubcontratas getFormAnulacionesSubcontratas(string sCodigoObra, long iCodigoProveedor, long iCodigoContrato)
        {
            // Same rule as advances: the codes only take effect when a new instance is built.
            if (objFormAnulacionesSubcontratas == null)
            {
                objFormAnulacionesSubcontratas = new FormAnulacionesSubcontratas(sCodigoObra, iCodigoProveedor, iCodigoContrato);
                objFormAnulacionesSubcontratas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
                
            }
            
            return objFormAnulacionesSubcontratas;

        }



        /// <summary>
        /// Libera la referencia del Form que se le pasa como parámetro.
        /// </summary>
        public static void LiberarReferencia(string sNombreForm) {
            // A null name throws here. Checks are exact, case-sensitive matches, and an unknown
            // name changes nothing.
            if (sNombreForm.Equals("FormIntroduccionCondicionesRecibidasSubcontratas")) {
                objFormIntroduccionCondicionesRecibidasSubcontratas = null;
            }

            // The assignment and authorisation windows are released by their state strings rather
            // than by class name, because both share one form class.
            if (sNombreForm.Equals("AsignacionProveedores"))
            {
                objFormAsignacionProveedoresSubcontratas = null;
            }

            if (sNombreForm.Equals("AutorizacionProveedores"))
            {
                objFormAutorizacionProveedoresSubcontratas = null;
            }


            if (sNombreForm.Equals("FormNecesidadesSubcontratas")) {
                objFormNecesidadesSubcontratas = null;
            }

            // Clearing the field lets the next getter call build a fresh form with new codes.
            if (sNombreForm.Equals("FormProveedoresDescompuesto")) {
                objFormProveedoresDescompuesto = null;
            }

            if (sNombreForm.Equals("FormProveedoresCapitulo")) {
                objFormProveedoresCapitulo = null;
            }

            if (sNombreForm.Equals("FormGeneracionSubcontratas")) {
                objFormGeneracionSubcontratas = null;
            }

            if (sNombreForm.Equals("FormMantenimientoSubcontratas")) {
                objFormMantenimientoSubcontratas = null;
            }

            if (sNombreForm.Equals("FormDocumentosExigidos")) {
                objFormDocumentosExigidos = null;
            }

            if (sNombreForm.Equals("FormDocumentosPosibles")) {
                objFormDocumentosPosibles = null;
            }

            if (sNombreForm.Equals("FormRegenerarPeticionesSubcontratas")) {
                // After this, the parameterless regenerate getter returns null again.
                objFormRegenerarPeticionesSubcontratas = null;
            }

            if (sNombreForm.Equals("FormIntroduccionFacturasSubcontratas")) {
                objFormIntroduccionFacturasSubcontratas = null;
            }

            if (sNombreForm.Equals("FormAnticiposSubcontratas")) {
                objFormAnticiposSubcontratas = null;
            }

            
            if (sNombreForm.Equals("FormAnulacionesSubcontratas")) {
                objFormAnulacionesSubcontratas = null;
            }
        }
        
    }
}

/*
 * Keeps at most one open instance of each CRM window and hands it out through static getters, so
 * the rest of the program asks this class for a form instead of constructing one. Most getters
 * create their form on first use, make it a child of the main MDI window from MenuPrincipal, store
 * it in a static field and return that same object on later calls. The stored instance stays
 * cached until the form's name is passed to LiberarReferencia, which clears the field so the next
 * getter call builds a fresh form. Getters that take arguments apply them only when they create
 * the form, and the quotes getter builds a new form on every call.
 */
using ORATHOR.ModuloCRM.CRM;
using Zalvovex.Interfaces;

namespace ORATHOR.Comunicacion.ModuloCRM
{
    public class CRM
    {
        /// <summary>
        /// Each field caches one form; null means the next call to the matching getter builds a new
        /// instance.
        /// </summary>
        static FormClientes objFormClientes;
        static FormPendientes objFormPendientes;
        static FormCRMActividades objFormCRMActividades;
        static FormCRMTiposContacto objFormCRMTiposContacto;
        static FormCRMCampanyas objFormCRMCampanyas;
        static FormCRMClientes objFormCRMClientes;
        static FormCRMTareasPendientes objFormCRMTareasPendientes;
        static FormCRMClientesContactos objFormCRMClientesContactos;
        static FormCRMAcciones objFormCRMAcciones;
        /// <summary>
        /// Both attachment fields hold the same form type but are cached apart, so the documents
        /// window and the mails window can be open at once.
        /// </summary>
        static FormFicherosAdjuntos objFormFicherosAdjuntosDocumentos;
        static FormFicherosAdjuntos objFormFicherosAdjuntosMails;
        static FormTareas objFormTareas;
        static FormCRMProductos objFormCRMProductos;
        static FormCRMReglas objFormCRMReglas;
        static FormCRMPresupuestosContratos objFormCRMPresupuestosContratos;

        /// <summary>
        /// Lazy getter: the form is built and parented only when the field is null, otherwise the
        /// stored instance is returned unchanged. It keeps returning that instance, even after the
        /// window is closed, until LiberarReferencia("FormPendientes") clears it.
        /// </summary>
        public static FormPendientes GetFormPendientes()
        {
            if (objFormPendientes == null)
            {
                objFormPendientes = new FormPendientes();
                // The parent is assigned once, at creation, which places the form inside the main
                // menu window as an MDI child.
                objFormPendientes.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPendientes;
        }

        public static FormClientes GetFormClientes()
        {
            if (objFormClientes == null)
            {
                objFormClientes = new FormClientes();
                objFormClientes.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormClientes;
        }

        /// <summary>
        /// Unlike most getters here, no MdiParent is assigned, so this form is not made an MDI
        /// child by this class.
        /// </summary>
        public static FormCRMActividades GetFormCRMActividades()
        {
            if (objFormCRMActividades == null)
            {
                objFormCRMActividades = new FormCRMActividades();
            }
            return objFormCRMActividades;
        }


        public static FormCRMTiposContacto GetFormCRMTiposContacto()
        {
            if (objFormCRMTiposContacto == null)
            {
                objFormCRMTiposContacto = new FormCRMTiposContacto();
                objFormCRMTiposContacto.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMTiposContacto;
        }

        public static FormCRMCampanyas GetFormCRMCampanyas()
        {
            if (objFormCRMCampanyas == null)
            {
                objFormCRMCampanyas = new FormCRMCampanyas();
                objFormCRMCampanyas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMCampanyas;
        }

        public static FormCRMClientes GetFormCRMClientes()
        {
            if (objFormCRMClientes == null)
            {
                objFormCRMClientes = new FormCRMClientes();
                objFormCRMClientes.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMClientes;
        }

        /// <summary>
        /// The campaign code and name reach the constructor only when no form is cached. For
        /// example, a call with campaign 5 followed by a call with campaign 8, with no release in
        /// between, returns the form built for campaign 5.
        /// </summary>
        public static FormCRMClientes GetFormCRMClientes(long iCodCampanya, string sNombreCampanya)
        {
            if (objFormCRMClientes == null)
            {
                objFormCRMClientes = new FormCRMClientes(iCodCampanya, sNombreCampanya);
                objFormCRMClientes.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMClientes;
        }

        public static FormCRMTareasPendientes GetFormCRMTareasPendientes()
        {
            if (objFormCRMTareasPendientes == null)
            {
                objFormCRMTareasPendientes = new FormCRMTareasPendientes();
                objFormCRMTareasPendientes.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMTareasPendientes;
        }

        public static FormCRMClientesContactos GetFormCRMClientesContactos()
        {
            if (objFormCRMClientesContactos == null)
            {
                objFormCRMClientesContactos = new FormCRMClientesContactos();
                objFormCRMClientesContactos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMClientesContactos;
        }

        /// <summary>
        /// As with the campaign overload, the client code and company name are used only when a new
        /// form is created; a cached form is returned as it is.
        /// </summary>
        public static FormCRMClientesContactos GetFormCRMClientesContactos(long iCodCliente, string sRazonSocial)
        {
            if (objFormCRMClientesContactos == null)
            {
                objFormCRMClientesContactos = new FormCRMClientesContactos(iCodCliente, sRazonSocial);
                objFormCRMClientesContactos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMClientesContactos;
        }

        /// <summary>
        /// The three codes are applied only at creation, and this form is not given an MDI parent
        /// here.
        /// </summary>
        public static FormCRMAcciones GetFormCRMAcciones(long iCodAccion, long iCodCliente, long iCodCampanya)
        {
            if (objFormCRMAcciones == null)
            {
                objFormCRMAcciones = new FormCRMAcciones(iCodAccion, iCodCliente, iCodCampanya);
            }
            return objFormCRMAcciones;
        }

        /// <summary>
        /// Builds the attachments form with the "Documento" kind for the given client. The client
        /// code is ignored if a documents form is already cached.
        /// </summary>
        public static FormFicherosAdjuntos GetFormFicherosAdjuntosDocumentos(long iCodigoCliente)
        {
            if (objFormFicherosAdjuntosDocumentos == null)
            {
                objFormFicherosAdjuntosDocumentos = new FormFicherosAdjuntos(iCodigoCliente, "Documento");
                objFormFicherosAdjuntosDocumentos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormFicherosAdjuntosDocumentos;
        }

        /// <summary>
        /// Same as the documents getter but with the "Mail" kind and its own cache field.
        /// </summary>
        public static FormFicherosAdjuntos GetFormFicherosAdjuntosMails(long iCodigoCliente)
        {
            if (objFormFicherosAdjuntosMails == null)
            {
                objFormFicherosAdjuntosMails = new FormFicherosAdjuntos(iCodigoCliente, "Mail");
                objFormFicherosAdjuntosMails.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormFicherosAdjuntosMails;
        }

        public static FormTareas GetFormTareas()
        {
            if (objFormTareas == null)
            {
                objFormTareas = new FormTareas();
                objFormTareas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormTareas;
        }

        public static FormCRMProductos GetFormCRMProductos()
        {
            if (objFormCRMProductos == null)
            {
                objFormCRMProductos = new FormCRMProductos();
                objFormCRMProductos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMProductos;
        }

        public static FormCRMReglas GetFormCRMReglas()
        {
            if (objFormCRMReglas == null)
            {
                objFormCRMReglas = new FormCRMReglas();
                objFormCRMReglas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCRMReglas;
        }

        /// <summary>
        /// No cache check: every call builds a new form from the given company and contact data and
        /// overwrites the stored field. No MdiParent is set here.
        /// </summary>
        public static FormCRMPresupuestosContratos GetFormCRMPresupuestosContratos(string sPNomEmpresa, string sPDireccion, long lPCodPostal, string sPPoblacion, string sPProvincia, string sPCIF, 
                                                                                  string sPMail, string sPTelefono, string sPFax, string sPPersonaContacto1, string sPPersonaContacto2,
                                                                                  string sPCargoPersonaContacto1, string sPCargoPersonaContacto2, string sPMailPersonaContacto1, string sPMailPersonaContacto2)
        {
            objFormCRMPresupuestosContratos = new FormCRMPresupuestosContratos(sPNomEmpresa, sPDireccion, lPCodPostal, sPPoblacion, sPProvincia, sPCIF, sPMail, sPTelefono, sPFax, sPPersonaContacto1, sPPersonaContacto2,
                                                                               sPCargoPersonaContacto1, sPCargoPersonaContacto2, sPMailPersonaContacto1, sPMailPersonaContacto2);
            return objFormCRMPresupuestosContratos;
        }

        #region Liberar Referencia

        /// <summary>
        /// Clears exactly one cached field, chosen by an exact, case-sensitive name match. The
        /// attachment forms are released by the names "FormFicherosAdjuntosDocumentos" and
        /// "FormFicherosAdjuntosMails" rather than by their type name. An unknown name, or null
        /// (string == returns false for it), changes nothing.
        /// </summary>
        public static void LiberarReferencia(string sNombreFormulario)
        {
            if (sNombreFormulario == "FormPendientes")
            {
                objFormPendientes = null;
            }
            else if (sNombreFormulario == "FormClientes")
            {
                objFormClientes = null;
            }
            else if (sNombreFormulario == "FormCRMActividades")
            {
                objFormCRMActividades = null;
            }
            else if (sNombreFormulario == "FormCRMTiposContacto")
            {
                objFormCRMTiposContacto = null;
            }
            else if (sNombreFormulario == "FormCRMCampanyas")
            {
                objFormCRMCampanyas = null;
            }
            else if (sNombreFormulario == "FormCRMClientes")
            {
                objFormCRMClientes = null;
            }
            else if (sNombreFormulario == "FormCRMTareasPendientes")
            {
                objFormCRMTareasPendientes = null;
            }
            else if (sNombreFormulario == "FormCRMClientesContactos")
            {
                objFormCRMClientesContactos = null;
            }
            else if (sNombreFormulario == "FormCRMAcciones")
            {
                objFormCRMAcciones = null;
            }
            else if (sNombreFormulario == "FormFicherosAdjuntosDocumentos")
            {
                objFormFicherosAdjuntosDocumentos = null;
            }
            else if (sNombreFormulario == "FormFicherosAdjuntosMails")
            {
                objFormFicherosAdjuntosMails = null;
            }
            else if (sNombreFormulario == "FormTareas")
            {
                objFormTareas = null;
            }
            else if (sNombreFormulario == "FormCRMProductos")
            {
                objFormCRMProductos = null;
            }
            else if (sNombreFormulario == "FormCRMReglas")
            {
                objFormCRMReglas = null;
            }
            else if (sNombreFormulario == "FormCRMPresupuestosContratos")
            {
                objFormCRMPresupuestosContratos = null;
            }
        }

        #endregion Liberar Referencia

    }
}

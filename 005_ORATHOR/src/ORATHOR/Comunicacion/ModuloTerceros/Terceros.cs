/*
 * Keeps one cached instance of each of several forms in static fields and hands it out through a
 * Get method that creates it on the first call. Most getters also make the new form an MDI child
 * of the form returned by MenuPrincipal.getFormMenuPrincipal(). GetFormArticulosDelegacion and
 * GetFormTiposLicencias create their forms without a parent. LiberarReferencia clears one cached
 * field by form name, so the next Get call for that form builds a fresh one. Nothing else in the
 * class resets these fields.
 */
using System.Windows.Forms;

namespace ORATHOR.Comunicacion.ModuloTerceros
{
    public class Terceros
    {
        /// <summary>
        /// Cached form. It is null until the first GetFormArticulosDelegacion call, and null again
        /// after LiberarReferencia("FormArticulosDelegacion").
        /// </summary>
        private static ORATHOR.ModuloTerceros.FormArticulosDelegacion objFormArticulosDelegacion;
        /// <summary>
        /// The client code and delegation code reach the constructor only when no instance is
        /// cached. If a call with client 5 is followed by one with client 7, the second call still
        /// returns the form built for client 5 until the reference is released.
        /// </summary>
        public static ORATHOR.ModuloTerceros.FormArticulosDelegacion GetFormArticulosDelegacion(long iCodigoCliente, string sCodigoDelegacion)
        {
            if (objFormArticulosDelegacion == null)
            {
                objFormArticulosDelegacion = new ORATHOR.ModuloTerceros.FormArticulosDelegacion(iCodigoCliente, sCodigoDelegacion);
            }
            return objFormArticulosDelegacion;
        }

        #region FormTiposdeCualificacion
        private static ORATHOR.ModuloTerceros.Terceros.TiposdeCualificacion.FormTiposdeCualificacion objFormTiposdeCualificacion;
        public static ORATHOR.ModuloTerceros.Terceros.TiposdeCualificacion.FormTiposdeCualificacion GetFormTiposdeCualificacion()
        {
            if (objFormTiposdeCualificacion == null)
            {
                objFormTiposdeCualificacion = new ORATHOR.ModuloTerceros.Terceros.TiposdeCualificacion.FormTiposdeCualificacion();
                // The MDI parent is assigned only when the form is created, so the cached instance
                // keeps the main menu form as its container across later calls.
                objFormTiposdeCualificacion.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormTiposdeCualificacion;
        }
        
        #endregion
        #region FormClientesTerceros
        private static ORATHOR.ModuloTerceros.Terceros.FormClientesTerceros objFormClientesTerceros;
        public static ORATHOR.ModuloTerceros.Terceros.FormClientesTerceros GetFormClientesTerceros()
        {
            if (objFormClientesTerceros == null)
            {
                // Same create-once pattern as the other getters. A second call returns this object
                // even if the user has already closed the form, unless LiberarReferencia ran in
                // between.
                objFormClientesTerceros = new ORATHOR.ModuloTerceros.Terceros.FormClientesTerceros();
                objFormClientesTerceros.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormClientesTerceros;

        }
        #endregion
        #region FormClientesZALVOVEX
        private static ORATHOR.ModuloTerceros.Terceros.FormClientesZALVOVEX objFormClientesZALVOVEX;
        public static ORATHOR.ModuloTerceros.Terceros.FormClientesZALVOVEX GetFormClientesZALVOVEX()
        {
            if (objFormClientesZALVOVEX == null)
            {
                objFormClientesZALVOVEX = new ORATHOR.ModuloTerceros.Terceros.FormClientesZALVOVEX();
                objFormClientesZALVOVEX.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormClientesZALVOVEX;

        }
        #endregion
        #region FormTiposLicencias
        private static ORATHOR.ModuloTerceros.Terceros.FormTiposLicencias objFormTiposLicencias;
        public static ORATHOR.ModuloTerceros.Terceros.FormTiposLicencias GetFormTiposLicencias()
        {
            if (objFormTiposLicencias == null)
            {
                // Unlike most getters here, no MdiParent is assigned, so this form is not made an
                // MDI child of the main menu form.
                objFormTiposLicencias = new ORATHOR.ModuloTerceros.Terceros.FormTiposLicencias();
            }
            return objFormTiposLicencias;
        }
        #endregion
        #region FormProveedores
        private static ORATHOR.ModuloTerceros.Terceros.FormProveedores objFormProveedores;
        public static ORATHOR.ModuloTerceros.Terceros.FormProveedores GetFormProveedores()
        {
            if (objFormProveedores == null)
            {
                objFormProveedores = new ORATHOR.ModuloTerceros.Terceros.FormProveedores();
                objFormProveedores.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormProveedores;

        }

        #endregion
        #region FormBancosTerceros
        private static ORATHOR.ModuloTerceros.Terceros.FormBancosTerceros objFormBancosTerceros;
        public static ORATHOR.ModuloTerceros.Terceros.FormBancosTerceros GetFormBancosTerceros()
        {
            if (objFormBancosTerceros == null)
            {
                objFormBancosTerceros = new ORATHOR.ModuloTerceros.Terceros.FormBancosTerceros();
                objFormBancosTerceros.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormBancosTerceros;
        }
        #endregion


        /// <summary>
        /// Compares sNombreForm against exact, case-sensitive literals that match the form class
        /// names. Without this call, a Get after the form has been closed returns the same object
        /// instead of a new one.
        /// </summary>
        public static void LiberarReferencia(string sNombreForm)
        {
            switch (sNombreForm)
            {
                case "FormArticulosDelegacion":
                    objFormArticulosDelegacion = null;
                    break;
                case "FormClientesTerceros":
                    objFormClientesTerceros = null;
                    break;
                case "FormTiposdeCualificacion":
                    objFormTiposdeCualificacion = null;
                    break;
                case "FormProveedores":
                    objFormProveedores = null;
                    break;
                case "FormBancosTerceros":
                    objFormBancosTerceros = null;
                    break;
                case "FormClientesZALVOVEX":
                    objFormClientesZALVOVEX = null;
                    break;
                case "FormTiposLicencias":
                    objFormTiposLicencias = null;
                    break;
                // A null name, an unknown name or a differently cased name lands here and leaves
                // every cached field untouched, with no error.
                default:
                    break;
            }
        }


    }
}

using ORATHOR.MenuPrincipal;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;

namespace ORATHOR.Comunicacion
{
    /**
* *******************************************************************************************************
* Esta clase se encarga de comunicar todo lo relacionado con las opciones del menú principal.
* @version 1.0
* @since 2.0.0
********************************************************************************************************* */

    public class MenuPrincipal
    {
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al formulario Menú Principal.
         */
        private static FormMenuPrincipal objFormMenuPrincipal_Nuevo;

        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al formulario FormIntroducirUsuario.
         */
        private static FormIntroducirUsuario objFormIntroducirUsuario;

        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al formulario FormIntroducirUsuarioLog.
         */
        private static FormIntroducirUsuarioLog objFormIntroducirUsuarioLog;

 
        

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormMenuPrincipal.
         * @return Retorn un objeto de tipo FormMenuPrincipal que contiene la instancia solicitada.
         */
        public static FormMenuPrincipal getFormMenuPrincipal()
        {
            
            // Any exception from the constructor is swallowed and null is returned. Every getter
            // that sets MdiParent from this method then gets a null parent instead of an error.
            try
            {
                
                // After the first success the field stays set, so every module window attaches to
                // this same menu instance until liberarReferencia clears it.
                if (objFormMenuPrincipal_Nuevo == null)
                {                    
                    objFormMenuPrincipal_Nuevo = new FormMenuPrincipal();                    
                }
            }
            catch
            {
               
                objFormMenuPrincipal_Nuevo = null;
            }
            
            return objFormMenuPrincipal_Nuevo;
        }
               

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormIntroducirUsuario.
         * @return Retorn un objeto de tipo FormIntroducirUsuario que contiene la instancia solicitada.
         */
        public static FormIntroducirUsuario getFormIntroducirUsuario()
        {
            if (objFormIntroducirUsuario == null)
            {
                objFormIntroducirUsuario = new FormIntroducirUsuario();
                // Activate runs only when the instance is created. Later calls return the existing
                // form without activating it.
                objFormIntroducirUsuario.Activate();
            }

            return objFormIntroducirUsuario;
        }

 

        /**
       * @since 2.0.0
       * @para Obtiene una instancia de la clase FormIntroducirUsuarioLog.
       * @return Retorn un objeto de tipo FormIntroducirUsuarioLog que contiene la
       *         instancia solicitada.
       */
        public static FormIntroducirUsuarioLog getFormIntroducirUsuarioLog(string sParDescripcionLog, string sClaseLlamante, BBDD objTransaccion)
        {
            // The parameters are used only when no log form exists. While one is open, later calls
            // get it back with its first description, caller name and transaction.
            if (objFormIntroducirUsuarioLog == null)
            {
                objFormIntroducirUsuarioLog = new FormIntroducirUsuarioLog(sParDescripcionLog, sClaseLlamante, objTransaccion);

            }
            return objFormIntroducirUsuarioLog;
        }
        /**
      * @since 2.0.0
      * @para Obtiene una instancia de la clase FormIntroducirUsuarioLog.
      * @return Retorn un objeto de tipo FormIntroducirUsuarioLog que contiene la
      *         instancia solicitada.
      */
        public static FormIntroducirUsuarioLog getFormIntroducirUsuarioLog(string sParDescripcionLog15, string sParDescripcionLog5, string sClaseLlamante, BBDD objTransaccion)
        {
            // Shares the field with the other overload, so whichever overload runs first decides
            // which constructor builds the form.
            if (objFormIntroducirUsuarioLog == null)
            {
                objFormIntroducirUsuarioLog = new FormIntroducirUsuarioLog(sParDescripcionLog15, sParDescripcionLog5, sClaseLlamante, objTransaccion);

            }
            return objFormIntroducirUsuarioLog;
        }

        /**
            * Método que libera la referencia a un formulario.
            * @param sNombreForm, nombre del formulario al que se le debe liberar la referencia.
            */
        public static void liberarReferencia(string sNombreForm)
        {
            // Both names clear the same field, so a closing menu can pass either one.
            if (sNombreForm.Equals("FormMenuPrincipal") || sNombreForm.Equals("FormMenuPrincipal_Nuevo"))
            {
                
                objFormMenuPrincipal_Nuevo = null;
                
            }
            // There is no key here for FormIntroducirUsuario, so that field stays set once it has
            // been built.
            if (sNombreForm.Equals("FormIntroducirUsuarioLog"))
            {
                objFormIntroducirUsuarioLog = null;
            }

        }
    }
}

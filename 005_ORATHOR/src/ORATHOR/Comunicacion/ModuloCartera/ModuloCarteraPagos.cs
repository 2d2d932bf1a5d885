using ORATHOR.Comunicacion;
using ORATHOR.ModuloCartera;
using System.Collections;

namespace ORATHOR.Comunicacion.ModuloCartera
{
    /**
        * *******************************************************************************************************
        * Esta clase se encarga de comunicar todo lo relacionado con el modulo de Pagos
        * @version 1.0
        * @since 2.0.0
        **/
    public class ModuloCarteraPagos
    {
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormGeneracionEimpresionPagares.
         */
        private static FormGeneracionEimpresionPagares objFormGeneracionEimpresionPagares;

        /**
       * @since 2.0.0
       * @para Atributo que guarda referencia al Formulario FormPeticionFechaEmision.
       */
        private static FormPeticionFechaEmision objFormPeticionFechaEmision;

        #region Funciones

        /**
          * @since 2.0.0
          * @para Obtiene una instancia de la clase FormGeneracionEimpresionPagares.
          * @return Retorn un objeto de tipo FormGeneracionEimpresionPagares que contiene la instancia solicitada.
          */
        public static FormGeneracionEimpresionPagares getFormGeneracionEimpresionPagares()
        {
            // Builds the form lazily and sets MdiParent in the same branch, so only a new instance
            // is attached to the main menu.
            if (objFormGeneracionEimpresionPagares == null)
            {
                objFormGeneracionEimpresionPagares = new FormGeneracionEimpresionPagares();
                // If getFormMenuPrincipal returns null, the form has no MDI parent.
                objFormGeneracionEimpresionPagares.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormGeneracionEimpresionPagares;
        }
        
        /**
       * @since 2.0.0
       * @para Obtiene una instancia de la clase FormPeticionFechaEmision.
       * @return Retorn un objeto de tipo FormPeticionFechaEmision que contiene la instancia solicitada.
       */
        public static FormPeticionFechaEmision getFormPeticionFechaEmision(string sCodigoDomiciliacion, ArrayList pagares)
        {

            // No MdiParent is set, so this form is not an MDI child. The code and pagares of later
            // calls are ignored while an instance exists.
            if (objFormPeticionFechaEmision == null)
            {
                objFormPeticionFechaEmision = new FormPeticionFechaEmision(sCodigoDomiciliacion,pagares);
                
            }
            return objFormPeticionFechaEmision;
        }

        /**
            * Método que libera la referencia a un formulario.
            * @param sNombreForm, nombre del formulario al que se le debe liberar la referencia.
            */
        public static void liberarReferencia(string sNombreForm)
        {
            // Keys are exact, case-sensitive type names. Each test is separate, so a name clears
            // only the field it matches, and a null name throws.
            if (sNombreForm.Equals("FormGeneracionEimpresionPagares"))
            {
                objFormGeneracionEimpresionPagares = null;
            }
            if (sNombreForm.Equals("FormPeticionFechaEmision"))
            {
                objFormPeticionFechaEmision = null;
            }

        }

        #endregion
    }
}

using System.Windows.Forms;
using Zalvovex.WinForms.Util;

namespace ORATHOR.Comunicacion
{
    /**
         * @since 2.0.0
         * @para Clase que gestiona todo lo relacionado con la parte de Global.
         */
    public class Global
    {
        #region Atributos        
        /**
         * @since 2.0.0
         * @para Instancia estática de la clase FormPeticionFecha.
         */
        private static ORATHOR.Global.FormPeticionFecha objFormPeticionFecha;


        #endregion

        #region Funciones

                
        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormPeticionFecha.
         * @return Retorn un objeto de tipo FormPeticionFecha que contiene la instancia solicitada.
         */
        public static ORATHOR.Global.FormPeticionFecha GetFormPeticionFecha(string sNombreFormLlamante)
        {
            // Only the first call builds the form. While the field is set, the sNombreFormLlamante
            // of later calls is ignored, until LiberarReferencia clears it.
            if (objFormPeticionFecha == null)
            {
                objFormPeticionFecha = new ORATHOR.Global.FormPeticionFecha(sNombreFormLlamante);
                // Regionalizar walks the controls once per new instance, after construction, so
                // the controls it visits already exist; a reused instance is not walked again.
                Regionalizar.recorrerControles(objFormPeticionFecha);
            }            
            return objFormPeticionFecha;
        }



        /**
            * Método que libera la referencia a un formulario.
            * @param sNombreForm, nombre del formulario al que se le debe liberar la referencia.
            */
        public static void LiberarReferencia(string sNombreForm)
        {
            // The key must be the exact, case-sensitive text "FormPeticionFecha". A null name
            // throws NullReferenceException from Equals.
            if (sNombreForm.Equals("FormPeticionFecha"))
            {
                objFormPeticionFecha = null;
            }
        }

        #endregion
    }
}

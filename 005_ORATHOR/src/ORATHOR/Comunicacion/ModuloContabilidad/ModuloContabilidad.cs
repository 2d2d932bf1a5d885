using ORATHOR.ModuloContabilidad;
using ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros;
using ORATHOR.ModuloContabilidad.InformesContables.ProcesosIVA;
using System.Data;

namespace ORATHOR.Comunicacion.ModuloContabilidad
{
    /**
        * *******************************************************************************************************
        * Esta clase se encarga de comunicar todo lo relacionado con el modulo de Contabilidad
        * @version 1.0
        * @since 2.0.0        
        **/
    public class ProcesosDiarios
    {
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormConciliacionProveedores.
         */
        private static FormConciliacionProveedores objFormConciliacionProveedores;

        /**
       * @since 2.0.0
       * @para Atributo que guarda referencia al Formulario FormAnalisis.
       */
        private static FormAnalisis objFormAnalisis;

        /**
       * @since 2.0.0
       * @para Atributo que guarda referencia al Formulario FormCopiaAsientos.
       */
        private static FormCopiaAsientos objFormCopiaAsientos;

        #region Funciones
        /**
          * @since 2.0.0
          * @para Obtiene una instancia de la clase FormConciliacionProveedores.
          * @return Retorn un objeto de tipo FormConciliacionProveedores que contiene la instancia solicitada.
          */
        public static FormConciliacionProveedores getFormConciliacionProveedores()
        {
            // Built once and attached to the main menu; the same instance is returned until
            // "FormConciliacionProveedores" is released.
            if (objFormConciliacionProveedores == null)
            {
                objFormConciliacionProveedores = new FormConciliacionProveedores();
                objFormConciliacionProveedores.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormConciliacionProveedores;
        }
        
        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormAnalisis.
         * @return Retorn un objeto de tipo FormAnalisis que contiene la instancia solicitada.
         */
        public static FormAnalisis getFormAnalisis(DataTable objParDataTable)
        {
            // The data table is passed only to the first construction. While the form is open,
            // later tables are ignored and the form keeps the first one.
            if (objFormAnalisis == null)
            {
                objFormAnalisis = new FormAnalisis(objParDataTable);
                objFormAnalisis.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormAnalisis;
        }

        /**
          * @since 2.0.0
          * @para Obtiene una instancia de la clase FormCopiaAsientos.
          * @return Retorn un objeto de tipo FormCopiaAsientos que contiene la instancia solicitada.
          */
        public static FormCopiaAsientos getFormCopiaAsientos()
        {
            if (objFormCopiaAsientos == null)
            {
                objFormCopiaAsientos = new FormCopiaAsientos();
                objFormCopiaAsientos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCopiaAsientos;
        }

        /**
            * Método que libera la referencia a un formulario.
            * @param sNombreForm, nombre del formulario al que se le debe liberar la referencia.
            */
        public static void liberarReferencia(string sNombreForm)
        {
            // Keys are exact type names. Separate tests let a name clear only its own field.
            if (sNombreForm.Equals("FormConciliacionProveedores"))
            {
                objFormConciliacionProveedores = null;
            }
            if (sNombreForm.Equals("FormCopiaAsientos"))
            {
                objFormCopiaAsientos = null;
            }
            if (sNombreForm.Equals("FormAnalisis"))
            {
                objFormAnalisis = null;
            }
           
        }

        #endregion
    }
    /**
       * @since 2.0.0
       * @para Clase que gestiona todo lo relacionado con la parte de Procesos Especiales.
       */
    public class ProcesosEspeciales
    {        
        /**
          * @since 2.0.0
          * @para Atributo que guarda referencia al Formulario FormDesbloqueoIva.
          */
        private static FormDesbloqueoIva objFormDesbloqueoIva;

        /**
          * @since 2.0.0
          * @para Obtiene una instancia de la clase FormDesbloqueoIva.
          * @return Retorn un objeto de tipo FormDesbloqueoIva que contiene la instancia solicitada.
          */
        public static FormDesbloqueoIva getFormDesbloqueoIva()
        {
            // One instance for the whole session until "FormDesbloqueoIva" is released.
            if (objFormDesbloqueoIva == null)
            {
                objFormDesbloqueoIva = new FormDesbloqueoIva();
                objFormDesbloqueoIva.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormDesbloqueoIva;
        }


        /**
            * Método que libera la referencia a un formulario.
            * @param sNombreForm, nombre del formulario al que se le debe liberar la referencia.
            */
        public static void liberarReferencia(string sNombreForm)
        {
            if (sNombreForm.Equals("FormDesbloqueoIva"))
            {
                objFormDesbloqueoIva = null;
            }

        }
    }

    
    
    /**
       * @since 2.0.0
       * @para Clase que gestiona todo lo relacionado con la parte de Indicadores de Calidad.
       */
    public class IndicadoresCalidad
    {
        /**
       * @since 2.0.0
       * @para Atributo que guarda referencia al Formulario FormIndicesDeControl.
       */
        private static FormIndicesDeControl objPruebaFormCalidad;

        /**
          * @since 2.0.0
          * @para Obtiene una instancia de la clase FormIndicesDeControl.
          * @return Retorn un objeto de tipo FormIndicesDeControl que contiene la instancia solicitada.
          */
        public static FormIndicesDeControl getPruebaFormCalidad()
        {
            // The field and getter names differ from the type FormIndicesDeControl. The form is
            // stored and released under the key "PruebaFormCalidad".
            if (objPruebaFormCalidad == null)
            {
                objPruebaFormCalidad = new FormIndicesDeControl();
                objPruebaFormCalidad.MdiParent = MenuPrincipal.getFormMenuPrincipal();

            }
            return objPruebaFormCalidad;
        }

        /**
            * Método que libera la referencia a un formulario.
            * @param sNombreForm, nombre del formulario al que se le debe liberar la referencia.
            */
        public static void liberarReferencia(string sNombreForm)
        {
            // Only the exact text "PruebaFormCalidad" clears this field; the type name
            // "FormIndicesDeControl" does nothing here.
            if (sNombreForm.Equals("PruebaFormCalidad"))
            {
                objPruebaFormCalidad = null;
            }

        }
    }
    /// <summary>
    /// Holds the forms for the SRI issuing data and IRPF withholding. Neither is attached to the
    /// main menu.
    /// </summary>
    public class Ficheros
    {
        /**
          * @since 2.0.0
          * @para Atributo que guarda referencia al Formulario DatosEmisionComprobantesSriForm.
          */
        
        private static DatosEmisionComprobantesSriForm objEmpresaSRI;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario RetencionesIrpfParaSriForm.
         */
        
        private static RetencionesIrpfParaSriForm objRetencionIrpfSRI;

        #region Funciones
        /// <summary>
        /// @since 2.0.0
        /// @para Obtiene una instancia de la clase DatosEmisionComprobantesSriForm.
        /// @return Retorn un objeto de tipo DatosEmisionComprobantesSriForm que contiene la
        /// instancia solicitada.
        /// </summary>
        public static DatosEmisionComprobantesSriForm getFormEmpresaSRI()
        {
            // No MdiParent is set, so this form is not an MDI child of the main menu.
            if (objEmpresaSRI == null)
            {
                objEmpresaSRI = new DatosEmisionComprobantesSriForm();
            }
            return objEmpresaSRI;
        }

        /// <summary>
        /// @since 2.0.0
        /// @para Obtiene una instancia de la clase RetencionesIrpfParaSriForm.
        /// @return Retorn un objeto de tipo RetencionesIrpfParaSriForm que contiene
        /// la instancia solicitada.
        /// </summary>
        public static RetencionesIrpfParaSriForm getFormRetencionIrfSRI()
        {
            // Built lazily without an MDI parent; the same instance is returned until its release
            // key is passed.
            if (objRetencionIrpfSRI == null)
            {
                objRetencionIrpfSRI =
                        new RetencionesIrpfParaSriForm();
                
            }
            return objRetencionIrpfSRI;
        }

        /**
         * Método que libera la referencia a un formulario.
         * 
         * @param sNombreForm, nombre del formulario al que se le debe liberar la
         * referencia.
         */
        public static void liberarReferencia(string sNombreForm)
        {
            // Compares with ==, so a null name matches nothing and does not throw. The keys are
            // free text, not type names: "EmpresaSRI" and "Porcentaje de Retención de IRPF", with
            // accent and spaces exactly as written.
            if (sNombreForm == "EmpresaSRI") {
                objEmpresaSRI = null;
            }
            if (sNombreForm == "Porcentaje de Retención de IRPF") {
                objRetencionIrpfSRI = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Esta clase se encarga de comunicar todo lo relacionado con los procesos de
    /// IVA de contabilidad.
    /// </summary>
    public class ProcesosIVA
    {
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario
         * InformeDeclaracionesSriForm.
         */
        private static InformeDeclaracionesSriForm objInformDeclaracionesSRI;

        #region Funciones

        /// <summary>
        /// @since 2.0.0
        /// @para Obtiene una instancia de la clase InformeDeclaracionesSriForm.
        /// @return Retorn un objeto de tipo InformeDeclaracionesSriForm que contiene
        /// la instancia solicitada.
        /// </summary>
        public static InformeDeclaracionesSriForm getFormInformeDeclaracionesSRI()
        {
            // Not attached to the main menu. One instance is returned until
            // "InformeDeclaracionesSRI" is released.
            if (objInformDeclaracionesSRI == null)
            {
                objInformDeclaracionesSRI =
                        new InformeDeclaracionesSriForm();
                
            }
            return objInformDeclaracionesSRI;
        }

        /**
         * Método que libera la referencia a un formulario.
         * 
         * @param sNombreForm, nombre del formulario al que se le debe liberar la
         * referencia.
         */
        public static void liberarReferencia(string sNombreForm)
        {

            // The key's spelling and case differ from the type name InformeDeclaracionesSriForm,
            // so the type name does not release it. With ==, a null name is ignored.
            if (sNombreForm == "InformeDeclaracionesSRI") {
                objInformDeclaracionesSRI = null;
            }

        }

        #endregion
    }

    
}

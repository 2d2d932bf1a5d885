using ORATHOR.ModuloComunes.Configuraciones;
using ORATHOR.ModuloComunes.Ficheros;
using ORATHOR.ModuloComunes.Ficheros.AgenciasBancarias;
using ORATHOR.ModuloComunes.Ficheros.CodigoPostales;
using ORATHOR.ModuloComunes.Ficheros.Delegaciones;
using ORATHOR.ModuloComunes.Ficheros.Domiciliaciones.RangosDocumentos;
using ORATHOR.ModuloComunes.Ficheros.Forma_de_Pago;
using ORATHOR.ModuloComunes.Ficheros.Paises;
using ORATHOR.ModuloComunes.Ficheros.Provincias;
using ORATHOR.ModuloComunes.Ficheros.Retenciones;
using ORATHOR.ModuloComunes.Ficheros.TablaIPC;
using ORATHOR.ModuloComunes.Ficheros.TablasCambiosDeIBI_Comunidad.AltaConsultaModificacion;
using ORATHOR.ModuloComunes.Ficheros.TiposDeIva;
using ORATHOR.ModuloComunes.Ficheros.ZonasTributarias;
using ORATHOR.ModuloComunes.Ficheros.ACM_Subvenciones_Alquileres;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace ORATHOR.Comunicacion
{
    /**
    * *******************************************************************************************************
    * Esta clase se encarga de comunicar todo lo relacionado con el módulo de COMUNES.
    * @version 1.0
    * @since 2.0.0    
    **/
    public class ModuloComunes
    {
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario RangosDocumentos.
         */
        private static FormRangosDocumentos objFormRangosDocumentos;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario TiposDeIva.
         */
        private static FormTiposDeIva objFormTiposDeIva;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario ZonasTributariasBoundForm.
         */
        private static ZonasTributariasBoundForm objZonasTributariasBoundForm;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormPlantillasWord.
         */
        private static FormPlantillasWord objFormPlantillasWord;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormVerCamposPlantillasWord.
         */
        private static FormVerCamposPlantillasWord objFormVerCamposPlantillasWord;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormSeleccionPlantilla.
         */
        private static FormSeleccionPlantilla objFormSeleccionPlantilla;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario SeleccionPlantillaBoundForm.
         */
        private static SeleccionPlantillaBoundForm objSeleccionPlantillaBoundForm;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario AgenciasBancarias.
         */
        private static FormAgenciasBancarias objAgenciasBancarias;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormProvincias.
         */
        private static FormProvincias objFormProvincias;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormCodigoPostales.
         */
        private static FormCodigoPostales objFormCodigoPostales;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormDelegaciones.
         */
        private static FormDelegaciones objFormDelegaciones;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormAltaConsultaModificacion.
         */
        private static FormAltaConsultaModificacion objFormAltaConsultaModificacion;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormACMSubvencionesAlquileres.
         */
        private static FormACMSubvencionesAlquileres objFormACMSubvencionesAlquileres;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormTablaIPC.
         */
        private static FormTablaIPC objFormTablaIPC;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormRetenciones.
         */
        private static FormRetenciones objFormRetenciones;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormFormaDePago.
         */
        private static FormFormaDePago objFormFormaDePago;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormPaises.
         */
        private static FormPaises objFormPaises;
        /**
         * @since 2.0.0
         * @para Atributo que guarda referencia al Formulario FormSeparadorDecimales.
         */
        private static FormSeparadorDecimales objFormSeparadorDecimales;

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormRangosDocumentos.
         * @return Retorn un objeto de tipo FormRangosDocumentos que contiene la instancia solicitada.
         */
        public static FormRangosDocumentos getFormRangosDocumentos()
        {
            // Every getter in this class follows the same rule: build on first use, attach to the
            // main menu, and hand back that same instance until liberarReferencia clears its
            // field.
            if (objFormRangosDocumentos == null)
            {
                objFormRangosDocumentos = new FormRangosDocumentos();
                // MdiParent is set after construction and only when the instance is created. If
                // the main menu could not be built, the form has no parent.
                objFormRangosDocumentos.MdiParent = MenuPrincipal.getFormMenuPrincipal();

            }
            return objFormRangosDocumentos;
        }
       
        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormACMSubvencionesAlquileres.
         * @return Retorn un objeto de tipo FormACMSubvencionesAlquileres que contiene la
         * instancia solicitada.
         */
        public static FormACMSubvencionesAlquileres getFormACMSubvencionesAlquileres(string sCodigoPant, string sGrupo)
        {
            // Screen code and group are used only when the form is first built. Later calls with
            // other values get the existing form, still set up for the first pair.
            if (objFormACMSubvencionesAlquileres == null)
            {
                objFormACMSubvencionesAlquileres = new FormACMSubvencionesAlquileres();
                // Setup runs before MdiParent is assigned and takes the main connection. If that
                // connection is not set, GetConexionPrincipal throws and the field is left holding
                // a form that was never initialised.
                objFormACMSubvencionesAlquileres.InicializarFormPersonalizable(sCodigoPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objFormACMSubvencionesAlquileres.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormACMSubvencionesAlquileres;
        }

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormAltaConsultaModificacion.
         * @return Retorn un objeto de tipo FormAltaConsultaModificacion que contiene la instancia solicitada.
         */
        public static FormAltaConsultaModificacion getFormAltaConsultaModificacion()
        {
            if (objFormAltaConsultaModificacion == null)
            {
                objFormAltaConsultaModificacion = new FormAltaConsultaModificacion();
                objFormAltaConsultaModificacion.MdiParent = MenuPrincipal.getFormMenuPrincipal();

            }
            return objFormAltaConsultaModificacion;
        }

        /**
* @since 2.0.0
* @para Obtiene una instancia de la clase FormDelegaciones.
* @return Retorn un objeto de tipo FormDelegaciones que contiene la
* instancia solicitada.
*/
        public static FormDelegaciones getFormDelegaciones(string sCodPant, string sGrupo)
        {
            if (objFormDelegaciones == null)
            {
                objFormDelegaciones = new FormDelegaciones();
                // Same order as the other personalisable forms: the form is initialised with the
                // main connection first, then attached to the menu.
                objFormDelegaciones.InicializarFormPersonalizable(sCodPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objFormDelegaciones.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormDelegaciones;
        }

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormPaises.
         * @return Retorn un objeto de tipo FormPaises que contiene la
         * instancia solicitada.
         */
        public static FormPaises getFormPaises(string sCodPant, string sGrupo)
        {
            if (objFormPaises == null)
            {
                objFormPaises = new FormPaises();
                // An exception thrown here leaves objFormPaises set, so the next call returns that
                // half-built form instead of retrying.
                objFormPaises.InicializarFormPersonalizable(sCodPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objFormPaises.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPaises;
        }

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormTiposDeIva.
         * @return Retorn un objeto de tipo FormTiposDeIva que contiene la
         * instancia solicitada.
         */
        public static FormTiposDeIva getFormTiposDeIva(string sCodPant, string sGrupo)
        {
            if (objFormTiposDeIva == null)
            {
                objFormTiposDeIva = new FormTiposDeIva();
                // Screen code and group from later calls are ignored while the form is open.
                objFormTiposDeIva.InicializarFormPersonalizable(sCodPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objFormTiposDeIva.MdiParent = MenuPrincipal.getFormMenuPrincipal();

            }
            return objFormTiposDeIva;
        }

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase ZonasTributariasBoundForm.
         * @return Retorn un objeto de tipo ZonasTributariasBoundForm que contiene la instancia solicitada.
         */
        public static ZonasTributariasBoundForm getZonasTributariasBoundForm()
        {
            if (objZonasTributariasBoundForm == null)
            {
                objZonasTributariasBoundForm = new ZonasTributariasBoundForm();
                objZonasTributariasBoundForm.MdiParent = MenuPrincipal.getFormMenuPrincipal();

            }
            return objZonasTributariasBoundForm;
        }

        /**
* @since 2.0.0
* @para Obtiene una instancia de la clase FormCodigoPostales.
* @return Retorn un objeto de tipo FormCodigoPostales que contiene la
* instancia solicitada.
*/
        public static FormCodigoPostales getFormCodigoPostales(string sCodigoPant, string sGrupo)
        {
            if (objFormCodigoPostales == null)
            {
                objFormCodigoPostales = new FormCodigoPostales();
                // If the main connection is not set, the exception leaves a form stored without
                // setup and without a parent.
                objFormCodigoPostales.InicializarFormPersonalizable(sCodigoPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objFormCodigoPostales.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCodigoPostales;
        }

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormTablaIPC.
         * @return Retorn un objeto de tipo FormTablaIPC que contiene la instancia solicitada.
         */
        public static FormTablaIPC getFormTablaIPC()
        {
            if (objFormTablaIPC == null)
            {
                objFormTablaIPC = new FormTablaIPC();
                objFormTablaIPC.MdiParent = MenuPrincipal.getFormMenuPrincipal();

            }
            return objFormTablaIPC;
        }
        
        /**
          * @since 2.0.0
          * @para Obtiene una instancia de la clase FormPlantillasWord.
          * @return Retorn un objeto de tipo FormPlantillasWord que contiene la instancia solicitada.
       */
        public static FormPlantillasWord getFormPlantillasWord()
        {
            if (objFormPlantillasWord == null)
            {
                objFormPlantillasWord = new FormPlantillasWord();
                objFormPlantillasWord.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPlantillasWord;
        }

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormVerCamposPlantillasWord.
         * @return Retorn un objeto de tipo FormVerCamposPlantillasWord que contiene la instancia solicitada.
         */
        public static FormVerCamposPlantillasWord getFormVerCamposPlantillasWord(TipoPlantilla eTipoPlantilla)
        {
            // The template type is used only by the first construction. Asking for another type
            // while the form is open returns the form built for the first type.
            if (objFormVerCamposPlantillasWord == null)
            {
                objFormVerCamposPlantillasWord = new FormVerCamposPlantillasWord(eTipoPlantilla);
                objFormVerCamposPlantillasWord.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormVerCamposPlantillasWord;
        }

        /**
  * @since 2.0.0
  * @para Obtiene una instancia de la clase FormSeparadorDecimales.
  * @return Retorn un objeto de tipo FormSeparadorDecimales que contiene la instancia solicitada.
  */
        public static FormSeparadorDecimales getFormSeparadorDecimales()
        {
            if (objFormSeparadorDecimales == null)
            {
                objFormSeparadorDecimales = new FormSeparadorDecimales();
                objFormSeparadorDecimales.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormSeparadorDecimales;
        }

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormSeleccionPlantilla.
         * @return Retorn un objeto de tipo FormSeleccionPlantilla que contiene la instancia solicitada.
         */
        public static FormSeleccionPlantilla getFormSeleccionPlantilla(TipoPlantilla eTipoPlantilla, string sNombreClaseLlamante)
        {
            // This overload and the next share one field, so the first call decides which
            // constructor and arguments build the form. Neither sets MdiParent.
            if (objFormSeleccionPlantilla == null)
            {
                objFormSeleccionPlantilla = new FormSeleccionPlantilla(eTipoPlantilla, sNombreClaseLlamante);
            }
            return objFormSeleccionPlantilla;
        }
        /**
        * @since 2.0.0
        * @para Obtiene una instancia de la clase FormSeleccionPlantilla.
        * @return Retorn un objeto de tipo FormSeleccionPlantilla que contiene la instancia solicitada.
        */
        public static FormSeleccionPlantilla getFormSeleccionPlantilla(TipoPlantilla eTipoPlantilla, string sNombreClaseLlamante, string sCodPromocion, string sCodGrupo, bool bExterna)
        {
            // Promotion, group and the external flag are ignored if an instance already exists,
            // even one built by the shorter overload.
            if (objFormSeleccionPlantilla == null)
            {
                objFormSeleccionPlantilla = new FormSeleccionPlantilla(eTipoPlantilla, sNombreClaseLlamante, sCodPromocion, sCodGrupo, bExterna);
            }
            return objFormSeleccionPlantilla;
        }

        /**
        * @since 2.0.0
        * @para Obtiene una instancia de la clase SeleccionPlantillaBoundForm.
        * @return Retorn un objeto de tipo SeleccionPlantillaBoundForm que contiene la instancia solicitada.
        */
        public static SeleccionPlantillaBoundForm getSeleccionPlantillaBoundForm(TipoPlantilla eTipoPlantilla, string sNombreClaseLlamante)
        {
            // Not attached to the main menu. The template type and caller of the first call stay
            // in force until the field is cleared.
            if (objSeleccionPlantillaBoundForm == null)
            {
                objSeleccionPlantillaBoundForm = new SeleccionPlantillaBoundForm(eTipoPlantilla, sNombreClaseLlamante);
            }
            return objSeleccionPlantillaBoundForm;
        }


        /**
* @since 2.0.0
* @para Obtiene una instancia de la clase FormAgenciasBancarias.
* @return Retorn un objeto de tipo FormAgenciasBancarias que contiene la
* instancia solicitada.
*/
        public static FormAgenciasBancarias getFormAgenciasBancarias(string sCodigoPant, string sGrupo)
        {
            if (objAgenciasBancarias == null)
            {
                objAgenciasBancarias = new FormAgenciasBancarias();
                // The field name differs from the form type, but the release key is still
                // "FormAgenciasBancarias".
                objAgenciasBancarias.InicializarFormPersonalizable(sCodigoPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objAgenciasBancarias.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objAgenciasBancarias;
        }

        /**
         * @since 2.0.0
         * @para Obtiene una instancia de la clase FormFormaDePago.
         * @return Retorn un objeto de tipo FormFormaDePago que contiene la instancia solicitada.
         */
        public static FormFormaDePago getFormFormaDePago()
        {
            if (objFormFormaDePago == null)
            {
                objFormFormaDePago = new FormFormaDePago();
                objFormFormaDePago.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormFormaDePago;
        }
        /**
       * @since 2.0.0
       * @para Obtiene una instancia de la clase FormProvincias.
       * @return Retorn un objeto de tipo FormProvincias que contiene la
       * instancia solicitada.
       */
        public static FormProvincias getFormProvincias(string sCodigoPant, string sGrupo)
        {
            if (objFormProvincias == null)
            {
                objFormProvincias = new FormProvincias();
                // The form is initialised with the main connection before it is attached to the
                // menu, like the other forms that take a screen code and group.
                objFormProvincias.InicializarFormPersonalizable(sCodigoPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objFormProvincias.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormProvincias;
        }

        /**
        * @since 2.0.0
        * @para Obtiene una instancia de la clase FormRetenciones.
        * @return Retorn un objeto de tipo FormRetenciones que contiene la instancia solicitada.
        */
        public static FormRetenciones getFormRetenciones()
        {
            if (objFormRetenciones == null)
            {

                // Built lazily like the other master-data forms. Its release key is
                // "FormRetenciones".
                objFormRetenciones = new FormRetenciones();
                objFormRetenciones.MdiParent = MenuPrincipal.getFormMenuPrincipal();

            }
            return objFormRetenciones;
        }
        

        /**
        * Método que libera la referencia a un formulario.
        * @param sNombreForm, nombre del formulario al que se le debe liberar la referencia.
        */
        public static void liberarReferencia(string sNombreForm)
        {
            // Each key must match the form's type name exactly, in the same case. A null name
            // throws at the first Equals.
            if (sNombreForm.Equals("FormRangosDocumentos"))
            {
                objFormRangosDocumentos = null;
            }
            if (sNombreForm.Equals("FormTiposDeIva"))
            {
                objFormTiposDeIva = null;
            }
            // The key for the bound forms is the class name itself, without the Form prefix.
            if (sNombreForm.Equals("ZonasTributariasBoundForm"))
            {
                objZonasTributariasBoundForm = null;
            }
            if (sNombreForm.Equals("FormPlantillasWord"))
            {
                objFormPlantillasWord = null;

            }

            if (sNombreForm.Equals("FormSeleccionPlantilla"))
            {
                objFormSeleccionPlantilla = null;

            }
            if (sNombreForm.Equals("FormAgenciasBancarias"))
            {
                objAgenciasBancarias = null;
            }
            if (sNombreForm.Equals("FormProvincias"))
            {
                objFormProvincias = null;
            }
            if (sNombreForm.Equals("FormCodigoPostales"))
            {
                objFormCodigoPostales = null;
            }
            if (sNombreForm.Equals("FormDelegaciones"))
            {
                objFormDelegaciones = null;
            }
            // This name is tested twice; the second match only sets to null a field that is
            // already null.
            if (sNombreForm.Equals("FormRangosDocumentos"))
            {
                objFormRangosDocumentos = null;
            }
            if (sNombreForm.Equals("FormAltaConsultaModificacion"))
            {
                objFormAltaConsultaModificacion = null;
            }
            
            if (sNombreForm.Equals("FormACMSubvencionesAlquileres"))
            {
                objFormACMSubvencionesAlquileres = null;
            }
            if (sNombreForm.Equals("FormTablaIPC"))
            {
                objFormTablaIPC = null;
            }
            if (sNombreForm.Equals("FormRetenciones"))
            {
                objFormRetenciones = null;
            }
            if (sNombreForm.Equals("FormFormaDePago"))
            {
                objFormFormaDePago = null;
            }
            if (sNombreForm.Equals("FormPaises"))
            {
                objFormPaises = null;
            }
            if (sNombreForm.Equals("FormSeparadorDecimales"))
            {
                objFormSeparadorDecimales = null;
            }
            // Every field declared in this class has a key here, so any of these forms can be
            // rebuilt after it closes.
            if (sNombreForm.Equals("FormVerCamposPlantillasWord"))
            {
                objFormVerCamposPlantillasWord = null;
            }
            if (sNombreForm.Equals("SeleccionPlantillaBoundForm"))
            {
                objSeleccionPlantillaBoundForm = null;
            }

        }
    }

}

/*
 * Hands out the product, promotion and other master-file forms, keeping each in its own static
 * field shared by every caller. Most getters build a form only while its field is null and make it
 * an MDI child of the main menu form, so repeated calls return the same window. The rest construct
 * a new form on every call and only remember the latest one. The cached path relies on
 * liberarReferencia being called with the form's exact name, which resets the field so the next
 * get builds afresh.
 */
using System;
using System.Windows.Forms;
using ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos;
using ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros;
using ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros;
using ORATHOR.ModuloPromotora.ModuloReservas;
using ORATHOR.Pruebas;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace ORATHOR.Comunicacion.ModuloPromotora
{
    public class Ficheros
    {
        /// <summary>
        /// A null field means no instance is held. For the cached getters that is the signal to
        /// build one; for the always-new getters the field just records the last form handed out.
        /// </summary>
        private static FormProductos objFormProductos;
        private static FormProductosFicherosAdjuntos objFormProductosFicherosAdjuntos;
        private static FormProductosAnexos objFormProductosAnexos;
        private static FormProductosImportesLibres objFormProductosImportesLibres;
        private static FormPromociones objFormPromociones;
        private static FormPromocionesM objFormPromocionesM;
        private static FormPromocionesFicherosAdjuntos objFormPromocionesFicherosAdjuntos;
        private static FormPromocionesAnexos objFormPromocionesAnexos;
        private static FormPromocionesNaturaleza objFormPromocionesNaturaleza;
        private static FormDuplicarProducto objFormDuplicarProducto;
        private static FormArquitectos objFormArquitectos;
        private static FormFases objFormFases;
        private static FormZonas objFormZonas;
        private static FormTipoReserva objFormTipoReserva;
        private static FormGrupoVendedores objFormGrupoVendedores;
        private static PruebaFormProductos objPruebaFormProductos;

        /// <summary>
        /// The two flags go to the constructor. InicializarFormPersonalizable then receives the
        /// screen code, the group and the main database connection, and only after that is the MDI
        /// parent set. The whole block runs only while the field is null, so a later call with a
        /// different sCodPant still returns the form initialized with the first screen code.
        /// </summary>
        public static PruebaFormProductos getPruebaFormProductos(string sCodPant, string sGrupo, bool bPermitirCambios, bool bVerDatosConfidenciales)
        {
            if (objPruebaFormProductos == null)
            {
                objPruebaFormProductos = new PruebaFormProductos(bPermitirCambios, bVerDatosConfidenciales);
                objPruebaFormProductos.InicializarFormPersonalizable(sCodPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objPruebaFormProductos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objPruebaFormProductos;
        }

        /// <summary>
        /// The flags only take effect on the call that creates the form. If the first call passes
        /// (true, false) and a later one passes (false, true), the later call gets the same form,
        /// still built with the first call's flags.
        /// </summary>
        public static FormProductos getFormProductos(bool bPermitirCambios, bool bVerDatosConfidenciales)
        {
            if (objFormProductos == null)
            {
                objFormProductos = new FormProductos(bPermitirCambios, bVerDatosConfidenciales);
                objFormProductos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormProductos;
        }

        /// <summary>
        /// Sobrecarga para posicionar en un producto determinado
        /// </summary>
        /// <param name="bPermitirCambios"></param>
        /// <param name="bVerDatosConfidenciales"></param>
        /// <param name="sCodigoProducto"></param>
        /// <param name="sCodigoVendedor"></param>
        /// <param name="sCodigoGrupo"></param>
        /// <returns></returns>
        public static FormProductos getFormProductos(bool bPermitirCambios, bool bVerDatosConfidenciales, string sCodigoProducto, string sCodigoVendedor, string sCodigoGrupo)
        {
            // If a products form already exists from either overload, the product, seller and
            // group codes are ignored and that form is returned unchanged. Only a newly created
            // form receives these codes.
            if (objFormProductos == null)
            {
                objFormProductos = new FormProductos(bPermitirCambios, bVerDatosConfidenciales, sCodigoProducto, sCodigoVendedor, sCodigoGrupo);
                objFormProductos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormProductos;
        }


        /// <summary>
        /// The attached-files, annexes and free-amounts forms below are built on every call and get
        /// no MDI parent. Each caller receives its own instance, and the field is overwritten each
        /// time.
        /// </summary>
        public static FormProductosFicherosAdjuntos getFormProductosFicherosAdjuntos(string sProducto, TipoFichero eTipoFicheroProducto)
        {
            objFormProductosFicherosAdjuntos = new FormProductosFicherosAdjuntos(sProducto, eTipoFicheroProducto);
            return objFormProductosFicherosAdjuntos;
        }

        public static FormProductosAnexos getFormProductosAnexos(string sProducto, string sPromocion, bool bPermitirCambios, bool bContratado)
        {
            objFormProductosAnexos = new FormProductosAnexos(sProducto, sPromocion, bPermitirCambios, bContratado);
            return objFormProductosAnexos;
        }

        public static FormProductosImportesLibres getFormProductosImportesLibres(string sCodigoProducto, bool bContratado)
        {
            objFormProductosImportesLibres = new FormProductosImportesLibres(sCodigoProducto, bContratado);
            return objFormProductosImportesLibres;
        }

        public static FormPromocionesFicherosAdjuntos getFormPromocionesFicherosAdjuntos(string sPromocion, TipoFichero eTipoFicheroPromocion)
        {
            objFormPromocionesFicherosAdjuntos = new FormPromocionesFicherosAdjuntos(sPromocion, eTipoFicheroPromocion);
            return objFormPromocionesFicherosAdjuntos;
        }

        public static FormPromocionesAnexos getFormPromocionesAnexos(string sPromocion, bool bPermitirCambios)
        {
            objFormPromocionesAnexos = new FormPromocionesAnexos(sPromocion, bPermitirCambios);
            return objFormPromocionesAnexos;
        }

        /// <summary>
        /// This getter also creates a new form on every call, passing the reservation number and
        /// the codes straight to the constructor.
        /// </summary>
        public static FormTipoReserva getFormTipoReserva(long iCodReserva, string sCodProducto, string sEmpresa, string sCodVendedor, string sCodGrupo)
        {
            objFormTipoReserva = new FormTipoReserva(iCodReserva, sCodProducto, sEmpresa, sCodVendedor, sCodGrupo);
            return objFormTipoReserva;
        }

        public static FormPromocionesM getFormPromocionesM(bool bPermitirCambios, bool bVerDatosConfidenciales)
        {
            if (objFormPromocionesM == null)
            {
                objFormPromocionesM = new FormPromocionesM(bPermitirCambios, bVerDatosConfidenciales);
                objFormPromocionesM.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPromocionesM;
        }

        /// <summary>
        /// Sobrecarga el metodo para avanzar a una promocion indicada
        /// </summary>
        public static FormPromocionesM getFormPromocionesM(bool bPermitirCambios, bool bVerDatosConfidenciales, string sCodigoPromocion)
        {
            // The promotion code only positions a newly created form. While a promotions form from
            // either overload is held, it is returned without moving to sCodigoPromocion.
            if (objFormPromocionesM == null)
            {
                objFormPromocionesM = new FormPromocionesM(bPermitirCambios, bVerDatosConfidenciales, sCodigoPromocion);
                objFormPromocionesM.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPromocionesM;
        }

        public static FormPromociones getFormPromociones()
        {
            if (objFormPromociones == null)
            {
                objFormPromociones = new FormPromociones();
                objFormPromociones.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPromociones;
        }

        public static FormPromocionesNaturaleza getFormPromocionesNaturaleza()
        {
            objFormPromocionesNaturaleza = new FormPromocionesNaturaleza();
            return objFormPromocionesNaturaleza;
        }

        /// <summary>
        /// This form is rebuilt on every call but, unlike the other always-new forms, is attached
        /// to the main menu form, so two calls yield two separate MDI children.
        /// </summary>
        public static FormDuplicarProducto getFormDuplicarProducto()
        {
            objFormDuplicarProducto = new FormDuplicarProducto();
            objFormDuplicarProducto.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            return objFormDuplicarProducto;
        }

        /// <summary>
        /// The architects, phases, seller-groups and zones getters share the lazy pattern: each
        /// creates its form once with the main menu form as MDI parent and returns that instance
        /// until liberarReferencia clears it.
        /// </summary>
        public static FormArquitectos getFormArquitectos()
        {
            if (objFormArquitectos == null)
            {
                objFormArquitectos = new FormArquitectos();
                objFormArquitectos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormArquitectos;
        }

        public static FormFases getFormFases()
        {
            if (objFormFases == null)
            {
                objFormFases = new FormFases();
                objFormFases.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormFases;
        }

        public static FormGrupoVendedores getFormGrupoVendedores()
        {
            if (objFormGrupoVendedores == null)
            {
                objFormGrupoVendedores = new FormGrupoVendedores();
                objFormGrupoVendedores.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormGrupoVendedores;
        }

        public static FormZonas getFormZonas()
        {
            if (objFormZonas == null)
            {
                objFormZonas = new FormZonas();
                objFormZonas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormZonas;
        }

        //liberamos la referencia del objeto creado del formulario
        //ESTO SIEMPRE DEBE IR EN EL OnFormClosed
        public static void liberarReferencia(string sNombreForm)
        {
            ///Fichero Maestro Productos
            if (sNombreForm.Equals("FormProductos"))
            {
                // Names are matched with the ordinal, case-sensitive string.Equals, so the caller
                // must pass the exact text, such as "FormProductos". An unmatched name changes
                // nothing, and a null name throws NullReferenceException. The else-if chain clears
                // at most one field per call.
                objFormProductos = null;
            }
            else if (sNombreForm.Equals("FormProductosFicherosAdjuntos"))
            {
                // For always-new forms such as this one, clearing only drops the stored reference,
                // because their getters construct a new instance regardless.
                objFormProductosFicherosAdjuntos = null;
            }
            else if (sNombreForm.Equals("FormProductosAnexos"))
            {
                objFormProductosAnexos = null;
            }
            /// Fichero Maestro PROMOCIONES
            else if (sNombreForm.Equals("FormPromociones"))
            {
                // Clearing a cached field is what lets its getter build again. After this runs
                // with "FormPromociones", the next getFormPromociones creates a new window instead
                // of returning the closed one.
                objFormPromociones = null;
            }
            else if (sNombreForm.Equals("FormPromocionesM"))
            {
                objFormPromocionesM = null;
            }
            else if (sNombreForm.Equals("FormPromocionesFicherosAdjuntos"))
            {
                objFormPromocionesFicherosAdjuntos = null;
            }
            else if (sNombreForm.Equals("FormPromocionesAnexos"))
            {
                objFormPromocionesAnexos = null;
            }
            else if (sNombreForm.Equals("FormPromocionesNaturaleza"))
            {
                objFormPromocionesNaturaleza = null;
            }
            else if (sNombreForm.Equals("FormProductosImportesLibres"))
            {
                objFormProductosImportesLibres = null;
            }
            else if (sNombreForm.Equals("FormDuplicarProducto"))
            {
                objFormDuplicarProducto = null;
            }
            else if (sNombreForm.Equals("FormArquitectos"))
            {
                objFormArquitectos = null;
            }
            else if (sNombreForm.Equals("FormFases"))
            {
                objFormFases = null;
            }
            else if (sNombreForm.Equals("FormZonas"))
            {
                objFormZonas = null;
            }
            else if (sNombreForm.Equals("FormGrupoVendedores"))
            {
                objFormGrupoVendedores = null;
            }
            else if (sNombreForm.Equals("FormTipoReserva"))
            {
                objFormTipoReserva = null;
            }
            else if (sNombreForm.Equals("PruebaFormProductos"))
            {
                // After this, the next getPruebaFormProductos call constructs and initializes a
                // new test form with the screen code and group it is given.
                objPruebaFormProductos = null;
            }
        }
    }
}

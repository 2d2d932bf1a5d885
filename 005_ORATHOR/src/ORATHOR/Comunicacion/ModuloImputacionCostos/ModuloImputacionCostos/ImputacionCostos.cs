/*
 * Hands out the Windows Forms windows used by the cost-imputation, purchasing, contracts,
 * VAT-retention voucher, calendar and staff screens. Each form type has its own private static
 * field. Most getters create the form lazily on the first call, make it an MDI child of the main
 * menu form returned by MenuPrincipal.getFormMenuPrincipal(), and return that same instance on
 * every later call. Some getters take constructor arguments: the cached ones use those arguments
 * only when they create the instance, while the voucher-related getters build a new form on each
 * call and overwrite their field. LiberarReferencia clears a field by name, so the next getter
 * call builds a fresh form.
 */
using ORATHOR.ModuloImputacionCostos.Inmovilizado;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Consulta;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Ficheros;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.EmisionPedidos;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.GeneracionContratos;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.IntroduccionCondicionesRecibidas;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.MantenimientoContratos;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.NecesidadesDeCompra;
using RENRERIX.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.ValidacionContratos;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Gastos_o_Ingresos;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Inmovilizado.Partes_de_maquinaria;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Inmovilizado.Tarifas;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.Calendario;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.CostosDelPersonal;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.CostosNominas;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.FormGeneracionDeArchivoParaWinlab;
using System;
using System.Data;
using System.Windows.Forms;

namespace ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos
{
    /// <summary>
    /// Holds only static members and never keeps per-instance state. Callers use the getters
    /// directly and never construct this class.
    /// </summary>
    public class ImputacionCostos
    {
        /// <summary>
        /// Each field holds at most one form of its type for the whole application. A null field
        /// means the next matching getter will construct a new form. A non-null field is returned
        /// as it is, until LiberarReferencia clears it with the matching name.
        /// </summary>
        private static FormIntercambios objFormIntercambios;
        private static FormBorrarFactura objFormBorrarFactura;
        private static FormIntroduccionCondicionesRecibidas objFormIntroduccionCondicionesRecibidas;
        private static FormAsignacionProveedores objFormAsignacionProveedores;
        /// <summary>
        /// Has the same type as objFormAsignacionProveedores but is a separate slot. This lets the
        /// "AutorizacionProveedores" mode of FormAsignacionProveedores exist next to the assignment
        /// mode as its own window, with its own release key.
        /// </summary>
        private static FormAsignacionProveedores objFormAutorizacionProveedores;
        private static FormNecesidadesCompra objFormNecesidadesCompra;
        private static FormComprasArticulo objFormComprasArticulo;
        private static FormProveedoresArticulo objFormProveedoresArticulo;
        private static FormGeneracionContratos objFormGeneracionContratos;
        private static FormValidacionContratos objFormValidacionContratos;
        private static FormMantenimientoContratos objFormMantenimientoContratos;
        private static FormMantenimientoDetalladoContrato objFormMantenimientoDetalladoContrato;
        private static FormCertificadosArticulos objFormCertificadosArticulos;
        private static FormRegenerarPeticionesArticulos objFormRegenerarPeticionesArticulos;
        private static FormEmisionPedidos objFormEmisionPedidos;
        private static FormRegenerarPedidosArticulos objFormRegenerarPedidosArticulos;
        private static FormMovimientosArticulos objFormMovimientosArticulos;
        private static FormPartesdeMaquinaria objFormPartesdeMaquinaria;
        private static FormGastosoIngresos objFormGastosoIngresos;
        private static FormImputacionArticulos objFormImputacionArticulos;
        private static FormFamilias objFormFamilias;
        private static FormTarifas objFormTarifas;
        private static FormAsignacionProveedor objFormAsignacionProveedor;
        private static FormAsignacionProveedorObra objFormAsignacionProveedorObra;
        private static FormComprobantesRetencionIva objFormComprobantesRetencionIva;
        private static FormImpresionComprobanteIva objFormImpresionComprobanteIva;
        private static FormImpreReimpreComprobanteIvaSopor objFormImpreReimpreComprobanteIvaSopor;
        private static FormImputacionContableCompRetIvaSop objFormImputacionContableCompRetIvaSop;
        private static FormParamCalendario objFormParamCalendario;
        private static FormFestivos objFormFestivos;
        private static FormCalLaboral objFormCalLaboral;
        private static FormCalTrabajador objFormCalTrabajador;
        private static FormAnulacionComprobanteRetencionIvaSop objFormAnulacionComprobanteRetencionIvaSop;
        private static FormAnulacionImpContCompIvaSop objFormAnulacionImpContCompIvaSop;
        private static FormIngresoCostosNomina objFormIngresoCostosNomina;
        private static FormCostosDelPersonal objFormCostosDelPersonal;
        private static FormGeneracionDeArchivoParaWinlab objFormGeneracionDeArchivoParaWinlab;
        private static FormPuestoTrabajador objFormPuestoTrabajador;
        private static FormRelacionConceptosOrathorConceptosWinlab objFormRelacionConceptosOrathorConceptosWinlab;
        private static FormTrabajadorDatosPersonales objFormTrabajadorDatosPersonales;
        private static FormCuentadeExplotacionInmovilizados objFormCuentadeExplotacionInmovilizados;
        private static FormCursosTrabajador objFormCursosTrabajador;

        /// <summary>
        /// Lazy single-instance getter. On the first call it constructs the form and sets its MDI
        /// parent. Later calls skip both steps and return the stored instance, including one the
        /// user has already closed, until LiberarReferencia("FormIntercambios") resets the field.
        /// </summary>
        public static FormIntercambios GetFormIntercambios()
        {
            if (objFormIntercambios == null)
            {
                objFormIntercambios = new FormIntercambios();
                // Setting MdiParent makes the form open inside the main menu window. WinForms
                // throws if the form given as parent is not an MDI container, so this line relies
                // on the main menu form being configured as one.
                objFormIntercambios.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormIntercambios;
        }

        /// <summary>
        /// Same lazy pattern as GetFormIntercambios. The release key is "FormTarifas".
        /// </summary>
        public static FormTarifas GetFormTarifas()
        {
            if (objFormTarifas == null)
            {
                objFormTarifas = new FormTarifas();
                objFormTarifas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormTarifas;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormAsignacionProveedor",
        /// which is singular and distinct from "AsignacionProveedores".
        /// </summary>
        public static FormAsignacionProveedor GetFormAsignacionProveedor()
        {
            if (objFormAsignacionProveedor == null)
            {
                objFormAsignacionProveedor = new FormAsignacionProveedor();
                objFormAsignacionProveedor.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormAsignacionProveedor;
        }
        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormAsignacionProveedorObra".
        /// </summary>
        public static FormAsignacionProveedorObra GetFormAsignacionProveedorObra()
        {
            if (objFormAsignacionProveedorObra == null)
            {
                objFormAsignacionProveedorObra = new FormAsignacionProveedorObra();
                objFormAsignacionProveedorObra.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormAsignacionProveedorObra;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormPartesdeMaquinaria".
        /// </summary>
        public static FormPartesdeMaquinaria GetFormPartesdeMaquinaria()
        {
            if (objFormPartesdeMaquinaria == null)
            {
                objFormPartesdeMaquinaria = new FormPartesdeMaquinaria();
                objFormPartesdeMaquinaria.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPartesdeMaquinaria;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormGastosoIngresos".
        /// </summary>
        public static FormGastosoIngresos GetFormGastosoIngresos()
        {
            if (objFormGastosoIngresos == null)
            {
                objFormGastosoIngresos = new FormGastosoIngresos();
                objFormGastosoIngresos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormGastosoIngresos;
        }
        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormComprobantesRetencionIva".
        /// </summary>
        public static FormComprobantesRetencionIva GetFormComprobantesRetencionIva()
        {
            if (objFormComprobantesRetencionIva == null)
            {
                objFormComprobantesRetencionIva = new FormComprobantesRetencionIva();
                objFormComprobantesRetencionIva.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormComprobantesRetencionIva;
        }
        /// <summary>
        /// Unlike the lazy getters, this overload builds a new form on every call from the ten
        /// values passed. It stores the form in objFormImpresionComprobanteIva and returns it. It
        /// does not set MdiParent, so the form opens as its own top-level window unless the caller
        /// attaches it.
        /// </summary>
        public static FormImpresionComprobanteIva GetFormImpresionComprobanteIva(string sEmpresa,
                                                                                 string sProveedor,
                                                                                 string sNombre,
                                                                                 string sNumero,
                                                                                 string sOrden,
                                                                                 System.DateTime dFecha,
                                                                                 string sSerie1,
                                                                                 string sSerie2,
                                                                                 string sSerie3,
                                                                                 long iPlantilla)
        {
            // Assigning here drops the reference to any previously stored instance. That earlier
            // form is not closed or disposed by this method.
            objFormImpresionComprobanteIva = new FormImpresionComprobanteIva(sEmpresa,
                                                                                sProveedor,
                                                                                sNombre,
                                                                                sNumero,
                                                                                sOrden,
                                                                                dFecha,
                                                                                sSerie1,
                                                                                sSerie2,
                                                                                sSerie3,
                                                                                iPlantilla);
            return objFormImpresionComprobanteIva;
        }
        /// <summary>
        /// Returns whatever the ten-argument overload stored last. It is null if that overload has
        /// not run yet, or after LiberarReferencia("FormImpresionComprobanteIva"). Callers must
        /// therefore build the form first through the other overload.
        /// </summary>
        public static FormImpresionComprobanteIva GetFormImpresionComprobanteIva()
        {
            return objFormImpresionComprobanteIva;
        }
        /// <summary>
        /// Builds a new form on each call and overwrites the field, with no cache check and no MDI
        /// parent. Its release key is "FormImpreReimpreComprobanteIvaSopor".
        /// </summary>
        public static FormImpreReimpreComprobanteIvaSopor GetFormImpreReimpreComprobanteIvaSopor(string sEmpresa,
                                                                                                 string sProveedor,
                                                                                                 string sNumero,
                                                                                                 string sOrden,
                                                                                                 System.DateTime dFecha,
                                                                                                 long iCodPlantilla)
        {
            objFormImpreReimpreComprobanteIvaSopor = new FormImpreReimpreComprobanteIvaSopor(sEmpresa,
                                                                                                sProveedor,
                                                                                                sNumero,
                                                                                                sOrden,
                                                                                                dFecha,
                                                                                                iCodPlantilla);
            return objFormImpreReimpreComprobanteIvaSopor;
        }

        /// <summary>
        /// Also constructs a new form on every call from the supplier, invoice number, date and
        /// order it receives. No MDI parent is set. No branch of LiberarReferencia clears this
        /// field, so it is only ever replaced by the next call.
        /// </summary>
        public static FormAnulacionImpContCompIvaSop GetFormAnulacionImpContCompIvaSop(string sEmpresa,
                                                                                           long iProveedor,
                                                                                           string sNumeroFac,
                                                                                           System.DateTime dFecha,
                                                                                           long iOrden)
        {
            objFormAnulacionImpContCompIvaSop = new FormAnulacionImpContCompIvaSop(sEmpresa,
                                                                                            iProveedor,
                                                                                            sNumeroFac,
                                                                                            dFecha,
                                                                                            iOrden);
            return objFormAnulacionImpContCompIvaSop;
        }
        /// <summary>
        /// Takes supplier and order as strings but passes them to the form constructor as long
        /// values. Conversion happens here, before the form exists, so a bad value fails this call
        /// and leaves the previous field value in place.
        /// </summary>
        public static FormAnulacionComprobanteRetencionIvaSop GetFormAnulacionComprobanteRetencionIvaSop(string sEmpresa,
                                                                                                         string sProveedor,
                                                                                                         string sNumero,
                                                                                                         string sOrden,
                                                                                                         System.DateTime dFecha)
        {
            // Convert.ToInt64 parses using the current culture: "00123" becomes 123, a null string
            // becomes 0, and non-numeric text such as "12A" throws FormatException. Values beyond
            // the long range throw OverflowException.
            objFormAnulacionComprobanteRetencionIvaSop = new FormAnulacionComprobanteRetencionIvaSop(sEmpresa,
                                                                                                        Convert.ToInt64(sProveedor),
                                                                                                        sNumero,
                                                                                                        Convert.ToInt64(sOrden),
                                                                                                        dFecha);
            return objFormAnulacionComprobanteRetencionIvaSop;
        }

        /// <summary>
        /// New instance on every call, without MDI parent. It is cleared by
        /// LiberarReferencia("FormImputacionContableCompRetIvaSop").
        /// </summary>
        public static FormImputacionContableCompRetIvaSop GetFormImputacionContableCompRetIvaSop(string sCodEmp,
                                                                                                 long iCodProv,
                                                                                                 string sNumFac,
                                                                                                 System.DateTime dFechaFac,
                                                                                                 long iNroOrden)
        {
            objFormImputacionContableCompRetIvaSop = new FormImputacionContableCompRetIvaSop(sCodEmp,
                                                                                                 iCodProv,
                                                                                                 sNumFac,
                                                                                                 dFechaFac,
                                                                                                 iNroOrden);
            return objFormImputacionContableCompRetIvaSop;
        }
        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormBorrarFactura".
        /// </summary>
        public static FormBorrarFactura GetFormBorrarFactura()
        {
            if (objFormBorrarFactura == null)
            {
                objFormBorrarFactura = new FormBorrarFactura();
                objFormBorrarFactura.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormBorrarFactura;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is
        /// "FormIntroduccionCondicionesRecibidas".
        /// </summary>
        public static FormIntroduccionCondicionesRecibidas GetFormIntroduccionCondicionesRecibidas()
        {
            if (objFormIntroduccionCondicionesRecibidas == null)
            {
                objFormIntroduccionCondicionesRecibidas = new FormIntroduccionCondicionesRecibidas();
                objFormIntroduccionCondicionesRecibidas.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormIntroduccionCondicionesRecibidas;
        }

        /// <summary>
        /// Uses the parameterless constructor but shares objFormAsignacionProveedores with the
        /// "AsignacionProveedores" and default branches of the string overload. Whichever of these
        /// calls runs first fixes how the shared instance was built. The release key is
        /// "AsignacionProveedores", not a name with the Form prefix.
        /// </summary>
        public static FormAsignacionProveedores GetFormAsignacionProveedores()
        {
            if (objFormAsignacionProveedores == null)
            {
                objFormAsignacionProveedores = new FormAsignacionProveedores();
                objFormAsignacionProveedores.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormAsignacionProveedores;
        }

        /// <summary>
        /// Picks a slot by exact, case-sensitive match on Estado. "AsignacionProveedores" and
        /// "AutorizacionProveedores" each get their own cached form built with that string. Any
        /// other value, including null, goes to the default branch.
        /// </summary>
        public static FormAsignacionProveedores GetFormAsignacionProveedores(string Estado)
        {
            switch (Estado)
            {
                // If the parameterless getter already filled this field, that instance is returned
                // and Estado is not applied. A new form gets Estado only when the field is null.
                case "AsignacionProveedores":
                    {
                        if (objFormAsignacionProveedores == null)
                        {
                            objFormAsignacionProveedores = new FormAsignacionProveedores(Estado);
                            objFormAsignacionProveedores.MdiParent = MenuPrincipal.getFormMenuPrincipal();
                        }
                        return objFormAsignacionProveedores;
                    }
                // Separate cache for the authorization mode. Calling with
                // "AutorizacionProveedores" twice returns the same window, and it is independent
                // of the assignment window.
                case "AutorizacionProveedores":
                    {
                        if (objFormAutorizacionProveedores == null)
                        {
                            objFormAutorizacionProveedores = new FormAsignacionProveedores(Estado);
                            objFormAutorizacionProveedores.MdiParent = MenuPrincipal.getFormMenuPrincipal();
                        }
                        return objFormAutorizacionProveedores;
                    }
                // The default branch reuses the assignment field and the parameterless
                // constructor. For example, GetFormAsignacionProveedores("Otro") followed by
                // GetFormAsignacionProveedores("AsignacionProveedores") returns the form built
                // without a mode string.
                default:
                    {
                        if (objFormAsignacionProveedores == null)
                        {
                            objFormAsignacionProveedores = new FormAsignacionProveedores();
                            objFormAsignacionProveedores.MdiParent = MenuPrincipal.getFormMenuPrincipal();
                        }
                        return objFormAsignacionProveedores;
                    }
            }


        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormNecesidadesCompra".
        /// </summary>
        public static FormNecesidadesCompra GetFormNecesidadesCompra()
        {
            if (objFormNecesidadesCompra == null)
            {
                objFormNecesidadesCompra = new FormNecesidadesCompra();
                objFormNecesidadesCompra.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormNecesidadesCompra;
        }

        /// <summary>
        /// Cached, but the obra, unit and article codes are used only when the form is created. A
        /// second call with different codes returns the first form unchanged until
        /// LiberarReferencia("FormComprasArticulo") runs. No MDI parent is set.
        /// </summary>
        public static FormComprasArticulo GetFormComprasArticulo(string sCodigoObra, string sCodigoUnitario, string sCodigoArticulo)
        {
            if (objFormComprasArticulo == null)
            {
                objFormComprasArticulo = new FormComprasArticulo(sCodigoObra, sCodigoUnitario, sCodigoArticulo);
            }
            return objFormComprasArticulo;
        }

        /// <summary>
        /// Same pattern: the company, codes and unit quantity apply only to the first construction
        /// after a reset. The form opens without an MDI parent. The release key is
        /// "FormProveedoresArticulo".
        /// </summary>
        public static FormProveedoresArticulo GetFormProveedoresArticulo(string empresa, string sCodigoObra, string sCodigoUnitario, string sCodigoArticulo, decimal decUnidades)
        {
            if (objFormProveedoresArticulo == null)
            {
                objFormProveedoresArticulo = new FormProveedoresArticulo(empresa, sCodigoObra, sCodigoUnitario, sCodigoArticulo, decUnidades);
            }
            return objFormProveedoresArticulo;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormGeneracionContratos".
        /// </summary>
        public static FormGeneracionContratos GetFormGeneracionContratos()
        {
            if (objFormGeneracionContratos == null)
            {
                objFormGeneracionContratos = new FormGeneracionContratos();
                objFormGeneracionContratos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormGeneracionContratos;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormValidacionContratos".
        /// </summary>
        public static FormValidacionContratos GetFormValidacionContratos()
        {
            if (objFormValidacionContratos == null)
            {
                objFormValidacionContratos = new FormValidacionContratos();
                objFormValidacionContratos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormValidacionContratos;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormMantenimientoContratos".
        /// </summary>
        public static FormMantenimientoContratos GetFormMantenimientoContratos()
        {
            if (objFormMantenimientoContratos == null)
            {
                objFormMantenimientoContratos = new FormMantenimientoContratos();
                objFormMantenimientoContratos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormMantenimientoContratos;
        }

        /// <summary>
        /// The contract code is fixed at creation. Calling with contract 10 and then 20 returns the
        /// form for 10 until the field is released under "FormMantenimientoDetalladoContrato". No
        /// MDI parent is set.
        /// </summary>
        public static FormMantenimientoDetalladoContrato GetFormMantenimientoDetalladoContrato(long iCodContrato)
        {
            if (objFormMantenimientoDetalladoContrato == null)
            {
                objFormMantenimientoDetalladoContrato = new FormMantenimientoDetalladoContrato(iCodContrato);
            }
            return objFormMantenimientoDetalladoContrato;
        }

        /// <summary>
        /// Caches one form for the first contract and article pair it sees. Later pairs are ignored
        /// until LiberarReferencia("FormCertificadosArticulos").
        /// </summary>
        public static FormCertificadosArticulos GetFormCertificadosArticulos(long iCodContrato, string sCodArticulo)
        {
            if (objFormCertificadosArticulos == null)
            {
                objFormCertificadosArticulos = new FormCertificadosArticulos(iCodContrato, sCodArticulo);
            }
            return objFormCertificadosArticulos;
        }

        /// <summary>
        /// Lookup only: it returns the cached form or null and never constructs one. It is
        /// meaningful only after the five-argument overload has run and before the field is
        /// released.
        /// </summary>
        public static FormRegenerarPeticionesArticulos GetFormRegenerarPeticionesArticulos()
        {           
            return objFormRegenerarPeticionesArticulos;
        }

        /// <summary>
        /// Builds the form from obra, regeneration date, template code and the print and e-mail
        /// flags, but only if none is cached. Otherwise the stored form, with its original
        /// settings, is returned. No MDI parent is set.
        /// </summary>
        public static FormRegenerarPeticionesArticulos GetFormRegenerarPeticionesArticulos(string sCodigoObra, DateTime objDateTimeRegeneracion, long iCodigoPlantilla, bool bImprimir, bool bEnviarEmail)
        {
            if (objFormRegenerarPeticionesArticulos == null)
            {
                objFormRegenerarPeticionesArticulos = new FormRegenerarPeticionesArticulos(sCodigoObra,objDateTimeRegeneracion,iCodigoPlantilla, bImprimir, bEnviarEmail);
            }
            return objFormRegenerarPeticionesArticulos;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormEmisionPedidos".
        /// </summary>
        public static FormEmisionPedidos GetFormEmisionPedidos()
        {
            if (objFormEmisionPedidos == null)
            {
                objFormEmisionPedidos = new FormEmisionPedidos();
                objFormEmisionPedidos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormEmisionPedidos;
        }

        /// <summary>
        /// Lookup only, like GetFormRegenerarPeticionesArticulos(). It returns null until the
        /// overload with arguments has created the form.
        /// </summary>
        public static FormRegenerarPedidosArticulos GetFormRegenerarPedidosArticulos()
        {           
            return objFormRegenerarPedidosArticulos;
        }

        /// <summary>
        /// Arguments apply only on first creation after a reset. The form is not attached to the
        /// main window. The release key is "FormRegenerarPedidosArticulos".
        /// </summary>
        public static FormRegenerarPedidosArticulos GetFormRegenerarPedidosArticulos(string sCodigoObra, DateTime objDateTimeRegeneracion, long iCodigoPlantilla, bool bImprimir, bool bEnviarEmail)
        {
            if (objFormRegenerarPedidosArticulos == null)
            {
                objFormRegenerarPedidosArticulos = new FormRegenerarPedidosArticulos(sCodigoObra, objDateTimeRegeneracion, iCodigoPlantilla, bImprimir, bEnviarEmail);
            }
            return objFormRegenerarPedidosArticulos;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormMovimientosArticulos".
        /// </summary>
        public static FormMovimientosArticulos GetFormMovimientosArticulos()
        {
            if (objFormMovimientosArticulos == null)
            {
                objFormMovimientosArticulos = new FormMovimientosArticulos();
                objFormMovimientosArticulos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormMovimientosArticulos;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormImputacionArticulos".
        /// </summary>
        public static FormImputacionArticulos GetFormImputacionArticulos()
        {
            if (objFormImputacionArticulos == null)
            {
                objFormImputacionArticulos = new FormImputacionArticulos();
                objFormImputacionArticulos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormImputacionArticulos;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormFamilias".
        /// </summary>
        public static FormFamilias GetFormFamilias()
        {
            if (objFormFamilias == null)
            {
                objFormFamilias = new FormFamilias();
                objFormFamilias.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormFamilias;
        }
        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormParamCalendario".
        /// </summary>
        public static FormParamCalendario GetFormParamCalendario()
        {
            if (objFormParamCalendario == null)
            {
                objFormParamCalendario = new FormParamCalendario();
                objFormParamCalendario.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormParamCalendario;
        }

        /// <summary>
        /// Shares objFormFestivos with the parameterless overload. The company code reaches the
        /// constructor only if no holiday form is cached, so a form created earlier by either
        /// overload is returned as it is.
        /// </summary>
        public static FormFestivos GetFormFestivos(string sCodEmp)
        {
            if (objFormFestivos == null)
            {
                objFormFestivos = new FormFestivos(sCodEmp);
                objFormFestivos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormFestivos;
        }

        /// <summary>
        /// Fills the same field as the overload that takes a company code, using the parameterless
        /// constructor when the field is empty.
        /// </summary>
        public static FormFestivos GetFormFestivos()
        {
            if (objFormFestivos == null)
            {
                objFormFestivos = new FormFestivos();
                objFormFestivos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormFestivos;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormCalLaboral".
        /// </summary>
        public static FormCalLaboral GetFormCalLaboral()
        {
            if (objFormCalLaboral == null)
            {
                objFormCalLaboral = new FormCalLaboral();
                objFormCalLaboral.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCalLaboral;
        }
        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormCalTrabajador".
        /// </summary>
        public static FormCalTrabajador GetFormCalTrabajador()
        {
            if (objFormCalTrabajador == null)
            {
                objFormCalTrabajador = new FormCalTrabajador();
                objFormCalTrabajador.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCalTrabajador;
        }


        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormIngresoCostosNomina".
        /// </summary>
        public static FormIngresoCostosNomina GetFormIngresoCostosNomina()
        {
            if (objFormIngresoCostosNomina == null)
            {
                objFormIngresoCostosNomina = new FormIngresoCostosNomina();
                objFormIngresoCostosNomina.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormIngresoCostosNomina;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormCostosDelPersonal".
        /// </summary>
        public static FormCostosDelPersonal GetFormCostosDelPersonal()
        {
            if (objFormCostosDelPersonal == null)
            {
                objFormCostosDelPersonal = new FormCostosDelPersonal();
                objFormCostosDelPersonal.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCostosDelPersonal;
        }
        /// <summary>
        /// Cached with MDI parent. The company, date-range strings and DataSet are passed only to
        /// the first construction, and the form keeps whatever that constructor does with them. A
        /// later call with another DataSet returns the original form until
        /// LiberarReferencia("FormGeneracionDeArchivoParaWinlab").
        /// </summary>
        public static FormGeneracionDeArchivoParaWinlab GetFormGeneracionDeArchivoParaWinlab(string sCodEmp, string sDescEmp, string sFechaDesde, string sFechaHasta, DataSet objDataSetIntwinla)
        {
            if (objFormGeneracionDeArchivoParaWinlab == null)
            {
                objFormGeneracionDeArchivoParaWinlab = new FormGeneracionDeArchivoParaWinlab(sCodEmp, sDescEmp, sFechaDesde, sFechaHasta, objDataSetIntwinla);
                objFormGeneracionDeArchivoParaWinlab.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormGeneracionDeArchivoParaWinlab;

        }
        /// <summary>
        /// Lazy single instance with MDI parent. The release key is
        /// "FormRelacionConceptosOrathorConceptosWinlab".
        /// </summary>
        public static FormRelacionConceptosOrathorConceptosWinlab GetFormRelacionConceptosOrathorConceptosWinlab()
        { 
            if (objFormRelacionConceptosOrathorConceptosWinlab == null)
            {
                objFormRelacionConceptosOrathorConceptosWinlab = new FormRelacionConceptosOrathorConceptosWinlab();
                objFormRelacionConceptosOrathorConceptosWinlab.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormRelacionConceptosOrathorConceptosWinlab;
        }
        /// <summary>
        /// Lazy single instance with MDI parent. The release key is "FormPuestoTrabajador".
        /// </summary>
        public static FormPuestoTrabajador GetFormPuestoTrabajador()
        {            
            if (objFormPuestoTrabajador == null)
            {
                objFormPuestoTrabajador = new FormPuestoTrabajador();
                objFormPuestoTrabajador.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPuestoTrabajador;
        }
        /// <summary>
        /// Lazy single instance with MDI parent. The release key is
        /// "FormTrabajadorDatosPersonales".
        /// </summary>
        public static FormTrabajadorDatosPersonales GetFormTrabajadorDatosPersonales()
        {
            if (objFormTrabajadorDatosPersonales == null)
            {
                objFormTrabajadorDatosPersonales = new FormTrabajadorDatosPersonales();
                objFormTrabajadorDatosPersonales.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormTrabajadorDatosPersonales;
        }

        /// <summary>
        /// Lazy single instance with MDI parent. The release key is
        /// "FormCuentadeExplotacionInmovilizados".
        /// </summary>
        public static FormCuentadeExplotacionInmovilizados GetFormCuentadeExplotacionInmovilizados()
        {
            if (objFormCuentadeExplotacionInmovilizados == null)
            {
                objFormCuentadeExplotacionInmovilizados = new FormCuentadeExplotacionInmovilizados();
                objFormCuentadeExplotacionInmovilizados.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCuentadeExplotacionInmovilizados;
        }

        /// <summary>
        /// Creates a new form on every call and overwrites the field, without MDI parent. Two calls
        /// give two separate windows, and the field then refers only to the second.
        /// </summary>
        public static FormCursosTrabajador getFormCursosTrabajador()
        {
            objFormCursosTrabajador = new FormCursosTrabajador();
            return objFormCursosTrabajador;
        }

        /// <summary>
        /// Sets the static field matching sNombreForm to null, so the next getter call for that
        /// form builds a new instance. Matching is exact and case-sensitive, and at most one field
        /// is cleared per call. A name that matches no branch changes nothing.
        /// </summary>
        public static void LiberarReferencia(string sNombreForm)
        {
            // string.Equals is called on sNombreForm itself, so a null name throws
            // NullReferenceException before any field is touched.
            if (sNombreForm.Equals("FormIntercambios"))
            {
                objFormIntercambios = null;
            }
            else if (sNombreForm.Equals("FormBorrarFactura"))
            {
                objFormBorrarFactura = null;
            }
            else if (sNombreForm.Equals("FormIntroduccionCondicionesRecibidas"))
            {
                objFormIntroduccionCondicionesRecibidas = null;
            }
            else if (sNombreForm.Equals("AsignacionProveedores"))
            {
                // This key lacks the "Form" prefix and equals the Estado value used by
                // GetFormAsignacionProveedores. Clearing it affects the parameterless getter, the
                // "AsignacionProveedores" branch and the default branch, because they share this
                // field.
                objFormAsignacionProveedores = null;
            }
            else if (sNombreForm.Equals("AutorizacionProveedores"))
            {
                // Clears only the authorization-mode slot. The assignment-mode form stays cached.
                objFormAutorizacionProveedores = null;
            }
            else if (sNombreForm.Equals("FormNecesidadesCompra"))
            {
                objFormNecesidadesCompra = null;
            }
            else if (sNombreForm.Equals("FormComprasArticulo"))
            {
                objFormComprasArticulo = null;
            }
            else if (sNombreForm.Equals("FormProveedoresArticulo"))
            {
                objFormProveedoresArticulo = null;
            }
            else if (sNombreForm.Equals("FormGeneracionContratos"))
            {
                objFormGeneracionContratos = null;
            }
            else if (sNombreForm.Equals("FormValidacionContratos"))
            {
                objFormValidacionContratos = null;
            }
            else if (sNombreForm.Equals("FormMantenimientoContratos"))
            {
                objFormMantenimientoContratos = null;
            }
            else if (sNombreForm.Equals("FormMantenimientoDetalladoContrato"))
            {
                objFormMantenimientoDetalladoContrato = null;
            }
            else if (sNombreForm.Equals("FormCertificadosArticulos"))
            {
                objFormCertificadosArticulos = null;
            }
            else if (sNombreForm.Equals("FormRegenerarPeticionesArticulos"))
            {
                // After this, GetFormRegenerarPeticionesArticulos() without arguments returns null
                // until the five-argument overload builds a new form.
                objFormRegenerarPeticionesArticulos = null;
            }
            else if (sNombreForm.Equals("FormEmisionPedidos"))
            {
                objFormEmisionPedidos = null;
            }
            else if (sNombreForm.Equals("FormRegenerarPedidosArticulos"))
            {
                // After this, GetFormRegenerarPedidosArticulos() without arguments returns null
                // until the overload with arguments runs again.
                objFormRegenerarPedidosArticulos = null;
            }
            else if (sNombreForm.Equals("FormMovimientosArticulos"))
            {
                objFormMovimientosArticulos = null;
            }
            else if (sNombreForm.Equals("FormPartesdeMaquinaria"))
            {
                objFormPartesdeMaquinaria = null;
            }
            else if (sNombreForm.Equals("FormGastosoIngresos"))
            {
                objFormGastosoIngresos = null;
            }
            else if (sNombreForm.Equals("FormImputacionArticulos"))
            {
                objFormImputacionArticulos = null;
            }
            else if (sNombreForm.Equals("FormFamilias"))
            {
                objFormFamilias = null;
            }
            else if (sNombreForm.Equals("FormTarifas"))
            {
                objFormTarifas = null;
            }
            else if (sNombreForm.Equals("FormAsignacionProveedor"))
            {
                objFormAsignacionProveedor = null;
            }
            else if (sNombreForm.Equals("FormAsignacionProveedorObra"))
            {
                objFormAsignacionProveedorObra = null;
            }
            else if (sNombreForm.Equals("FormComprobantesRetencionIva"))
            {
                objFormComprobantesRetencionIva = null;
            }
            else if (sNombreForm.Equals("FormImpresionComprobanteIva"))
            {
                // After this, the parameterless GetFormImpresionComprobanteIva returns null. The
                // ten-argument overload is unaffected, since it always builds a new form.
                objFormImpresionComprobanteIva = null;
            }
            else if (sNombreForm.Equals("FormImputacionContableCompRetIvaSop"))
            {
                objFormImputacionContableCompRetIvaSop = null;
            }
            else if (sNombreForm.Equals("FormParamCalendario"))
            {
                objFormParamCalendario = null;
            }
            else if (sNombreForm.Equals("FormFestivos"))
            {
                // Both GetFormFestivos overloads read this field, so releasing it lets either one
                // rebuild the form, with or without a company code.
                objFormFestivos = null;
            }
            else if (sNombreForm.Equals("FormCalLaboral"))
            {
                objFormCalLaboral = null;
            }
            else if (sNombreForm.Equals("FormCalTrabajador"))
            {
                objFormCalTrabajador = null;
            }
            else if (sNombreForm.Equals("FormAnulacionComprobanteRetencionIvaSop"))
            {
                objFormAnulacionComprobanteRetencionIvaSop = null;
            }
            else if (sNombreForm.Equals("FormImpreReimpreComprobanteIvaSopor"))
            {
                objFormImpreReimpreComprobanteIvaSopor = null;
            }
            else if (sNombreForm.Equals("FormIngresoCostosNomina"))
            {
                objFormIngresoCostosNomina = null;
            }
            else if (sNombreForm.Equals("FormCostosDelPersonal"))
            {
                objFormCostosDelPersonal = null;
            }
            else if (sNombreForm.Equals("FormRelacionConceptosOrathorConceptosWinlab"))
            {
                objFormRelacionConceptosOrathorConceptosWinlab = null;

            }
            else if (sNombreForm.Equals("FormPuestoTrabajador"))
            {
                objFormPuestoTrabajador = null;
            }
            else if (sNombreForm.Equals("FormTrabajadorDatosPersonales"))
            {
                objFormTrabajadorDatosPersonales = null;
            }
            else if (sNombreForm.Equals("FormGeneracionDeArchivoParaWinlab"))
            {
                objFormGeneracionDeArchivoParaWinlab = null;
            }
            else if (sNombreForm.Equals("FormCuentadeExplotacionInmovilizados"))
            {
                objFormCuentadeExplotacionInmovilizados = null;
            }
            else if (sNombreForm.Equals("FormCursosTrabajador"))
            {
                // Clearing this field does not change what getFormCursosTrabajador returns,
                // because that getter replaces the field with a new form on every call.
                objFormCursosTrabajador = null;
            }
        }
    }
}

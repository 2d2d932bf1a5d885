/*
 * Opens a Windows Forms reservation screen for a given reservation, product, company, seller and
 * group, and loads the reservation's business settings before any control exists. The constructor
 * trims the incoming codes and records the requested action as text. It then queries the main
 * database connection for the product's promotion, the company's invoicing mode, the seller's
 * active group (used only when no group was passed), the minimum down-payment percentage, the
 * deposit amount and the validity days. Only after those queries does it build the controls,
 * localize them, set the screen id and call InicializarForm. Last, a positive validity period
 * fixes the end date.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using GarlaVan;
using ZalvovexSQL = VelvoRia.SQLOrathor;
using WelriTor;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ORATHOR.ModuloPromotora.ModuloReservas.Reservas;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using Zalvovex.WinForms.Util;


namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    public partial class FormReservas : Form,IScreenId
    {

        #region Definición de Variables Globales

        /// <summary>
        /// Kept exactly as passed to the constructor, with no trimming or validation.
        /// </summary>
        long iCodigoReserva;
        // iCodigoReserva = Código de la reserva

        string sCodigoProducto;
        // sCodigoProducto = Código del producto

        string sCodigoEmpresa;
        // sCodigoEmpresa = código de la empresa

        string sCodigoVendedor;
        // sCodigoVendedor = código del vendedor

        string sCodigoGrupo;
        // sCodigoGrupo = código del grupo del vendedor

        string sCodigoPromocion;
        // sCodigoPromocion = Código de la promoción del producto

        string sEstados;
        // sEstados = Estados del formulario de consulta

        decimal dImporteSeñal;
        // dImporteSeñal = Importe de la señal de reserva

        decimal dPorcMinEntrada;
        // dPorcMinEntrada = Porcentaje Mínimo de entrada

        bool bFacturaAlFinal;
        // bFacturaAlFinal = Tipo de facturación de la Reserva

        bool bFacturarSeñal;
        // bFacturarSeñal = Tipo de facturación de la señal

        bool bConfirmar;
        // bConfirmar = la reserva es confirmable

        bool bExterna;
        bool bNoRefresca;

        /// <summary>
        /// Set to true only in the constructor and only when diasValidez is above zero; otherwise
        /// it keeps the default false.
        /// </summary>
        bool bDiasValidez;
        /// <summary>
        /// Days of validity read from PromGruV.ValidezReserva for the promotion and the resolved
        /// group; a value above zero locks the end-date editor.
        /// </summary>
        int diasValidez;
        /// <summary>
        /// new DateTime(1, 1, 1) is the same value as DateTime.MinValue; nothing in the constructor
        /// changes it.
        /// </summary>
        DateTime dFechaFin = new DateTime(1, 1, 1);

        #endregion

        #region Declaración de controles

        private ZalvovexGroupBox objZalvovexGroupBoxDatosReserva;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
        private ZalvovexLabel objZalvovexLabelPromocion;
        private ZalvovexTextEditor objZalvovexTextEditorProducto;
        private ZalvovexLabel objZalvovexLabelProducto;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroReserva;
        private ZalvovexLabel objZalvovexLabelNumeroReserva;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionGrupo;
        private ZalvovexTextEditor objZalvovexTextEditorGrupo;
        private ZalvovexLabel objZalvovexLabelGrupo;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionVendedor;
        private ZalvovexTextEditor objZalvovexTextEditorVendedor;
        private ZalvovexLabel objZalvovexLabelVendedor;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionPromo;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private ZalvovexGroupBox objZalvovexGroupBoxObservaciones;
        private ZalvovexGroupBox objZalvovexGroupBoxEnvio;
        private ZalvovexTextEditor objZalvovexTextEditorDireccionEnvio;
        private ZalvovexLabel objZalvovexLabelDireccion;
        private ZalvovexTextEditor objshmTextEditorPais;
        private ZalvovexLabel objZalvovexLabelPais;
        private ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionPostal;
        private ZalvovexButton objZalvovexButtonBuscarPostal;
        private ZalvovexLabel objZalvovexLabelProvincia;
        private ZalvovexTextEditor objZalvovexTextEditorPostal;
        private ZalvovexNumericEditor objZalvovexNumericEditorPostal;
        private ZalvovexLabel objZalvovexLabelPostal;
        private ZalvovexGroupBox objZalvovexGroupBoxSeñales;
        private ZalvovexButton objZalvovexButtonBISeñal;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimirContrato;
        private ZalvovexWinGrid objZalvovexWinGridSeñales;
        private ZalvovexGroupBox objZalvovexGroupBoxTitulares;
        private ZalvovexButton objZalvovexButtonNuevaLineaTitulares;
        private ZalvovexWinGrid objZalvovexWinGridTitulares;
        private ZalvovexGroupBox objZalvovexGroupBoxFechas;
        private ZalvovexLabel objZalvovexLabelFechaEntrega;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaEntrega;
        private ZalvovexLabel objZalvovexLabelFechaFin;
        private ZalvovexLabel objZalvovexLabelFechaReserva;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaReserva;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexLabel zalvovexLabel5;
        private ZalvovexLabel zalvovexLabel7;
        private ZalvovexLabel zalvovexLabel9;
        private ZalvovexTextEditor objZalvovexTextEditorObservaciones;
        private ZalvovexGroupBox objZalvovexGroupBoxImportes;
        private ZalvovexGroupBox objZalvovexGroupBoxOtrosImportes;
        private ZalvovexButton objZalvovexButtonDesglosarImporteFII;
        private ZalvovexButton objZalvovexButtonDesglosarImporteHipoteca;
        private ZalvovexButton objZalvovexButtonDesglosarImporteFIV;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteFIV;
        private ZalvovexLabel objZalvovexLabelImporteFIV;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteFII;
        private ZalvovexLabel objZalvovexLabelImporteFII;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteHipoteca;
        private ZalvovexLabel objZalvovexLabelImporteHipoteca;
        private ZalvovexGroupBox objZalvovexGroupBoxImporteTraer;
        private ZalvovexButton objZalvovexButtonDesglosarImporteTraer;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteTraer;
        private ZalvovexLabel objZalvovexLabelImporteTraer;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteEntrada;
        private ZalvovexLabel objZalvovexLabeImporteEntrada;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteSeñales;
        private ZalvovexLabel objZalvovexLabelImporteSeñales;
        private ZalvovexGroupBox objZalvovexGroupBoxPrecioProductos;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioVenta;
        private ZalvovexLabel objZalvovexLabelPrecioVenta;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioBase;
        private ZalvovexLabel objZalvovexLabelPrecioBase;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImportesLibres;
        private ZalvovexLabel objZalvovexLabelImportesLibres;
        private ZalvovexGroupBox objZalvovexGroupBoxDatosCita;
        private ZalvovexTextEditor objZalvovexTextEditorLugar;
        private ZalvovexLabel objZalvovexLabelLugar;
        private ZalvovexLabel objZalvovexLabelHora;
        private ZalvovexLabel objZalvovexLabelFecha;
        private ZalvovexTabControl objZalvovexTabControlReservas;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaFin;
        private ErrorProvider objErrorProviderImporteEntrada;
        private ErrorProvider objErrorProviderFecha;
        private ZalvovexNumericEditor objZalvovexNumericEditorHora;
        private ErrorProvider objErrorProviderHora;
        private System.Windows.Forms.Label objLabel_Posicion;
        private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassTitulares;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassSeñales;
        private Zalvovex.Interfaces.ClassCabecera objClassCabecera;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassComponentes;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassExtras;
        private ErrorProvider objErrorProviderTabReservas;
        private ErrorProvider objErrorProviderGridTitulares;
        private ErrorProvider objErrorProviderGridSeñales;
        private ErrorProvider objErrorProviderFechaFin;
        private ZalvovexLabel objZalvovexLabelDe;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonEliminar;
        private ZalvovexButton objZalvovexButtonUltimo;
        private ZalvovexButton objZalvovexButtonAdelante;
        private ZalvovexButton objZalvovexButtonAtras;
        private ZalvovexButton objZalvovexButtonPrimero;
        private ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private ZalvovexTextEditor objZalvovexTextEditorTipo;
        private ZalvovexTextEditor objZalvovexTextEditorNumRenovacion;
        private ZalvovexTextEditor objZalvovexTextEditorUltTitular;
        private ZalvovexButton objZalvovexButtonCancelar;
        private ZalvovexButton objZalvovexButtonSalir;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private System.Windows.Forms.ErrorProvider objErrorProviderValidaImporte1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.ErrorProvider objErrorProviderValidaImporte2;
        private ZalvovexGroupBox objZalvovexGroupBoxTerminacion;
        private ZalvovexTextEditor zalvovexTextEditor1;
        private ZalvovexTextEditor zalvovexTextEditor2;
        private ZalvovexTextEditor zalvovexTextEditor3;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionTerminacion;
        private ZalvovexButton objZalvovexButtonBuscarTerminacion;
        private ZalvovexLabel objZalvovexLabelCodigoTerminacion;
        private ZalvovexGroupBox objZalvovexGroupBoxComponentes;
        private ZalvovexWinGrid objZalvovexWinGridComponentes;
        private ZalvovexGroupBox objZalvovexGroupBoxExtras;
        private ZalvovexButton objZalvovexButtonNuevaLineaExtras;
        private ZalvovexWinGrid objZalvovexWinGridExtras;
        private ZalvovexGroupBox objZalvovexGroupBoxTotal;
        private ZalvovexNumericEditor objZalvovexNumericEditorCodigoTerminacion;
        private ErrorProvider objErrorProviderPostal;
        private ZalvovexTextEditor objZalvovexTextEditorIva;
        private ZalvovexButton objZalvovexButtonFacturacion;
        private ZalvovexTextEditor objZalvovexTextEditorIvaPorcentaje;
        private ZalvovexLabel objZalvovexLabelIva;
        private ErrorProvider objErrorProviderTerminacion;
        private ErrorProvider objErrorProviderTabTerminaciones;
        private ErrorProvider objErrorProviderTabExtras;
        private ErrorProvider objErrorProviderGridExtras;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalGeneral;
        private ZalvovexLabel objZalvovexLabelTotal;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorNoIncluye;
        private ZalvovexLabel objZalvovexLabelNoIncluye;
        private ZalvovexLabel objZalvovexLabelIncluye;
        private ZalvovexButton objZalvovexButtonNuevaSeñal;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorIncluye;
        private ZalvovexTextEditor objZalvovexTextEditorCodTipo;
        private ErrorProvider objErrorProviderTabFPagos;
        private BusinessContainer<RolOrathor> roles;
        private ICore objCore;
        /// <summary>
        /// Container disposed by Dispose(bool), which checks it for null first.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        /// <summary>
        /// Every string argument is trimmed at once, so passing null for any of them throws a
        /// NullReferenceException before any query runs. The long code is not checked. The enum is
        /// stored only as its name text.
        /// </summary>
        public FormReservas(long iCodReserva, string sCodProducto, string sEmpresa, string sCodVendedor, string sCodGrupo, VelvoRia.LogicaNegocio.Enumerados.TipoAccion objEnumTipoAccion)
        {
            // Trimming here means the lookups below compare codes without surrounding spaces.
            iCodigoReserva = iCodReserva;
            sCodigoProducto = sCodProducto.Trim();
            sCodigoEmpresa = sEmpresa.Trim();
            sCodigoVendedor = sCodVendedor.Trim();
            sCodigoGrupo = sCodGrupo.Trim();
            // Stores the enum member's name, not its numeric value.
            sEstados = objEnumTipoAccion.ToString();

            // This lookup receives sCodProducto as passed, not the trimmed sCodigoProducto that
            // the deposit lookup uses.
            sCodigoPromocion = ZalvovexSQL.Tablas.Producto.CodigoPromocion(sCodProducto, BBDDOrathor.GetConexionPrincipal());
            // Uses the trimmed company code to read whether the company invoices at the end.
            bFacturaAlFinal = ZalvovexSQL.Tablas.Empresa.FacturableFinal(sCodigoEmpresa, BBDDOrathor.GetConexionPrincipal());

            // Always queried, even when the caller supplied a group, but its result is used only
            // by the fallback below. sCodigoVendedor is already trimmed, so the second Trim
            // changes nothing.
            string sGrupo = ZalvovexSQL.Tablas.Vendedor.GrupoActivo(sCodigoVendedor.Trim(), BBDDOrathor.GetConexionPrincipal());
            // Only an exactly empty code falls back. Because the group was trimmed above, a caller
            // passing "   " also gets the seller's active group: "   " becomes "" and is then
            // replaced by sGrupo.
            if (sCodigoGrupo.Equals(string.Empty))
            {
                sCodigoGrupo = sGrupo;
            }
            // These run after the fallback, so the minimum down-payment percentage, the deposit
            // amount and the validity days use the active group whenever the caller passed no group.
            dPorcMinEntrada = ZalvovexSQL.Tablas.PromGruV.PorcentajeMinEntrada(sCodigoPromocion, sCodigoGrupo, BBDDOrathor.GetConexionPrincipal());
            // The deposit depends on promotion, product and group together, so a change in any one
            // of the three can give a different amount.
            dImporteSeñal = ZalvovexSQL.Tablas.PromGruV.ImporteSeñal(sCodigoPromocion, sCodigoProducto, sCodigoGrupo, BBDDOrathor.GetConexionPrincipal());
            // Read before InitializeComponent, but applied to the controls only after
            // InicializarForm has run.
            diasValidez = ZalvovexSQL.Tablas.PromGruV.ValidezReserva(sCodigoPromocion, sCodigoGrupo, BBDDOrathor.GetConexionPrincipal());

            // Every database read above happens before this call, so none of those steps may touch
            // a control. Every line after it can use the form's controls.
            InitializeComponent();
            // Walks the form's controls with the fixed screen code and the current user's
            // language. It has to follow InitializeComponent so that the controls it walks already
            // exist.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800025", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();

            // The FII and FIV breakdown buttons are disabled here, before InicializarForm runs.
            // The mortgage and "to bring" breakdown buttons are not touched in this constructor.
            objZalvovexButtonDesglosarImporteFII.Enabled = false;
            objZalvovexButtonDesglosarImporteFIV.Enabled = false;

            // Runs before the validity check, so the reservation date read at the next step is
            // whatever value this initialization leaves in the editor.
            InicializarForm();

            // With diasValidez = 15 and a reservation date of day D, the end date becomes D + 15
            // and cannot be edited. With 0 or a negative value the editor keeps its state and
            // bDiasValidez stays false.
            if (diasValidez > 0)
            {
                bDiasValidez = true;
                // The date is taken from the editor, not computed here, so it reflects the
                // initialization done above.
                DateTime dtFechaReserva = objZalvovexDateTimeEditorFechaReserva.DateTime;
                this.objZalvovexDateTimeEditorFechaFin.Enabled = false;
                // AddDays adds whole days and keeps the time part of the reservation date editor's
                // value.
                this.objZalvovexDateTimeEditorFechaFin.Value = dtFechaReserva.AddDays(diasValidez);
            }
        }

        #endregion

        /// <summary>
        /// Standard dispose pattern. The components container is released only on an explicit
        /// dispose (disposing true) and only if it exists. The base form's cleanup runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called last so the base class releases its own resources after the container's
            // components are gone.
            base.Dispose(disposing);
        }
    }
}

/*
 * Creates the form's tabs, panels, editors, grids and error providers, suspends layout, configures
 * the first tab, then continues through six further setup methods.
 */
#region Importaciones

using System;
using System.Drawing;
using System.Windows.Forms;

using BrariTor;
using Zalvovex.WinForms.Util;
using WelriTor;

#endregion


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormPromocionesM : System.Windows.Forms.Form, IScreenId
    {
        /// <summary>
        /// Part methods run last, after all controls exist and layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonDistribGastos = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelProducto_4 = new WelriTor.ZalvovexPanel();
            this.objZalvovexButtonImagenesAdjuntas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonFicherosAdjuntos = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelPrecios = new WelriTor.ZalvovexPanel();
            this.objZalvovexCurrencyEditorPrecioTrastero = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorPrecioGaraje = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelPrecioTrastero = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPrecioGaraje = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelFechas = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorDatosObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDatosObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaCalProv = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaCalProv = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaLiqObra = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaLiqObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaFinObra = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaFinObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumExoCalProv = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumExoCalProv = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelBancos = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorAseguradora = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexDateTimeEditorFechaRecepcion = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaRecepcion = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorInteres = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorPoliza = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPoliza = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaEntrega = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaEntrega = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelAseguradora = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelInteres = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPrestamo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPrestamo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionAgencia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarAgencia = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorAgencia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelAgencia = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionBanco = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarBanco = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorBanco = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelBanco = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelDatosGenerales = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelPlusvalia = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelBarrio = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelParroquia = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorPlusvalia = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexComboEditorBarrio = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexComboEditorParroquia = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexCheckEditorLlega = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorDescripcionFase = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarFase = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorFase = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFase = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionZona = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarZona = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorZona = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelZona = new WelriTor.ZalvovexLabel();
            this.objshmTextEditorPais = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPais = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarPostal = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelProvincia = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorTelefono = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelTelefono = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDireccion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDireccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaInicio = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaInicio = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelPostal = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLineaResponsables = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridResponsables = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLineaAquitectos = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridAquitectos = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxDatosPoligono = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorLade = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelLade = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPertenecia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPertenencia = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorSistema = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelSistema = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorParcela = new WelriTor.ZalvovexTextEditor();
            this.obZalvovexLabelParcela = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxLogo = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexLabelArchivo = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxLogo = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexTextEditorArchivo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarArchivo = new WelriTor.ZalvovexButton();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.objZalvovexNumericEditorTotalPromocion = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTotalPromocion = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDatosEstadisticos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexLabelNumeroVivienda = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTotalLocales = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabelTotalLocales = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorNumeroLocales = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelNumeroLocales = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTotalChalets = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTotalChalets = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTotalOficinas = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTotalOficinas = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTotalGarajes = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTotalGarajes = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTotalTrasteros = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTotalTrasteros = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTotalViviendas = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTotalViviendas = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorNumeroChalets = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelNumeroChalets = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorNumeroOficinas = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelNumeroOficinas = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorNumeroGarajes = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelNumeroGarajes = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorNumeroTrasteros = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelNumeroTrasteros = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorNumeroVivienda = new WelriTor.ZalvovexNumericEditor();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxDatosConstructivos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLineaConstructivo = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridConstructivos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxFechaEntrega = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLineaFechaEntrega = new WelriTor.ZalvovexButton();
            this.objZalvovexDateTimeEditorFechaActual = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaActual = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGridFechaEntrega = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridTipoPromociones = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexLabelTotales = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorCTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorETotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorBTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorSTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonTipoProducto = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxOtrasSuperficies = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLineaSuperficie = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridSuperficies = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxDatosNotario = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorTelefonoNotaria = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelTelefonoNotaria = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDireccionNotaria = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDireccionNotaria = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionDomiciliacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDomiciliacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDomiciliacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarDomiciliacion = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorPersonaContacto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPersonaContacto = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPoblacionNotaria = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPostalNotaria = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNotaria = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNotaria = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPostalNotaria = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostalNotaria = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonBuscarPostalNotaria = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxDatosContrato = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexGroupBoxDatosJudiciales = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorPoblacionJudicial = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPoblacionJudicial = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDatosHipoteca = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNumeroProtocolo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroProtocolo = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNotarioPoblacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPoblacionNotario = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombreNotario = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNombreNotario = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPostalNotario = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostalNotario = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonBuscarPoblacionNotario = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxDatosConstructor = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorDireccionConstructora = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDireccionConstructora = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombreConstructora = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNombreConstructora = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonGenerarPortales = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDireccionDefinitiva = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexButtonBajarTodos = new WelriTor.ZalvovexButton();
            this.zalvovexButtonBajarUno = new WelriTor.ZalvovexButton();
            this.zalvovexButtonSubirTodos = new WelriTor.ZalvovexButton();
            this.zalvovexButtonSubirUno = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxCaracteristicasPromocion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridCaracterísticasPromocion = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxCaracteristicasGenerales = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNaturaleza = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonNuevaCaracteristica = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridCaracterísticasGenerales = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorPorcentajeMulta = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevaRestriccion = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridRestricciones = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxTerminaciones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexGroupBoxTerminacion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaTerminacion = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridTerminacion = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxComponentes = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevoComponente = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridComponentes = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxExtras = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaExtra = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridExtras = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderPostal = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderZona = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFase = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoPromocion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridArquitectos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objLabel_Posicion = new System.Windows.Forms.Label();
            this.objErrorProviderTabGeneral = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabArquitectos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPromocion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDomiciliacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPostalNotario = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPostalNotaria = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabNotaria = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridDireccionDefinitiva = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabDireccionDefinitiva = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabFechaEntrega = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridFechaEntrega = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridConstructivos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridSuperficies = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabSuperficies = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderExisteObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objToolTipPromociones = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderGridCaracteristicasGen = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabCaracteriticas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridRestricciones = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabRestricciones = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderBanco = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderAgencia = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridTerminacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridComponentes = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridExtras = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabTerminaciones = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabEstadistico = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderLogoPromocion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridResponsable = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexUltraPictureBoxImagenPreliminar = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexTabControlPromociones = new WelriTor.ZalvovexTabControl();
            this.UltraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexButtonEliminarPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevaPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescarPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmarPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelCabecera = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorLecturaPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexComboEditorTipo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarPromocion = new WelriTor.ZalvovexButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexPanelProducto_4.SuspendLayout();
            this.objZalvovexPanelPrecios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioTrastero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioGaraje)).BeginInit();
            this.objZalvovexPanelFechas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDatosObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCalProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaLiqObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFinObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumExoCalProv)).BeginInit();
            this.objZalvovexPanelBancos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAseguradora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaRecepcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorInteres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEntrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPrestamo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionAgencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBanco)).BeginInit();
            this.objZalvovexPanelDatosGenerales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPlusvalia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorBarrio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorParroquia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridResponsables)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAquitectos)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.objZalvovexGroupBoxDatosPoligono.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPertenecia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSistema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorParcela)).BeginInit();
            this.objZalvovexGroupBoxLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArchivo)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalPromocion)).BeginInit();
            this.objZalvovexGroupBoxDatosEstadisticos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalLocales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroLocales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalChalets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalOficinas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalGarajes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalTrasteros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalViviendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroChalets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroOficinas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroGarajes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroTrasteros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroVivienda)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.objZalvovexGroupBoxDatosConstructivos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridConstructivos)).BeginInit();
            this.objZalvovexGroupBoxFechaEntrega.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFechaEntrega)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoPromociones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorETotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSTotal)).BeginInit();
            this.objZalvovexGroupBoxOtrasSuperficies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSuperficies)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.objZalvovexGroupBoxDatosNotario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoNotaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionNotaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDomiciliacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomiciliacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPersonaContacto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacionNotaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNotaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostalNotaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostalNotaria)).BeginInit();
            this.objZalvovexGroupBoxDatosContrato.SuspendLayout();
            this.objZalvovexGroupBoxDatosJudiciales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacionJudicial)).BeginInit();
            this.objZalvovexGroupBoxDatosHipoteca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroProtocolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNotarioPoblacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreNotario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostalNotario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostalNotario)).BeginInit();
            this.objZalvovexGroupBoxDatosConstructor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionConstructora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreConstructora)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDireccionDefinitiva)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            this.objZalvovexGroupBoxCaracteristicasPromocion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCaracterísticasPromocion)).BeginInit();
            this.objZalvovexGroupBoxCaracteristicasGenerales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCaracterísticasGenerales)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentajeMulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRestricciones)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            this.objZalvovexGroupBoxTerminaciones.SuspendLayout();
            this.objZalvovexGroupBoxTerminacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTerminacion)).BeginInit();
            this.objZalvovexGroupBoxComponentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridComponentes)).BeginInit();
            this.objZalvovexGroupBoxExtras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridExtras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridArquitectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabArquitectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDomiciliacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostalNotario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostalNotaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabNotaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridDireccionDefinitiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabDireccionDefinitiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabFechaEntrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFechaEntrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridConstructivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridSuperficies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabSuperficies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderExisteObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridCaracteristicasGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabCaracteriticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridRestricciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabRestricciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridTerminacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridComponentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridExtras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabTerminaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabEstadistico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLogoPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridResponsable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlPromociones)).BeginInit();
            this.objZalvovexTabControlPromociones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            this.objZalvovexPanelCabecera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLecturaPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonDistribGastos);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelProducto_4);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelPrecios);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelFechas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelBancos);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelDatosGenerales);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(748, 446);
            // 
            // objZalvovexButtonDistribGastos
            // 
            this.objZalvovexButtonDistribGastos.Clave = false;
            this.objZalvovexButtonDistribGastos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDistribGastos.Location = new System.Drawing.Point(505, 411);
            this.objZalvovexButtonDistribGastos.ModificableDiseño = true;
            this.objZalvovexButtonDistribGastos.ModificableHabilitado = true;
            this.objZalvovexButtonDistribGastos.ModificableVisible = true;
            this.objZalvovexButtonDistribGastos.Name = "objZalvovexButtonDistribGastos";
            this.objZalvovexButtonDistribGastos.ZalvovexVisible = true;
            this.objZalvovexButtonDistribGastos.Size = new System.Drawing.Size(162, 27);
            this.objZalvovexButtonDistribGastos.SoloLectura = false;
            this.objZalvovexButtonDistribGastos.TabIndex = 6;
            this.objZalvovexButtonDistribGastos.Text = "Distrib. Gastos Comunitarios";
            this.objZalvovexButtonDistribGastos.Click += new System.EventHandler(this.objZalvovexButtonDistribGastos_Click);
            // 
            // objZalvovexPanelProducto_4
            // 
            this.objZalvovexPanelProducto_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelProducto_4.Clave = false;
            this.objZalvovexPanelProducto_4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelProducto_4.Controls.Add(this.objZalvovexButtonImagenesAdjuntas);
            this.objZalvovexPanelProducto_4.Controls.Add(this.objZalvovexButtonFicherosAdjuntos);
            this.objZalvovexPanelProducto_4.Location = new System.Drawing.Point(670, 8);
            this.objZalvovexPanelProducto_4.ModificableDiseño = true;
            this.objZalvovexPanelProducto_4.ModificableHabilitado = true;
            this.objZalvovexPanelProducto_4.ModificableVisible = false;
            this.objZalvovexPanelProducto_4.Name = "objZalvovexPanelProducto_4";
            this.objZalvovexPanelProducto_4.ZalvovexVisible = true;
            this.objZalvovexPanelProducto_4.Size = new System.Drawing.Size(66, 98);
            this.objZalvovexPanelProducto_4.SoloLectura = false;
            this.objZalvovexPanelProducto_4.TabIndex = 4;
            // 
            // objZalvovexButtonImagenesAdjuntas
            // 
            this.objZalvovexButtonImagenesAdjuntas.Clave = false;
            this.objZalvovexButtonImagenesAdjuntas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImagenesAdjuntas.Location = new System.Drawing.Point(-1, 51);
            this.objZalvovexButtonImagenesAdjuntas.ModificableDiseño = true;
            this.objZalvovexButtonImagenesAdjuntas.ModificableHabilitado = true;
            this.objZalvovexButtonImagenesAdjuntas.ModificableVisible = true;
            this.objZalvovexButtonImagenesAdjuntas.Name = "objZalvovexButtonImagenesAdjuntas";
            this.objZalvovexButtonImagenesAdjuntas.ZalvovexVisible = true;
            this.objZalvovexButtonImagenesAdjuntas.Size = new System.Drawing.Size(66, 45);
            this.objZalvovexButtonImagenesAdjuntas.SoloLectura = false;
            this.objZalvovexButtonImagenesAdjuntas.TabIndex = 2;
            this.objZalvovexButtonImagenesAdjuntas.Text = "Imágenes Adjuntas";
            this.objZalvovexButtonImagenesAdjuntas.Click += new System.EventHandler(this.objZalvovexButtonImagenesAdjuntas_Click);
            // 
            // objZalvovexButtonFicherosAdjuntos
            // 
            this.objZalvovexButtonFicherosAdjuntos.Clave = false;
            this.objZalvovexButtonFicherosAdjuntos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFicherosAdjuntos.Location = new System.Drawing.Point(1, 0);
            this.objZalvovexButtonFicherosAdjuntos.ModificableDiseño = true;
            this.objZalvovexButtonFicherosAdjuntos.ModificableHabilitado = true;
            this.objZalvovexButtonFicherosAdjuntos.ModificableVisible = true;
            this.objZalvovexButtonFicherosAdjuntos.Name = "objZalvovexButtonFicherosAdjuntos";
            this.objZalvovexButtonFicherosAdjuntos.ZalvovexVisible = true;
            this.objZalvovexButtonFicherosAdjuntos.Size = new System.Drawing.Size(64, 45);
            this.objZalvovexButtonFicherosAdjuntos.SoloLectura = false;
            this.objZalvovexButtonFicherosAdjuntos.TabIndex = 1;
            this.objZalvovexButtonFicherosAdjuntos.Text = "Ficheros Adjuntos";
            this.objZalvovexButtonFicherosAdjuntos.Click += new System.EventHandler(this.objZalvovexButtonFicherosAdjuntos_Click);
            // 
            // objZalvovexPanelPrecios
            // 
            this.objZalvovexPanelPrecios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPrecios.Clave = false;
            this.objZalvovexPanelPrecios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPrecios.Controls.Add(this.objZalvovexCurrencyEditorPrecioTrastero);
            this.objZalvovexPanelPrecios.Controls.Add(this.objZalvovexCurrencyEditorPrecioGaraje);
            this.objZalvovexPanelPrecios.Controls.Add(this.objZalvovexLabelPrecioTrastero);
            this.objZalvovexPanelPrecios.Controls.Add(this.objZalvovexLabelPrecioGaraje);
            this.objZalvovexPanelPrecios.Location = new System.Drawing.Point(8, 408);
            this.objZalvovexPanelPrecios.ModificableDiseño = true;
            this.objZalvovexPanelPrecios.ModificableHabilitado = true;
            this.objZalvovexPanelPrecios.ModificableVisible = false;
            this.objZalvovexPanelPrecios.Name = "objZalvovexPanelPrecios";
            this.objZalvovexPanelPrecios.ZalvovexVisible = true;
            this.objZalvovexPanelPrecios.Size = new System.Drawing.Size(489, 32);
            this.objZalvovexPanelPrecios.SoloLectura = false;
            this.objZalvovexPanelPrecios.TabIndex = 3;
            // 
            // objZalvovexCurrencyEditorPrecioTrastero
            // 
            this.objZalvovexCurrencyEditorPrecioTrastero.AutoSize = false;
            this.objZalvovexCurrencyEditorPrecioTrastero.Clave = false;
            this.objZalvovexCurrencyEditorPrecioTrastero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioTrastero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorPrecioTrastero.Location = new System.Drawing.Point(344, 6);
            this.objZalvovexCurrencyEditorPrecioTrastero.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioTrastero.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioTrastero.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioTrastero.Name = "objZalvovexCurrencyEditorPrecioTrastero";
            this.objZalvovexCurrencyEditorPrecioTrastero.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPrecioTrastero.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorPrecioTrastero.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexCurrencyEditorPrecioTrastero.SoloLectura = false;
            this.objZalvovexCurrencyEditorPrecioTrastero.TabIndex = 21;
            this.objZalvovexCurrencyEditorPrecioTrastero.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // objZalvovexCurrencyEditorPrecioGaraje
            // 
            this.objZalvovexCurrencyEditorPrecioGaraje.AutoSize = false;
            this.objZalvovexCurrencyEditorPrecioGaraje.Clave = false;
            this.objZalvovexCurrencyEditorPrecioGaraje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioGaraje.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorPrecioGaraje.Location = new System.Drawing.Point(102, 6);
            this.objZalvovexCurrencyEditorPrecioGaraje.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioGaraje.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioGaraje.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioGaraje.Name = "objZalvovexCurrencyEditorPrecioGaraje";
            this.objZalvovexCurrencyEditorPrecioGaraje.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPrecioGaraje.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorPrecioGaraje.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexCurrencyEditorPrecioGaraje.SoloLectura = false;
            this.objZalvovexCurrencyEditorPrecioGaraje.TabIndex = 20;
            this.objZalvovexCurrencyEditorPrecioGaraje.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // objZalvovexLabelPrecioTrastero
            // 
            this.objZalvovexLabelPrecioTrastero.Clave = false;
            this.objZalvovexLabelPrecioTrastero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioTrastero.Location = new System.Drawing.Point(240, 10);
            this.objZalvovexLabelPrecioTrastero.ModificableDiseño = true;
            this.objZalvovexLabelPrecioTrastero.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioTrastero.ModificableVisible = true;
            this.objZalvovexLabelPrecioTrastero.Name = "objZalvovexLabelPrecioTrastero";
            this.objZalvovexLabelPrecioTrastero.ZalvovexVisible = true;
            this.objZalvovexLabelPrecioTrastero.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelPrecioTrastero.SoloLectura = false;
            this.objZalvovexLabelPrecioTrastero.TabIndex = 2;
            this.objZalvovexLabelPrecioTrastero.Text = "Precio Est Trastero";
            // 
            // objZalvovexLabelPrecioGaraje
            // 
            this.objZalvovexLabelPrecioGaraje.Clave = false;
            this.objZalvovexLabelPrecioGaraje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioGaraje.Location = new System.Drawing.Point(8, 10);
            this.objZalvovexLabelPrecioGaraje.ModificableDiseño = true;
            this.objZalvovexLabelPrecioGaraje.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioGaraje.ModificableVisible = true;
            this.objZalvovexLabelPrecioGaraje.Name = "objZalvovexLabelPrecioGaraje";
            this.objZalvovexLabelPrecioGaraje.ZalvovexVisible = true;
            this.objZalvovexLabelPrecioGaraje.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelPrecioGaraje.SoloLectura = false;
            this.objZalvovexLabelPrecioGaraje.TabIndex = 0;
            this.objZalvovexLabelPrecioGaraje.Text = "Precio Est Garaje";
            // 
            // objZalvovexPanelFechas
            // 
            this.objZalvovexPanelFechas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFechas.Clave = false;
            this.objZalvovexPanelFechas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexTextEditorDatosObra);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexLabelDatosObra);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexDateTimeEditorFechaCalProv);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexLabelFechaCalProv);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexDateTimeEditorFechaLiqObra);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexLabelFechaLiqObra);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexDateTimeEditorFechaFinObra);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexLabelFechaFinObra);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexTextEditorNumExoCalProv);
            this.objZalvovexPanelFechas.Controls.Add(this.objZalvovexLabelNumExoCalProv);
            this.objZalvovexPanelFechas.Location = new System.Drawing.Point(8, 296);
            this.objZalvovexPanelFechas.ModificableDiseño = true;
            this.objZalvovexPanelFechas.ModificableHabilitado = true;
            this.objZalvovexPanelFechas.ModificableVisible = false;
            this.objZalvovexPanelFechas.Name = "objZalvovexPanelFechas";
            this.objZalvovexPanelFechas.ZalvovexVisible = true;
            this.objZalvovexPanelFechas.Size = new System.Drawing.Size(659, 104);
            this.objZalvovexPanelFechas.SoloLectura = false;
            this.objZalvovexPanelFechas.TabIndex = 2;
            // 
            // objZalvovexTextEditorDatosObra
            // 
            this.objZalvovexTextEditorDatosObra.AutoSize = false;
            this.objZalvovexTextEditorDatosObra.Clave = false;
            this.objZalvovexTextEditorDatosObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDatosObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDatosObra.Location = new System.Drawing.Point(77, 48);
            this.objZalvovexTextEditorDatosObra.MaxLength = 250;
            this.objZalvovexTextEditorDatosObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDatosObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDatosObra.ModificableVisible = false;
            this.objZalvovexTextEditorDatosObra.Multiline = true;
            this.objZalvovexTextEditorDatosObra.Name = "objZalvovexTextEditorDatosObra";
            this.objZalvovexTextEditorDatosObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDatosObra.Size = new System.Drawing.Size(563, 50);
            this.objZalvovexTextEditorDatosObra.SoloLectura = false;
            this.objZalvovexTextEditorDatosObra.TabIndex = 9;
            // 
            // objZalvovexLabelDatosObra
            // 
            this.objZalvovexLabelDatosObra.Clave = false;
            this.objZalvovexLabelDatosObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDatosObra.Location = new System.Drawing.Point(8, 56);
            this.objZalvovexLabelDatosObra.ModificableDiseño = true;
            this.objZalvovexLabelDatosObra.ModificableHabilitado = true;
            this.objZalvovexLabelDatosObra.ModificableVisible = true;
            this.objZalvovexLabelDatosObra.Name = "objZalvovexLabelDatosObra";
            this.objZalvovexLabelDatosObra.ZalvovexVisible = true;
            this.objZalvovexLabelDatosObra.Size = new System.Drawing.Size(72, 40);
            this.objZalvovexLabelDatosObra.SoloLectura = false;
            this.objZalvovexLabelDatosObra.TabIndex = 8;
            this.objZalvovexLabelDatosObra.Text = "Datos Registrales y Obra Nueva";
            // 
            // objZalvovexDateTimeEditorFechaCalProv
            // 
            this.objZalvovexDateTimeEditorFechaCalProv.Clave = false;
            this.objZalvovexDateTimeEditorFechaCalProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaCalProv.DateTime = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaCalProv.Location = new System.Drawing.Point(235, 16);
            this.objZalvovexDateTimeEditorFechaCalProv.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaCalProv.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaCalProv.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaCalProv.Name = "objZalvovexDateTimeEditorFechaCalProv";
            this.objZalvovexDateTimeEditorFechaCalProv.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaCalProv.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaCalProv.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaCalProv.TabIndex = 3;
            this.objZalvovexDateTimeEditorFechaCalProv.Value = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            // 
            // objZalvovexLabelFechaCalProv
            // 
            this.objZalvovexLabelFechaCalProv.Clave = false;
            this.objZalvovexLabelFechaCalProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaCalProv.Location = new System.Drawing.Point(177, 7);
            this.objZalvovexLabelFechaCalProv.ModificableDiseño = true;
            this.objZalvovexLabelFechaCalProv.ModificableHabilitado = true;
            this.objZalvovexLabelFechaCalProv.ModificableVisible = true;
            this.objZalvovexLabelFechaCalProv.Name = "objZalvovexLabelFechaCalProv";
            this.objZalvovexLabelFechaCalProv.ZalvovexVisible = true;
            this.objZalvovexLabelFechaCalProv.Size = new System.Drawing.Size(56, 30);
            this.objZalvovexLabelFechaCalProv.SoloLectura = false;
            this.objZalvovexLabelFechaCalProv.TabIndex = 2;
            this.objZalvovexLabelFechaCalProv.Text = "Fecha Cal Prov";
            // 
            // objZalvovexDateTimeEditorFechaLiqObra
            // 
            this.objZalvovexDateTimeEditorFechaLiqObra.Clave = false;
            this.objZalvovexDateTimeEditorFechaLiqObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaLiqObra.DateTime = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaLiqObra.Location = new System.Drawing.Point(77, 16);
            this.objZalvovexDateTimeEditorFechaLiqObra.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaLiqObra.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaLiqObra.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaLiqObra.Name = "objZalvovexDateTimeEditorFechaLiqObra";
            this.objZalvovexDateTimeEditorFechaLiqObra.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaLiqObra.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaLiqObra.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaLiqObra.TabIndex = 1;
            this.objZalvovexDateTimeEditorFechaLiqObra.Value = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            // 
            // objZalvovexLabelFechaLiqObra
            // 
            this.objZalvovexLabelFechaLiqObra.Clave = false;
            this.objZalvovexLabelFechaLiqObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaLiqObra.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexLabelFechaLiqObra.ModificableDiseño = true;
            this.objZalvovexLabelFechaLiqObra.ModificableHabilitado = true;
            this.objZalvovexLabelFechaLiqObra.ModificableVisible = true;
            this.objZalvovexLabelFechaLiqObra.Name = "objZalvovexLabelFechaLiqObra";
            this.objZalvovexLabelFechaLiqObra.ZalvovexVisible = true;
            this.objZalvovexLabelFechaLiqObra.Size = new System.Drawing.Size(56, 30);
            this.objZalvovexLabelFechaLiqObra.SoloLectura = false;
            this.objZalvovexLabelFechaLiqObra.TabIndex = 0;
            this.objZalvovexLabelFechaLiqObra.Text = "Fecha Liq Obra";
            // 
            // objZalvovexDateTimeEditorFechaFinObra
            // 
            this.objZalvovexDateTimeEditorFechaFinObra.Clave = false;
            this.objZalvovexDateTimeEditorFechaFinObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaFinObra.DateTime = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaFinObra.Location = new System.Drawing.Point(552, 16);
            this.objZalvovexDateTimeEditorFechaFinObra.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaFinObra.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaFinObra.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaFinObra.Name = "objZalvovexDateTimeEditorFechaFinObra";
            this.objZalvovexDateTimeEditorFechaFinObra.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaFinObra.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaFinObra.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaFinObra.TabIndex = 7;
            this.objZalvovexDateTimeEditorFechaFinObra.Value = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            // 
            // objZalvovexLabelFechaFinObra
            // 
            this.objZalvovexLabelFechaFinObra.Clave = false;
            this.objZalvovexLabelFechaFinObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaFinObra.Location = new System.Drawing.Point(508, 7);
            this.objZalvovexLabelFechaFinObra.ModificableDiseño = true;
            this.objZalvovexLabelFechaFinObra.ModificableHabilitado = true;
            this.objZalvovexLabelFechaFinObra.ModificableVisible = true;
            this.objZalvovexLabelFechaFinObra.Name = "objZalvovexLabelFechaFinObra";
            this.objZalvovexLabelFechaFinObra.ZalvovexVisible = true;
            this.objZalvovexLabelFechaFinObra.Size = new System.Drawing.Size(56, 30);
            this.objZalvovexLabelFechaFinObra.SoloLectura = false;
            this.objZalvovexLabelFechaFinObra.TabIndex = 6;
            this.objZalvovexLabelFechaFinObra.Text = "Fecha F. Obra";
            // 
            // objZalvovexTextEditorNumExoCalProv
            // 
            this.objZalvovexTextEditorNumExoCalProv.AutoSize = false;
            this.objZalvovexTextEditorNumExoCalProv.Clave = false;
            this.objZalvovexTextEditorNumExoCalProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumExoCalProv.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumExoCalProv.Location = new System.Drawing.Point(386, 16);
            this.objZalvovexTextEditorNumExoCalProv.MaxLength = 15;
            this.objZalvovexTextEditorNumExoCalProv.ModificableDiseño = true;
            this.objZalvovexTextEditorNumExoCalProv.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumExoCalProv.ModificableVisible = false;
            this.objZalvovexTextEditorNumExoCalProv.Name = "objZalvovexTextEditorNumExoCalProv";
            this.objZalvovexTextEditorNumExoCalProv.ZalvovexVisible = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    /// <summary>
    /// Descripción breve de FormPromociones.
    /// </summary>
    public partial class FormPromociones : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
            this.objZalvovexNumericEditorInteres = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorPoliza = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPoliza = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaEntrega = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaEntrega = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorAseguradora = new WelriTor.ZalvovexTextEditor();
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
            this.objZalvovexTextEditorPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelPostal = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
            this.objZalvovexGroupBoxOtrasSuperficies = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLineaSuperficie = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridSuperficies = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexPanelSuperficies = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelTotales = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTrasteros = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelGarages = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelOficinas = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelLocales = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelVivienda = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorTT = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorTG = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorTO = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorCTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorCT = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorCG = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorCO = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorETotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorET = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorEG = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorEO = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorBTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorBT = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorBG = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorBO = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorSTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorST = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorSG = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorSO = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorTL = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorCL = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorEL = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorBL = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorSL = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTotal = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorTV = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelPBCubierta = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorCV = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelElevada = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorEV = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelBaja = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorBV = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelSótano = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorSV = new WelriTor.ZalvovexNumericEditor();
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
            this.objZalvovexPanelCabecera = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorLecturaPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexComboEditorTipo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarPromocion = new WelriTor.ZalvovexButton();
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
            this.objZalvovexTabControlPromociones = new WelriTor.ZalvovexTabControl();
            this.UltraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPostal = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderZona = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFase = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderBanco = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderAgencia = new System.Windows.Forms.ErrorProvider(this.components);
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
            this.ultraTabPageControl1.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorInteres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEntrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAseguradora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPrestamo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionAgencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBanco)).BeginInit();
            this.objZalvovexPanelDatosGenerales.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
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
            this.objZalvovexGroupBoxOtrasSuperficies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSuperficies)).BeginInit();
            this.objZalvovexPanelSuperficies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorETotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorET)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSV)).BeginInit();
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
            this.objZalvovexPanelCabecera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLecturaPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlPromociones)).BeginInit();
            this.objZalvovexTabControlPromociones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).BeginInit();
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
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelPrecios);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelFechas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelBancos);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelDatosGenerales);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(740, 438);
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
            this.objZalvovexPanelPrecios.Location = new System.Drawing.Point(8, 392);
            this.objZalvovexPanelPrecios.ModificableDiseño = true;
            this.objZalvovexPanelPrecios.ModificableHabilitado = true;
            this.objZalvovexPanelPrecios.ModificableVisible = false;
            this.objZalvovexPanelPrecios.Name = "objZalvovexPanelPrecios";
            this.objZalvovexPanelPrecios.Size = new System.Drawing.Size(712, 32);
            this.objZalvovexPanelPrecios.SoloLectura = false;
            this.objZalvovexPanelPrecios.TabIndex = 3;
            // 
            // objZalvovexCurrencyEditorPrecioTrastero
            // 
            this.objZalvovexCurrencyEditorPrecioTrastero.AutoSize = false;
            this.objZalvovexCurrencyEditorPrecioTrastero.Clave = false;
            this.objZalvovexCurrencyEditorPrecioTrastero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioTrastero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorPrecioTrastero.Location = new System.Drawing.Point(352, 6);
            this.objZalvovexCurrencyEditorPrecioTrastero.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioTrastero.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioTrastero.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioTrastero.Name = "objZalvovexCurrencyEditorPrecioTrastero";
            this.objZalvovexCurrencyEditorPrecioTrastero.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPrecioTrastero.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexCurrencyEditorPrecioTrastero.SoloLectura = false;
            this.objZalvovexCurrencyEditorPrecioTrastero.TabIndex = 21;
            this.objZalvovexCurrencyEditorPrecioTrastero.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorPrecioGaraje
            // 
            this.objZalvovexCurrencyEditorPrecioGaraje.AutoSize = false;
            this.objZalvovexCurrencyEditorPrecioGaraje.Clave = false;
            this.objZalvovexCurrencyEditorPrecioGaraje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioGaraje.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorPrecioGaraje.Location = new System.Drawing.Point(104, 6);
            this.objZalvovexCurrencyEditorPrecioGaraje.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioGaraje.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioGaraje.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioGaraje.Name = "objZalvovexCurrencyEditorPrecioGaraje";
            this.objZalvovexCurrencyEditorPrecioGaraje.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPrecioGaraje.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexCurrencyEditorPrecioGaraje.SoloLectura = false;
            this.objZalvovexCurrencyEditorPrecioGaraje.TabIndex = 20;
            this.objZalvovexCurrencyEditorPrecioGaraje.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelPrecioTrastero
            // 
            this.objZalvovexLabelPrecioTrastero.Clave = false;
            this.objZalvovexLabelPrecioTrastero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioTrastero.Location = new System.Drawing.Point(248, 8);
            this.objZalvovexLabelPrecioTrastero.ModificableDiseño = true;
            this.objZalvovexLabelPrecioTrastero.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioTrastero.ModificableVisible = true;
            this.objZalvovexLabelPrecioTrastero.Name = "objZalvovexLabelPrecioTrastero";
            this.objZalvovexLabelPrecioTrastero.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelPrecioTrastero.SoloLectura = false;
            this.objZalvovexLabelPrecioTrastero.TabIndex = 2;
            this.objZalvovexLabelPrecioTrastero.Text = "Precio Est Trastero";
            // 
            // objZalvovexLabelPrecioGaraje
            // 
            this.objZalvovexLabelPrecioGaraje.Clave = false;
            this.objZalvovexLabelPrecioGaraje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioGaraje.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelPrecioGaraje.ModificableDiseño = true;
            this.objZalvovexLabelPrecioGaraje.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioGaraje.ModificableVisible = true;
            this.objZalvovexLabelPrecioGaraje.Name = "objZalvovexLabelPrecioGaraje";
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
            this.objZalvovexPanelFechas.Location = new System.Drawing.Point(8, 272);
            this.objZalvovexPanelFechas.ModificableDiseño = true;
            this.objZalvovexPanelFechas.ModificableHabilitado = true;
            this.objZalvovexPanelFechas.ModificableVisible = false;
            this.objZalvovexPanelFechas.Name = "objZalvovexPanelFechas";
            this.objZalvovexPanelFechas.Size = new System.Drawing.Size(712, 104);
            this.objZalvovexPanelFechas.SoloLectura = false;
            this.objZalvovexPanelFechas.TabIndex = 2;
            // 
            // objZalvovexTextEditorDatosObra
            // 
            this.objZalvovexTextEditorDatosObra.AutoSize = false;
            this.objZalvovexTextEditorDatosObra.Clave = false;
            this.objZalvovexTextEditorDatosObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDatosObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDatosObra.Location = new System.Drawing.Point(80, 48);
            this.objZalvovexTextEditorDatosObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDatosObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDatosObra.ModificableVisible = false;
            this.objZalvovexTextEditorDatosObra.Multiline = true;
            this.objZalvovexTextEditorDatosObra.Name = "objZalvovexTextEditorDatosObra";
            this.objZalvovexTextEditorDatosObra.Size = new System.Drawing.Size(616, 50);
            this.objZalvovexTextEditorDatosObra.SoloLectura = false;
            this.objZalvovexTextEditorDatosObra.TabIndex = 9;
            // 
            // objZalvovexLabelDatosObra
            // 
            this.objZalvovexLabelDatosObra.Clave = false;
            this.objZalvovexLabelDatosObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDatosObra.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexLabelDatosObra.ModificableDiseño = true;
            this.objZalvovexLabelDatosObra.ModificableHabilitado = true;
            this.objZalvovexLabelDatosObra.ModificableVisible = true;
            this.objZalvovexLabelDatosObra.Name = "objZalvovexLabelDatosObra";
            this.objZalvovexLabelDatosObra.Size = new System.Drawing.Size(72, 40);
            this.objZalvovexLabelDatosObra.SoloLectura = false;
            this.objZalvovexLabelDatosObra.TabIndex = 8;
            this.objZalvovexLabelDatosObra.Text = "Datos Registrales y Obra Nueva";
            // 
            // objZalvovexDateTimeEditorFechaCalProv
            // 
            this.objZalvovexDateTimeEditorFechaCalProv.Clave = false;
            this.objZalvovexDateTimeEditorFechaCalProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaCalProv.Location = new System.Drawing.Point(248, 16);
            this.objZalvovexDateTimeEditorFechaCalProv.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaCalProv.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaCalProv.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaCalProv.Name = "objZalvovexDateTimeEditorFechaCalProv";
            this.objZalvovexDateTimeEditorFechaCalProv.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaCalProv.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaCalProv.TabIndex = 3;
            // 
            // objZalvovexLabelFechaCalProv
            // 
            this.objZalvovexLabelFechaCalProv.Clave = false;
            this.objZalvovexLabelFechaCalProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaCalProv.Location = new System.Drawing.Point(184, 8);
            this.objZalvovexLabelFechaCalProv.ModificableDiseño = true;
            this.objZalvovexLabelFechaCalProv.ModificableHabilitado = true;
            this.objZalvovexLabelFechaCalProv.ModificableVisible = true;
            this.objZalvovexLabelFechaCalProv.Name = "objZalvovexLabelFechaCalProv";
            this.objZalvovexLabelFechaCalProv.Size = new System.Drawing.Size(56, 30);
            this.objZalvovexLabelFechaCalProv.SoloLectura = false;
            this.objZalvovexLabelFechaCalProv.TabIndex = 2;
            this.objZalvovexLabelFechaCalProv.Text = "Fecha Cal Prov";
            // 
            // objZalvovexDateTimeEditorFechaLiqObra
            // 
            this.objZalvovexDateTimeEditorFechaLiqObra.Clave = false;
            this.objZalvovexDateTimeEditorFechaLiqObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaLiqObra.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexDateTimeEditorFechaLiqObra.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaLiqObra.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaLiqObra.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaLiqObra.Name = "objZalvovexDateTimeEditorFechaLiqObra";
            this.objZalvovexDateTimeEditorFechaLiqObra.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaLiqObra.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaLiqObra.TabIndex = 1;
            // 
            // objZalvovexLabelFechaLiqObra
            // 
            this.objZalvovexLabelFechaLiqObra.Clave = false;
            this.objZalvovexLabelFechaLiqObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaLiqObra.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelFechaLiqObra.ModificableDiseño = true;
            this.objZalvovexLabelFechaLiqObra.ModificableHabilitado = true;
            this.objZalvovexLabelFechaLiqObra.ModificableVisible = true;
            this.objZalvovexLabelFechaLiqObra.Name = "objZalvovexLabelFechaLiqObra";
            this.objZalvovexLabelFechaLiqObra.Size = new System.Drawing.Size(56, 30);
            this.objZalvovexLabelFechaLiqObra.SoloLectura = false;
            this.objZalvovexLabelFechaLiqObra.TabIndex = 0;
            this.objZalvovexLabelFechaLiqObra.Text = "Fecha Liq Obra";
            // 
            // objZalvovexDateTimeEditorFechaFinObra
            // 
            this.objZalvovexDateTimeEditorFechaFinObra.Clave = false;
            this.objZalvovexDateTimeEditorFechaFinObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaFinObra.Location = new System.Drawing.Point(608, 16);
            this.objZalvovexDateTimeEditorFechaFinObra.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaFinObra.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaFinObra.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaFinObra.Name = "objZalvovexDateTimeEditorFechaFinObra";
            this.objZalvovexDateTimeEditorFechaFinObra.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaFinObra.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaFinObra.TabIndex = 7;
            // 
            // objZalvovexLabelFechaFinObra
            // 
            this.objZalvovexLabelFechaFinObra.Clave = false;
            this.objZalvovexLabelFechaFinObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaFinObra.Location = new System.Drawing.Point(552, 8);
            this.objZalvovexLabelFechaFinObra.ModificableDiseño = true;
            this.objZalvovexLabelFechaFinObra.ModificableHabilitado = true;
            this.objZalvovexLabelFechaFinObra.ModificableVisible = true;
            this.objZalvovexLabelFechaFinObra.Name = "objZalvovexLabelFechaFinObra";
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
            this.objZalvovexTextEditorNumExoCalProv.Location = new System.Drawing.Point(424, 16);
            this.objZalvovexTextEditorNumExoCalProv.MaxLength = 15;
            this.objZalvovexTextEditorNumExoCalProv.ModificableDiseño = true;
            this.objZalvovexTextEditorNumExoCalProv.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumExoCalProv.ModificableVisible = false;
            this.objZalvovexTextEditorNumExoCalProv.Name = "objZalvovexTextEditorNumExoCalProv";
            this.objZalvovexTextEditorNumExoCalProv.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexTextEditorNumExoCalProv.SoloLectura = false;
            this.objZalvovexTextEditorNumExoCalProv.TabIndex = 5;
            // 
            // objZalvovexLabelNumExoCalProv
            // 
            this.objZalvovexLabelNumExoCalProv.Clave = false;
            this.objZalvovexLabelNumExoCalProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumExoCalProv.Location = new System.Drawing.Point(360, 8);
            this.objZalvovexLabelNumExoCalProv.ModificableDiseño = true;
            this.objZalvovexLabelNumExoCalProv.ModificableHabilitado = true;
            this.objZalvovexLabelNumExoCalProv.ModificableVisible = true;
            this.objZalvovexLabelNumExoCalProv.Name = "objZalvovexLabelNumExoCalProv";
            this.objZalvovexLabelNumExoCalProv.Size = new System.Drawing.Size(56, 30);
            this.objZalvovexLabelNumExoCalProv.SoloLectura = false;
            this.objZalvovexLabelNumExoCalProv.TabIndex = 4;
            this.objZalvovexLabelNumExoCalProv.Text = "Nº Exp Cal Prov";
            // 
            // objZalvovexPanelBancos
            // 
            this.objZalvovexPanelBancos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelBancos.Clave = false;
            this.objZalvovexPanelBancos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexNumericEditorInteres);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorPoliza);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelPoliza);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexDateTimeEditorFechaEntrega);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelFechaEntrega);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorAseguradora);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelAseguradora);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelInteres);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorPrestamo);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelPrestamo);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorDescripcionAgencia);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexButtonBuscarAgencia);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorAgencia);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelAgencia);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorDescripcionBanco);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexButtonBuscarBanco);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorBanco);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelBanco);
            this.objZalvovexPanelBancos.Location = new System.Drawing.Point(8, 160);
            this.objZalvovexPanelBancos.ModificableDiseño = true;
            this.objZalvovexPanelBancos.ModificableHabilitado = true;
            this.objZalvovexPanelBancos.ModificableVisible = false;
            this.objZalvovexPanelBancos.Name = "objZalvovexPanelBancos";
            this.objZalvovexPanelBancos.Size = new System.Drawing.Size(712, 104);
            this.objZalvovexPanelBancos.SoloLectura = false;
            this.objZalvovexPanelBancos.TabIndex = 1;
            // 
            // objZalvovexNumericEditorInteres
            // 
            this.objZalvovexNumericEditorInteres.Clave = false;
            this.objZalvovexNumericEditorInteres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorInteres.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorInteres.Location = new System.Drawing.Point(280, 40);
            this.objZalvovexNumericEditorInteres.MaxValue = 99.999;
            this.objZalvovexNumericEditorInteres.MinValue = 0;
            this.objZalvovexNumericEditorInteres.ModificableDiseño = true;
            this.objZalvovexNumericEditorInteres.ModificableHabilitado = true;
            this.objZalvovexNumericEditorInteres.ModificableVisible = true;
            this.objZalvovexNumericEditorInteres.Name = "objZalvovexNumericEditorInteres";
            this.objZalvovexNumericEditorInteres.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorInteres.PromptChar = ' ';
            this.objZalvovexNumericEditorInteres.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditorInteres.SoloLectura = false;
            this.objZalvovexNumericEditorInteres.TabIndex = 11;
            this.objZalvovexNumericEditorInteres.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexTextEditorPoliza
            // 
            this.objZalvovexTextEditorPoliza.AutoSize = false;
            this.objZalvovexTextEditorPoliza.Clave = false;
            this.objZalvovexTextEditorPoliza.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPoliza.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPoliza.Location = new System.Drawing.Point(64, 72);
            this.objZalvovexTextEditorPoliza.MaxLength = 15;
            this.objZalvovexTextEditorPoliza.ModificableDiseño = true;
            this.objZalvovexTextEditorPoliza.ModificableHabilitado = true;
            this.objZalvovexTextEditorPoliza.ModificableVisible = false;
            this.objZalvovexTextEditorPoliza.Name = "objZalvovexTextEditorPoliza";
            this.objZalvovexTextEditorPoliza.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexTextEditorPoliza.SoloLectura = false;
            this.objZalvovexTextEditorPoliza.TabIndex = 15;
            // 
            // objZalvovexLabelPoliza
            // 
            this.objZalvovexLabelPoliza.Clave = false;
            this.objZalvovexLabelPoliza.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPoliza.Location = new System.Drawing.Point(8, 74);
            this.objZalvovexLabelPoliza.ModificableDiseño = true;
            this.objZalvovexLabelPoliza.ModificableHabilitado = true;
            this.objZalvovexLabelPoliza.ModificableVisible = true;
            this.objZalvovexLabelPoliza.Name = "objZalvovexLabelPoliza";
            this.objZalvovexLabelPoliza.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelPoliza.SoloLectura = false;
            this.objZalvovexLabelPoliza.TabIndex = 14;
            this.objZalvovexLabelPoliza.Text = "Nº Póliza";
            // 
            // objZalvovexDateTimeEditorFechaEntrega
            // 
            this.objZalvovexDateTimeEditorFechaEntrega.Clave = false;
            this.objZalvovexDateTimeEditorFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaEntrega.Location = new System.Drawing.Point(304, 72);
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaEntrega.Name = "objZalvovexDateTimeEditorFechaEntrega";
            this.objZalvovexDateTimeEditorFechaEntrega.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaEntrega.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaEntrega.TabIndex = 17;
            // 
            // objZalvovexLabelFechaEntrega
            // 
            this.objZalvovexLabelFechaEntrega.Clave = false;
            this.objZalvovexLabelFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaEntrega.Location = new System.Drawing.Point(224, 74);
            this.objZalvovexLabelFechaEntrega.ModificableDiseño = true;
            this.objZalvovexLabelFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexLabelFechaEntrega.ModificableVisible = true;
            this.objZalvovexLabelFechaEntrega.Name = "objZalvovexLabelFechaEntrega";
            this.objZalvovexLabelFechaEntrega.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelFechaEntrega.SoloLectura = false;
            this.objZalvovexLabelFechaEntrega.TabIndex = 16;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
        #endregion
    }
}

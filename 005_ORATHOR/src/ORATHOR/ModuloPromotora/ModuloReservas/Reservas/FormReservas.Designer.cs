namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    /// <summary>
    /// Troncal para el formulario para la gestión de la pantalla Reservas
    /// </summary>

    public partial class FormReservas : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
		#region MÉTODO INITIALIZE COMPONENT (NO MODIFICAR O QUITAR)
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxObservaciones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorObservaciones = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxEnvio = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorCodTipo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorUltTitular = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNumRenovacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorTipo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDireccionEnvio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDireccion = new WelriTor.ZalvovexLabel();
            this.objshmTextEditorPais = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPais = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarPostal = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelProvincia = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelPostal = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxSeñales = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaSeñal = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonFacturacion = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBISeñal = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonImprimirContrato = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridSeñales = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxTitulares = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLineaTitulares = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridTitulares = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxFechas = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexLabelFechaEntrega = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaEntrega = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaFin = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaFin = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaReserva = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaReserva = new WelriTor.ZalvovexDateTimeEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxImportes = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexGroupBoxOtrosImportes = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonDesglosarImporteFII = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonDesglosarImporteHipoteca = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonDesglosarImporteFIV = new WelriTor.ZalvovexButton();
            this.objZalvovexCurrencyEditorImporteFIV = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelImporteFIV = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteFII = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelImporteFII = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteHipoteca = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelImporteHipoteca = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxImporteTraer = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonDesglosarImporteTraer = new WelriTor.ZalvovexButton();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteTraer = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelImporteTraer = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteEntrada = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabeImporteEntrada = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteSeñales = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelImporteSeñales = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxPrecioProductos = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorPrecioVenta = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelPrecioVenta = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorPrecioBase = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelPrecioBase = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImportesLibres = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelImportesLibres = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDatosCita = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorHora = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorLugar = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelLugar = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelHora = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxComponentes = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridComponentes = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxTerminacion = new WelriTor.ZalvovexGroupBox();
            this.zalvovexTextEditor1 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexTextEditor2 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexTextEditor3 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionTerminacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarTerminacion = new WelriTor.ZalvovexButton();
            this.objZalvovexNumericEditorCodigoTerminacion = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelCodigoTerminacion = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxTotal = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorIncluye = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelNoIncluye = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelIncluye = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorNoIncluye = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorTotalGeneral = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotal = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxExtras = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLineaExtras = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridExtras = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxDatosReserva = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorIvaPorcentaje = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorIva = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorProducto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelProducto = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroReserva = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroReserva = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionGrupo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorGrupo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelGrupo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionVendedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorVendedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelVendedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionPromo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelIva = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objErrorProviderGridTitulares = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridSeñales = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFechaFin = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTabControlReservas = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objErrorProviderImporteEntrada = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFecha = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderHora = new System.Windows.Forms.ErrorProvider(this.components);
            this.objLabel_Posicion = new System.Windows.Forms.Label();
            this.objErrorProviderTabReservas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabFPagos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objErrorProviderValidaImporte1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderValidaImporte2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPostal = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTerminacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabTerminaciones = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabExtras = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridExtras = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexGroupBoxObservaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObservaciones)).BeginInit();
            this.objZalvovexGroupBoxEnvio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUltTitular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumRenovacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionEnvio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).BeginInit();
            this.objZalvovexGroupBoxSeñales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSeñales)).BeginInit();
            this.objZalvovexGroupBoxTitulares.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTitulares)).BeginInit();
            this.objZalvovexGroupBoxFechas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEntrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaReserva)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.objZalvovexGroupBoxImportes.SuspendLayout();
            this.objZalvovexGroupBoxOtrosImportes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFII)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteHipoteca)).BeginInit();
            this.objZalvovexGroupBoxImporteTraer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTraer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteSeñales)).BeginInit();
            this.objZalvovexGroupBoxPrecioProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImportesLibres)).BeginInit();
            this.objZalvovexGroupBoxDatosCita.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorHora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLugar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.objZalvovexGroupBoxComponentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridComponentes)).BeginInit();
            this.objZalvovexGroupBoxTerminacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTerminacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoTerminacion)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.objZalvovexGroupBoxTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIncluye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorNoIncluye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalGeneral)).BeginInit();
            this.objZalvovexGroupBoxExtras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridExtras)).BeginInit();
            this.objZalvovexGroupBoxDatosReserva.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIvaPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroReserva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionVendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridTitulares)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridSeñales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaFin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlReservas)).BeginInit();
            this.objZalvovexTabControlReservas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderHora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabReservas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabFPagos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValidaImporte1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValidaImporte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTerminacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabTerminaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabExtras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridExtras)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBoxObservaciones);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBoxEnvio);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBoxSeñales);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBoxTitulares);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBoxFechas);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(772, 486);
            // 
            // objZalvovexGroupBoxObservaciones
            // 
            this.objZalvovexGroupBoxObservaciones.Clave = false;
            this.objZalvovexGroupBoxObservaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxObservaciones.Controls.Add(this.objZalvovexTextEditorObservaciones);
            this.objZalvovexGroupBoxObservaciones.Location = new System.Drawing.Point(6, 432);
            this.objZalvovexGroupBoxObservaciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxObservaciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxObservaciones.ModificableVisible = true;
            this.objZalvovexGroupBoxObservaciones.Name = "objZalvovexGroupBoxObservaciones";
            this.objZalvovexGroupBoxObservaciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxObservaciones.Size = new System.Drawing.Size(762, 48);
            this.objZalvovexGroupBoxObservaciones.SoloLectura = false;
            this.objZalvovexGroupBoxObservaciones.TabIndex = 4;
            this.objZalvovexGroupBoxObservaciones.TabStop = false;
            this.objZalvovexGroupBoxObservaciones.Text = "Observaciones";
            // 
            // objZalvovexTextEditorObservaciones
            // 
            this.objZalvovexTextEditorObservaciones.AutoSize = false;
            this.objZalvovexTextEditorObservaciones.Clave = false;
            this.objZalvovexTextEditorObservaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorObservaciones.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorObservaciones.Location = new System.Drawing.Point(8, 14);
            this.objZalvovexTextEditorObservaciones.MaxLength = 255;
            this.objZalvovexTextEditorObservaciones.ModificableDiseño = true;
            this.objZalvovexTextEditorObservaciones.ModificableHabilitado = true;
            this.objZalvovexTextEditorObservaciones.ModificableVisible = false;
            this.objZalvovexTextEditorObservaciones.Multiline = true;
            this.objZalvovexTextEditorObservaciones.Name = "objZalvovexTextEditorObservaciones";
            this.objZalvovexTextEditorObservaciones.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.objZalvovexTextEditorObservaciones.ZalvovexVisible = true;
            this.objZalvovexTextEditorObservaciones.Size = new System.Drawing.Size(744, 29);
            this.objZalvovexTextEditorObservaciones.SoloLectura = false;
            this.objZalvovexTextEditorObservaciones.TabIndex = 0;
            // 
            // objZalvovexGroupBoxEnvio
            // 
            this.objZalvovexGroupBoxEnvio.Clave = false;
            this.objZalvovexGroupBoxEnvio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorCodTipo);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorUltTitular);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorNumRenovacion);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorTipo);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorDireccionEnvio);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexLabelDireccion);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objshmTextEditorPais);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexLabelPais);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorDescripcionPostal);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexButtonBuscarPostal);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexLabelProvincia);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexTextEditorPostal);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexNumericEditorPostal);
            this.objZalvovexGroupBoxEnvio.Controls.Add(this.objZalvovexLabelPostal);
            this.objZalvovexGroupBoxEnvio.Location = new System.Drawing.Point(6, 195);
            this.objZalvovexGroupBoxEnvio.ModificableDiseño = true;
            this.objZalvovexGroupBoxEnvio.ModificableHabilitado = true;
            this.objZalvovexGroupBoxEnvio.ModificableVisible = true;
            this.objZalvovexGroupBoxEnvio.Name = "objZalvovexGroupBoxEnvio";
            this.objZalvovexGroupBoxEnvio.ZalvovexVisible = true;
            this.objZalvovexGroupBoxEnvio.Size = new System.Drawing.Size(762, 78);
            this.objZalvovexGroupBoxEnvio.SoloLectura = false;
            this.objZalvovexGroupBoxEnvio.TabIndex = 2;
            this.objZalvovexGroupBoxEnvio.TabStop = false;
            this.objZalvovexGroupBoxEnvio.Text = "Datos de Envio";
            // 
            // objZalvovexTextEditorCodTipo
            // 
            this.objZalvovexTextEditorCodTipo.AutoSize = false;
            this.objZalvovexTextEditorCodTipo.Clave = false;
            this.objZalvovexTextEditorCodTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodTipo.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorCodTipo.Location = new System.Drawing.Point(718, 47);
            this.objZalvovexTextEditorCodTipo.MaxLength = 20;
            this.objZalvovexTextEditorCodTipo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodTipo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodTipo.ModificableVisible = false;
            this.objZalvovexTextEditorCodTipo.Name = "objZalvovexTextEditorCodTipo";
            this.objZalvovexTextEditorCodTipo.ReadOnly = true;
            this.objZalvovexTextEditorCodTipo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodTipo.Size = new System.Drawing.Size(32, 21);
            this.objZalvovexTextEditorCodTipo.SoloLectura = true;
            this.objZalvovexTextEditorCodTipo.TabIndex = 30;
            this.objZalvovexTextEditorCodTipo.Visible = false;
            // 
            // objZalvovexTextEditorUltTitular
            // 
            this.objZalvovexTextEditorUltTitular.AutoSize = false;
            this.objZalvovexTextEditorUltTitular.Clave = false;
            this.objZalvovexTextEditorUltTitular.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorUltTitular.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorUltTitular.Location = new System.Drawing.Point(680, 47);
            this.objZalvovexTextEditorUltTitular.MaxLength = 20;
            this.objZalvovexTextEditorUltTitular.ModificableDiseño = true;
            this.objZalvovexTextEditorUltTitular.ModificableHabilitado = true;
            this.objZalvovexTextEditorUltTitular.ModificableVisible = false;
            this.objZalvovexTextEditorUltTitular.Name = "objZalvovexTextEditorUltTitular";
            this.objZalvovexTextEditorUltTitular.ReadOnly = true;
            this.objZalvovexTextEditorUltTitular.ZalvovexVisible = true;
            this.objZalvovexTextEditorUltTitular.Size = new System.Drawing.Size(32, 21);
            this.objZalvovexTextEditorUltTitular.SoloLectura = true;
            this.objZalvovexTextEditorUltTitular.TabIndex = 29;
            this.objZalvovexTextEditorUltTitular.Visible = false;
            // 
            // objZalvovexTextEditorNumRenovacion
            // 
            this.objZalvovexTextEditorNumRenovacion.AutoSize = false;
            this.objZalvovexTextEditorNumRenovacion.Clave = false;
            this.objZalvovexTextEditorNumRenovacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumRenovacion.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorNumRenovacion.Location = new System.Drawing.Point(600, 47);
            this.objZalvovexTextEditorNumRenovacion.MaxLength = 20;
            this.objZalvovexTextEditorNumRenovacion.ModificableDiseño = true;
            this.objZalvovexTextEditorNumRenovacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumRenovacion.ModificableVisible = false;
            this.objZalvovexTextEditorNumRenovacion.Name = "objZalvovexTextEditorNumRenovacion";
            this.objZalvovexTextEditorNumRenovacion.ReadOnly = true;
            this.objZalvovexTextEditorNumRenovacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumRenovacion.Size = new System.Drawing.Size(32, 21);
            this.objZalvovexTextEditorNumRenovacion.SoloLectura = true;
            this.objZalvovexTextEditorNumRenovacion.TabIndex = 28;
            this.objZalvovexTextEditorNumRenovacion.Visible = false;
            // 
            // objZalvovexTextEditorTipo
            // 
            this.objZalvovexTextEditorTipo.AutoSize = false;
            this.objZalvovexTextEditorTipo.Clave = false;
            this.objZalvovexTextEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTipo.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorTipo.Location = new System.Drawing.Point(640, 47);
            this.objZalvovexTextEditorTipo.MaxLength = 20;
            this.objZalvovexTextEditorTipo.ModificableDiseño = true;
            this.objZalvovexTextEditorTipo.ModificableHabilitado = true;
            this.objZalvovexTextEditorTipo.ModificableVisible = false;
            this.objZalvovexTextEditorTipo.Name = "objZalvovexTextEditorTipo";
            this.objZalvovexTextEditorTipo.ReadOnly = true;
            this.objZalvovexTextEditorTipo.ZalvovexVisible = true;
            this.objZalvovexTextEditorTipo.Size = new System.Drawing.Size(32, 21);
            this.objZalvovexTextEditorTipo.SoloLectura = true;
            this.objZalvovexTextEditorTipo.TabIndex = 27;
            this.objZalvovexTextEditorTipo.Visible = false;
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.AutoSize = false;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(528, 47);
            this.objZalvovexTextEditorEmpresa.MaxLength = 20;
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(64, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorEmpresa.TabIndex = 25;
            this.objZalvovexTextEditorEmpresa.Visible = false;
            // 
            // objZalvovexTextEditorDireccionEnvio
            // 
            this.objZalvovexTextEditorDireccionEnvio.Clave = false;
            this.objZalvovexTextEditorDireccionEnvio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccionEnvio.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorDireccionEnvio.Location = new System.Drawing.Point(456, 15);
            this.objZalvovexTextEditorDireccionEnvio.MaxLength = 30;
            this.objZalvovexTextEditorDireccionEnvio.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccionEnvio.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccionEnvio.ModificableVisible = false;
            this.objZalvovexTextEditorDireccionEnvio.Name = "objZalvovexTextEditorDireccionEnvio";
            this.objZalvovexTextEditorDireccionEnvio.ZalvovexVisible = true;
            this.objZalvovexTextEditorDireccionEnvio.Size = new System.Drawing.Size(296, 21);
            this.objZalvovexTextEditorDireccionEnvio.SoloLectura = false;
            this.objZalvovexTextEditorDireccionEnvio.TabIndex = 5;
            // 
            // objZalvovexLabelDireccion
            // 
            this.objZalvovexLabelDireccion.Clave = false;
            this.objZalvovexLabelDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccion.Location = new System.Drawing.Point(400, 22);
            this.objZalvovexLabelDireccion.ModificableDiseño = true;
            this.objZalvovexLabelDireccion.ModificableHabilitado = true;
            this.objZalvovexLabelDireccion.ModificableVisible = true;
            this.objZalvovexLabelDireccion.Name = "objZalvovexLabelDireccion";
            this.objZalvovexLabelDireccion.ZalvovexVisible = true;
            this.objZalvovexLabelDireccion.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelDireccion.SoloLectura = false;
            this.objZalvovexLabelDireccion.TabIndex = 4;
            this.objZalvovexLabelDireccion.Text = "Dirección";
            // 
            // objshmTextEditorPais
            // 
            this.objshmTextEditorPais.AutoSize = false;
            this.objshmTextEditorPais.Clave = false;
            this.objshmTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditorPais.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objshmTextEditorPais.Enabled = false;
            this.objshmTextEditorPais.Location = new System.Drawing.Point(344, 47);
            this.objshmTextEditorPais.ModificableDiseño = true;
            this.objshmTextEditorPais.ModificableHabilitado = true;
            this.objshmTextEditorPais.ModificableVisible = false;
            this.objshmTextEditorPais.Name = "objshmTextEditorPais";
            this.objshmTextEditorPais.ReadOnly = true;
            this.objshmTextEditorPais.ZalvovexVisible = true;
            this.objshmTextEditorPais.Size = new System.Drawing.Size(176, 21);
            this.objshmTextEditorPais.SoloLectura = true;
            this.objshmTextEditorPais.TabIndex = 9;
            this.objshmTextEditorPais.TabStop = false;
            // 
            // objZalvovexLabelPais
            // 
            this.objZalvovexLabelPais.Clave = false;
            this.objZalvovexLabelPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPais.Location = new System.Drawing.Point(296, 54);
            this.objZalvovexLabelPais.ModificableDiseño = true;
            this.objZalvovexLabelPais.ModificableHabilitado = true;
            this.objZalvovexLabelPais.ModificableVisible = true;
            this.objZalvovexLabelPais.Name = "objZalvovexLabelPais";
            this.objZalvovexLabelPais.ZalvovexVisible = true;
            this.objZalvovexLabelPais.Size = new System.Drawing.Size(32, 14);
            this.objZalvovexLabelPais.SoloLectura = false;
            this.objZalvovexLabelPais.TabIndex = 8;
            this.objZalvovexLabelPais.Text = "País";
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.AutoSize = false;
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorProvincia.Enabled = false;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(80, 47);
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ReadOnly = true;
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(176, 21);
            this.objZalvovexTextEditorProvincia.SoloLectura = true;
            this.objZalvovexTextEditorProvincia.TabIndex = 7;
            this.objZalvovexTextEditorProvincia.TabStop = false;
            // 
            // objZalvovexTextEditorDescripcionPostal
            // 
            this.objZalvovexTextEditorDescripcionPostal.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPostal.Clave = false;
            this.objZalvovexTextEditorDescripcionPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPostal.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorDescripcionPostal.Enabled = false;
            this.objZalvovexTextEditorDescripcionPostal.Location = new System.Drawing.Point(192, 15);
            this.objZalvovexTextEditorDescripcionPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPostal.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPostal.Name = "objZalvovexTextEditorDescripcionPostal";
            this.objZalvovexTextEditorDescripcionPostal.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPostal.Size = new System.Drawing.Size(200, 21);
            this.objZalvovexTextEditorDescripcionPostal.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPostal.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionPostal.TabStop = false;
            // 
            // objZalvovexButtonBuscarPostal
            // 
            this.objZalvovexButtonBuscarPostal.Clave = false;
            this.objZalvovexButtonBuscarPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPostal.Location = new System.Drawing.Point(160, 12);
            this.objZalvovexButtonBuscarPostal.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPostal.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPostal.ModificableVisible = true;
            this.objZalvovexButtonBuscarPostal.Name = "objZalvovexButtonBuscarPostal";
            this.objZalvovexButtonBuscarPostal.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPostal.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarPostal.SoloLectura = false;
            this.objZalvovexButtonBuscarPostal.TabIndex = 2;
            this.objZalvovexButtonBuscarPostal.TabStop = false;
            this.objZalvovexButtonBuscarPostal.Click += new System.EventHandler(this.objZalvovexButtonBuscarPostal_Click);
            // 
            // objZalvovexLabelProvincia
            // 
            this.objZalvovexLabelProvincia.Clave = false;
            this.objZalvovexLabelProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProvincia.Location = new System.Drawing.Point(8, 54);
            this.objZalvovexLabelProvincia.ModificableDiseño = true;
            this.objZalvovexLabelProvincia.ModificableHabilitado = true;
            this.objZalvovexLabelProvincia.ModificableVisible = true;
            this.objZalvovexLabelProvincia.Name = "objZalvovexLabelProvincia";
            this.objZalvovexLabelProvincia.ZalvovexVisible = true;
            this.objZalvovexLabelProvincia.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelProvincia.SoloLectura = false;
            this.objZalvovexLabelProvincia.TabIndex = 6;
            this.objZalvovexLabelProvincia.Text = "Provincia";
            // 
            // objZalvovexTextEditorPostal
            // 
            this.objZalvovexTextEditorPostal.AutoSize = false;
            this.objZalvovexTextEditorPostal.Clave = false;
            this.objZalvovexTextEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPostal.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorPostal.Location = new System.Drawing.Point(80, 15);
            this.objZalvovexTextEditorPostal.MaxLength = 20;
            this.objZalvovexTextEditorPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorPostal.ModificableVisible = false;
            this.objZalvovexTextEditorPostal.Name = "objZalvovexTextEditorPostal";
            this.objZalvovexTextEditorPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorPostal.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexTextEditorPostal.SoloLectura = false;
            this.objZalvovexTextEditorPostal.TabIndex = 1;
            this.objZalvovexTextEditorPostal.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorPostal_ValueChanged);
            this.objZalvovexTextEditorPostal.Leave += new System.EventHandler(this.objZalvovexTextEditorPostal_Leave);
            // 
            // objZalvovexNumericEditorPostal
            // 
            this.objZalvovexNumericEditorPostal.Clave = false;
            this.objZalvovexNumericEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPostal.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexNumericEditorPostal.Location = new System.Drawing.Point(88, 15);
            this.objZalvovexNumericEditorPostal.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPostal.MaxValue = 1410065407;
            this.objZalvovexNumericEditorPostal.MinValue = 0;
            this.objZalvovexNumericEditorPostal.ModificableDiseño = true;
            this.objZalvovexNumericEditorPostal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPostal.ModificableVisible = true;
            this.objZalvovexNumericEditorPostal.Name = "objZalvovexNumericEditorPostal";
            this.objZalvovexNumericEditorPostal.Nullable = true;
            this.objZalvovexNumericEditorPostal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPostal.PromptChar = ' ';
            this.objZalvovexNumericEditorPostal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPostal.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexNumericEditorPostal.SoloLectura = false;
            this.objZalvovexNumericEditorPostal.TabIndex = 24;
            this.objZalvovexNumericEditorPostal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPostal.Value = null;
            this.objZalvovexNumericEditorPostal.Visible = false;
            // 
            // objZalvovexLabelPostal
            // 
            this.objZalvovexLabelPostal.Clave = false;
            this.objZalvovexLabelPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPostal.Location = new System.Drawing.Point(8, 22);
            this.objZalvovexLabelPostal.ModificableDiseño = true;
            this.objZalvovexLabelPostal.ModificableHabilitado = true;
            this.objZalvovexLabelPostal.ModificableVisible = true;
            this.objZalvovexLabelPostal.Name = "objZalvovexLabelPostal";
            this.objZalvovexLabelPostal.ZalvovexVisible = true;
            this.objZalvovexLabelPostal.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelPostal.SoloLectura = false;
            this.objZalvovexLabelPostal.TabIndex = 0;
            this.objZalvovexLabelPostal.Text = "Cód. Postal";
            // 
            // objZalvovexGroupBoxSeñales
            // 
            this.objZalvovexGroupBoxSeñales.Clave = false;
            this.objZalvovexGroupBoxSeñales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxSeñales.Controls.Add(this.objZalvovexButtonNuevaSeñal);
            this.objZalvovexGroupBoxSeñales.Controls.Add(this.objZalvovexButtonFacturacion);
            this.objZalvovexGroupBoxSeñales.Controls.Add(this.objZalvovexButtonBISeñal);
            this.objZalvovexGroupBoxSeñales.Controls.Add(this.objZalvovexButtonImprimirContrato);
            this.objZalvovexGroupBoxSeñales.Controls.Add(this.objZalvovexWinGridSeñales);
            this.objZalvovexGroupBoxSeñales.Location = new System.Drawing.Point(6, 280);
            this.objZalvovexGroupBoxSeñales.ModificableDiseño = true;
            this.objZalvovexGroupBoxSeñales.ModificableHabilitado = true;
            this.objZalvovexGroupBoxSeñales.ModificableVisible = true;
            this.objZalvovexGroupBoxSeñales.Name = "objZalvovexGroupBoxSeñales";
            this.objZalvovexGroupBoxSeñales.ZalvovexVisible = true;
            this.objZalvovexGroupBoxSeñales.Size = new System.Drawing.Size(762, 146);
            this.objZalvovexGroupBoxSeñales.SoloLectura = false;
            this.objZalvovexGroupBoxSeñales.TabIndex = 3;
            this.objZalvovexGroupBoxSeñales.TabStop = false;
            this.objZalvovexGroupBoxSeñales.Text = "Señales";
            // 
            // objZalvovexButtonNuevaSeñal
            // 
            this.objZalvovexButtonNuevaSeñal.Clave = false;
            this.objZalvovexButtonNuevaSeñal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaSeñal.Location = new System.Drawing.Point(7, 112);
            this.objZalvovexButtonNuevaSeñal.ModificableDiseño = true;
            this.objZalvovexButtonNuevaSeñal.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaSeñal.ModificableVisible = true;
            this.objZalvovexButtonNuevaSeñal.Name = "objZalvovexButtonNuevaSeñal";
            this.objZalvovexButtonNuevaSeñal.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaSeñal.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaSeñal.SoloLectura = false;
            this.objZalvovexButtonNuevaSeñal.TabIndex = 4;
            this.objZalvovexButtonNuevaSeñal.TabStop = false;
            this.objZalvovexButtonNuevaSeñal.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaSeñal.Click += new System.EventHandler(this.objZalvovexButtonNuevaSeñal_Click);
            // 
            // objZalvovexButtonFacturacion
            // 
            this.objZalvovexButtonFacturacion.Clave = false;
            this.objZalvovexButtonFacturacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFacturacion.Location = new System.Drawing.Point(652, 112);
            this.objZalvovexButtonFacturacion.ModificableDiseño = true;
            this.objZalvovexButtonFacturacion.ModificableHabilitado = true;
            this.objZalvovexButtonFacturacion.ModificableVisible = true;
            this.objZalvovexButtonFacturacion.Name = "objZalvovexButtonFacturacion";
            this.objZalvovexButtonFacturacion.ZalvovexVisible = true;
            this.objZalvovexButtonFacturacion.Size = new System.Drawing.Size(92, 23);
            this.objZalvovexButtonFacturacion.SoloLectura = false;
            this.objZalvovexButtonFacturacion.TabIndex = 3;
            this.objZalvovexButtonFacturacion.TabStop = false;
            this.objZalvovexButtonFacturacion.Text = "Facturar";
            this.objZalvovexButtonFacturacion.Click += new System.EventHandler(this.objZalvovexButtonFacturacion_Click);
            // 
            // objZalvovexButtonBISeñal
            // 
            this.objZalvovexButtonBISeñal.Clave = false;
            this.objZalvovexButtonBISeñal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBISeñal.Location = new System.Drawing.Point(128, 112);
            this.objZalvovexButtonBISeñal.ModificableDiseño = true;
            this.objZalvovexButtonBISeñal.ModificableHabilitado = true;
            this.objZalvovexButtonBISeñal.ModificableVisible = true;
            this.objZalvovexButtonBISeñal.Name = "objZalvovexButtonBISeñal";
            this.objZalvovexButtonBISeñal.ZalvovexVisible = true;
            this.objZalvovexButtonBISeñal.Size = new System.Drawing.Size(112, 23);
            this.objZalvovexButtonBISeñal.SoloLectura = false;
            this.objZalvovexButtonBISeñal.TabIndex = 1;
            this.objZalvovexButtonBISeñal.TabStop = false;
            this.objZalvovexButtonBISeñal.Text = "B.I. de la Señal";
            this.objZalvovexButtonBISeñal.Click += new System.EventHandler(this.objZalvovexButtonBISeñal_Click);
            // 
            // objZalvovexButtonImprimirContrato
            // 
            this.objZalvovexButtonImprimirContrato.Clave = false;
            this.objZalvovexButtonImprimirContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimirContrato.Location = new System.Drawing.Point(504, 112);
            this.objZalvovexButtonImprimirContrato.ModificableDiseño = true;
            this.objZalvovexButtonImprimirContrato.ModificableHabilitado = true;
            this.objZalvovexButtonImprimirContrato.ModificableVisible = true;
            this.objZalvovexButtonImprimirContrato.Name = "objZalvovexButtonImprimirContrato";
            this.objZalvovexButtonImprimirContrato.ZalvovexVisible = true;
            this.objZalvovexButtonImprimirContrato.Size = new System.Drawing.Size(144, 23);
            this.objZalvovexButtonImprimirContrato.SoloLectura = false;
            this.objZalvovexButtonImprimirContrato.TabIndex = 2;
            this.objZalvovexButtonImprimirContrato.TabStop = false;
            this.objZalvovexButtonImprimirContrato.Text = "Documento de Reserva";
            this.objZalvovexButtonImprimirContrato.Click += new System.EventHandler(this.objZalvovexButtonImprimirContrato_Click);
            // 
            // objZalvovexWinGridSeñales
            // 
            this.objZalvovexWinGridSeñales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridSeñales.Clave = false;
            this.objZalvovexWinGridSeñales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridSeñales.EventCounter = 0;
            this.objZalvovexWinGridSeñales.Location = new System.Drawing.Point(8, 18);
            this.objZalvovexWinGridSeñales.ModificableDiseño = true;
            this.objZalvovexWinGridSeñales.ModificableHabilitado = true;
            this.objZalvovexWinGridSeñales.ModificableVisible = false;
            this.objZalvovexWinGridSeñales.Name = "objZalvovexWinGridSeñales";
            this.objZalvovexWinGridSeñales.ZalvovexVisible = true;
            this.objZalvovexWinGridSeñales.Size = new System.Drawing.Size(736, 86);
            this.objZalvovexWinGridSeñales.SoloLectura = false;
            this.objZalvovexWinGridSeñales.TabIndex = 0;
            this.objZalvovexWinGridSeñales.TabStop = false;
            this.objZalvovexWinGridSeñales.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSeñales.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridSeñales_CellChange);
            this.objZalvovexWinGridSeñales.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridSeñales_BeforeCellDeactivate);
            this.objZalvovexWinGridSeñales.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGridSeñales_BeforeRowsDeleted);
            // 
            // objZalvovexGroupBoxTitulares
            // 
            this.objZalvovexGroupBoxTitulares.Clave = false;
            this.objZalvovexGroupBoxTitulares.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTitulares.Controls.Add(this.objZalvovexButtonNuevaLineaTitulares);
            this.objZalvovexGroupBoxTitulares.Controls.Add(this.objZalvovexWinGridTitulares);
            this.objZalvovexGroupBoxTitulares.Location = new System.Drawing.Point(6, 48);
            this.objZalvovexGroupBoxTitulares.ModificableDiseño = true;
            this.objZalvovexGroupBoxTitulares.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTitulares.ModificableVisible = true;
            this.objZalvovexGroupBoxTitulares.Name = "objZalvovexGroupBoxTitulares";
            this.objZalvovexGroupBoxTitulares.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTitulares.Size = new System.Drawing.Size(762, 142);
            this.objZalvovexGroupBoxTitulares.SoloLectura = false;
            this.objZalvovexGroupBoxTitulares.TabIndex = 1;
            this.objZalvovexGroupBoxTitulares.TabStop = false;
            this.objZalvovexGroupBoxTitulares.Text = "Titulares";
            // 
            // objZalvovexButtonNuevaLineaTitulares
            // 
            this.objZalvovexButtonNuevaLineaTitulares.Clave = false;
            this.objZalvovexButtonNuevaLineaTitulares.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaTitulares.Location = new System.Drawing.Point(8, 18);
            this.objZalvovexButtonNuevaLineaTitulares.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLineaTitulares.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLineaTitulares.ModificableVisible = true;
            this.objZalvovexButtonNuevaLineaTitulares.Name = "objZalvovexButtonNuevaLineaTitulares";
            this.objZalvovexButtonNuevaLineaTitulares.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLineaTitulares.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaLineaTitulares.SoloLectura = false;
            this.objZalvovexButtonNuevaLineaTitulares.TabIndex = 0;
            this.objZalvovexButtonNuevaLineaTitulares.TabStop = false;
            this.objZalvovexButtonNuevaLineaTitulares.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaLineaTitulares.Click += new System.EventHandler(this.objZalvovexButtonNuevaLineaTitulares_Click);
            // 
            // objZalvovexWinGridTitulares
            // 
            this.objZalvovexWinGridTitulares.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridTitulares.Clave = false;
            this.objZalvovexWinGridTitulares.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridTitulares.EventCounter = 0;
            this.objZalvovexWinGridTitulares.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexWinGridTitulares.ModificableDiseño = true;
            this.objZalvovexWinGridTitulares.ModificableHabilitado = true;
            this.objZalvovexWinGridTitulares.ModificableVisible = false;
            this.objZalvovexWinGridTitulares.Name = "objZalvovexWinGridTitulares";
            this.objZalvovexWinGridTitulares.ZalvovexVisible = true;
            this.objZalvovexWinGridTitulares.Size = new System.Drawing.Size(736, 86);
            this.objZalvovexWinGridTitulares.SoloLectura = false;
            this.objZalvovexWinGridTitulares.TabIndex = 1;
            this.objZalvovexWinGridTitulares.TabStop = false;
            this.objZalvovexWinGridTitulares.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridTitulares.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridTitulares_AfterEnterEditMode);
            this.objZalvovexWinGridTitulares.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridTitulares_AfterRowInsert);
            this.objZalvovexWinGridTitulares.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridTitulares_ClickCellButton);
            this.objZalvovexWinGridTitulares.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridTitulares_BeforeCellDeactivate);
            // 
            // objZalvovexGroupBoxFechas
            // 
            this.objZalvovexGroupBoxFechas.Clave = false;
            this.objZalvovexGroupBoxFechas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexLabelFechaEntrega);
            this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexDateTimeEditorFechaEntrega);
            this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexLabelFechaFin);
            this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexDateTimeEditorFechaFin);
            this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexLabelFechaReserva);
            this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexDateTimeEditorFechaReserva);
            this.objZalvovexGroupBoxFechas.Location = new System.Drawing.Point(6, 4);
            this.objZalvovexGroupBoxFechas.ModificableDiseño = true;
            this.objZalvovexGroupBoxFechas.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFechas.ModificableVisible = true;
            this.objZalvovexGroupBoxFechas.Name = "objZalvovexGroupBoxFechas";
            this.objZalvovexGroupBoxFechas.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFechas.Size = new System.Drawing.Size(762, 40);
            this.objZalvovexGroupBoxFechas.SoloLectura = false;
            this.objZalvovexGroupBoxFechas.TabIndex = 0;
            this.objZalvovexGroupBoxFechas.TabStop = false;
            this.objZalvovexGroupBoxFechas.Text = "Fechas";
            // 
            // objZalvovexLabelFechaEntrega
            // 
            this.objZalvovexLabelFechaEntrega.Clave = false;
            this.objZalvovexLabelFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaEntrega.Location = new System.Drawing.Point(440, 16);
            this.objZalvovexLabelFechaEntrega.ModificableDiseño = true;
            this.objZalvovexLabelFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexLabelFechaEntrega.ModificableVisible = true;
            this.objZalvovexLabelFechaEntrega.Name = "objZalvovexLabelFechaEntrega";
            this.objZalvovexLabelFechaEntrega.ZalvovexVisible = true;
            this.objZalvovexLabelFechaEntrega.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelFechaEntrega.SoloLectura = false;
            this.objZalvovexLabelFechaEntrega.TabIndex = 4;
            this.objZalvovexLabelFechaEntrega.Text = "Fecha de Entrega";
            // 
            // objZalvovexDateTimeEditorFechaEntrega
            // 
            this.objZalvovexDateTimeEditorFechaEntrega.Clave = false;
            this.objZalvovexDateTimeEditorFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaEntrega.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaEntrega.Location = new System.Drawing.Point(544, 11);
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaEntrega.Name = "objZalvovexDateTimeEditorFechaEntrega";
            this.objZalvovexDateTimeEditorFechaEntrega.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaEntrega.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaEntrega.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaEntrega.TabIndex = 5;
            this.objZalvovexDateTimeEditorFechaEntrega.TabStop = false;
            this.objZalvovexDateTimeEditorFechaEntrega.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // objZalvovexLabelFechaFin
            // 
            this.objZalvovexLabelFechaFin.Clave = false;
            this.objZalvovexLabelFechaFin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaFin.Location = new System.Drawing.Point(216, 16);
            this.objZalvovexLabelFechaFin.ModificableDiseño = true;
            this.objZalvovexLabelFechaFin.ModificableHabilitado = true;
            this.objZalvovexLabelFechaFin.ModificableVisible = true;
            this.objZalvovexLabelFechaFin.Name = "objZalvovexLabelFechaFin";
            this.objZalvovexLabelFechaFin.ZalvovexVisible = true;
            this.objZalvovexLabelFechaFin.Size = new System.Drawing.Size(96, 16);
            this.objZalvovexLabelFechaFin.SoloLectura = false;
            this.objZalvovexLabelFechaFin.TabIndex = 2;
            this.objZalvovexLabelFechaFin.Text = "Fecha Fin Validez";
            // 
            // objZalvovexDateTimeEditorFechaFin
            // 
            this.objZalvovexDateTimeEditorFechaFin.Clave = false;
            this.objZalvovexDateTimeEditorFechaFin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaFin.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaFin.Location = new System.Drawing.Point(320, 11);
            this.objZalvovexDateTimeEditorFechaFin.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaFin.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaFin.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaFin.Name = "objZalvovexDateTimeEditorFechaFin";
            this.objZalvovexDateTimeEditorFechaFin.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaFin.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaFin.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaFin.TabIndex = 3;
            this.objZalvovexDateTimeEditorFechaFin.Value = null;
            this.objZalvovexDateTimeEditorFechaFin.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFechaFin_ValueChanged);
            // 
            // objZalvovexLabelFechaReserva
            // 
            this.objZalvovexLabelFechaReserva.Clave = false;
            this.objZalvovexLabelFechaReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaReserva.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexLabelFechaReserva.ModificableDiseño = true;
            this.objZalvovexLabelFechaReserva.ModificableHabilitado = true;
            this.objZalvovexLabelFechaReserva.ModificableVisible = true;
            this.objZalvovexLabelFechaReserva.Name = "objZalvovexLabelFechaReserva";
            this.objZalvovexLabelFechaReserva.ZalvovexVisible = true;
            this.objZalvovexLabelFechaReserva.Size = new System.Drawing.Size(88, 16);
            this.objZalvovexLabelFechaReserva.SoloLectura = false;
            this.objZalvovexLabelFechaReserva.TabIndex = 0;
            this.objZalvovexLabelFechaReserva.Text = "Fecha Reserva";
            // 
            // objZalvovexDateTimeEditorFechaReserva
            // 
            this.objZalvovexDateTimeEditorFechaReserva.Clave = false;
            this.objZalvovexDateTimeEditorFechaReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaReserva.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaReserva.Location = new System.Drawing.Point(96, 11);
            this.objZalvovexDateTimeEditorFechaReserva.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaReserva.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaReserva.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaReserva.Name = "objZalvovexDateTimeEditorFechaReserva";
            this.objZalvovexDateTimeEditorFechaReserva.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaReserva.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaReserva.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaReserva.TabIndex = 1;
            this.objZalvovexDateTimeEditorFechaReserva.TabStop = false;
            this.objZalvovexDateTimeEditorFechaReserva.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaReserva.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFechaReserva_ValueChanged);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexGroupBoxImportes);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexGroupBoxPrecioProductos);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexGroupBoxDatosCita);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(772, 486);
            // 
            // objZalvovexGroupBoxImportes
            // 
            this.objZalvovexGroupBoxImportes.Clave = false;
            this.objZalvovexGroupBoxImportes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxImportes.Controls.Add(this.objZalvovexGroupBoxOtrosImportes);
            this.objZalvovexGroupBoxImportes.Controls.Add(this.objZalvovexGroupBoxImporteTraer);
            this.objZalvovexGroupBoxImportes.Location = new System.Drawing.Point(10, 120);
            this.objZalvovexGroupBoxImportes.ModificableDiseño = true;
            this.objZalvovexGroupBoxImportes.ModificableHabilitado = true;
            this.objZalvovexGroupBoxImportes.ModificableVisible = true;
            this.objZalvovexGroupBoxImportes.Name = "objZalvovexGroupBoxImportes";
            this.objZalvovexGroupBoxImportes.ZalvovexVisible = true;
            this.objZalvovexGroupBoxImportes.Size = new System.Drawing.Size(750, 208);
            this.objZalvovexGroupBoxImportes.SoloLectura = false;
            this.objZalvovexGroupBoxImportes.TabIndex = 2;
            this.objZalvovexGroupBoxImportes.TabStop = false;
            this.objZalvovexGroupBoxImportes.Text = "Importes";
            // 
            // objZalvovexGroupBoxOtrosImportes
            // 
            this.objZalvovexGroupBoxOtrosImportes.Clave = false;
            this.objZalvovexGroupBoxOtrosImportes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexButtonDesglosarImporteFII);
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexButtonDesglosarImporteHipoteca);
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexButtonDesglosarImporteFIV);
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexCurrencyEditorImporteFIV);
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexLabelImporteFIV);
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexCurrencyEditorImporteFII);
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexLabelImporteFII);
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexCurrencyEditorImporteHipoteca);
            this.objZalvovexGroupBoxOtrosImportes.Controls.Add(this.objZalvovexLabelImporteHipoteca);
            this.objZalvovexGroupBoxOtrosImportes.Location = new System.Drawing.Point(8, 112);
            this.objZalvovexGroupBoxOtrosImportes.ModificableDiseño = true;
            this.objZalvovexGroupBoxOtrosImportes.ModificableHabilitado = true;
            this.objZalvovexGroupBoxOtrosImportes.ModificableVisible = true;
            this.objZalvovexGroupBoxOtrosImportes.Name = "objZalvovexGroupBoxOtrosImportes";
            this.objZalvovexGroupBoxOtrosImportes.ZalvovexVisible = true;
            this.objZalvovexGroupBoxOtrosImportes.Size = new System.Drawing.Size(736, 80);
            this.objZalvovexGroupBoxOtrosImportes.SoloLectura = false;
            this.objZalvovexGroupBoxOtrosImportes.TabIndex = 1;
            this.objZalvovexGroupBoxOtrosImportes.TabStop = false;
            this.objZalvovexGroupBoxOtrosImportes.Text = "Otros Importes";
            // 
            // objZalvovexButtonDesglosarImporteFII
            // 
            this.objZalvovexButtonDesglosarImporteFII.Clave = false;
            this.objZalvovexButtonDesglosarImporteFII.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDesglosarImporteFII.Location = new System.Drawing.Point(88, 48);
            this.objZalvovexButtonDesglosarImporteFII.ModificableDiseño = true;
            this.objZalvovexButtonDesglosarImporteFII.ModificableHabilitado = true;
            this.objZalvovexButtonDesglosarImporteFII.ModificableVisible = true;
            this.objZalvovexButtonDesglosarImporteFII.Name = "objZalvovexButtonDesglosarImporteFII";
            this.objZalvovexButtonDesglosarImporteFII.ZalvovexVisible = true;
            this.objZalvovexButtonDesglosarImporteFII.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonDesglosarImporteFII.SoloLectura = false;
            this.objZalvovexButtonDesglosarImporteFII.TabIndex = 8;
            this.objZalvovexButtonDesglosarImporteFII.TabStop = false;
            this.objZalvovexButtonDesglosarImporteFII.Text = "Desglosar";
            this.objZalvovexButtonDesglosarImporteFII.Click += new System.EventHandler(this.objZalvovexButtonDesglosarImporteFII_Click);
            // 
            // objZalvovexButtonDesglosarImporteHipoteca
            // 
            this.objZalvovexButtonDesglosarImporteHipoteca.Clave = false;
            this.objZalvovexButtonDesglosarImporteHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDesglosarImporteHipoteca.Location = new System.Drawing.Point(328, 48);
            this.objZalvovexButtonDesglosarImporteHipoteca.ModificableDiseño = true;
            this.objZalvovexButtonDesglosarImporteHipoteca.ModificableHabilitado = true;
            this.objZalvovexButtonDesglosarImporteHipoteca.ModificableVisible = true;
            this.objZalvovexButtonDesglosarImporteHipoteca.Name = "objZalvovexButtonDesglosarImporteHipoteca";
            this.objZalvovexButtonDesglosarImporteHipoteca.ZalvovexVisible = true;
            this.objZalvovexButtonDesglosarImporteHipoteca.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonDesglosarImporteHipoteca.SoloLectura = false;
            this.objZalvovexButtonDesglosarImporteHipoteca.TabIndex = 9;
            this.objZalvovexButtonDesglosarImporteHipoteca.TabStop = false;
            this.objZalvovexButtonDesglosarImporteHipoteca.Text = "Desglosar";
            this.objZalvovexButtonDesglosarImporteHipoteca.Click += new System.EventHandler(this.objZalvovexButtonDesglosarImporteHipoteca_Click);
            // 
            // objZalvovexButtonDesglosarImporteFIV
            // 
            this.objZalvovexButtonDesglosarImporteFIV.Clave = false;
            this.objZalvovexButtonDesglosarImporteFIV.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDesglosarImporteFIV.Location = new System.Drawing.Point(544, 48);
            this.objZalvovexButtonDesglosarImporteFIV.ModificableDiseño = true;
            this.objZalvovexButtonDesglosarImporteFIV.ModificableHabilitado = true;
            this.objZalvovexButtonDesglosarImporteFIV.ModificableVisible = true;
            this.objZalvovexButtonDesglosarImporteFIV.Name = "objZalvovexButtonDesglosarImporteFIV";
            this.objZalvovexButtonDesglosarImporteFIV.ZalvovexVisible = true;
            this.objZalvovexButtonDesglosarImporteFIV.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonDesglosarImporteFIV.SoloLectura = false;
            this.objZalvovexButtonDesglosarImporteFIV.TabIndex = 10;
            this.objZalvovexButtonDesglosarImporteFIV.TabStop = false;
            this.objZalvovexButtonDesglosarImporteFIV.Text = "Desglosar";
            this.objZalvovexButtonDesglosarImporteFIV.Click += new System.EventHandler(this.objZalvovexButtonDesglosarImporteFIV_Click);
            // 
            // objZalvovexCurrencyEditorImporteFIV
            // 
            this.objZalvovexCurrencyEditorImporteFIV.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteFIV.Clave = false;
            this.objZalvovexCurrencyEditorImporteFIV.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteFIV.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorImporteFIV.Location = new System.Drawing.Point(544, 16);
            this.objZalvovexCurrencyEditorImporteFIV.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteFIV.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteFIV.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteFIV.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteFIV.Name = "objZalvovexCurrencyEditorImporteFIV";
            this.objZalvovexCurrencyEditorImporteFIV.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteFIV.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteFIV.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteFIV.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorImporteFIV.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteFIV.TabIndex = 7;
            this.objZalvovexCurrencyEditorImporteFIV.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteFIV.TabStop = false;
            // 
            // objZalvovexLabelImporteFIV
            // 
            this.objZalvovexLabelImporteFIV.Clave = false;
            this.objZalvovexLabelImporteFIV.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImporteFIV.Location = new System.Drawing.Point(472, 23);
            this.objZalvovexLabelImporteFIV.ModificableDiseño = true;
            this.objZalvovexLabelImporteFIV.ModificableHabilitado = true;
            this.objZalvovexLabelImporteFIV.ModificableVisible = true;
            this.objZalvovexLabelImporteFIV.Name = "objZalvovexLabelImporteFIV";
            this.objZalvovexLabelImporteFIV.ZalvovexVisible = true;
            this.objZalvovexLabelImporteFIV.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelImporteFIV.SoloLectura = false;
            this.objZalvovexLabelImporteFIV.TabIndex = 6;
            this.objZalvovexLabelImporteFIV.Text = "Importe FIV";
            // 
            // objZalvovexCurrencyEditorImporteFII
            // 
            this.objZalvovexCurrencyEditorImporteFII.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteFII.Clave = false;
            this.objZalvovexCurrencyEditorImporteFII.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteFII.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorImporteFII.Location = new System.Drawing.Point(88, 16);
            this.objZalvovexCurrencyEditorImporteFII.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteFII.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteFII.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteFII.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteFII.Name = "objZalvovexCurrencyEditorImporteFII";
            this.objZalvovexCurrencyEditorImporteFII.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteFII.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteFII.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteFII.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorImporteFII.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteFII.TabIndex = 3;
            this.objZalvovexCurrencyEditorImporteFII.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteFII.TabStop = false;
            // 
            // objZalvovexLabelImporteFII
            // 
            this.objZalvovexLabelImporteFII.Clave = false;
            this.objZalvovexLabelImporteFII.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImporteFII.Location = new System.Drawing.Point(16, 23);
            this.objZalvovexLabelImporteFII.ModificableDiseño = true;
            this.objZalvovexLabelImporteFII.ModificableHabilitado = true;
            this.objZalvovexLabelImporteFII.ModificableVisible = true;
            this.objZalvovexLabelImporteFII.Name = "objZalvovexLabelImporteFII";
            this.objZalvovexLabelImporteFII.ZalvovexVisible = true;
            this.objZalvovexLabelImporteFII.Size = new System.Drawing.Size(66, 14);
            this.objZalvovexLabelImporteFII.SoloLectura = false;
            this.objZalvovexLabelImporteFII.TabIndex = 2;
            this.objZalvovexLabelImporteFII.Text = "Importe FII";
            // 
            // objZalvovexCurrencyEditorImporteHipoteca
            // 
            this.objZalvovexCurrencyEditorImporteHipoteca.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteHipoteca.Clave = false;
            this.objZalvovexCurrencyEditorImporteHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteHipoteca.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorImporteHipoteca.Location = new System.Drawing.Point(328, 16);
            this.objZalvovexCurrencyEditorImporteHipoteca.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteHipoteca.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.Name = "objZalvovexCurrencyEditorImporteHipoteca";
            this.objZalvovexCurrencyEditorImporteHipoteca.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteHipoteca.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorImporteHipoteca.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.TabIndex = 5;
            this.objZalvovexCurrencyEditorImporteHipoteca.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteHipoteca.TabStop = false;
            // 
            // objZalvovexLabelImporteHipoteca
            // 
            this.objZalvovexLabelImporteHipoteca.Clave = false;
            this.objZalvovexLabelImporteHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImporteHipoteca.Location = new System.Drawing.Point(228, 23);
            this.objZalvovexLabelImporteHipoteca.ModificableDiseño = true;
            this.objZalvovexLabelImporteHipoteca.ModificableHabilitado = true;
            this.objZalvovexLabelImporteHipoteca.ModificableVisible = true;
            this.objZalvovexLabelImporteHipoteca.Name = "objZalvovexLabelImporteHipoteca";
            this.objZalvovexLabelImporteHipoteca.ZalvovexVisible = true;
            this.objZalvovexLabelImporteHipoteca.Size = new System.Drawing.Size(90, 14);
            this.objZalvovexLabelImporteHipoteca.SoloLectura = false;
            this.objZalvovexLabelImporteHipoteca.TabIndex = 4;
            this.objZalvovexLabelImporteHipoteca.Text = "Importe Hipoteca";
            // 
            // objZalvovexGroupBoxImporteTraer
            // 
            this.objZalvovexGroupBoxImporteTraer.Clave = false;
            this.objZalvovexGroupBoxImporteTraer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.objZalvovexButtonDesglosarImporteTraer);
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.zalvovexLabel7);
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.objZalvovexCurrencyEditorImporteTraer);
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.objZalvovexLabelImporteTraer);
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.zalvovexLabel9);
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.objZalvovexCurrencyEditorImporteEntrada);
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.objZalvovexLabeImporteEntrada);
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.objZalvovexCurrencyEditorImporteSeñales);
            this.objZalvovexGroupBoxImporteTraer.Controls.Add(this.objZalvovexLabelImporteSeñales);
            this.objZalvovexGroupBoxImporteTraer.Location = new System.Drawing.Point(8, 24);
            this.objZalvovexGroupBoxImporteTraer.ModificableDiseño = true;
            this.objZalvovexGroupBoxImporteTraer.ModificableHabilitado = true;
            this.objZalvovexGroupBoxImporteTraer.ModificableVisible = true;
            this.objZalvovexGroupBoxImporteTraer.Name = "objZalvovexGroupBoxImporteTraer";
            this.objZalvovexGroupBoxImporteTraer.ZalvovexVisible = true;
            this.objZalvovexGroupBoxImporteTraer.Size = new System.Drawing.Size(736, 80);
            this.objZalvovexGroupBoxImporteTraer.SoloLectura = false;
            this.objZalvovexGroupBoxImporteTraer.TabIndex = 0;
            this.objZalvovexGroupBoxImporteTraer.TabStop = false;
            this.objZalvovexGroupBoxImporteTraer.Text = "Importe a Traer";
            // 
            // objZalvovexButtonDesglosarImporteTraer
            // 
            this.objZalvovexButtonDesglosarImporteTraer.Clave = false;
            this.objZalvovexButtonDesglosarImporteTraer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDesglosarImporteTraer.Location = new System.Drawing.Point(544, 48);
            this.objZalvovexButtonDesglosarImporteTraer.ModificableDiseño = true;
            this.objZalvovexButtonDesglosarImporteTraer.ModificableHabilitado = true;
            this.objZalvovexButtonDesglosarImporteTraer.ModificableVisible = true;
            this.objZalvovexButtonDesglosarImporteTraer.Name = "objZalvovexButtonDesglosarImporteTraer";
            this.objZalvovexButtonDesglosarImporteTraer.ZalvovexVisible = true;
            this.objZalvovexButtonDesglosarImporteTraer.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonDesglosarImporteTraer.SoloLectura = false;
            this.objZalvovexButtonDesglosarImporteTraer.TabIndex = 8;
            this.objZalvovexButtonDesglosarImporteTraer.TabStop = false;
            this.objZalvovexButtonDesglosarImporteTraer.Text = "Desglosar";
            this.objZalvovexButtonDesglosarImporteTraer.Click += new System.EventHandler(this.objZalvovexButtonDesglosarImporteTraer_Click);
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(440, 21);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 5;
            this.zalvovexLabel7.Text = "=";
            // 
            // objZalvovexCurrencyEditorImporteTraer
            // 
            this.objZalvovexCurrencyEditorImporteTraer.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteTraer.Clave = false;
            this.objZalvovexCurrencyEditorImporteTraer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteTraer.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorImporteTraer.Location = new System.Drawing.Point(544, 16);
            this.objZalvovexCurrencyEditorImporteTraer.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteTraer.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteTraer.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteTraer.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteTraer.Name = "objZalvovexCurrencyEditorImporteTraer";
            this.objZalvovexCurrencyEditorImporteTraer.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteTraer.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteTraer.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteTraer.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorImporteTraer.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteTraer.TabIndex = 7;
            this.objZalvovexCurrencyEditorImporteTraer.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteTraer.TabStop = false;
            // 
            // objZalvovexLabelImporteTraer
            // 
            this.objZalvovexLabelImporteTraer.Clave = false;
            this.objZalvovexLabelImporteTraer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImporteTraer.Location = new System.Drawing.Point(460, 23);
            this.objZalvovexLabelImporteTraer.ModificableDiseño = true;
            this.objZalvovexLabelImporteTraer.ModificableHabilitado = true;
            this.objZalvovexLabelImporteTraer.ModificableVisible = true;
            this.objZalvovexLabelImporteTraer.Name = "objZalvovexLabelImporteTraer";
            this.objZalvovexLabelImporteTraer.ZalvovexVisible = true;
            this.objZalvovexLabelImporteTraer.Size = new System.Drawing.Size(84, 14);
            this.objZalvovexLabelImporteTraer.SoloLectura = false;
            this.objZalvovexLabelImporteTraer.TabIndex = 6;
            this.objZalvovexLabelImporteTraer.Text = "Importe a Traer";
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(212, 21);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 2;
            this.zalvovexLabel9.Text = "-";
            // 
            // objZalvovexCurrencyEditorImporteEntrada
            // 
            this.objZalvovexCurrencyEditorImporteEntrada.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteEntrada.Clave = false;
            this.objZalvovexCurrencyEditorImporteEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteEntrada.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorImporteEntrada.Location = new System.Drawing.Point(96, 16);
            this.objZalvovexCurrencyEditorImporteEntrada.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteEntrada.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteEntrada.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteEntrada.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteEntrada.Name = "objZalvovexCurrencyEditorImporteEntrada";
            this.objZalvovexCurrencyEditorImporteEntrada.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteEntrada.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteEntrada.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorImporteEntrada.SoloLectura = false;
            this.objZalvovexCurrencyEditorImporteEntrada.TabIndex = 1;
            this.objZalvovexCurrencyEditorImporteEntrada.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteEntrada.ValueChanged += new System.EventHandler(this.objZalvovexCurrencyEditorImporteEntrada_ValueChanged);
            this.objZalvovexCurrencyEditorImporteEntrada.Leave += new System.EventHandler(this.objZalvovexCurrencyEditorImporteEntrada_Leave);
            // 
            // objZalvovexLabeImporteEntrada
            // 
            this.objZalvovexLabeImporteEntrada.Clave = false;
            this.objZalvovexLabeImporteEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeImporteEntrada.Location = new System.Drawing.Point(8, 23);
            this.objZalvovexLabeImporteEntrada.ModificableDiseño = true;
            this.objZalvovexLabeImporteEntrada.ModificableHabilitado = true;
            this.objZalvovexLabeImporteEntrada.ModificableVisible = true;
            this.objZalvovexLabeImporteEntrada.Name = "objZalvovexLabeImporteEntrada";
            this.objZalvovexLabeImporteEntrada.ZalvovexVisible = true;
            this.objZalvovexLabeImporteEntrada.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexLabeImporteEntrada.SoloLectura = false;
            this.objZalvovexLabeImporteEntrada.TabIndex = 0;
            this.objZalvovexLabeImporteEntrada.Text = "Importe Entrada";
            // 
            // objZalvovexCurrencyEditorImporteSeñales
            // 
            this.objZalvovexCurrencyEditorImporteSeñales.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteSeñales.Clave = false;
            this.objZalvovexCurrencyEditorImporteSeñales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteSeñales.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorImporteSeñales.Location = new System.Drawing.Point(324, 16);
            this.objZalvovexCurrencyEditorImporteSeñales.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteSeñales.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteSeñales.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteSeñales.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteSeñales.Name = "objZalvovexCurrencyEditorImporteSeñales";
            this.objZalvovexCurrencyEditorImporteSeñales.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteSeñales.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteSeñales.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteSeñales.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorImporteSeñales.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteSeñales.TabIndex = 4;
            this.objZalvovexCurrencyEditorImporteSeñales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteSeñales.TabStop = false;
            // 
            // objZalvovexLabelImporteSeñales
            // 
            this.objZalvovexLabelImporteSeñales.Clave = false;
            this.objZalvovexLabelImporteSeñales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImporteSeñales.Location = new System.Drawing.Point(234, 23);
            this.objZalvovexLabelImporteSeñales.ModificableDiseño = true;
            this.objZalvovexLabelImporteSeñales.ModificableHabilitado = true;
            this.objZalvovexLabelImporteSeñales.ModificableVisible = true;
            this.objZalvovexLabelImporteSeñales.Name = "objZalvovexLabelImporteSeñales";
            this.objZalvovexLabelImporteSeñales.ZalvovexVisible = true;
            this.objZalvovexLabelImporteSeñales.Size = new System.Drawing.Size(90, 14);
            this.objZalvovexLabelImporteSeñales.SoloLectura = false;
            this.objZalvovexLabelImporteSeñales.TabIndex = 3;
            this.objZalvovexLabelImporteSeñales.Text = "Importe Señales";
            // 
            // objZalvovexGroupBoxPrecioProductos
            // 
            this.objZalvovexGroupBoxPrecioProductos.Clave = false;
            this.objZalvovexGroupBoxPrecioProductos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxPrecioProductos.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBoxPrecioProductos.Controls.Add(this.objZalvovexCurrencyEditorPrecioVenta);
            this.objZalvovexGroupBoxPrecioProductos.Controls.Add(this.objZalvovexLabelPrecioVenta);
            this.objZalvovexGroupBoxPrecioProductos.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxPrecioProductos.Controls.Add(this.objZalvovexCurrencyEditorPrecioBase);
            this.objZalvovexGroupBoxPrecioProductos.Controls.Add(this.objZalvovexLabelPrecioBase);
            this.objZalvovexGroupBoxPrecioProductos.Controls.Add(this.objZalvovexCurrencyEditorImportesLibres);
            this.objZalvovexGroupBoxPrecioProductos.Controls.Add(this.objZalvovexLabelImportesLibres);
            this.objZalvovexGroupBoxPrecioProductos.Location = new System.Drawing.Point(8, 64);
            this.objZalvovexGroupBoxPrecioProductos.ModificableDiseño = true;
            this.objZalvovexGroupBoxPrecioProductos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxPrecioProductos.ModificableVisible = true;
            this.objZalvovexGroupBoxPrecioProductos.Name = "objZalvovexGroupBoxPrecioProductos";
            this.objZalvovexGroupBoxPrecioProductos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxPrecioProductos.Size = new System.Drawing.Size(752, 48);
            this.objZalvovexGroupBoxPrecioProductos.SoloLectura = false;
            this.objZalvovexGroupBoxPrecioProductos.TabIndex = 1;
            this.objZalvovexGroupBoxPrecioProductos.TabStop = false;
            this.objZalvovexGroupBoxPrecioProductos.Text = "Precio Producto";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(440, 21);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 5;
            this.zalvovexLabel5.Text = "=";
            // 
            // objZalvovexCurrencyEditorPrecioVenta
            // 
            this.objZalvovexCurrencyEditorPrecioVenta.AutoSize = false;
            this.objZalvovexCurrencyEditorPrecioVenta.Clave = false;
            this.objZalvovexCurrencyEditorPrecioVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioVenta.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorPrecioVenta.Location = new System.Drawing.Point(552, 16);
            this.objZalvovexCurrencyEditorPrecioVenta.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorPrecioVenta.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioVenta.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioVenta.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioVenta.Name = "objZalvovexCurrencyEditorPrecioVenta";
            this.objZalvovexCurrencyEditorPrecioVenta.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPrecioVenta.ReadOnly = true;
            this.objZalvovexCurrencyEditorPrecioVenta.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorPrecioVenta.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorPrecioVenta.SoloLectura = true;
            this.objZalvovexCurrencyEditorPrecioVenta.TabIndex = 7;
            this.objZalvovexCurrencyEditorPrecioVenta.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorPrecioVenta.TabStop = false;
            // 
            // objZalvovexLabelPrecioVenta
            // 
            this.objZalvovexLabelPrecioVenta.Clave = false;
            this.objZalvovexLabelPrecioVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioVenta.Location = new System.Drawing.Point(472, 23);
            this.objZalvovexLabelPrecioVenta.ModificableDiseño = true;
            this.objZalvovexLabelPrecioVenta.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioVenta.ModificableVisible = true;
            this.objZalvovexLabelPrecioVenta.Name = "objZalvovexLabelPrecioVenta";
            this.objZalvovexLabelPrecioVenta.ZalvovexVisible = true;
            this.objZalvovexLabelPrecioVenta.Size = new System.Drawing.Size(90, 14);
            this.objZalvovexLabelPrecioVenta.SoloLectura = false;
            this.objZalvovexLabelPrecioVenta.TabIndex = 6;
            this.objZalvovexLabelPrecioVenta.Text = "Precio Venta";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(208, 21);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 2;
            this.zalvovexLabel4.Text = "+";
            // 
            // objZalvovexCurrencyEditorPrecioBase
            // 
            this.objZalvovexCurrencyEditorPrecioBase.AutoSize = false;
            this.objZalvovexCurrencyEditorPrecioBase.Clave = false;
            this.objZalvovexCurrencyEditorPrecioBase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioBase.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorPrecioBase.Location = new System.Drawing.Point(88, 16);
            this.objZalvovexCurrencyEditorPrecioBase.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorPrecioBase.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioBase.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioBase.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioBase.Name = "objZalvovexCurrencyEditorPrecioBase";
            this.objZalvovexCurrencyEditorPrecioBase.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPrecioBase.ReadOnly = true;
            this.objZalvovexCurrencyEditorPrecioBase.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorPrecioBase.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorPrecioBase.SoloLectura = true;
            this.objZalvovexCurrencyEditorPrecioBase.TabIndex = 1;
            this.objZalvovexCurrencyEditorPrecioBase.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorPrecioBase.TabStop = false;
            // 
            // objZalvovexLabelPrecioBase
            // 
            this.objZalvovexLabelPrecioBase.Clave = false;
            this.objZalvovexLabelPrecioBase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioBase.Location = new System.Drawing.Point(16, 23);
            this.objZalvovexLabelPrecioBase.ModificableDiseño = true;
            this.objZalvovexLabelPrecioBase.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioBase.ModificableVisible = true;
            this.objZalvovexLabelPrecioBase.Name = "objZalvovexLabelPrecioBase";
            this.objZalvovexLabelPrecioBase.ZalvovexVisible = true;
            this.objZalvovexLabelPrecioBase.Size = new System.Drawing.Size(66, 14);
            this.objZalvovexLabelPrecioBase.SoloLectura = false;
            this.objZalvovexLabelPrecioBase.TabIndex = 0;
            this.objZalvovexLabelPrecioBase.Text = "Precio Base";
            // 
            // objZalvovexCurrencyEditorImportesLibres
            // 
            this.objZalvovexCurrencyEditorImportesLibres.AutoSize = false;
            this.objZalvovexCurrencyEditorImportesLibres.Clave = false;
            this.objZalvovexCurrencyEditorImportesLibres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImportesLibres.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorImportesLibres.Location = new System.Drawing.Point(320, 16);
            this.objZalvovexCurrencyEditorImportesLibres.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImportesLibres.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImportesLibres.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImportesLibres.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImportesLibres.Name = "objZalvovexCurrencyEditorImportesLibres";
            this.objZalvovexCurrencyEditorImportesLibres.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImportesLibres.ReadOnly = true;
            this.objZalvovexCurrencyEditorImportesLibres.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImportesLibres.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorImportesLibres.SoloLectura = true;
            this.objZalvovexCurrencyEditorImportesLibres.TabIndex = 4;
            this.objZalvovexCurrencyEditorImportesLibres.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImportesLibres.TabStop = false;
            // 
            // objZalvovexLabelImportesLibres
            // 
            this.objZalvovexLabelImportesLibres.Clave = false;
            this.objZalvovexLabelImportesLibres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImportesLibres.Location = new System.Drawing.Point(232, 23);
            this.objZalvovexLabelImportesLibres.ModificableDiseño = true;
            this.objZalvovexLabelImportesLibres.ModificableHabilitado = true;
            this.objZalvovexLabelImportesLibres.ModificableVisible = true;
            this.objZalvovexLabelImportesLibres.Name = "objZalvovexLabelImportesLibres";
            this.objZalvovexLabelImportesLibres.ZalvovexVisible = true;
            this.objZalvovexLabelImportesLibres.Size = new System.Drawing.Size(90, 14);
            this.objZalvovexLabelImportesLibres.SoloLectura = false;
            this.objZalvovexLabelImportesLibres.TabIndex = 3;
            this.objZalvovexLabelImportesLibres.Text = "Importes Libres";
            // 
            // objZalvovexGroupBoxDatosCita
            // 
            this.objZalvovexGroupBoxDatosCita.Clave = false;
            this.objZalvovexGroupBoxDatosCita.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosCita.Controls.Add(this.objZalvovexNumericEditorHora);
            this.objZalvovexGroupBoxDatosCita.Controls.Add(this.objZalvovexTextEditorLugar);
            this.objZalvovexGroupBoxDatosCita.Controls.Add(this.objZalvovexLabelLugar);
            this.objZalvovexGroupBoxDatosCita.Controls.Add(this.objZalvovexLabelHora);
            this.objZalvovexGroupBoxDatosCita.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxDatosCita.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexGroupBoxDatosCita.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexGroupBoxDatosCita.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosCita.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosCita.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosCita.Name = "objZalvovexGroupBoxDatosCita";
            this.objZalvovexGroupBoxDatosCita.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosCita.Size = new System.Drawing.Size(752, 40);
            this.objZalvovexGroupBoxDatosCita.SoloLectura = false;
            this.objZalvovexGroupBoxDatosCita.TabIndex = 0;
            this.objZalvovexGroupBoxDatosCita.TabStop = false;
            this.objZalvovexGroupBoxDatosCita.Text = "Datos Cita";
            // 
            // objZalvovexNumericEditorHora
            // 
            this.objZalvovexNumericEditorHora.Clave = false;
            this.objZalvovexNumericEditorHora.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorHora.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexNumericEditorHora.Location = new System.Drawing.Point(256, 11);
            this.objZalvovexNumericEditorHora.MaskInput = "{double:4.2}";
            this.objZalvovexNumericEditorHora.MaxValue = 99.99;
            this.objZalvovexNumericEditorHora.MinValue = 0;
            this.objZalvovexNumericEditorHora.ModificableDiseño = true;
            this.objZalvovexNumericEditorHora.ModificableHabilitado = true;
            this.objZalvovexNumericEditorHora.ModificableVisible = true;
            this.objZalvovexNumericEditorHora.Name = "objZalvovexNumericEditorHora";
            this.objZalvovexNumericEditorHora.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorHora.PromptChar = ' ';
            this.objZalvovexNumericEditorHora.ZalvovexVisible = true;
            this.objZalvovexNumericEditorHora.Size = new System.Drawing.Size(40, 21);
            this.objZalvovexNumericEditorHora.SoloLectura = false;
            this.objZalvovexNumericEditorHora.TabIndex = 3;
            this.objZalvovexNumericEditorHora.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexTextEditorLugar
            // 
            this.objZalvovexTextEditorLugar.Clave = false;
            this.objZalvovexTextEditorLugar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorLugar.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorLugar.Location = new System.Drawing.Point(384, 11);
            this.objZalvovexTextEditorLugar.ModificableDiseño = true;
            this.objZalvovexTextEditorLugar.ModificableHabilitado = true;
            this.objZalvovexTextEditorLugar.ModificableVisible = false;
            this.objZalvovexTextEditorLugar.Name = "objZalvovexTextEditorLugar";
            this.objZalvovexTextEditorLugar.ZalvovexVisible = true;
            this.objZalvovexTextEditorLugar.Size = new System.Drawing.Size(272, 21);
            this.objZalvovexTextEditorLugar.SoloLectura = false;
            this.objZalvovexTextEditorLugar.TabIndex = 5;
            // 
            // objZalvovexLabelLugar
            // 
            this.objZalvovexLabelLugar.Clave = false;
            this.objZalvovexLabelLugar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelLugar.Location = new System.Drawing.Point(344, 16);
            this.objZalvovexLabelLugar.ModificableDiseño = true;
            this.objZalvovexLabelLugar.ModificableHabilitado = true;
            this.objZalvovexLabelLugar.ModificableVisible = true;
            this.objZalvovexLabelLugar.Name = "objZalvovexLabelLugar";
            this.objZalvovexLabelLugar.ZalvovexVisible = true;
            this.objZalvovexLabelLugar.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelLugar.SoloLectura = false;
            this.objZalvovexLabelLugar.TabIndex = 4;
            this.objZalvovexLabelLugar.Text = "Lugar";
            // 
            // objZalvovexLabelHora
            // 
            this.objZalvovexLabelHora.Clave = false;
            this.objZalvovexLabelHora.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelHora.Location = new System.Drawing.Point(216, 16);
            this.objZalvovexLabelHora.ModificableDiseño = true;
            this.objZalvovexLabelHora.ModificableHabilitado = true;
            this.objZalvovexLabelHora.ModificableVisible = true;
            this.objZalvovexLabelHora.Name = "objZalvovexLabelHora";
            this.objZalvovexLabelHora.ZalvovexVisible = true;
            this.objZalvovexLabelHora.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelHora.SoloLectura = false;
            this.objZalvovexLabelHora.TabIndex = 2;
            this.objZalvovexLabelHora.Text = "Hora";
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(56, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 0;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(64, 11);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 1;
            this.objZalvovexDateTimeEditorFecha.Value = null;
            this.objZalvovexDateTimeEditorFecha.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFecha_ValueChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexGroupBoxComponentes);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexGroupBoxTerminacion);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(772, 486);
            // 
            // objZalvovexGroupBoxComponentes
            // 
            this.objZalvovexGroupBoxComponentes.Clave = false;
            this.objZalvovexGroupBoxComponentes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxComponentes.Controls.Add(this.objZalvovexWinGridComponentes);
            this.objZalvovexGroupBoxComponentes.Location = new System.Drawing.Point(5, 64);
            this.objZalvovexGroupBoxComponentes.ModificableDiseño = true;
            this.objZalvovexGroupBoxComponentes.ModificableHabilitado = true;
            this.objZalvovexGroupBoxComponentes.ModificableVisible = true;
            this.objZalvovexGroupBoxComponentes.Name = "objZalvovexGroupBoxComponentes";
            this.objZalvovexGroupBoxComponentes.ZalvovexVisible = true;
            this.objZalvovexGroupBoxComponentes.Size = new System.Drawing.Size(762, 408);
            this.objZalvovexGroupBoxComponentes.SoloLectura = false;
            this.objZalvovexGroupBoxComponentes.TabIndex = 1;
            this.objZalvovexGroupBoxComponentes.TabStop = false;
            this.objZalvovexGroupBoxComponentes.Text = "Componentes";
            // 
            // objZalvovexWinGridComponentes
            // 
            this.objZalvovexWinGridComponentes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridComponentes.Clave = false;
            this.objZalvovexWinGridComponentes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridComponentes.EventCounter = 0;
            this.objZalvovexWinGridComponentes.Location = new System.Drawing.Point(8, 24);
            this.objZalvovexWinGridComponentes.ModificableDiseño = true;
            this.objZalvovexWinGridComponentes.ModificableHabilitado = true;
            this.objZalvovexWinGridComponentes.ModificableVisible = false;
            this.objZalvovexWinGridComponentes.Name = "objZalvovexWinGridComponentes";
            this.objZalvovexWinGridComponentes.ZalvovexVisible = true;
            this.objZalvovexWinGridComponentes.Size = new System.Drawing.Size(736, 376);
            this.objZalvovexWinGridComponentes.SoloLectura = false;
            this.objZalvovexWinGridComponentes.TabIndex = 1;
            this.objZalvovexWinGridComponentes.TabStop = false;
            this.objZalvovexWinGridComponentes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexGroupBoxTerminacion
            // 
            this.objZalvovexGroupBoxTerminacion.Clave = false;
            this.objZalvovexGroupBoxTerminacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTerminacion.Controls.Add(this.zalvovexTextEditor1);
            this.objZalvovexGroupBoxTerminacion.Controls.Add(this.zalvovexTextEditor2);
            this.objZalvovexGroupBoxTerminacion.Controls.Add(this.zalvovexTextEditor3);
            this.objZalvovexGroupBoxTerminacion.Controls.Add(this.objZalvovexTextEditorDescripcionTerminacion);
            this.objZalvovexGroupBoxTerminacion.Controls.Add(this.objZalvovexButtonBuscarTerminacion);
            this.objZalvovexGroupBoxTerminacion.Controls.Add(this.objZalvovexNumericEditorCodigoTerminacion);
            this.objZalvovexGroupBoxTerminacion.Controls.Add(this.objZalvovexLabelCodigoTerminacion);
            this.objZalvovexGroupBoxTerminacion.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxTerminacion.ModificableDiseño = true;
            this.objZalvovexGroupBoxTerminacion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTerminacion.ModificableVisible = true;
            this.objZalvovexGroupBoxTerminacion.Name = "objZalvovexGroupBoxTerminacion";
            this.objZalvovexGroupBoxTerminacion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTerminacion.Size = new System.Drawing.Size(762, 44);
            this.objZalvovexGroupBoxTerminacion.SoloLectura = false;
            this.objZalvovexGroupBoxTerminacion.TabIndex = 0;
            this.objZalvovexGroupBoxTerminacion.TabStop = false;
            this.objZalvovexGroupBoxTerminacion.Text = "Terminación";
            // 
            // zalvovexTextEditor1
            // 
            this.zalvovexTextEditor1.AutoSize = false;
            this.zalvovexTextEditor1.Clave = false;
            this.zalvovexTextEditor1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditor1.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.zalvovexTextEditor1.Location = new System.Drawing.Point(680, 47);
            this.zalvovexTextEditor1.MaxLength = 20;
            this.zalvovexTextEditor1.ModificableDiseño = true;
            this.zalvovexTextEditor1.ModificableHabilitado = true;
            this.zalvovexTextEditor1.ModificableVisible = false;
            this.zalvovexTextEditor1.Name = "zalvovexTextEditor1";
            this.zalvovexTextEditor1.ReadOnly = true;
            this.zalvovexTextEditor1.ZalvovexVisible = true;
            this.zalvovexTextEditor1.Size = new System.Drawing.Size(32, 21);
            this.zalvovexTextEditor1.SoloLectura = true;
            this.zalvovexTextEditor1.TabIndex = 29;
            this.zalvovexTextEditor1.Visible = false;
            // 
            // zalvovexTextEditor2
            // 
            this.zalvovexTextEditor2.AutoSize = false;
            this.zalvovexTextEditor2.Clave = false;
            this.zalvovexTextEditor2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditor2.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.zalvovexTextEditor2.Location = new System.Drawing.Point(600, 47);
            this.zalvovexTextEditor2.MaxLength = 20;
            this.zalvovexTextEditor2.ModificableDiseño = true;
            this.zalvovexTextEditor2.ModificableHabilitado = true;
            this.zalvovexTextEditor2.ModificableVisible = false;
            this.zalvovexTextEditor2.Name = "zalvovexTextEditor2";
            this.zalvovexTextEditor2.ReadOnly = true;
            this.zalvovexTextEditor2.ZalvovexVisible = true;
            this.zalvovexTextEditor2.Size = new System.Drawing.Size(32, 21);
            this.zalvovexTextEditor2.SoloLectura = true;
            this.zalvovexTextEditor2.TabIndex = 28;
            this.zalvovexTextEditor2.Visible = false;
            // 
            // zalvovexTextEditor3
            // 
            this.zalvovexTextEditor3.AutoSize = false;
            this.zalvovexTextEditor3.Clave = false;
            this.zalvovexTextEditor3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditor3.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.zalvovexTextEditor3.Location = new System.Drawing.Point(640, 47);
            this.zalvovexTextEditor3.MaxLength = 20;
            this.zalvovexTextEditor3.ModificableDiseño = true;
            this.zalvovexTextEditor3.ModificableHabilitado = true;
            this.zalvovexTextEditor3.ModificableVisible = false;
            this.zalvovexTextEditor3.Name = "zalvovexTextEditor3";
            this.zalvovexTextEditor3.ReadOnly = true;
            this.zalvovexTextEditor3.ZalvovexVisible = true;
            this.zalvovexTextEditor3.Size = new System.Drawing.Size(32, 21);
            this.zalvovexTextEditor3.SoloLectura = true;
            this.zalvovexTextEditor3.TabIndex = 27;
            this.zalvovexTextEditor3.Visible = false;
            // 
            // objZalvovexTextEditorDescripcionTerminacion
            // 
            this.objZalvovexTextEditorDescripcionTerminacion.AutoSize = false;
            this.objZalvovexTextEditorDescripcionTerminacion.Clave = false;
            this.objZalvovexTextEditorDescripcionTerminacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionTerminacion.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorDescripcionTerminacion.Enabled = false;
            this.objZalvovexTextEditorDescripcionTerminacion.Location = new System.Drawing.Point(160, 15);
            this.objZalvovexTextEditorDescripcionTerminacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionTerminacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionTerminacion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionTerminacion.Name = "objZalvovexTextEditorDescripcionTerminacion";
            this.objZalvovexTextEditorDescripcionTerminacion.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionTerminacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionTerminacion.Size = new System.Drawing.Size(576, 21);
            this.objZalvovexTextEditorDescripcionTerminacion.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionTerminacion.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionTerminacion.TabStop = false;
            // 
            // objZalvovexButtonBuscarTerminacion
            // 
            this.objZalvovexButtonBuscarTerminacion.Clave = false;
            this.objZalvovexButtonBuscarTerminacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarTerminacion.Location = new System.Drawing.Point(126, 12);
            this.objZalvovexButtonBuscarTerminacion.ModificableDiseño = true;
            this.objZalvovexButtonBuscarTerminacion.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarTerminacion.ModificableVisible = true;
            this.objZalvovexButtonBuscarTerminacion.Name = "objZalvovexButtonBuscarTerminacion";
            this.objZalvovexButtonBuscarTerminacion.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarTerminacion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarTerminacion.SoloLectura = false;
            this.objZalvovexButtonBuscarTerminacion.TabIndex = 2;
            this.objZalvovexButtonBuscarTerminacion.TabStop = false;
            this.objZalvovexButtonBuscarTerminacion.Click += new System.EventHandler(this.objZalvovexButtonBuscarTerminacion_Click);
            // 
            // objZalvovexNumericEditorCodigoTerminacion
            // 
            this.objZalvovexNumericEditorCodigoTerminacion.Clave = false;
            this.objZalvovexNumericEditorCodigoTerminacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoTerminacion.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexNumericEditorCodigoTerminacion.Location = new System.Drawing.Point(56, 15);
            this.objZalvovexNumericEditorCodigoTerminacion.MaskInput = "nnnnn";
            this.objZalvovexNumericEditorCodigoTerminacion.MaxValue = 99999;
            this.objZalvovexNumericEditorCodigoTerminacion.MinValue = 0;
            this.objZalvovexNumericEditorCodigoTerminacion.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoTerminacion.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoTerminacion.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoTerminacion.Name = "objZalvovexNumericEditorCodigoTerminacion";
            this.objZalvovexNumericEditorCodigoTerminacion.Nullable = true;
            this.objZalvovexNumericEditorCodigoTerminacion.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoTerminacion.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoTerminacion.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexNumericEditorCodigoTerminacion.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoTerminacion.TabIndex = 1;
            this.objZalvovexNumericEditorCodigoTerminacion.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorCodigoTerminacion.Value = null;
            this.objZalvovexNumericEditorCodigoTerminacion.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorCodigoTerminacion_ValueChanged);
            this.objZalvovexNumericEditorCodigoTerminacion.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoTerminacion_Leave);
            // 
            // objZalvovexLabelCodigoTerminacion
            // 
            this.objZalvovexLabelCodigoTerminacion.Clave = false;
            this.objZalvovexLabelCodigoTerminacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoTerminacion.Location = new System.Drawing.Point(8, 22);
            this.objZalvovexLabelCodigoTerminacion.ModificableDiseño = true;
            this.objZalvovexLabelCodigoTerminacion.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoTerminacion.ModificableVisible = true;
            this.objZalvovexLabelCodigoTerminacion.Name = "objZalvovexLabelCodigoTerminacion";
            this.objZalvovexLabelCodigoTerminacion.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoTerminacion.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelCodigoTerminacion.SoloLectura = false;
            this.objZalvovexLabelCodigoTerminacion.TabIndex = 0;
            this.objZalvovexLabelCodigoTerminacion.Text = "Código";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexGroupBoxTotal);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexGroupBoxExtras);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(772, 486);
            // 
            // objZalvovexGroupBoxTotal
            // 
            this.objZalvovexGroupBoxTotal.Clave = false;
            this.objZalvovexGroupBoxTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexCurrencyEditorIncluye);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelNoIncluye);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelIncluye);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexCurrencyEditorNoIncluye);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexCurrencyEditorTotalGeneral);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelTotal);
            this.objZalvovexGroupBoxTotal.Location = new System.Drawing.Point(8, 416);
            this.objZalvovexGroupBoxTotal.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotal.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotal.ModificableVisible = true;
            this.objZalvovexGroupBoxTotal.Name = "objZalvovexGroupBoxTotal";
            this.objZalvovexGroupBoxTotal.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotal.Size = new System.Drawing.Size(760, 56);
            this.objZalvovexGroupBoxTotal.SoloLectura = false;
            this.objZalvovexGroupBoxTotal.TabIndex = 3;
            this.objZalvovexGroupBoxTotal.TabStop = false;
            this.objZalvovexGroupBoxTotal.Text = "Total";
            // 
            // objZalvovexCurrencyEditorIncluye
            // 
            this.objZalvovexCurrencyEditorIncluye.AutoSize = false;
            this.objZalvovexCurrencyEditorIncluye.Clave = false;
            this.objZalvovexCurrencyEditorIncluye.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorIncluye.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorIncluye.Location = new System.Drawing.Point(152, 27);
            this.objZalvovexCurrencyEditorIncluye.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorIncluye.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorIncluye.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorIncluye.ModificableVisible = true;
            this.objZalvovexCurrencyEditorIncluye.Name = "objZalvovexCurrencyEditorIncluye";
            this.objZalvovexCurrencyEditorIncluye.PromptChar = ' ';
            this.objZalvovexCurrencyEditorIncluye.ReadOnly = true;
            this.objZalvovexCurrencyEditorIncluye.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorIncluye.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorIncluye.SoloLectura = true;
            this.objZalvovexCurrencyEditorIncluye.TabIndex = 14;
            this.objZalvovexCurrencyEditorIncluye.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorIncluye.TabStop = false;
            // 
            // objZalvovexLabelNoIncluye
            // 
            this.objZalvovexLabelNoIncluye.Clave = false;
            this.objZalvovexLabelNoIncluye.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNoIncluye.Location = new System.Drawing.Point(280, 16);
            this.objZalvovexLabelNoIncluye.ModificableDiseño = true;
            this.objZalvovexLabelNoIncluye.ModificableHabilitado = true;
            this.objZalvovexLabelNoIncluye.ModificableVisible = true;
            this.objZalvovexLabelNoIncluye.Name = "objZalvovexLabelNoIncluye";
            this.objZalvovexLabelNoIncluye.ZalvovexVisible = true;
            this.objZalvovexLabelNoIncluye.Size = new System.Drawing.Size(136, 32);
            this.objZalvovexLabelNoIncluye.SoloLectura = false;
            this.objZalvovexLabelNoIncluye.TabIndex = 12;
            this.objZalvovexLabelNoIncluye.Text = "NO Incluidos en el precio del producto";
            // 
            // objZalvovexLabelIncluye
            // 
            this.objZalvovexLabelIncluye.Clave = false;
            this.objZalvovexLabelIncluye.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIncluye.Location = new System.Drawing.Point(16, 16);
            this.objZalvovexLabelIncluye.ModificableDiseño = true;
            this.objZalvovexLabelIncluye.ModificableHabilitado = true;
            this.objZalvovexLabelIncluye.ModificableVisible = true;
            this.objZalvovexLabelIncluye.Name = "objZalvovexLabelIncluye";
            this.objZalvovexLabelIncluye.ZalvovexVisible = true;
            this.objZalvovexLabelIncluye.Size = new System.Drawing.Size(136, 32);
            this.objZalvovexLabelIncluye.SoloLectura = false;
            this.objZalvovexLabelIncluye.TabIndex = 13;
            this.objZalvovexLabelIncluye.Text = "Incluidos en el precio del producto";
            // 
            // objZalvovexCurrencyEditorNoIncluye
            // 
            this.objZalvovexCurrencyEditorNoIncluye.AutoSize = false;
            this.objZalvovexCurrencyEditorNoIncluye.Clave = false;
            this.objZalvovexCurrencyEditorNoIncluye.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorNoIncluye.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorNoIncluye.Location = new System.Drawing.Point(416, 27);
            this.objZalvovexCurrencyEditorNoIncluye.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorNoIncluye.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorNoIncluye.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorNoIncluye.ModificableVisible = true;
            this.objZalvovexCurrencyEditorNoIncluye.Name = "objZalvovexCurrencyEditorNoIncluye";
            this.objZalvovexCurrencyEditorNoIncluye.PromptChar = ' ';
            this.objZalvovexCurrencyEditorNoIncluye.ReadOnly = true;
            this.objZalvovexCurrencyEditorNoIncluye.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorNoIncluye.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorNoIncluye.SoloLectura = true;
            this.objZalvovexCurrencyEditorNoIncluye.TabIndex = 11;
            this.objZalvovexCurrencyEditorNoIncluye.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorNoIncluye.TabStop = false;
            // 
            // objZalvovexCurrencyEditorTotalGeneral
            // 
            this.objZalvovexCurrencyEditorTotalGeneral.AutoSize = false;
            this.objZalvovexCurrencyEditorTotalGeneral.Clave = false;
            this.objZalvovexCurrencyEditorTotalGeneral.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalGeneral.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexCurrencyEditorTotalGeneral.Location = new System.Drawing.Point(632, 27);
            this.objZalvovexCurrencyEditorTotalGeneral.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorTotalGeneral.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalGeneral.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalGeneral.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalGeneral.Name = "objZalvovexCurrencyEditorTotalGeneral";
            this.objZalvovexCurrencyEditorTotalGeneral.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotalGeneral.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalGeneral.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotalGeneral.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorTotalGeneral.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalGeneral.TabIndex = 7;
            this.objZalvovexCurrencyEditorTotalGeneral.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorTotalGeneral.TabStop = false;
            // 
            // objZalvovexLabelTotal
            // 
            this.objZalvovexLabelTotal.Clave = false;
            this.objZalvovexLabelTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotal.Location = new System.Drawing.Point(544, 34);
            this.objZalvovexLabelTotal.ModificableDiseño = true;
            this.objZalvovexLabelTotal.ModificableHabilitado = true;
            this.objZalvovexLabelTotal.ModificableVisible = true;
            this.objZalvovexLabelTotal.Name = "objZalvovexLabelTotal";
            this.objZalvovexLabelTotal.ZalvovexVisible = true;
            this.objZalvovexLabelTotal.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexLabelTotal.SoloLectura = false;
            this.objZalvovexLabelTotal.TabIndex = 6;
            this.objZalvovexLabelTotal.Text = "Total General";
            // 
            // objZalvovexGroupBoxExtras
            // 
            this.objZalvovexGroupBoxExtras.Clave = false;
            this.objZalvovexGroupBoxExtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxExtras.Controls.Add(this.objZalvovexButtonNuevaLineaExtras);
            this.objZalvovexGroupBoxExtras.Controls.Add(this.objZalvovexWinGridExtras);
            this.objZalvovexGroupBoxExtras.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxExtras.ModificableDiseño = true;
            this.objZalvovexGroupBoxExtras.ModificableHabilitado = true;
            this.objZalvovexGroupBoxExtras.ModificableVisible = true;
            this.objZalvovexGroupBoxExtras.Name = "objZalvovexGroupBoxExtras";
            this.objZalvovexGroupBoxExtras.ZalvovexVisible = true;
            this.objZalvovexGroupBoxExtras.Size = new System.Drawing.Size(762, 400);
            this.objZalvovexGroupBoxExtras.SoloLectura = false;
            this.objZalvovexGroupBoxExtras.TabIndex = 2;
            this.objZalvovexGroupBoxExtras.TabStop = false;
            this.objZalvovexGroupBoxExtras.Text = "Extras";
            // 
            // objZalvovexButtonNuevaLineaExtras
            // 
            this.objZalvovexButtonNuevaLineaExtras.Clave = false;
            this.objZalvovexButtonNuevaLineaExtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaExtras.Location = new System.Drawing.Point(8, 18);
            this.objZalvovexButtonNuevaLineaExtras.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLineaExtras.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLineaExtras.ModificableVisible = true;
            this.objZalvovexButtonNuevaLineaExtras.Name = "objZalvovexButtonNuevaLineaExtras";
            this.objZalvovexButtonNuevaLineaExtras.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLineaExtras.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaLineaExtras.SoloLectura = false;
            this.objZalvovexButtonNuevaLineaExtras.TabIndex = 0;
            this.objZalvovexButtonNuevaLineaExtras.TabStop = false;
            this.objZalvovexButtonNuevaLineaExtras.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaLineaExtras.Click += new System.EventHandler(this.objZalvovexButtonNuevaLineaExtras_Click);
            // 
            // objZalvovexWinGridExtras
            // 
            this.objZalvovexWinGridExtras.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridExtras.Clave = false;
            this.objZalvovexWinGridExtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridExtras.EventCounter = 0;
            this.objZalvovexWinGridExtras.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexWinGridExtras.ModificableDiseño = true;
            this.objZalvovexWinGridExtras.ModificableHabilitado = true;
            this.objZalvovexWinGridExtras.ModificableVisible = false;
            this.objZalvovexWinGridExtras.Name = "objZalvovexWinGridExtras";
            this.objZalvovexWinGridExtras.ZalvovexVisible = true;
            this.objZalvovexWinGridExtras.Size = new System.Drawing.Size(736, 344);
            this.objZalvovexWinGridExtras.SoloLectura = false;
            this.objZalvovexWinGridExtras.TabIndex = 1;
            this.objZalvovexWinGridExtras.TabStop = false;
            this.objZalvovexWinGridExtras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridExtras.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridExtras_AfterEnterEditMode);
            this.objZalvovexWinGridExtras.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGridExtras_AfterRowsDeleted);
            this.objZalvovexWinGridExtras.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridExtras_AfterRowInsert);
            this.objZalvovexWinGridExtras.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridExtras_CellChange);
            this.objZalvovexWinGridExtras.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridExtras_ClickCellButton);
            this.objZalvovexWinGridExtras.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridExtras_BeforeCellDeactivate);
            // 
            // objZalvovexGroupBoxDatosReserva
            // 
            this.objZalvovexGroupBoxDatosReserva.Clave = false;
            this.objZalvovexGroupBoxDatosReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorIvaPorcentaje);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorIva);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorProducto);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexLabelProducto);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorNumeroReserva);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexLabelNumeroReserva);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorDescripcionGrupo);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorGrupo);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexLabelGrupo);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorDescripcionVendedor);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorVendedor);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexLabelVendedor);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorDescripcionPromo);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexLabelPromocion);
            this.objZalvovexGroupBoxDatosReserva.Controls.Add(this.objZalvovexLabelIva);
            this.objZalvovexGroupBoxDatosReserva.Location = new System.Drawing.Point(8, 0);
            this.objZalvovexGroupBoxDatosReserva.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosReserva.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosReserva.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosReserva.Name = "objZalvovexGroupBoxDatosReserva";
            this.objZalvovexGroupBoxDatosReserva.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosReserva.Size = new System.Drawing.Size(776, 78);
            this.objZalvovexGroupBoxDatosReserva.SoloLectura = false;
            this.objZalvovexGroupBoxDatosReserva.TabIndex = 0;
            this.objZalvovexGroupBoxDatosReserva.TabStop = false;
            this.objZalvovexGroupBoxDatosReserva.Text = "Datos de la Reserva";
            // 
            // objZalvovexTextEditorIvaPorcentaje
            // 
            this.objZalvovexTextEditorIvaPorcentaje.AutoSize = false;
            this.objZalvovexTextEditorIvaPorcentaje.Clave = false;
            this.objZalvovexTextEditorIvaPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorIvaPorcentaje.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorIvaPorcentaje.Location = new System.Drawing.Point(736, 48);
            this.objZalvovexTextEditorIvaPorcentaje.MaxLength = 4;
            this.objZalvovexTextEditorIvaPorcentaje.ModificableDiseño = true;
            this.objZalvovexTextEditorIvaPorcentaje.ModificableHabilitado = true;
            this.objZalvovexTextEditorIvaPorcentaje.ModificableVisible = false;
            this.objZalvovexTextEditorIvaPorcentaje.Name = "objZalvovexTextEditorIvaPorcentaje";
            this.objZalvovexTextEditorIvaPorcentaje.ReadOnly = true;
            this.objZalvovexTextEditorIvaPorcentaje.ZalvovexVisible = true;
            this.objZalvovexTextEditorIvaPorcentaje.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexTextEditorIvaPorcentaje.SoloLectura = true;
            this.objZalvovexTextEditorIvaPorcentaje.TabIndex = 15;
            this.objZalvovexTextEditorIvaPorcentaje.TabStop = false;
            // 
            // objZalvovexTextEditorIva
            // 
            this.objZalvovexTextEditorIva.AutoSize = false;
            this.objZalvovexTextEditorIva.Clave = false;
            this.objZalvovexTextEditorIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorIva.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorIva.Location = new System.Drawing.Point(696, 48);
            this.objZalvovexTextEditorIva.MaxLength = 4;
            this.objZalvovexTextEditorIva.ModificableDiseño = true;
            this.objZalvovexTextEditorIva.ModificableHabilitado = true;
            this.objZalvovexTextEditorIva.ModificableVisible = false;
            this.objZalvovexTextEditorIva.Name = "objZalvovexTextEditorIva";
            this.objZalvovexTextEditorIva.ReadOnly = true;
            this.objZalvovexTextEditorIva.ZalvovexVisible = true;
            this.objZalvovexTextEditorIva.Size = new System.Drawing.Size(32, 21);
            this.objZalvovexTextEditorIva.SoloLectura = true;
            this.objZalvovexTextEditorIva.TabIndex = 14;
            this.objZalvovexTextEditorIva.TabStop = false;
            // 
            // objZalvovexTextEditorProducto
            // 
            this.objZalvovexTextEditorProducto.AutoSize = false;
            this.objZalvovexTextEditorProducto.Clave = false;
            this.objZalvovexTextEditorProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProducto.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorProducto.Location = new System.Drawing.Point(208, 19);
            this.objZalvovexTextEditorProducto.MaxLength = 10;
            this.objZalvovexTextEditorProducto.ModificableDiseño = true;
            this.objZalvovexTextEditorProducto.ModificableHabilitado = true;
            this.objZalvovexTextEditorProducto.ModificableVisible = false;
            this.objZalvovexTextEditorProducto.Name = "objZalvovexTextEditorProducto";
            this.objZalvovexTextEditorProducto.ReadOnly = true;
            this.objZalvovexTextEditorProducto.ZalvovexVisible = true;
            this.objZalvovexTextEditorProducto.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexTextEditorProducto.SoloLectura = true;
            this.objZalvovexTextEditorProducto.TabIndex = 3;
            this.objZalvovexTextEditorProducto.TabStop = false;
            // 
            // objZalvovexLabelProducto
            // 
            this.objZalvovexLabelProducto.Clave = false;
            this.objZalvovexLabelProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProducto.Location = new System.Drawing.Point(152, 24);
            this.objZalvovexLabelProducto.ModificableDiseño = true;
            this.objZalvovexLabelProducto.ModificableHabilitado = true;
            this.objZalvovexLabelProducto.ModificableVisible = true;
            this.objZalvovexLabelProducto.Name = "objZalvovexLabelProducto";
            this.objZalvovexLabelProducto.ZalvovexVisible = true;
            this.objZalvovexLabelProducto.Size = new System.Drawing.Size(56, 16);
            this.objZalvovexLabelProducto.SoloLectura = false;
            this.objZalvovexLabelProducto.TabIndex = 2;
            this.objZalvovexLabelProducto.Text = "Producto";
            // 
            // objZalvovexTextEditorNumeroReserva
            // 
            this.objZalvovexTextEditorNumeroReserva.AutoSize = false;
            this.objZalvovexTextEditorNumeroReserva.Clave = false;
            this.objZalvovexTextEditorNumeroReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroReserva.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorNumeroReserva.Location = new System.Drawing.Point(64, 19);
            this.objZalvovexTextEditorNumeroReserva.MaxLength = 10;
            this.objZalvovexTextEditorNumeroReserva.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroReserva.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroReserva.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroReserva.Name = "objZalvovexTextEditorNumeroReserva";
            this.objZalvovexTextEditorNumeroReserva.ReadOnly = true;
            this.objZalvovexTextEditorNumeroReserva.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroReserva.Size = new System.Drawing.Size(64, 21);
            this.objZalvovexTextEditorNumeroReserva.SoloLectura = true;
            this.objZalvovexTextEditorNumeroReserva.TabIndex = 1;
            this.objZalvovexTextEditorNumeroReserva.TabStop = false;
            // 
            // objZalvovexLabelNumeroReserva
            // 
            this.objZalvovexLabelNumeroReserva.Clave = false;
            this.objZalvovexLabelNumeroReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroReserva.Location = new System.Drawing.Point(8, 24);
            this.objZalvovexLabelNumeroReserva.ModificableDiseño = true;
            this.objZalvovexLabelNumeroReserva.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroReserva.ModificableVisible = true;
            this.objZalvovexLabelNumeroReserva.Name = "objZalvovexLabelNumeroReserva";
            this.objZalvovexLabelNumeroReserva.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroReserva.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelNumeroReserva.SoloLectura = false;
            this.objZalvovexLabelNumeroReserva.TabIndex = 0;
            this.objZalvovexLabelNumeroReserva.Text = "Nro.";
            // 
            // objZalvovexTextEditorDescripcionGrupo
            // 
            this.objZalvovexTextEditorDescripcionGrupo.AutoSize = false;
            this.objZalvovexTextEditorDescripcionGrupo.Clave = false;
            this.objZalvovexTextEditorDescripcionGrupo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionGrupo.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorDescripcionGrupo.Location = new System.Drawing.Point(472, 48);
            this.objZalvovexTextEditorDescripcionGrupo.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionGrupo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionGrupo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionGrupo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionGrupo.Name = "objZalvovexTextEditorDescripcionGrupo";
            this.objZalvovexTextEditorDescripcionGrupo.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionGrupo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionGrupo.Size = new System.Drawing.Size(192, 21);
            this.objZalvovexTextEditorDescripcionGrupo.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionGrupo.TabIndex = 12;
            this.objZalvovexTextEditorDescripcionGrupo.TabStop = false;
            // 
            // objZalvovexTextEditorGrupo
            // 
            this.objZalvovexTextEditorGrupo.AutoSize = false;
            this.objZalvovexTextEditorGrupo.Clave = false;
            this.objZalvovexTextEditorGrupo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorGrupo.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorGrupo.Location = new System.Drawing.Point(400, 48);
            this.objZalvovexTextEditorGrupo.MaxLength = 10;
            this.objZalvovexTextEditorGrupo.ModificableDiseño = true;
            this.objZalvovexTextEditorGrupo.ModificableHabilitado = true;
            this.objZalvovexTextEditorGrupo.ModificableVisible = false;
            this.objZalvovexTextEditorGrupo.Name = "objZalvovexTextEditorGrupo";
            this.objZalvovexTextEditorGrupo.ReadOnly = true;
            this.objZalvovexTextEditorGrupo.ZalvovexVisible = true;
            this.objZalvovexTextEditorGrupo.Size = new System.Drawing.Size(64, 21);
            this.objZalvovexTextEditorGrupo.SoloLectura = true;
            this.objZalvovexTextEditorGrupo.TabIndex = 11;
            this.objZalvovexTextEditorGrupo.TabStop = false;
            // 
            // objZalvovexLabelGrupo
            // 
            this.objZalvovexLabelGrupo.Clave = false;
            this.objZalvovexLabelGrupo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelGrupo.Location = new System.Drawing.Point(336, 53);
            this.objZalvovexLabelGrupo.ModificableDiseño = true;
            this.objZalvovexLabelGrupo.ModificableHabilitado = true;
            this.objZalvovexLabelGrupo.ModificableVisible = true;
            this.objZalvovexLabelGrupo.Name = "objZalvovexLabelGrupo";
            this.objZalvovexLabelGrupo.ZalvovexVisible = true;
            this.objZalvovexLabelGrupo.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelGrupo.SoloLectura = false;
            this.objZalvovexLabelGrupo.TabIndex = 10;
            this.objZalvovexLabelGrupo.Text = "Grupo";
            // 
            // objZalvovexTextEditorDescripcionVendedor
            // 
            this.objZalvovexTextEditorDescripcionVendedor.AutoSize = false;
            this.objZalvovexTextEditorDescripcionVendedor.Clave = false;
            this.objZalvovexTextEditorDescripcionVendedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionVendedor.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorDescripcionVendedor.Location = new System.Drawing.Point(136, 48);
            this.objZalvovexTextEditorDescripcionVendedor.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionVendedor.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionVendedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionVendedor.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionVendedor.Name = "objZalvovexTextEditorDescripcionVendedor";
            this.objZalvovexTextEditorDescripcionVendedor.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionVendedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionVendedor.Size = new System.Drawing.Size(184, 21);
            this.objZalvovexTextEditorDescripcionVendedor.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionVendedor.TabIndex = 9;
            this.objZalvovexTextEditorDescripcionVendedor.TabStop = false;
            // 
            // objZalvovexTextEditorVendedor
            // 
            this.objZalvovexTextEditorVendedor.AutoSize = false;
            this.objZalvovexTextEditorVendedor.Clave = false;
            this.objZalvovexTextEditorVendedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorVendedor.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorVendedor.Location = new System.Drawing.Point(64, 48);
            this.objZalvovexTextEditorVendedor.MaxLength = 10;
            this.objZalvovexTextEditorVendedor.ModificableDiseño = true;
            this.objZalvovexTextEditorVendedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorVendedor.ModificableVisible = false;
            this.objZalvovexTextEditorVendedor.Name = "objZalvovexTextEditorVendedor";
            this.objZalvovexTextEditorVendedor.ReadOnly = true;
            this.objZalvovexTextEditorVendedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorVendedor.Size = new System.Drawing.Size(64, 21);
            this.objZalvovexTextEditorVendedor.SoloLectura = true;
            this.objZalvovexTextEditorVendedor.TabIndex = 8;
            this.objZalvovexTextEditorVendedor.TabStop = false;
            // 
            // objZalvovexLabelVendedor
            // 
            this.objZalvovexLabelVendedor.Clave = false;
            this.objZalvovexLabelVendedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelVendedor.Location = new System.Drawing.Point(8, 53);
            this.objZalvovexLabelVendedor.ModificableDiseño = true;
            this.objZalvovexLabelVendedor.ModificableHabilitado = true;
            this.objZalvovexLabelVendedor.ModificableVisible = true;
            this.objZalvovexLabelVendedor.Name = "objZalvovexLabelVendedor";
            this.objZalvovexLabelVendedor.ZalvovexVisible = true;
            this.objZalvovexLabelVendedor.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelVendedor.SoloLectura = false;
            this.objZalvovexLabelVendedor.TabIndex = 7;
            this.objZalvovexLabelVendedor.Text = "Vendedor";
            // 
            // objZalvovexTextEditorDescripcionPromo
            // 
            this.objZalvovexTextEditorDescripcionPromo.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPromo.Clave = false;
            this.objZalvovexTextEditorDescripcionPromo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPromo.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorDescripcionPromo.Location = new System.Drawing.Point(472, 19);
            this.objZalvovexTextEditorDescripcionPromo.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionPromo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPromo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPromo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPromo.Name = "objZalvovexTextEditorDescripcionPromo";
            this.objZalvovexTextEditorDescripcionPromo.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPromo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPromo.Size = new System.Drawing.Size(288, 21);
            this.objZalvovexTextEditorDescripcionPromo.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPromo.TabIndex = 6;
            this.objZalvovexTextEditorDescripcionPromo.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoPromocion
            // 
            this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
            this.objZalvovexTextEditorCodigoPromocion.Clave = false;
            this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(400, 19);
            this.objZalvovexTextEditorCodigoPromocion.MaxLength = 10;
            this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
            this.objZalvovexTextEditorCodigoPromocion.ReadOnly = true;
            this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(64, 21);
            this.objZalvovexTextEditorCodigoPromocion.SoloLectura = true;
            this.objZalvovexTextEditorCodigoPromocion.TabIndex = 5;
            this.objZalvovexTextEditorCodigoPromocion.TabStop = false;
            // 
            // objZalvovexLabelPromocion
            // 
            this.objZalvovexLabelPromocion.Clave = false;
            this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(336, 24);
            this.objZalvovexLabelPromocion.ModificableDiseño = true;
            this.objZalvovexLabelPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelPromocion.ModificableVisible = true;
            this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
            this.objZalvovexLabelPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelPromocion.SoloLectura = false;
            this.objZalvovexLabelPromocion.TabIndex = 4;
            this.objZalvovexLabelPromocion.Text = "Promoción";
            // 
            // objZalvovexLabelIva
            // 
            this.objZalvovexLabelIva.Clave = false;
            this.objZalvovexLabelIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIva.Location = new System.Drawing.Point(672, 53);
            this.objZalvovexLabelIva.ModificableDiseño = true;
            this.objZalvovexLabelIva.ModificableHabilitado = true;
            this.objZalvovexLabelIva.ModificableVisible = true;
            this.objZalvovexLabelIva.Name = "objZalvovexLabelIva";
            this.objZalvovexLabelIva.ZalvovexVisible = true;
            this.objZalvovexLabelIva.Size = new System.Drawing.Size(24, 16);
            this.objZalvovexLabelIva.SoloLectura = false;
            this.objZalvovexLabelIva.TabIndex = 13;
            this.objZalvovexLabelIva.Text = "Iva";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(600, 616);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 6;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(504, 616);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 5;
            this.objZalvovexButtonConfirmar.Text = "Aceptar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(696, 616);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 7;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objErrorProviderGridTitulares
            // 
            this.objErrorProviderGridTitulares.ContainerControl = this;
            // 
            // objErrorProviderGridSeñales
            // 
            this.objErrorProviderGridSeñales.ContainerControl = this;
            // 
            // objErrorProviderFechaFin
            // 
            this.objErrorProviderFechaFin.ContainerControl = this;
            // 
            // objZalvovexTabControlReservas
            // 
            this.objZalvovexTabControlReservas.Clave = false;
            this.objZalvovexTabControlReservas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlReservas.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControlReservas.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlReservas.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControlReservas.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControlReservas.Controls.Add(this.ultraTabPageControl4);
            this.objZalvovexTabControlReservas.Location = new System.Drawing.Point(8, 96);
            this.objZalvovexTabControlReservas.ModificableDiseño = true;
            this.objZalvovexTabControlReservas.ModificableHabilitado = true;
            this.objZalvovexTabControlReservas.ModificableVisible = true;
            this.objZalvovexTabControlReservas.Name = "objZalvovexTabControlReservas";
            this.objZalvovexTabControlReservas.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControlReservas.ZalvovexVisible = true;
            this.objZalvovexTabControlReservas.Size = new System.Drawing.Size(776, 512);
            this.objZalvovexTabControlReservas.SoloLectura = false;
            this.objZalvovexTabControlReservas.TabIndex = 1;
            this.objZalvovexTabControlReservas.TabStop = false;
            ultraTab1.Key = "Res";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Reservas";
            ultraTab2.Key = "Fpago";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Forma Pago";
            ultraTab3.Key = "Term";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Terminaciones";
            ultraTab4.Key = "Extras";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Extras";
            this.objZalvovexTabControlReservas.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.objZalvovexTabControlReservas.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objZalvovexTabControlReservas_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(772, 486);
            // 
            // objErrorProviderImporteEntrada
            // 
            this.objErrorProviderImporteEntrada.ContainerControl = this;
            // 
            // objErrorProviderFecha
            // 
            this.objErrorProviderFecha.ContainerControl = this;
            // 
            // objErrorProviderHora
            // 
            this.objErrorProviderHora.ContainerControl = this;
            // 
            // objLabel_Posicion
            // 
            this.objLabel_Posicion.Location = new System.Drawing.Point(16, 80);
            this.objLabel_Posicion.Name = "objLabel_Posicion";
            this.objLabel_Posicion.Size = new System.Drawing.Size(8, 8);
            this.objLabel_Posicion.TabIndex = 20;
            // 
            // objErrorProviderTabReservas
            // 
            this.objErrorProviderTabReservas.ContainerControl = this;
            // 
            // objErrorProviderTabFPagos
            // 
            this.objErrorProviderTabFPagos.ContainerControl = this;
            // 
            // objZalvovexLabelDe
            // 
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(384, 625);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 26;
            this.objZalvovexLabelDe.Text = "de";
            this.objZalvovexLabelDe.Visible = false;
            appearance13.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance13;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(184, 616);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 22;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Visible = false;
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(96, 616);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 21;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Visible = false;
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(457, 616);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 29;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Visible = false;
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(432, 616);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 28;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Visible = false;
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(308, 616);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 24;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Visible = false;
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(272, 616);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 23;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Visible = false;
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(400, 625);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 27;
            this.objZalvovexLabelNumeroRegistro.Text = "9999";
            this.objZalvovexLabelNumeroRegistro.Visible = false;
            appearance15.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance15;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(Infragistics.Win.EmbeddableElementDisplayStyle.Office2007));
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(336, 619);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(45, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 25;
            this.objZalvovexTextEditorNumeroRegistro.Visible = false;
            appearance16.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance16;
            // 
            // objErrorProviderValidaImporte1
            // 
            this.objErrorProviderValidaImporte1.ContainerControl = this;
            // 
            // objErrorProviderValidaImporte2
            // 
            this.objErrorProviderValidaImporte2.ContainerControl = this;
            // 
            // objErrorProviderPostal
            // 
            this.objErrorProviderPostal.ContainerControl = this;
            // 
            // objErrorProviderTerminacion
            // 
            this.objErrorProviderTerminacion.ContainerControl = this;
            // 
            // objErrorProviderTabTerminaciones
            // 
            this.objErrorProviderTabTerminaciones.ContainerControl = this;
            // 
            // objErrorProviderTabExtras
            // 
            this.objErrorProviderTabExtras.ContainerControl = this;
            // 
            // objErrorProviderGridExtras
            // 
            this.objErrorProviderGridExtras.ContainerControl = this;
            // 
            // FormReservas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(790, 645);
            this.ControlBox = false;
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objLabel_Posicion);
            this.Controls.Add(this.objZalvovexTabControlReservas);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexGroupBoxDatosReserva);
            this.Name = "FormReservas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "   Reserva de Venta";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexGroupBoxObservaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObservaciones)).EndInit();
            this.objZalvovexGroupBoxEnvio.ResumeLayout(false);
            this.objZalvovexGroupBoxEnvio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUltTitular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumRenovacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionEnvio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).EndInit();
            this.objZalvovexGroupBoxSeñales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSeñales)).EndInit();
            this.objZalvovexGroupBoxTitulares.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTitulares)).EndInit();
            this.objZalvovexGroupBoxFechas.ResumeLayout(false);
            this.objZalvovexGroupBoxFechas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEntrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaReserva)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.objZalvovexGroupBoxImportes.ResumeLayout(false);
            this.objZalvovexGroupBoxOtrosImportes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFII)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteHipoteca)).EndInit();
            this.objZalvovexGroupBoxImporteTraer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTraer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteSeñales)).EndInit();
            this.objZalvovexGroupBoxPrecioProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImportesLibres)).EndInit();
            this.objZalvovexGroupBoxDatosCita.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosCita.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLugar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.objZalvovexGroupBoxComponentes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridComponentes)).EndInit();
            this.objZalvovexGroupBoxTerminacion.ResumeLayout(false);
            this.objZalvovexGroupBoxTerminacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTerminacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoTerminacion)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.objZalvovexGroupBoxTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIncluye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorNoIncluye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalGeneral)).EndInit();
            this.objZalvovexGroupBoxExtras.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridExtras)).EndInit();
            this.objZalvovexGroupBoxDatosReserva.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIvaPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroReserva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridTitulares)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridSeñales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaFin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlReservas)).EndInit();
            this.objZalvovexTabControlReservas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabReservas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabFPagos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValidaImporte1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValidaImporte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTerminacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabTerminaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabExtras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridExtras)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    partial class FormTrabajadorDatosPersonales
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonLineaObs = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridObservaciones = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonLineaTel = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridTelefonos = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexGroupBox5 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexTabControlObs = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorHijos = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexComboEditorFormacion = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel18 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorSituacionFam = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel20 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel22 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexPanelProducto_4 = new WelriTor.ZalvovexPanel();
            this.objZalvovexButtonFoto = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCargarDoc = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexDateTimeFechaNac = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorDni = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDomicilio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorTelefono = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorPoblacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCodPostal = new WelriTor.ZalvovexButton();
            this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorApellido1 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorApellido2 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorSSeguridad = new WelriTor.ZalvovexTextEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxCostos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonPHora = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridPrecioHora = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel16 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTOGastos = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel17 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTKm = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel15 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTDietaEx = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorTMediaDieta = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTDieta = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonNuevaLineaRecMedico = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox7 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridRecMedico = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonNuevaLineaCursos = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox10 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridCursos = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexGroupBox6 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexDateTimeEditorFiltro = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel21 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridListados = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexUltraPictureBoxImagenPreliminar = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaTrabajador = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionCategoria = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxSeleccion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorCodigo = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorCategoria = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCategoria = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCategoria = new WelriTor.ZalvovexLabel();
            this.objZalvovexTabControlTrabajador = new WelriTor.ZalvovexTabControl();
            this.UltraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexButtonEliminarTrabajador = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevoTrabajador = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescarTrabajador = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmarTrabajador = new WelriTor.ZalvovexButton();
            this.objErrorProviderCategoria = new System.Windows.Forms.ErrorProvider(this.components);
            this.objLabel_Posicion = new System.Windows.Forms.Label();
            this.objErrorProviderRecoMed = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCursillos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPostal = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTrabajador = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDatosPersonales = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderImpCostos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderRecoMedico = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCursil = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderObservaciones = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTelefonos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFormacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderSituacionFam = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderImpuCosto = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderApellido1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderNombre = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderApellido2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObservaciones)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTelefonos)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.zalvovexGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControlObs)).BeginInit();
            this.zalvovexTabControlObs.SuspendLayout();
            this.zalvovexGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorHijos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorFormacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorSituacionFam)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.objZalvovexPanelProducto_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaNac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicilio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSSeguridad)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexGroupBoxCostos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPrecioHora)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTOGastos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTKm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTDietaEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTMediaDieta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTDieta)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.zalvovexGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRecMedico)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.zalvovexGroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCursos)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.zalvovexGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFiltro)).BeginInit();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridListados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCategoria)).BeginInit();
            this.objZalvovexGroupBoxSeleccion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlTrabajador)).BeginInit();
            this.objZalvovexTabControlTrabajador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRecoMed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCursillos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTrabajador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDatosPersonales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImpCostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRecoMedico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCursil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObservaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTelefonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFormacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSituacionFam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImpuCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderApellido1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderApellido2)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonLineaObs);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridObservaciones);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(712, 204);
            // 
            // objZalvovexButtonLineaObs
            // 
            this.objZalvovexButtonLineaObs.Clave = false;
            this.objZalvovexButtonLineaObs.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLineaObs.Location = new System.Drawing.Point(12, 8);
            this.objZalvovexButtonLineaObs.ModificableDiseño = true;
            this.objZalvovexButtonLineaObs.ModificableHabilitado = true;
            this.objZalvovexButtonLineaObs.ModificableVisible = true;
            this.objZalvovexButtonLineaObs.Name = "objZalvovexButtonLineaObs";
            this.objZalvovexButtonLineaObs.ZalvovexVisible = true;
            this.objZalvovexButtonLineaObs.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonLineaObs.SoloLectura = false;
            this.objZalvovexButtonLineaObs.TabIndex = 0;
            this.objZalvovexButtonLineaObs.Text = "Nueva Línea";
            this.objZalvovexButtonLineaObs.Click += new System.EventHandler(this.objZalvovexButtonLineaObs_Click);
            // 
            // objZalvovexWinGridObservaciones
            // 
            this.objZalvovexWinGridObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridObservaciones.Clave = false;
            this.objZalvovexWinGridObservaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridObservaciones.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.objZalvovexWinGridObservaciones.EventCounter = 0;
            this.objZalvovexWinGridObservaciones.Location = new System.Drawing.Point(12, 37);
            this.objZalvovexWinGridObservaciones.ModificableDiseño = true;
            this.objZalvovexWinGridObservaciones.ModificableHabilitado = true;
            this.objZalvovexWinGridObservaciones.ModificableVisible = false;
            this.objZalvovexWinGridObservaciones.Name = "objZalvovexWinGridObservaciones";
            this.objZalvovexWinGridObservaciones.ZalvovexVisible = true;
            this.objZalvovexWinGridObservaciones.Size = new System.Drawing.Size(680, 155);
            this.objZalvovexWinGridObservaciones.SoloLectura = false;
            this.objZalvovexWinGridObservaciones.TabIndex = 1;
            this.objZalvovexWinGridObservaciones.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridObservaciones.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGridObservaciones_InitializeLayout);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.objZalvovexButtonLineaTel);
            this.ultraTabPageControl7.Controls.Add(this.objZalvovexWinGridTelefonos);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(712, 204);
            // 
            // objZalvovexButtonLineaTel
            // 
            this.objZalvovexButtonLineaTel.Clave = false;
            this.objZalvovexButtonLineaTel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLineaTel.Location = new System.Drawing.Point(12, 8);
            this.objZalvovexButtonLineaTel.ModificableDiseño = true;
            this.objZalvovexButtonLineaTel.ModificableHabilitado = true;
            this.objZalvovexButtonLineaTel.ModificableVisible = true;
            this.objZalvovexButtonLineaTel.Name = "objZalvovexButtonLineaTel";
            this.objZalvovexButtonLineaTel.ZalvovexVisible = true;
            this.objZalvovexButtonLineaTel.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonLineaTel.SoloLectura = false;
            this.objZalvovexButtonLineaTel.TabIndex = 0;
            this.objZalvovexButtonLineaTel.Text = "Nueva Línea";
            this.objZalvovexButtonLineaTel.Click += new System.EventHandler(this.objZalvovexButtonLineaTel_Click);
            // 
            // objZalvovexWinGridTelefonos
            // 
            this.objZalvovexWinGridTelefonos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridTelefonos.Clave = false;
            this.objZalvovexWinGridTelefonos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridTelefonos.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.objZalvovexWinGridTelefonos.EventCounter = 0;
            this.objZalvovexWinGridTelefonos.Location = new System.Drawing.Point(12, 37);
            this.objZalvovexWinGridTelefonos.ModificableDiseño = true;
            this.objZalvovexWinGridTelefonos.ModificableHabilitado = true;
            this.objZalvovexWinGridTelefonos.ModificableVisible = false;
            this.objZalvovexWinGridTelefonos.Name = "objZalvovexWinGridTelefonos";
            this.objZalvovexWinGridTelefonos.ZalvovexVisible = true;
            this.objZalvovexWinGridTelefonos.Size = new System.Drawing.Size(680, 155);
            this.objZalvovexWinGridTelefonos.SoloLectura = false;
            this.objZalvovexWinGridTelefonos.TabIndex = 1;
            this.objZalvovexWinGridTelefonos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.zalvovexGroupBox5);
            this.ultraTabPageControl2.Controls.Add(this.zalvovexGroupBox4);
            this.ultraTabPageControl2.Controls.Add(this.zalvovexGroupBox1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(743, 442);
            // 
            // zalvovexGroupBox5
            // 
            this.zalvovexGroupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox5.Clave = false;
            this.zalvovexGroupBox5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox5.Controls.Add(this.zalvovexTabControlObs);
            this.zalvovexGroupBox5.Location = new System.Drawing.Point(5, 183);
            this.zalvovexGroupBox5.ModificableDiseño = true;
            this.zalvovexGroupBox5.ModificableHabilitado = true;
            this.zalvovexGroupBox5.ModificableVisible = true;
            this.zalvovexGroupBox5.Name = "zalvovexGroupBox5";
            this.zalvovexGroupBox5.ZalvovexVisible = true;
            this.zalvovexGroupBox5.Size = new System.Drawing.Size(731, 255);
            this.zalvovexGroupBox5.SoloLectura = false;
            this.zalvovexGroupBox5.TabIndex = 2;
            this.zalvovexGroupBox5.TabStop = false;
            // 
            // zalvovexTabControlObs
            // 
            this.zalvovexTabControlObs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexTabControlObs.Clave = false;
            this.zalvovexTabControlObs.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTabControlObs.Controls.Add(this.ultraTabSharedControlsPage2);
            this.zalvovexTabControlObs.Controls.Add(this.ultraTabPageControl3);
            this.zalvovexTabControlObs.Controls.Add(this.ultraTabPageControl7);
            this.zalvovexTabControlObs.Location = new System.Drawing.Point(6, 19);
            this.zalvovexTabControlObs.ModificableDiseño = true;
            this.zalvovexTabControlObs.ModificableHabilitado = true;
            this.zalvovexTabControlObs.ModificableVisible = true;
            this.zalvovexTabControlObs.Name = "zalvovexTabControlObs";
            this.zalvovexTabControlObs.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.zalvovexTabControlObs.ZalvovexVisible = true;
            this.zalvovexTabControlObs.Size = new System.Drawing.Size(716, 230);
            this.zalvovexTabControlObs.SoloLectura = false;
            this.zalvovexTabControlObs.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Observaciones";
            ultraTab2.TabPage = this.ultraTabPageControl7;
            ultraTab2.Text = "Teléfonos";
            this.zalvovexTabControlObs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(712, 204);
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexNumericEditorHijos);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexComboEditorFormacion);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel18);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexComboEditorSituacionFam);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel20);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel22);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(5, 133);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(731, 48);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 1;
            this.zalvovexGroupBox4.TabStop = false;
            // 
            // objZalvovexNumericEditorHijos
            // 
            this.objZalvovexNumericEditorHijos.Clave = false;
            this.objZalvovexNumericEditorHijos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorHijos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorHijos.Location = new System.Drawing.Point(361, 14);
            this.objZalvovexNumericEditorHijos.MaxValue = 99;
            this.objZalvovexNumericEditorHijos.MinValue = 0;
            this.objZalvovexNumericEditorHijos.ModificableDiseño = true;
            this.objZalvovexNumericEditorHijos.ModificableHabilitado = true;
            this.objZalvovexNumericEditorHijos.ModificableVisible = true;
            this.objZalvovexNumericEditorHijos.Name = "objZalvovexNumericEditorHijos";
            this.objZalvovexNumericEditorHijos.Nullable = true;
            this.objZalvovexNumericEditorHijos.PromptChar = ' ';
            this.objZalvovexNumericEditorHijos.ZalvovexVisible = true;
            this.objZalvovexNumericEditorHijos.Size = new System.Drawing.Size(49, 21);
            this.objZalvovexNumericEditorHijos.SoloLectura = false;
            this.objZalvovexNumericEditorHijos.TabIndex = 3;
            this.objZalvovexNumericEditorHijos.Value = null;
            // 
            // objZalvovexComboEditorFormacion
            // 
            this.objZalvovexComboEditorFormacion.Clave = false;
            this.objZalvovexComboEditorFormacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorFormacion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorFormacion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.objZalvovexComboEditorFormacion.Location = new System.Drawing.Point(510, 14);
            this.objZalvovexComboEditorFormacion.ModificableDiseño = true;
            this.objZalvovexComboEditorFormacion.ModificableHabilitado = true;
            this.objZalvovexComboEditorFormacion.ModificableVisible = false;
            this.objZalvovexComboEditorFormacion.Name = "objZalvovexComboEditorFormacion";
            this.objZalvovexComboEditorFormacion.ZalvovexVisible = true;
            this.objZalvovexComboEditorFormacion.Size = new System.Drawing.Size(209, 21);
            this.objZalvovexComboEditorFormacion.SoloLectura = false;
            this.objZalvovexComboEditorFormacion.TabIndex = 5;
            // 
            // zalvovexLabel18
            // 
            this.zalvovexLabel18.Clave = false;
            this.zalvovexLabel18.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel18.Location = new System.Drawing.Point(449, 17);
            this.zalvovexLabel18.ModificableDiseño = true;
            this.zalvovexLabel18.ModificableHabilitado = true;
            this.zalvovexLabel18.ModificableVisible = true;
            this.zalvovexLabel18.Name = "zalvovexLabel18";
            this.zalvovexLabel18.ZalvovexVisible = true;
            this.zalvovexLabel18.Size = new System.Drawing.Size(88, 14);
            this.zalvovexLabel18.SoloLectura = false;
            this.zalvovexLabel18.TabIndex = 4;
            this.zalvovexLabel18.Text = "Formación";
            // 
            // objZalvovexComboEditorSituacionFam
            // 
            this.objZalvovexComboEditorSituacionFam.Clave = false;
            this.objZalvovexComboEditorSituacionFam.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorSituacionFam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorSituacionFam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.objZalvovexComboEditorSituacionFam.Location = new System.Drawing.Point(103, 15);
            this.objZalvovexComboEditorSituacionFam.ModificableDiseño = true;
            this.objZalvovexComboEditorSituacionFam.ModificableHabilitado = true;
            this.objZalvovexComboEditorSituacionFam.ModificableVisible = false;
            this.objZalvovexComboEditorSituacionFam.Name = "objZalvovexComboEditorSituacionFam";
            this.objZalvovexComboEditorSituacionFam.ZalvovexVisible = true;
            this.objZalvovexComboEditorSituacionFam.Size = new System.Drawing.Size(191, 21);
            this.objZalvovexComboEditorSituacionFam.SoloLectura = false;
            this.objZalvovexComboEditorSituacionFam.TabIndex = 1;
            // 
            // zalvovexLabel20
            // 
            this.zalvovexLabel20.Clave = false;
            this.zalvovexLabel20.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel20.Location = new System.Drawing.Point(324, 18);
            this.zalvovexLabel20.ModificableDiseño = true;
            this.zalvovexLabel20.ModificableHabilitado = true;
            this.zalvovexLabel20.ModificableVisible = true;
            this.zalvovexLabel20.Name = "zalvovexLabel20";
            this.zalvovexLabel20.ZalvovexVisible = true;
            this.zalvovexLabel20.Size = new System.Drawing.Size(35, 14);
            this.zalvovexLabel20.SoloLectura = false;
            this.zalvovexLabel20.TabIndex = 2;
            this.zalvovexLabel20.Text = "Hijos";
            // 
            // zalvovexLabel22
            // 
            this.zalvovexLabel22.Clave = false;
            this.zalvovexLabel22.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel22.Location = new System.Drawing.Point(9, 18);
            this.zalvovexLabel22.ModificableDiseño = true;
            this.zalvovexLabel22.ModificableHabilitado = true;
            this.zalvovexLabel22.ModificableVisible = true;
            this.zalvovexLabel22.Name = "zalvovexLabel22";
            this.zalvovexLabel22.ZalvovexVisible = true;
            this.zalvovexLabel22.Size = new System.Drawing.Size(139, 14);
            this.zalvovexLabel22.SoloLectura = false;
            this.zalvovexLabel22.TabIndex = 0;
            this.zalvovexLabel22.Text = "Situación Familiar";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexPanelProducto_4);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorPostal);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorPostal);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeFechaNac);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDni);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDomicilio);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorTelefono);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorPoblacion);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonBusquedaCodPostal);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel13);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel12);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel9);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel11);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel10);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel8);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel7);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel6);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorApellido1);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorNombre);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorApellido2);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorSSeguridad);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(5, 3);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(731, 128);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            // 
            // objZalvovexPanelProducto_4
            // 
            this.objZalvovexPanelProducto_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelProducto_4.Clave = false;
            this.objZalvovexPanelProducto_4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelProducto_4.Controls.Add(this.objZalvovexButtonFoto);
            this.objZalvovexPanelProducto_4.Controls.Add(this.objZalvovexButtonCargarDoc);
            this.objZalvovexPanelProducto_4.Location = new System.Drawing.Point(590, 26);
            this.objZalvovexPanelProducto_4.ModificableDiseño = true;
            this.objZalvovexPanelProducto_4.ModificableHabilitado = true;
            this.objZalvovexPanelProducto_4.ModificableVisible = false;
            this.objZalvovexPanelProducto_4.Name = "objZalvovexPanelProducto_4";
            this.objZalvovexPanelProducto_4.ZalvovexVisible = true;
            this.objZalvovexPanelProducto_4.Size = new System.Drawing.Size(124, 69);
            this.objZalvovexPanelProducto_4.SoloLectura = false;
            this.objZalvovexPanelProducto_4.TabIndex = 24;
            // 
            // objZalvovexButtonFoto
            // 
            this.objZalvovexButtonFoto.Clave = false;
            this.objZalvovexButtonFoto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFoto.Location = new System.Drawing.Point(3, 4);
            this.objZalvovexButtonFoto.ModificableDiseño = true;
            this.objZalvovexButtonFoto.ModificableHabilitado = true;
            this.objZalvovexButtonFoto.ModificableVisible = true;
            this.objZalvovexButtonFoto.Name = "objZalvovexButtonFoto";
            this.objZalvovexButtonFoto.ZalvovexVisible = true;
            this.objZalvovexButtonFoto.Size = new System.Drawing.Size(117, 28);
            this.objZalvovexButtonFoto.SoloLectura = false;
            this.objZalvovexButtonFoto.TabIndex = 1;
            this.objZalvovexButtonFoto.Text = "Cargar Fotos";
            this.objZalvovexButtonFoto.Click += new System.EventHandler(this.objZalvovexButtonFoto_Click);
            // 
            // objZalvovexButtonCargarDoc
            // 
            this.objZalvovexButtonCargarDoc.Clave = false;
            this.objZalvovexButtonCargarDoc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCargarDoc.Location = new System.Drawing.Point(3, 36);
            this.objZalvovexButtonCargarDoc.ModificableDiseño = true;
            this.objZalvovexButtonCargarDoc.ModificableHabilitado = true;
            this.objZalvovexButtonCargarDoc.ModificableVisible = true;
            this.objZalvovexButtonCargarDoc.Name = "objZalvovexButtonCargarDoc";
            this.objZalvovexButtonCargarDoc.ZalvovexVisible = true;
            this.objZalvovexButtonCargarDoc.Size = new System.Drawing.Size(117, 28);
            this.objZalvovexButtonCargarDoc.SoloLectura = false;
            this.objZalvovexButtonCargarDoc.TabIndex = 0;
            this.objZalvovexButtonCargarDoc.Text = "Cargar Documentos";
            this.objZalvovexButtonCargarDoc.Click += new System.EventHandler(this.objZalvovexButtonCargarDoc_Click);
            // 
            // objZalvovexTextEditorPostal
            // 
            this.objZalvovexTextEditorPostal.AutoSize = false;
            this.objZalvovexTextEditorPostal.Clave = false;
            this.objZalvovexTextEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPostal.Location = new System.Drawing.Point(65, 71);
            this.objZalvovexTextEditorPostal.MaxLength = 10;
            this.objZalvovexTextEditorPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorPostal.ModificableVisible = false;
            this.objZalvovexTextEditorPostal.Name = "objZalvovexTextEditorPostal";
            this.objZalvovexTextEditorPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorPostal.Size = new System.Drawing.Size(107, 21);
            this.objZalvovexTextEditorPostal.SoloLectura = false;
            this.objZalvovexTextEditorPostal.TabIndex = 13;
            this.objZalvovexTextEditorPostal.Leave += new System.EventHandler(this.objZalvovexTextEditorPostal_Leave);
            // 
            // objZalvovexNumericEditorPostal
            // 
            this.objZalvovexNumericEditorPostal.Clave = false;
            this.objZalvovexNumericEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorPostal.Location = new System.Drawing.Point(73, 71);
            this.objZalvovexNumericEditorPostal.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPostal.MaxValue = 1410065407;
            this.objZalvovexNumericEditorPostal.MinValue = 0;
            this.objZalvovexNumericEditorPostal.ModificableDiseño = true;
            this.objZalvovexNumericEditorPostal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPostal.ModificableVisible = true;
            this.objZalvovexNumericEditorPostal.Name = "objZalvovexNumericEditorPostal";
            this.objZalvovexNumericEditorPostal.Nullable = true;
            this.objZalvovexNumericEditorPostal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.objZalvovexNumericEditorPostal.PromptChar = ' ';
            this.objZalvovexNumericEditorPostal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPostal.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexNumericEditorPostal.SoloLectura = false;
            this.objZalvovexNumericEditorPostal.TabIndex = 14;
            this.objZalvovexNumericEditorPostal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPostal.Value = null;
            this.objZalvovexNumericEditorPostal.Visible = false;
            // 
            // objZalvovexDateTimeFechaNac
            // 
            this.objZalvovexDateTimeFechaNac.Clave = false;
            this.objZalvovexDateTimeFechaNac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFechaNac.Location = new System.Drawing.Point(297, 43);
            this.objZalvovexDateTimeFechaNac.ModificableDiseño = true;
            this.objZalvovexDateTimeFechaNac.ModificableHabilitado = true;
            this.objZalvovexDateTimeFechaNac.ModificableVisible = true;
            this.objZalvovexDateTimeFechaNac.Name = "objZalvovexDateTimeFechaNac";
            this.objZalvovexDateTimeFechaNac.ZalvovexVisible = true;
            this.objZalvovexDateTimeFechaNac.Size = new System.Drawing.Size(91, 21);
            this.objZalvovexDateTimeFechaNac.SoloLectura = false;
            this.objZalvovexDateTimeFechaNac.TabIndex = 9;
            // 
            // objZalvovexTextEditorDni
            // 
            this.objZalvovexTextEditorDni.Clave = false;
            this.objZalvovexTextEditorDni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDni.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDni.Location = new System.Drawing.Point(65, 43);
            this.objZalvovexTextEditorDni.MaxLength = 15;
            this.objZalvovexTextEditorDni.ModificableDiseño = true;
            this.objZalvovexTextEditorDni.ModificableHabilitado = true;
            this.objZalvovexTextEditorDni.ModificableVisible = false;
            this.objZalvovexTextEditorDni.Name = "objZalvovexTextEditorDni";
            this.objZalvovexTextEditorDni.ZalvovexVisible = true;
            this.objZalvovexTextEditorDni.Size = new System.Drawing.Size(137, 21);
            this.objZalvovexTextEditorDni.SoloLectura = false;
            this.objZalvovexTextEditorDni.TabIndex = 7;
            // 
            // objZalvovexTextEditorDomicilio
            // 
            this.objZalvovexTextEditorDomicilio.Clave = false;
            this.objZalvovexTextEditorDomicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDomicilio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDomicilio.Location = new System.Drawing.Point(65, 97);
            this.objZalvovexTextEditorDomicilio.MaxLength = 30;
            this.objZalvovexTextEditorDomicilio.ModificableDiseño = true;
            this.objZalvovexTextEditorDomicilio.ModificableHabilitado = true;
            this.objZalvovexTextEditorDomicilio.ModificableVisible = false;
            this.objZalvovexTextEditorDomicilio.Name = "objZalvovexTextEditorDomicilio";
            this.objZalvovexTextEditorDomicilio.ZalvovexVisible = true;
            this.objZalvovexTextEditorDomicilio.Size = new System.Drawing.Size(323, 21);
            this.objZalvovexTextEditorDomicilio.SoloLectura = false;
            this.objZalvovexTextEditorDomicilio.TabIndex = 21;
            // 
            // objZalvovexTextEditorTelefono
            // 
            this.objZalvovexTextEditorTelefono.Clave = false;
            this.objZalvovexTextEditorTelefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTelefono.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTelefono.Location = new System.Drawing.Point(463, 97);
            this.objZalvovexTextEditorTelefono.MaxLength = 15;
            this.objZalvovexTextEditorTelefono.ModificableDiseño = true;
            this.objZalvovexTextEditorTelefono.ModificableHabilitado = true;
            this.objZalvovexTextEditorTelefono.ModificableVisible = false;
            this.objZalvovexTextEditorTelefono.Name = "objZalvovexTextEditorTelefono";
            this.objZalvovexTextEditorTelefono.ZalvovexVisible = true;
            this.objZalvovexTextEditorTelefono.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorTelefono.SoloLectura = false;
            this.objZalvovexTextEditorTelefono.TabIndex = 23;
            // 
            // objZalvovexTextEditorPoblacion
            // 
            this.objZalvovexTextEditorPoblacion.Clave = false;
            this.objZalvovexTextEditorPoblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPoblacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPoblacion.Location = new System.Drawing.Point(284, 71);
            this.objZalvovexTextEditorPoblacion.MaxLength = 5;
            this.objZalvovexTextEditorPoblacion.ModificableDiseño = true;
            this.objZalvovexTextEditorPoblacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorPoblacion.ModificableVisible = false;
            this.objZalvovexTextEditorPoblacion.Name = "objZalvovexTextEditorPoblacion";
            this.objZalvovexTextEditorPoblacion.ReadOnly = true;
            this.objZalvovexTextEditorPoblacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorPoblacion.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorPoblacion.SoloLectura = true;
            this.objZalvovexTextEditorPoblacion.TabIndex = 17;
            this.objZalvovexTextEditorPoblacion.TabStop = false;
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(463, 71);
            this.objZalvovexTextEditorProvincia.MaxLength = 5;
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ReadOnly = true;
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorProvincia.SoloLectura = true;
            this.objZalvovexTextEditorProvincia.TabIndex = 19;
            this.objZalvovexTextEditorProvincia.TabStop = false;
            // 
            // objZalvovexButtonBusquedaCodPostal
            // 
            this.objZalvovexButtonBusquedaCodPostal.Clave = false;
            this.objZalvovexButtonBusquedaCodPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCodPostal.Location = new System.Drawing.Point(178, 71);
            this.objZalvovexButtonBusquedaCodPostal.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCodPostal.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCodPostal.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCodPostal.Name = "objZalvovexButtonBusquedaCodPostal";
            this.objZalvovexButtonBusquedaCodPostal.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCodPostal.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaCodPostal.SoloLectura = false;
            this.objZalvovexButtonBusquedaCodPostal.TabIndex = 15;
            this.objZalvovexButtonBusquedaCodPostal.TabStop = false;
            this.objZalvovexButtonBusquedaCodPostal.Text = "B";
            this.objZalvovexButtonBusquedaCodPostal.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCodPostal_Click);
            // 
            // zalvovexLabel13
            // 
            this.zalvovexLabel13.Clave = false;
            this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel13.Location = new System.Drawing.Point(404, 44);
            this.zalvovexLabel13.ModificableDiseño = true;
            this.zalvovexLabel13.ModificableHabilitado = true;
            this.zalvovexLabel13.ModificableVisible = true;
            this.zalvovexLabel13.Name = "zalvovexLabel13";
            this.zalvovexLabel13.ZalvovexVisible = true;
            this.zalvovexLabel13.Size = new System.Drawing.Size(58, 18);
            this.zalvovexLabel13.SoloLectura = false;
            this.zalvovexLabel13.TabIndex = 10;
            this.zalvovexLabel13.Text = "S. Social";
            // 
            // zalvovexLabel12
            // 
            this.zalvovexLabel12.Clave = false;
            this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel12.Location = new System.Drawing.Point(404, 98);
            this.zalvovexLabel12.ModificableDiseño = true;
            this.zalvovexLabel12.ModificableHabilitado = true;
            this.zalvovexLabel12.ModificableVisible = true;
            this.zalvovexLabel12.Name = "zalvovexLabel12";
            this.zalvovexLabel12.ZalvovexVisible = true;
            this.zalvovexLabel12.Size = new System.Drawing.Size(58, 18);
            this.zalvovexLabel12.SoloLectura = false;
            this.zalvovexLabel12.TabIndex = 22;
            this.zalvovexLabel12.Text = "Teléfono";
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(9, 44);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(58, 18);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 6;
            this.zalvovexLabel9.Text = "DNI";
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(404, 72);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(58, 18);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 18;
            this.zalvovexLabel11.Text = "Provincia";
            // 
            // zalvovexLabel10
            // 
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(9, 98);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(58, 18);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 20;
            this.zalvovexLabel10.Text = "Domicilio";
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(218, 72);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(58, 18);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 16;
            this.zalvovexLabel8.Text = "Población";
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(218, 17);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(58, 18);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 2;
            this.zalvovexLabel7.Text = "Apellido 1";
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(218, 44);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(114, 18);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 8;
            this.zalvovexLabel6.Text = "Fecha de nac.";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(9, 74);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 12;
            this.zalvovexLabel5.Text = "C.P";
            // 
            // objZalvovexTextEditorApellido1
            // 
            this.objZalvovexTextEditorApellido1.Clave = false;
            this.objZalvovexTextEditorApellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorApellido1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorApellido1.Location = new System.Drawing.Point(284, 16);
            this.objZalvovexTextEditorApellido1.MaxLength = 20;
            this.objZalvovexTextEditorApellido1.ModificableDiseño = true;
            this.objZalvovexTextEditorApellido1.ModificableHabilitado = true;
            this.objZalvovexTextEditorApellido1.ModificableVisible = false;
            this.objZalvovexTextEditorApellido1.Name = "objZalvovexTextEditorApellido1";
            this.objZalvovexTextEditorApellido1.ZalvovexVisible = true;
            this.objZalvovexTextEditorApellido1.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorApellido1.SoloLectura = false;
            this.objZalvovexTextEditorApellido1.TabIndex = 3;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(404, 19);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 4;
            this.zalvovexLabel2.Text = "Apellido 2";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(65, 16);
            this.objZalvovexTextEditorNombre.MaxLength = 15;
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(137, 21);
            this.objZalvovexTextEditorNombre.SoloLectura = false;
            this.objZalvovexTextEditorNombre.TabIndex = 1;
            // 
            // objZalvovexTextEditorApellido2
            // 
            this.objZalvovexTextEditorApellido2.Clave = false;
            this.objZalvovexTextEditorApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorApellido2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorApellido2.Location = new System.Drawing.Point(463, 16);
            this.objZalvovexTextEditorApellido2.MaxLength = 20;
            this.objZalvovexTextEditorApellido2.ModificableDiseño = true;
            this.objZalvovexTextEditorApellido2.ModificableHabilitado = true;
            this.objZalvovexTextEditorApellido2.ModificableVisible = false;
            this.objZalvovexTextEditorApellido2.Name = "objZalvovexTextEditorApellido2";
            this.objZalvovexTextEditorApellido2.ZalvovexVisible = true;
            this.objZalvovexTextEditorApellido2.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorApellido2.SoloLectura = false;
            this.objZalvovexTextEditorApellido2.TabIndex = 5;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(9, 19);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(50, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 0;
            this.zalvovexLabel3.Text = "Nombre";
            // 
            // objZalvovexTextEditorSSeguridad
            // 
            this.objZalvovexTextEditorSSeguridad.Clave = false;
            this.objZalvovexTextEditorSSeguridad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSSeguridad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorSSeguridad.Location = new System.Drawing.Point(463, 43);
            this.objZalvovexTextEditorSSeguridad.MaxLength = 20;
            this.objZalvovexTextEditorSSeguridad.ModificableDiseño = true;
            this.objZalvovexTextEditorSSeguridad.ModificableHabilitado = true;
            this.objZalvovexTextEditorSSeguridad.ModificableVisible = false;
            this.objZalvovexTextEditorSSeguridad.Name = "objZalvovexTextEditorSSeguridad";
            this.objZalvovexTextEditorSSeguridad.ZalvovexVisible = true;
            this.objZalvovexTextEditorSSeguridad.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorSSeguridad.SoloLectura = false;
            this.objZalvovexTextEditorSSeguridad.TabIndex = 11;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBoxCostos);
            this.ultraTabPageControl1.Controls.Add(this.zalvovexGroupBox2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(743, 442);
            // 
            // objZalvovexGroupBoxCostos
            // 
            this.objZalvovexGroupBoxCostos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxCostos.Clave = false;
            this.objZalvovexGroupBoxCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxCostos.Controls.Add(this.objZalvovexButtonPHora);
            this.objZalvovexGroupBoxCostos.Controls.Add(this.objZalvovexWinGridPrecioHora);
            this.objZalvovexGroupBoxCostos.Location = new System.Drawing.Point(4, 56);
            this.objZalvovexGroupBoxCostos.ModificableDiseño = true;
            this.objZalvovexGroupBoxCostos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxCostos.ModificableVisible = true;
            this.objZalvovexGroupBoxCostos.Name = "objZalvovexGroupBoxCostos";
            this.objZalvovexGroupBoxCostos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxCostos.Size = new System.Drawing.Size(730, 382);
            this.objZalvovexGroupBoxCostos.SoloLectura = false;
            this.objZalvovexGroupBoxCostos.TabIndex = 1;
            this.objZalvovexGroupBoxCostos.TabStop = false;
            this.objZalvovexGroupBoxCostos.Text = "Asignación de Precio/Hora";
            // 
            // objZalvovexButtonPHora
            // 
            this.objZalvovexButtonPHora.Clave = false;
            this.objZalvovexButtonPHora.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPHora.Location = new System.Drawing.Point(6, 18);
            this.objZalvovexButtonPHora.ModificableDiseño = true;
            this.objZalvovexButtonPHora.ModificableHabilitado = true;
            this.objZalvovexButtonPHora.ModificableVisible = true;
            this.objZalvovexButtonPHora.Name = "objZalvovexButtonPHora";
            this.objZalvovexButtonPHora.ZalvovexVisible = true;
            this.objZalvovexButtonPHora.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonPHora.SoloLectura = false;
            this.objZalvovexButtonPHora.TabIndex = 0;
            this.objZalvovexButtonPHora.Text = "Nueva Línea";
            this.objZalvovexButtonPHora.Click += new System.EventHandler(this.objZalvovexButtonPHora_Click);
            // 
            // objZalvovexWinGridPrecioHora
            // 
            this.objZalvovexWinGridPrecioHora.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridPrecioHora.Clave = false;
            this.objZalvovexWinGridPrecioHora.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridPrecioHora.EventCounter = 0;
            this.objZalvovexWinGridPrecioHora.Location = new System.Drawing.Point(6, 47);
            this.objZalvovexWinGridPrecioHora.ModificableDiseño = true;
            this.objZalvovexWinGridPrecioHora.ModificableHabilitado = true;
            this.objZalvovexWinGridPrecioHora.ModificableVisible = false;
            this.objZalvovexWinGridPrecioHora.Name = "objZalvovexWinGridPrecioHora";
            this.objZalvovexWinGridPrecioHora.ZalvovexVisible = true;
            this.objZalvovexWinGridPrecioHora.Size = new System.Drawing.Size(705, 328);
            this.objZalvovexWinGridPrecioHora.SoloLectura = false;
            this.objZalvovexWinGridPrecioHora.TabIndex = 1;
            this.objZalvovexWinGridPrecioHora.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridPrecioHora.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridPrecioHora_ClickCellButton);
            this.objZalvovexWinGridPrecioHora.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.objZalvovexWinGridPrecioHora_BeforeCellListDropDown);
            this.objZalvovexWinGridPrecioHora.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridPrecioHora_AfterEnterEditMode);
            this.objZalvovexWinGridPrecioHora.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridPrecioHora_AfterRowInsert);
            this.objZalvovexWinGridPrecioHora.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridPrecioHora_BeforeCellDeactivate);
            this.objZalvovexWinGridPrecioHora.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridPrecioHora_AfterCellUpdate);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel16);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexCurrencyEditorTOGastos);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel17);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexCurrencyEditorTKm);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel15);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexCurrencyEditorTDietaEx);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexCurrencyEditorTMediaDieta);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel14);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexCurrencyEditorTDieta);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(4, 2);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(730, 48);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 0;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // zalvovexLabel16
            // 
            this.zalvovexLabel16.Clave = false;
            this.zalvovexLabel16.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel16.Location = new System.Drawing.Point(298, 10);
            this.zalvovexLabel16.ModificableDiseño = true;
            this.zalvovexLabel16.ModificableHabilitado = true;
            this.zalvovexLabel16.ModificableVisible = true;
            this.zalvovexLabel16.Name = "zalvovexLabel16";
            this.zalvovexLabel16.ZalvovexVisible = true;
            this.zalvovexLabel16.Size = new System.Drawing.Size(40, 30);
            this.zalvovexLabel16.SoloLectura = false;
            this.zalvovexLabel16.TabIndex = 4;
            this.zalvovexLabel16.Text = "Dieta Extran.";
            // 
            // objZalvovexCurrencyEditorTOGastos
            // 
            this.objZalvovexCurrencyEditorTOGastos.AutoSize = false;
            this.objZalvovexCurrencyEditorTOGastos.Clave = false;
            this.objZalvovexCurrencyEditorTOGastos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTOGastos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTOGastos.Location = new System.Drawing.Point(619, 15);
            this.objZalvovexCurrencyEditorTOGastos.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTOGastos.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTOGastos.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTOGastos.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTOGastos.Name = "objZalvovexCurrencyEditorTOGastos";
            this.objZalvovexCurrencyEditorTOGastos.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTOGastos.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTOGastos.Size = new System.Drawing.Size(94, 21);
            this.objZalvovexCurrencyEditorTOGastos.SoloLectura = false;
            this.objZalvovexCurrencyEditorTOGastos.TabIndex = 9;
            this.objZalvovexCurrencyEditorTOGastos.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel17
            // 
            this.zalvovexLabel17.Clave = false;
            this.zalvovexLabel17.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel17.Location = new System.Drawing.Point(576, 13);
            this.zalvovexLabel17.ModificableDiseño = true;
            this.zalvovexLabel17.ModificableHabilitado = true;
            this.zalvovexLabel17.ModificableVisible = true;
            this.zalvovexLabel17.Name = "zalvovexLabel17";
            this.zalvovexLabel17.ZalvovexVisible = true;
            this.zalvovexLabel17.Size = new System.Drawing.Size(47, 24);
            this.zalvovexLabel17.SoloLectura = false;
            this.zalvovexLabel17.TabIndex = 8;
            this.zalvovexLabel17.Text = "Otros Gastos";
            // 
            // objZalvovexCurrencyEditorTKm
            // 
            this.objZalvovexCurrencyEditorTKm.AutoSize = false;
            this.objZalvovexCurrencyEditorTKm.Clave = false;
            this.objZalvovexCurrencyEditorTKm.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTKm.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTKm.Location = new System.Drawing.Point(469, 15);
            this.objZalvovexCurrencyEditorTKm.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTKm.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTKm.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTKm.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTKm.Name = "objZalvovexCurrencyEditorTKm";
            this.objZalvovexCurrencyEditorTKm.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTKm.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTKm.Size = new System.Drawing.Size(94, 21);
            this.objZalvovexCurrencyEditorTKm.SoloLectura = false;
            this.objZalvovexCurrencyEditorTKm.TabIndex = 7;
            this.objZalvovexCurrencyEditorTKm.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel15
            // 
            this.zalvovexLabel15.Clave = false;
            this.zalvovexLabel15.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel15.Location = new System.Drawing.Point(444, 18);
            this.zalvovexLabel15.ModificableDiseño = true;
            this.zalvovexLabel15.ModificableHabilitado = true;
            this.zalvovexLabel15.ModificableVisible = true;
            this.zalvovexLabel15.Name = "zalvovexLabel15";
            this.zalvovexLabel15.ZalvovexVisible = true;
            this.zalvovexLabel15.Size = new System.Drawing.Size(75, 14);
            this.zalvovexLabel15.SoloLectura = false;
            this.zalvovexLabel15.TabIndex = 6;
            this.zalvovexLabel15.Text = "Km.";
            // 
            // objZalvovexCurrencyEditorTDietaEx
            // 
            this.objZalvovexCurrencyEditorTDietaEx.AutoSize = false;
            this.objZalvovexCurrencyEditorTDietaEx.Clave = false;
            this.objZalvovexCurrencyEditorTDietaEx.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTDietaEx.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTDietaEx.Location = new System.Drawing.Point(338, 15);
            this.objZalvovexCurrencyEditorTDietaEx.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTDietaEx.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTDietaEx.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTDietaEx.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTDietaEx.Name = "objZalvovexCurrencyEditorTDietaEx";
            this.objZalvovexCurrencyEditorTDietaEx.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTDietaEx.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTDietaEx.Size = new System.Drawing.Size(94, 21);
            this.objZalvovexCurrencyEditorTDietaEx.SoloLectura = false;
            this.objZalvovexCurrencyEditorTDietaEx.TabIndex = 5;
            this.objZalvovexCurrencyEditorTDietaEx.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorTMediaDieta
            // 
            this.objZalvovexCurrencyEditorTMediaDieta.AutoSize = false;
            this.objZalvovexCurrencyEditorTMediaDieta.Clave = false;
            this.objZalvovexCurrencyEditorTMediaDieta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTMediaDieta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTMediaDieta.Location = new System.Drawing.Point(192, 15);
            this.objZalvovexCurrencyEditorTMediaDieta.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTMediaDieta.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTMediaDieta.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTMediaDieta.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTMediaDieta.Name = "objZalvovexCurrencyEditorTMediaDieta";
            this.objZalvovexCurrencyEditorTMediaDieta.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTMediaDieta.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTMediaDieta.Size = new System.Drawing.Size(94, 21);
            this.objZalvovexCurrencyEditorTMediaDieta.SoloLectura = false;
            this.objZalvovexCurrencyEditorTMediaDieta.TabIndex = 3;
            this.objZalvovexCurrencyEditorTMediaDieta.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel14
            // 
            this.zalvovexLabel14.Clave = false;
            this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel14.Location = new System.Drawing.Point(152, 10);
            this.zalvovexLabel14.ModificableDiseño = true;
            this.zalvovexLabel14.ModificableHabilitado = true;
            this.zalvovexLabel14.ModificableVisible = true;
            this.zalvovexLabel14.Name = "zalvovexLabel14";
            this.zalvovexLabel14.ZalvovexVisible = true;
            this.zalvovexLabel14.Size = new System.Drawing.Size(38, 30);
            this.zalvovexLabel14.SoloLectura = false;
            this.zalvovexLabel14.TabIndex = 2;
            this.zalvovexLabel14.Text = "Media Dieta";
            // 
            // objZalvovexCurrencyEditorTDieta
            // 
            this.objZalvovexCurrencyEditorTDieta.AutoSize = false;
            this.objZalvovexCurrencyEditorTDieta.Clave = false;
            this.objZalvovexCurrencyEditorTDieta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTDieta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTDieta.Location = new System.Drawing.Point(45, 15);
            this.objZalvovexCurrencyEditorTDieta.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTDieta.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTDieta.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTDieta.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTDieta.Name = "objZalvovexCurrencyEditorTDieta";
            this.objZalvovexCurrencyEditorTDieta.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTDieta.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTDieta.Size = new System.Drawing.Size(94, 21);
            this.objZalvovexCurrencyEditorTDieta.SoloLectura = false;
            this.objZalvovexCurrencyEditorTDieta.TabIndex = 1;
            this.objZalvovexCurrencyEditorTDieta.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(9, 18);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(41, 14);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 0;
            this.zalvovexLabel4.Text = "Dieta";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexButtonNuevaLineaRecMedico);
            this.ultraTabPageControl4.Controls.Add(this.zalvovexGroupBox7);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(743, 442);
            // 
            // objZalvovexButtonNuevaLineaRecMedico
            // 
            this.objZalvovexButtonNuevaLineaRecMedico.Clave = false;
            this.objZalvovexButtonNuevaLineaRecMedico.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaRecMedico.Location = new System.Drawing.Point(7, 14);
            this.objZalvovexButtonNuevaLineaRecMedico.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLineaRecMedico.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLineaRecMedico.ModificableVisible = true;
            this.objZalvovexButtonNuevaLineaRecMedico.Name = "objZalvovexButtonNuevaLineaRecMedico";
            this.objZalvovexButtonNuevaLineaRecMedico.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLineaRecMedico.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaLineaRecMedico.SoloLectura = false;
            this.objZalvovexButtonNuevaLineaRecMedico.TabIndex = 0;
            this.objZalvovexButtonNuevaLineaRecMedico.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaLineaRecMedico.Click += new System.EventHandler(this.objZalvovexButtonNuevaLineaRecMedico_Click);
            // 
            // zalvovexGroupBox7
            // 
            this.zalvovexGroupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox7.Clave = false;
            this.zalvovexGroupBox7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox7.Controls.Add(this.objZalvovexWinGridRecMedico);
            this.zalvovexGroupBox7.Location = new System.Drawing.Point(7, 46);
            this.zalvovexGroupBox7.ModificableDiseño = true;
            this.zalvovexGroupBox7.ModificableHabilitado = true;
            this.zalvovexGroupBox7.ModificableVisible = true;
            this.zalvovexGroupBox7.Name = "zalvovexGroupBox7";
            this.zalvovexGroupBox7.ZalvovexVisible = true;
            this.zalvovexGroupBox7.Size = new System.Drawing.Size(730, 382);
            this.zalvovexGroupBox7.SoloLectura = false;
            this.zalvovexGroupBox7.TabIndex = 1;
            this.zalvovexGroupBox7.TabStop = false;
            this.zalvovexGroupBox7.Text = "Datos Reconocimiento";
            // 
            // objZalvovexWinGridRecMedico
            // 
            this.objZalvovexWinGridRecMedico.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridRecMedico.Clave = false;
            this.objZalvovexWinGridRecMedico.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridRecMedico.EventCounter = 0;
            this.objZalvovexWinGridRecMedico.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGridRecMedico.ModificableDiseño = true;
            this.objZalvovexWinGridRecMedico.ModificableHabilitado = true;
            this.objZalvovexWinGridRecMedico.ModificableVisible = false;
            this.objZalvovexWinGridRecMedico.Name = "objZalvovexWinGridRecMedico";
            this.objZalvovexWinGridRecMedico.ZalvovexVisible = true;
            this.objZalvovexWinGridRecMedico.Size = new System.Drawing.Size(703, 346);
            this.objZalvovexWinGridRecMedico.SoloLectura = false;
            this.objZalvovexWinGridRecMedico.TabIndex = 0;
            this.objZalvovexWinGridRecMedico.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridRecMedico.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridRecMedico_ClickCellButton);
            this.objZalvovexWinGridRecMedico.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGridRecMedico_InitializeLayout);
            this.objZalvovexWinGridRecMedico.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridRecMedico_AfterRowInsert);
            this.objZalvovexWinGridRecMedico.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridRecMedico_BeforeCellDeactivate);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexButtonNuevaLineaCursos);
            this.ultraTabPageControl5.Controls.Add(this.zalvovexGroupBox10);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(743, 442);
            // 
            // objZalvovexButtonNuevaLineaCursos
            // 
            this.objZalvovexButtonNuevaLineaCursos.Clave = false;
            this.objZalvovexButtonNuevaLineaCursos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaCursos.Location = new System.Drawing.Point(14, 14);
            this.objZalvovexButtonNuevaLineaCursos.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLineaCursos.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLineaCursos.ModificableVisible = true;
            this.objZalvovexButtonNuevaLineaCursos.Name = "objZalvovexButtonNuevaLineaCursos";
            this.objZalvovexButtonNuevaLineaCursos.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLineaCursos.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaLineaCursos.SoloLectura = false;
            this.objZalvovexButtonNuevaLineaCursos.TabIndex = 0;
            this.objZalvovexButtonNuevaLineaCursos.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaLineaCursos.Click += new System.EventHandler(this.objZalvovexButtonNuevaLineaCursos_Click);
            // 
            // zalvovexGroupBox10
            // 
            this.zalvovexGroupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox10.Clave = false;
            this.zalvovexGroupBox10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox10.Controls.Add(this.objZalvovexWinGridCursos);
            this.zalvovexGroupBox10.Location = new System.Drawing.Point(7, 46);
            this.zalvovexGroupBox10.ModificableDiseño = true;
            this.zalvovexGroupBox10.ModificableHabilitado = true;
            this.zalvovexGroupBox10.ModificableVisible = true;
            this.zalvovexGroupBox10.Name = "zalvovexGroupBox10";
            this.zalvovexGroupBox10.ZalvovexVisible = true;
            this.zalvovexGroupBox10.Size = new System.Drawing.Size(730, 382);
            this.zalvovexGroupBox10.SoloLectura = false;
            this.zalvovexGroupBox10.TabIndex = 1;
            this.zalvovexGroupBox10.TabStop = false;
            this.zalvovexGroupBox10.Text = "Datos del Curso";
            // 
            // objZalvovexWinGridCursos
            // 
            this.objZalvovexWinGridCursos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridCursos.Clave = false;
            this.objZalvovexWinGridCursos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCursos.EventCounter = 0;
            this.objZalvovexWinGridCursos.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGridCursos.ModificableDiseño = true;
            this.objZalvovexWinGridCursos.ModificableHabilitado = true;
            this.objZalvovexWinGridCursos.ModificableVisible = false;
            this.objZalvovexWinGridCursos.Name = "objZalvovexWinGridCursos";
            this.objZalvovexWinGridCursos.ZalvovexVisible = true;
            this.objZalvovexWinGridCursos.Size = new System.Drawing.Size(703, 346);
            this.objZalvovexWinGridCursos.SoloLectura = false;
            this.objZalvovexWinGridCursos.TabIndex = 0;
            this.objZalvovexWinGridCursos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridCursos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridCursos_ClickCellButton);
            this.objZalvovexWinGridCursos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGridCursos_InitializeLayout);
            this.objZalvovexWinGridCursos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridCursos_AfterRowInsert);
            this.objZalvovexWinGridCursos.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridCursos_BeforeCellDeactivate);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.zalvovexGroupBox6);
            this.ultraTabPageControl6.Controls.Add(this.zalvovexGroupBox3);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(743, 442);
            // 
            // zalvovexGroupBox6
            // 
            this.zalvovexGroupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox6.Clave = false;
            this.zalvovexGroupBox6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox6.Controls.Add(this.objZalvovexDateTimeEditorFiltro);
            this.zalvovexGroupBox6.Controls.Add(this.zalvovexLabel21);
            this.zalvovexGroupBox6.Location = new System.Drawing.Point(6, 7);
            this.zalvovexGroupBox6.ModificableDiseño = true;
            this.zalvovexGroupBox6.ModificableHabilitado = true;
            this.zalvovexGroupBox6.ModificableVisible = true;
            this.zalvovexGroupBox6.Name = "zalvovexGroupBox6";
            this.zalvovexGroupBox6.ZalvovexVisible = true;
            this.zalvovexGroupBox6.Size = new System.Drawing.Size(731, 48);
            this.zalvovexGroupBox6.SoloLectura = false;
            this.zalvovexGroupBox6.TabIndex = 3;
            this.zalvovexGroupBox6.TabStop = false;
            this.zalvovexGroupBox6.Text = "Filtro entrega de EPI\'s";
            // 
            // objZalvovexDateTimeEditorFiltro
            // 
            this.objZalvovexDateTimeEditorFiltro.Clave = false;
            this.objZalvovexDateTimeEditorFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFiltro.Location = new System.Drawing.Point(241, 16);
            this.objZalvovexDateTimeEditorFiltro.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFiltro.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFiltro.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFiltro.Name = "objZalvovexDateTimeEditorFiltro";
            this.objZalvovexDateTimeEditorFiltro.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFiltro.Size = new System.Drawing.Size(91, 21);
            this.objZalvovexDateTimeEditorFiltro.SoloLectura = false;
            this.objZalvovexDateTimeEditorFiltro.TabIndex = 10;
            // 
            // zalvovexLabel21
            // 
            this.zalvovexLabel21.Clave = false;
            this.zalvovexLabel21.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel21.Location = new System.Drawing.Point(9, 20);
            this.zalvovexLabel21.ModificableDiseño = true;
            this.zalvovexLabel21.ModificableHabilitado = true;
            this.zalvovexLabel21.ModificableVisible = true;
            this.zalvovexLabel21.Name = "zalvovexLabel21";
            this.zalvovexLabel21.ZalvovexVisible = true;
            this.zalvovexLabel21.Size = new System.Drawing.Size(254, 14);
            this.zalvovexLabel21.SoloLectura = false;
            this.zalvovexLabel21.TabIndex = 0;
            this.zalvovexLabel21.Text = "Listar equipos entregados con posterioridad al";
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexWinGridListados);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(6, 63);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(730, 375);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 2;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Listados Disponibles";
            // 
            // objZalvovexWinGridListados
            // 
            this.objZalvovexWinGridListados.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridListados.Clave = false;
            this.objZalvovexWinGridListados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridListados.EventCounter = 0;
            this.objZalvovexWinGridListados.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGridListados.ModificableDiseño = true;
            this.objZalvovexWinGridListados.ModificableHabilitado = true;
            this.objZalvovexWinGridListados.ModificableVisible = false;
            this.objZalvovexWinGridListados.Name = "objZalvovexWinGridListados";
            this.objZalvovexWinGridListados.ZalvovexVisible = true;
            this.objZalvovexWinGridListados.Size = new System.Drawing.Size(703, 339);
            this.objZalvovexWinGridListados.SoloLectura = false;
            this.objZalvovexWinGridListados.TabIndex = 0;
            this.objZalvovexWinGridListados.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridListados.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridListados_ClickCellButton);
            // 
            // objZalvovexUltraPictureBoxImagenPreliminar
            // 
            this.objZalvovexUltraPictureBoxImagenPreliminar.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxImagenPreliminar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Clave = false;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Location = new System.Drawing.Point(642, 7);
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Name = "objZalvovexUltraPictureBoxImagenPreliminar";
            this.objZalvovexUltraPictureBoxImagenPreliminar.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Size = new System.Drawing.Size(101, 72);
            this.objZalvovexUltraPictureBoxImagenPreliminar.SoloLectura = false;
            this.objZalvovexUltraPictureBoxImagenPreliminar.TabIndex = 24;
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(13, 17);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 0;
            this.objZalvovexLabelCodigo.Text = "Código";
            // 
            // objZalvovexButtonBusquedaTrabajador
            // 
            this.objZalvovexButtonBusquedaTrabajador.Clave = false;
            this.objZalvovexButtonBusquedaTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaTrabajador.Location = new System.Drawing.Point(136, 14);
            this.objZalvovexButtonBusquedaTrabajador.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaTrabajador.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaTrabajador.ModificableVisible = true;
            this.objZalvovexButtonBusquedaTrabajador.Name = "objZalvovexButtonBusquedaTrabajador";
            this.objZalvovexButtonBusquedaTrabajador.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaTrabajador.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaTrabajador.SoloLectura = false;
            this.objZalvovexButtonBusquedaTrabajador.TabIndex = 2;
            this.objZalvovexButtonBusquedaTrabajador.TabStop = false;
            this.objZalvovexButtonBusquedaTrabajador.Text = "B";
            this.objZalvovexButtonBusquedaTrabajador.Click += new System.EventHandler(this.objZalvovexButtonBusquedaTrabajador_Click);
            // 
            // objZalvovexTextEditorDescripcionCategoria
            // 
            this.objZalvovexTextEditorDescripcionCategoria.Clave = false;
            this.objZalvovexTextEditorDescripcionCategoria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCategoria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCategoria.Enabled = false;
            this.objZalvovexTextEditorDescripcionCategoria.Location = new System.Drawing.Point(347, 14);
            this.objZalvovexTextEditorDescripcionCategoria.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCategoria.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCategoria.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCategoria.Name = "objZalvovexTextEditorDescripcionCategoria";
            this.objZalvovexTextEditorDescripcionCategoria.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionCategoria.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCategoria.Size = new System.Drawing.Size(276, 21);
            this.objZalvovexTextEditorDescripcionCategoria.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionCategoria.TabIndex = 6;
            this.objZalvovexTextEditorDescripcionCategoria.TabStop = false;
            // 
            // objZalvovexGroupBoxSeleccion
            // 
            this.objZalvovexGroupBoxSeleccion.Clave = false;
            this.objZalvovexGroupBoxSeleccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexNumericEditorCodigo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorCategoria);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaCategoria);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelCategoria);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorDescripcionCategoria);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaTrabajador);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexGroupBoxSeleccion.Location = new System.Drawing.Point(5, 34);
            this.objZalvovexGroupBoxSeleccion.ModificableDiseño = true;
            this.objZalvovexGroupBoxSeleccion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxSeleccion.ModificableVisible = true;
            this.objZalvovexGroupBoxSeleccion.Name = "objZalvovexGroupBoxSeleccion";
            this.objZalvovexGroupBoxSeleccion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxSeleccion.Size = new System.Drawing.Size(631, 45);
            this.objZalvovexGroupBoxSeleccion.SoloLectura = false;
            this.objZalvovexGroupBoxSeleccion.TabIndex = 0;
            this.objZalvovexGroupBoxSeleccion.TabStop = false;
            // 
            // objZalvovexNumericEditorCodigo
            // 
            this.objZalvovexNumericEditorCodigo.Clave = false;
            this.objZalvovexNumericEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorCodigo.Location = new System.Drawing.Point(60, 15);
            this.objZalvovexNumericEditorCodigo.MaskInput = "nnnnn";
            this.objZalvovexNumericEditorCodigo.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigo.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigo.Name = "objZalvovexNumericEditorCodigo";
            this.objZalvovexNumericEditorCodigo.Nullable = true;
            this.objZalvovexNumericEditorCodigo.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigo.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexNumericEditorCodigo.SoloLectura = false;
            this.objZalvovexNumericEditorCodigo.TabIndex = 1;
            this.objZalvovexNumericEditorCodigo.Value = null;
            this.objZalvovexNumericEditorCodigo.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigo_Leave_1);
            // 
            // objZalvovexTextEditorCategoria
            // 
            this.objZalvovexTextEditorCategoria.Clave = false;
            this.objZalvovexTextEditorCategoria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCategoria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCategoria.Location = new System.Drawing.Point(236, 14);
            this.objZalvovexTextEditorCategoria.MaxLength = 10;
            this.objZalvovexTextEditorCategoria.ModificableDiseño = true;
            this.objZalvovexTextEditorCategoria.ModificableHabilitado = true;
            this.objZalvovexTextEditorCategoria.ModificableVisible = false;
            this.objZalvovexTextEditorCategoria.Name = "objZalvovexTextEditorCategoria";
            this.objZalvovexTextEditorCategoria.ZalvovexVisible = true;
            this.objZalvovexTextEditorCategoria.Size = new System.Drawing.Size(76, 21);
            this.objZalvovexTextEditorCategoria.SoloLectura = false;
            this.objZalvovexTextEditorCategoria.TabIndex = 4;
            this.objZalvovexTextEditorCategoria.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCategoria_ValueChanged);
            this.objZalvovexTextEditorCategoria.Leave += new System.EventHandler(this.objZalvovexTextEditorCategoria_Leave);
            // 
            // objZalvovexButtonBusquedaCategoria
            // 
            this.objZalvovexButtonBusquedaCategoria.Clave = false;
            this.objZalvovexButtonBusquedaCategoria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCategoria.Location = new System.Drawing.Point(316, 14);
            this.objZalvovexButtonBusquedaCategoria.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCategoria.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCategoria.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCategoria.Name = "objZalvovexButtonBusquedaCategoria";
            this.objZalvovexButtonBusquedaCategoria.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCategoria.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaCategoria.SoloLectura = false;
            this.objZalvovexButtonBusquedaCategoria.TabIndex = 5;
            this.objZalvovexButtonBusquedaCategoria.TabStop = false;
            this.objZalvovexButtonBusquedaCategoria.Text = "B";
            this.objZalvovexButtonBusquedaCategoria.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCategoria_Click);
            // 
            // objZalvovexLabelCategoria
            // 
            this.objZalvovexLabelCategoria.Clave = false;
            this.objZalvovexLabelCategoria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCategoria.Location = new System.Drawing.Point(175, 17);
            this.objZalvovexLabelCategoria.ModificableDiseño = true;
            this.objZalvovexLabelCategoria.ModificableHabilitado = true;
            this.objZalvovexLabelCategoria.ModificableVisible = true;
            this.objZalvovexLabelCategoria.Name = "objZalvovexLabelCategoria";
            this.objZalvovexLabelCategoria.ZalvovexVisible = true;
            this.objZalvovexLabelCategoria.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelCategoria.SoloLectura = false;
            this.objZalvovexLabelCategoria.TabIndex = 3;
            this.objZalvovexLabelCategoria.Text = "Categoría";
            // 
            // objZalvovexTabControlTrabajador
            // 
            this.objZalvovexTabControlTrabajador.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexTabControlTrabajador.Clave = false;
            this.objZalvovexTabControlTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlTrabajador.Controls.Add(this.UltraTabSharedControlsPage1);
            this.objZalvovexTabControlTrabajador.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlTrabajador.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControlTrabajador.Controls.Add(this.ultraTabPageControl4);
            this.objZalvovexTabControlTrabajador.Controls.Add(this.ultraTabPageControl5);
            this.objZalvovexTabControlTrabajador.Controls.Add(this.ultraTabPageControl6);
            this.objZalvovexTabControlTrabajador.Location = new System.Drawing.Point(5, 101);
            this.objZalvovexTabControlTrabajador.ModificableDiseño = true;
            this.objZalvovexTabControlTrabajador.ModificableHabilitado = true;
            this.objZalvovexTabControlTrabajador.ModificableVisible = true;
            this.objZalvovexTabControlTrabajador.Name = "objZalvovexTabControlTrabajador";
            this.objZalvovexTabControlTrabajador.SharedControlsPage = this.UltraTabSharedControlsPage1;
            this.objZalvovexTabControlTrabajador.ZalvovexVisible = true;
            this.objZalvovexTabControlTrabajador.Size = new System.Drawing.Size(747, 468);
            this.objZalvovexTabControlTrabajador.SoloLectura = false;
            this.objZalvovexTabControlTrabajador.TabIndex = 1;
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Datos Personales";
            ultraTab4.TabPage = this.ultraTabPageControl1;
            ultraTab4.Text = "Imputación de Costos";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Reconocimiento Médico";
            ultraTab6.TabPage = this.ultraTabPageControl5;
            ultraTab6.Text = "Cursillos";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "Listados";
            this.objZalvovexTabControlTrabajador.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.objZalvovexTabControlTrabajador.TabStop = false;
            this.objZalvovexTabControlTrabajador.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objZalvovexTabControlTrabajador_SelectedTabChanged);
            // 
            // UltraTabSharedControlsPage1
            // 
            this.UltraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.UltraTabSharedControlsPage1.Name = "UltraTabSharedControlsPage1";
            this.UltraTabSharedControlsPage1.Size = new System.Drawing.Size(743, 442);
            // 
            // objZalvovexButtonEliminarTrabajador
            // 
            this.objZalvovexButtonEliminarTrabajador.Clave = false;
            this.objZalvovexButtonEliminarTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminarTrabajador.Location = new System.Drawing.Point(141, 6);
            this.objZalvovexButtonEliminarTrabajador.ModificableDiseño = true;
            this.objZalvovexButtonEliminarTrabajador.ModificableHabilitado = true;
            this.objZalvovexButtonEliminarTrabajador.ModificableVisible = true;
            this.objZalvovexButtonEliminarTrabajador.Name = "objZalvovexButtonEliminarTrabajador";
            this.objZalvovexButtonEliminarTrabajador.ZalvovexVisible = true;
            this.objZalvovexButtonEliminarTrabajador.Size = new System.Drawing.Size(135, 23);
            this.objZalvovexButtonEliminarTrabajador.SoloLectura = false;
            this.objZalvovexButtonEliminarTrabajador.TabIndex = 3;
            this.objZalvovexButtonEliminarTrabajador.Text = "Eliminar Trabajador";
            this.objZalvovexButtonEliminarTrabajador.Click += new System.EventHandler(this.objZalvovexButtonEliminarTrabajador_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(602, 6);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 12;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(578, 6);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 11;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(500, 6);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 7;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(467, 6);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 6;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(529, 7);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(45, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 8;
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(591, 11);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 10;
            // 
            // objZalvovexButtonNuevoTrabajador
            // 
            this.objZalvovexButtonNuevoTrabajador.Clave = false;
            this.objZalvovexButtonNuevoTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoTrabajador.Location = new System.Drawing.Point(5, 6);
            this.objZalvovexButtonNuevoTrabajador.ModificableDiseño = true;
            this.objZalvovexButtonNuevoTrabajador.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoTrabajador.ModificableVisible = true;
            this.objZalvovexButtonNuevoTrabajador.Name = "objZalvovexButtonNuevoTrabajador";
            this.objZalvovexButtonNuevoTrabajador.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoTrabajador.Size = new System.Drawing.Size(135, 23);
            this.objZalvovexButtonNuevoTrabajador.SoloLectura = false;
            this.objZalvovexButtonNuevoTrabajador.TabIndex = 2;
            this.objZalvovexButtonNuevoTrabajador.Text = "Nuevo Trabajador";
            this.objZalvovexButtonNuevoTrabajador.Click += new System.EventHandler(this.objZalvovexButtonNuevoTrabajador_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance1;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(567, 10);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 9;
            this.objZalvovexLabelDe.Text = "de";
            this.objZalvovexLabelDe.Visible = false;
            // 
            // objZalvovexButtonRefrescarTrabajador
            // 
            this.objZalvovexButtonRefrescarTrabajador.Clave = false;
            this.objZalvovexButtonRefrescarTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescarTrabajador.Location = new System.Drawing.Point(369, 6);
            this.objZalvovexButtonRefrescarTrabajador.ModificableDiseño = true;
            this.objZalvovexButtonRefrescarTrabajador.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescarTrabajador.ModificableVisible = true;
            this.objZalvovexButtonRefrescarTrabajador.Name = "objZalvovexButtonRefrescarTrabajador";
            this.objZalvovexButtonRefrescarTrabajador.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescarTrabajador.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonRefrescarTrabajador.SoloLectura = false;
            this.objZalvovexButtonRefrescarTrabajador.TabIndex = 5;
            this.objZalvovexButtonRefrescarTrabajador.Text = "Refrescar";
            this.objZalvovexButtonRefrescarTrabajador.Click += new System.EventHandler(this.objZalvovexButtonRefrescarTrabajador_Click);
            // 
            // objZalvovexButtonConfirmarTrabajador
            // 
            this.objZalvovexButtonConfirmarTrabajador.Clave = false;
            this.objZalvovexButtonConfirmarTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmarTrabajador.Location = new System.Drawing.Point(277, 6);
            this.objZalvovexButtonConfirmarTrabajador.ModificableDiseño = true;
            this.objZalvovexButtonConfirmarTrabajador.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmarTrabajador.ModificableVisible = true;
            this.objZalvovexButtonConfirmarTrabajador.Name = "objZalvovexButtonConfirmarTrabajador";
            this.objZalvovexButtonConfirmarTrabajador.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmarTrabajador.Size = new System.Drawing.Size(91, 23);
            this.objZalvovexButtonConfirmarTrabajador.SoloLectura = false;
            this.objZalvovexButtonConfirmarTrabajador.TabIndex = 4;
            this.objZalvovexButtonConfirmarTrabajador.Text = "Confirmar";
            this.objZalvovexButtonConfirmarTrabajador.Click += new System.EventHandler(this.objZalvovexButtonConfirmarTrabajador_Click);
            // 
            // objErrorProviderCategoria
            // 
            this.objErrorProviderCategoria.ContainerControl = this;
            // 
            // objLabel_Posicion
            // 
            this.objLabel_Posicion.Location = new System.Drawing.Point(15, 84);
            this.objLabel_Posicion.Name = "objLabel_Posicion";
            this.objLabel_Posicion.Size = new System.Drawing.Size(8, 8);
            this.objLabel_Posicion.TabIndex = 13;
            // 
            // objErrorProviderRecoMed
            // 
            this.objErrorProviderRecoMed.ContainerControl = this;
            // 
            // objErrorProviderCursillos
            // 
            this.objErrorProviderCursillos.ContainerControl = this;
            // 
            // objErrorProviderPostal
            // 
            this.objErrorProviderPostal.ContainerControl = this;
            // 
            // objErrorProviderTrabajador
            // 
            this.objErrorProviderTrabajador.ContainerControl = this;
            // 
            // objErrorProviderDatosPersonales
            // 
            this.objErrorProviderDatosPersonales.ContainerControl = this;
            // 
            // objErrorProviderImpCostos
            // 
            this.objErrorProviderImpCostos.ContainerControl = this;
            // 
            // objErrorProviderRecoMedico
            // 
            this.objErrorProviderRecoMedico.ContainerControl = this;
            // 
            // objErrorProviderCursil
            // 
            this.objErrorProviderCursil.ContainerControl = this;
            // 
            // objErrorProviderObservaciones
            // 
            this.objErrorProviderObservaciones.ContainerControl = this;
            // 
            // objErrorProviderTelefonos
            // 
            this.objErrorProviderTelefonos.ContainerControl = this;
            // 
            // objErrorProviderFormacion
            // 
            this.objErrorProviderFormacion.ContainerControl = this;
            // 
            // objErrorProviderSituacionFam
            // 
            this.objErrorProviderSituacionFam.ContainerControl = this;
            // 
            // objErrorProviderImpuCosto
            // 
            this.objErrorProviderImpuCosto.ContainerControl = this;
            // 
            // objErrorProviderApellido1
            // 
            this.objErrorProviderApellido1.ContainerControl = this;
            // 
            // objErrorProviderNombre
            // 
            this.objErrorProviderNombre.ContainerControl = this;
            // 
            // objErrorProviderApellido2
            // 
            this.objErrorProviderApellido2.ContainerControl = this;
            // 
            // FormTrabajadorDatosPersonales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 575);
            this.Controls.Add(this.objLabel_Posicion);
            this.Controls.Add(this.objZalvovexButtonEliminarTrabajador);
            this.Controls.Add(this.objZalvovexUltraPictureBoxImagenPreliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexButtonNuevoTrabajador);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescarTrabajador);
            this.Controls.Add(this.objZalvovexButtonConfirmarTrabajador);
            this.Controls.Add(this.objZalvovexTabControlTrabajador);
            this.Controls.Add(this.objZalvovexGroupBoxSeleccion);
            this.Name = "FormTrabajadorDatosPersonales";
            this.Text = "Trabajador Datos Personales";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTrabajadorDatosPersonales_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTrabajadorDatosPersonales_FormClosing);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObservaciones)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTelefonos)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.zalvovexGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControlObs)).EndInit();
            this.zalvovexTabControlObs.ResumeLayout(false);
            this.zalvovexGroupBox4.ResumeLayout(false);
            this.zalvovexGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorHijos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorFormacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorSituacionFam)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            this.objZalvovexPanelProducto_4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaNac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicilio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSSeguridad)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexGroupBoxCostos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPrecioHora)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTOGastos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTKm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTDietaEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTMediaDieta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTDieta)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.zalvovexGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRecMedico)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.zalvovexGroupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCursos)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.zalvovexGroupBox6.ResumeLayout(false);
            this.zalvovexGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFiltro)).EndInit();
            this.zalvovexGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridListados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCategoria)).EndInit();
            this.objZalvovexGroupBoxSeleccion.ResumeLayout(false);
            this.objZalvovexGroupBoxSeleccion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlTrabajador)).EndInit();
            this.objZalvovexTabControlTrabajador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRecoMed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCursillos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTrabajador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDatosPersonales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImpCostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRecoMedico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCursil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObservaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTelefonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFormacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSituacionFam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImpuCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderApellido1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderApellido2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

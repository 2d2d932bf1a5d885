namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
    public partial class FormConfiguracionInformesContables : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        #region MetodosGeneradosPorElDisenador

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTree.Override ultraWinTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBox_generalTotales = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditor_nodoTotales = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexGroupBox_generalFormato = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboEditor_nodoTamaño = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexGroupBox_generalPagina = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditor_nodoSaltoPagina = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexNumeric_nodoSaltoLineas = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBox_generalLetra = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCheckEditor_nodoSubrrayado = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditor_nodoCursiva = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditor_nodoNegrita = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexGroupBox_generalDatos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditor_nodoCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumeric_nodoId = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumeric_nodoOrden = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditor_nodoDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexOptionSet_nodoTipo = new WelriTor.ZalvovexOptionSet();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGrid_cuentas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_insertarCuenta = new WelriTor.ZalvovexButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGrid_totales = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_insertarTotales = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBox_header = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCuentasEspe = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_descMaestro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_searchMaestro = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_codMaestro = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_descInforme = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditor_columnasInforme = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditor_tipoInforme = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_searchInforme = new WelriTor.ZalvovexButton();
            this.objZalvovexNumeric_codigoInforme = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_last = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_next = new WelriTor.ZalvovexButton();
            this.objZalvovexNumeric_nroreg = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButton_prev = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_first = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_eliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_nuevo = new WelriTor.ZalvovexButton();
            this.objZalvovexLabel_tope = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBox_estructura = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexPanel_estructura = new WelriTor.ZalvovexPanel();
            this.objSplitContainer = new System.Windows.Forms.SplitContainer();
            this.objZalvovexUltraTreeNodos = new Infragistics.Win.UltraWinTree.UltraTree();
            this.objZalvovexTabControl = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexButton_confirmarEstruct = new WelriTor.ZalvovexButton();
            this.objZalvovexPanel_ruta = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditor_ruta = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexGroupBox_generalTotales.SuspendLayout();
            this.objZalvovexGroupBox_generalFormato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_nodoTamaño)).BeginInit();
            this.objZalvovexGroupBox_generalPagina.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nodoSaltoLineas)).BeginInit();
            this.objZalvovexGroupBox_generalLetra.SuspendLayout();
            this.objZalvovexGroupBox_generalDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_nodoCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nodoId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nodoOrden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_nodoDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet_nodoTipo)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_cuentas)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_totales)).BeginInit();
            this.objZalvovexGroupBox_header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descMaestro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codMaestro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descInforme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_columnasInforme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_tipoInforme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_codigoInforme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nroreg)).BeginInit();
            this.objZalvovexGroupBox_estructura.SuspendLayout();
            this.objZalvovexPanel_estructura.SuspendLayout();
            this.objSplitContainer.Panel1.SuspendLayout();
            this.objSplitContainer.Panel2.SuspendLayout();
            this.objSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexUltraTreeNodos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            this.objZalvovexPanel_ruta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ruta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBox_generalTotales);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBox_generalFormato);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBox_generalDatos);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(602, 396);
            // 
            // objZalvovexGroupBox_generalTotales
            // 
            this.objZalvovexGroupBox_generalTotales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_generalTotales.Clave = false;
            this.objZalvovexGroupBox_generalTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_generalTotales.Controls.Add(this.objZalvovexCheckEditor_nodoTotales);
            this.objZalvovexGroupBox_generalTotales.Location = new System.Drawing.Point(1, 279);
            this.objZalvovexGroupBox_generalTotales.ModificableDiseño = true;
            this.objZalvovexGroupBox_generalTotales.ModificableHabilitado = true;
            this.objZalvovexGroupBox_generalTotales.ModificableVisible = true;
            this.objZalvovexGroupBox_generalTotales.Name = "objZalvovexGroupBox_generalTotales";
            this.objZalvovexGroupBox_generalTotales.ZalvovexVisible = true;
            this.objZalvovexGroupBox_generalTotales.Size = new System.Drawing.Size(598, 51);
            this.objZalvovexGroupBox_generalTotales.SoloLectura = false;
            this.objZalvovexGroupBox_generalTotales.TabIndex = 2;
            this.objZalvovexGroupBox_generalTotales.TabStop = false;
            this.objZalvovexGroupBox_generalTotales.Text = "Totales";
            // 
            // objZalvovexCheckEditor_nodoTotales
            // 
            this.objZalvovexCheckEditor_nodoTotales.Clave = false;
            this.objZalvovexCheckEditor_nodoTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditor_nodoTotales.Location = new System.Drawing.Point(17, 19);
            this.objZalvovexCheckEditor_nodoTotales.ModificableDiseño = true;
            this.objZalvovexCheckEditor_nodoTotales.ModificableHabilitado = true;
            this.objZalvovexCheckEditor_nodoTotales.ModificableVisible = true;
            this.objZalvovexCheckEditor_nodoTotales.Name = "objZalvovexCheckEditor_nodoTotales";
            this.objZalvovexCheckEditor_nodoTotales.ZalvovexVisible = true;
            this.objZalvovexCheckEditor_nodoTotales.Size = new System.Drawing.Size(116, 19);
            this.objZalvovexCheckEditor_nodoTotales.SoloLectura = false;
            this.objZalvovexCheckEditor_nodoTotales.TabIndex = 3;
            this.objZalvovexCheckEditor_nodoTotales.Text = "Imprimir Totales";
            // 
            // objZalvovexGroupBox_generalFormato
            // 
            this.objZalvovexGroupBox_generalFormato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBox_generalFormato.Clave = false;
            this.objZalvovexGroupBox_generalFormato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_generalFormato.Controls.Add(this.objZalvovexComboEditor_nodoTamaño);
            this.objZalvovexGroupBox_generalFormato.Controls.Add(this.objZalvovexGroupBox_generalPagina);
            this.objZalvovexGroupBox_generalFormato.Controls.Add(this.objZalvovexGroupBox_generalLetra);
            this.objZalvovexGroupBox_generalFormato.Location = new System.Drawing.Point(1, 144);
            this.objZalvovexGroupBox_generalFormato.ModificableDiseño = true;
            this.objZalvovexGroupBox_generalFormato.ModificableHabilitado = true;
            this.objZalvovexGroupBox_generalFormato.ModificableVisible = true;
            this.objZalvovexGroupBox_generalFormato.Name = "objZalvovexGroupBox_generalFormato";
            this.objZalvovexGroupBox_generalFormato.ZalvovexVisible = true;
            this.objZalvovexGroupBox_generalFormato.Size = new System.Drawing.Size(598, 129);
            this.objZalvovexGroupBox_generalFormato.SoloLectura = false;
            this.objZalvovexGroupBox_generalFormato.TabIndex = 1;
            this.objZalvovexGroupBox_generalFormato.TabStop = false;
            this.objZalvovexGroupBox_generalFormato.Text = "Formato de Impresión";
            // 
            // objZalvovexComboEditor_nodoTamaño
            // 
            this.objZalvovexComboEditor_nodoTamaño.Clave = false;
            this.objZalvovexComboEditor_nodoTamaño.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_nodoTamaño.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditor_nodoTamaño.Location = new System.Drawing.Point(157, 38);
            this.objZalvovexComboEditor_nodoTamaño.ModificableDiseño = true;
            this.objZalvovexComboEditor_nodoTamaño.ModificableHabilitado = true;
            this.objZalvovexComboEditor_nodoTamaño.ModificableVisible = true;
            this.objZalvovexComboEditor_nodoTamaño.Name = "objZalvovexComboEditor_nodoTamaño";
            this.objZalvovexComboEditor_nodoTamaño.ZalvovexVisible = true;
            this.objZalvovexComboEditor_nodoTamaño.Size = new System.Drawing.Size(46, 21);
            this.objZalvovexComboEditor_nodoTamaño.SoloLectura = false;
            this.objZalvovexComboEditor_nodoTamaño.TabIndex = 23;
            // 
            // objZalvovexGroupBox_generalPagina
            // 
            this.objZalvovexGroupBox_generalPagina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBox_generalPagina.Clave = false;
            this.objZalvovexGroupBox_generalPagina.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_generalPagina.Controls.Add(this.objZalvovexCheckEditor_nodoSaltoPagina);
            this.objZalvovexGroupBox_generalPagina.Controls.Add(this.objZalvovexNumeric_nodoSaltoLineas);
            this.objZalvovexGroupBox_generalPagina.Controls.Add(this.zalvovexLabel14);
            this.objZalvovexGroupBox_generalPagina.Controls.Add(this.zalvovexLabel13);
            this.objZalvovexGroupBox_generalPagina.Location = new System.Drawing.Point(219, 19);
            this.objZalvovexGroupBox_generalPagina.ModificableDiseño = true;
            this.objZalvovexGroupBox_generalPagina.ModificableHabilitado = true;
            this.objZalvovexGroupBox_generalPagina.ModificableVisible = true;
            this.objZalvovexGroupBox_generalPagina.Name = "objZalvovexGroupBox_generalPagina";
            this.objZalvovexGroupBox_generalPagina.ZalvovexVisible = true;
            this.objZalvovexGroupBox_generalPagina.Size = new System.Drawing.Size(373, 100);
            this.objZalvovexGroupBox_generalPagina.SoloLectura = false;
            this.objZalvovexGroupBox_generalPagina.TabIndex = 1;
            this.objZalvovexGroupBox_generalPagina.TabStop = false;
            this.objZalvovexGroupBox_generalPagina.Text = "Página";
            // 
            // objZalvovexCheckEditor_nodoSaltoPagina
            // 
            this.objZalvovexCheckEditor_nodoSaltoPagina.Clave = false;
            this.objZalvovexCheckEditor_nodoSaltoPagina.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditor_nodoSaltoPagina.Location = new System.Drawing.Point(170, 57);
            this.objZalvovexCheckEditor_nodoSaltoPagina.ModificableDiseño = true;
            this.objZalvovexCheckEditor_nodoSaltoPagina.ModificableHabilitado = true;
            this.objZalvovexCheckEditor_nodoSaltoPagina.ModificableVisible = true;
            this.objZalvovexCheckEditor_nodoSaltoPagina.Name = "objZalvovexCheckEditor_nodoSaltoPagina";
            this.objZalvovexCheckEditor_nodoSaltoPagina.ZalvovexVisible = true;
            this.objZalvovexCheckEditor_nodoSaltoPagina.Size = new System.Drawing.Size(34, 19);
            this.objZalvovexCheckEditor_nodoSaltoPagina.SoloLectura = false;
            this.objZalvovexCheckEditor_nodoSaltoPagina.TabIndex = 33;
            // 
            // objZalvovexNumeric_nodoSaltoLineas
            // 
            this.objZalvovexNumeric_nodoSaltoLineas.Clave = false;
            this.objZalvovexNumeric_nodoSaltoLineas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumeric_nodoSaltoLineas.Location = new System.Drawing.Point(166, 19);
            this.objZalvovexNumeric_nodoSaltoLineas.MaxValue = 99;
            this.objZalvovexNumeric_nodoSaltoLineas.MinValue = 0;
            this.objZalvovexNumeric_nodoSaltoLineas.ModificableDiseño = true;
            this.objZalvovexNumeric_nodoSaltoLineas.ModificableHabilitado = true;
            this.objZalvovexNumeric_nodoSaltoLineas.ModificableVisible = true;
            this.objZalvovexNumeric_nodoSaltoLineas.Name = "objZalvovexNumeric_nodoSaltoLineas";
            this.objZalvovexNumeric_nodoSaltoLineas.PromptChar = ' ';
            this.objZalvovexNumeric_nodoSaltoLineas.ZalvovexVisible = true;
            this.objZalvovexNumeric_nodoSaltoLineas.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumeric_nodoSaltoLineas.SoloLectura = false;
            this.objZalvovexNumeric_nodoSaltoLineas.TabIndex = 30;
            // 
            // zalvovexLabel14
            // 
            this.zalvovexLabel14.Clave = false;
            this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel14.Location = new System.Drawing.Point(6, 59);
            this.zalvovexLabel14.ModificableDiseño = true;
            this.zalvovexLabel14.ModificableHabilitado = true;
            this.zalvovexLabel14.ModificableVisible = true;
            this.zalvovexLabel14.Name = "zalvovexLabel14";
            this.zalvovexLabel14.ZalvovexVisible = true;
            this.zalvovexLabel14.Size = new System.Drawing.Size(174, 14);
            this.zalvovexLabel14.SoloLectura = false;
            this.zalvovexLabel14.TabIndex = 29;
            this.zalvovexLabel14.Text = "Salto de página luego de imprimir";
            // 
            // zalvovexLabel13
            // 
            this.zalvovexLabel13.Clave = false;
            this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel13.Location = new System.Drawing.Point(6, 22);
            this.zalvovexLabel13.ModificableDiseño = true;
            this.zalvovexLabel13.ModificableHabilitado = true;
            this.zalvovexLabel13.ModificableVisible = true;
            this.zalvovexLabel13.Name = "zalvovexLabel13";
            this.zalvovexLabel13.ZalvovexVisible = true;
            this.zalvovexLabel13.Size = new System.Drawing.Size(174, 14);
            this.zalvovexLabel13.SoloLectura = false;
            this.zalvovexLabel13.TabIndex = 28;
            this.zalvovexLabel13.Text = "Lineas a saltar luego de imprimir";
            // 
            // objZalvovexGroupBox_generalLetra
            // 
            this.objZalvovexGroupBox_generalLetra.Clave = false;
            this.objZalvovexGroupBox_generalLetra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_generalLetra.Controls.Add(this.zalvovexLabel12);
            this.objZalvovexGroupBox_generalLetra.Controls.Add(this.objZalvovexCheckEditor_nodoSubrrayado);
            this.objZalvovexGroupBox_generalLetra.Controls.Add(this.objZalvovexCheckEditor_nodoCursiva);
            this.objZalvovexGroupBox_generalLetra.Controls.Add(this.objZalvovexCheckEditor_nodoNegrita);
            this.objZalvovexGroupBox_generalLetra.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexGroupBox_generalLetra.ModificableDiseño = true;
            this.objZalvovexGroupBox_generalLetra.ModificableHabilitado = true;
            this.objZalvovexGroupBox_generalLetra.ModificableVisible = true;
            this.objZalvovexGroupBox_generalLetra.Name = "objZalvovexGroupBox_generalLetra";
            this.objZalvovexGroupBox_generalLetra.ZalvovexVisible = true;
            this.objZalvovexGroupBox_generalLetra.Size = new System.Drawing.Size(207, 100);
            this.objZalvovexGroupBox_generalLetra.SoloLectura = false;
            this.objZalvovexGroupBox_generalLetra.TabIndex = 0;
            this.objZalvovexGroupBox_generalLetra.TabStop = false;
            this.objZalvovexGroupBox_generalLetra.Text = "Letra";
            // 
            // zalvovexLabel12
            // 
            this.zalvovexLabel12.Clave = false;
            this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel12.Location = new System.Drawing.Point(104, 23);
            this.zalvovexLabel12.ModificableDiseño = true;
            this.zalvovexLabel12.ModificableHabilitado = true;
            this.zalvovexLabel12.ModificableVisible = true;
            this.zalvovexLabel12.Name = "zalvovexLabel12";
            this.zalvovexLabel12.ZalvovexVisible = true;
            this.zalvovexLabel12.Size = new System.Drawing.Size(50, 17);
            this.zalvovexLabel12.SoloLectura = false;
            this.zalvovexLabel12.TabIndex = 32;
            this.zalvovexLabel12.Text = "Tamaño";
            // 
            // objZalvovexCheckEditor_nodoSubrrayado
            // 
            this.objZalvovexCheckEditor_nodoSubrrayado.Clave = false;
            this.objZalvovexCheckEditor_nodoSubrrayado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditor_nodoSubrrayado.Location = new System.Drawing.Point(12, 70);
            this.objZalvovexCheckEditor_nodoSubrrayado.ModificableDiseño = true;
            this.objZalvovexCheckEditor_nodoSubrrayado.ModificableHabilitado = true;
            this.objZalvovexCheckEditor_nodoSubrrayado.ModificableVisible = true;
            this.objZalvovexCheckEditor_nodoSubrrayado.Name = "objZalvovexCheckEditor_nodoSubrrayado";
            this.objZalvovexCheckEditor_nodoSubrrayado.ZalvovexVisible = true;
            this.objZalvovexCheckEditor_nodoSubrrayado.Size = new System.Drawing.Size(84, 19);
            this.objZalvovexCheckEditor_nodoSubrrayado.SoloLectura = false;
            this.objZalvovexCheckEditor_nodoSubrrayado.TabIndex = 2;
            this.objZalvovexCheckEditor_nodoSubrrayado.Text = "Subrrayado";
            // 
            // objZalvovexCheckEditor_nodoCursiva
            // 
            this.objZalvovexCheckEditor_nodoCursiva.Clave = false;
            this.objZalvovexCheckEditor_nodoCursiva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditor_nodoCursiva.Location = new System.Drawing.Point(12, 45);
            this.objZalvovexCheckEditor_nodoCursiva.ModificableDiseño = true;
            this.objZalvovexCheckEditor_nodoCursiva.ModificableHabilitado = true;
            this.objZalvovexCheckEditor_nodoCursiva.ModificableVisible = true;
            this.objZalvovexCheckEditor_nodoCursiva.Name = "objZalvovexCheckEditor_nodoCursiva";
            this.objZalvovexCheckEditor_nodoCursiva.ZalvovexVisible = true;
            this.objZalvovexCheckEditor_nodoCursiva.Size = new System.Drawing.Size(63, 20);
            this.objZalvovexCheckEditor_nodoCursiva.SoloLectura = false;
            this.objZalvovexCheckEditor_nodoCursiva.TabIndex = 1;
            this.objZalvovexCheckEditor_nodoCursiva.Text = "Cursiva";
            // 
            // objZalvovexCheckEditor_nodoNegrita
            // 
            this.objZalvovexCheckEditor_nodoNegrita.Clave = false;
            this.objZalvovexCheckEditor_nodoNegrita.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditor_nodoNegrita.Location = new System.Drawing.Point(12, 20);
            this.objZalvovexCheckEditor_nodoNegrita.ModificableDiseño = true;
            this.objZalvovexCheckEditor_nodoNegrita.ModificableHabilitado = true;
            this.objZalvovexCheckEditor_nodoNegrita.ModificableVisible = true;
            this.objZalvovexCheckEditor_nodoNegrita.Name = "objZalvovexCheckEditor_nodoNegrita";
            this.objZalvovexCheckEditor_nodoNegrita.ZalvovexVisible = true;
            this.objZalvovexCheckEditor_nodoNegrita.Size = new System.Drawing.Size(65, 20);
            this.objZalvovexCheckEditor_nodoNegrita.SoloLectura = false;
            this.objZalvovexCheckEditor_nodoNegrita.TabIndex = 0;
            this.objZalvovexCheckEditor_nodoNegrita.Text = "Negrita";
            // 
            // objZalvovexGroupBox_generalDatos
            // 
            this.objZalvovexGroupBox_generalDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBox_generalDatos.Clave = false;
            this.objZalvovexGroupBox_generalDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.objZalvovexTextEditor_nodoCodigo);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.objZalvovexNumeric_nodoId);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.objZalvovexNumeric_nodoOrden);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.objZalvovexTextEditor_nodoDesc);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.objZalvovexOptionSet_nodoTipo);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.zalvovexLabel11);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.zalvovexLabel10);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.zalvovexLabel9);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.zalvovexLabel8);
            this.objZalvovexGroupBox_generalDatos.Controls.Add(this.zalvovexLabel7);
            this.objZalvovexGroupBox_generalDatos.Location = new System.Drawing.Point(1, 3);
            this.objZalvovexGroupBox_generalDatos.ModificableDiseño = true;
            this.objZalvovexGroupBox_generalDatos.ModificableHabilitado = true;
            this.objZalvovexGroupBox_generalDatos.ModificableVisible = true;
            this.objZalvovexGroupBox_generalDatos.Name = "objZalvovexGroupBox_generalDatos";
            this.objZalvovexGroupBox_generalDatos.ZalvovexVisible = true;
            this.objZalvovexGroupBox_generalDatos.Size = new System.Drawing.Size(598, 135);
            this.objZalvovexGroupBox_generalDatos.SoloLectura = false;
            this.objZalvovexGroupBox_generalDatos.TabIndex = 0;
            this.objZalvovexGroupBox_generalDatos.TabStop = false;
            this.objZalvovexGroupBox_generalDatos.Text = "Datos";
            // 
            // objZalvovexTextEditor_nodoCodigo
            // 
            this.objZalvovexTextEditor_nodoCodigo.Clave = false;
            this.objZalvovexTextEditor_nodoCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_nodoCodigo.Location = new System.Drawing.Point(93, 44);
            this.objZalvovexTextEditor_nodoCodigo.MaxLength = 6;
            this.objZalvovexTextEditor_nodoCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditor_nodoCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditor_nodoCodigo.ModificableVisible = true;
            this.objZalvovexTextEditor_nodoCodigo.Name = "objZalvovexTextEditor_nodoCodigo";
            this.objZalvovexTextEditor_nodoCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditor_nodoCodigo.Size = new System.Drawing.Size(67, 21);
            this.objZalvovexTextEditor_nodoCodigo.SoloLectura = false;
            this.objZalvovexTextEditor_nodoCodigo.TabIndex = 23;
            // 
            // objZalvovexNumeric_nodoId
            // 
            this.objZalvovexNumeric_nodoId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexNumeric_nodoId.Clave = false;
            this.objZalvovexNumeric_nodoId.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumeric_nodoId.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumeric_nodoId.Enabled = false;
            this.objZalvovexNumeric_nodoId.Location = new System.Drawing.Point(501, 15);
            this.objZalvovexNumeric_nodoId.ModificableDiseño = true;
            this.objZalvovexNumeric_nodoId.ModificableHabilitado = true;
            this.objZalvovexNumeric_nodoId.ModificableVisible = false;
            this.objZalvovexNumeric_nodoId.Name = "objZalvovexNumeric_nodoId";
            this.objZalvovexNumeric_nodoId.PromptChar = ' ';
            this.objZalvovexNumeric_nodoId.ReadOnly = true;
            this.objZalvovexNumeric_nodoId.ZalvovexVisible = true;
            this.objZalvovexNumeric_nodoId.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumeric_nodoId.SoloLectura = true;
            this.objZalvovexNumeric_nodoId.TabIndex = 33;
            // 
            // objZalvovexNumeric_nodoOrden
            // 
            this.objZalvovexNumeric_nodoOrden.Clave = false;
            this.objZalvovexNumeric_nodoOrden.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumeric_nodoOrden.Location = new System.Drawing.Point(177, 106);
            this.objZalvovexNumeric_nodoOrden.MaxValue = 9999;
            this.objZalvovexNumeric_nodoOrden.ModificableDiseño = true;
            this.objZalvovexNumeric_nodoOrden.ModificableHabilitado = true;
            this.objZalvovexNumeric_nodoOrden.ModificableVisible = true;
            this.objZalvovexNumeric_nodoOrden.Name = "objZalvovexNumeric_nodoOrden";
            this.objZalvovexNumeric_nodoOrden.PromptChar = ' ';
            this.objZalvovexNumeric_nodoOrden.ZalvovexVisible = true;
            this.objZalvovexNumeric_nodoOrden.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumeric_nodoOrden.SoloLectura = false;
            this.objZalvovexNumeric_nodoOrden.TabIndex = 32;
            // 
            // objZalvovexTextEditor_nodoDesc
            // 
            this.objZalvovexTextEditor_nodoDesc.Clave = false;
            this.objZalvovexTextEditor_nodoDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_nodoDesc.Location = new System.Drawing.Point(93, 75);
            this.objZalvovexTextEditor_nodoDesc.ModificableDiseño = true;
            this.objZalvovexTextEditor_nodoDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditor_nodoDesc.ModificableVisible = true;
            this.objZalvovexTextEditor_nodoDesc.Name = "objZalvovexTextEditor_nodoDesc";
            this.objZalvovexTextEditor_nodoDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditor_nodoDesc.Size = new System.Drawing.Size(352, 21);
            this.objZalvovexTextEditor_nodoDesc.SoloLectura = false;
            this.objZalvovexTextEditor_nodoDesc.TabIndex = 29;
            // 
            // objZalvovexOptionSet_nodoTipo
            // 
            this.objZalvovexOptionSet_nodoTipo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSet_nodoTipo.Clave = false;
            this.objZalvovexOptionSet_nodoTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexOptionSet_nodoTipo.Enabled = false;
            valueListItem1.DataValue = NODO_NIVEL;
            valueListItem1.DisplayText = "Nivel";
            valueListItem2.DataValue = NODO_DETALLE;
            valueListItem2.DisplayText = "Detalle";
            valueListItem3.DataValue = NODO_TOTAL;
            valueListItem3.DisplayText = "Total";
            this.objZalvovexOptionSet_nodoTipo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.objZalvovexOptionSet_nodoTipo.ItemSpacingHorizontal = 10;
            this.objZalvovexOptionSet_nodoTipo.Location = new System.Drawing.Point(93, 20);
            this.objZalvovexOptionSet_nodoTipo.ModificableDiseño = true;
            this.objZalvovexOptionSet_nodoTipo.ModificableHabilitado = true;
            this.objZalvovexOptionSet_nodoTipo.ModificableVisible = true;
            this.objZalvovexOptionSet_nodoTipo.Name = "objZalvovexOptionSet_nodoTipo";
            this.objZalvovexOptionSet_nodoTipo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.objZalvovexOptionSet_nodoTipo.ZalvovexVisible = true;
            this.objZalvovexOptionSet_nodoTipo.Size = new System.Drawing.Size(179, 16);
            this.objZalvovexOptionSet_nodoTipo.SoloLectura = false;
            this.objZalvovexOptionSet_nodoTipo.TabIndex = 28;
            this.objZalvovexOptionSet_nodoTipo.TabStop = false;
            this.objZalvovexOptionSet_nodoTipo.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexOptionSet_nodoTipo.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(17, 110);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(167, 17);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 27;
            this.zalvovexLabel11.Text = "Orden dentro del nivel superior";
            // 
            // zalvovexLabel10
            // 
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(17, 78);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(70, 17);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 26;
            this.zalvovexLabel10.Text = "Descripción";
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(17, 47);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(50, 17);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 25;
            this.zalvovexLabel9.Text = "Código";
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(477, 19);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(50, 17);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 24;
            this.zalvovexLabel8.Text = "Id";
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(17, 19);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(50, 17);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 23;
            this.zalvovexLabel7.Text = "Tipo";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGrid_cuentas);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButton_insertarCuenta);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(602, 396);
            // 
            // objZalvovexWinGrid_cuentas
            // 
            this.objZalvovexWinGrid_cuentas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_cuentas.Clave = false;
            this.objZalvovexWinGrid_cuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_cuentas.EventCounter = 0;
            this.objZalvovexWinGrid_cuentas.Location = new System.Drawing.Point(3, 32);
            this.objZalvovexWinGrid_cuentas.ModificableDiseño = true;
            this.objZalvovexWinGrid_cuentas.ModificableHabilitado = true;
            this.objZalvovexWinGrid_cuentas.ModificableVisible = true;
            this.objZalvovexWinGrid_cuentas.Name = "objZalvovexWinGrid_cuentas";
            this.objZalvovexWinGrid_cuentas.ZalvovexVisible = true;
            this.objZalvovexWinGrid_cuentas.Size = new System.Drawing.Size(596, 361);
            this.objZalvovexWinGrid_cuentas.SoloLectura = false;
            this.objZalvovexWinGrid_cuentas.TabIndex = 6;
            this.objZalvovexWinGrid_cuentas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_cuentas_ClickCellButton);
            this.objZalvovexWinGrid_cuentas.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_cuentas_AfterCellUpdate);
            // 
            // objZalvovexButton_insertarCuenta
            // 
            this.objZalvovexButton_insertarCuenta.Clave = false;
            this.objZalvovexButton_insertarCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_insertarCuenta.Location = new System.Drawing.Point(3, 3);
            this.objZalvovexButton_insertarCuenta.ModificableDiseño = true;
            this.objZalvovexButton_insertarCuenta.ModificableHabilitado = true;
            this.objZalvovexButton_insertarCuenta.ModificableVisible = true;
            this.objZalvovexButton_insertarCuenta.Name = "objZalvovexButton_insertarCuenta";
            this.objZalvovexButton_insertarCuenta.ZalvovexVisible = true;
            this.objZalvovexButton_insertarCuenta.Size = new System.Drawing.Size(107, 23);
            this.objZalvovexButton_insertarCuenta.SoloLectura = false;
            this.objZalvovexButton_insertarCuenta.TabIndex = 5;
            this.objZalvovexButton_insertarCuenta.Text = "Insertar [F7]";
            this.objZalvovexButton_insertarCuenta.Click += new System.EventHandler(this.objZalvovexButton_insertarCuenta_Click);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGrid_totales);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButton_insertarTotales);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(602, 396);
            // 
            // objZalvovexWinGrid_totales
            // 
            this.objZalvovexWinGrid_totales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_totales.Clave = false;
            this.objZalvovexWinGrid_totales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_totales.EventCounter = 0;
            this.objZalvovexWinGrid_totales.Location = new System.Drawing.Point(1, 32);
            this.objZalvovexWinGrid_totales.ModificableDiseño = true;
            this.objZalvovexWinGrid_totales.ModificableHabilitado = true;
            this.objZalvovexWinGrid_totales.ModificableVisible = true;
            this.objZalvovexWinGrid_totales.Name = "objZalvovexWinGrid_totales";
            this.objZalvovexWinGrid_totales.ZalvovexVisible = true;
            this.objZalvovexWinGrid_totales.Size = new System.Drawing.Size(598, 361);
            this.objZalvovexWinGrid_totales.SoloLectura = false;
            this.objZalvovexWinGrid_totales.TabIndex = 7;
            this.objZalvovexWinGrid_totales.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_totales_ClickCellButton);
            this.objZalvovexWinGrid_totales.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_totales_AfterCellUpdate);
            // 
            // objZalvovexButton_insertarTotales
            // 
            this.objZalvovexButton_insertarTotales.Clave = false;
            this.objZalvovexButton_insertarTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_insertarTotales.Location = new System.Drawing.Point(3, 3);
            this.objZalvovexButton_insertarTotales.ModificableDiseño = true;
            this.objZalvovexButton_insertarTotales.ModificableHabilitado = true;
            this.objZalvovexButton_insertarTotales.ModificableVisible = true;
            this.objZalvovexButton_insertarTotales.Name = "objZalvovexButton_insertarTotales";
            this.objZalvovexButton_insertarTotales.ZalvovexVisible = true;
            this.objZalvovexButton_insertarTotales.Size = new System.Drawing.Size(107, 23);
            this.objZalvovexButton_insertarTotales.SoloLectura = false;
            this.objZalvovexButton_insertarTotales.TabIndex = 6;
            this.objZalvovexButton_insertarTotales.Text = "Insertar [F7]";
            this.objZalvovexButton_insertarTotales.Click += new System.EventHandler(this.objZalvovexButton_insertarTotales_Click);
            // 
            // objZalvovexGroupBox_header
            // 
            this.objZalvovexGroupBox_header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_header.Clave = false;
            this.objZalvovexGroupBox_header.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButtonCuentasEspe);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexTextEditor_descMaestro);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_searchMaestro);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexTextEditor_codMaestro);
            this.objZalvovexGroupBox_header.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexTextEditor_descInforme);
            this.objZalvovexGroupBox_header.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexComboEditor_columnasInforme);
            this.objZalvovexGroupBox_header.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexComboEditor_tipoInforme);
            this.objZalvovexGroupBox_header.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_searchInforme);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexNumeric_codigoInforme);
            this.objZalvovexGroupBox_header.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_last);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_next);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexNumeric_nroreg);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_prev);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_first);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_eliminar);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_refrescar);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_confirmar);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexButton_nuevo);
            this.objZalvovexGroupBox_header.Controls.Add(this.objZalvovexLabel_tope);
            this.objZalvovexGroupBox_header.Location = new System.Drawing.Point(12, 12);
            this.objZalvovexGroupBox_header.ModificableDiseño = true;
            this.objZalvovexGroupBox_header.ModificableHabilitado = true;
            this.objZalvovexGroupBox_header.ModificableVisible = true;
            this.objZalvovexGroupBox_header.Name = "objZalvovexGroupBox_header";
            this.objZalvovexGroupBox_header.ZalvovexVisible = true;
            this.objZalvovexGroupBox_header.Size = new System.Drawing.Size(935, 153);
            this.objZalvovexGroupBox_header.SoloLectura = false;
            this.objZalvovexGroupBox_header.TabIndex = 0;
            this.objZalvovexGroupBox_header.TabStop = false;
            // 
            // objZalvovexButtonCuentasEspe
            // 
            this.objZalvovexButtonCuentasEspe.Clave = false;
            this.objZalvovexButtonCuentasEspe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCuentasEspe.Enabled = false;
            this.objZalvovexButtonCuentasEspe.Location = new System.Drawing.Point(468, 110);
            this.objZalvovexButtonCuentasEspe.ModificableDiseño = true;
            this.objZalvovexButtonCuentasEspe.ModificableHabilitado = true;
            this.objZalvovexButtonCuentasEspe.ModificableVisible = true;
            this.objZalvovexButtonCuentasEspe.Name = "objZalvovexButtonCuentasEspe";
            this.objZalvovexButtonCuentasEspe.ZalvovexVisible = true;
            this.objZalvovexButtonCuentasEspe.Size = new System.Drawing.Size(127, 23);
            this.objZalvovexButtonCuentasEspe.SoloLectura = false;
            this.objZalvovexButtonCuentasEspe.TabIndex = 23;
            this.objZalvovexButtonCuentasEspe.Text = "Cuentas Especiales";
            this.objZalvovexButtonCuentasEspe.Click += new System.EventHandler(this.objZalvovexButtonCuentasEspe_Click);
            // 
            // objZalvovexTextEditor_descMaestro
            // 
            this.objZalvovexTextEditor_descMaestro.Clave = false;
            this.objZalvovexTextEditor_descMaestro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_descMaestro.Enabled = false;
            this.objZalvovexTextEditor_descMaestro.Location = new System.Drawing.Point(197, 111);
            this.objZalvovexTextEditor_descMaestro.ModificableDiseño = true;
            this.objZalvovexTextEditor_descMaestro.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descMaestro.ModificableVisible = false;
            this.objZalvovexTextEditor_descMaestro.Name = "objZalvovexTextEditor_descMaestro";
            this.objZalvovexTextEditor_descMaestro.ReadOnly = true;
            this.objZalvovexTextEditor_descMaestro.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descMaestro.Size = new System.Drawing.Size(265, 21);
            this.objZalvovexTextEditor_descMaestro.SoloLectura = true;
            this.objZalvovexTextEditor_descMaestro.TabIndex = 21;
            this.objZalvovexTextEditor_descMaestro.TabStop = false;
            // 
            // objZalvovexButton_searchMaestro
            // 
            this.objZalvovexButton_searchMaestro.Clave = false;
            this.objZalvovexButton_searchMaestro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_searchMaestro.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButton_searchMaestro.Location = new System.Drawing.Point(164, 110);
            this.objZalvovexButton_searchMaestro.ModificableDiseño = true;
            this.objZalvovexButton_searchMaestro.ModificableHabilitado = true;
            this.objZalvovexButton_searchMaestro.ModificableVisible = true;
            this.objZalvovexButton_searchMaestro.Name = "objZalvovexButton_searchMaestro";
            this.objZalvovexButton_searchMaestro.ZalvovexVisible = true;
            this.objZalvovexButton_searchMaestro.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButton_searchMaestro.SoloLectura = false;
            this.objZalvovexButton_searchMaestro.TabIndex = 20;
            this.objZalvovexButton_searchMaestro.Click += new System.EventHandler(this.objZalvovexButton_searchMaestro_Click);
            // 
            // objZalvovexTextEditor_codMaestro
            // 
            this.objZalvovexTextEditor_codMaestro.Clave = false;
            this.objZalvovexTextEditor_codMaestro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_codMaestro.Location = new System.Drawing.Point(110, 111);
            this.objZalvovexTextEditor_codMaestro.ModificableDiseño = true;
            this.objZalvovexTextEditor_codMaestro.ModificableHabilitado = true;
            this.objZalvovexTextEditor_codMaestro.ModificableVisible = true;
            this.objZalvovexTextEditor_codMaestro.Name = "objZalvovexTextEditor_codMaestro";
            this.objZalvovexTextEditor_codMaestro.ZalvovexVisible = true;
            this.objZalvovexTextEditor_codMaestro.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexTextEditor_codMaestro.SoloLectura = false;
            this.objZalvovexTextEditor_codMaestro.TabIndex = 19;
            this.objZalvovexTextEditor_codMaestro.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditor_codMaestro_AfterExitEditMode);
            this.objZalvovexTextEditor_codMaestro.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.objZalvovexTextEditor_codMaestro_BeforeEnterEditMode);
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(8, 115);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(110, 23);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 18;
            this.zalvovexLabel5.Text = "Maestro de Cuentas";
            // 
            // objZalvovexTextEditor_descInforme
            // 
            this.objZalvovexTextEditor_descInforme.Clave = false;
            this.objZalvovexTextEditor_descInforme.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_descInforme.Location = new System.Drawing.Point(110, 80);
            this.objZalvovexTextEditor_descInforme.ModificableDiseño = true;
            this.objZalvovexTextEditor_descInforme.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descInforme.ModificableVisible = true;
            this.objZalvovexTextEditor_descInforme.Name = "objZalvovexTextEditor_descInforme";
            this.objZalvovexTextEditor_descInforme.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descInforme.Size = new System.Drawing.Size(352, 21);
            this.objZalvovexTextEditor_descInforme.SoloLectura = false;
            this.objZalvovexTextEditor_descInforme.TabIndex = 17;
            this.objZalvovexTextEditor_descInforme.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditor_descInforme_AfterExitEditMode);
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(8, 84);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(76, 13);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 16;
            this.zalvovexLabel4.Text = "Descripción";
            // 
            // objZalvovexComboEditor_columnasInforme
            // 
            this.objZalvovexComboEditor_columnasInforme.Clave = false;
            this.objZalvovexComboEditor_columnasInforme.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_columnasInforme.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditor_columnasInforme.Location = new System.Drawing.Point(521, 47);
            this.objZalvovexComboEditor_columnasInforme.ModificableDiseño = true;
            this.objZalvovexComboEditor_columnasInforme.ModificableHabilitado = true;
            this.objZalvovexComboEditor_columnasInforme.ModificableVisible = true;
            this.objZalvovexComboEditor_columnasInforme.Name = "objZalvovexComboEditor_columnasInforme";
            this.objZalvovexComboEditor_columnasInforme.ZalvovexVisible = true;
            this.objZalvovexComboEditor_columnasInforme.Size = new System.Drawing.Size(200, 21);
            this.objZalvovexComboEditor_columnasInforme.SoloLectura = false;
            this.objZalvovexComboEditor_columnasInforme.TabIndex = 15;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(469, 51);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(94, 17);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 14;
            this.zalvovexLabel3.Text = "Columnas";
            // 
            // objZalvovexComboEditor_tipoInforme
            // 
            this.objZalvovexComboEditor_tipoInforme.Clave = false;
            this.objZalvovexComboEditor_tipoInforme.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_tipoInforme.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditor_tipoInforme.Location = new System.Drawing.Point(265, 48);
            this.objZalvovexComboEditor_tipoInforme.ModificableDiseño = true;
            this.objZalvovexComboEditor_tipoInforme.ModificableHabilitado = true;
            this.objZalvovexComboEditor_tipoInforme.ModificableVisible = true;
            this.objZalvovexComboEditor_tipoInforme.Name = "objZalvovexComboEditor_tipoInforme";
            this.objZalvovexComboEditor_tipoInforme.ZalvovexVisible = true;
            this.objZalvovexComboEditor_tipoInforme.Size = new System.Drawing.Size(197, 21);
            this.objZalvovexComboEditor_tipoInforme.SoloLectura = false;
            this.objZalvovexComboEditor_tipoInforme.TabIndex = 13;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(197, 51);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(94, 17);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 12;
            this.zalvovexLabel2.Text = "Tipo Informe";
            // 
            // objZalvovexButton_searchInforme
            // 
            this.objZalvovexButton_searchInforme.Clave = false;
            this.objZalvovexButton_searchInforme.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_searchInforme.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButton_searchInforme.Location = new System.Drawing.Point(164, 47);
            this.objZalvovexButton_searchInforme.ModificableDiseño = true;
            this.objZalvovexButton_searchInforme.ModificableHabilitado = true;
            this.objZalvovexButton_searchInforme.ModificableVisible = true;
            this.objZalvovexButton_searchInforme.Name = "objZalvovexButton_searchInforme";
            this.objZalvovexButton_searchInforme.ZalvovexVisible = true;
            this.objZalvovexButton_searchInforme.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButton_searchInforme.SoloLectura = false;
            this.objZalvovexButton_searchInforme.TabIndex = 11;
            this.objZalvovexButton_searchInforme.Click += new System.EventHandler(this.objZalvovexButton_searchInforme_Click);
            // 
            // objZalvovexNumeric_codigoInforme
            // 
            this.objZalvovexNumeric_codigoInforme.Clave = false;
            this.objZalvovexNumeric_codigoInforme.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumeric_codigoInforme.Enabled = false;
            this.objZalvovexNumeric_codigoInforme.Location = new System.Drawing.Point(110, 48);
            this.objZalvovexNumeric_codigoInforme.ModificableDiseño = true;
            this.objZalvovexNumeric_codigoInforme.ModificableHabilitado = true;
            this.objZalvovexNumeric_codigoInforme.ModificableVisible = false;
            this.objZalvovexNumeric_codigoInforme.Name = "objZalvovexNumeric_codigoInforme";
            this.objZalvovexNumeric_codigoInforme.PromptChar = ' ';
            this.objZalvovexNumeric_codigoInforme.ReadOnly = true;
            this.objZalvovexNumeric_codigoInforme.ZalvovexVisible = true;
            this.objZalvovexNumeric_codigoInforme.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumeric_codigoInforme.SoloLectura = true;
            this.objZalvovexNumeric_codigoInforme.TabIndex = 10;
            this.objZalvovexNumeric_codigoInforme.TabStop = false;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 52);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(50, 17);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 9;
            this.zalvovexLabel1.Text = "Código";
            // 
            // objZalvovexButton_last
            // 
            this.objZalvovexButton_last.Clave = false;
            this.objZalvovexButton_last.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_last.Location = new System.Drawing.Point(668, 13);
            this.objZalvovexButton_last.ModificableDiseño = true;
            this.objZalvovexButton_last.ModificableHabilitado = true;
            this.objZalvovexButton_last.ModificableVisible = true;
            this.objZalvovexButton_last.Name = "objZalvovexButton_last";
            this.objZalvovexButton_last.ZalvovexVisible = true;
            this.objZalvovexButton_last.Size = new System.Drawing.Size(25, 23);
            this.objZalvovexButton_last.SoloLectura = false;
            this.objZalvovexButton_last.TabIndex = 8;
            this.objZalvovexButton_last.Click += new System.EventHandler(this.objZalvovexButton_last_Click);
            // 
            // objZalvovexButton_next
            // 
            this.objZalvovexButton_next.Clave = false;
            this.objZalvovexButton_next.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_next.Location = new System.Drawing.Point(640, 13);
            this.objZalvovexButton_next.ModificableDiseño = true;
            this.objZalvovexButton_next.ModificableHabilitado = true;
            this.objZalvovexButton_next.ModificableVisible = true;
            this.objZalvovexButton_next.Name = "objZalvovexButton_next";
            this.objZalvovexButton_next.ZalvovexVisible = true;
            this.objZalvovexButton_next.Size = new System.Drawing.Size(25, 23);
            this.objZalvovexButton_next.SoloLectura = false;
            this.objZalvovexButton_next.TabIndex = 7;
            this.objZalvovexButton_next.Click += new System.EventHandler(this.objZalvovexButton_next_Click);
            // 
            // objZalvovexNumeric_nroreg
            // 
            this.objZalvovexNumeric_nroreg.Clave = false;
            this.objZalvovexNumeric_nroreg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumeric_nroreg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumeric_nroreg.Enabled = false;
            this.objZalvovexNumeric_nroreg.Location = new System.Drawing.Point(556, 14);
            this.objZalvovexNumeric_nroreg.MaskInput = "nnnn";
            this.objZalvovexNumeric_nroreg.ModificableDiseño = true;
            this.objZalvovexNumeric_nroreg.ModificableHabilitado = true;
            this.objZalvovexNumeric_nroreg.ModificableVisible = false;
            this.objZalvovexNumeric_nroreg.Name = "objZalvovexNumeric_nroreg";
            this.objZalvovexNumeric_nroreg.PromptChar = ' ';
            this.objZalvovexNumeric_nroreg.ReadOnly = true;
            this.objZalvovexNumeric_nroreg.ZalvovexVisible = true;
            this.objZalvovexNumeric_nroreg.Size = new System.Drawing.Size(35, 21);
            this.objZalvovexNumeric_nroreg.SoloLectura = true;
            this.objZalvovexNumeric_nroreg.TabIndex = 6;
            // 
            // objZalvovexButton_prev
            // 
            this.objZalvovexButton_prev.Clave = false;
            this.objZalvovexButton_prev.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_prev.Location = new System.Drawing.Point(526, 13);
            this.objZalvovexButton_prev.ModificableDiseño = true;
            this.objZalvovexButton_prev.ModificableHabilitado = true;
            this.objZalvovexButton_prev.ModificableVisible = true;
            this.objZalvovexButton_prev.Name = "objZalvovexButton_prev";
            this.objZalvovexButton_prev.ZalvovexVisible = true;
            this.objZalvovexButton_prev.Size = new System.Drawing.Size(25, 23);
            this.objZalvovexButton_prev.SoloLectura = false;
            this.objZalvovexButton_prev.TabIndex = 5;
            this.objZalvovexButton_prev.Click += new System.EventHandler(this.objZalvovexButton_prev_Click);
            // 
            // objZalvovexButton_first
            // 
            this.objZalvovexButton_first.Clave = false;
            this.objZalvovexButton_first.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_first.Location = new System.Drawing.Point(498, 13);
            this.objZalvovexButton_first.ModificableDiseño = true;
            this.objZalvovexButton_first.ModificableHabilitado = true;
            this.objZalvovexButton_first.ModificableVisible = true;
            this.objZalvovexButton_first.Name = "objZalvovexButton_first";
            this.objZalvovexButton_first.ZalvovexVisible = true;
            this.objZalvovexButton_first.Size = new System.Drawing.Size(25, 23);
            this.objZalvovexButton_first.SoloLectura = false;
            this.objZalvovexButton_first.TabIndex = 4;
            this.objZalvovexButton_first.Click += new System.EventHandler(this.objZalvovexButton_first_Click);
            // 
            // objZalvovexButton_eliminar
            // 
            this.objZalvovexButton_eliminar.Clave = false;
            this.objZalvovexButton_eliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_eliminar.Location = new System.Drawing.Point(371, 13);
            this.objZalvovexButton_eliminar.ModificableDiseño = true;
            this.objZalvovexButton_eliminar.ModificableHabilitado = true;
            this.objZalvovexButton_eliminar.ModificableVisible = true;
            this.objZalvovexButton_eliminar.Name = "objZalvovexButton_eliminar";
            this.objZalvovexButton_eliminar.ZalvovexVisible = true;
            this.objZalvovexButton_eliminar.Size = new System.Drawing.Size(107, 23);
            this.objZalvovexButton_eliminar.SoloLectura = false;
            this.objZalvovexButton_eliminar.TabIndex = 3;
            this.objZalvovexButton_eliminar.Text = "Eliminar [F11]";
            this.objZalvovexButton_eliminar.Click += new System.EventHandler(this.objZalvovexButton_eliminar_Click);
            // 
            // objZalvovexButton_refrescar
            // 
            this.objZalvovexButton_refrescar.Clave = false;
            this.objZalvovexButton_refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_refrescar.Location = new System.Drawing.Point(258, 13);
            this.objZalvovexButton_refrescar.ModificableDiseño = true;
            this.objZalvovexButton_refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_refrescar.ModificableVisible = true;
            this.objZalvovexButton_refrescar.Name = "objZalvovexButton_refrescar";
            this.objZalvovexButton_refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_refrescar.Size = new System.Drawing.Size(107, 23);
            this.objZalvovexButton_refrescar.SoloLectura = false;
            this.objZalvovexButton_refrescar.TabIndex = 2;
            this.objZalvovexButton_refrescar.Text = "Refrescar [F5]";
            this.objZalvovexButton_refrescar.Click += new System.EventHandler(this.objZalvovexButton_refrescar_Click);
            // 
            // objZalvovexButton_confirmar
            // 
            this.objZalvovexButton_confirmar.Clave = false;
            this.objZalvovexButton_confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_confirmar.Location = new System.Drawing.Point(145, 13);
            this.objZalvovexButton_confirmar.ModificableDiseño = true;
            this.objZalvovexButton_confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_confirmar.ModificableVisible = true;
            this.objZalvovexButton_confirmar.Name = "objZalvovexButton_confirmar";
            this.objZalvovexButton_confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_confirmar.Size = new System.Drawing.Size(107, 23);
            this.objZalvovexButton_confirmar.SoloLectura = false;
            this.objZalvovexButton_confirmar.TabIndex = 1;
            this.objZalvovexButton_confirmar.Text = "Confirmar [F2]";
            this.objZalvovexButton_confirmar.Click += new System.EventHandler(this.objZalvovexButton_confirmar_Click);
            // 
            // objZalvovexButton_nuevo
            // 
            this.objZalvovexButton_nuevo.Clave = false;
            this.objZalvovexButton_nuevo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_nuevo.Location = new System.Drawing.Point(8, 13);
            this.objZalvovexButton_nuevo.ModificableDiseño = true;
            this.objZalvovexButton_nuevo.ModificableHabilitado = true;
            this.objZalvovexButton_nuevo.ModificableVisible = true;
            this.objZalvovexButton_nuevo.Name = "objZalvovexButton_nuevo";
            this.objZalvovexButton_nuevo.ZalvovexVisible = true;
            this.objZalvovexButton_nuevo.Size = new System.Drawing.Size(131, 23);
            this.objZalvovexButton_nuevo.SoloLectura = false;
            this.objZalvovexButton_nuevo.TabIndex = 0;
            this.objZalvovexButton_nuevo.Text = "Nuevo Informe [F4]";
            this.objZalvovexButton_nuevo.Click += new System.EventHandler(this.objZalvovexButton_nuevo_Click);
            // 
            // objZalvovexLabel_tope
            // 
            this.objZalvovexLabel_tope.Clave = false;
            this.objZalvovexLabel_tope.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_tope.Location = new System.Drawing.Point(595, 18);
            this.objZalvovexLabel_tope.ModificableDiseño = true;
            this.objZalvovexLabel_tope.ModificableHabilitado = true;
            this.objZalvovexLabel_tope.ModificableVisible = true;
            this.objZalvovexLabel_tope.Name = "objZalvovexLabel_tope";
            this.objZalvovexLabel_tope.ZalvovexVisible = true;
            this.objZalvovexLabel_tope.Size = new System.Drawing.Size(50, 17);
            this.objZalvovexLabel_tope.SoloLectura = false;
            this.objZalvovexLabel_tope.TabIndex = 22;
            // 
            // objZalvovexGroupBox_estructura
            // 
            this.objZalvovexGroupBox_estructura.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_estructura.Clave = false;
            this.objZalvovexGroupBox_estructura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_estructura.Controls.Add(this.objZalvovexPanel_estructura);
            this.objZalvovexGroupBox_estructura.Controls.Add(this.objZalvovexPanel_ruta);
            this.objZalvovexGroupBox_estructura.Location = new System.Drawing.Point(12, 171);
            this.objZalvovexGroupBox_estructura.ModificableDiseño = true;
            this.objZalvovexGroupBox_estructura.ModificableHabilitado = true;
            this.objZalvovexGroupBox_estructura.ModificableVisible = true;
            this.objZalvovexGroupBox_estructura.Name = "objZalvovexGroupBox_estructura";
            this.objZalvovexGroupBox_estructura.ZalvovexVisible = true;
            this.objZalvovexGroupBox_estructura.Size = new System.Drawing.Size(935, 506);
            this.objZalvovexGroupBox_estructura.SoloLectura = false;
            this.objZalvovexGroupBox_estructura.TabIndex = 1;
            this.objZalvovexGroupBox_estructura.TabStop = false;
            // 
            // objZalvovexPanel_estructura
            // 
            this.objZalvovexPanel_estructura.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanel_estructura.Clave = false;
            this.objZalvovexPanel_estructura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanel_estructura.Controls.Add(this.objSplitContainer);
            this.objZalvovexPanel_estructura.Location = new System.Drawing.Point(6, 46);
            this.objZalvovexPanel_estructura.ModificableDiseño = true;
            this.objZalvovexPanel_estructura.ModificableHabilitado = true;
            this.objZalvovexPanel_estructura.ModificableVisible = true;
            this.objZalvovexPanel_estructura.Name = "objZalvovexPanel_estructura";
            this.objZalvovexPanel_estructura.ZalvovexVisible = true;
            this.objZalvovexPanel_estructura.Size = new System.Drawing.Size(923, 454);
            this.objZalvovexPanel_estructura.SoloLectura = false;
            this.objZalvovexPanel_estructura.TabIndex = 1;
            // 
            // objSplitContainer
            // 
            this.objSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.objSplitContainer.Name = "objSplitContainer";
            // 
            // objSplitContainer.Panel1
            // 
            this.objSplitContainer.Panel1.Controls.Add(this.objZalvovexUltraTreeNodos);
            // 
            // objSplitContainer.Panel2
            // 
            this.objSplitContainer.Panel2.Controls.Add(this.objZalvovexTabControl);
            this.objSplitContainer.Panel2.Controls.Add(this.objZalvovexButton_confirmarEstruct);
            this.objSplitContainer.Size = new System.Drawing.Size(923, 454);
            this.objSplitContainer.SplitterDistance = 307;
            this.objSplitContainer.TabIndex = 0;
            // 
            // objZalvovexUltraTreeNodos
            // 
            this.objZalvovexUltraTreeNodos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexUltraTreeNodos.Location = new System.Drawing.Point(0, 0);
            this.objZalvovexUltraTreeNodos.Name = "objZalvovexUltraTreeNodos";
            ultraWinTreeOverride1.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.True;
            ultraWinTreeOverride1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            this.objZalvovexUltraTreeNodos.Override = ultraWinTreeOverride1;
            this.objZalvovexUltraTreeNodos.Size = new System.Drawing.Size(307, 454);
            this.objZalvovexUltraTreeNodos.TabIndex = 0;
            this.objZalvovexUltraTreeNodos.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.objZalvovexUltraTreeNodos_AfterSelect);
            this.objZalvovexUltraTreeNodos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objZalvovexUltraTreeNodos_MouseUp);
            // 
            // objZalvovexTabControl
            // 
            this.objZalvovexTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTabControl.Clave = false;
            this.objZalvovexTabControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControl.Location = new System.Drawing.Point(3, 32);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new System.Drawing.Size(606, 422);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 5;
            ultraTab1.Key = "GENERAL";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.Key = "CUENTAS";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Cuentas";
            ultraTab3.Key = "TOTALES";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Totales";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(602, 396);
            // 
            // objZalvovexButton_confirmarEstruct
            // 
            this.objZalvovexButton_confirmarEstruct.Clave = false;
            this.objZalvovexButton_confirmarEstruct.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_confirmarEstruct.Location = new System.Drawing.Point(3, 3);
            this.objZalvovexButton_confirmarEstruct.ModificableDiseño = true;
            this.objZalvovexButton_confirmarEstruct.ModificableHabilitado = true;
            this.objZalvovexButton_confirmarEstruct.ModificableVisible = true;
            this.objZalvovexButton_confirmarEstruct.Name = "objZalvovexButton_confirmarEstruct";
            this.objZalvovexButton_confirmarEstruct.ZalvovexVisible = true;
            this.objZalvovexButton_confirmarEstruct.Size = new System.Drawing.Size(136, 23);
            this.objZalvovexButton_confirmarEstruct.SoloLectura = false;
            this.objZalvovexButton_confirmarEstruct.TabIndex = 4;
            this.objZalvovexButton_confirmarEstruct.Text = "Confirmar Nodo [F6]";
            this.objZalvovexButton_confirmarEstruct.Click += new System.EventHandler(this.objZalvovexButton_confirmarEstruct_Click);
            // 
            // objZalvovexPanel_ruta
            // 
            this.objZalvovexPanel_ruta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanel_ruta.Clave = false;
            this.objZalvovexPanel_ruta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanel_ruta.Controls.Add(this.objZalvovexTextEditor_ruta);
            this.objZalvovexPanel_ruta.Controls.Add(this.zalvovexLabel6);
            this.objZalvovexPanel_ruta.Location = new System.Drawing.Point(6, 11);
            this.objZalvovexPanel_ruta.ModificableDiseño = true;
            this.objZalvovexPanel_ruta.ModificableHabilitado = true;
            this.objZalvovexPanel_ruta.ModificableVisible = true;
            this.objZalvovexPanel_ruta.Name = "objZalvovexPanel_ruta";
            this.objZalvovexPanel_ruta.ZalvovexVisible = true;
            this.objZalvovexPanel_ruta.Size = new System.Drawing.Size(923, 29);
            this.objZalvovexPanel_ruta.SoloLectura = false;
            this.objZalvovexPanel_ruta.TabIndex = 0;
            // 
            // objZalvovexTextEditor_ruta
            // 
            this.objZalvovexTextEditor_ruta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_ruta.Clave = false;
            this.objZalvovexTextEditor_ruta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_ruta.Enabled = false;
            this.objZalvovexTextEditor_ruta.Location = new System.Drawing.Point(50, 3);
            this.objZalvovexTextEditor_ruta.ModificableDiseño = true;
            this.objZalvovexTextEditor_ruta.ModificableHabilitado = true;
            this.objZalvovexTextEditor_ruta.ModificableVisible = false;
            this.objZalvovexTextEditor_ruta.Name = "objZalvovexTextEditor_ruta";
            this.objZalvovexTextEditor_ruta.ReadOnly = true;
            this.objZalvovexTextEditor_ruta.ZalvovexVisible = true;
            this.objZalvovexTextEditor_ruta.Size = new System.Drawing.Size(870, 21);
            this.objZalvovexTextEditor_ruta.SoloLectura = true;
            this.objZalvovexTextEditor_ruta.TabIndex = 23;
            this.objZalvovexTextEditor_ruta.TabStop = false;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(9, 7);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(50, 17);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 23;
            this.zalvovexLabel6.Text = "Ruta";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // FormConfiguracionInformesContables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 689);
            this.Controls.Add(this.objZalvovexGroupBox_estructura);
            this.Controls.Add(this.objZalvovexGroupBox_header);
            this.Name = "FormConfiguracionInformesContables";
            this.Text = "Configuración de Informes Contables";
            this.Load += new System.EventHandler(this.FormConfiguracionInformesContables_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConfiguracionInformesContables_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexGroupBox_generalTotales.ResumeLayout(false);
            this.objZalvovexGroupBox_generalFormato.ResumeLayout(false);
            this.objZalvovexGroupBox_generalFormato.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_nodoTamaño)).EndInit();
            this.objZalvovexGroupBox_generalPagina.ResumeLayout(false);
            this.objZalvovexGroupBox_generalPagina.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nodoSaltoLineas)).EndInit();
            this.objZalvovexGroupBox_generalLetra.ResumeLayout(false);
            this.objZalvovexGroupBox_generalDatos.ResumeLayout(false);
            this.objZalvovexGroupBox_generalDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_nodoCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nodoId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nodoOrden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_nodoDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet_nodoTipo)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_cuentas)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_totales)).EndInit();
            this.objZalvovexGroupBox_header.ResumeLayout(false);
            this.objZalvovexGroupBox_header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descMaestro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codMaestro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descInforme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_columnasInforme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_tipoInforme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_codigoInforme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nroreg)).EndInit();
            this.objZalvovexGroupBox_estructura.ResumeLayout(false);
            this.objZalvovexPanel_estructura.ResumeLayout(false);
            this.objSplitContainer.Panel1.ResumeLayout(false);
            this.objSplitContainer.Panel2.ResumeLayout(false);
            this.objSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexUltraTreeNodos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            this.objZalvovexPanel_ruta.ResumeLayout(false);
            this.objZalvovexPanel_ruta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ruta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
            #endregion
    }
}

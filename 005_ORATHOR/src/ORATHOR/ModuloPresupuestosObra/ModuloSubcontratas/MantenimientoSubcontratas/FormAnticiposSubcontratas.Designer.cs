namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas
{
    partial class FormAnticiposSubcontratas
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexGroupBoxElementos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridAnticipos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxContrato = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorTotAnt = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorTotIva = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTotDto = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorTotImp = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorTotTot = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelFactura = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTotRet = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaFin = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorContrato = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorDireccion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaInicio = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelDireccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelAnticipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPostal = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNif = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorCodigoProveedor = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNombreProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNif = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoEmpresa = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxTotales = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorTotales = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorIVA = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorTotRetencion = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorBaseImp = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonContabilizar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelBaseImp = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBorrar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrilla = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxElementos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAnticipos)).BeginInit();
            this.objZalvovexGroupBoxContrato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotAnt)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotDto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotImp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotTot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            this.objZalvovexGroupBoxTotales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrilla)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxElementos
            // 
            this.objZalvovexGroupBoxElementos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxElementos.Clave = false;
            this.objZalvovexGroupBoxElementos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxElementos.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.objZalvovexGroupBoxElementos.Controls.Add(this.objZalvovexWinGridAnticipos);
            this.objZalvovexGroupBoxElementos.Location = new System.Drawing.Point(8, 204);
            this.objZalvovexGroupBoxElementos.ModificableDiseño = true;
            this.objZalvovexGroupBoxElementos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxElementos.ModificableVisible = true;
            this.objZalvovexGroupBoxElementos.Name = "objZalvovexGroupBoxElementos";
            this.objZalvovexGroupBoxElementos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxElementos.Size = new System.Drawing.Size(735, 337);
            this.objZalvovexGroupBoxElementos.SoloLectura = false;
            this.objZalvovexGroupBoxElementos.TabIndex = 2;
            this.objZalvovexGroupBoxElementos.TabStop = false;
            this.objZalvovexGroupBoxElementos.Text = "Anticipos";
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(12, 19);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 1;
            this.objZalvovexButtonNuevaLinea.Text = "Nuevo";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
            // 
            // objZalvovexWinGridAnticipos
            // 
            this.objZalvovexWinGridAnticipos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridAnticipos.Clave = false;
            this.objZalvovexWinGridAnticipos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridAnticipos.Location = new System.Drawing.Point(12, 48);
            this.objZalvovexWinGridAnticipos.ModificableDiseño = true;
            this.objZalvovexWinGridAnticipos.ModificableHabilitado = true;
            this.objZalvovexWinGridAnticipos.ModificableVisible = false;
            this.objZalvovexWinGridAnticipos.Name = "objZalvovexWinGridAnticipos";
            this.objZalvovexWinGridAnticipos.ZalvovexVisible = true;
            this.objZalvovexWinGridAnticipos.Size = new System.Drawing.Size(707, 283);
            this.objZalvovexWinGridAnticipos.SoloLectura = false;
            this.objZalvovexWinGridAnticipos.TabIndex = 2;
            this.objZalvovexWinGridAnticipos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridAnticipos.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.objZalvovexWinGridAnticipos_AfterSelectChange);
            this.objZalvovexWinGridAnticipos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridAnticipos_ClickCellButton);
            this.objZalvovexWinGridAnticipos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridAnticipos_AfterRowInsert);
            this.objZalvovexWinGridAnticipos.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridAnticipos_AfterEnterEditMode);
            this.objZalvovexWinGridAnticipos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridAnticipos_AfterCellUpdate);
            // 
            // objZalvovexGroupBoxContrato
            // 
            this.objZalvovexGroupBoxContrato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxContrato.Clave = false;
            this.objZalvovexGroupBoxContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexNumericEditorTotAnt);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.zalvovexGroupBox1);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexCurrencyEditorTotRet);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.zalvovexLabel6);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexDateTimeEditorFechaFin);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.zalvovexLabel8);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexNumericEditorContrato);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorDireccion);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexDateTimeEditorFechaInicio);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelDireccion);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorPostal);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorDescripcionProvincia);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelAnticipo);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelPostal);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelNif);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexNumericEditorCodigoProveedor);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorNombreProveedor);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorNif);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorCodigoEmpresa);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.zalvovexLabel11);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexGroupBoxContrato.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxContrato.ModificableDiseño = true;
            this.objZalvovexGroupBoxContrato.ModificableHabilitado = true;
            this.objZalvovexGroupBoxContrato.ModificableVisible = true;
            this.objZalvovexGroupBoxContrato.Name = "objZalvovexGroupBoxContrato";
            this.objZalvovexGroupBoxContrato.ZalvovexVisible = true;
            this.objZalvovexGroupBoxContrato.Size = new System.Drawing.Size(735, 190);
            this.objZalvovexGroupBoxContrato.SoloLectura = false;
            this.objZalvovexGroupBoxContrato.TabIndex = 1;
            this.objZalvovexGroupBoxContrato.TabStop = false;
            this.objZalvovexGroupBoxContrato.Text = "Datos del Contrato";
            // 
            // objZalvovexNumericEditorTotAnt
            // 
            this.objZalvovexNumericEditorTotAnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexNumericEditorTotAnt.Clave = false;
            this.objZalvovexNumericEditorTotAnt.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorTotAnt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorTotAnt.Location = new System.Drawing.Point(443, 110);
            this.objZalvovexNumericEditorTotAnt.MaxValue = 99999;
            this.objZalvovexNumericEditorTotAnt.MinValue = 0;
            this.objZalvovexNumericEditorTotAnt.ModificableDiseño = true;
            this.objZalvovexNumericEditorTotAnt.ModificableHabilitado = true;
            this.objZalvovexNumericEditorTotAnt.ModificableVisible = true;
            this.objZalvovexNumericEditorTotAnt.Name = "objZalvovexNumericEditorTotAnt";
            this.objZalvovexNumericEditorTotAnt.Nullable = true;
            this.objZalvovexNumericEditorTotAnt.PromptChar = ' ';
            this.objZalvovexNumericEditorTotAnt.ReadOnly = true;
            this.objZalvovexNumericEditorTotAnt.ZalvovexVisible = true;
            this.objZalvovexNumericEditorTotAnt.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexNumericEditorTotAnt.SoloLectura = true;
            this.objZalvovexNumericEditorTotAnt.TabIndex = 24;
            this.objZalvovexNumericEditorTotAnt.Value = null;
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorTotIva);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel9);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel7);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorTotDto);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorTotImp);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorTotTot);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelFactura);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(10, 105);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(341, 79);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 19;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Totales Subcontrata";
            // 
            // objZalvovexCurrencyEditorTotIva
            // 
            this.objZalvovexCurrencyEditorTotIva.AutoSize = false;
            this.objZalvovexCurrencyEditorTotIva.Clave = false;
            this.objZalvovexCurrencyEditorTotIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotIva.Location = new System.Drawing.Point(238, 18);
            this.objZalvovexCurrencyEditorTotIva.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotIva.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotIva.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotIva.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotIva.Name = "objZalvovexCurrencyEditorTotIva";
            this.objZalvovexCurrencyEditorTotIva.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotIva.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotIva.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotIva.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexCurrencyEditorTotIva.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotIva.TabIndex = 23;
            this.objZalvovexCurrencyEditorTotIva.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorTotIva.TabStop = false;
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(202, 22);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(34, 20);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 21;
            this.zalvovexLabel9.Text = "IVA";
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(6, 49);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(70, 20);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 19;
            this.zalvovexLabel7.Text = "Descuento";
            // 
            // objZalvovexCurrencyEditorTotDto
            // 
            this.objZalvovexCurrencyEditorTotDto.AutoSize = false;
            this.objZalvovexCurrencyEditorTotDto.Clave = false;
            this.objZalvovexCurrencyEditorTotDto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotDto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotDto.Location = new System.Drawing.Point(97, 48);
            this.objZalvovexCurrencyEditorTotDto.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotDto.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotDto.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotDto.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotDto.Name = "objZalvovexCurrencyEditorTotDto";
            this.objZalvovexCurrencyEditorTotDto.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotDto.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotDto.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotDto.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexCurrencyEditorTotDto.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotDto.TabIndex = 18;
            this.objZalvovexCurrencyEditorTotDto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorTotImp
            // 
            this.objZalvovexCurrencyEditorTotImp.AutoSize = false;
            this.objZalvovexCurrencyEditorTotImp.Clave = false;
            this.objZalvovexCurrencyEditorTotImp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotImp.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotImp.Location = new System.Drawing.Point(97, 18);
            this.objZalvovexCurrencyEditorTotImp.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotImp.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotImp.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotImp.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotImp.Name = "objZalvovexCurrencyEditorTotImp";
            this.objZalvovexCurrencyEditorTotImp.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotImp.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotImp.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotImp.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexCurrencyEditorTotImp.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotImp.TabIndex = 17;
            this.objZalvovexCurrencyEditorTotImp.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorTotTot
            // 
            this.objZalvovexCurrencyEditorTotTot.AutoSize = false;
            this.objZalvovexCurrencyEditorTotTot.Clave = false;
            this.objZalvovexCurrencyEditorTotTot.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotTot.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotTot.Location = new System.Drawing.Point(238, 47);
            this.objZalvovexCurrencyEditorTotTot.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotTot.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotTot.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotTot.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotTot.Name = "objZalvovexCurrencyEditorTotTot";
            this.objZalvovexCurrencyEditorTotTot.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotTot.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotTot.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotTot.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexCurrencyEditorTotTot.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotTot.TabIndex = 16;
            this.objZalvovexCurrencyEditorTotTot.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelFactura
            // 
            this.objZalvovexLabelFactura.Clave = false;
            this.objZalvovexLabelFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFactura.Location = new System.Drawing.Point(202, 50);
            this.objZalvovexLabelFactura.ModificableDiseño = true;
            this.objZalvovexLabelFactura.ModificableHabilitado = true;
            this.objZalvovexLabelFactura.ModificableVisible = true;
            this.objZalvovexLabelFactura.Name = "objZalvovexLabelFactura";
            this.objZalvovexLabelFactura.ZalvovexVisible = true;
            this.objZalvovexLabelFactura.Size = new System.Drawing.Size(34, 20);
            this.objZalvovexLabelFactura.SoloLectura = false;
            this.objZalvovexLabelFactura.TabIndex = 15;
            this.objZalvovexLabelFactura.Text = "Total";
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(6, 23);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(85, 24);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 16;
            this.zalvovexLabel3.Text = "Base Imponible";
            // 
            // objZalvovexCurrencyEditorTotRet
            // 
            this.objZalvovexCurrencyEditorTotRet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotRet.AutoSize = false;
            this.objZalvovexCurrencyEditorTotRet.Clave = false;
            this.objZalvovexCurrencyEditorTotRet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotRet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotRet.Location = new System.Drawing.Point(443, 150);
            this.objZalvovexCurrencyEditorTotRet.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotRet.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotRet.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotRet.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotRet.Name = "objZalvovexCurrencyEditorTotRet";
            this.objZalvovexCurrencyEditorTotRet.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotRet.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotRet.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotRet.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexCurrencyEditorTotRet.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotRet.TabIndex = 22;
            this.objZalvovexCurrencyEditorTotRet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorTotRet.TabStop = false;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(535, 150);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(88, 34);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 17;
            this.zalvovexLabel6.Text = "Fecha fin Subcontratación";
            // 
            // objZalvovexDateTimeEditorFechaFin
            // 
            this.objZalvovexDateTimeEditorFechaFin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexDateTimeEditorFechaFin.Clave = false;
            this.objZalvovexDateTimeEditorFechaFin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaFin.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaFin.Location = new System.Drawing.Point(629, 150);
            this.objZalvovexDateTimeEditorFechaFin.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaFin.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaFin.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaFin.Name = "objZalvovexDateTimeEditorFechaFin";
            this.objZalvovexDateTimeEditorFechaFin.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaFin.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaFin.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexDateTimeEditorFechaFin.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaFin.TabIndex = 18;
            this.objZalvovexDateTimeEditorFechaFin.Value = null;
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(369, 150);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(76, 32);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 20;
            this.zalvovexLabel8.Text = "Retención por Garantía";
            // 
            // objZalvovexNumericEditorContrato
            // 
            this.objZalvovexNumericEditorContrato.Clave = false;
            this.objZalvovexNumericEditorContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorContrato.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorContrato.Location = new System.Drawing.Point(75, 16);
            this.objZalvovexNumericEditorContrato.MaxValue = 99999;
            this.objZalvovexNumericEditorContrato.MinValue = 0;
            this.objZalvovexNumericEditorContrato.ModificableDiseño = true;
            this.objZalvovexNumericEditorContrato.ModificableHabilitado = true;
            this.objZalvovexNumericEditorContrato.ModificableVisible = true;
            this.objZalvovexNumericEditorContrato.Name = "objZalvovexNumericEditorContrato";
            this.objZalvovexNumericEditorContrato.Nullable = true;
            this.objZalvovexNumericEditorContrato.PromptChar = ' ';
            this.objZalvovexNumericEditorContrato.ReadOnly = true;
            this.objZalvovexNumericEditorContrato.ZalvovexVisible = true;
            this.objZalvovexNumericEditorContrato.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexNumericEditorContrato.SoloLectura = true;
            this.objZalvovexNumericEditorContrato.TabIndex = 1;
            this.objZalvovexNumericEditorContrato.Value = null;
            // 
            // objZalvovexTextEditorDireccion
            // 
            this.objZalvovexTextEditorDireccion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDireccion.Clave = false;
            this.objZalvovexTextEditorDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDireccion.Enabled = false;
            this.objZalvovexTextEditorDireccion.Location = new System.Drawing.Point(439, 74);
            this.objZalvovexTextEditorDireccion.MaxLength = 30;
            this.objZalvovexTextEditorDireccion.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccion.ModificableVisible = false;
            this.objZalvovexTextEditorDireccion.Name = "objZalvovexTextEditorDireccion";
            this.objZalvovexTextEditorDireccion.ReadOnly = true;
            this.objZalvovexTextEditorDireccion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDireccion.Size = new System.Drawing.Size(280, 21);
            this.objZalvovexTextEditorDireccion.SoloLectura = true;
            this.objZalvovexTextEditorDireccion.TabIndex = 14;
            this.objZalvovexTextEditorDireccion.TabStop = false;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(543, 105);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(80, 39);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 6;
            this.objZalvovexLabelFecha.Text = "Fecha inicio Subcontrata";
            // 
            // objZalvovexDateTimeEditorFechaInicio
            // 
            this.objZalvovexDateTimeEditorFechaInicio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexDateTimeEditorFechaInicio.Clave = false;
            this.objZalvovexDateTimeEditorFechaInicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaInicio.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaInicio.Location = new System.Drawing.Point(629, 110);
            this.objZalvovexDateTimeEditorFechaInicio.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaInicio.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaInicio.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaInicio.Name = "objZalvovexDateTimeEditorFechaInicio";
            this.objZalvovexDateTimeEditorFechaInicio.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaInicio.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaInicio.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexDateTimeEditorFechaInicio.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaInicio.TabIndex = 7;
            this.objZalvovexDateTimeEditorFechaInicio.Value = null;
            // 
            // objZalvovexLabelDireccion
            // 
            this.objZalvovexLabelDireccion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelDireccion.Clave = false;
            this.objZalvovexLabelDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccion.Location = new System.Drawing.Point(378, 78);
            this.objZalvovexLabelDireccion.ModificableDiseño = true;
            this.objZalvovexLabelDireccion.ModificableHabilitado = true;
            this.objZalvovexLabelDireccion.ModificableVisible = true;
            this.objZalvovexLabelDireccion.Name = "objZalvovexLabelDireccion";
            this.objZalvovexLabelDireccion.ZalvovexVisible = true;
            this.objZalvovexLabelDireccion.Size = new System.Drawing.Size(55, 14);
            this.objZalvovexLabelDireccion.SoloLectura = false;
            this.objZalvovexLabelDireccion.TabIndex = 13;
            this.objZalvovexLabelDireccion.Text = "Dirección";
            // 
            // objZalvovexTextEditorPostal
            // 
            this.objZalvovexTextEditorPostal.AutoSize = false;
            this.objZalvovexTextEditorPostal.Clave = false;
            this.objZalvovexTextEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPostal.Enabled = false;
            this.objZalvovexTextEditorPostal.Location = new System.Drawing.Point(75, 74);
            this.objZalvovexTextEditorPostal.MaxLength = 20;
            this.objZalvovexTextEditorPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorPostal.ModificableVisible = false;
            this.objZalvovexTextEditorPostal.Name = "objZalvovexTextEditorPostal";
            this.objZalvovexTextEditorPostal.ReadOnly = true;
            this.objZalvovexTextEditorPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorPostal.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorPostal.SoloLectura = true;
            this.objZalvovexTextEditorPostal.TabIndex = 11;
            this.objZalvovexTextEditorPostal.TabStop = false;
            // 
            // objZalvovexTextEditorDescripcionProvincia
            // 
            this.objZalvovexTextEditorDescripcionProvincia.AutoSize = false;
            this.objZalvovexTextEditorDescripcionProvincia.Clave = false;
            this.objZalvovexTextEditorDescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionProvincia.Enabled = false;
            this.objZalvovexTextEditorDescripcionProvincia.Location = new System.Drawing.Point(163, 74);
            this.objZalvovexTextEditorDescripcionProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionProvincia.Name = "objZalvovexTextEditorDescripcionProvincia";
            this.objZalvovexTextEditorDescripcionProvincia.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionProvincia.Size = new System.Drawing.Size(188, 21);
            this.objZalvovexTextEditorDescripcionProvincia.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionProvincia.TabIndex = 12;
            this.objZalvovexTextEditorDescripcionProvincia.TabStop = false;
            // 
            // objZalvovexLabelAnticipo
            // 
            this.objZalvovexLabelAnticipo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelAnticipo.Clave = false;
            this.objZalvovexLabelAnticipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAnticipo.Location = new System.Drawing.Point(369, 114);
            this.objZalvovexLabelAnticipo.ModificableDiseño = true;
            this.objZalvovexLabelAnticipo.ModificableHabilitado = true;
            this.objZalvovexLabelAnticipo.ModificableVisible = true;
            this.objZalvovexLabelAnticipo.Name = "objZalvovexLabelAnticipo";
            this.objZalvovexLabelAnticipo.ZalvovexVisible = true;
            this.objZalvovexLabelAnticipo.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexLabelAnticipo.SoloLectura = false;
            this.objZalvovexLabelAnticipo.TabIndex = 15;
            this.objZalvovexLabelAnticipo.Text = "% Anticipo";
            // 
            // objZalvovexLabelPostal
            // 
            this.objZalvovexLabelPostal.Clave = false;
            this.objZalvovexLabelPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPostal.Location = new System.Drawing.Point(8, 78);
            this.objZalvovexLabelPostal.ModificableDiseño = true;
            this.objZalvovexLabelPostal.ModificableHabilitado = true;
            this.objZalvovexLabelPostal.ModificableVisible = true;
            this.objZalvovexLabelPostal.Name = "objZalvovexLabelPostal";
            this.objZalvovexLabelPostal.ZalvovexVisible = true;
            this.objZalvovexLabelPostal.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelPostal.SoloLectura = false;
            this.objZalvovexLabelPostal.TabIndex = 10;
            this.objZalvovexLabelPostal.Text = "C. Postal";
            // 
            // objZalvovexLabelNif
            // 
            this.objZalvovexLabelNif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelNif.Clave = false;
            this.objZalvovexLabelNif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNif.Location = new System.Drawing.Point(497, 48);
            this.objZalvovexLabelNif.ModificableDiseño = true;
            this.objZalvovexLabelNif.ModificableHabilitado = true;
            this.objZalvovexLabelNif.ModificableVisible = true;
            this.objZalvovexLabelNif.Name = "objZalvovexLabelNif";
            this.objZalvovexLabelNif.ZalvovexVisible = true;
            this.objZalvovexLabelNif.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNif.SoloLectura = false;
            this.objZalvovexLabelNif.TabIndex = 8;
            this.objZalvovexLabelNif.Text = "NIF/CIF";
            // 
            // objZalvovexNumericEditorCodigoProveedor
            // 
            this.objZalvovexNumericEditorCodigoProveedor.Clave = false;
            this.objZalvovexNumericEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorCodigoProveedor.Location = new System.Drawing.Point(75, 45);
            this.objZalvovexNumericEditorCodigoProveedor.MaxValue = 99999;
            this.objZalvovexNumericEditorCodigoProveedor.MinValue = 0;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoProveedor.Name = "objZalvovexNumericEditorCodigoProveedor";
            this.objZalvovexNumericEditorCodigoProveedor.Nullable = true;
            this.objZalvovexNumericEditorCodigoProveedor.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoProveedor.ReadOnly = true;
            this.objZalvovexNumericEditorCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoProveedor.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexNumericEditorCodigoProveedor.SoloLectura = true;
            this.objZalvovexNumericEditorCodigoProveedor.TabIndex = 3;
            this.objZalvovexNumericEditorCodigoProveedor.Value = null;
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(439, 16);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(280, 21);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 7;
            this.objZalvovexTextEditorDescripcionEmpresa.TabStop = false;
            // 
            // objZalvovexTextEditorNombreProveedor
            // 
            this.objZalvovexTextEditorNombreProveedor.Clave = false;
            this.objZalvovexTextEditorNombreProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombreProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNombreProveedor.Enabled = false;
            this.objZalvovexTextEditorNombreProveedor.Location = new System.Drawing.Point(163, 45);
            this.objZalvovexTextEditorNombreProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorNombreProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombreProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorNombreProveedor.Name = "objZalvovexTextEditorNombreProveedor";
            this.objZalvovexTextEditorNombreProveedor.ReadOnly = true;
            this.objZalvovexTextEditorNombreProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombreProveedor.Size = new System.Drawing.Size(323, 21);
            this.objZalvovexTextEditorNombreProveedor.SoloLectura = true;
            this.objZalvovexTextEditorNombreProveedor.TabIndex = 5;
            this.objZalvovexTextEditorNombreProveedor.TabStop = false;
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 2;
            this.objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // objZalvovexTextEditorNif
            // 
            this.objZalvovexTextEditorNif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorNif.AutoSize = false;
            this.objZalvovexTextEditorNif.Clave = false;
            this.objZalvovexTextEditorNif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNif.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNif.Enabled = false;
            this.objZalvovexTextEditorNif.Location = new System.Drawing.Point(551, 45);
            this.objZalvovexTextEditorNif.MaxLength = 20;
            this.objZalvovexTextEditorNif.ModificableDiseño = true;
            this.objZalvovexTextEditorNif.ModificableHabilitado = true;
            this.objZalvovexTextEditorNif.ModificableVisible = false;
            this.objZalvovexTextEditorNif.Name = "objZalvovexTextEditorNif";
            this.objZalvovexTextEditorNif.ReadOnly = true;
            this.objZalvovexTextEditorNif.ZalvovexVisible = true;
            this.objZalvovexTextEditorNif.Size = new System.Drawing.Size(168, 21);
            this.objZalvovexTextEditorNif.SoloLectura = true;
            this.objZalvovexTextEditorNif.TabIndex = 9;
            this.objZalvovexTextEditorNif.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoEmpresa
            // 
            this.objZalvovexTextEditorCodigoEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorCodigoEmpresa.AutoSize = false;
            this.objZalvovexTextEditorCodigoEmpresa.Clave = false;
            this.objZalvovexTextEditorCodigoEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoEmpresa.Enabled = false;
            this.objZalvovexTextEditorCodigoEmpresa.Location = new System.Drawing.Point(363, 16);
            this.objZalvovexTextEditorCodigoEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoEmpresa.Name = "objZalvovexTextEditorCodigoEmpresa";
            this.objZalvovexTextEditorCodigoEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorCodigoEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoEmpresa.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexTextEditorCodigoEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorCodigoEmpresa.TabIndex = 6;
            this.objZalvovexTextEditorCodigoEmpresa.TabStop = false;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(309, 19);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(55, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 5;
            this.zalvovexLabel2.Text = "Empresa";
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(8, 19);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(55, 14);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 0;
            this.zalvovexLabel11.Text = "Contrato";
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoObra.Enabled = false;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(212, 16);
            this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ReadOnly = true;
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = true;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 4;
            this.objZalvovexTextEditorCodigoObra.TabStop = false;
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Clave = false;
            this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(175, 19);
            this.objZalvovexLabelObra.ModificableDiseño = true;
            this.objZalvovexLabelObra.ModificableHabilitado = true;
            this.objZalvovexLabelObra.ModificableVisible = true;
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.ZalvovexVisible = true;
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 3;
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // objZalvovexGroupBoxTotales
            // 
            this.objZalvovexGroupBoxTotales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxTotales.Clave = false;
            this.objZalvovexGroupBoxTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotales);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorIVA);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotRetencion);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorBaseImp);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexButtonContabilizar);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexLabelBaseImp);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexButtonImprimir);
            this.objZalvovexGroupBoxTotales.Location = new System.Drawing.Point(8, 547);
            this.objZalvovexGroupBoxTotales.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotales.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotales.ModificableVisible = true;
            this.objZalvovexGroupBoxTotales.Name = "objZalvovexGroupBoxTotales";
            this.objZalvovexGroupBoxTotales.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotales.Size = new System.Drawing.Size(735, 75);
            this.objZalvovexGroupBoxTotales.SoloLectura = false;
            this.objZalvovexGroupBoxTotales.TabIndex = 3;
            this.objZalvovexGroupBoxTotales.TabStop = false;
            this.objZalvovexGroupBoxTotales.Text = "Anticipos acumulados";
            // 
            // objZalvovexCurrencyEditorTotales
            // 
            this.objZalvovexCurrencyEditorTotales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotales.AutoSize = false;
            this.objZalvovexCurrencyEditorTotales.Clave = false;
            this.objZalvovexCurrencyEditorTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotales.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotales.Location = new System.Drawing.Point(649, 16);
            this.objZalvovexCurrencyEditorTotales.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotales.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotales.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotales.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotales.Name = "objZalvovexCurrencyEditorTotales";
            this.objZalvovexCurrencyEditorTotales.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotales.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotales.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotales.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexCurrencyEditorTotales.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotales.TabIndex = 13;
            this.objZalvovexCurrencyEditorTotales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorIVA
            // 
            this.objZalvovexCurrencyEditorIVA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorIVA.AutoSize = false;
            this.objZalvovexCurrencyEditorIVA.Clave = false;
            this.objZalvovexCurrencyEditorIVA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorIVA.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorIVA.Location = new System.Drawing.Point(525, 16);
            this.objZalvovexCurrencyEditorIVA.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorIVA.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorIVA.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorIVA.ModificableVisible = true;
            this.objZalvovexCurrencyEditorIVA.Name = "objZalvovexCurrencyEditorIVA";
            this.objZalvovexCurrencyEditorIVA.PromptChar = ' ';
            this.objZalvovexCurrencyEditorIVA.ReadOnly = true;
            this.objZalvovexCurrencyEditorIVA.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorIVA.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexCurrencyEditorIVA.SoloLectura = true;
            this.objZalvovexCurrencyEditorIVA.TabIndex = 12;
            this.objZalvovexCurrencyEditorIVA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorTotRetencion
            // 
            this.objZalvovexCurrencyEditorTotRetencion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotRetencion.AutoSize = false;
            this.objZalvovexCurrencyEditorTotRetencion.Clave = false;
            this.objZalvovexCurrencyEditorTotRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotRetencion.Location = new System.Drawing.Point(406, 16);
            this.objZalvovexCurrencyEditorTotRetencion.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotRetencion.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotRetencion.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotRetencion.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotRetencion.Name = "objZalvovexCurrencyEditorTotRetencion";
            this.objZalvovexCurrencyEditorTotRetencion.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotRetencion.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotRetencion.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotRetencion.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexCurrencyEditorTotRetencion.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotRetencion.TabIndex = 11;
            this.objZalvovexCurrencyEditorTotRetencion.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorBaseImp
            // 
            this.objZalvovexCurrencyEditorBaseImp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorBaseImp.AutoSize = false;
            this.objZalvovexCurrencyEditorBaseImp.Clave = false;
            this.objZalvovexCurrencyEditorBaseImp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorBaseImp.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorBaseImp.Location = new System.Drawing.Point(248, 16);
            this.objZalvovexCurrencyEditorBaseImp.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorBaseImp.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorBaseImp.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorBaseImp.ModificableVisible = true;
            this.objZalvovexCurrencyEditorBaseImp.Name = "objZalvovexCurrencyEditorBaseImp";
            this.objZalvovexCurrencyEditorBaseImp.PromptChar = ' ';
            this.objZalvovexCurrencyEditorBaseImp.ReadOnly = true;
            this.objZalvovexCurrencyEditorBaseImp.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorBaseImp.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexCurrencyEditorBaseImp.SoloLectura = true;
            this.objZalvovexCurrencyEditorBaseImp.TabIndex = 10;
            this.objZalvovexCurrencyEditorBaseImp.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(611, 20);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(32, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 13;
            this.zalvovexLabel5.Text = "Total";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(497, 19);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(26, 16);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 12;
            this.zalvovexLabel4.Text = "IVA";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(343, 13);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(57, 24);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 11;
            this.zalvovexLabel1.Text = "Retención IRPF";
            // 
            // objZalvovexButtonContabilizar
            // 
            this.objZalvovexButtonContabilizar.Clave = false;
            this.objZalvovexButtonContabilizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonContabilizar.Enabled = false;
            this.objZalvovexButtonContabilizar.Location = new System.Drawing.Point(16, 44);
            this.objZalvovexButtonContabilizar.ModificableDiseño = true;
            this.objZalvovexButtonContabilizar.ModificableHabilitado = true;
            this.objZalvovexButtonContabilizar.ModificableVisible = true;
            this.objZalvovexButtonContabilizar.Name = "objZalvovexButtonContabilizar";
            this.objZalvovexButtonContabilizar.ZalvovexVisible = true;
            this.objZalvovexButtonContabilizar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonContabilizar.SoloLectura = false;
            this.objZalvovexButtonContabilizar.TabIndex = 4;
            this.objZalvovexButtonContabilizar.Text = "Contabilizar";
            this.objZalvovexButtonContabilizar.Click += new System.EventHandler(this.objZalvovexButtonContabilizar_Click);
            // 
            // objZalvovexLabelBaseImp
            // 
            this.objZalvovexLabelBaseImp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelBaseImp.Clave = false;
            this.objZalvovexLabelBaseImp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBaseImp.Location = new System.Drawing.Point(163, 17);
            this.objZalvovexLabelBaseImp.ModificableDiseño = true;
            this.objZalvovexLabelBaseImp.ModificableHabilitado = true;
            this.objZalvovexLabelBaseImp.ModificableVisible = true;
            this.objZalvovexLabelBaseImp.Name = "objZalvovexLabelBaseImp";
            this.objZalvovexLabelBaseImp.ZalvovexVisible = true;
            this.objZalvovexLabelBaseImp.Size = new System.Drawing.Size(85, 20);
            this.objZalvovexLabelBaseImp.SoloLectura = false;
            this.objZalvovexLabelBaseImp.TabIndex = 10;
            this.objZalvovexLabelBaseImp.Text = "Base Imponible";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(16, 15);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 3;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(140, 44);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 5;
            this.objZalvovexButtonImprimir.Text = "Imprimir";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objZalvovexButtonBorrar
            // 
            this.objZalvovexButtonBorrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonBorrar.Clave = false;
            this.objZalvovexButtonBorrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBorrar.Enabled = false;
            this.objZalvovexButtonBorrar.Location = new System.Drawing.Point(496, 637);
            this.objZalvovexButtonBorrar.ModificableDiseño = true;
            this.objZalvovexButtonBorrar.ModificableHabilitado = true;
            this.objZalvovexButtonBorrar.ModificableVisible = true;
            this.objZalvovexButtonBorrar.Name = "objZalvovexButtonBorrar";
            this.objZalvovexButtonBorrar.ZalvovexVisible = true;
            this.objZalvovexButtonBorrar.Size = new System.Drawing.Size(100, 24);
            this.objZalvovexButtonBorrar.SoloLectura = false;
            this.objZalvovexButtonBorrar.TabIndex = 7;
            this.objZalvovexButtonBorrar.Text = "Borrar";
            this.objZalvovexButtonBorrar.Click += new System.EventHandler(this.objZalvovexButtonBorrar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Enabled = false;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(384, 637);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(100, 24);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 6;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(602, 637);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(100, 24);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 8;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objErrorProviderGrilla
            // 
            this.objErrorProviderGrilla.ContainerControl = this;
            // 
            // FormAnticiposSubcontratas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 673);
            this.Controls.Add(this.objZalvovexButtonBorrar);
            this.Controls.Add(this.objZalvovexGroupBoxTotales);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexGroupBoxElementos);
            this.Controls.Add(this.objZalvovexGroupBoxContrato);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Name = "FormAnticiposSubcontratas";
            this.Text = "Anticipos";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAnticiposSubcontratas_FormClosed);
            this.objZalvovexGroupBoxElementos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAnticipos)).EndInit();
            this.objZalvovexGroupBoxContrato.ResumeLayout(false);
            this.objZalvovexGroupBoxContrato.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotAnt)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotDto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotImp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotTot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            this.objZalvovexGroupBoxTotales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrilla)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxElementos;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridAnticipos;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxContrato;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorContrato;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoEmpresa;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelAnticipo;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotTot;
        private WelriTor.ZalvovexLabel objZalvovexLabelFactura;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDireccion;
        private WelriTor.ZalvovexLabel objZalvovexLabelDireccion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostal;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionProvincia;
        private WelriTor.ZalvovexLabel objZalvovexLabelPostal;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoProveedor;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreProveedor;
        private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
        private WelriTor.ZalvovexLabel objZalvovexLabelNif;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaInicio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNif;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotales;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotales;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorIVA;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotRetencion;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImp;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexButton objZalvovexButtonContabilizar;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private WelriTor.ZalvovexLabel objZalvovexLabelBaseImp;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaFin;
        private WelriTor.ZalvovexButton objZalvovexButtonBorrar;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLinea;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotImp;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotDto;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotIva;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotRet;
        private WelriTor.ZalvovexLabel zalvovexLabel9;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private System.Windows.Forms.ErrorProvider objErrorProviderGrilla;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorTotAnt;
    }
}

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    partial class FormDatosCotizacion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonGuardar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelHipoteca = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCiudad = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDistrito = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorBarrio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorTipoProducto = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPais = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorCuotas = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorTasa = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexCurrencyEditorValorCuota = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorContado = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorBien = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorReserva = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorEntrada = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorHipoteca = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorSenal = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel23 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel21 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorCliente = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonBuscarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorProfesion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorTelefonoTrabajo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel27 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonAbrirClientePotencia = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorTelefonoParticular = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel29 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorClientePais = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel24 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel25 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorClienteProvincia = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel26 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDni = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorClienteCiudad = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel15 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel16 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel17 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorApellido = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDireccion = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel19 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel28 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorCodProducto = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel18 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorMailVendedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorTelefonoVendedor = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel20 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel30 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionVendedor = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel22 = new WelriTor.ZalvovexLabel();
            this.errorProviderCotizacion = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCiudad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDistrito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBarrio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipoProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCuotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTasa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorCuota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorContado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorBien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorReserva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorHipoteca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorSenal)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProfesion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoTrabajo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoParticular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorClientePais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorClienteProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorClienteCiudad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).BeginInit();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodProducto)).BeginInit();
            this.zalvovexGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMailVendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoVendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionVendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCotizacion)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonGuardar
            // 
            this.objZalvovexButtonGuardar.Clave = false;
            this.objZalvovexButtonGuardar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGuardar.Location = new System.Drawing.Point(12, 10);
            this.objZalvovexButtonGuardar.ModificableDiseño = true;
            this.objZalvovexButtonGuardar.ModificableHabilitado = true;
            this.objZalvovexButtonGuardar.ModificableVisible = true;
            this.objZalvovexButtonGuardar.Name = "objZalvovexButtonGuardar";
            this.objZalvovexButtonGuardar.ZalvovexVisible = true;
            this.objZalvovexButtonGuardar.Size = new System.Drawing.Size(133, 23);
            this.objZalvovexButtonGuardar.SoloLectura = false;
            this.objZalvovexButtonGuardar.TabIndex = 0;
            this.objZalvovexButtonGuardar.Text = "Imprimir y Guardar";
            this.objZalvovexButtonGuardar.Click += new System.EventHandler(this.objZalvovexButtonGuardar_Click);
            // 
            // objZalvovexLabelRepercusionEuroPorMetroCuadrado
            // 
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Clave = false;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Location = new System.Drawing.Point(15, 75);
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableDiseño = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableHabilitado = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableVisible = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Name = "objZalvovexLabelRepercusionEuroPorMetroCuadrado";
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ZalvovexVisible = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.SoloLectura = false;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.TabIndex = 12;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Text = "Distrito";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(15, 24);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Promoción";
            // 
            // objZalvovexLabelHipoteca
            // 
            this.objZalvovexLabelHipoteca.Clave = false;
            this.objZalvovexLabelHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelHipoteca.Location = new System.Drawing.Point(15, 50);
            this.objZalvovexLabelHipoteca.ModificableDiseño = true;
            this.objZalvovexLabelHipoteca.ModificableHabilitado = true;
            this.objZalvovexLabelHipoteca.ModificableVisible = true;
            this.objZalvovexLabelHipoteca.Name = "objZalvovexLabelHipoteca";
            this.objZalvovexLabelHipoteca.ZalvovexVisible = true;
            this.objZalvovexLabelHipoteca.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelHipoteca.SoloLectura = false;
            this.objZalvovexLabelHipoteca.TabIndex = 6;
            this.objZalvovexLabelHipoteca.Text = "Ciudad";
            // 
            // objZalvovexTextEditorPromocion
            // 
            this.objZalvovexTextEditorPromocion.AutoSize = false;
            this.objZalvovexTextEditorPromocion.Clave = false;
            this.objZalvovexTextEditorPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorPromocion.Location = new System.Drawing.Point(93, 21);
            this.objZalvovexTextEditorPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorPromocion.ModificableVisible = true;
            this.objZalvovexTextEditorPromocion.Name = "objZalvovexTextEditorPromocion";
            this.objZalvovexTextEditorPromocion.ReadOnly = true;
            this.objZalvovexTextEditorPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorPromocion.Size = new System.Drawing.Size(251, 20);
            this.objZalvovexTextEditorPromocion.SoloLectura = true;
            this.objZalvovexTextEditorPromocion.TabIndex = 1;
            this.objZalvovexTextEditorPromocion.TabStop = false;
            // 
            // objZalvovexTextEditorCiudad
            // 
            this.objZalvovexTextEditorCiudad.AutoSize = false;
            this.objZalvovexTextEditorCiudad.Clave = false;
            this.objZalvovexTextEditorCiudad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCiudad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorCiudad.Location = new System.Drawing.Point(93, 47);
            this.objZalvovexTextEditorCiudad.ModificableDiseño = true;
            this.objZalvovexTextEditorCiudad.ModificableHabilitado = true;
            this.objZalvovexTextEditorCiudad.ModificableVisible = true;
            this.objZalvovexTextEditorCiudad.Name = "objZalvovexTextEditorCiudad";
            this.objZalvovexTextEditorCiudad.ReadOnly = true;
            this.objZalvovexTextEditorCiudad.ZalvovexVisible = true;
            this.objZalvovexTextEditorCiudad.Size = new System.Drawing.Size(151, 20);
            this.objZalvovexTextEditorCiudad.SoloLectura = true;
            this.objZalvovexTextEditorCiudad.TabIndex = 7;
            this.objZalvovexTextEditorCiudad.TabStop = false;
            // 
            // objZalvovexTextEditorDistrito
            // 
            this.objZalvovexTextEditorDistrito.AutoSize = false;
            this.objZalvovexTextEditorDistrito.Clave = false;
            this.objZalvovexTextEditorDistrito.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDistrito.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorDistrito.Location = new System.Drawing.Point(93, 72);
            this.objZalvovexTextEditorDistrito.ModificableDiseño = true;
            this.objZalvovexTextEditorDistrito.ModificableHabilitado = true;
            this.objZalvovexTextEditorDistrito.ModificableVisible = true;
            this.objZalvovexTextEditorDistrito.Name = "objZalvovexTextEditorDistrito";
            this.objZalvovexTextEditorDistrito.ReadOnly = true;
            this.objZalvovexTextEditorDistrito.ZalvovexVisible = true;
            this.objZalvovexTextEditorDistrito.Size = new System.Drawing.Size(151, 20);
            this.objZalvovexTextEditorDistrito.SoloLectura = true;
            this.objZalvovexTextEditorDistrito.TabIndex = 13;
            this.objZalvovexTextEditorDistrito.TabStop = false;
            // 
            // objZalvovexTextEditorBarrio
            // 
            this.objZalvovexTextEditorBarrio.AutoSize = false;
            this.objZalvovexTextEditorBarrio.Clave = false;
            this.objZalvovexTextEditorBarrio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorBarrio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorBarrio.Location = new System.Drawing.Point(345, 72);
            this.objZalvovexTextEditorBarrio.ModificableDiseño = true;
            this.objZalvovexTextEditorBarrio.ModificableHabilitado = true;
            this.objZalvovexTextEditorBarrio.ModificableVisible = true;
            this.objZalvovexTextEditorBarrio.Name = "objZalvovexTextEditorBarrio";
            this.objZalvovexTextEditorBarrio.ReadOnly = true;
            this.objZalvovexTextEditorBarrio.ZalvovexVisible = true;
            this.objZalvovexTextEditorBarrio.Size = new System.Drawing.Size(151, 20);
            this.objZalvovexTextEditorBarrio.SoloLectura = true;
            this.objZalvovexTextEditorBarrio.TabIndex = 15;
            this.objZalvovexTextEditorBarrio.TabStop = false;
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.AutoSize = false;
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(345, 47);
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = true;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ReadOnly = true;
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(151, 20);
            this.objZalvovexTextEditorProvincia.SoloLectura = true;
            this.objZalvovexTextEditorProvincia.TabIndex = 9;
            this.objZalvovexTextEditorProvincia.TabStop = false;
            // 
            // objZalvovexTextEditorTipoProducto
            // 
            this.objZalvovexTextEditorTipoProducto.AutoSize = false;
            this.objZalvovexTextEditorTipoProducto.Clave = false;
            this.objZalvovexTextEditorTipoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTipoProducto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorTipoProducto.Location = new System.Drawing.Point(547, 21);
            this.objZalvovexTextEditorTipoProducto.ModificableDiseño = true;
            this.objZalvovexTextEditorTipoProducto.ModificableHabilitado = true;
            this.objZalvovexTextEditorTipoProducto.ModificableVisible = true;
            this.objZalvovexTextEditorTipoProducto.Name = "objZalvovexTextEditorTipoProducto";
            this.objZalvovexTextEditorTipoProducto.ReadOnly = true;
            this.objZalvovexTextEditorTipoProducto.ZalvovexVisible = true;
            this.objZalvovexTextEditorTipoProducto.Size = new System.Drawing.Size(151, 20);
            this.objZalvovexTextEditorTipoProducto.SoloLectura = true;
            this.objZalvovexTextEditorTipoProducto.TabIndex = 5;
            this.objZalvovexTextEditorTipoProducto.TabStop = false;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(262, 75);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 14;
            this.zalvovexLabel2.Text = "Barrio";
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(514, 24);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(34, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Tipo";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(262, 50);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 8;
            this.zalvovexLabel4.Text = "Provincia";
            // 
            // objZalvovexTextEditorPais
            // 
            this.objZalvovexTextEditorPais.AutoSize = false;
            this.objZalvovexTextEditorPais.Clave = false;
            this.objZalvovexTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorPais.Location = new System.Drawing.Point(547, 47);
            this.objZalvovexTextEditorPais.ModificableDiseño = true;
            this.objZalvovexTextEditorPais.ModificableHabilitado = true;
            this.objZalvovexTextEditorPais.ModificableVisible = true;
            this.objZalvovexTextEditorPais.Name = "objZalvovexTextEditorPais";
            this.objZalvovexTextEditorPais.ReadOnly = true;
            this.objZalvovexTextEditorPais.ZalvovexVisible = true;
            this.objZalvovexTextEditorPais.Size = new System.Drawing.Size(151, 20);
            this.objZalvovexTextEditorPais.SoloLectura = true;
            this.objZalvovexTextEditorPais.TabIndex = 11;
            this.objZalvovexTextEditorPais.TabStop = false;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(514, 50);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 10;
            this.zalvovexLabel5.Text = "País";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorCuotas);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorTasa);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorValorCuota);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorValorContado);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorValorBien);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorValorReserva);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorValorEntrada);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorValorHipoteca);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorValorSenal);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel23);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel6);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel10);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel11);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel12);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel8);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel21);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel7);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel9);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(6, 103);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(692, 134);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 16;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Datos Económicos";
            // 
            // objZalvovexNumericEditorCuotas
            // 
            this.objZalvovexNumericEditorCuotas.Clave = false;
            this.objZalvovexNumericEditorCuotas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCuotas.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditorCuotas.Location = new System.Drawing.Point(301, 75);
            this.objZalvovexNumericEditorCuotas.MaxValue = 9999;
            this.objZalvovexNumericEditorCuotas.MinValue = 0;
            this.objZalvovexNumericEditorCuotas.ModificableDiseño = true;
            this.objZalvovexNumericEditorCuotas.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCuotas.ModificableVisible = true;
            this.objZalvovexNumericEditorCuotas.Name = "objZalvovexNumericEditorCuotas";
            this.objZalvovexNumericEditorCuotas.NullText = "0";
            this.objZalvovexNumericEditorCuotas.PromptChar = ' ';
            this.objZalvovexNumericEditorCuotas.ReadOnly = true;
            this.objZalvovexNumericEditorCuotas.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCuotas.Size = new System.Drawing.Size(58, 21);
            this.objZalvovexNumericEditorCuotas.SoloLectura = true;
            this.objZalvovexNumericEditorCuotas.TabIndex = 11;
            this.objZalvovexNumericEditorCuotas.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorCuotas.TabStop = false;
            // 
            // objZalvovexNumericEditorTasa
            // 
            this.objZalvovexNumericEditorTasa.Clave = false;
            this.objZalvovexNumericEditorTasa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorTasa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditorTasa.Location = new System.Drawing.Point(301, 101);
            this.objZalvovexNumericEditorTasa.MaxValue = 999D;
            this.objZalvovexNumericEditorTasa.MinValue = 0;
            this.objZalvovexNumericEditorTasa.ModificableDiseño = true;
            this.objZalvovexNumericEditorTasa.ModificableHabilitado = true;
            this.objZalvovexNumericEditorTasa.ModificableVisible = true;
            this.objZalvovexNumericEditorTasa.Name = "objZalvovexNumericEditorTasa";
            this.objZalvovexNumericEditorTasa.NullText = "0";
            this.objZalvovexNumericEditorTasa.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorTasa.PromptChar = ' ';
            this.objZalvovexNumericEditorTasa.ReadOnly = true;
            this.objZalvovexNumericEditorTasa.ZalvovexVisible = true;
            this.objZalvovexNumericEditorTasa.Size = new System.Drawing.Size(58, 21);
            this.objZalvovexNumericEditorTasa.SoloLectura = true;
            this.objZalvovexNumericEditorTasa.TabIndex = 17;
            this.objZalvovexNumericEditorTasa.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorTasa.TabStop = false;
            // 
            // objZalvovexCurrencyEditorValorCuota
            // 
            this.objZalvovexCurrencyEditorValorCuota.AutoSize = false;
            this.objZalvovexCurrencyEditorValorCuota.Clave = false;
            this.objZalvovexCurrencyEditorValorCuota.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorCuota.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexCurrencyEditorValorCuota.Location = new System.Drawing.Point(554, 76);
            this.objZalvovexCurrencyEditorValorCuota.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorCuota.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorCuota.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorCuota.Name = "objZalvovexCurrencyEditorValorCuota";
            this.objZalvovexCurrencyEditorValorCuota.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorCuota.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorCuota.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorCuota.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCurrencyEditorValorCuota.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorCuota.TabIndex = 13;
            this.objZalvovexCurrencyEditorValorCuota.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorCuota.TabStop = false;
            // 
            // objZalvovexCurrencyEditorValorContado
            // 
            this.objZalvovexCurrencyEditorValorContado.AutoSize = false;
            this.objZalvovexCurrencyEditorValorContado.Clave = false;
            this.objZalvovexCurrencyEditorValorContado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorContado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexCurrencyEditorValorContado.Location = new System.Drawing.Point(554, 50);
            this.objZalvovexCurrencyEditorValorContado.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorContado.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorContado.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorContado.Name = "objZalvovexCurrencyEditorValorContado";
            this.objZalvovexCurrencyEditorValorContado.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorContado.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorContado.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorContado.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCurrencyEditorValorContado.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorContado.TabIndex = 7;
            this.objZalvovexCurrencyEditorValorContado.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorContado.TabStop = false;
            // 
            // objZalvovexCurrencyEditorValorBien
            // 
            this.objZalvovexCurrencyEditorValorBien.AutoSize = false;
            this.objZalvovexCurrencyEditorValorBien.Clave = false;
            this.objZalvovexCurrencyEditorValorBien.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorBien.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexCurrencyEditorValorBien.Location = new System.Drawing.Point(93, 24);
            this.objZalvovexCurrencyEditorValorBien.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorBien.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorBien.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorBien.Name = "objZalvovexCurrencyEditorValorBien";
            this.objZalvovexCurrencyEditorValorBien.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorBien.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorBien.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorBien.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCurrencyEditorValorBien.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorBien.TabIndex = 1;
            this.objZalvovexCurrencyEditorValorBien.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorBien.TabStop = false;
            // 
            // objZalvovexCurrencyEditorValorReserva
            // 
            this.objZalvovexCurrencyEditorValorReserva.AutoSize = false;
            this.objZalvovexCurrencyEditorValorReserva.Clave = false;
            this.objZalvovexCurrencyEditorValorReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorReserva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexCurrencyEditorValorReserva.Location = new System.Drawing.Point(93, 50);
            this.objZalvovexCurrencyEditorValorReserva.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorReserva.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorReserva.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorReserva.Name = "objZalvovexCurrencyEditorValorReserva";
            this.objZalvovexCurrencyEditorValorReserva.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorReserva.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorReserva.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorReserva.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCurrencyEditorValorReserva.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorReserva.TabIndex = 3;
            this.objZalvovexCurrencyEditorValorReserva.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorReserva.TabStop = false;
            // 
            // objZalvovexCurrencyEditorValorEntrada
            // 
            this.objZalvovexCurrencyEditorValorEntrada.AutoSize = false;
            this.objZalvovexCurrencyEditorValorEntrada.Clave = false;
            this.objZalvovexCurrencyEditorValorEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorEntrada.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexCurrencyEditorValorEntrada.Location = new System.Drawing.Point(93, 76);
            this.objZalvovexCurrencyEditorValorEntrada.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorEntrada.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorEntrada.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorEntrada.Name = "objZalvovexCurrencyEditorValorEntrada";
            this.objZalvovexCurrencyEditorValorEntrada.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorEntrada.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorEntrada.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorEntrada.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCurrencyEditorValorEntrada.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorEntrada.TabIndex = 9;
            this.objZalvovexCurrencyEditorValorEntrada.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorEntrada.TabStop = false;
            // 
            // objZalvovexCurrencyEditorValorHipoteca
            // 
            this.objZalvovexCurrencyEditorValorHipoteca.AutoSize = false;
            this.objZalvovexCurrencyEditorValorHipoteca.Clave = false;
            this.objZalvovexCurrencyEditorValorHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorHipoteca.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexCurrencyEditorValorHipoteca.Location = new System.Drawing.Point(93, 102);
            this.objZalvovexCurrencyEditorValorHipoteca.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorHipoteca.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorHipoteca.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorHipoteca.Name = "objZalvovexCurrencyEditorValorHipoteca";
            this.objZalvovexCurrencyEditorValorHipoteca.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorHipoteca.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorHipoteca.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorHipoteca.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCurrencyEditorValorHipoteca.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorHipoteca.TabIndex = 15;
            this.objZalvovexCurrencyEditorValorHipoteca.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorHipoteca.TabStop = false;
            // 
            // objZalvovexCurrencyEditorValorSenal
            // 
            this.objZalvovexCurrencyEditorValorSenal.AutoSize = false;
            this.objZalvovexCurrencyEditorValorSenal.Clave = false;
            this.objZalvovexCurrencyEditorValorSenal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorSenal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexCurrencyEditorValorSenal.Location = new System.Drawing.Point(301, 50);
            this.objZalvovexCurrencyEditorValorSenal.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorSenal.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorSenal.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorSenal.Name = "objZalvovexCurrencyEditorValorSenal";
            this.objZalvovexCurrencyEditorValorSenal.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorSenal.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorSenal.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorSenal.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCurrencyEditorValorSenal.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorSenal.TabIndex = 5;
            this.objZalvovexCurrencyEditorValorSenal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorSenal.TabStop = false;
            // 
            // zalvovexLabel23
            // 
            this.zalvovexLabel23.Clave = false;
            this.zalvovexLabel23.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel23.Location = new System.Drawing.Point(225, 105);
            this.zalvovexLabel23.ModificableDiseño = true;
            this.zalvovexLabel23.ModificableHabilitado = true;
            this.zalvovexLabel23.ModificableVisible = true;
            this.zalvovexLabel23.Name = "zalvovexLabel23";
            this.zalvovexLabel23.ZalvovexVisible = true;
            this.zalvovexLabel23.Size = new System.Drawing.Size(71, 14);
            this.zalvovexLabel23.SoloLectura = false;
            this.zalvovexLabel23.TabIndex = 16;
            this.zalvovexLabel23.Text = "Tasa";
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(433, 53);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(130, 14);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 6;
            this.zalvovexLabel6.Text = "Valor Entrega Contado";
            // 
            // zalvovexLabel10
            // 
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(225, 79);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(71, 14);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 10;
            this.zalvovexLabel10.Text = "N° de Cuotas";
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(433, 79);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(76, 14);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 12;
            this.zalvovexLabel11.Text = "Valor Cuota";
            // 
            // zalvovexLabel12
            // 
            this.zalvovexLabel12.Clave = false;
            this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel12.Location = new System.Drawing.Point(225, 53);
            this.zalvovexLabel12.ModificableDiseño = true;
            this.zalvovexLabel12.ModificableHabilitado = true;
            this.zalvovexLabel12.ModificableVisible = true;
            this.zalvovexLabel12.Name = "zalvovexLabel12";
            this.zalvovexLabel12.ZalvovexVisible = true;
            this.zalvovexLabel12.Size = new System.Drawing.Size(71, 14);
            this.zalvovexLabel12.SoloLectura = false;
            this.zalvovexLabel12.TabIndex = 4;
            this.zalvovexLabel12.Text = "Valor Señal";
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(11, 24);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(87, 14);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 0;
            this.zalvovexLabel8.Text = "Valor del Bien";
            // 
            // zalvovexLabel21
            // 
            this.zalvovexLabel21.Clave = false;
            this.zalvovexLabel21.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel21.Location = new System.Drawing.Point(11, 105);
            this.zalvovexLabel21.ModificableDiseño = true;
            this.zalvovexLabel21.ModificableHabilitado = true;
            this.zalvovexLabel21.ModificableVisible = true;
            this.zalvovexLabel21.Name = "zalvovexLabel21";
            this.zalvovexLabel21.ZalvovexVisible = true;
            this.zalvovexLabel21.Size = new System.Drawing.Size(87, 14);
            this.zalvovexLabel21.SoloLectura = false;
            this.zalvovexLabel21.TabIndex = 14;
            this.zalvovexLabel21.Text = "Valor Hipoteca";
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(11, 53);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(87, 14);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 2;
            this.zalvovexLabel7.Text = "Valor Reserva";
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(11, 79);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(87, 14);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 8;
            this.zalvovexLabel9.Text = "Valor Entrada";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexNumericEditorCliente);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonBuscarCliente);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorProfesion);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorTelefonoTrabajo);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel27);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonAbrirClientePotencia);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorTelefonoParticular);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel29);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorCodigoPostal);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorClientePais);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel24);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel25);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorClienteProvincia);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel26);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorDni);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel13);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel14);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorClienteCiudad);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel15);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorNombre);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel16);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel17);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorApellido);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorDireccion);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel19);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel28);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(12, 297);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(714, 157);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 2;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Datos del Cliente Potencial";
            // 
            // objZalvovexNumericEditorCliente
            // 
            this.objZalvovexNumericEditorCliente.Clave = false;
            this.objZalvovexNumericEditorCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditorCliente.Location = new System.Drawing.Point(88, 23);
            this.objZalvovexNumericEditorCliente.MaxValue = 99999;
            this.objZalvovexNumericEditorCliente.MinValue = 0;
            this.objZalvovexNumericEditorCliente.ModificableDiseño = true;
            this.objZalvovexNumericEditorCliente.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCliente.ModificableVisible = true;
            this.objZalvovexNumericEditorCliente.Name = "objZalvovexNumericEditorCliente";
            this.objZalvovexNumericEditorCliente.NullText = "0";
            this.objZalvovexNumericEditorCliente.PromptChar = ' ';
            this.objZalvovexNumericEditorCliente.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCliente.Size = new System.Drawing.Size(58, 21);
            this.objZalvovexNumericEditorCliente.SoloLectura = false;
            this.objZalvovexNumericEditorCliente.TabIndex = 1;
            this.objZalvovexNumericEditorCliente.Leave += new System.EventHandler(this.objZalvovexNumericEditorCliente_Leave);
            // 
            // objZalvovexButtonBuscarCliente
            // 
            this.objZalvovexButtonBuscarCliente.Clave = false;
            this.objZalvovexButtonBuscarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarCliente.Location = new System.Drawing.Point(150, 21);
            this.objZalvovexButtonBuscarCliente.ModificableDiseño = true;
            this.objZalvovexButtonBuscarCliente.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarCliente.ModificableVisible = true;
            this.objZalvovexButtonBuscarCliente.Name = "objZalvovexButtonBuscarCliente";
            this.objZalvovexButtonBuscarCliente.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarCliente.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarCliente.SoloLectura = false;
            this.objZalvovexButtonBuscarCliente.TabIndex = 2;
            this.objZalvovexButtonBuscarCliente.TabStop = false;
            this.objZalvovexButtonBuscarCliente.Text = "B";
            this.objZalvovexButtonBuscarCliente.Click += new System.EventHandler(this.objZalvovexButtonBuscarCliente_Click);
            // 
            // objZalvovexTextEditorProfesion
            // 
            this.objZalvovexTextEditorProfesion.AutoSize = false;
            this.objZalvovexTextEditorProfesion.Clave = false;
            this.objZalvovexTextEditorProfesion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProfesion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorProfesion.Location = new System.Drawing.Point(538, 127);
            this.objZalvovexTextEditorProfesion.ModificableDiseño = true;
            this.objZalvovexTextEditorProfesion.ModificableHabilitado = true;
            this.objZalvovexTextEditorProfesion.ModificableVisible = true;
            this.objZalvovexTextEditorProfesion.Name = "objZalvovexTextEditorProfesion";
            this.objZalvovexTextEditorProfesion.ReadOnly = true;
            this.objZalvovexTextEditorProfesion.ZalvovexVisible = true;
            this.objZalvovexTextEditorProfesion.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorProfesion.SoloLectura = true;
            this.objZalvovexTextEditorProfesion.TabIndex = 25;
            this.objZalvovexTextEditorProfesion.TabStop = false;
            // 
            // objZalvovexTextEditorTelefonoTrabajo
            // 
            this.objZalvovexTextEditorTelefonoTrabajo.AutoSize = false;
            this.objZalvovexTextEditorTelefonoTrabajo.Clave = false;
            this.objZalvovexTextEditorTelefonoTrabajo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTelefonoTrabajo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorTelefonoTrabajo.Location = new System.Drawing.Point(329, 127);
            this.objZalvovexTextEditorTelefonoTrabajo.ModificableDiseño = true;
            this.objZalvovexTextEditorTelefonoTrabajo.ModificableHabilitado = true;
            this.objZalvovexTextEditorTelefonoTrabajo.ModificableVisible = true;
            this.objZalvovexTextEditorTelefonoTrabajo.Name = "objZalvovexTextEditorTelefonoTrabajo";
            this.objZalvovexTextEditorTelefonoTrabajo.ReadOnly = true;
            this.objZalvovexTextEditorTelefonoTrabajo.ZalvovexVisible = true;
            this.objZalvovexTextEditorTelefonoTrabajo.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorTelefonoTrabajo.SoloLectura = true;
            this.objZalvovexTextEditorTelefonoTrabajo.TabIndex = 23;
            this.objZalvovexTextEditorTelefonoTrabajo.TabStop = false;
            // 
            // zalvovexLabel27
            // 
            this.zalvovexLabel27.Clave = false;
            this.zalvovexLabel27.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel27.Location = new System.Drawing.Point(493, 130);
            this.zalvovexLabel27.ModificableDiseño = true;
            this.zalvovexLabel27.ModificableHabilitado = true;
            this.zalvovexLabel27.ModificableVisible = true;
            this.zalvovexLabel27.Name = "zalvovexLabel27";
            this.zalvovexLabel27.ZalvovexVisible = true;
            this.zalvovexLabel27.Size = new System.Drawing.Size(57, 14);
            this.zalvovexLabel27.SoloLectura = false;
            this.zalvovexLabel27.TabIndex = 24;
            this.zalvovexLabel27.Text = "E-Mail";
            // 
            // objZalvovexButtonAbrirClientePotencia
            // 
            this.objZalvovexButtonAbrirClientePotencia.Clave = false;
            this.objZalvovexButtonAbrirClientePotencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAbrirClientePotencia.Location = new System.Drawing.Point(180, 21);
            this.objZalvovexButtonAbrirClientePotencia.ModificableDiseño = true;
            this.objZalvovexButtonAbrirClientePotencia.ModificableHabilitado = true;
            this.objZalvovexButtonAbrirClientePotencia.ModificableVisible = true;
            this.objZalvovexButtonAbrirClientePotencia.Name = "objZalvovexButtonAbrirClientePotencia";
            this.objZalvovexButtonAbrirClientePotencia.ZalvovexVisible = true;
            this.objZalvovexButtonAbrirClientePotencia.Size = new System.Drawing.Size(147, 23);
            this.objZalvovexButtonAbrirClientePotencia.SoloLectura = false;
            this.objZalvovexButtonAbrirClientePotencia.TabIndex = 3;
            this.objZalvovexButtonAbrirClientePotencia.Text = "Alta Cliente Potencial";
            this.objZalvovexButtonAbrirClientePotencia.Click += new System.EventHandler(this.objZalvovexButtonAbrirClientePotencia_Click);
            // 
            // objZalvovexTextEditorTelefonoParticular
            // 
            this.objZalvovexTextEditorTelefonoParticular.AutoSize = false;
            this.objZalvovexTextEditorTelefonoParticular.Clave = false;
            this.objZalvovexTextEditorTelefonoParticular.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTelefonoParticular.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorTelefonoParticular.Location = new System.Drawing.Point(88, 127);
            this.objZalvovexTextEditorTelefonoParticular.ModificableDiseño = true;
            this.objZalvovexTextEditorTelefonoParticular.ModificableHabilitado = true;
            this.objZalvovexTextEditorTelefonoParticular.ModificableVisible = true;
            this.objZalvovexTextEditorTelefonoParticular.Name = "objZalvovexTextEditorTelefonoParticular";
            this.objZalvovexTextEditorTelefonoParticular.ReadOnly = true;
            this.objZalvovexTextEditorTelefonoParticular.ZalvovexVisible = true;
            this.objZalvovexTextEditorTelefonoParticular.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorTelefonoParticular.SoloLectura = true;
            this.objZalvovexTextEditorTelefonoParticular.TabIndex = 21;
            this.objZalvovexTextEditorTelefonoParticular.TabStop = false;
            // 
            // zalvovexLabel29
            // 
            this.zalvovexLabel29.Clave = false;
            this.zalvovexLabel29.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel29.Location = new System.Drawing.Point(255, 130);
            this.zalvovexLabel29.ModificableDiseño = true;
            this.zalvovexLabel29.ModificableHabilitado = true;
            this.zalvovexLabel29.ModificableVisible = true;
            this.zalvovexLabel29.Name = "zalvovexLabel29";
            this.zalvovexLabel29.ZalvovexVisible = true;
            this.zalvovexLabel29.Size = new System.Drawing.Size(72, 14);
            this.zalvovexLabel29.SoloLectura = false;
            this.zalvovexLabel29.TabIndex = 22;
            this.zalvovexLabel29.Text = "Tel. Trabajo";
            // 
            // objZalvovexTextEditorCodigoPostal
            // 
            this.objZalvovexTextEditorCodigoPostal.AutoSize = false;
            this.objZalvovexTextEditorCodigoPostal.Clave = false;
            this.objZalvovexTextEditorCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorCodigoPostal.Location = new System.Drawing.Point(538, 101);
            this.objZalvovexTextEditorCodigoPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableVisible = true;
            this.objZalvovexTextEditorCodigoPostal.Name = "objZalvovexTextEditorCodigoPostal";
            this.objZalvovexTextEditorCodigoPostal.ReadOnly = true;
            this.objZalvovexTextEditorCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPostal.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorCodigoPostal.SoloLectura = true;
            this.objZalvovexTextEditorCodigoPostal.TabIndex = 19;
            this.objZalvovexTextEditorCodigoPostal.TabStop = false;
            // 
            // objZalvovexTextEditorClientePais
            // 
            this.objZalvovexTextEditorClientePais.AutoSize = false;
            this.objZalvovexTextEditorClientePais.Clave = false;
            this.objZalvovexTextEditorClientePais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorClientePais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorClientePais.Location = new System.Drawing.Point(329, 101);
            this.objZalvovexTextEditorClientePais.ModificableDiseño = true;
            this.objZalvovexTextEditorClientePais.ModificableHabilitado = true;
            this.objZalvovexTextEditorClientePais.ModificableVisible = true;
            this.objZalvovexTextEditorClientePais.Name = "objZalvovexTextEditorClientePais";
            this.objZalvovexTextEditorClientePais.ReadOnly = true;
            this.objZalvovexTextEditorClientePais.ZalvovexVisible = true;
            this.objZalvovexTextEditorClientePais.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorClientePais.SoloLectura = true;
            this.objZalvovexTextEditorClientePais.TabIndex = 17;
            this.objZalvovexTextEditorClientePais.TabStop = false;
            // 
            // zalvovexLabel24
            // 
            this.zalvovexLabel24.Clave = false;
            this.zalvovexLabel24.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel24.Location = new System.Drawing.Point(493, 104);
            this.zalvovexLabel24.ModificableDiseño = true;
            this.zalvovexLabel24.ModificableHabilitado = true;
            this.zalvovexLabel24.ModificableVisible = true;
            this.zalvovexLabel24.Name = "zalvovexLabel24";
            this.zalvovexLabel24.ZalvovexVisible = true;
            this.zalvovexLabel24.Size = new System.Drawing.Size(44, 14);
            this.zalvovexLabel24.SoloLectura = false;
            this.zalvovexLabel24.TabIndex = 18;
            this.zalvovexLabel24.Text = "C. P.";
            // 
            // zalvovexLabel25
            // 
            this.zalvovexLabel25.Clave = false;
            this.zalvovexLabel25.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel25.Location = new System.Drawing.Point(11, 104);
            this.zalvovexLabel25.ModificableDiseño = true;
            this.zalvovexLabel25.ModificableHabilitado = true;
            this.zalvovexLabel25.ModificableVisible = true;
            this.zalvovexLabel25.Name = "zalvovexLabel25";
            this.zalvovexLabel25.ZalvovexVisible = true;
            this.zalvovexLabel25.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel25.SoloLectura = false;
            this.zalvovexLabel25.TabIndex = 14;
            this.zalvovexLabel25.Text = "Provincia";
            // 
            // objZalvovexTextEditorClienteProvincia
            // 
            this.objZalvovexTextEditorClienteProvincia.AutoSize = false;
            this.objZalvovexTextEditorClienteProvincia.Clave = false;
            this.objZalvovexTextEditorClienteProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorClienteProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorClienteProvincia.Location = new System.Drawing.Point(88, 101);
            this.objZalvovexTextEditorClienteProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorClienteProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorClienteProvincia.ModificableVisible = true;
            this.objZalvovexTextEditorClienteProvincia.Name = "objZalvovexTextEditorClienteProvincia";
            this.objZalvovexTextEditorClienteProvincia.ReadOnly = true;
            this.objZalvovexTextEditorClienteProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorClienteProvincia.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorClienteProvincia.SoloLectura = true;
            this.objZalvovexTextEditorClienteProvincia.TabIndex = 15;
            this.objZalvovexTextEditorClienteProvincia.TabStop = false;
            // 
            // zalvovexLabel26
            // 
            this.zalvovexLabel26.Clave = false;
            this.zalvovexLabel26.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel26.Location = new System.Drawing.Point(255, 104);
            this.zalvovexLabel26.ModificableDiseño = true;
            this.zalvovexLabel26.ModificableHabilitado = true;
            this.zalvovexLabel26.ModificableVisible = true;
            this.zalvovexLabel26.Name = "zalvovexLabel26";
            this.zalvovexLabel26.ZalvovexVisible = true;
            this.zalvovexLabel26.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel26.SoloLectura = false;
            this.zalvovexLabel26.TabIndex = 16;
            this.zalvovexLabel26.Text = "País";
            // 
            // objZalvovexTextEditorDni
            // 
            this.objZalvovexTextEditorDni.AutoSize = false;
            this.objZalvovexTextEditorDni.Clave = false;
            this.objZalvovexTextEditorDni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDni.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorDni.Location = new System.Drawing.Point(538, 50);
            this.objZalvovexTextEditorDni.ModificableDiseño = true;
            this.objZalvovexTextEditorDni.ModificableHabilitado = true;
            this.objZalvovexTextEditorDni.ModificableVisible = true;
            this.objZalvovexTextEditorDni.Name = "objZalvovexTextEditorDni";
            this.objZalvovexTextEditorDni.ReadOnly = true;
            this.objZalvovexTextEditorDni.ZalvovexVisible = true;
            this.objZalvovexTextEditorDni.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorDni.SoloLectura = true;
            this.objZalvovexTextEditorDni.TabIndex = 9;
            this.objZalvovexTextEditorDni.TabStop = false;
            // 
            // zalvovexLabel13
            // 
            this.zalvovexLabel13.Clave = false;
            this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel13.Location = new System.Drawing.Point(493, 53);
            this.zalvovexLabel13.ModificableDiseño = true;
            this.zalvovexLabel13.ModificableHabilitado = true;
            this.zalvovexLabel13.ModificableVisible = true;
            this.zalvovexLabel13.Name = "zalvovexLabel13";
            this.zalvovexLabel13.ZalvovexVisible = true;
            this.zalvovexLabel13.Size = new System.Drawing.Size(44, 14);
            this.zalvovexLabel13.SoloLectura = false;
            this.zalvovexLabel13.TabIndex = 8;
            this.zalvovexLabel13.Text = "DNI";
            // 
            // zalvovexLabel14
            // 
            this.zalvovexLabel14.Clave = false;
            this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel14.Location = new System.Drawing.Point(11, 53);
            this.zalvovexLabel14.ModificableDiseño = true;
            this.zalvovexLabel14.ModificableHabilitado = true;
            this.zalvovexLabel14.ModificableVisible = true;
            this.zalvovexLabel14.Name = "zalvovexLabel14";
            this.zalvovexLabel14.ZalvovexVisible = true;
            this.zalvovexLabel14.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel14.SoloLectura = false;
            this.zalvovexLabel14.TabIndex = 4;
            this.zalvovexLabel14.Text = "Apellidos";
            // 
            // objZalvovexTextEditorClienteCiudad
            // 
            this.objZalvovexTextEditorClienteCiudad.AutoSize = false;
            this.objZalvovexTextEditorClienteCiudad.Clave = false;
            this.objZalvovexTextEditorClienteCiudad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorClienteCiudad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorClienteCiudad.Location = new System.Drawing.Point(329, 76);
            this.objZalvovexTextEditorClienteCiudad.ModificableDiseño = true;
            this.objZalvovexTextEditorClienteCiudad.ModificableHabilitado = true;
            this.objZalvovexTextEditorClienteCiudad.ModificableVisible = true;
            this.objZalvovexTextEditorClienteCiudad.Name = "objZalvovexTextEditorClienteCiudad";
            this.objZalvovexTextEditorClienteCiudad.ReadOnly = true;
            this.objZalvovexTextEditorClienteCiudad.ZalvovexVisible = true;
            this.objZalvovexTextEditorClienteCiudad.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorClienteCiudad.SoloLectura = true;
            this.objZalvovexTextEditorClienteCiudad.TabIndex = 13;
            this.objZalvovexTextEditorClienteCiudad.TabStop = false;
            // 
            // zalvovexLabel15
            // 
            this.zalvovexLabel15.Clave = false;
            this.zalvovexLabel15.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel15.Location = new System.Drawing.Point(11, 26);
            this.zalvovexLabel15.ModificableDiseño = true;
            this.zalvovexLabel15.ModificableHabilitado = true;
            this.zalvovexLabel15.ModificableVisible = true;
            this.zalvovexLabel15.Name = "zalvovexLabel15";
            this.zalvovexLabel15.ZalvovexVisible = true;
            this.zalvovexLabel15.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel15.SoloLectura = false;
            this.zalvovexLabel15.TabIndex = 0;
            this.zalvovexLabel15.Text = "Cliente";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(329, 50);
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = true;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ReadOnly = true;
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorNombre.SoloLectura = true;
            this.objZalvovexTextEditorNombre.TabIndex = 7;
            this.objZalvovexTextEditorNombre.TabStop = false;
            // 
            // zalvovexLabel16
            // 
            this.zalvovexLabel16.Clave = false;
            this.zalvovexLabel16.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel16.Location = new System.Drawing.Point(11, 79);
            this.zalvovexLabel16.ModificableDiseño = true;
            this.zalvovexLabel16.ModificableHabilitado = true;
            this.zalvovexLabel16.ModificableVisible = true;
            this.zalvovexLabel16.Name = "zalvovexLabel16";
            this.zalvovexLabel16.ZalvovexVisible = true;
            this.zalvovexLabel16.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel16.SoloLectura = false;
            this.zalvovexLabel16.TabIndex = 10;
            this.zalvovexLabel16.Text = "Dirección";
            // 
            // zalvovexLabel17
            // 
            this.zalvovexLabel17.Clave = false;
            this.zalvovexLabel17.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel17.Location = new System.Drawing.Point(255, 79);
            this.zalvovexLabel17.ModificableDiseño = true;
            this.zalvovexLabel17.ModificableHabilitado = true;
            this.zalvovexLabel17.ModificableVisible = true;
            this.zalvovexLabel17.Name = "zalvovexLabel17";
            this.zalvovexLabel17.ZalvovexVisible = true;
            this.zalvovexLabel17.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel17.SoloLectura = false;
            this.zalvovexLabel17.TabIndex = 12;
            this.zalvovexLabel17.Text = "Ciudad";
            // 
            // objZalvovexTextEditorApellido
            // 
            this.objZalvovexTextEditorApellido.AutoSize = false;
            this.objZalvovexTextEditorApellido.Clave = false;
            this.objZalvovexTextEditorApellido.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorApellido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorApellido.Location = new System.Drawing.Point(88, 50);
            this.objZalvovexTextEditorApellido.ModificableDiseño = true;
            this.objZalvovexTextEditorApellido.ModificableHabilitado = true;
            this.objZalvovexTextEditorApellido.ModificableVisible = true;
            this.objZalvovexTextEditorApellido.Name = "objZalvovexTextEditorApellido";
            this.objZalvovexTextEditorApellido.ReadOnly = true;
            this.objZalvovexTextEditorApellido.ZalvovexVisible = true;
            this.objZalvovexTextEditorApellido.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorApellido.SoloLectura = true;
            this.objZalvovexTextEditorApellido.TabIndex = 5;
            this.objZalvovexTextEditorApellido.TabStop = false;
            // 
            // objZalvovexTextEditorDireccion
            // 
            this.objZalvovexTextEditorDireccion.AutoSize = false;
            this.objZalvovexTextEditorDireccion.Clave = false;
            this.objZalvovexTextEditorDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorDireccion.Location = new System.Drawing.Point(88, 76);
            this.objZalvovexTextEditorDireccion.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccion.ModificableVisible = true;
            this.objZalvovexTextEditorDireccion.Name = "objZalvovexTextEditorDireccion";
            this.objZalvovexTextEditorDireccion.ReadOnly = true;
            this.objZalvovexTextEditorDireccion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDireccion.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorDireccion.SoloLectura = true;
            this.objZalvovexTextEditorDireccion.TabIndex = 11;
            this.objZalvovexTextEditorDireccion.TabStop = false;
            // 
            // zalvovexLabel19
            // 
            this.zalvovexLabel19.Clave = false;
            this.zalvovexLabel19.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel19.Location = new System.Drawing.Point(255, 53);
            this.zalvovexLabel19.ModificableDiseño = true;
            this.zalvovexLabel19.ModificableHabilitado = true;
            this.zalvovexLabel19.ModificableVisible = true;
            this.zalvovexLabel19.Name = "zalvovexLabel19";
            this.zalvovexLabel19.ZalvovexVisible = true;
            this.zalvovexLabel19.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel19.SoloLectura = false;
            this.zalvovexLabel19.TabIndex = 6;
            this.zalvovexLabel19.Text = "Nombre";
            // 
            // zalvovexLabel28
            // 
            this.zalvovexLabel28.Clave = false;
            this.zalvovexLabel28.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel28.Location = new System.Drawing.Point(11, 130);
            this.zalvovexLabel28.ModificableDiseño = true;
            this.zalvovexLabel28.ModificableHabilitado = true;
            this.zalvovexLabel28.ModificableVisible = true;
            this.zalvovexLabel28.Name = "zalvovexLabel28";
            this.zalvovexLabel28.ZalvovexVisible = true;
            this.zalvovexLabel28.Size = new System.Drawing.Size(78, 14);
            this.zalvovexLabel28.SoloLectura = false;
            this.zalvovexLabel28.TabIndex = 20;
            this.zalvovexLabel28.Text = "Tel. Particular";
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorCodProducto);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel18);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorPais);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexGroupBox1);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorTipoProducto);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorCiudad);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelRepercusionEuroPorMetroCuadrado);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelHipoteca);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorDistrito);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorBarrio);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorPromocion);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(12, 41);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(714, 250);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 1;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Datos del Producto";
            // 
            // objZalvovexTextEditorCodProducto
            // 
            this.objZalvovexTextEditorCodProducto.AutoSize = false;
            this.objZalvovexTextEditorCodProducto.Clave = false;
            this.objZalvovexTextEditorCodProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodProducto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorCodProducto.Location = new System.Drawing.Point(400, 21);
            this.objZalvovexTextEditorCodProducto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodProducto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodProducto.ModificableVisible = true;
            this.objZalvovexTextEditorCodProducto.Name = "objZalvovexTextEditorCodProducto";
            this.objZalvovexTextEditorCodProducto.ReadOnly = true;
            this.objZalvovexTextEditorCodProducto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodProducto.Size = new System.Drawing.Size(96, 20);
            this.objZalvovexTextEditorCodProducto.SoloLectura = true;
            this.objZalvovexTextEditorCodProducto.TabIndex = 3;
            this.objZalvovexTextEditorCodProducto.TabStop = false;
            // 
            // zalvovexLabel18
            // 
            this.zalvovexLabel18.Clave = false;
            this.zalvovexLabel18.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel18.Location = new System.Drawing.Point(348, 24);
            this.zalvovexLabel18.ModificableDiseño = true;
            this.zalvovexLabel18.ModificableHabilitado = true;
            this.zalvovexLabel18.ModificableVisible = true;
            this.zalvovexLabel18.Name = "zalvovexLabel18";
            this.zalvovexLabel18.ZalvovexVisible = true;
            this.zalvovexLabel18.Size = new System.Drawing.Size(52, 14);
            this.zalvovexLabel18.SoloLectura = false;
            this.zalvovexLabel18.TabIndex = 2;
            this.zalvovexLabel18.Text = "Producto";
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexTextEditorMailVendedor);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexTextEditorTelefonoVendedor);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel20);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel30);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexTextEditorDescripcionVendedor);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel22);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(12, 460);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(714, 59);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 3;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "Datos del Vendedor";
            // 
            // objZalvovexTextEditorMailVendedor
            // 
            this.objZalvovexTextEditorMailVendedor.AutoSize = false;
            this.objZalvovexTextEditorMailVendedor.Clave = false;
            this.objZalvovexTextEditorMailVendedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMailVendedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorMailVendedor.Location = new System.Drawing.Point(538, 23);
            this.objZalvovexTextEditorMailVendedor.ModificableDiseño = true;
            this.objZalvovexTextEditorMailVendedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorMailVendedor.ModificableVisible = true;
            this.objZalvovexTextEditorMailVendedor.Name = "objZalvovexTextEditorMailVendedor";
            this.objZalvovexTextEditorMailVendedor.ReadOnly = true;
            this.objZalvovexTextEditorMailVendedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorMailVendedor.Size = new System.Drawing.Size(149, 20);
            this.objZalvovexTextEditorMailVendedor.SoloLectura = true;
            this.objZalvovexTextEditorMailVendedor.TabIndex = 5;
            this.objZalvovexTextEditorMailVendedor.TabStop = false;
            // 
            // objZalvovexTextEditorTelefonoVendedor
            // 
            this.objZalvovexTextEditorTelefonoVendedor.AutoSize = false;
            this.objZalvovexTextEditorTelefonoVendedor.Clave = false;
            this.objZalvovexTextEditorTelefonoVendedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTelefonoVendedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorTelefonoVendedor.Location = new System.Drawing.Point(380, 23);
            this.objZalvovexTextEditorTelefonoVendedor.ModificableDiseño = true;
            this.objZalvovexTextEditorTelefonoVendedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorTelefonoVendedor.ModificableVisible = true;
            this.objZalvovexTextEditorTelefonoVendedor.Name = "objZalvovexTextEditorTelefonoVendedor";
            this.objZalvovexTextEditorTelefonoVendedor.ReadOnly = true;
            this.objZalvovexTextEditorTelefonoVendedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorTelefonoVendedor.Size = new System.Drawing.Size(98, 20);
            this.objZalvovexTextEditorTelefonoVendedor.SoloLectura = true;
            this.objZalvovexTextEditorTelefonoVendedor.TabIndex = 3;
            this.objZalvovexTextEditorTelefonoVendedor.TabStop = false;
            // 
            // zalvovexLabel20
            // 
            this.zalvovexLabel20.Clave = false;
            this.zalvovexLabel20.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel20.Location = new System.Drawing.Point(493, 26);
            this.zalvovexLabel20.ModificableDiseño = true;
            this.zalvovexLabel20.ModificableHabilitado = true;
            this.zalvovexLabel20.ModificableVisible = true;
            this.zalvovexLabel20.Name = "zalvovexLabel20";
            this.zalvovexLabel20.ZalvovexVisible = true;
            this.zalvovexLabel20.Size = new System.Drawing.Size(57, 14);
            this.zalvovexLabel20.SoloLectura = false;
            this.zalvovexLabel20.TabIndex = 4;
            this.zalvovexLabel20.Text = "E-Mail";
            // 
            // zalvovexLabel30
            // 
            this.zalvovexLabel30.Clave = false;
            this.zalvovexLabel30.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel30.Location = new System.Drawing.Point(327, 26);
            this.zalvovexLabel30.ModificableDiseño = true;
            this.zalvovexLabel30.ModificableHabilitado = true;
            this.zalvovexLabel30.ModificableVisible = true;
            this.zalvovexLabel30.Name = "zalvovexLabel30";
            this.zalvovexLabel30.ZalvovexVisible = true;
            this.zalvovexLabel30.Size = new System.Drawing.Size(48, 14);
            this.zalvovexLabel30.SoloLectura = false;
            this.zalvovexLabel30.TabIndex = 2;
            this.zalvovexLabel30.Text = "Teléfono";
            // 
            // objZalvovexTextEditorDescripcionVendedor
            // 
            this.objZalvovexTextEditorDescripcionVendedor.AutoSize = false;
            this.objZalvovexTextEditorDescripcionVendedor.Clave = false;
            this.objZalvovexTextEditorDescripcionVendedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionVendedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorDescripcionVendedor.Location = new System.Drawing.Point(66, 23);
            this.objZalvovexTextEditorDescripcionVendedor.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionVendedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionVendedor.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcionVendedor.Name = "objZalvovexTextEditorDescripcionVendedor";
            this.objZalvovexTextEditorDescripcionVendedor.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionVendedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionVendedor.Size = new System.Drawing.Size(254, 20);
            this.objZalvovexTextEditorDescripcionVendedor.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionVendedor.TabIndex = 1;
            this.objZalvovexTextEditorDescripcionVendedor.TabStop = false;
            // 
            // zalvovexLabel22
            // 
            this.zalvovexLabel22.Clave = false;
            this.zalvovexLabel22.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel22.Location = new System.Drawing.Point(11, 26);
            this.zalvovexLabel22.ModificableDiseño = true;
            this.zalvovexLabel22.ModificableHabilitado = true;
            this.zalvovexLabel22.ModificableVisible = true;
            this.zalvovexLabel22.Name = "zalvovexLabel22";
            this.zalvovexLabel22.ZalvovexVisible = true;
            this.zalvovexLabel22.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel22.SoloLectura = false;
            this.zalvovexLabel22.TabIndex = 0;
            this.zalvovexLabel22.Text = "Vendedor";
            // 
            // errorProviderCotizacion
            // 
            this.errorProviderCotizacion.ContainerControl = this;
            // 
            // FormDatosCotizacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 526);
            this.Controls.Add(this.zalvovexGroupBox4);
            this.Controls.Add(this.zalvovexGroupBox3);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.objZalvovexButtonGuardar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDatosCotizacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cotización del Producto";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCiudad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDistrito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBarrio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCuotas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTasa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorCuota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorContado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorBien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorReserva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorHipoteca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorSenal)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProfesion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoTrabajo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoParticular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorClientePais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorClienteProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorClienteCiudad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).EndInit();
            this.zalvovexGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodProducto)).EndInit();
            this.zalvovexGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMailVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCotizacion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexButton objZalvovexButtonGuardar;
        private WelriTor.ZalvovexLabel objZalvovexLabelRepercusionEuroPorMetroCuadrado;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel objZalvovexLabelHipoteca;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPromocion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPais;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorBarrio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTipoProducto;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDistrito;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCiudad;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexLabel zalvovexLabel23;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private WelriTor.ZalvovexLabel zalvovexLabel10;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private WelriTor.ZalvovexLabel zalvovexLabel12;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexLabel zalvovexLabel21;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexLabel zalvovexLabel9;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProfesion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTelefonoTrabajo;
        private WelriTor.ZalvovexLabel zalvovexLabel27;
        private WelriTor.ZalvovexLabel zalvovexLabel28;
        private WelriTor.ZalvovexButton objZalvovexButtonAbrirClientePotencia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTelefonoParticular;
        private WelriTor.ZalvovexLabel zalvovexLabel29;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPostal;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorClientePais;
        private WelriTor.ZalvovexLabel zalvovexLabel24;
        private WelriTor.ZalvovexLabel zalvovexLabel25;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorClienteProvincia;
        private WelriTor.ZalvovexLabel zalvovexLabel26;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDni;
        private WelriTor.ZalvovexLabel zalvovexLabel13;
        private WelriTor.ZalvovexLabel zalvovexLabel14;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorClienteCiudad;
        private WelriTor.ZalvovexLabel zalvovexLabel15;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexLabel zalvovexLabel16;
        private WelriTor.ZalvovexLabel zalvovexLabel17;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorApellido;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDireccion;
        private WelriTor.ZalvovexLabel zalvovexLabel19;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox4;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionVendedor;
        private WelriTor.ZalvovexLabel zalvovexLabel22;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorCuota;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorContado;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorBien;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorReserva;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorEntrada;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorHipoteca;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorSenal;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarCliente;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCliente;
        private System.Windows.Forms.ErrorProvider errorProviderCotizacion;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCuotas;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorTasa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodProducto;
        private WelriTor.ZalvovexLabel zalvovexLabel18;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMailVendedor;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTelefonoVendedor;
        private WelriTor.ZalvovexLabel zalvovexLabel20;
        private WelriTor.ZalvovexLabel zalvovexLabel30;
    }
}

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
    partial class FormImputacionContableCompRetIvaSop
    {
        /// <summary>
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosComprobante;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNroSec;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSerie;
        private WelriTor.ZalvovexLabel objZalvovexLabelSerie;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosFactura;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaFac;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumFac;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvDesc;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodRetDesc;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarCodRet;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaConta;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodRet;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProv;
        private System.Windows.Forms.ErrorProvider objErrorProviderFecha;
        private System.Windows.Forms.ErrorProvider objErrorProviderCod;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImputacionContableCompRetIvaSop));
            objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            objZalvovexGroupBoxDatosComprobante = new WelriTor.ZalvovexGroupBox();
            objZalvovexTextEditorNroRet = new WelriTor.ZalvovexTextEditor();
            objZalvovexTextEditorNroSec = new WelriTor.ZalvovexTextEditor();
            objZalvovexTextEditorSerie = new WelriTor.ZalvovexTextEditor();
            objZalvovexLabelSerie = new WelriTor.ZalvovexLabel();
            objZalvovexGroupBoxDatosFactura = new WelriTor.ZalvovexGroupBox();
            objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            objZalvovexDateTimeFechaFac = new WelriTor.ZalvovexDateTimeEditor();
            objZalvovexTextEditorNumFac = new WelriTor.ZalvovexTextEditor();
            objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
            objZalvovexTextEditorCodigoProveedor = new WelriTor.ZalvovexTextEditor();
            objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            objZalvovexNumericEditorRetPor = new WelriTor.ZalvovexNumericEditor();
            zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            objZalvovexDateTimeFechaConta = new WelriTor.ZalvovexDateTimeEditor();
            zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            objZalvovexTextEditorCodRet = new WelriTor.ZalvovexTextEditor();
            objZalvovexTextEditorProv = new WelriTor.ZalvovexTextEditor();
            objZalvovexTextEditorProvDesc = new WelriTor.ZalvovexTextEditor();
            zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            objZalvovexTextEditorCodRetDesc = new WelriTor.ZalvovexTextEditor();
            objZalvovexButtonBuscarCodRet = new WelriTor.ZalvovexButton();
            objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            objErrorProviderFecha = new System.Windows.Forms.ErrorProvider(components);
            objErrorProviderCod = new System.Windows.Forms.ErrorProvider(components);
            objZalvovexGroupBoxAcciones.SuspendLayout();
            objZalvovexGroupBoxDatosComprobante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNroRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNroSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorSerie)).BeginInit();
            objZalvovexGroupBoxDatosFactura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeFechaFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNumFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodigoProveedor)).BeginInit();
            zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexNumericEditorRetPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeFechaConta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorProvDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodRetDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderCod)).BeginInit();
            SuspendLayout();
            // 
            // objZalvovexGroupBoxAcciones
            // 
            objZalvovexGroupBoxAcciones.Clave = false;
            objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxAcciones.Controls.Add(objZalvovexButtonCancelar);
            objZalvovexGroupBoxAcciones.Controls.Add(objZalvovexButtonAceptar);
            objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(12, 271);
            objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            objZalvovexGroupBoxAcciones.ModificableVisible = true;
            objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(542, 41);
            objZalvovexGroupBoxAcciones.SoloLectura = false;
            objZalvovexGroupBoxAcciones.TabIndex = 3;
            objZalvovexGroupBoxAcciones.TabStop = false;
            objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objZalvovexButtonCancelar
            // 
            objZalvovexButtonCancelar.Clave = false;
            objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonCancelar.Location = new System.Drawing.Point(434, 12);
            objZalvovexButtonCancelar.ModificableDiseño = true;
            objZalvovexButtonCancelar.ModificableHabilitado = true;
            objZalvovexButtonCancelar.ModificableVisible = true;
            objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            objZalvovexButtonCancelar.ZalvovexVisible = true;
            objZalvovexButtonCancelar.Size = new System.Drawing.Size(96, 23);
            objZalvovexButtonCancelar.SoloLectura = false;
            objZalvovexButtonCancelar.TabIndex = 1;
            objZalvovexButtonCancelar.TabStop = false;
            objZalvovexButtonCancelar.Text = "Cancelar";
            objZalvovexButtonCancelar.Click += new System.EventHandler(objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            objZalvovexButtonAceptar.Clave = false;
            objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonAceptar.Location = new System.Drawing.Point(332, 12);
            objZalvovexButtonAceptar.ModificableDiseño = true;
            objZalvovexButtonAceptar.ModificableHabilitado = true;
            objZalvovexButtonAceptar.ModificableVisible = true;
            objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            objZalvovexButtonAceptar.ZalvovexVisible = true;
            objZalvovexButtonAceptar.Size = new System.Drawing.Size(96, 23);
            objZalvovexButtonAceptar.SoloLectura = false;
            objZalvovexButtonAceptar.TabIndex = 0;
            objZalvovexButtonAceptar.TabStop = false;
            objZalvovexButtonAceptar.Text = "Aceptar";
            objZalvovexButtonAceptar.Click += new System.EventHandler(objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexGroupBoxDatosComprobante
            // 
            objZalvovexGroupBoxDatosComprobante.Clave = false;
            objZalvovexGroupBoxDatosComprobante.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxDatosComprobante.Controls.Add(objZalvovexTextEditorNroRet);
            objZalvovexGroupBoxDatosComprobante.Controls.Add(objZalvovexTextEditorNroSec);
            objZalvovexGroupBoxDatosComprobante.Controls.Add(objZalvovexTextEditorSerie);
            objZalvovexGroupBoxDatosComprobante.Controls.Add(objZalvovexLabelSerie);
            objZalvovexGroupBoxDatosComprobante.Location = new System.Drawing.Point(12, 93);
            objZalvovexGroupBoxDatosComprobante.ModificableDiseño = true;
            objZalvovexGroupBoxDatosComprobante.ModificableHabilitado = true;
            objZalvovexGroupBoxDatosComprobante.ModificableVisible = true;
            objZalvovexGroupBoxDatosComprobante.Name = "objZalvovexGroupBoxDatosComprobante";
            objZalvovexGroupBoxDatosComprobante.ZalvovexVisible = true;
            objZalvovexGroupBoxDatosComprobante.Size = new System.Drawing.Size(542, 47);
            objZalvovexGroupBoxDatosComprobante.SoloLectura = false;
            objZalvovexGroupBoxDatosComprobante.TabIndex = 1;
            objZalvovexGroupBoxDatosComprobante.TabStop = false;
            objZalvovexGroupBoxDatosComprobante.Text = "Datos Comprobante";
            // 
            // objZalvovexTextEditorNroRet
            // 
            objZalvovexTextEditorNroRet.AutoSize = false;
            objZalvovexTextEditorNroRet.Clave = false;
            objZalvovexTextEditorNroRet.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorNroRet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorNroRet.Location = new System.Drawing.Point(149, 16);
            objZalvovexTextEditorNroRet.MaxLength = 3;
            objZalvovexTextEditorNroRet.ModificableDiseño = true;
            objZalvovexTextEditorNroRet.ModificableHabilitado = true;
            objZalvovexTextEditorNroRet.ModificableVisible = false;
            objZalvovexTextEditorNroRet.Name = "objZalvovexTextEditorNroRet";
            objZalvovexTextEditorNroRet.ReadOnly = true;
            objZalvovexTextEditorNroRet.ZalvovexVisible = true;
            objZalvovexTextEditorNroRet.Size = new System.Drawing.Size(60, 21);
            objZalvovexTextEditorNroRet.SoloLectura = true;
            objZalvovexTextEditorNroRet.TabIndex = 2;
            // 
            // objZalvovexTextEditorNroSec
            // 
            objZalvovexTextEditorNroSec.AutoSize = false;
            objZalvovexTextEditorNroSec.Clave = false;
            objZalvovexTextEditorNroSec.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorNroSec.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorNroSec.Location = new System.Drawing.Point(215, 16);
            objZalvovexTextEditorNroSec.MaxLength = 7;
            objZalvovexTextEditorNroSec.ModificableDiseño = true;
            objZalvovexTextEditorNroSec.ModificableHabilitado = true;
            objZalvovexTextEditorNroSec.ModificableVisible = false;
            objZalvovexTextEditorNroSec.Name = "objZalvovexTextEditorNroSec";
            objZalvovexTextEditorNroSec.ReadOnly = true;
            objZalvovexTextEditorNroSec.ZalvovexVisible = true;
            objZalvovexTextEditorNroSec.Size = new System.Drawing.Size(90, 21);
            objZalvovexTextEditorNroSec.SoloLectura = true;
            objZalvovexTextEditorNroSec.TabIndex = 3;
            // 
            // objZalvovexTextEditorSerie
            // 
            objZalvovexTextEditorSerie.AutoSize = false;
            objZalvovexTextEditorSerie.Clave = false;
            objZalvovexTextEditorSerie.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorSerie.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorSerie.Location = new System.Drawing.Point(80, 16);
            objZalvovexTextEditorSerie.MaxLength = 3;
            objZalvovexTextEditorSerie.ModificableDiseño = true;
            objZalvovexTextEditorSerie.ModificableHabilitado = true;
            objZalvovexTextEditorSerie.ModificableVisible = false;
            objZalvovexTextEditorSerie.Name = "objZalvovexTextEditorSerie";
            objZalvovexTextEditorSerie.ReadOnly = true;
            objZalvovexTextEditorSerie.ZalvovexVisible = true;
            objZalvovexTextEditorSerie.Size = new System.Drawing.Size(60, 21);
            objZalvovexTextEditorSerie.SoloLectura = true;
            objZalvovexTextEditorSerie.TabIndex = 1;
            // 
            // objZalvovexLabelSerie
            // 
            objZalvovexLabelSerie.Clave = false;
            objZalvovexLabelSerie.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelSerie.Location = new System.Drawing.Point(16, 21);
            objZalvovexLabelSerie.ModificableDiseño = true;
            objZalvovexLabelSerie.ModificableHabilitado = true;
            objZalvovexLabelSerie.ModificableVisible = true;
            objZalvovexLabelSerie.Name = "objZalvovexLabelSerie";
            objZalvovexLabelSerie.ZalvovexVisible = true;
            objZalvovexLabelSerie.Size = new System.Drawing.Size(48, 16);
            objZalvovexLabelSerie.SoloLectura = false;
            objZalvovexLabelSerie.TabIndex = 0;
            objZalvovexLabelSerie.Text = "Serie";
            // 
            // objZalvovexGroupBoxDatosFactura
            // 
            objZalvovexGroupBoxDatosFactura.Clave = false;
            objZalvovexGroupBoxDatosFactura.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxDatosFactura.Controls.Add(objZalvovexTextEditorNombre);
            objZalvovexGroupBoxDatosFactura.Controls.Add(objZalvovexLabelNombre);
            objZalvovexGroupBoxDatosFactura.Controls.Add(objZalvovexDateTimeFechaFac);
            objZalvovexGroupBoxDatosFactura.Controls.Add(objZalvovexTextEditorNumFac);
            objZalvovexGroupBoxDatosFactura.Controls.Add(objZalvovexLabelNumero);
            objZalvovexGroupBoxDatosFactura.Controls.Add(objZalvovexTextEditorCodigoProveedor);
            objZalvovexGroupBoxDatosFactura.Controls.Add(objZalvovexLabelFecha);
            objZalvovexGroupBoxDatosFactura.Controls.Add(objZalvovexLabelProveedor);
            objZalvovexGroupBoxDatosFactura.Location = new System.Drawing.Point(12, 5);
            objZalvovexGroupBoxDatosFactura.ModificableDiseño = true;
            objZalvovexGroupBoxDatosFactura.ModificableHabilitado = true;
            objZalvovexGroupBoxDatosFactura.ModificableVisible = true;
            objZalvovexGroupBoxDatosFactura.Name = "objZalvovexGroupBoxDatosFactura";
            objZalvovexGroupBoxDatosFactura.ZalvovexVisible = true;
            objZalvovexGroupBoxDatosFactura.Size = new System.Drawing.Size(542, 82);
            objZalvovexGroupBoxDatosFactura.SoloLectura = false;
            objZalvovexGroupBoxDatosFactura.TabIndex = 0;
            objZalvovexGroupBoxDatosFactura.TabStop = false;
            objZalvovexGroupBoxDatosFactura.Text = "Datos Factura";
            // 
            // objZalvovexTextEditorNombre
            // 
            objZalvovexTextEditorNombre.AutoSize = false;
            objZalvovexTextEditorNombre.Clave = false;
            objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorNombre.Location = new System.Drawing.Point(239, 16);
            objZalvovexTextEditorNombre.MaxLength = 4;
            objZalvovexTextEditorNombre.ModificableDiseño = true;
            objZalvovexTextEditorNombre.ModificableHabilitado = true;
            objZalvovexTextEditorNombre.ModificableVisible = false;
            objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            objZalvovexTextEditorNombre.ReadOnly = true;
            objZalvovexTextEditorNombre.ZalvovexVisible = true;
            objZalvovexTextEditorNombre.Size = new System.Drawing.Size(291, 21);
            objZalvovexTextEditorNombre.SoloLectura = true;
            objZalvovexTextEditorNombre.TabIndex = 3;
            objZalvovexTextEditorNombre.TabStop = false;
            // 
            // objZalvovexLabelNombre
            // 
            objZalvovexLabelNombre.Clave = false;
            objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelNombre.Location = new System.Drawing.Point(185, 19);
            objZalvovexLabelNombre.ModificableDiseño = true;
            objZalvovexLabelNombre.ModificableHabilitado = true;
            objZalvovexLabelNombre.ModificableVisible = true;
            objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            objZalvovexLabelNombre.ZalvovexVisible = true;
            objZalvovexLabelNombre.Size = new System.Drawing.Size(48, 16);
            objZalvovexLabelNombre.SoloLectura = false;
            objZalvovexLabelNombre.TabIndex = 2;
            objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexDateTimeFechaFac
            // 
            objZalvovexDateTimeFechaFac.Clave = false;
            objZalvovexDateTimeFechaFac.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexDateTimeFechaFac.Location = new System.Drawing.Point(239, 47);
            objZalvovexDateTimeFechaFac.ModificableDiseño = true;
            objZalvovexDateTimeFechaFac.ModificableHabilitado = true;
            objZalvovexDateTimeFechaFac.ModificableVisible = true;
            objZalvovexDateTimeFechaFac.Name = "objZalvovexDateTimeFechaFac";
            objZalvovexDateTimeFechaFac.ReadOnly = true;
            objZalvovexDateTimeFechaFac.ZalvovexVisible = true;
            objZalvovexDateTimeFechaFac.Size = new System.Drawing.Size(88, 21);
            objZalvovexDateTimeFechaFac.SoloLectura = true;
            objZalvovexDateTimeFechaFac.TabIndex = 7;
            objZalvovexDateTimeFechaFac.TabStop = false;
            objZalvovexDateTimeFechaFac.Value = null;
            // 
            // objZalvovexTextEditorNumFac
            // 
            objZalvovexTextEditorNumFac.AutoSize = false;
            objZalvovexTextEditorNumFac.Clave = false;
            objZalvovexTextEditorNumFac.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorNumFac.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorNumFac.Location = new System.Drawing.Point(80, 48);
            objZalvovexTextEditorNumFac.MaxLength = 4;
            objZalvovexTextEditorNumFac.ModificableDiseño = true;
            objZalvovexTextEditorNumFac.ModificableHabilitado = true;
            objZalvovexTextEditorNumFac.ModificableVisible = false;
            objZalvovexTextEditorNumFac.Name = "objZalvovexTextEditorNumFac";
            objZalvovexTextEditorNumFac.ReadOnly = true;
            objZalvovexTextEditorNumFac.ZalvovexVisible = true;
            objZalvovexTextEditorNumFac.Size = new System.Drawing.Size(80, 21);
            objZalvovexTextEditorNumFac.SoloLectura = true;
            objZalvovexTextEditorNumFac.TabIndex = 5;
            objZalvovexTextEditorNumFac.TabStop = false;
            // 
            // objZalvovexLabelNumero
            // 
            objZalvovexLabelNumero.Clave = false;
            objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelNumero.Location = new System.Drawing.Point(16, 53);
            objZalvovexLabelNumero.ModificableDiseño = true;
            objZalvovexLabelNumero.ModificableHabilitado = true;
            objZalvovexLabelNumero.ModificableVisible = true;
            objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            objZalvovexLabelNumero.ZalvovexVisible = true;
            objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 16);
            objZalvovexLabelNumero.SoloLectura = false;
            objZalvovexLabelNumero.TabIndex = 4;
            objZalvovexLabelNumero.Text = "Número";
            // 
            // objZalvovexTextEditorCodigoProveedor
            // 
            objZalvovexTextEditorCodigoProveedor.AutoSize = false;
            objZalvovexTextEditorCodigoProveedor.Clave = false;
            objZalvovexTextEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorCodigoProveedor.Location = new System.Drawing.Point(80, 16);
            objZalvovexTextEditorCodigoProveedor.MaxLength = 4;
            objZalvovexTextEditorCodigoProveedor.ModificableDiseño = true;
            objZalvovexTextEditorCodigoProveedor.ModificableHabilitado = true;
            objZalvovexTextEditorCodigoProveedor.ModificableVisible = false;
            objZalvovexTextEditorCodigoProveedor.Name = "objZalvovexTextEditorCodigoProveedor";
            objZalvovexTextEditorCodigoProveedor.ReadOnly = true;
            objZalvovexTextEditorCodigoProveedor.ZalvovexVisible = true;
            objZalvovexTextEditorCodigoProveedor.Size = new System.Drawing.Size(80, 21);
            objZalvovexTextEditorCodigoProveedor.SoloLectura = true;
            objZalvovexTextEditorCodigoProveedor.TabIndex = 1;
            objZalvovexTextEditorCodigoProveedor.TabStop = false;
            // 
            // objZalvovexLabelFecha
            // 
            objZalvovexLabelFecha.Clave = false;
            objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelFecha.Location = new System.Drawing.Point(185, 51);
            objZalvovexLabelFecha.ModificableDiseño = true;
            objZalvovexLabelFecha.ModificableHabilitado = true;
            objZalvovexLabelFecha.ModificableVisible = true;
            objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            objZalvovexLabelFecha.ZalvovexVisible = true;
            objZalvovexLabelFecha.Size = new System.Drawing.Size(48, 16);
            objZalvovexLabelFecha.SoloLectura = false;
            objZalvovexLabelFecha.TabIndex = 6;
            objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexLabelProveedor
            // 
            objZalvovexLabelProveedor.Clave = false;
            objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelProveedor.Location = new System.Drawing.Point(16, 21);
            objZalvovexLabelProveedor.ModificableDiseño = true;
            objZalvovexLabelProveedor.ModificableHabilitado = true;
            objZalvovexLabelProveedor.ModificableVisible = true;
            objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            objZalvovexLabelProveedor.ZalvovexVisible = true;
            objZalvovexLabelProveedor.Size = new System.Drawing.Size(64, 16);
            objZalvovexLabelProveedor.SoloLectura = false;
            objZalvovexLabelProveedor.TabIndex = 0;
            objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // zalvovexGroupBox1
            // 
            zalvovexGroupBox1.Clave = false;
            zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexGroupBox1.Controls.Add(objZalvovexNumericEditorRetPor);
            zalvovexGroupBox1.Controls.Add(zalvovexLabel3);
            zalvovexGroupBox1.Controls.Add(objZalvovexDateTimeFechaConta);
            zalvovexGroupBox1.Controls.Add(zalvovexLabel2);
            zalvovexGroupBox1.Controls.Add(objZalvovexTextEditorCodRet);
            zalvovexGroupBox1.Controls.Add(objZalvovexTextEditorProv);
            zalvovexGroupBox1.Controls.Add(objZalvovexTextEditorProvDesc);
            zalvovexGroupBox1.Controls.Add(zalvovexLabel1);
            zalvovexGroupBox1.Controls.Add(objZalvovexTextEditorCodRetDesc);
            zalvovexGroupBox1.Controls.Add(objZalvovexButtonBuscarCodRet);
            zalvovexGroupBox1.Controls.Add(objZalvovexLabelPlantilla);
            zalvovexGroupBox1.Location = new System.Drawing.Point(12, 146);
            zalvovexGroupBox1.ModificableDiseño = true;
            zalvovexGroupBox1.ModificableHabilitado = true;
            zalvovexGroupBox1.ModificableVisible = true;
            zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            zalvovexGroupBox1.ZalvovexVisible = true;
            zalvovexGroupBox1.Size = new System.Drawing.Size(542, 119);
            zalvovexGroupBox1.SoloLectura = false;
            zalvovexGroupBox1.TabIndex = 2;
            zalvovexGroupBox1.TabStop = false;
            zalvovexGroupBox1.Text = "Datos Contables";
            // 
            // objZalvovexNumericEditorRetPor
            // 
            objZalvovexNumericEditorRetPor.Clave = false;
            objZalvovexNumericEditorRetPor.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexNumericEditorRetPor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexNumericEditorRetPor.Location = new System.Drawing.Point(483, 46);
            objZalvovexNumericEditorRetPor.ModificableDiseño = true;
            objZalvovexNumericEditorRetPor.ModificableHabilitado = true;
            objZalvovexNumericEditorRetPor.ModificableVisible = true;
            objZalvovexNumericEditorRetPor.Name = "objZalvovexNumericEditorRetPor";
            objZalvovexNumericEditorRetPor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            objZalvovexNumericEditorRetPor.PromptChar = ' ';
            objZalvovexNumericEditorRetPor.ReadOnly = true;
            objZalvovexNumericEditorRetPor.ZalvovexVisible = true;
            objZalvovexNumericEditorRetPor.Size = new System.Drawing.Size(47, 21);
            objZalvovexNumericEditorRetPor.SoloLectura = true;
            objZalvovexNumericEditorRetPor.TabIndex = 7;
            // 
            // zalvovexLabel3
            // 
            zalvovexLabel3.Clave = false;
            zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel3.Location = new System.Drawing.Point(441, 49);
            zalvovexLabel3.ModificableDiseño = true;
            zalvovexLabel3.ModificableHabilitado = true;
            zalvovexLabel3.ModificableVisible = true;
            zalvovexLabel3.Name = "zalvovexLabel3";
            zalvovexLabel3.ZalvovexVisible = true;
            zalvovexLabel3.Size = new System.Drawing.Size(43, 18);
            zalvovexLabel3.SoloLectura = false;
            zalvovexLabel3.TabIndex = 6;
            zalvovexLabel3.Text = "% Ret.";
            // 
            // objZalvovexDateTimeFechaConta
            // 
            objZalvovexDateTimeFechaConta.Clave = false;
            objZalvovexDateTimeFechaConta.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexDateTimeFechaConta.Location = new System.Drawing.Point(137, 15);
            objZalvovexDateTimeFechaConta.ModificableDiseño = true;
            objZalvovexDateTimeFechaConta.ModificableHabilitado = true;
            objZalvovexDateTimeFechaConta.ModificableVisible = true;
            objZalvovexDateTimeFechaConta.Name = "objZalvovexDateTimeFechaConta";
            objZalvovexDateTimeFechaConta.ZalvovexVisible = true;
            objZalvovexDateTimeFechaConta.Size = new System.Drawing.Size(96, 21);
            objZalvovexDateTimeFechaConta.SoloLectura = false;
            objZalvovexDateTimeFechaConta.TabIndex = 1;
            objZalvovexDateTimeFechaConta.TabStop = false;
            objZalvovexDateTimeFechaConta.Value = null;
            // 
            // zalvovexLabel2
            // 
            zalvovexLabel2.Clave = false;
            zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel2.Location = new System.Drawing.Point(12, 19);
            zalvovexLabel2.ModificableDiseño = true;
            zalvovexLabel2.ModificableHabilitado = true;
            zalvovexLabel2.ModificableVisible = true;
            zalvovexLabel2.Name = "zalvovexLabel2";
            zalvovexLabel2.ZalvovexVisible = true;
            zalvovexLabel2.Size = new System.Drawing.Size(119, 17);
            zalvovexLabel2.SoloLectura = false;
            zalvovexLabel2.TabIndex = 0;
            zalvovexLabel2.Text = "Fecha contabilización";
            // 
            // objZalvovexTextEditorCodRet
            // 
            objZalvovexTextEditorCodRet.AutoSize = false;
            objZalvovexTextEditorCodRet.Clave = false;
            objZalvovexTextEditorCodRet.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorCodRet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorCodRet.Location = new System.Drawing.Point(137, 47);
            objZalvovexTextEditorCodRet.MaxLength = 5;
            objZalvovexTextEditorCodRet.ModificableDiseño = true;
            objZalvovexTextEditorCodRet.ModificableHabilitado = true;
            objZalvovexTextEditorCodRet.ModificableVisible = false;
            objZalvovexTextEditorCodRet.Name = "objZalvovexTextEditorCodRet";
            objZalvovexTextEditorCodRet.ZalvovexVisible = true;
            objZalvovexTextEditorCodRet.Size = new System.Drawing.Size(63, 21);
            objZalvovexTextEditorCodRet.SoloLectura = false;
            objZalvovexTextEditorCodRet.TabIndex = 3;
            objZalvovexTextEditorCodRet.AfterEnterEditMode += new System.EventHandler(objZalvovexTextEditorCodRet_AfterEnterEditMode);
            objZalvovexTextEditorCodRet.Leave += new System.EventHandler(objZalvovexTextEditorCodRet_Leave);
            // 
            // objZalvovexTextEditorProv
            // 
            objZalvovexTextEditorProv.AutoSize = false;
            objZalvovexTextEditorProv.Clave = false;
            objZalvovexTextEditorProv.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorProv.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorProv.Location = new System.Drawing.Point(137, 80);
            objZalvovexTextEditorProv.MaxLength = 5;
            objZalvovexTextEditorProv.ModificableDiseño = true;
            objZalvovexTextEditorProv.ModificableHabilitado = true;
            objZalvovexTextEditorProv.ModificableVisible = false;
            objZalvovexTextEditorProv.Name = "objZalvovexTextEditorProv";
            objZalvovexTextEditorProv.ReadOnly = true;
            objZalvovexTextEditorProv.ZalvovexVisible = true;
            objZalvovexTextEditorProv.Size = new System.Drawing.Size(72, 21);
            objZalvovexTextEditorProv.SoloLectura = true;
            objZalvovexTextEditorProv.TabIndex = 9;
            // 
            // objZalvovexTextEditorProvDesc
            // 
            objZalvovexTextEditorProvDesc.AutoSize = false;
            objZalvovexTextEditorProvDesc.Clave = false;
            objZalvovexTextEditorProvDesc.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorProvDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorProvDesc.Location = new System.Drawing.Point(215, 80);
            objZalvovexTextEditorProvDesc.MaxLength = 4;
            objZalvovexTextEditorProvDesc.ModificableDiseño = true;
            objZalvovexTextEditorProvDesc.ModificableHabilitado = true;
            objZalvovexTextEditorProvDesc.ModificableVisible = false;
            objZalvovexTextEditorProvDesc.Name = "objZalvovexTextEditorProvDesc";
            objZalvovexTextEditorProvDesc.ReadOnly = true;
            objZalvovexTextEditorProvDesc.ZalvovexVisible = true;
            objZalvovexTextEditorProvDesc.Size = new System.Drawing.Size(214, 21);
            objZalvovexTextEditorProvDesc.SoloLectura = true;
            objZalvovexTextEditorProvDesc.TabIndex = 10;
            objZalvovexTextEditorProvDesc.TabStop = false;
            // 
            // zalvovexLabel1
            // 
            zalvovexLabel1.Clave = false;
            zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel1.Location = new System.Drawing.Point(62, 83);
            zalvovexLabel1.ModificableDiseño = true;
            zalvovexLabel1.ModificableHabilitado = true;
            zalvovexLabel1.ModificableVisible = true;
            zalvovexLabel1.Name = "zalvovexLabel1";
            zalvovexLabel1.ZalvovexVisible = true;
            zalvovexLabel1.Size = new System.Drawing.Size(60, 16);
            zalvovexLabel1.SoloLectura = false;
            zalvovexLabel1.TabIndex = 8;
            zalvovexLabel1.Text = "Provincia";
            // 
            // objZalvovexTextEditorCodRetDesc
            // 
            objZalvovexTextEditorCodRetDesc.AutoSize = false;
            objZalvovexTextEditorCodRetDesc.Clave = false;
            objZalvovexTextEditorCodRetDesc.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorCodRetDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorCodRetDesc.Location = new System.Drawing.Point(239, 47);
            objZalvovexTextEditorCodRetDesc.MaxLength = 4;
            objZalvovexTextEditorCodRetDesc.ModificableDiseño = true;
            objZalvovexTextEditorCodRetDesc.ModificableHabilitado = true;
            objZalvovexTextEditorCodRetDesc.ModificableVisible = false;
            objZalvovexTextEditorCodRetDesc.Name = "objZalvovexTextEditorCodRetDesc";
            objZalvovexTextEditorCodRetDesc.ReadOnly = true;
            objZalvovexTextEditorCodRetDesc.ZalvovexVisible = true;
            objZalvovexTextEditorCodRetDesc.Size = new System.Drawing.Size(190, 21);
            objZalvovexTextEditorCodRetDesc.SoloLectura = true;
            objZalvovexTextEditorCodRetDesc.TabIndex = 5;
            objZalvovexTextEditorCodRetDesc.TabStop = false;
            // 
            // objZalvovexButtonBuscarCodRet
            // 
            objZalvovexButtonBuscarCodRet.Clave = false;
            objZalvovexButtonBuscarCodRet.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonBuscarCodRet.Location = new System.Drawing.Point(207, 47);
            objZalvovexButtonBuscarCodRet.ModificableDiseño = true;
            objZalvovexButtonBuscarCodRet.ModificableHabilitado = true;
            objZalvovexButtonBuscarCodRet.ModificableVisible = true;
            objZalvovexButtonBuscarCodRet.Name = "objZalvovexButtonBuscarCodRet";
            objZalvovexButtonBuscarCodRet.ZalvovexVisible = true;
            objZalvovexButtonBuscarCodRet.Size = new System.Drawing.Size(24, 23);
            objZalvovexButtonBuscarCodRet.SoloLectura = false;
            objZalvovexButtonBuscarCodRet.TabIndex = 4;
            objZalvovexButtonBuscarCodRet.TabStop = false;
            objZalvovexButtonBuscarCodRet.Text = "B";
            objZalvovexButtonBuscarCodRet.Click += new System.EventHandler(objZalvovexButtonBuscarCodRet_Click);
            // 
            // objZalvovexLabelPlantilla
            // 
            objZalvovexLabelPlantilla.Clave = false;
            objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelPlantilla.Location = new System.Drawing.Point(27, 52);
            objZalvovexLabelPlantilla.ModificableDiseño = true;
            objZalvovexLabelPlantilla.ModificableHabilitado = true;
            objZalvovexLabelPlantilla.ModificableVisible = true;
            objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            objZalvovexLabelPlantilla.ZalvovexVisible = true;
            objZalvovexLabelPlantilla.Size = new System.Drawing.Size(95, 19);
            objZalvovexLabelPlantilla.SoloLectura = false;
            objZalvovexLabelPlantilla.TabIndex = 2;
            objZalvovexLabelPlantilla.Text = "Código Retención";
            // 
            // objErrorProviderFecha
            // 
            objErrorProviderFecha.ContainerControl = this;
            // 
            // objErrorProviderCod
            // 
            objErrorProviderCod.ContainerControl = this;
            // 
            // FormImputacionContableCompRetIvaSop
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(561, 317);
            Controls.Add(zalvovexGroupBox1);
            Controls.Add(objZalvovexGroupBoxAcciones);
            Controls.Add(objZalvovexGroupBoxDatosComprobante);
            Controls.Add(objZalvovexGroupBoxDatosFactura);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormImputacionContableCompRetIvaSop";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Imputación Contable Comprobantes Retención I.V.A. Soportado";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormImputacionContableCompRetIvaSop_FormClosed);
            objZalvovexGroupBoxAcciones.ResumeLayout(false);
            objZalvovexGroupBoxDatosComprobante.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNroRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNroSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorSerie)).EndInit();
            objZalvovexGroupBoxDatosFactura.ResumeLayout(false);
            objZalvovexGroupBoxDatosFactura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeFechaFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNumFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodigoProveedor)).EndInit();
            zalvovexGroupBox1.ResumeLayout(false);
            zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexNumericEditorRetPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeFechaConta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorProvDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodRetDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderCod)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorRetPor;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNroRet;
        private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
    }
}

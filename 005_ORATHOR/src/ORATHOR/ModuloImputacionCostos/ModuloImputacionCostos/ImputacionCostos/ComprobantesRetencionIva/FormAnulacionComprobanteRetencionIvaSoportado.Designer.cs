using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using WelriTor;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
    partial class FormAnulacionComprobanteRetencionIvaSop
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof (FormAnulacionComprobanteRetencionIvaSop));
            this.objZalvovexGroupBoxDatosFactura = new ZalvovexGroupBox();
            this.objZalvovexTextEditorNumeroIdentificacion = new ZalvovexTextEditor();
            this.zalvovexLabel27 = new ZalvovexLabel();
            this.objZalvovexTextEditorNombre = new ZalvovexTextEditor();
            this.objZalvovexLabelNombre = new ZalvovexLabel();
            this.objZalvovexDateTimeFecha = new ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorNumero = new ZalvovexTextEditor();
            this.objZalvovexLabelNumero = new ZalvovexLabel();
            this.objZalvovexTextEditorCodigoProveedor = new ZalvovexTextEditor();
            this.objZalvovexLabelFecha = new ZalvovexLabel();
            this.objZalvovexLabelProveedor = new ZalvovexLabel();
            this.zalvovexGroupBox1 = new ZalvovexGroupBox();
            this.zalvovexGroupBox2 = new ZalvovexGroupBox();
            this.objZalvovexDateTimeEditorFechaAnulac = new ZalvovexDateTimeEditor();
            this.zalvovexLabel31 = new ZalvovexLabel();
            this.objZalvovexTextEditorNumSerie3 = new ZalvovexTextEditor();
            this.objZalvovexTextEditorNumSerie2 = new ZalvovexTextEditor();
            this.objZalvovexTextEditorNumAutorizacion = new ZalvovexTextEditor();
            this.zalvovexLabel25 = new ZalvovexLabel();
            this.objZalvovexTextEditorNumSerie1 = new ZalvovexTextEditor();
            this.zalvovexLabel26 = new ZalvovexLabel();
            this.zalvovexGroupBox4 = new ZalvovexGroupBox();
            this.objZalvovexComboEditorIRPFRet = new ZalvovexComboEditor();
            this.objZalvovexCurrencyEditorBaseImponibleIRPF = new ZalvovexCurrencyEditor();
            this.zalvovexLabel28 = new ZalvovexLabel();
            this.objZalvovexCurrencyEditorValorRetIRPF = new ZalvovexCurrencyEditor();
            this.zalvovexLabel29 = new ZalvovexLabel();
            this.zalvovexLabel30 = new ZalvovexLabel();
            this.zalvovexLabel32 = new ZalvovexLabel();
            this.zalvovexGroupBox3 = new ZalvovexGroupBox();
            this.objZalvovexComboEditorIVAServRet = new ZalvovexComboEditor();
            this.objZalvovexComboEditorIVABienRet = new ZalvovexComboEditor();
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio = new ZalvovexCurrencyEditor();
            this.zalvovexLabel22 = new ZalvovexLabel();
            this.objZalvovexCurrencyEditorValorRetIvaServicio = new ZalvovexCurrencyEditor();
            this.zalvovexLabel23 = new ZalvovexLabel();
            this.zalvovexLabel24 = new ZalvovexLabel();
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien = new ZalvovexCurrencyEditor();
            this.zalvovexLabel21 = new ZalvovexLabel();
            this.objZalvovexCurrencyEditorValorRetIvaBien = new ZalvovexCurrencyEditor();
            this.zalvovexLabel19 = new ZalvovexLabel();
            this.zalvovexLabel20 = new ZalvovexLabel();
            this.zalvovexLabel18 = new ZalvovexLabel();
            this.zalvovexLabel17 = new ZalvovexLabel();
            this.objZalvovexComboEditorTipoComprobante = new ZalvovexComboEditor();
            this.zalvovexLabel4 = new ZalvovexLabel();
            this.zalvovexGroupBox5 = new ZalvovexGroupBox();
            this.objZalvovexButtonConfirmar = new ZalvovexButton();
            this.objZalvovexButtonCancelar = new ZalvovexButton();
            this.objErrorProviderFechaAnula = new ErrorProvider(this.components);
            this.objZalvovexGroupBoxDatosFactura.SuspendLayout();
            this.objZalvovexTextEditorNumeroIdentificacion.BeginInit();
            this.objZalvovexTextEditorNombre.BeginInit();
            this.objZalvovexDateTimeFecha.BeginInit();
            this.objZalvovexTextEditorNumero.BeginInit();
            this.objZalvovexTextEditorCodigoProveedor.BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox2.SuspendLayout();
            this.objZalvovexDateTimeEditorFechaAnulac.BeginInit();
            this.objZalvovexTextEditorNumSerie3.BeginInit();
            this.objZalvovexTextEditorNumSerie2.BeginInit();
            this.objZalvovexTextEditorNumAutorizacion.BeginInit();
            this.objZalvovexTextEditorNumSerie1.BeginInit();
            this.zalvovexGroupBox4.SuspendLayout();
            this.objZalvovexComboEditorIRPFRet.BeginInit();
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.BeginInit();
            this.objZalvovexCurrencyEditorValorRetIRPF.BeginInit();
            this.zalvovexGroupBox3.SuspendLayout();
            this.objZalvovexComboEditorIVAServRet.BeginInit();
            this.objZalvovexComboEditorIVABienRet.BeginInit();
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.BeginInit();
            this.objZalvovexCurrencyEditorValorRetIvaServicio.BeginInit();
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.BeginInit();
            this.objZalvovexCurrencyEditorValorRetIvaBien.BeginInit();
            this.objZalvovexComboEditorTipoComprobante.BeginInit();
            this.zalvovexGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaAnula)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxDatosFactura
            // 
            this.objZalvovexGroupBoxDatosFactura.Clave = false;
            this.objZalvovexGroupBoxDatosFactura.ColorDeFondo = Color.Empty;
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNumeroIdentificacion);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.zalvovexLabel27);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexDateTimeFecha);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNumero);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNumero);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorCodigoProveedor);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexGroupBoxDatosFactura.Location = new System.Drawing.Point(9, 4);
            this.objZalvovexGroupBoxDatosFactura.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Name = "objZalvovexGroupBoxDatosFactura";
            this.objZalvovexGroupBoxDatosFactura.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Size = new System.Drawing.Size(659, 80);
            this.objZalvovexGroupBoxDatosFactura.SoloLectura = false;
            this.objZalvovexGroupBoxDatosFactura.TabIndex = 0;
            this.objZalvovexGroupBoxDatosFactura.TabStop = false;
            this.objZalvovexGroupBoxDatosFactura.Text = "Datos Factura";
            // 
            // objZalvovexTextEditorNumeroIdentificacion
            // 
            this.objZalvovexTextEditorNumeroIdentificacion.AutoSize = false;
            this.objZalvovexTextEditorNumeroIdentificacion.Clave = false;
            this.objZalvovexTextEditorNumeroIdentificacion.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorNumeroIdentificacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroIdentificacion.Location = new System.Drawing.Point(363, 48);
            this.objZalvovexTextEditorNumeroIdentificacion.MaxLength = 4;
            this.objZalvovexTextEditorNumeroIdentificacion.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroIdentificacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroIdentificacion.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroIdentificacion.Name = "objZalvovexTextEditorNumeroIdentificacion";
            this.objZalvovexTextEditorNumeroIdentificacion.ReadOnly = true;
            this.objZalvovexTextEditorNumeroIdentificacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroIdentificacion.Size = new System.Drawing.Size(285, 21);
            this.objZalvovexTextEditorNumeroIdentificacion.SoloLectura = true;
            this.objZalvovexTextEditorNumeroIdentificacion.TabIndex = 9;
            this.objZalvovexTextEditorNumeroIdentificacion.TabStop = false;
            // 
            // zalvovexLabel27
            // 
            this.zalvovexLabel27.Clave = false;
            this.zalvovexLabel27.ColorDeFondo = Color.Empty;
            this.zalvovexLabel27.Location = new System.Drawing.Point(328, 53);
            this.zalvovexLabel27.ModificableDiseño = true;
            this.zalvovexLabel27.ModificableHabilitado = true;
            this.zalvovexLabel27.ModificableVisible = true;
            this.zalvovexLabel27.Name = "zalvovexLabel27";
            this.zalvovexLabel27.ZalvovexVisible = true;
            this.zalvovexLabel27.Size = new System.Drawing.Size(48, 16);
            this.zalvovexLabel27.SoloLectura = false;
            this.zalvovexLabel27.TabIndex = 8;
            this.zalvovexLabel27.Text = "Nº Id";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(224, 16);
            this.objZalvovexTextEditorNombre.MaxLength = 4;
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ReadOnly = true;
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(424, 21);
            this.objZalvovexTextEditorNombre.SoloLectura = true;
            this.objZalvovexTextEditorNombre.TabIndex = 3;
            this.objZalvovexTextEditorNombre.TabStop = false;
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(168, 21);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 2;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexDateTimeFecha
            // 
            this.objZalvovexDateTimeFecha.Clave = false;
            this.objZalvovexDateTimeFecha.ColorDeFondo = Color.Empty;
            this.objZalvovexDateTimeFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeFecha.Location = new System.Drawing.Point(224, 48);
            this.objZalvovexDateTimeFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeFecha.ModificableVisible = true;
            this.objZalvovexDateTimeFecha.Name = "objZalvovexDateTimeFecha";
            this.objZalvovexDateTimeFecha.ReadOnly = true;
            this.objZalvovexDateTimeFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFecha.SoloLectura = true;
            this.objZalvovexDateTimeFecha.TabIndex = 7;
            this.objZalvovexDateTimeFecha.TabStop = false;
            this.objZalvovexDateTimeFecha.Value = null;
            // 
            // objZalvovexTextEditorNumero
            // 
            this.objZalvovexTextEditorNumero.AutoSize = false;
            this.objZalvovexTextEditorNumero.Clave = false;
            this.objZalvovexTextEditorNumero.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorNumero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumero.Location = new System.Drawing.Point(80, 48);
            this.objZalvovexTextEditorNumero.MaxLength = 4;
            this.objZalvovexTextEditorNumero.ModificableDiseño = true;
            this.objZalvovexTextEditorNumero.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumero.ModificableVisible = false;
            this.objZalvovexTextEditorNumero.Name = "objZalvovexTextEditorNumero";
            this.objZalvovexTextEditorNumero.ReadOnly = true;
            this.objZalvovexTextEditorNumero.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumero.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorNumero.SoloLectura = true;
            this.objZalvovexTextEditorNumero.TabIndex = 5;
            this.objZalvovexTextEditorNumero.TabStop = false;
            // 
            // objZalvovexLabelNumero
            // 
            this.objZalvovexLabelNumero.Clave = false;
            this.objZalvovexLabelNumero.ColorDeFondo = Color.Empty;
            this.objZalvovexLabelNumero.Location = new System.Drawing.Point(16, 53);
            this.objZalvovexLabelNumero.ModificableDiseño = true;
            this.objZalvovexLabelNumero.ModificableHabilitado = true;
            this.objZalvovexLabelNumero.ModificableVisible = true;
            this.objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            this.objZalvovexLabelNumero.ZalvovexVisible = true;
            this.objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNumero.SoloLectura = false;
            this.objZalvovexLabelNumero.TabIndex = 4;
            this.objZalvovexLabelNumero.Text = "Número";
            // 
            // objZalvovexTextEditorCodigoProveedor
            // 
            this.objZalvovexTextEditorCodigoProveedor.AutoSize = false;
            this.objZalvovexTextEditorCodigoProveedor.Clave = false;
            this.objZalvovexTextEditorCodigoProveedor.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoProveedor.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexTextEditorCodigoProveedor.MaxLength = 4;
            this.objZalvovexTextEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoProveedor.Name = "objZalvovexTextEditorCodigoProveedor";
            this.objZalvovexTextEditorCodigoProveedor.ReadOnly = true;
            this.objZalvovexTextEditorCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoProveedor.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorCodigoProveedor.SoloLectura = true;
            this.objZalvovexTextEditorCodigoProveedor.TabIndex = 1;
            this.objZalvovexTextEditorCodigoProveedor.TabStop = false;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(168, 53);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 6;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(16, 21);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 0;
            this.objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexGroupBox2);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(9, 96);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(659, 288);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 1;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Datos para el S.R.I.";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexDateTimeEditorFechaAnulac);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel31);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorNumSerie3);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorNumSerie2);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorNumAutorizacion);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel25);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorNumSerie1);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel26);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox4);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox3);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexComboEditorTipoComprobante);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 19);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(640, 259);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 0;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Retenciones";
            // 
            // objZalvovexDateTimeEditorFechaAnulac
            // 
            this.objZalvovexDateTimeEditorFechaAnulac.Clave = false;
            this.objZalvovexDateTimeEditorFechaAnulac.ColorDeFondo = Color.Empty;
            this.objZalvovexDateTimeEditorFechaAnulac.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaAnulac.Location = new System.Drawing.Point(412, 217);
            this.objZalvovexDateTimeEditorFechaAnulac.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaAnulac.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaAnulac.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaAnulac.Name = "objZalvovexDateTimeEditorFechaAnulac";
            this.objZalvovexDateTimeEditorFechaAnulac.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaAnulac.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaAnulac.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaAnulac.TabIndex = 11;
            this.objZalvovexDateTimeEditorFechaAnulac.Value = null;
            this.objZalvovexDateTimeEditorFechaAnulac.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFechaAnulac_ValueChanged);
            // 
            // zalvovexLabel31
            // 
            this.zalvovexLabel31.Clave = false;
            this.zalvovexLabel31.ColorDeFondo = Color.Empty;
            this.zalvovexLabel31.Location = new System.Drawing.Point(320, 220);
            this.zalvovexLabel31.ModificableDiseño = true;
            this.zalvovexLabel31.ModificableHabilitado = true;
            this.zalvovexLabel31.ModificableVisible = true;
            this.zalvovexLabel31.Name = "zalvovexLabel31";
            this.zalvovexLabel31.ZalvovexVisible = true;
            this.zalvovexLabel31.Size = new System.Drawing.Size(97, 15);
            this.zalvovexLabel31.SoloLectura = false;
            this.zalvovexLabel31.TabIndex = 10;
            this.zalvovexLabel31.Text = "Fecha Anulación";
            // 
            // objZalvovexTextEditorNumSerie3
            // 
            this.objZalvovexTextEditorNumSerie3.AutoSize = false;
            this.objZalvovexTextEditorNumSerie3.Clave = false;
            this.objZalvovexTextEditorNumSerie3.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorNumSerie3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumSerie3.Location = new System.Drawing.Point(212, 195);
            this.objZalvovexTextEditorNumSerie3.MaxLength = 7;
            this.objZalvovexTextEditorNumSerie3.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie3.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie3.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie3.Name = "objZalvovexTextEditorNumSerie3";
            this.objZalvovexTextEditorNumSerie3.ReadOnly = true;
            this.objZalvovexTextEditorNumSerie3.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie3.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexTextEditorNumSerie3.SoloLectura = true;
            this.objZalvovexTextEditorNumSerie3.TabIndex = 7;
            this.objZalvovexTextEditorNumSerie3.TabStop = false;
            // 
            // objZalvovexTextEditorNumSerie2
            // 
            this.objZalvovexTextEditorNumSerie2.AutoSize = false;
            this.objZalvovexTextEditorNumSerie2.Clave = false;
            this.objZalvovexTextEditorNumSerie2.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorNumSerie2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumSerie2.Location = new System.Drawing.Point(174, 195);
            this.objZalvovexTextEditorNumSerie2.MaxLength = 4;
            this.objZalvovexTextEditorNumSerie2.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie2.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie2.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie2.Name = "objZalvovexTextEditorNumSerie2";
            this.objZalvovexTextEditorNumSerie2.ReadOnly = true;
            this.objZalvovexTextEditorNumSerie2.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie2.Size = new System.Drawing.Size(33, 21);
            this.objZalvovexTextEditorNumSerie2.SoloLectura = true;
            this.objZalvovexTextEditorNumSerie2.TabIndex = 6;
            this.objZalvovexTextEditorNumSerie2.TabStop = false;
            // 
            // objZalvovexTextEditorNumAutorizacion
            // 
            this.objZalvovexTextEditorNumAutorizacion.AutoSize = false;
            this.objZalvovexTextEditorNumAutorizacion.Clave = false;
            this.objZalvovexTextEditorNumAutorizacion.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorNumAutorizacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumAutorizacion.Location = new System.Drawing.Point(137, 220);
            this.objZalvovexTextEditorNumAutorizacion.MaxLength = 4;
            this.objZalvovexTextEditorNumAutorizacion.ModificableDiseño = true;
            this.objZalvovexTextEditorNumAutorizacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumAutorizacion.ModificableVisible = false;
            this.objZalvovexTextEditorNumAutorizacion.Name = "objZalvovexTextEditorNumAutorizacion";
            this.objZalvovexTextEditorNumAutorizacion.ReadOnly = true;
            this.objZalvovexTextEditorNumAutorizacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumAutorizacion.Size = new System.Drawing.Size(160, 21);
            this.objZalvovexTextEditorNumAutorizacion.SoloLectura = true;
            this.objZalvovexTextEditorNumAutorizacion.TabIndex = 9;
            this.objZalvovexTextEditorNumAutorizacion.TabStop = false;
            // 
            // zalvovexLabel25
            // 
            this.zalvovexLabel25.Clave = false;
            this.zalvovexLabel25.ColorDeFondo = Color.Empty;
            this.zalvovexLabel25.Location = new System.Drawing.Point(13, 223);
            this.zalvovexLabel25.ModificableDiseño = true;
            this.zalvovexLabel25.ModificableHabilitado = true;
            this.zalvovexLabel25.ModificableVisible = true;
            this.zalvovexLabel25.Name = "zalvovexLabel25";
            this.zalvovexLabel25.ZalvovexVisible = true;
            this.zalvovexLabel25.Size = new System.Drawing.Size(116, 15);
            this.zalvovexLabel25.SoloLectura = false;
            this.zalvovexLabel25.TabIndex = 8;
            this.zalvovexLabel25.Text = "Nº Autorización";
            // 
            // objZalvovexTextEditorNumSerie1
            // 
            this.objZalvovexTextEditorNumSerie1.AutoSize = false;
            this.objZalvovexTextEditorNumSerie1.Clave = false;
            this.objZalvovexTextEditorNumSerie1.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorNumSerie1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumSerie1.Location = new System.Drawing.Point(137, 195);
            this.objZalvovexTextEditorNumSerie1.MaxLength = 4;
            this.objZalvovexTextEditorNumSerie1.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie1.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie1.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie1.Name = "objZalvovexTextEditorNumSerie1";
            this.objZalvovexTextEditorNumSerie1.ReadOnly = true;
            this.objZalvovexTextEditorNumSerie1.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie1.Size = new System.Drawing.Size(33, 21);
            this.objZalvovexTextEditorNumSerie1.SoloLectura = true;
            this.objZalvovexTextEditorNumSerie1.TabIndex = 5;
            this.objZalvovexTextEditorNumSerie1.TabStop = false;
            // 
            // zalvovexLabel26
            // 
            this.zalvovexLabel26.Clave = false;
            this.zalvovexLabel26.ColorDeFondo = Color.Empty;
            this.zalvovexLabel26.Location = new System.Drawing.Point(13, 198);
            this.zalvovexLabel26.ModificableDiseño = true;
            this.zalvovexLabel26.ModificableHabilitado = true;
            this.zalvovexLabel26.ModificableVisible = true;
            this.zalvovexLabel26.Name = "zalvovexLabel26";
            this.zalvovexLabel26.ZalvovexVisible = true;
            this.zalvovexLabel26.Size = new System.Drawing.Size(116, 15);
            this.zalvovexLabel26.SoloLectura = false;
            this.zalvovexLabel26.TabIndex = 4;
            this.zalvovexLabel26.Text = "Nº Serie y Secuencial";
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexComboEditorIRPFRet);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexCurrencyEditorBaseImponibleIRPF);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel28);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexCurrencyEditorValorRetIRPF);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel29);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel30);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel32);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(12, 132);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(618, 51);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 3;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "I.R.P.F.";
            // 
            // objZalvovexComboEditorIRPFRet
            // 
            this.objZalvovexComboEditorIRPFRet.Clave = false;
            this.objZalvovexComboEditorIRPFRet.ColorDeFondo = Color.Empty;
            this.objZalvovexComboEditorIRPFRet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorIRPFRet.Location = new System.Drawing.Point(317, 18);
            this.objZalvovexComboEditorIRPFRet.ModificableDiseño = true;
            this.objZalvovexComboEditorIRPFRet.ModificableHabilitado = true;
            this.objZalvovexComboEditorIRPFRet.ModificableVisible = false;
            this.objZalvovexComboEditorIRPFRet.Name = "objZalvovexComboEditorIRPFRet";
            this.objZalvovexComboEditorIRPFRet.ReadOnly = true;
            this.objZalvovexComboEditorIRPFRet.ZalvovexVisible = true;
            this.objZalvovexComboEditorIRPFRet.Size = new System.Drawing.Size(123, 21);
            this.objZalvovexComboEditorIRPFRet.SoloLectura = true;
            this.objZalvovexComboEditorIRPFRet.TabIndex = 4;
            this.objZalvovexComboEditorIRPFRet.TabStop = false;
            // 
            // objZalvovexCurrencyEditorBaseImponibleIRPF
            // 
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.AutoSize = false;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.Clave = false;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.ColorDeFondo = Color.Empty;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.Location = new System.Drawing.Point(152, 17);
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.ModificableVisible = true;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.Name = "objZalvovexCurrencyEditorBaseImponibleIRPF";
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.PromptChar = ' ';
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.ReadOnly = true;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.SoloLectura = true;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.TabIndex = 2;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.TabStop = false;
            // 
            // zalvovexLabel28
            // 
            this.zalvovexLabel28.Clave = false;
            this.zalvovexLabel28.ColorDeFondo = Color.Empty;
            this.zalvovexLabel28.Location = new System.Drawing.Point(99, 11);
            this.zalvovexLabel28.ModificableDiseño = true;
            this.zalvovexLabel28.ModificableHabilitado = true;
            this.zalvovexLabel28.ModificableVisible = true;
            this.zalvovexLabel28.Name = "zalvovexLabel28";
            this.zalvovexLabel28.ZalvovexVisible = true;
            this.zalvovexLabel28.Size = new System.Drawing.Size(58, 33);
            this.zalvovexLabel28.SoloLectura = false;
            this.zalvovexLabel28.TabIndex = 1;
            this.zalvovexLabel28.Text = "Base Imponible";
            // 
            // objZalvovexCurrencyEditorValorRetIRPF
            // 
            this.objZalvovexCurrencyEditorValorRetIRPF.AutoSize = false;
            this.objZalvovexCurrencyEditorValorRetIRPF.Clave = false;
            this.objZalvovexCurrencyEditorValorRetIRPF.ColorDeFondo = Color.Empty;
            this.objZalvovexCurrencyEditorValorRetIRPF.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorValorRetIRPF.Location = new System.Drawing.Point(507, 18);
            this.objZalvovexCurrencyEditorValorRetIRPF.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorValorRetIRPF.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorRetIRPF.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorRetIRPF.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorRetIRPF.Name = "objZalvovexCurrencyEditorValorRetIRPF";
            this.objZalvovexCurrencyEditorValorRetIRPF.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorRetIRPF.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorRetIRPF.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorRetIRPF.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexCurrencyEditorValorRetIRPF.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorRetIRPF.TabIndex = 6;
            this.objZalvovexCurrencyEditorValorRetIRPF.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorRetIRPF.TabStop = false;
            // 
            // zalvovexLabel29
            // 
            this.zalvovexLabel29.Clave = false;
            this.zalvovexLabel29.ColorDeFondo = Color.Empty;
            this.zalvovexLabel29.Location = new System.Drawing.Point(455, 14);
            this.zalvovexLabel29.ModificableDiseño = true;
            this.zalvovexLabel29.ModificableHabilitado = true;
            this.zalvovexLabel29.ModificableVisible = true;
            this.zalvovexLabel29.Name = "zalvovexLabel29";
            this.zalvovexLabel29.ZalvovexVisible = true;
            this.zalvovexLabel29.Size = new System.Drawing.Size(50, 29);
            this.zalvovexLabel29.SoloLectura = false;
            this.zalvovexLabel29.TabIndex = 5;
            this.zalvovexLabel29.Text = "Valor Retenido";
            // 
            // zalvovexLabel30
            // 
            this.zalvovexLabel30.Clave = false;
            this.zalvovexLabel30.ColorDeFondo = Color.Empty;
            this.zalvovexLabel30.Location = new System.Drawing.Point(248, 22);
            this.zalvovexLabel30.ModificableDiseño = true;
            this.zalvovexLabel30.ModificableHabilitado = true;
            this.zalvovexLabel30.ModificableVisible = true;
            this.zalvovexLabel30.Name = "zalvovexLabel30";
            this.zalvovexLabel30.ZalvovexVisible = true;
            this.zalvovexLabel30.Size = new System.Drawing.Size(73, 15);
            this.zalvovexLabel30.SoloLectura = false;
            this.zalvovexLabel30.TabIndex = 3;
            this.zalvovexLabel30.Text = "% Retención";
            // 
            // zalvovexLabel32
            // 
            this.zalvovexLabel32.Clave = false;
            this.zalvovexLabel32.ColorDeFondo = Color.Empty;
            this.zalvovexLabel32.Location = new System.Drawing.Point(6, 21);
            this.zalvovexLabel32.ModificableDiseño = true;
            this.zalvovexLabel32.ModificableHabilitado = true;
            this.zalvovexLabel32.ModificableVisible = true;
            this.zalvovexLabel32.Name = "zalvovexLabel32";
            this.zalvovexLabel32.ZalvovexVisible = true;
            this.zalvovexLabel32.Size = new System.Drawing.Size(85, 15);
            this.zalvovexLabel32.SoloLectura = false;
            this.zalvovexLabel32.TabIndex = 0;
            this.zalvovexLabel32.Text = "I.R.P.F.";
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexComboEditorIVAServRet);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexComboEditorIVABienRet);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCurrencyEditorBaseImponibleIvaServicio);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel22);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCurrencyEditorValorRetIvaServicio);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel23);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel24);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCurrencyEditorBaseImponibleIvaBien);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel21);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCurrencyEditorValorRetIvaBien);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel19);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel20);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel18);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel17);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(12, 45);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(618, 83);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 2;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "I.V.A.";
            // 
            // objZalvovexComboEditorIVAServRet
            // 
            this.objZalvovexComboEditorIVAServRet.Clave = false;
            this.objZalvovexComboEditorIVAServRet.ColorDeFondo = Color.Empty;
            this.objZalvovexComboEditorIVAServRet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorIVAServRet.Location = new System.Drawing.Point(317, 50);
            this.objZalvovexComboEditorIVAServRet.ModificableDiseño = true;
            this.objZalvovexComboEditorIVAServRet.ModificableHabilitado = true;
            this.objZalvovexComboEditorIVAServRet.ModificableVisible = false;
            this.objZalvovexComboEditorIVAServRet.Name = "objZalvovexComboEditorIVAServRet";
            this.objZalvovexComboEditorIVAServRet.ReadOnly = true;
            this.objZalvovexComboEditorIVAServRet.ZalvovexVisible = true;
            this.objZalvovexComboEditorIVAServRet.Size = new System.Drawing.Size(123, 21);
            this.objZalvovexComboEditorIVAServRet.SoloLectura = true;
            this.objZalvovexComboEditorIVAServRet.TabIndex = 11;
            this.objZalvovexComboEditorIVAServRet.TabStop = false;
            // 
            // objZalvovexComboEditorIVABienRet
            // 
            this.objZalvovexComboEditorIVABienRet.Clave = false;
            this.objZalvovexComboEditorIVABienRet.ColorDeFondo = Color.Empty;
            this.objZalvovexComboEditorIVABienRet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorIVABienRet.Location = new System.Drawing.Point(317, 19);
            this.objZalvovexComboEditorIVABienRet.ModificableDiseño = true;
            this.objZalvovexComboEditorIVABienRet.ModificableHabilitado = true;
            this.objZalvovexComboEditorIVABienRet.ModificableVisible = false;
            this.objZalvovexComboEditorIVABienRet.Name = "objZalvovexComboEditorIVABienRet";
            this.objZalvovexComboEditorIVABienRet.ReadOnly = true;
            this.objZalvovexComboEditorIVABienRet.ZalvovexVisible = true;
            this.objZalvovexComboEditorIVABienRet.Size = new System.Drawing.Size(123, 21);
            this.objZalvovexComboEditorIVABienRet.SoloLectura = true;
            this.objZalvovexComboEditorIVABienRet.TabIndex = 4;
            this.objZalvovexComboEditorIVABienRet.TabStop = false;
            // 
            // objZalvovexCurrencyEditorBaseImponibleIvaServicio
            // 
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.AutoSize = false;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Clave = false;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ColorDeFondo = Color.Empty;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Location = new System.Drawing.Point(152, 48);
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ModificableVisible = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Name = "objZalvovexCurrencyEditorBaseImponibleIvaServicio";
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.PromptChar = ' ';
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ReadOnly = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.SoloLectura = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.TabIndex = 9;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.TabStop = false;
            // 
            // zalvovexLabel22
            // 
            this.zalvovexLabel22.Clave = false;
            this.zalvovexLabel22.ColorDeFondo = Color.Empty;
            this.zalvovexLabel22.Location = new System.Drawing.Point(99, 42);
            this.zalvovexLabel22.ModificableDiseño = true;
            this.zalvovexLabel22.ModificableHabilitado = true;
            this.zalvovexLabel22.ModificableVisible = true;
            this.zalvovexLabel22.Name = "zalvovexLabel22";
            this.zalvovexLabel22.ZalvovexVisible = true;
            this.zalvovexLabel22.Size = new System.Drawing.Size(58, 33);
            this.zalvovexLabel22.SoloLectura = false;
            this.zalvovexLabel22.TabIndex = 8;
            this.zalvovexLabel22.Text = "Base Imponible";
            // 
            // objZalvovexCurrencyEditorValorRetIvaServicio
            // 
            this.objZalvovexCurrencyEditorValorRetIvaServicio.AutoSize = false;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.Clave = false;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.ColorDeFondo = Color.Empty;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.Location = new System.Drawing.Point(507, 48);
            this.objZalvovexCurrencyEditorValorRetIvaServicio.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorValorRetIvaServicio.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.Name = "objZalvovexCurrencyEditorValorRetIvaServicio";
            this.objZalvovexCurrencyEditorValorRetIvaServicio.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorRetIvaServicio.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexCurrencyEditorValorRetIvaServicio.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.TabIndex = 13;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorRetIvaServicio.TabStop = false;
            // 
            // zalvovexLabel23
            // 
            this.zalvovexLabel23.Clave = false;
            this.zalvovexLabel23.ColorDeFondo = Color.Empty;
            this.zalvovexLabel23.Location = new System.Drawing.Point(455, 43);
            this.zalvovexLabel23.ModificableDiseño = true;
            this.zalvovexLabel23.ModificableHabilitado = true;
            this.zalvovexLabel23.ModificableVisible = true;
            this.zalvovexLabel23.Name = "zalvovexLabel23";
            this.zalvovexLabel23.ZalvovexVisible = true;
            this.zalvovexLabel23.Size = new System.Drawing.Size(50, 30);
            this.zalvovexLabel23.SoloLectura = false;
            this.zalvovexLabel23.TabIndex = 12;
            this.zalvovexLabel23.Text = "Valor Retenido";
            // 
            // zalvovexLabel24
            // 
            this.zalvovexLabel24.Clave = false;
            this.zalvovexLabel24.ColorDeFondo = Color.Empty;
            this.zalvovexLabel24.Location = new System.Drawing.Point(248, 52);
            this.zalvovexLabel24.ModificableDiseño = true;
            this.zalvovexLabel24.ModificableHabilitado = true;
            this.zalvovexLabel24.ModificableVisible = true;
            this.zalvovexLabel24.Name = "zalvovexLabel24";
            this.zalvovexLabel24.ZalvovexVisible = true;
            this.zalvovexLabel24.Size = new System.Drawing.Size(73, 15);
            this.zalvovexLabel24.SoloLectura = false;
            this.zalvovexLabel24.TabIndex = 10;
            this.zalvovexLabel24.Text = "% Retención";
            // 
            // objZalvovexCurrencyEditorBaseImponibleIvaBien
            // 
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.AutoSize = false;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Clave = false;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ColorDeFondo = Color.Empty;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Location = new System.Drawing.Point(152, 18);
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ModificableVisible = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Name = "objZalvovexCurrencyEditorBaseImponibleIvaBien";
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.PromptChar = ' ';
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ReadOnly = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.SoloLectura = true;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.TabIndex = 2;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.TabStop = false;
            // 
            // zalvovexLabel21
            // 
            this.zalvovexLabel21.Clave = false;
            this.zalvovexLabel21.ColorDeFondo = Color.Empty;
            this.zalvovexLabel21.Location = new System.Drawing.Point(99, 12);
            this.zalvovexLabel21.ModificableDiseño = true;
            this.zalvovexLabel21.ModificableHabilitado = true;
            this.zalvovexLabel21.ModificableVisible = true;
            this.zalvovexLabel21.Name = "zalvovexLabel21";
            this.zalvovexLabel21.ZalvovexVisible = true;
            this.zalvovexLabel21.Size = new System.Drawing.Size(58, 33);
            this.zalvovexLabel21.SoloLectura = false;
            this.zalvovexLabel21.TabIndex = 1;
            this.zalvovexLabel21.Text = "Base Imponible";
            // 
            // objZalvovexCurrencyEditorValorRetIvaBien
            // 
            this.objZalvovexCurrencyEditorValorRetIvaBien.AutoSize = false;
            this.objZalvovexCurrencyEditorValorRetIvaBien.Clave = false;
            this.objZalvovexCurrencyEditorValorRetIvaBien.ColorDeFondo = Color.Empty;
            this.objZalvovexCurrencyEditorValorRetIvaBien.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorValorRetIvaBien.Location = new System.Drawing.Point(507, 18);
            this.objZalvovexCurrencyEditorValorRetIvaBien.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorValorRetIvaBien.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorRetIvaBien.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorRetIvaBien.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorRetIvaBien.Name = "objZalvovexCurrencyEditorValorRetIvaBien";
            this.objZalvovexCurrencyEditorValorRetIvaBien.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorRetIvaBien.ReadOnly = true;
            this.objZalvovexCurrencyEditorValorRetIvaBien.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorRetIvaBien.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexCurrencyEditorValorRetIvaBien.SoloLectura = true;
            this.objZalvovexCurrencyEditorValorRetIvaBien.TabIndex = 6;
            this.objZalvovexCurrencyEditorValorRetIvaBien.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorValorRetIvaBien.TabStop = false;
            // 
            // zalvovexLabel19
            // 
            this.zalvovexLabel19.Clave = false;
            this.zalvovexLabel19.ColorDeFondo = Color.Empty;
            this.zalvovexLabel19.Location = new System.Drawing.Point(455, 14);
            this.zalvovexLabel19.ModificableDiseño = true;
            this.zalvovexLabel19.ModificableHabilitado = true;
            this.zalvovexLabel19.ModificableVisible = true;
            this.zalvovexLabel19.Name = "zalvovexLabel19";
            this.zalvovexLabel19.ZalvovexVisible = true;
            this.zalvovexLabel19.Size = new System.Drawing.Size(50, 29);
            this.zalvovexLabel19.SoloLectura = false;
            this.zalvovexLabel19.TabIndex = 5;
            this.zalvovexLabel19.Text = "Valor Retenido";
            // 
            // zalvovexLabel20
            // 
            this.zalvovexLabel20.Clave = false;
            this.zalvovexLabel20.ColorDeFondo = Color.Empty;
            this.zalvovexLabel20.Location = new System.Drawing.Point(248, 22);
            this.zalvovexLabel20.ModificableDiseño = true;
            this.zalvovexLabel20.ModificableHabilitado = true;
            this.zalvovexLabel20.ModificableVisible = true;
            this.zalvovexLabel20.Name = "zalvovexLabel20";
            this.zalvovexLabel20.ZalvovexVisible = true;
            this.zalvovexLabel20.Size = new System.Drawing.Size(73, 15);
            this.zalvovexLabel20.SoloLectura = false;
            this.zalvovexLabel20.TabIndex = 3;
            this.zalvovexLabel20.Text = "% Retención";
            // 
            // zalvovexLabel18
            // 
            this.zalvovexLabel18.Clave = false;
            this.zalvovexLabel18.ColorDeFondo = Color.Empty;
            this.zalvovexLabel18.Location = new System.Drawing.Point(6, 51);
            this.zalvovexLabel18.ModificableDiseño = true;
            this.zalvovexLabel18.ModificableHabilitado = true;
            this.zalvovexLabel18.ModificableVisible = true;
            this.zalvovexLabel18.Name = "zalvovexLabel18";
            this.zalvovexLabel18.ZalvovexVisible = true;
            this.zalvovexLabel18.Size = new System.Drawing.Size(99, 15);
            this.zalvovexLabel18.SoloLectura = false;
            this.zalvovexLabel18.TabIndex = 7;
            this.zalvovexLabel18.Text = "I.V.A. - Servicios";
            // 
            // zalvovexLabel17
            // 
            this.zalvovexLabel17.Clave = false;
            this.zalvovexLabel17.ColorDeFondo = Color.Empty;
            this.zalvovexLabel17.Location = new System.Drawing.Point(6, 21);
            this.zalvovexLabel17.ModificableDiseño = true;
            this.zalvovexLabel17.ModificableHabilitado = true;
            this.zalvovexLabel17.ModificableVisible = true;
            this.zalvovexLabel17.Name = "zalvovexLabel17";
            this.zalvovexLabel17.ZalvovexVisible = true;
            this.zalvovexLabel17.Size = new System.Drawing.Size(85, 15);
            this.zalvovexLabel17.SoloLectura = false;
            this.zalvovexLabel17.TabIndex = 0;
            this.zalvovexLabel17.Text = "I.V.A. - Bienes";
            // 
            // objZalvovexComboEditorTipoComprobante
            // 
            this.objZalvovexComboEditorTipoComprobante.Clave = false;
            this.objZalvovexComboEditorTipoComprobante.ColorDeFondo = Color.Empty;
            this.objZalvovexComboEditorTipoComprobante.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoComprobante.Location = new System.Drawing.Point(136, 16);
            this.objZalvovexComboEditorTipoComprobante.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoComprobante.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoComprobante.ModificableVisible = false;
            this.objZalvovexComboEditorTipoComprobante.Name = "objZalvovexComboEditorTipoComprobante";
            this.objZalvovexComboEditorTipoComprobante.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoComprobante.Size = new System.Drawing.Size(381, 21);
            this.objZalvovexComboEditorTipoComprobante.SoloLectura = false;
            this.objZalvovexComboEditorTipoComprobante.TabIndex = 1;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(12, 19);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(116, 15);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 0;
            this.zalvovexLabel4.Text = "Tipo de Comprobante";
            // 
            // zalvovexGroupBox5
            // 
            this.zalvovexGroupBox5.Clave = false;
            this.zalvovexGroupBox5.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexButtonConfirmar);
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexGroupBox5.Location = new System.Drawing.Point(9, 390);
            this.zalvovexGroupBox5.ModificableDiseño = true;
            this.zalvovexGroupBox5.ModificableHabilitado = true;
            this.zalvovexGroupBox5.ModificableVisible = true;
            this.zalvovexGroupBox5.Name = "zalvovexGroupBox5";
            this.zalvovexGroupBox5.ZalvovexVisible = true;
            this.zalvovexGroupBox5.Size = new System.Drawing.Size(659, 47);
            this.zalvovexGroupBox5.SoloLectura = false;
            this.zalvovexGroupBox5.TabIndex = 2;
            this.zalvovexGroupBox5.TabStop = false;
            this.zalvovexGroupBox5.Text = "Acciones";
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(442, 16);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 0;
            this.objZalvovexButtonConfirmar.Text = "Aceptar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(548, 16);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 1;
            this.objZalvovexButtonCancelar.TabStop = false;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objErrorProviderFechaAnula
            // 
            this.objErrorProviderFechaAnula.ContainerControl = this;
            // 
            // FormAnulacionComprobanteRetencionIvaSop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 446);
            this.Controls.Add(this.zalvovexGroupBox5);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxDatosFactura);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAnulacionComprobanteRetencionIvaSop";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos S.R.I./Anulación Comprobantes Retención  I.V.A./I.R.P.F. (Soportado)";
            this.FormClosed += new FormClosedEventHandler(this.FormAnulacionComprobanteRetencionIvaSop_FormClosed);
            this.objZalvovexGroupBoxDatosFactura.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosFactura.PerformLayout();
            this.objZalvovexTextEditorNumeroIdentificacion.EndInit();
            this.objZalvovexTextEditorNombre.EndInit();
            this.objZalvovexDateTimeFecha.EndInit();
            this.objZalvovexTextEditorNumero.EndInit();
            this.objZalvovexTextEditorCodigoProveedor.EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            this.objZalvovexDateTimeEditorFechaAnulac.EndInit();
            this.objZalvovexTextEditorNumSerie3.EndInit();
            this.objZalvovexTextEditorNumSerie2.EndInit();
            this.objZalvovexTextEditorNumAutorizacion.EndInit();
            this.objZalvovexTextEditorNumSerie1.EndInit();
            this.zalvovexGroupBox4.ResumeLayout(false);
            this.zalvovexGroupBox4.PerformLayout();
            this.objZalvovexComboEditorIRPFRet.EndInit();
            this.objZalvovexCurrencyEditorBaseImponibleIRPF.EndInit();
            this.objZalvovexCurrencyEditorValorRetIRPF.EndInit();
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            this.objZalvovexComboEditorIVAServRet.EndInit();
            this.objZalvovexComboEditorIVABienRet.EndInit();
            this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.EndInit();
            this.objZalvovexCurrencyEditorValorRetIvaServicio.EndInit();
            this.objZalvovexCurrencyEditorBaseImponibleIvaBien.EndInit();
            this.objZalvovexCurrencyEditorValorRetIvaBien.EndInit();
            this.objZalvovexComboEditorTipoComprobante.EndInit();
            this.zalvovexGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaAnula)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using GeneradorInformes.AccesoDatos;
using WelriTor;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Promotora.InformacionReserva;
using VelvoRia.WinForms.Util;
using System.Drawing;

namespace Orathor.Reports.Interfaz.Promotora
{
    public partial class InformaciondeReservasReport : GenericReport, Zalvovex.WinForms.Util.IScreenId
    {
        #region Components Designer
        private System.ComponentModel.IContainer components = null;
        private ErrorProvider errorProviderFiltros;
        #endregion

        private string CodProducto;
        private string CodReserva;
        private string Estado;
        private string CodEmpresa;
        private string CodPromocion;
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexTextEditorCodReserva = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorCodProducto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoReserva = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorCodEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodPromocion = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCodigoPromocion = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCodigoProducto = new WelriTor.ZalvovexLabel();
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodReserva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodPromocion)).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupBox
            // 
            this.filtersGroupBox.Controls.Add(this.groupBox1);
            this.filtersGroupBox.Controls.SetChildIndex(this.groupBox1, 0);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.DisplayLayout.ForceSerialization = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(991, 556);
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodReserva);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodProducto);
            this.groupBox1.Controls.Add(this.objZalvovexLabelCodigoReserva);
            this.groupBox1.Controls.Add(this.objZalvovexComboEditorEstado);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodEmpresa);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodPromocion);
            this.groupBox1.Controls.Add(this.zalvovexLabel1);
            this.groupBox1.Controls.Add(this.objZalvovexLabelCodigoPromocion);
            this.groupBox1.Controls.Add(this.zalvovexLabel2);
            this.groupBox1.Controls.Add(this.objZalvovexLabelCodigoProducto);
            this.groupBox1.Location = new System.Drawing.Point(6, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(475, 84);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // objZalvovexTextEditorCodReserva
            // 
            this.objZalvovexTextEditorCodReserva.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexTextEditorCodReserva.Clave = false;
            this.objZalvovexTextEditorCodReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodReserva.Location = new System.Drawing.Point(211, 16);
            this.objZalvovexTextEditorCodReserva.MaxValue = 99999;
            this.objZalvovexTextEditorCodReserva.MinValue = 0;
            this.objZalvovexTextEditorCodReserva.ModificableDiseño = true;
            this.objZalvovexTextEditorCodReserva.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodReserva.ModificableVisible = false;
            this.objZalvovexTextEditorCodReserva.Name = "objZalvovexTextEditorCodReserva";
            this.objZalvovexTextEditorCodReserva.PromptChar = ' ';
            this.objZalvovexTextEditorCodReserva.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodReserva.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorCodReserva.SoloLectura = false;
            this.objZalvovexTextEditorCodReserva.TabIndex = 26;
            // 
            // objZalvovexTextEditorCodProducto
            // 
            this.objZalvovexTextEditorCodProducto.Clave = false;
            this.objZalvovexTextEditorCodProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodProducto.Location = new System.Drawing.Point(70, 43);
            this.objZalvovexTextEditorCodProducto.MaxLength = 10;
            this.objZalvovexTextEditorCodProducto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodProducto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodProducto.ModificableVisible = true;
            this.objZalvovexTextEditorCodProducto.Name = "objZalvovexTextEditorCodProducto";
            this.objZalvovexTextEditorCodProducto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodProducto.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorCodProducto.SoloLectura = false;
            this.objZalvovexTextEditorCodProducto.TabIndex = 25;
            // 
            // objZalvovexLabelCodigoReserva
            // 
            this.objZalvovexLabelCodigoReserva.Clave = false;
            this.objZalvovexLabelCodigoReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoReserva.Location = new System.Drawing.Point(138, 21);
            this.objZalvovexLabelCodigoReserva.ModificableDiseño = true;
            this.objZalvovexLabelCodigoReserva.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoReserva.ModificableVisible = true;
            this.objZalvovexLabelCodigoReserva.Name = "objZalvovexLabelCodigoReserva";
            this.objZalvovexLabelCodigoReserva.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoReserva.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelCodigoReserva.SoloLectura = false;
            this.objZalvovexLabelCodigoReserva.TabIndex = 24;
            this.objZalvovexLabelCodigoReserva.Text = "Reserva :";
            // 
            // objZalvovexComboEditorEstado
            // 
            this.objZalvovexComboEditorEstado.Clave = false;
            this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(211, 43);
            this.objZalvovexComboEditorEstado.ModificableDiseño = true;
            this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
            this.objZalvovexComboEditorEstado.ModificableVisible = true;
            this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
            this.objZalvovexComboEditorEstado.ZalvovexVisible = true;
            this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(209, 21);
            this.objZalvovexComboEditorEstado.SoloLectura = false;
            this.objZalvovexComboEditorEstado.TabIndex = 3;
            // 
            // objZalvovexTextEditorCodEmpresa
            // 
            this.objZalvovexTextEditorCodEmpresa.Clave = false;
            this.objZalvovexTextEditorCodEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodEmpresa.Location = new System.Drawing.Point(70, 16);
            this.objZalvovexTextEditorCodEmpresa.MaxLength = 5;
            this.objZalvovexTextEditorCodEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorCodEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodEmpresa.ModificableVisible = true;
            this.objZalvovexTextEditorCodEmpresa.Name = "objZalvovexTextEditorCodEmpresa";
            this.objZalvovexTextEditorCodEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodEmpresa.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorCodEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorCodEmpresa.TabIndex = 0;
            // 
            // objZalvovexTextEditorCodPromocion
            // 
            this.objZalvovexTextEditorCodPromocion.Clave = false;
            this.objZalvovexTextEditorCodPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPromocion.Location = new System.Drawing.Point(354, 16);
            this.objZalvovexTextEditorCodPromocion.MaxLength = 10;
            this.objZalvovexTextEditorCodPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPromocion.ModificableVisible = true;
            this.objZalvovexTextEditorCodPromocion.Name = "objZalvovexTextEditorCodPromocion";
            this.objZalvovexTextEditorCodPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPromocion.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorCodPromocion.SoloLectura = false;
            this.objZalvovexTextEditorCodPromocion.TabIndex = 1;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(6, 21);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(52, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 22;
            this.zalvovexLabel1.Text = "Empresa";
            // 
            // objZalvovexLabelCodigoPromocion
            // 
            this.objZalvovexLabelCodigoPromocion.Clave = false;
            this.objZalvovexLabelCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoPromocion.Location = new System.Drawing.Point(279, 21);
            this.objZalvovexLabelCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexLabelCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoPromocion.ModificableVisible = true;
            this.objZalvovexLabelCodigoPromocion.Name = "objZalvovexLabelCodigoPromocion";
            this.objZalvovexLabelCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoPromocion.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelCodigoPromocion.SoloLectura = false;
            this.objZalvovexLabelCodigoPromocion.TabIndex = 22;
            this.objZalvovexLabelCodigoPromocion.Text = "Promoción :";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(138, 49);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(80, 15);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 8;
            this.zalvovexLabel2.Text = "Estado :";
            // 
            // objZalvovexLabelCodigoProducto
            // 
            this.objZalvovexLabelCodigoProducto.Clave = false;
            this.objZalvovexLabelCodigoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoProducto.Location = new System.Drawing.Point(6, 49);
            this.objZalvovexLabelCodigoProducto.ModificableDiseño = true;
            this.objZalvovexLabelCodigoProducto.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoProducto.ModificableVisible = true;
            this.objZalvovexLabelCodigoProducto.Name = "objZalvovexLabelCodigoProducto";
            this.objZalvovexLabelCodigoProducto.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoProducto.Size = new System.Drawing.Size(70, 15);
            this.objZalvovexLabelCodigoProducto.SoloLectura = false;
            this.objZalvovexLabelCodigoProducto.TabIndex = 6;
            this.objZalvovexLabelCodigoProducto.Text = "Producto :";
            // 
            // InformaciondeReservasReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "InformaciondeReservasReport";
            this.Load += new System.EventHandler(this.InformaciondeReservasReportReport_Load);
            this.filtersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodReserva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodPromocion)).EndInit();
            this.ResumeLayout(false);
        }
        private GroupBox groupBox1;
        private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorCodReserva;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodProducto;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoReserva;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorEstado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodPromocion;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoPromocion;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoProducto;
    }
}

/*
 * Screen 130085 of a report form that lists attached products for a main product, filtered by a
 * main-product code and an attached-product code. The constructor disables the base buttons,
 * builds the controls, appends the screen id, sets IdScreen, re-enables the buttons and calls F5.
 * getDataSet ignores its query arguments and calls recuperarDatos. That method asks a lazily
 * created core for getDataProductosAnexos with both codes and passes the result, with the
 * connection, to GenerarListado. dataOk accepts any input, so both filters are optional.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.Core;
using GeneradorInformes;
using GeneradorInformes.AccesoDatos;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using WelriTor;

namespace Orathor.Reports.Interfaz.Promotora
{
	public class ProductosAnexosReport : GenericReport,IScreenId
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;
        /// <summary>
        /// Created on first use by getCore and reused by later calls; releaseCore disposes it.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Hold the filter texts used by the most recent recuperarDatos call.
        /// </summary>
        private string CodProductoP;
        private string CodProductoA;
        private GroupBox groupBox1;
        private ZalvovexLabel objZalvovexLabelCodigoReserva;
        private ZalvovexTextEditor objZalvovexTextEditorProdPrincipal;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexTextEditor objZalvovexTextEditorProdAnexos;


        #region Designer

        /// <summary>
        /// Places groupBox1 with the two product-code editors inside the base filtersGroupBox and
        /// resizes the inherited grid.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.objZalvovexLabelCodigoReserva = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorProdPrincipal = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorProdAnexos = new WelriTor.ZalvovexTextEditor();
			this.filtersGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProdPrincipal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProdAnexos)).BeginInit();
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
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorProdAnexos);
			this.groupBox1.Controls.Add(this.objZalvovexLabelCodigoReserva);
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorProdPrincipal);
			this.groupBox1.Controls.Add(this.zalvovexLabel1);
			this.groupBox1.Location = new System.Drawing.Point(6, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(475, 60);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// objZalvovexLabelCodigoReserva
			// 
			this.objZalvovexLabelCodigoReserva.Clave = false;
			this.objZalvovexLabelCodigoReserva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoReserva.Location = new System.Drawing.Point(247, 21);
			this.objZalvovexLabelCodigoReserva.ModificableDiseño = true;
			this.objZalvovexLabelCodigoReserva.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoReserva.ModificableVisible = true;
			this.objZalvovexLabelCodigoReserva.Name = "objZalvovexLabelCodigoReserva";
			this.objZalvovexLabelCodigoReserva.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoReserva.Size = new System.Drawing.Size(90, 16);
			this.objZalvovexLabelCodigoReserva.SoloLectura = false;
			this.objZalvovexLabelCodigoReserva.TabIndex = 24;
			this.objZalvovexLabelCodigoReserva.Text = "Producto Anexo";
			// 
			// objZalvovexTextEditorProdPrincipal
			// 
			this.objZalvovexTextEditorProdPrincipal.Clave = false;
			this.objZalvovexTextEditorProdPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorProdPrincipal.Location = new System.Drawing.Point(116, 19);
			this.objZalvovexTextEditorProdPrincipal.MaxLength = 10;
			this.objZalvovexTextEditorProdPrincipal.ModificableDiseño = true;
			this.objZalvovexTextEditorProdPrincipal.ModificableHabilitado = true;
			this.objZalvovexTextEditorProdPrincipal.ModificableVisible = true;
			this.objZalvovexTextEditorProdPrincipal.Name = "objZalvovexTextEditorProdPrincipal";
			this.objZalvovexTextEditorProdPrincipal.ZalvovexVisible = true;
			this.objZalvovexTextEditorProdPrincipal.Size = new System.Drawing.Size(95, 21);
			this.objZalvovexTextEditorProdPrincipal.SoloLectura = false;
			this.objZalvovexTextEditorProdPrincipal.TabIndex = 0;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(13, 21);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(100, 16);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 22;
			this.zalvovexLabel1.Text = "Producto Principal";
			// 
			// objZalvovexTextEditorProdAnexos
			// 
			this.objZalvovexTextEditorProdAnexos.Clave = false;
			this.objZalvovexTextEditorProdAnexos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorProdAnexos.Location = new System.Drawing.Point(343, 19);
			this.objZalvovexTextEditorProdAnexos.MaxLength = 10;
			this.objZalvovexTextEditorProdAnexos.ModificableDiseño = true;
			this.objZalvovexTextEditorProdAnexos.ModificableHabilitado = true;
			this.objZalvovexTextEditorProdAnexos.ModificableVisible = true;
			this.objZalvovexTextEditorProdAnexos.Name = "objZalvovexTextEditorProdAnexos";
			this.objZalvovexTextEditorProdAnexos.ZalvovexVisible = true;
			this.objZalvovexTextEditorProdAnexos.Size = new System.Drawing.Size(95, 21);
			this.objZalvovexTextEditorProdAnexos.SoloLectura = false;
			this.objZalvovexTextEditorProdAnexos.TabIndex = 25;
			// 
			// ProductosAnexosReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(1016, 705);
			this.Name = "ProductosAnexosReport";
			this.filtersGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProdPrincipal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProdAnexos)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion				

        public ProductosAnexosReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            desactivarBotones();
            InitializeComponent();
            setScreenId();
            this.IdScreen = "130085";
            activarBotones();
            F5();
            
        }
        /// <summary>
        /// Comprueba que todos los datos obligatorios ha sido introducidos
        /// </summary>
        protected override bool dataOk()
        {
            // No field is required; empty codes are passed on as they are.
            return true;
        }

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return recuperarDatos(connection);
        }


        /// <summary>
        /// Recupera los datos del listado
        /// </summary>
        private DataSet recuperarDatos(BDExterna connection)
        {

            DataSet dsRes = null;

            try
            {
                // The texts are passed untrimmed and with their case kept.
                this.CodProductoP = this.objZalvovexTextEditorProdPrincipal.Text;
                this.CodProductoA = this.objZalvovexTextEditorProdAnexos.Text;


                dsRes = VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(
                    getCore().getDataProductosAnexos(CodProductoP, CodProductoA), connection.GetConexion());
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, and the method then returns null.
                BrariTor.Log.LogFormateado(new string[] { "ERROR: " + ex.Message });
            }

            return dsRes;
        }
        public void setScreenId()
        {
            ScreenId strScreenId = new ScreenId("13", "130085");
            this.Text += strScreenId;
        }

        #region Obtener Orathor Core
        /// <summary>
        /// Obtiene el Orathor Core
        /// </summary>
        private ICore getCore()
        {
            // Creates the core only on the first call; later calls return the same instance.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }


        /// <summary>
        /// Libera Core
        /// </summary>
        private void releaseCore()
        {
            // Disposes the cached core through IDisposable only if one was created.
            if (null != objCore)
            {
                ((IDisposable)objCore).Dispose();
            }
        }
        #endregion
    }
}

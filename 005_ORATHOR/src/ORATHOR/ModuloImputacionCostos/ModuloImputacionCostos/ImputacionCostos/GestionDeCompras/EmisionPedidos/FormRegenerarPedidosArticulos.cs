/*
 * Shows the purchase orders issued on one day by the company that owns a given job, and keeps only
 * those that have lines for that job. The user ticks orders to rebuild their RTF documents from a
 * Word template, with optional printing and emailing to each supplier. The constructor stores the
 * job, day, template code and flags, then builds the controls, and InitializeForm loads and
 * filters the orders into a two-level grid of orders and lines. The template code lives in
 * iCodigoPlantilla, which the search button, the editor's Leave handler and Mensaje update and
 * ComprobacionesErrorProvider checks. The regenerate click checks the template, then for each
 * ticked order copies its child lines into a table, calls RegenerarDocumento, and may call
 * ReenviarDocumento with the resulting file path.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;
using BrariTor.GeneracionDeDocumentos;
using IxraRex;
using VelvoRia.Config;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.EstructuraLogica;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.EmisionPedidos
{
    public class FormRegenerarPedidosArticulos : System.Windows.Forms.Form, IScreenId
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel objPanelPeticiones;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPlantilla;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridRegeneracion;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPlantilla;
        private WelriTor.ZalvovexLabel objZalvovexLabelTitular;
        private WelriTor.ZalvovexPanel objZalvovexPanelFiltro;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexButton objZalvovexButtonRegenerarPedidos;

        #region Atributos

        private string sCodigoObra;
        private DateTime objDateTimeRegeneracion;
        /// <summary>
        /// Current template code, read by validation and document generation. It starts from the
        /// constructor argument and is replaced by the search dialog path, by the editor's Leave
        /// handler and by Mensaje.
        /// </summary>
        private long iCodigoPlantilla;
        private Boolean bImprimir;
        private Boolean bEnviarEmail;

        // Grid
        private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassRegeneracion;

        // Roles
        private BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private ICore objCore;

        #endregion

        #region Métodos

        public FormRegenerarPedidosArticulos(string sParCodigoObra, DateTime objParDateTimeRegeneracion, long iParCodigoPlantilla, Boolean bParImprimir, Boolean bParEnviarEmail)
        {
            this.sCodigoObra = sParCodigoObra;
            // Drops the time of day so the value is midnight of the same day, for example 14:30
            // becomes 00:00. The same value goes to the order query, the caption label and every
            // regenerated document.
            this.objDateTimeRegeneracion = new DateTime(objParDateTimeRegeneracion.Year, objParDateTimeRegeneracion.Month, objParDateTimeRegeneracion.Day);
            this.iCodigoPlantilla = iParCodigoPlantilla;
            this.bImprimir = bParImprimir;
            this.bEnviarEmail = bParEnviarEmail;

            // InitializeForm needs the designer controls, so InitializeComponent must run first.
            InitializeComponent();
            InitializeForm();

            // Runs after both initialisers, so every control created and labelled above is passed
            // to it along with the screen id and the user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700134", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el diseñador
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objPanelPeticiones = new System.Windows.Forms.Panel();
            this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexButtonRegenerarPedidos = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexWinGridRegeneracion = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderCodigoPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabelTitular = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objPanelPeticiones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegeneracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).BeginInit();
            this.objZalvovexPanelFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            this.SuspendLayout();
            // 
            // objPanelPeticiones
            // 
            this.objPanelPeticiones.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexLabelPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorImprimir);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonRegenerarPedidos);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
            this.objPanelPeticiones.Location = new System.Drawing.Point(8, 47);
            this.objPanelPeticiones.Name = "objPanelPeticiones";
            this.objPanelPeticiones.Size = new System.Drawing.Size(765, 33);
            this.objPanelPeticiones.TabIndex = 1;
            // 
            // objZalvovexTextEditorDescripcionPlantilla
            // 
            this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
            this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(143, 6);
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
            this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(207, 21);
            this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(46, 15);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 0;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objZalvovexButtonBusquedaPlantilla
            // 
            this.objZalvovexButtonBusquedaPlantilla.Clave = false;
            this.objZalvovexButtonBusquedaPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(111, 4);
            this.objZalvovexButtonBusquedaPlantilla.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPlantilla.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPlantilla.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPlantilla.Name = "objZalvovexButtonBusquedaPlantilla";
            this.objZalvovexButtonBusquedaPlantilla.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPlantilla.SoloLectura = false;
            this.objZalvovexButtonBusquedaPlantilla.TabIndex = 2;
            this.objZalvovexButtonBusquedaPlantilla.Text = "B";
            this.objZalvovexButtonBusquedaPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPlantilla_Click);
            // 
            // objZalvovexCheckEditorImprimir
            // 
            this.objZalvovexCheckEditorImprimir.Clave = false;
            this.objZalvovexCheckEditorImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(456, 9);
            this.objZalvovexCheckEditorImprimir.ModificableDiseño = true;
            this.objZalvovexCheckEditorImprimir.ModificableHabilitado = true;
            this.objZalvovexCheckEditorImprimir.ModificableVisible = true;
            this.objZalvovexCheckEditorImprimir.Name = "objZalvovexCheckEditorImprimir";
            this.objZalvovexCheckEditorImprimir.Size = new System.Drawing.Size(62, 14);
            this.objZalvovexCheckEditorImprimir.SoloLectura = false;
            this.objZalvovexCheckEditorImprimir.TabIndex = 4;
            this.objZalvovexCheckEditorImprimir.Text = "Imprimir";
            // 
            // objZalvovexButtonRegenerarPedidos
            // 
            this.objZalvovexButtonRegenerarPedidos.BackColorInternal = System.Drawing.SystemColors.Control;
            this.objZalvovexButtonRegenerarPedidos.Clave = false;
            this.objZalvovexButtonRegenerarPedidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRegenerarPedidos.Location = new System.Drawing.Point(620, 5);
            this.objZalvovexButtonRegenerarPedidos.ModificableDiseño = true;
            this.objZalvovexButtonRegenerarPedidos.ModificableHabilitado = true;
            this.objZalvovexButtonRegenerarPedidos.ModificableVisible = true;
            this.objZalvovexButtonRegenerarPedidos.Name = "objZalvovexButtonRegenerarPedidos";
            this.objZalvovexButtonRegenerarPedidos.Size = new System.Drawing.Size(139, 23);
            this.objZalvovexButtonRegenerarPedidos.SoloLectura = false;
            this.objZalvovexButtonRegenerarPedidos.TabIndex = 6;
            this.objZalvovexButtonRegenerarPedidos.Text = "Regenerar pedidos";
            this.objZalvovexButtonRegenerarPedidos.Click += new System.EventHandler(this.objZalvovexButtonRegenerarPedidos_Click);
            // 
            // objZalvovexCheckEditorEnviarEmail
            // 
            this.objZalvovexCheckEditorEnviarEmail.Clave = false;
            this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorEnviarEmail.Enabled = false;
            this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(520, 9);
            this.objZalvovexCheckEditorEnviarEmail.ModificableDiseño = true;
            this.objZalvovexCheckEditorEnviarEmail.ModificableHabilitado = true;
            this.objZalvovexCheckEditorEnviarEmail.ModificableVisible = true;
            this.objZalvovexCheckEditorEnviarEmail.Name = "objZalvovexCheckEditorEnviarEmail";
            this.objZalvovexCheckEditorEnviarEmail.Size = new System.Drawing.Size(87, 14);
            this.objZalvovexCheckEditorEnviarEmail.SoloLectura = false;
            this.objZalvovexCheckEditorEnviarEmail.TabIndex = 5;
            this.objZalvovexCheckEditorEnviarEmail.Text = "Enviar e-mail";
            // 
            // objZalvovexNumericEditorCodigoPlantilla
            // 
            this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
            this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(57, 6);
            this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = 999;
            this.objZalvovexNumericEditorCodigoPlantilla.MinValue = 0;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
            this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 1;
            this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
            // 
            // objZalvovexWinGridRegeneracion
            // 
            this.objZalvovexWinGridRegeneracion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridRegeneracion.Clave = false;
            this.objZalvovexWinGridRegeneracion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridRegeneracion.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridRegeneracion.Location = new System.Drawing.Point(8, 103);
            this.objZalvovexWinGridRegeneracion.ModificableDiseño = true;
            this.objZalvovexWinGridRegeneracion.ModificableHabilitado = true;
            this.objZalvovexWinGridRegeneracion.ModificableVisible = false;
            this.objZalvovexWinGridRegeneracion.Name = "objZalvovexWinGridRegeneracion";
            this.objZalvovexWinGridRegeneracion.Size = new System.Drawing.Size(765, 457);
            this.objZalvovexWinGridRegeneracion.SoloLectura = false;
            this.objZalvovexWinGridRegeneracion.TabIndex = 3;
            this.objZalvovexWinGridRegeneracion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objErrorProviderCodigoPlantilla
            // 
            this.objErrorProviderCodigoPlantilla.ContainerControl = this;
            // 
            // objZalvovexLabelTitular
            // 
            this.objZalvovexLabelTitular.Clave = false;
            this.objZalvovexLabelTitular.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTitular.Location = new System.Drawing.Point(8, 88);
            this.objZalvovexLabelTitular.ModificableDiseño = true;
            this.objZalvovexLabelTitular.ModificableHabilitado = true;
            this.objZalvovexLabelTitular.ModificableVisible = true;
            this.objZalvovexLabelTitular.Name = "objZalvovexLabelTitular";
            this.objZalvovexLabelTitular.Size = new System.Drawing.Size(416, 14);
            this.objZalvovexLabelTitular.SoloLectura = false;
            this.objZalvovexLabelTitular.TabIndex = 2;
            this.objZalvovexLabelTitular.Text = "Marque, de los pedidos realizadas con fecha 01/01/0001, cuales desea regenerar:";
            // 
            // objZalvovexPanelFiltro
            // 
            this.objZalvovexPanelFiltro.Clave = false;
            this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(5, 8);
            this.objZalvovexPanelFiltro.ModificableDiseño = true;
            this.objZalvovexPanelFiltro.ModificableHabilitado = true;
            this.objZalvovexPanelFiltro.ModificableVisible = false;
            this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
            this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(768, 31);
            this.objZalvovexPanelFiltro.SoloLectura = false;
            this.objZalvovexPanelFiltro.TabIndex = 0;
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(112, 5);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(648, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 2;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Clave = false;
            this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelObra.ModificableDiseño = true;
            this.objZalvovexLabelObra.ModificableHabilitado = true;
            this.objZalvovexLabelObra.ModificableVisible = true;
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(29, 15);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 0;
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(57, 5);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ReadOnly = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = true;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexTextEditorCodigoObra.TabStop = false;
            // 
            // FormRegenerarPedidosArticulos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.objZalvovexWinGridRegeneracion);
            this.Controls.Add(this.objZalvovexLabelTitular);
            this.Controls.Add(this.objZalvovexPanelFiltro);
            this.Controls.Add(this.objPanelPeticiones);
            this.Name = "FormRegenerarPedidosArticulos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Regenerar pedidos de artículos";
            this.Closed += new System.EventHandler(this.FormRegenerarPedidosArticulos_Closed);
            this.Activated += new System.EventHandler(this.FormRegenerarPedidosArticulos_Activated);
            this.objPanelPeticiones.ResumeLayout(false);
            this.objPanelPeticiones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegeneracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).EndInit();
            this.objZalvovexPanelFiltro.ResumeLayout(false);
            this.objZalvovexPanelFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each time the form becomes active, focus returns to the template search button.
        /// </summary>
        private void FormRegenerarPedidosArticulos_Activated(object sender, System.EventArgs e)
        {
            this.objZalvovexButtonBusquedaPlantilla.Focus();
        }

        private void InitializeForm()
        {
            // This single connection serves the description lookups, the order query, the job
            // filter and the grid below.
            BBDD objBBDD = global::ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            this.objErrorProviderCodigoPlantilla.SetIconAlignment(this.objZalvovexNumericEditorCodigoPlantilla, ErrorIconAlignment.MiddleRight);
            this.objErrorProviderCodigoPlantilla.SetIconPadding(this.objZalvovexNumericEditorCodigoPlantilla, 2);

            // The job fields only display the constructor's job, and the template description is
            // derived from the code, so none of them take input.
            this.objZalvovexTextEditorCodigoObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Enabled = false;

            this.objZalvovexTextEditorCodigoObra.Text = this.sCodigoObra;
            this.objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(this.sCodigoObra, objBBDD);
            // The designer limits this editor to 0..999, while the field is a long.
            this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
            this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, Enumerados.TipoPlantilla.PedidoArticulos, objBBDD);
            this.objZalvovexCheckEditorImprimir.Checked = this.bImprimir;
            this.objZalvovexCheckEditorEnviarEmail.Checked = this.bEnviarEmail;

            this.objZalvovexButtonRegenerarPedidos.Appearance.Image = Imagenes.GetImagenMailImprimir();
                        
            // Replaces the designer placeholder text with the regeneration day, written as a
            // two-digit day and month and a four-digit year.
            this.objZalvovexLabelTitular.Text = "Marque, de los pedidos realizados con fecha " + this.objDateTimeRegeneracion.ToString("dd/MM/yyyy") + ", cuales desea regenerar:";

            DataSet objDataSet = new DataSet();
            // The query is keyed by the job's company and the day, so it can return orders of
            // other jobs of that company. These are removed below.
            objDataSet = Pedidos.PedidosRealizados(Obra.Empresa(this.sCodigoObra,objBBDD), this.objDateTimeRegeneracion, objBBDD);
            // Only the orders with lines of this job stay; deleting an order drops its lines too.
            string p = objBBDD.IsOracle() || objBBDD.IsOracleMS() ? ":" : "@";
            // The command joins the connection's current transaction so it runs in the same
            // context as other work on that connection. The prefix chosen above is ":" for the
            // Oracle providers and "@" otherwise, and it appears both in the SQL text and in the
            // parameter names.
            IDbCommand objComando = objBBDD.GetConexion().CreateCommand();
            objComando.Transaction = objBBDD.getTransaction();
            objComando.CommandText = "SELECT DISTINCT PECONT FROM PEDILIN WHERE PEEMP = " + p + "empresa AND PELOBRCOD = " + p + "obra";
            // Binds the company and the job as parameters instead of placing them in the SQL text,
            // and resolves the company a second time through Obra.Empresa.
            foreach (object[] aoParametro in new[] { new object[] { "empresa", Obra.Empresa(this.sCodigoObra, objBBDD) }, new object[] { "obra", this.sCodigoObra } })
            {
                IDbDataParameter objParametro = objComando.CreateParameter();
                objParametro.ParameterName = p + aoParametro[0];
                objParametro.Value = aoParametro[1];
                objComando.Parameters.Add(objParametro);
            }
            DataTable dtPedidosObra = new DataTable();
            // The reader is disposed once the table is loaded. The result is one PECONT column
            // holding each distinct order number that has lines for this job.
            using (IDataReader objLector = objComando.ExecuteReader()) dtPedidosObra.Load(objLector);
            // Select() returns an array snapshot, so rows can be marked deleted while looping
            // without changing the collection being enumerated.
            foreach (DataRow objPedido in objDataSet.Tables[0].Select())
            {
                // The order number is converted to a long so the filter compares numbers. For
                // example, order 1052 with no PECONT = 1052 row in the job's lines is deleted.
                if (dtPedidosObra.Select("PECONT = " + Convert.ToInt64(objPedido["NumeroPedido"])).Length == 0)
                {
                    objPedido.Delete();
                }
            }
            // Deleted rows would otherwise stay in the table in the Deleted state. AcceptChanges
            // removes them before the grid is bound.
            objDataSet.AcceptChanges();

            // The grid wrapper is bound to the filtered data set and to the name of its first
            // table.
            this.objZalvovexGridClassRegeneracion = new ZalvovexGridClass(ref objZalvovexWinGridRegeneracion, ref objDataSet, false, objBBDD, new string[] { objDataSet.Tables[0].TableName });
            // Columns whose last argument is 0 describe orders. Those with 1 describe lines, which
            // the click handler reads from each order's first child band.
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("NumeroPedido", "Nº Pedido", 70, 50, 200, 10, false, true, true, "Derecha", 0);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PEPrRCod", "Proveedor", 100, 50, 200, 5, false, true, true, "Derecha", 0);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("NombreProveedor", "Nombre proveedor", 200, 110, 440, 255, false, true, true, "Izquierda", 0);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PEFP", "F. Pago", 100, 50, 200, 15, false, true, true, "Izquierda", 0);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PEFecEnt", "F. Entrega", 85, 50, 200, 20, false, true, true, "Derecha", 0);
            // Check column for choosing orders. The click handler treats a cell that converts to 1
            // as ticked.
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("CheckRegeneracion", "", 20, 20, 20, 0, false, false, true, "Derecha", 0);

            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("NumeroPedidoPadre", "Nº Pedido", 100, 50, 200, 10, false, true, false, "Derecha", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PELCont", "Nº Línea", 70, 50, 200, 10, false, true, true, "Derecha", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PELCodArt", "Artículo", 100, 50, 200, 15, false, true, true, "Izquierda", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("DescripcionArticulo", "Descripción artículo", 200, 110, 440, 255, false, true, true, "Izquierda", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PELPrecio", "Precio", 100, 50, 200, 18, false, true, true, "Derecha", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PELDto", "Descuento", 85, 50, 200, 18, false, true, true, "Derecha", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("RellenoCheckRegeneracion", "", 20, 20, 20, 0, false, false, true, "Derecha", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PELIVAC", "Iva", 100, 50, 200, 18, false, true, true, "Derecha", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PELUni", "Unidades", 100, 50, 200, 18, false, true, true, "Derecha", 1);
            this.objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PELImporte", "Importe", 100, 50, 200, 18, false, true, true, "Derecha", 1);

            this.objZalvovexGridClassRegeneracion.setColumnaExterna("RellenoCheckRegeneracion", true, 6);
            this.objZalvovexGridClassRegeneracion.SetCheck("CheckRegeneracion");

            this.objZalvovexGridClassRegeneracion.setPermitirSumarios("CheckRegeneracion", false);
            this.objZalvovexGridClassRegeneracion.setPermitirFiltros("CheckRegeneracion", false);

            // The same screen id "0700134" is used for the controls pass, the role permission
            // check and the window title. The grid tag adds the suffix "-1".
            this.objZalvovexGridClassRegeneracion.IdFormulario = "0700134";

            this.objZalvovexWinGridRegeneracion.Tag = "0700134-1";
            this.objZalvovexGridClassRegeneracion.IdGrid = this.objZalvovexWinGridRegeneracion.Tag.ToString();

            bool bSalir = false;
            RolOrathor objRol = null;

            // Stops at the first role of the user that has permission on "0700134", and its code
            // becomes the grid's role. If no role qualifies, or the list is empty, IdRol is left
            // unset.
            roles = this.GetCore().readRolesOrathorByUser(global::BrariTor.DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !bSalir; i++)
            {
                objRol = roles.getAt(i);
                bSalir = objRol.tienePermisos("0700134");
            }

            if (bSalir)
            {
                this.objZalvovexGridClassRegeneracion.IdRol = objRol.Codigo;
            }

            // Row deletion is turned off and the grid is refreshed only after all columns, checks
            // and ids are configured.
            this.objZalvovexGridClassRegeneracion.setPermitirBorradoFilas(false);
            this.objZalvovexGridClassRegeneracion.RefrescarGrid();
        }

        /// <summary>
        /// Lazily creates the core on the first call and then returns the same instance.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Returns false and shows an error icon beside the editor when the code is 0 or has no
        /// template of the order-articles type. Otherwise it clears the icon by setting an empty
        /// message. It checks the field, not the editor text.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            bool bCodigoPlantillaCorrecto = true;

            if (this.iCodigoPlantilla == 0)
            {
                this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla para poder generar peticiones");
                bCodigoPlantillaCorrecto = false;
            }
            else if (!NetPlantillasWord.Existe(this.iCodigoPlantilla, Enumerados.TipoPlantilla.PedidoArticulos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " + Enumerados.ToString(Enumerados.TipoPlantilla.PedidoArticulos));
                bCodigoPlantillaCorrecto = false;
            }
            else
            {
                this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "");
            }

            return bCodigoPlantillaCorrecto;
        }

        /// <summary>
        /// Development mode opens the bound selection form, and other modes open the plain one.
        /// Both are modal and receive this form's name.
        /// </summary>
        private void objZalvovexButtonBusquedaPlantilla_Click(object sender, System.EventArgs e)
        {
            if (Configuration.DevelopmentMode)
            {
                global::ORATHOR.ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm objSeleccionPlantilla = Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(Enumerados.TipoPlantilla.PedidoArticulos, this.Name);
                objSeleccionPlantilla.ShowDialog(this);
            }
            else
            {
                global::ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla objSeleccionPlantilla = Comunicacion.ModuloComunes.getFormSeleccionPlantilla(Enumerados.TipoPlantilla.PedidoArticulos, this.Name);
                objSeleccionPlantilla.ShowDialog(this);
            }
            
            // Reads the field again after the dialog closes, so a code stored in the field while
            // the dialog was open, as Mensaje does, appears in the editor and its description.
            this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
            this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, Enumerados.TipoPlantilla.PedidoArticulos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// An empty editor yields DBNull and is ignored, so clearing the editor keeps the previous
        /// code in the field.
        /// </summary>
        private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
        {
            if (this.objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value)
            {
                this.iCodigoPlantilla = Convert.ToInt64(this.objZalvovexNumericEditorCodigoPlantilla.Value);
                this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, Enumerados.TipoPlantilla.PedidoArticulos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
         }

        /// <summary>
        /// Nothing here catches exceptions, so an error from building or mailing a document leaves
        /// the handler. Orders already processed stay processed and the summary message is not
        /// shown.
        /// </summary>
        private void objZalvovexButtonRegenerarPedidos_Click(object sender, System.EventArgs e)
        {
            // Generamos los pedidos.
            if(this.ComprobacionesErrorProvider())
            {
                // Counts generated documents. The value is incremented before each generation and
                // becomes part of each document's name.
                long lNumeroDocumentosGenerados = 0;
                // One table is reused for every order and cleared before each order's lines are
                // copied in, so each document receives only its own lines.
                DataTable objDataTableArticulosPedidos = new DataTable();
                objDataTableArticulosPedidos.Columns.Add("Codigo", System.Type.GetType("System.String"));
                objDataTableArticulosPedidos.Columns.Add("Descripcion", System.Type.GetType("System.String"));
                objDataTableArticulosPedidos.Columns.Add("Descuento", System.Type.GetType("System.Decimal"));
                objDataTableArticulosPedidos.Columns.Add("Unidades", System.Type.GetType("System.Decimal"));
                objDataTableArticulosPedidos.Columns.Add("Precio", System.Type.GetType("System.Decimal"));
                objDataTableArticulosPedidos.Columns.Add("Importe", System.Type.GetType("System.Decimal"));
                DataRow objDataRowArticulosPedidos;
                bool bAlMenosUnonSeleccionado = false;

                // Walks the top-level order rows, and for each ticked order reads the line rows
                // from its first child band.
                foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGridRegeneracion.Rows)
                {
                    // Si el pedido está checkeado.
                    if (Convert.ToInt64(objUltraGridRow.Cells["CheckRegeneracion"].Value) == 1)
                    {
                        bAlMenosUnonSeleccionado = true;

                        // Creamos la tabla de los artículos del pedido.
                        objDataTableArticulosPedidos.Clear();
                        foreach (UltraGridRow objGridRowHijo in objUltraGridRow.ChildBands[0].Rows)
                        {
                            objDataRowArticulosPedidos = objDataTableArticulosPedidos.NewRow();
                            objDataRowArticulosPedidos["Codigo"] = Convert.ToString(objGridRowHijo.Cells["PELCodArt"].Value);
                            objDataRowArticulosPedidos["Descripcion"] = Convert.ToString(objGridRowHijo.Cells["DescripcionArticulo"].Value);
                            objDataRowArticulosPedidos["Descuento"] = Convert.ToDecimal(objGridRowHijo.Cells["PELDto"].Value);
                            objDataRowArticulosPedidos["Unidades"] = Convert.ToDecimal(objGridRowHijo.Cells["PELUni"].Value);
                            objDataRowArticulosPedidos["Precio"] = Convert.ToDecimal(objGridRowHijo.Cells["PELPrecio"].Value);
                            objDataRowArticulosPedidos["Importe"] = Convert.ToDecimal(objGridRowHijo.Cells["PELImporte"].Value);
                            objDataTableArticulosPedidos.Rows.Add(objDataRowArticulosPedidos);
                        }

                        // Regeneramos el pedido.
                        long lNumeroProveedor = Convert.ToInt64(objUltraGridRow.Cells["PEPrRCod"].Value);
                        // With pre-increment the first document gets 1, the second 2, and so on.
                        // The returned file path is the email attachment.
                        string sPathCompletoFicheroRtfGenerado = this.RegenerarDocumento(++lNumeroDocumentosGenerados, Convert.ToInt64(objUltraGridRow.Cells["NumeroPedido"].Value), lNumeroProveedor, objDataTableArticulosPedidos);
                        // This checkbox is created disabled, so its state comes from the
                        // constructor's email flag.
                        if (this.objZalvovexCheckEditorEnviarEmail.Checked)
                        {
                            // Enviamos el email.
                            this.ReenviarDocumento(lNumeroProveedor, sPathCompletoFicheroRtfGenerado);
                        }
                    }
                }

                // When at least one row was ticked, the counter is at least 1 here, because it is
                // incremented before each generation call. With no ticked row, only the notice is
                // shown.
                if (bAlMenosUnonSeleccionado)
                {
                    if (lNumeroDocumentosGenerados > 0)
                    {
                        ZalvovexMessageBox.Show("Se han regenerado correctamente " + Convert.ToString(lNumeroDocumentosGenerados) + " pedidos.", "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show("No ha marcado ninguna fila.", "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                }
            }
        }

        /// <summary>
        /// Builds one document from the current template, named "Pedido de artículos" followed by
        /// the counter with no space, for example "Pedido de artículos3". It passes the order, job,
        /// supplier, regeneration day, lines and the print checkbox, and returns the generated RTF
        /// path.
        /// </summary>
        private string RegenerarDocumento(long iContadorDocumentos, long iNumeroPedido, long iCodigoProveedor, DataTable objDataTableArticulos)
        {
            BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            GeneradorDeDocumentos objGeneradorDeDocumentos = new GeneradorDeDocumentos(iCodigoPlantilla, objBBDD, "Pedido de artículos" + Convert.ToString(iContadorDocumentos));
            VelvoRia.LogicaNegocio.PlantillaRTF objPlantillaRtf = new VelvoRia.LogicaNegocio.PlantillaRTF(objGeneradorDeDocumentos);
            objPlantillaRtf.PedidoArticulos(iNumeroPedido, this.sCodigoObra, iCodigoProveedor, this.objDateTimeRegeneracion, objDataTableArticulos, this.objZalvovexCheckEditorImprimir.Checked);

            return objGeneradorDeDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
        }

        /// <summary>
        /// Errors with code 24 only show a warning naming the supplier, and regeneration of the
        /// remaining orders continues. Any other BrariTorException leaves the click handler
        /// and stops the loop after the documents already built.
        /// </summary>
        private void ReenviarDocumento(long iCodigoProveedor, string sPathFicheroAdjunto)
        {
            BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            try
            {
				// The attachment list holds only the file just generated.
				ArrayList objArrayListAdjunto = new ArrayList();
                objArrayListAdjunto.Add(sPathFicheroAdjunto);
                // The message body ends with the description of the company read from the main
                // connection.
                string sCuerpo = "Apreciados Srs.:\n\nRogamos nos envíen, con la mayor celeridad posible, " +
                    "los artículos solicitados en el documento que se adjunta.\n\nReciban un afectuoso saludo.\n\n" +
                    Empresa.Descripcion (objBBDD);

				// Sender address, SMTP server and credentials come from the user's mail settings,
				// and the recipient is the supplier's stored email address.
				BrariTor.Email.EnviarCorreo(UserSG.MailDireccion(objBBDD),RePro.Email(iCodigoProveedor, objBBDD),
					"Pedido de precios", sCuerpo, UserSG.MailServidorSMTP(objBBDD),
					UserSG.MailLogin(objBBDD), UserSG.MailPassword(objBBDD), objArrayListAdjunto);
			}
			catch (BrariTorException oException)
			{
                // The supplier's full name is looked up only for this warning, and both texts pass
                // through the translation helper.
                if (oException.GetCodigo() == 24)
				{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + RePro.NombreCompleto(iCodigoProveedor, objBBDD)), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Exclamacion);
				}
				else
					throw oException;

			} 
        }

        /// <summary>
        /// Takes a list whose first item names the sending form and whose second holds the template
        /// code. The code must be a boxed int for the cast to succeed. The description is refreshed
        /// whatever the name is, and any exception is shown in a FormException dialog instead of
        /// being passed on.
        /// </summary>
        public void Mensaje(System.Collections.ArrayList objArrayList)
        {
            try
            {
                string sNombreFormulario = (string)objArrayList[0];
                if (sNombreFormulario == "SeleccionPlantillaBoundForm")
                {
                    // Both known form names are handled the same way: the field and the editor
                    // both take the received code.
                    this.iCodigoPlantilla = (int)objArrayList[1];
                    this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
                }
                else if (sNombreFormulario == "FormSeleccionPlantilla")
                {
                    this.iCodigoPlantilla = (int)objArrayList[1];
                    this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
                }
                this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, Enumerados.TipoPlantilla.PedidoArticulos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());  
            }
            catch (BrariTorException objZALVOVEXException)
            {
                FormException objFormException = new FormException(objZALVOVEXException);
                objFormException.ShowDialog();
            }
            catch (System.Exception objException)
            {
                FormException objFormException = new FormException(objException);
                objFormException.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// When the form closes, its name is passed to LiberarReferencia.
        /// </summary>
        private void FormRegenerarPedidosArticulos_Closed(object sender, System.EventArgs e)
        {
            global::ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Appends the screen id text to the window title. The constructor calls it once, and each
        /// further call would append it again.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700134");

            this.Text += objScreenId.ToString();
        }
    }
}

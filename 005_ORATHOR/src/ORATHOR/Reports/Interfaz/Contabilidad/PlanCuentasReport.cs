/*
 * Builds the Plan de Cuentas report screen on GenericReport. Two optional text filters, company
 * and ejercicio, are read in getDataSet and passed as trimmed strings to the core's
 * getDataPlanCuentas. The result becomes report data through GenerarListado over the base class
 * connection. The grid's layout handler turns off row filtering and turns on row summaries for the
 * top band. getCore creates the core object on first request and keeps it for later calls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using GeneradorInformes.AccesoDatos;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes;
using VelvoRia.Core;


using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;

namespace Orathor.Reports.Interfaz.Contabilidad
{
  	/// <summary>
	/// Informe del plan de cuentas.
	/// </summary>
	public class PlanCuentasReport : GenericReport, IScreenId
	{
		private System.Windows.Forms.GroupBox filtroGroupBox;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;
		private System.Windows.Forms.ErrorProvider errorProviderFiltros;
		private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEjercicio;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private ICore objCore;

		/// <summary>
		/// setScreenId appends to Text, so it must run after InitializeComponent sets Text to "Plan
		/// de Cuentas". The buttons stay disabled until the form is built.
		/// </summary>
		public PlanCuentasReport(int codigo, DominioInformeBIR dominio) : base(codigo,dominio)
		{
			desactivarBotones();
			InitializeComponent();
			setScreenId();
			this.IdScreen = "130086";
			activarBotones();
        }

        /// <summary>
        /// Both filters are optional strings, and an empty box sends an empty string. The ejercicio
        /// text is not parsed, so " 12 " is sent as "12".
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            string empresa = string.Empty;
            string ejercicio = string.Empty;

            if (this.objZalvovexTextEditorCodEmp.Text != string.Empty)
                empresa = this.objZalvovexTextEditorCodEmp.Text.Trim();
            if (this.objZalvovexTextEditorEjercicio.Text != string.Empty)
                ejercicio = this.objZalvovexTextEditorEjercicio.Text.Trim();

                return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(this.GetCore().getDataPlanCuentas(empresa,ejercicio), connection.GetConexion());

        }

        #region IScreenId Members

        /// <summary>
        /// Appends the id text to the caption; a second call would append it again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId id = new VelvoRia.WinForms.Util.ScreenId("13", "130086");
            this.Text +=  id.ToString();
        }

        #endregion


        #region "core"
        /// <summary>
        /// Creates the core object on the first call and returns the same one on every later call.
        /// </summary>
        private ICore getCore()
        {
            if (this.objCore == null)
            {
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return this.objCore;

        }

        private void releaseCore()
        {
            if (this.objCore != null)
            {
                this.objCore.Dispose();
            }
        }
        #endregion

        #region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTextEditorEjercicio = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.filtroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicio)).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupBox
            // 
            this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
            this.filtersGroupBox.Controls.SetChildIndex(this.filtroGroupBox, 0);

            this.objZalvovexWinGrid.DisplayLayout.ForceSerialization = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(991, 556);
            this.objZalvovexWinGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGrid_InitializeLayout);
            // 
            // filtroGroupBox
            // 
            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorEjercicio);
            this.filtroGroupBox.Controls.Add(this.zalvovexLabel1);
            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);
            this.filtroGroupBox.Location = new System.Drawing.Point(10, 12);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(290, 60);
            this.filtroGroupBox.TabIndex = 1;
            this.filtroGroupBox.TabStop = false;
            // 
            // objZalvovexTextEditorCodEmp
            // 
            this.objZalvovexTextEditorCodEmp.Clave = false;
            this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(77, 18);
            this.objZalvovexTextEditorCodEmp.MaxLength = 10;
            this.objZalvovexTextEditorCodEmp.ModificableDiseño = true;
            this.objZalvovexTextEditorCodEmp.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodEmp.ModificableVisible = true;
            this.objZalvovexTextEditorCodEmp.Name = "objZalvovexTextEditorCodEmp";
            this.objZalvovexTextEditorCodEmp.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodEmp.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexTextEditorCodEmp.SoloLectura = false;
            this.objZalvovexTextEditorCodEmp.TabIndex = 0;
            // 
            // objZalvovexLabelCodigoEmp
            // 
            this.objZalvovexLabelCodigoEmp.Clave = false;
            this.objZalvovexLabelCodigoEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoEmp.Location = new System.Drawing.Point(11, 20);
            this.objZalvovexLabelCodigoEmp.ModificableDiseño = true;
            this.objZalvovexLabelCodigoEmp.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoEmp.ModificableVisible = true;
            this.objZalvovexLabelCodigoEmp.Name = "objZalvovexLabelCodigoEmp";
            this.objZalvovexLabelCodigoEmp.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoEmp.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelCodigoEmp.SoloLectura = false;
            this.objZalvovexLabelCodigoEmp.TabIndex = 22;
            this.objZalvovexLabelCodigoEmp.Text = "Empresa";
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // objZalvovexTextEditorEjercicio
            // 
            this.objZalvovexTextEditorEjercicio.Clave = false;
            this.objZalvovexTextEditorEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEjercicio.Location = new System.Drawing.Point(225, 18);
            this.objZalvovexTextEditorEjercicio.MaxLength = 10;
            this.objZalvovexTextEditorEjercicio.ModificableDiseño = true;
            this.objZalvovexTextEditorEjercicio.ModificableHabilitado = true;
            this.objZalvovexTextEditorEjercicio.ModificableVisible = true;
            this.objZalvovexTextEditorEjercicio.Name = "objZalvovexTextEditorEjercicio";
            this.objZalvovexTextEditorEjercicio.ZalvovexVisible = true;
            this.objZalvovexTextEditorEjercicio.Size = new System.Drawing.Size(45, 21);
            this.objZalvovexTextEditorEjercicio.SoloLectura = false;
            this.objZalvovexTextEditorEjercicio.TabIndex = 23;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(174, 20);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(64, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 24;
            this.zalvovexLabel1.Text = "Ejercicio";
            // 
            // PlanCuentasReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "PlanCuentasReport";
            this.Text = "Plan de Cuentas";
            this.filtersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.filtroGroupBox.ResumeLayout(false);
            this.filtroGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicio)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Only band 0, the top-level rows, is configured, and any child bands keep their defaults.
        /// Users cannot filter rows but can add column summaries such as totals.
        /// </summary>
        private void objZalvovexWinGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Override.AllowRowFiltering = DefaultableBoolean.False;
            e.Layout.Bands[0].Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            e.Layout.Bands[0].Override.AllowRowSummaries = AllowRowSummaries.True;
        }


    }
}

/*
 * Account statement report form that adds a filter box (company, account range, date range) to the
 * GenericReport layout and passes those control values straight to the accounting listing when the
 * base asks for data. The constructor runs InitializeComponent between desactivarBotones and
 * activarBotones and does not call F5. dataOk checks the filters for the base class. The grid's
 * InitializeLayout handler turns off filtering, summaries and sort indicators on the result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Contabilidad;


namespace Orathor.Reports.Interfaz.Contabilidad
{
    public class ExtractoMovimientosReport : GenericReport, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Holds every filter control; InitializeComponent places it inside the inherited
        /// filtersGroupBox.
        /// </summary>
        private System.Windows.Forms.GroupBox filtroGroupBox;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditorCuentaDesde;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditorCuentaHasta;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;
        private WelriTor.ZalvovexLabel objZalvovexLabelCuentaDesde;
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexLabel objZalvovexLabelCuentaHasta;

        public ExtractoMovimientosReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio)
        {
            desactivarBotones();
            
            // Must come before setScreenId. InitializeComponent sets Text to "Extracto de
            // Cuentas", and setScreenId adds the id to whatever Text holds, so in the other order
            // the id would be overwritten.
            InitializeComponent();

            setScreenId();

            IdScreen = "130039";

            activarBotones();

        }

        #region Implementacion Metodos Abstractos Clase Base

        /// <summary>
        /// Reads the filters from the controls, not from the query or parameters arguments. The
        /// company and account codes go as raw text and the dates as the editors' DateTime values.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, GeneradorInformes.AccesoDatos.BDExterna connection)
        {
            return VelvoRia.SQLOrathor.Listados.Contabilidad.Contabilidad.dsExtractoMovimien(connection.GetConexion(), objZalvovexTextEditorCodEmp.Text,
                                                    zalvovexTextEditorCuentaDesde.Text, zalvovexTextEditorCuentaHasta.Text,
                                                    objZalvovexDateTimeEditorFechaDesde.DateTime,
                                                    objZalvovexDateTimeEditorFechaHasta.DateTime);
        }

        #endregion

        #region Metodos IScreenId
        public void setScreenId()
        {
            ScreenId mScreenId = new ScreenId("13", "130039");

            this.Text = this.Text + mScreenId;
        }
        #endregion
        
        /// <summary>
        /// Runs when the form loads, after the constructor, so these defaults replace whatever the
        /// designer left: from today minus 30 days up to today.
        /// </summary>
        private void ExtractoMovimientosReport_Load(object sender, System.EventArgs e)
        {
            objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Today.AddDays(-30);
            objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Today;            
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides building the filter controls, this hooks the inherited grid's InitializeLayout
        /// and this form's Load event. It also calls BeginInit and EndInit on the inherited
        /// errorProvider and grid as well as on the new editors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.zalvovexTextEditorCuentaDesde = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCuentaDesde = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCuentaHasta = new WelriTor.ZalvovexLabel();
            this.zalvovexTextEditorCuentaHasta = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.filtroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorCuentaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorCuentaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupBox
            // 
            this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
            this.filtersGroupBox.Controls.SetChildIndex(this.filtroGroupBox, 0);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.DisplayLayout.ForceSerialization = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(991, 556);
            this.objZalvovexWinGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGrid_InitializeLayout);
            // 
            // filtroGroupBox
            // 
            this.filtroGroupBox.Controls.Add(this.zalvovexTextEditorCuentaDesde);
            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCuentaDesde);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCuentaHasta);
            this.filtroGroupBox.Controls.Add(this.zalvovexTextEditorCuentaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaDesde);
            this.filtroGroupBox.Location = new System.Drawing.Point(10, 12);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(478, 120);
            this.filtroGroupBox.TabIndex = 1;
            this.filtroGroupBox.TabStop = false;
            // 
            // zalvovexTextEditorCuentaDesde
            // 
            this.zalvovexTextEditorCuentaDesde.Clave = false;
            this.zalvovexTextEditorCuentaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditorCuentaDesde.Location = new System.Drawing.Point(100, 51);
            this.zalvovexTextEditorCuentaDesde.ModificableDiseño = true;
            this.zalvovexTextEditorCuentaDesde.ModificableHabilitado = true;
            this.zalvovexTextEditorCuentaDesde.ModificableVisible = true;
            this.zalvovexTextEditorCuentaDesde.Name = "zalvovexTextEditorCuentaDesde";
            this.zalvovexTextEditorCuentaDesde.ZalvovexVisible = true;
            this.zalvovexTextEditorCuentaDesde.Size = new System.Drawing.Size(161, 21);
            this.zalvovexTextEditorCuentaDesde.SoloLectura = false;
            this.zalvovexTextEditorCuentaDesde.TabIndex = 3;
            // 
            // objZalvovexTextEditorCodEmp
            // 
            this.objZalvovexTextEditorCodEmp.Clave = false;
            this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(77, 16);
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
            this.objZalvovexLabelCodigoEmp.Location = new System.Drawing.Point(11, 16);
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
            // objZalvovexLabelCuentaDesde
            // 
            this.objZalvovexLabelCuentaDesde.AutoSize = true;
            this.objZalvovexLabelCuentaDesde.Clave = false;
            this.objZalvovexLabelCuentaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCuentaDesde.Location = new System.Drawing.Point(11, 51);
            this.objZalvovexLabelCuentaDesde.ModificableDiseño = true;
            this.objZalvovexLabelCuentaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelCuentaDesde.ModificableVisible = true;
            this.objZalvovexLabelCuentaDesde.Name = "objZalvovexLabelCuentaDesde";
            this.objZalvovexLabelCuentaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelCuentaDesde.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelCuentaDesde.SoloLectura = false;
            this.objZalvovexLabelCuentaDesde.TabIndex = 25;
            this.objZalvovexLabelCuentaDesde.Text = "Desde Cuenta";
            // 
            // objZalvovexLabelCuentaHasta
            // 
            this.objZalvovexLabelCuentaHasta.AutoSize = true;
            this.objZalvovexLabelCuentaHasta.Clave = false;
            this.objZalvovexLabelCuentaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCuentaHasta.Location = new System.Drawing.Point(11, 77);
            this.objZalvovexLabelCuentaHasta.ModificableDiseño = true;
            this.objZalvovexLabelCuentaHasta.ModificableHabilitado = true;
            this.objZalvovexLabelCuentaHasta.ModificableVisible = true;
            this.objZalvovexLabelCuentaHasta.Name = "objZalvovexLabelCuentaHasta";
            this.objZalvovexLabelCuentaHasta.ZalvovexVisible = true;
            this.objZalvovexLabelCuentaHasta.Size = new System.Drawing.Size(73, 14);
            this.objZalvovexLabelCuentaHasta.SoloLectura = false;
            this.objZalvovexLabelCuentaHasta.TabIndex = 25;
            this.objZalvovexLabelCuentaHasta.Text = "Hasta Cuenta";
            // 
            // zalvovexTextEditorCuentaHasta
            // 
            this.zalvovexTextEditorCuentaHasta.Clave = false;
            this.zalvovexTextEditorCuentaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditorCuentaHasta.Location = new System.Drawing.Point(100, 77);
            this.zalvovexTextEditorCuentaHasta.ModificableDiseño = true;
            this.zalvovexTextEditorCuentaHasta.ModificableHabilitado = true;
            this.zalvovexTextEditorCuentaHasta.ModificableVisible = true;
            this.zalvovexTextEditorCuentaHasta.Name = "zalvovexTextEditorCuentaHasta";
            this.zalvovexTextEditorCuentaHasta.ZalvovexVisible = true;
            this.zalvovexTextEditorCuentaHasta.Size = new System.Drawing.Size(161, 21);
            this.zalvovexTextEditorCuentaHasta.SoloLectura = false;
            this.zalvovexTextEditorCuentaHasta.TabIndex = 4;
            // 
            // objZalvovexDateTimeEditorFechaHasta
            // 
            this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(381, 16);
            this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
            this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 2;
            // 
            // objZalvovexDateTimeEditorFechaDesde
            // 
            this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
            this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(205, 16);
            this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
            this.objZalvovexDateTimeEditorFechaDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 1;
            // 
            // objZalvovexLabelFechaHasta
            // 
            this.objZalvovexLabelFechaHasta.Clave = false;
            this.objZalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(307, 16);
            this.objZalvovexLabelFechaHasta.ModificableDiseño = true;
            this.objZalvovexLabelFechaHasta.ModificableHabilitado = true;
            this.objZalvovexLabelFechaHasta.ModificableVisible = true;
            this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
            this.objZalvovexLabelFechaHasta.ZalvovexVisible = true;
            this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size(66, 15);
            this.objZalvovexLabelFechaHasta.SoloLectura = false;
            this.objZalvovexLabelFechaHasta.TabIndex = 8;
            this.objZalvovexLabelFechaHasta.Text = "Fecha hasta";
            // 
            // objZalvovexLabelFechaDesde
            // 
            this.objZalvovexLabelFechaDesde.Clave = false;
            this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(143, 16);
            this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
            this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelFechaDesde.ModificableVisible = true;
            this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
            this.objZalvovexLabelFechaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size(60, 15);
            this.objZalvovexLabelFechaDesde.SoloLectura = false;
            this.objZalvovexLabelFechaDesde.TabIndex = 6;
            this.objZalvovexLabelFechaDesde.Text = "Fec desde";
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // ExtractoMovimientosReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "ExtractoMovimientosReport";
            this.Text = "Extracto de Cuentas";
            this.Load += new System.EventHandler(this.ExtractoMovimientosReport_Load);
            this.filtersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.filtroGroupBox.ResumeLayout(false);
            this.filtroGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorCuentaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorCuentaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



        #region Overloads de funciones


        /// <summary>
        /// Clears all five error marks first, so a message from an earlier failed check does not
        /// stay visible after the field is corrected.
        /// </summary>
        protected override bool dataOk()
        {
            errorProviderFiltros.SetError(objZalvovexTextEditorCodEmp, string.Empty);
            errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, string.Empty);
            errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaHasta, string.Empty);
            errorProviderFiltros.SetError(zalvovexTextEditorCuentaDesde, string.Empty);
            errorProviderFiltros.SetError(zalvovexTextEditorCuentaHasta, string.Empty);

            // Checks stop at the first failure, so at most one error is shown per call. For
            // example, a blank company with blank accounts shows only the company error. Account
            // codes are only checked for being empty, not for their order.
            if (objZalvovexTextEditorCodEmp.Text.Equals(string.Empty))
            {
                errorProviderFiltros.SetError(objZalvovexTextEditorCodEmp, "El codigo de la Empresa no puede estar en blanco.");
                return false;
            }
            if (zalvovexTextEditorCuentaDesde.Text.Equals(string.Empty))
            {
                errorProviderFiltros.SetError(zalvovexTextEditorCuentaDesde, "Cuenta Desde no puede estar blanco.");
                return false;
            }
            if (zalvovexTextEditorCuentaHasta.Text.Equals(string.Empty))
            {
                errorProviderFiltros.SetError(zalvovexTextEditorCuentaHasta, "Cuenta Hasta no puede estar blanco.");
                return false;
            }
            // Compare is positive only when desde is later than hasta, so equal dates are
            // accepted.
            if (DateTime.Compare(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime) > 0)
            {
                errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, "Fecha desde menor que fecha hasta.");
                return false;
            }

            return true;
        }
        #endregion

		/// <summary>
		/// Looks up columns by name in band 0, so the data set from getDataSet has to contain
		/// Cuenta, Fecha, Ejercicio, Asiento, Movi, Concepto, Num, Debe, Haber, Saldo and MovTip.
		/// Row filtering and row summaries are switched off for that band only.
		/// </summary>
		private void objZalvovexWinGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			e.Layout.Bands[0].Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;

			e.Layout.Bands[0].Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;

			e.Layout.Bands[0].Columns["Cuenta"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Fecha"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Ejercicio"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Asiento"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Movi"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Concepto"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Num"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Debe"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Haber"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["Saldo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			e.Layout.Bands[0].Columns["MovTip"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
		}
    }
}

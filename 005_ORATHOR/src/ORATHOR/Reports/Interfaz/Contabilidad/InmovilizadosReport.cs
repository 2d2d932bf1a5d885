/*
 * Builds the Inmovilizados report screen on top of GenericReport. A filter box with a company
 * code, a "Retroactivo al" check box and a cut-off date feeds getDataSet, which hands the three
 * values to the core object from GetCore and turns the result into report data through
 * GenerarListado over the base class connection. The check box drives the date editor: its handler
 * and the Load handler keep the date disabled and empty while it is unchecked, and dataOk rejects
 * a checked box with no date. getCore creates its core object on first request and keeps it in
 * objCore until releaseCore disposes it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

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
	/// Informe de inmovilizados.
	/// </summary>
	public class InmovilizadosReport : GenericReport, IScreenId
	{
		private System.Windows.Forms.GroupBox filtroGroupBox;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
		private System.Windows.Forms.ErrorProvider errorProviderFiltros;
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorRetroactivo;
        /// <summary>
        /// Core object cached by getCore; it stays null until first requested.
        /// </summary>
        private ICore objCore;

		/// <summary>
		/// desactivarBotones runs before the controls exist and activarBotones only after them.
		/// setScreenId must follow InitializeComponent, which assigns Text = "Inmovilizados", or
		/// the appended screen id would be overwritten.
		/// </summary>
		public InmovilizadosReport(int codigo, DominioInformeBIR dominio) : base(codigo,dominio)
		{
			desactivarBotones();
			InitializeComponent();
			setScreenId();
			this.IdScreen = "130084";
			activarBotones();
        }

        /// <summary>
        /// Each filter falls back to a neutral value: empty company text gives an empty string, an
        /// unchecked box gives false, and a null date gives DateTime.MinValue. Because unchecking
        /// the box clears the date, an unchecked run passes MinValue as the cut-off.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            string empresa = string.Empty;
            bool retroactivo = false;
            DateTime fechaHasta = DateTime.MinValue; ;

            // Text is trimmed only after the emptiness check, so a value of "  " passes the check
            // and still ends up as an empty string.
            if (this.objZalvovexTextEditorCodEmp.Text != string.Empty)
                empresa = this.objZalvovexTextEditorCodEmp.Text.Trim();

            if (this.objZalvovexCheckEditorRetroactivo.Checked)
                retroactivo=true;

            if (this.objZalvovexDateTimeEditorFechaHasta.Value != null)
                fechaHasta = this.objZalvovexDateTimeEditorFechaHasta.DateTime;

            return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(this.GetCore().getDataNodoInformeInmovilizados(empresa, retroactivo, fechaHasta), connection.GetConexion());

        }

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId id = new VelvoRia.WinForms.Util.ScreenId("13", "130039");
            this.Text +=  id.ToString();
        }

        #endregion


        #region "core"
        private ICore getCore()
        {
            if (this.objCore == null)
            {
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return this.objCore;

        }

        /// <summary>
        /// Disposes the core only if one was created; the field itself keeps its reference.
        /// </summary>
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
            this.objZalvovexCheckEditorRetroactivo = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.filtroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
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
            this.filtroGroupBox.Controls.Add(this.objZalvovexCheckEditorRetroactivo);
            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);
            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
            this.filtroGroupBox.Location = new System.Drawing.Point(10, 12);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(478, 60);
            this.filtroGroupBox.TabIndex = 1;
            this.filtroGroupBox.TabStop = false;
            // 
            // objZalvovexCheckEditorRetroactivo
            // 
            this.objZalvovexCheckEditorRetroactivo.Clave = false;
            this.objZalvovexCheckEditorRetroactivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorRetroactivo.Location = new System.Drawing.Point(175, 16);
            this.objZalvovexCheckEditorRetroactivo.ModificableDiseño = true;
            this.objZalvovexCheckEditorRetroactivo.ModificableHabilitado = true;
            this.objZalvovexCheckEditorRetroactivo.ModificableVisible = true;
            this.objZalvovexCheckEditorRetroactivo.Name = "objZalvovexCheckEditorRetroactivo";
            this.objZalvovexCheckEditorRetroactivo.ZalvovexVisible = true;
            this.objZalvovexCheckEditorRetroactivo.Size = new System.Drawing.Size(95, 20);
            this.objZalvovexCheckEditorRetroactivo.SoloLectura = false;
            this.objZalvovexCheckEditorRetroactivo.TabIndex = 26;
            this.objZalvovexCheckEditorRetroactivo.Text = "Retroactivo al:";
            this.objZalvovexCheckEditorRetroactivo.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorRetroactivo_CheckedChanged);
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
            // objZalvovexDateTimeEditorFechaHasta
            // 
            this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(272, 16);
            this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
            this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 2;
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // InmovilizadosReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "InmovilizadosReport";
            this.Text = "Inmovilizados";
            this.Load += new System.EventHandler(this.InmovilizadosReport_Load);
            this.filtersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.filtroGroupBox.ResumeLayout(false);
            this.filtroGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The earlier error is cleared first so the icon goes away once the user supplies a date.
        /// The only failing case is a checked Retroactivo box with no date, which returns false.
        /// </summary>
        protected override bool dataOk()
        {
            this.errorProviderFiltros.SetError(this.objZalvovexDateTimeEditorFechaHasta, string.Empty);

            if (this.objZalvovexCheckEditorRetroactivo.Checked && this.objZalvovexDateTimeEditorFechaHasta.Value == null)
            {
                this.errorProviderFiltros.SetError(this.objZalvovexDateTimeEditorFechaHasta, "Se selecciono retroactivo debe ingresar un fecha obligatoriamente");
                return false;
            }

            
            return true;
        }
       
        #region Manejadores de eventos

        private void objZalvovexWinGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
           
        }

        private void objZalvovexCheckEditorRetroactivo_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables the date and fills it with the current moment, so dataOk passes at
            // once. Unchecking disables the date and clears it.
            if (this.objZalvovexCheckEditorRetroactivo.Checked == true)
            {
                this.objZalvovexDateTimeEditorFechaHasta.Enabled = true;
                this.objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Now;
            }
            else
            {
                this.objZalvovexDateTimeEditorFechaHasta.Enabled = false;
                this.objZalvovexDateTimeEditorFechaHasta.Value = null;
            }
        }

        /// <summary>
        /// Starts in the same state as the unchecked branch above: box off, date disabled and null.
        /// </summary>
        private void InmovilizadosReport_Load(object sender, EventArgs e)
        {
            this.objZalvovexCheckEditorRetroactivo.Checked = false;
            this.objZalvovexDateTimeEditorFechaHasta.Enabled = false;
            this.objZalvovexDateTimeEditorFechaHasta.Value = null;
        }

        #endregion


    }
}

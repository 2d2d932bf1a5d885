/*
 * Screen 130078 of a report form that lists income history for rentals, filtered by company code,
 * promotion code and a date range. The constructor builds the controls and appends the screen id
 * to the title. It sets IdScreen between the base class's calls that disable and enable the
 * buttons, then calls F5. When the base class asks for data, getDataSet ignores the query and
 * parameters it receives and hands off to recuperarDatos. That method reads the filter controls
 * and runs the listing query on the given connection. dataOk requires both dates and their order,
 * and the Load handler presets the range to the last seven days.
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

namespace Orathor.Reports.Interfaz.Productos
{
    public class HistoricoIngresosAlquileresReport : GenericReport,IScreenId
    {
        private System.Windows.Forms.GroupBox filtroGroupBox;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodProm;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;
        private WelriTor.ZalvovexLabel objZalvovexLabelPromocion;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;

        public HistoricoIngresosAlquileresReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            desactivarBotones();
            // Runs after the base constructor has built filtersGroupBox, which InitializeComponent
            // then fills with filtroGroupBox.
            InitializeComponent();
            setScreenId();
            this.IdScreen = "130078";
            activarBotones();
            F5();
        }

        /// <summary>
        /// Comprueba que todos los datos obligatorios ha sido introducidos
        /// </summary>
        protected override bool dataOk()
        {

            // Clears earlier messages on both date editors in errorProviderFiltros. The checks
            // below report through errorProvider and stop at the first failure, so at most one
            // message is set per call.
            this.errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, String.Empty);
            this.errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaHasta, String.Empty);

            if (this.objZalvovexDateTimeEditorFechaDesde.Value == null)
            {
                this.errorProvider.SetError(this.objZalvovexDateTimeEditorFechaDesde, "Las fechas no pueden ser nulas");
                return false;
            }

            if (this.objZalvovexDateTimeEditorFechaHasta.Value == null)
            {
                this.errorProvider.SetError(this.objZalvovexDateTimeEditorFechaHasta, "Las fechas no pueden ser nulas");
                return false;
            }

            // Compares the full DateTime values, so equal dates pass: day 5 to day 5 is accepted,
            // while day 6 to day 5 is rejected with the message on the end-date editor.
            if (this.objZalvovexDateTimeEditorFechaDesde.DateTime > this.objZalvovexDateTimeEditorFechaHasta.DateTime)
            {
                this.errorProvider.SetError(this.objZalvovexDateTimeEditorFechaHasta, "La fecha inicial debe ser menor o igual que la fecha final");
                return false;
            }

            return true;
        }



        /// <summary>
        /// The query and parameters are not used; the data comes only from the filter controls.
        /// </summary>
        protected override System.Data.DataSet getDataSet(string query, System.Collections.ArrayList parameters, GeneradorInformes.AccesoDatos.BDExterna connection)
        {
            return recuperarDatos(connection);
        }

        public void setScreenId()
        {
            // Group 13 and id 130078 match the IdScreen set in the constructor; the ScreenId text
            // is appended to the form title.
            ScreenId strScreenId = new ScreenId("13", "130078");
            this.Text += strScreenId;
        }

        private DataSet recuperarDatos(BDExterna connection)
        {

            DataSet dsRes = null;
            String strCodEmp = String.Empty;
            String strCodProm = String.Empty;
            DateTime dateFechaDesde = this.objZalvovexDateTimeEditorFechaDesde.DateTime;
            DateTime dateFechaHasta = this.objZalvovexDateTimeEditorFechaHasta.DateTime;

            try
            {				
                // A blank company code stays String.Empty; otherwise it is trimmed and
                // upper-cased, so " ab12 " is sent as "AB12".
                if (!this.objZalvovexTextEditorCodEmp.Text.Trim().Equals(string.Empty))
                {
                    strCodEmp = this.objZalvovexTextEditorCodEmp.Text.Trim().ToUpper();					
                }

                if (!this.objZalvovexTextEditorCodProm.Text.Trim().Equals(string.Empty))
                {
                    // The promotion code is only trimmed and keeps its case.
                    strCodProm = this.objZalvovexTextEditorCodProm.Text.Trim();					
                }

                dsRes = VelvoRia.SQLOrathor.Listados.Promotora.Alquileres.HistoricoIngresosAlquileres.dsListadoHistoricoIngresosAlquileres(
                    strCodEmp, strCodProm, dateFechaDesde, dateFechaHasta, connection.GetConexion());
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller receives null instead of an
                // exception.
                BrariTor.Log.LogFormateado(new string[] { "ERROR: " + ex.Message});
            }

            return dsRes;
        
        }

        private void HistoricoIngresosAlquileresReport_Load(object sender, EventArgs e)
        {
            // The default range covers the last seven days: with today on day 10, it runs from day
            // 3 to day 10.
            this.objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Today.AddDays(-7);
            this.objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Today;
        }
     
        #region Designer
        /// <summary>
        /// Nests filtroGroupBox inside the base filtersGroupBox and subscribes the Load handler
        /// that presets the dates.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.filtroGroupBox = new System.Windows.Forms.GroupBox();
			this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodProm = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
			this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
			this.filtersGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.filtroGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodProm)).BeginInit();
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
			// filtroGroupBox
			// 
			this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
			this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodProm);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelPromocion);
			this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
			this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaHasta);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaDesde);
			this.filtroGroupBox.Location = new System.Drawing.Point(12, 14);
			this.filtroGroupBox.Name = "filtroGroupBox";
			this.filtroGroupBox.Size = new System.Drawing.Size(430, 84);
			this.filtroGroupBox.TabIndex = 3;
			this.filtroGroupBox.TabStop = false;
			// 
			// objZalvovexTextEditorCodEmp
			// 
			this.objZalvovexTextEditorCodEmp.Clave = false;
			this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(82, 16);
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
			// objZalvovexTextEditorCodProm
			// 
			this.objZalvovexTextEditorCodProm.Clave = false;
			this.objZalvovexTextEditorCodProm.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodProm.Location = new System.Drawing.Point(249, 16);
			this.objZalvovexTextEditorCodProm.MaxLength = 10;
			this.objZalvovexTextEditorCodProm.ModificableDiseño = true;
			this.objZalvovexTextEditorCodProm.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodProm.ModificableVisible = true;
			this.objZalvovexTextEditorCodProm.Name = "objZalvovexTextEditorCodProm";
			this.objZalvovexTextEditorCodProm.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodProm.Size = new System.Drawing.Size(65, 21);
			this.objZalvovexTextEditorCodProm.SoloLectura = false;
			this.objZalvovexTextEditorCodProm.TabIndex = 0;
			// 
			// objZalvovexLabelCodigoEmp
			// 
			this.objZalvovexLabelCodigoEmp.Clave = false;
			this.objZalvovexLabelCodigoEmp.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoEmp.Location = new System.Drawing.Point(6, 21);
			this.objZalvovexLabelCodigoEmp.ModificableDiseño = true;
			this.objZalvovexLabelCodigoEmp.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoEmp.ModificableVisible = true;
			this.objZalvovexLabelCodigoEmp.Name = "objZalvovexLabelCodigoEmp";
			this.objZalvovexLabelCodigoEmp.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoEmp.Size = new System.Drawing.Size(52, 16);
			this.objZalvovexLabelCodigoEmp.SoloLectura = false;
			this.objZalvovexLabelCodigoEmp.TabIndex = 22;
			this.objZalvovexLabelCodigoEmp.Text = "Empresa";
			// 
			// objZalvovexLabelPromocion
			// 
			this.objZalvovexLabelPromocion.Clave = false;
			this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(177, 21);
			this.objZalvovexLabelPromocion.ModificableDiseño = true;
			this.objZalvovexLabelPromocion.ModificableHabilitado = true;
			this.objZalvovexLabelPromocion.ModificableVisible = true;
			this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
			this.objZalvovexLabelPromocion.ZalvovexVisible = true;
			this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelPromocion.SoloLectura = false;
			this.objZalvovexLabelPromocion.TabIndex = 22;
			this.objZalvovexLabelPromocion.Text = "Promoción";
			// 
			// objZalvovexDateTimeEditorFechaHasta
			// 
			this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
			this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(249, 43);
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
			this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(82, 43);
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
			this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(177, 49);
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
			this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(6, 49);
			this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
			this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
			this.objZalvovexLabelFechaDesde.ModificableVisible = true;
			this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
			this.objZalvovexLabelFechaDesde.ZalvovexVisible = true;
			this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size(70, 15);
			this.objZalvovexLabelFechaDesde.SoloLectura = false;
			this.objZalvovexLabelFechaDesde.TabIndex = 6;
			this.objZalvovexLabelFechaDesde.Text = "Fecha desde";
			// 
			// errorProviderFiltros
			// 
			this.errorProviderFiltros.ContainerControl = this;
			// 
			// HistoricoIngresosAlquileresReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(1016, 705);
			this.Name = "HistoricoIngresosAlquileresReport";
			this.Load += new System.EventHandler(this.HistoricoIngresosAlquileresReport_Load);
			this.filtersGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.filtroGroupBox.ResumeLayout(false);
			this.filtroGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodProm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
			this.ResumeLayout(false);

        }




        #endregion				




    }
}

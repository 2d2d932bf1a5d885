/*
 * Builds a filter screen for the received-invoices report. The designer code places a company-code
 * box and a from/to date pair in a group box inside the base report's filter area. On load, the
 * dates default to the last 30 days. dataOk requires a company code and a start date that is not
 * after the end date. getDataSet reads the three filter values and passes them, with the
 * connection's link, to the received-invoices listing query; it ignores the query and parameters
 * arguments it receives.
 */
#region Referencias

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Contabilidad;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using GeneradorInformes.AccesoDatos;

#endregion

namespace Orathor.Reports.Interfaz.Facturas
{
    /// <summary>
    /// Reports for Facturas Recibidas.
    /// </summary>
    public class RecibidasReport : GenericReport, IScreenId
    {
        #region Atributos

        // Atributos privados del WinForm
        private System.Windows.Forms.GroupBox filtroGroupBox;

        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;

        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;
        /// <summary>
        /// Shows validation messages beside the filter controls when dataOk rejects them.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;

        #endregion

        #region Constructor / Destructor

        public RecibidasReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            // Buttons are disabled while the controls are built and the title is tagged, then
            // re-enabled at the end.
            desactivarBotones();
            InitializeComponent();
            // Must follow InitializeComponent, which sets Text to the plain title; calling it
            // earlier would lose the appended screen id.
            setScreenId();
            IdScreen = "130041";
            activarBotones();
        }

        /// <summary>Method <c>getDataset</c> Gets the dataset of a query.</summary>
        protected override DataSet getDataSet(string query, ArrayList parameters,
            BDExterna connection)
        {
            // Values are read from the controls at call time, so they reflect whatever the user
            // last entered.
            string codEmpresa = objZalvovexTextEditorCodEmp.Text;
            DateTime fechaDesde = objZalvovexDateTimeEditorFechaDesde.DateTime;
            DateTime fechaHasta = objZalvovexDateTimeEditorFechaHasta.DateTime;

            return VelvoRia.SQLOrathor.Listados.Contabilidad.Contabilidad.dsListadoFacturasRecibidas(connection.GetConexion(), codEmpresa, fechaDesde, fechaHasta);
        }

        /// <summary>
        /// Sets the identifier of the screen.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130041");

            // Appends the ScreenId's string form to the existing title.
            Text = Text + screenId;
        }
        #endregion

        #region Metodos especificos WinForm

        /// <summary>
        /// Method <c>InitializeComponent</c> designer.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
            this.filtroGroupBox.Location = new System.Drawing.Point(10, 12);
            this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();

            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider();
            this.filtroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.SuspendLayout();
            // 
            // filtroGroupBox
            // 

            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);

            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaDesde);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(478, 50);
            this.filtroGroupBox.TabIndex = 1;
            this.filtroGroupBox.TabStop = false;
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // objZalvovexTextEditorCodEmp
            // 
            this.objZalvovexTextEditorCodEmp.Clave = false;
            this.objZalvovexTextEditorCodEmp.ColorDeFondo = new System.Drawing.Color();
            this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(64, 16);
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
            this.objZalvovexLabelCodigoEmp.ColorDeFondo = new System.Drawing.Color();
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
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = new System.Drawing.Color();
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
            this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = new System.Drawing.Color();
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
            this.objZalvovexLabelFechaHasta.ColorDeFondo = new System.Drawing.Color();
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
            this.objZalvovexLabelFechaDesde.ColorDeFondo = new System.Drawing.Color();
            this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(133, 16);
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
            // RecibidasReport
            // 

            this.Name = "RecibidasReport";
            this.Text = "Facturas Recibidas";
            this.Load += new System.EventHandler(this.RecibidasReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
            this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Method <c>dataOk</c> Checks the filters and returns if they are valid or not.
        /// </summary>
        protected override bool dataOk()
        {
            // Clears earlier marks first, so a field the user has corrected no longer shows an old
            // error.
            errorProviderFiltros.SetError(objZalvovexTextEditorCodEmp, string.Empty);
            errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, string.Empty);
            errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaHasta, string.Empty);

            // Only an exactly empty string fails; a code of spaces passes.
            if (objZalvovexTextEditorCodEmp.Text.Equals(string.Empty))
            {
                errorProviderFiltros.SetError(objZalvovexTextEditorCodEmp, "El codigo de la Empresa no puede estar en blanco.");
                return false;
            }

            // Equal dates pass. For example, from today to today is accepted, but from tomorrow to
            // today is rejected.
            if (DateTime.Compare(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime) > 0)
            {
                errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, "Fecha desde menor que fecha hasta.");
                return false;
            }
            return true;
        }

        /// <summary>Method <c>RecibidasReport_Load</c> Defines the behavior of Load event.</summary>
        private void RecibidasReport_Load(Object sender, EventArgs e)
        {
            // Today has no time part, so both ends of the range fall at midnight.
            objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Today.AddDays(-30);
            objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Today;
        }

        #endregion Eventos Generados
    }
}

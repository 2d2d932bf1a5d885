/*
 * Shows a filter panel for the issued-invoices listing and turns its three inputs into the query.
 * The constructor runs init, which builds a company-code box and a from/to date pair inside
 * filtroGroupBox and hooks the Load event, then appends screen code "130042" to the title. When
 * the form loads, the dates default to the last thirty days. dataOk checks the inputs and marks
 * the first bad one through errorProviderFiltros. getDataSet reads the same controls directly
 * rather than the parameter list and passes them, with the connection, to
 * Contabilidad.dsListadoFacturasEmitidas.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GeneradorInformes.AccesoDatos;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using WelriTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Listados.Contabilidad;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz.Facturas
{
    public class EmitidasReport : GenericReport, IScreenId
    {
        /// <summary>
        /// Inner box that holds the six filter controls; it sits at (10, 12) inside the inherited
        /// filtersGroupBox.
        /// </summary>
        private GroupBox filtroGroupBox;
        private ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private ZalvovexLabel objZalvovexLabelCodigoEmp;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private ZalvovexLabel objZalvovexLabelFechaHasta;
        private ZalvovexLabel objZalvovexLabelFechaDesde;
        /// <summary>
        /// Shows dataOk's validation messages next to the offending editor; its container is this
        /// form.
        /// </summary>
        private ErrorProvider errorProviderFiltros;

        public EmitidasReport(Int32 codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio) : base(codigo, dominio)
        {
            // init must run before setScreenId, because init sets Text to "Facturas Emitidas" and
            // calling it afterwards would wipe out the screen code that setScreenId appends.
            init();
            setScreenId();
            // Unlike the other report screens in this folder, this constructor does not call F5.
            IdScreen = "130042";
        }

        /// <summary>
        /// Reads the company code and both dates straight from the editors, so the values the
        /// listing gets are the ones dataOk checks.
        /// </summary>
        protected override DataSet getDataSet(string query, System.Collections.ArrayList parameters, BDExterna connection)
        {
            string codEmp = objZalvovexTextEditorCodEmp.Text;
            System.DateTime fechaDesde = objZalvovexDateTimeEditorFechaDesde.DateTime;
            System.DateTime fechaHasta = objZalvovexDateTimeEditorFechaHasta.DateTime;
            return VelvoRia.SQLOrathor.Listados.Contabilidad.Contabilidad.dsListadoFacturasEmitidas(connection.GetConexion(), codEmp, fechaDesde, fechaHasta);
        }

        public void setScreenId()
        {
            // The string concatenation uses ScreenId's ToString, so the title becomes "Facturas
            // Emitidas" followed by whatever that returns.
            ScreenId id = new ScreenId("13", "130042");
            this.Text = this.Text + id;
        } 

        /// <summary>
        /// Builds the filter controls by hand in designer style: create, suspend layout, configure,
        /// add, resume. It is called from the constructor, before the form is shown.
        /// </summary>
        private void init()
        {
            //El boton X y Export son sustituidos por el boton Cierre.
            this.desactivarBotones();

            ValueListItem itemVL = new ValueListItem(); // la lista tiene el dato pero sin descripcion
            ValueListItem itemC = new ValueListItem(); // la lista tiene el dato pero sin descripcion
            ValueListItem itemTI = new ValueListItem(); // la lista tiene el dato pero sin descripcion

            // The inner box is created and attached before its children exist; the children are
            // added to it below.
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

            // Layout is suspended on the box and on the form, and the editors enter BeginInit, so
            // the property changes below are applied as a batch; the EndInit and ResumeLayout
            // calls near the end of init close this block.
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
            // Once added to filtroGroupBox, the controls take their Location values relative to
            // its 478 by 50 area.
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
            this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
            // All controls sit on one row at y 16, left to right: the Empresa label at x 11, the
            // code editor at 64, the Fec Desde label at 135, the from-date at 205, the Fecha hasta
            // label at 307 and the to-date at 381. The last editor ends at 381 + 85 = 466, inside
            // the box width of 478.
            this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(64, 16);
            // Limits the typed company code to 10 characters.
            this.objZalvovexTextEditorCodEmp.MaxLength = 10;
            this.objZalvovexTextEditorCodEmp.ModificableDiseño = true;
            this.objZalvovexTextEditorCodEmp.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodEmp.ModificableVisible = true;
            this.objZalvovexTextEditorCodEmp.Name = "objZalvovexTextEditorCodEmp";
            this.objZalvovexTextEditorCodEmp.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodEmp.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexTextEditorCodEmp.SoloLectura = false;
            // Tab order among the editors runs code (0), then from-date (1), then to-date (2).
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
            this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(135, 16);
            this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
            this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelFechaDesde.ModificableVisible = true;
            this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
            this.objZalvovexLabelFechaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size(60, 15);
            this.objZalvovexLabelFechaDesde.SoloLectura = false;
            this.objZalvovexLabelFechaDesde.TabIndex = 6;
            this.objZalvovexLabelFechaDesde.Text = "Fec Desde";

            this.Name = "EmitidasReport";
            this.Text = "Facturas Emitidas";
            // The Load handler fills in the default date range when the form is first shown, so
            // the values it assigns replace whatever the editors held after construction.
            this.Load += new System.EventHandler(this.EmitidasReport_Load);

            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();

            this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
            // ResumeLayout(false) lifts the suspension without forcing an immediate layout pass;
            // pending layout is applied on the next layout event.
            this.ResumeLayout(false);

            //El boton X y Export son sustituidos por el boton Cierre.
            this.activarBotones();
        }
        /// <summary>
        /// Returns false on the first failed check and flags only that control. The company code is
        /// checked before the dates, so with a blank code and reversed dates only the code gets
        /// flagged.
        /// </summary>
        protected override bool dataOk()
        {
            // Each call starts by clearing all three error marks, so a message from an earlier
            // failed attempt goes away once the input is corrected.
            errorProviderFiltros.SetError(objZalvovexTextEditorCodEmp, string.Empty);
            errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, string.Empty);
            errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaHasta, string.Empty);
            
            // Only an exactly empty string fails; a code made of spaces passes this test and
            // reaches the query as typed.
            if ((this.objZalvovexTextEditorCodEmp.Text.Equals(string.Empty)))
            {
                this.errorProviderFiltros.SetError(objZalvovexTextEditorCodEmp, "El codigo de la Empresa no puede estar en blanco.");
                return false;
            }
            // DateTime.Compare returns a positive value only when Desde is later than Hasta, so
            // equal dates pass. For example, a Desde one day after Hasta gives 1 and the check
            // fails.
            if (DateTime.Compare(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime) > 0)
            {
                errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, "Fecha desde menor que fecha hasta.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets a thirty-day window ending today on form Load; with these defaults Desde is earlier
        /// than Hasta, so the date check in dataOk passes until the user changes them.
        /// </summary>
        private void EmitidasReport_Load(object sender, System.EventArgs e)
        {
            // AddDays(-30) counts calendar days, so the window is 30 days whatever the month
            // length; Today has no time part, so both ends fall at midnight.
            this.objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Today.AddDays(-30);
            this.objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Today;
        }
    }
}

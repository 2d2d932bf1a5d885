/*
 * Shows a filter panel for pending albaranes and passes its choices to getAlbaranesPendientes. The
 * constructor builds the controls, and the Load handler then fills in default dates and the
 * invoice state. dataOk checks that a company code is given and that the dates are in order.
 * getDataSet calls recuperarDatos, which turns the check boxes and the option set into three
 * flags, runs the query and stores the resulting table in dataSetDatos. getDataSet then returns
 * that field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using System.Collections;
using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using GeneradorInformes.AccesoDatos;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace Orathor.Reports.Interfaz.Albaranes
{
    // Albaranes Pendientes
 	public class PendientesReport : GenericReport, IScreenId
	{
        /// <summary>
        /// Holds the result of the last recuperarDatos call, and getDataSet returns it. It is
        /// replaced on each call.
        /// </summary>
        private DataSet dataSetDatos = new DataSet();

        private System.Windows.Forms.GroupBox filtroGroupBox;
        /// <summary>
        /// Its CheckedIndex picks the invoice state: 0 is "Sin Factura", 1 is "Con Factura sin
        /// Contabilizar" and 2 is "Con Factura Contabilizada".
        /// </summary>
        private WelriTor.ZalvovexOptionSet zalvovexOptionSetEstados;
        /// <summary>
        /// This box and zalvovexCheckEditorAlbaranC are kept opposite by their CheckedChanged
        /// handlers, and only this one is read when building the query.
        /// </summary>
        private WelriTor.ZalvovexCheckEditor zalvovexCheckEditorAlbaranNoC;
        /// <summary>
        /// Holds the company code, which dataOk requires and which is sent to the query as typed,
        /// up to 10 characters.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;
        private WelriTor.ZalvovexCheckEditor zalvovexCheckEditorAlbaranC;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;
        /// <summary>
        /// Marks the control that failed validation in dataOk.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;
        
        public PendientesReport (int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            // Buttons stay disabled while the controls are built and are re-enabled once the
            // window is set up.
            desactivarBotones();
            InitializeComponent();
            // This must come after InitializeComponent, which sets Text to "PendientesReport" and
            // would overwrite the appended screen id.
            setScreenId();
            // inicializamo el ID de la ventana, para recuperar el codigo particular especial del cliente
            IdScreen = "130020";
            activarBotones();
        }

        /// <summary>
        /// Funcion que pasado la ventana sea la consulta recupera la lista
        /// </summary>
        /// <returns></returns>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // The query depends on the current filter controls, so it is rebuilt on every call
            // rather than cached.
            recuperarDatos(connection);
            return dataSetDatos;
        }

        /// <summary>
        /// Recuperamos los datos
        /// </summary>
        /// <returns></returns>
        private void recuperarDatos(BDExterna connection) 
        {
            // Any failure is shown in a message box instead of being thrown. dataSetDatos then
            // stays the fresh empty DataSet created below, so getDataSet returns a DataSet with no
            // tables.
            try
            {
                // Inicializamos datatset
                dataSetDatos = new DataSet();

                // Alabarnaes contabilizados y no contabilizados
                bool bAlbaranesContabilizados = true;
                // Ticking "No Contabilizado" sends false; otherwise true is sent.
                if (this.zalvovexCheckEditorAlbaranNoC.Checked == true)
                {// si se ha seleccionado albaranes No contabilizados
                    bAlbaranesContabilizados = false;
                }

                // Alabarnaes con o sin factura
                bool bAlbaranesFacturados = true;
                // The option set is mapped to two flags. Index 0 gives (Facturados false,
                // ConFactura true), index 1 gives (true, false), and index 2 or no selection
                // leaves both true.
                if (this.zalvovexOptionSetEstados.CheckedIndex == 0)
                {// solo los que NO tienen factura, optionSet:0
                    bAlbaranesFacturados = false;

                }
                bool bAlbaranesConFactura = true;
                if (this.zalvovexOptionSetEstados.CheckedIndex == 1)
                {// solo los que SI tienen factura, optionSet:1
                    bAlbaranesConFactura = false;
                }

                // Creamos Datatable de los campos que tenemos que devolver para que haga todos los cálculos la propia función.
                DataTable dataTableDatos = new DataTable();
                dataTableDatos.Columns.Add("Proveedor");
                dataTableDatos.Columns.Add("Nro. Albaran");
                dataTableDatos.Columns.Add("Fecha Albaran");
                dataTableDatos.Columns.Add("Importe");

                
                // Pasamos a la funcion correspondiente todos los datos necesarios para realizar
                // la consulta.
                dataTableDatos = VelvoRia.SQLOrathor.Listados.Albaranes.Albaranes.getAlbaranesPendientes(
                                                                this.objZalvovexTextEditorCodEmp.Text,
                                                                this.objZalvovexDateTimeEditorFechaDesde.DateTime,
                                                                this.objZalvovexDateTimeEditorFechaHasta.DateTime,
                                                                bAlbaranesContabilizados,
                                                                bAlbaranesFacturados,
                                                                bAlbaranesConFactura,
                                                                connection.GetConexion());

                //añadimos la tabla con los datos al DS que se pasa a la report
                dataSetDatos.Tables.Add(dataTableDatos);
            }
            catch (Exception exc)
            {
                ZalvovexMessageBox.Show("Exception : " + exc.Message);
            }
        }

        /// <summary>
        /// Poner valores por defecto.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PendientesReport_Load(object sender, EventArgs e)
        {
            // Defaults to the week ending today, from seven days back up to today, with "Sin
            // Factura" selected.
            this.objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Today.AddDays(-7);
            this.objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Today;
            this.zalvovexOptionSetEstados.CheckedIndex = 0;
        }

        /// <summary>
        /// Al pulsar el checket de albaranes no contabilizados, cambiamos el de albaranes contabilizados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zalvovexCheckEditorAlbaranNoC_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps "Contabilizado" the opposite of "No Contabilizado".
            this.zalvovexCheckEditorAlbaranC.Checked = !this.zalvovexCheckEditorAlbaranNoC.Checked;
        }

        /// <summary>
        /// Al pulsar el checket de albaranes contabilizados, cambiamos el de albaranes no contabilizados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zalvovexCheckEditorAlbaranC_CheckedChanged(object sender, EventArgs e)
        {
            // The mirror of the handler above, so ticking either box clears the other.
            this.zalvovexCheckEditorAlbaranNoC.Checked = !this.zalvovexCheckEditorAlbaranC.Checked;
        }

        /// <summary>
        /// Inicializamos el componente.
        /// </summary>
        private void InitializeComponent()
        {
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.zalvovexOptionSetEstados = new WelriTor.ZalvovexOptionSet();
            this.zalvovexCheckEditorAlbaranNoC = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();
            this.zalvovexCheckEditorAlbaranC = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider();
            this.filtroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexOptionSetEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.SuspendLayout();

            //filtroGroupBox
            this.filtroGroupBox.Controls.Add(this.zalvovexOptionSetEstados);
            this.filtroGroupBox.Controls.Add(this.zalvovexCheckEditorAlbaranNoC);
            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);
            this.filtroGroupBox.Controls.Add(this.zalvovexCheckEditorAlbaranC);
            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaDesde);

            filtersGroupBox.Controls.Add(this.filtroGroupBox); 

            this.filtroGroupBox.Location = new System.Drawing.Point(10, 12);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(478, 120);
            this.filtroGroupBox.TabIndex = 1;
            this.filtroGroupBox.TabStop = false;

            this.errorProviderFiltros.ContainerControl = this;

            //zalvovexOptionSetEstados
            this.zalvovexOptionSetEstados.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.zalvovexOptionSetEstados.Clave = false;
            this.zalvovexOptionSetEstados.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexOptionSetEstados.ItemOrigin = new System.Drawing.Point(0, 4);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Sin Factura";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Con Factura sin Contabilizar";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "Con Factura Contabilizada";
            this.zalvovexOptionSetEstados.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,valueListItem2,valueListItem3});
            this.zalvovexOptionSetEstados.Location = new System.Drawing.Point(167, 48);
            this.zalvovexOptionSetEstados.ModificableDiseño = true;
            this.zalvovexOptionSetEstados.ModificableHabilitado = true;
            this.zalvovexOptionSetEstados.ModificableVisible = true;
            this.zalvovexOptionSetEstados.Name = "zalvovexOptionSetEstados";
            this.zalvovexOptionSetEstados.ZalvovexVisible = true;
            this.zalvovexOptionSetEstados.Size = new System.Drawing.Size(168, 54);
            this.zalvovexOptionSetEstados.SoloLectura = false;
            this.zalvovexOptionSetEstados.TabIndex = 5;

            //zalvovexCheckEditorAlbaranNoC
            this.zalvovexCheckEditorAlbaranNoC.Checked = true;
            this.zalvovexCheckEditorAlbaranNoC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.zalvovexCheckEditorAlbaranNoC.Clave = false;
            this.zalvovexCheckEditorAlbaranNoC.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexCheckEditorAlbaranNoC.Location = new System.Drawing.Point(11, 51);
            this.zalvovexCheckEditorAlbaranNoC.ModificableDiseño = true;
            this.zalvovexCheckEditorAlbaranNoC.ModificableHabilitado = true;
            this.zalvovexCheckEditorAlbaranNoC.ModificableVisible = true;
            this.zalvovexCheckEditorAlbaranNoC.Name = "zalvovexCheckEditorAlbaranNoC";
            this.zalvovexCheckEditorAlbaranNoC.ZalvovexVisible = true;
            this.zalvovexCheckEditorAlbaranNoC.Size = new System.Drawing.Size(161, 20);
            this.zalvovexCheckEditorAlbaranNoC.SoloLectura = false;
            this.zalvovexCheckEditorAlbaranNoC.TabIndex = 3;
            this.zalvovexCheckEditorAlbaranNoC.Text = "Albaran No Contabilizado";
            this.zalvovexCheckEditorAlbaranNoC.CheckedChanged += new System.EventHandler(this.zalvovexCheckEditorAlbaranNoC_CheckedChanged);

            //objZalvovexTextEditorCodEmp
            this.objZalvovexTextEditorCodEmp.Clave = false;
            this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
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

            //objZalvovexLabelCodigoEmp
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

            //zalvovexCheckEditorAlbaranC
            this.zalvovexCheckEditorAlbaranC.Clave = false;
            this.zalvovexCheckEditorAlbaranC.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexCheckEditorAlbaranC.Location = new System.Drawing.Point(11, 77);
            this.zalvovexCheckEditorAlbaranC.ModificableDiseño = true;
            this.zalvovexCheckEditorAlbaranC.ModificableHabilitado = true;
            this.zalvovexCheckEditorAlbaranC.ModificableVisible = true;
            this.zalvovexCheckEditorAlbaranC.Name = "zalvovexCheckEditorAlbaranC";
            this.zalvovexCheckEditorAlbaranC.ZalvovexVisible = true;
            this.zalvovexCheckEditorAlbaranC.Size = new System.Drawing.Size(153, 20);
            this.zalvovexCheckEditorAlbaranC.SoloLectura = false;
            this.zalvovexCheckEditorAlbaranC.TabIndex = 4;
            this.zalvovexCheckEditorAlbaranC.Text = "Albaran Contabilizado";
            this.zalvovexCheckEditorAlbaranC.CheckedChanged += new System.EventHandler(this.zalvovexCheckEditorAlbaranC_CheckedChanged);

            //objZalvovexDateTimeEditorFechaHasta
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

            //objZalvovexDateTimeEditorFechaDesde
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

            //objZalvovexLabelFechaHasta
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

            //objZalvovexLabelFechaDesde
            this.objZalvovexLabelFechaDesde.Clave = false;
            this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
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

            //PendientesReport
             
            this.Name = "PendientesReport";
            this.Text = "PendientesReport";
            this.Load += new System.EventHandler(this.PendientesReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexOptionSetEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// comprobaciones antes de analizar y abrir el informe
        /// </summary>
        /// <returns></returns>
        protected override bool dataOk()
        {
            // Inicializamos controles de errores
            errorProviderFiltros.SetError(objZalvovexTextEditorCodEmp, string.Empty);
            // Stale error marks from an earlier check are cleared before validating again.
            errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, string.Empty);
            errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaHasta, string.Empty);

            // Only an exactly empty code is rejected; a code made of spaces passes.
            if (this.objZalvovexTextEditorCodEmp.Text.Equals(String.Empty))
            {
                errorProviderFiltros.SetError(objZalvovexTextEditorCodEmp, "El codigo de la Empresa no puede estar en blanco.");
                return false;
            }
            

            // Compare > 0 means "desde" is later than "hasta". Equal dates are accepted, so a
            // single day can be queried.
            if (DateTime.Compare(this.objZalvovexDateTimeEditorFechaDesde.DateTime, this.objZalvovexDateTimeEditorFechaHasta.DateTime) > 0)
            {
                errorProviderFiltros.SetError(objZalvovexDateTimeEditorFechaDesde, "Fecha desde menor que fecha hasta.");
                return false;
            }

            // todo correcto
            return true;
        }
        
        /// <summary>
        /// Appends the ScreenId's text to the window title after the base title.
        /// </summary>
        public void setScreenId()
        {
            // Inicializando el Id de la pantalla
            ScreenId screenId = new ScreenId("13", "130020");
            this.Text = this.Text + screenId;
        }
 	}
}

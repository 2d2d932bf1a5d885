/*
 * Provides a report screen for issued documents that adds its own filters: company, domiciliation,
 * supplier, a date range, a document type and a payment state. InitializeComponent places these
 * controls in filtroGroupBox, which sits inside the inherited filtersGroupBox. The Load handler
 * fills in default filter values, and dataOk checks that the start date is not after the end date.
 * getDataSet ignores the query and parameters it is given and passes the connection to
 * recuperarDatos. recuperarDatos reads the filters into two tables and links them with a relation.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using GeneradorInformes.AccesoDatos;
using Infragistics.Win;
using WelriTor;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor;
using Infragistics.Win.UltraWinEditors;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz.Cartera
{
	/// <summary>
	/// Descripción breve de DocEmitidosReport.
	/// </summary>
	public class DocEmitidosReport : GenericReport, IScreenId
	{
		#region atributos de la clase
		/// <summary>
		/// filtroGroupBox holds every filter control declared below, so a new filter has to be
		/// added to its Controls collection to appear on the screen.
		/// </summary>
		private System.Windows.Forms.GroupBox filtroGroupBox;
		private WelriTor.ZalvovexComboEditor zalvovexComboEditorTipo;
		private WelriTor.ZalvovexComboEditor zalvovexComboEditorEstado;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDomicili;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProv;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;
		private WelriTor.ZalvovexLabel objZalvovexLabelTipo;
		private WelriTor.ZalvovexLabel objZalvovexLabelEstado;
		private WelriTor.ZalvovexLabel objZalvovexLabelDomicili;
		private WelriTor.ZalvovexLabel objZalvovexLabelProv;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;
		/// <summary>
		/// errorProviderFiltros is used only by dataOk, to show the date-range message next to the
		/// start-date editor.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProviderFiltros;
		#endregion

		#region Constructores y destructor
		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="codigo"></param>
		/// <param name="dominio"></param>
		public DocEmitidosReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio) 
		{
			// The buttons are turned off before the controls are built and the screen id is set,
			// and are turned back on only after both steps finish.
			desactivarBotones();
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// setScreenId appends the "130077" code to the window title, and IdScreen holds the
			// same code, so the two values must be changed together.
			this.setScreenId();
			this.IdScreen="130077";
			activarBotones();
		}
		#endregion
		#region diseño
		private void InitializeComponent()
		{
			this.filtroGroupBox = new System.Windows.Forms.GroupBox();
			this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
			this.filtroGroupBox.Location = new System.Drawing.Point(10,12);
			this.zalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
			this.zalvovexComboEditorTipo = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDomicili = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorProv = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelTipo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelEstado = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelDomicili = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelProv = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
			this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider();
			this.filtroGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorEstado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorTipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicili)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
			this.SuspendLayout();
			// 
			// filtroGroupBox
			// 
			this.filtroGroupBox.Controls.Add(this.zalvovexComboEditorEstado);
			this.filtroGroupBox.Controls.Add(this.zalvovexComboEditorTipo);
			this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
			this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorDomicili);
			this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorProv);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelTipo);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelEstado);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelDomicili);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelProv);
			this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
			this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaHasta);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaDesde);
			this.filtroGroupBox.Name = "filtroGroupBox";
			this.filtroGroupBox.Size = new System.Drawing.Size(478, 120);
			this.filtroGroupBox.TabIndex = 1;
			this.filtroGroupBox.TabStop = false;
			// 
			// errorProviderFiltros
			// 
			this.errorProviderFiltros.ContainerControl = this;
			// 
			// objZalvovexLabelTipo
			// 
			this.objZalvovexLabelTipo.Clave = false;
			this.objZalvovexLabelTipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTipo.Location = new System.Drawing.Point(170, 48);
			this.objZalvovexLabelTipo.ModificableDiseño = true;
			this.objZalvovexLabelTipo.ModificableHabilitado = true;
			this.objZalvovexLabelTipo.ModificableVisible = true;
			this.objZalvovexLabelTipo.Name = "objZalvovexLabelTipo";
			this.objZalvovexLabelTipo.ZalvovexVisible = true;
			this.objZalvovexLabelTipo.Size = new System.Drawing.Size(70, 15);
			this.objZalvovexLabelTipo.SoloLectura = false;
			this.objZalvovexLabelTipo.TabIndex = 6;
			this.objZalvovexLabelTipo.Text = "Tipo";
			// 
			// zalvovexComboEditorTipo
			// 
			this.zalvovexComboEditorTipo.Clave = false;
			this.zalvovexComboEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexComboEditorTipo.Items.Add("A", "Todos");
			this.zalvovexComboEditorTipo.Items.Add("P", "Pagaré");
			this.zalvovexComboEditorTipo.Items.Add("R", "Recibo");
			this.zalvovexComboEditorTipo.Items.Add("C", "Cheque");
			this.zalvovexComboEditorTipo.Items.Add("T", "Transferencia");
			this.zalvovexComboEditorTipo.Items.Add("D", "Cuaderno68");
			this.zalvovexComboEditorTipo.Items.Add("G", "Confirming");
			this.zalvovexComboEditorTipo.Location = new System.Drawing.Point(245, 48);
			this.zalvovexComboEditorTipo.ModificableDiseño = true;
			this.zalvovexComboEditorTipo.ModificableHabilitado = true;
			this.zalvovexComboEditorTipo.ModificableVisible = true;
			this.zalvovexComboEditorTipo.Name = "zalvovexComboEditorTipo";
			this.zalvovexComboEditorTipo.ZalvovexVisible = true;
			this.zalvovexComboEditorTipo.Size = new System.Drawing.Size(200, 54);
			this.zalvovexComboEditorTipo.SoloLectura = false;
			this.zalvovexComboEditorTipo.TabIndex = 5;
			// 
			// objZalvovexLabelEstado
			// 
			this.objZalvovexLabelEstado.Clave = false;
			this.objZalvovexLabelEstado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelEstado.Location = new System.Drawing.Point(170, 80);
			this.objZalvovexLabelEstado.ModificableDiseño = true;
			this.objZalvovexLabelEstado.ModificableHabilitado = true;
			this.objZalvovexLabelEstado.ModificableVisible = true;
			this.objZalvovexLabelEstado.Name = "objZalvovexLabelEstado";
			this.objZalvovexLabelEstado.ZalvovexVisible = true;
			this.objZalvovexLabelEstado.Size = new System.Drawing.Size(70, 15);
			this.objZalvovexLabelEstado.SoloLectura = false;
			this.objZalvovexLabelEstado.TabIndex = 8;
			this.objZalvovexLabelEstado.Text = "Estado";
			// 
			// zalvovexComboEditorEstado
			// 
			this.zalvovexComboEditorEstado.Clave = false;
			this.zalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexComboEditorEstado.Items.Add("T", "Todos");
			this.zalvovexComboEditorEstado.Items.Add("P", "Pagados");
			this.zalvovexComboEditorEstado.Items.Add("D", "Pendientes");
			this.zalvovexComboEditorEstado.Location = new System.Drawing.Point(245, 80);
			this.zalvovexComboEditorEstado.ModificableDiseño = true;
			this.zalvovexComboEditorEstado.ModificableHabilitado = true;
			this.zalvovexComboEditorEstado.ModificableVisible = true;
			this.zalvovexComboEditorEstado.Name = "zalvovexComboEditorEstado";
			this.zalvovexComboEditorEstado.ZalvovexVisible = true;
			this.zalvovexComboEditorEstado.Size = new System.Drawing.Size(200, 54);
			this.zalvovexComboEditorEstado.SoloLectura = false;
			this.zalvovexComboEditorEstado.TabIndex = 5;
			// 
			// objZalvovexTextEditorCodEmp
			// 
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
			this.objZalvovexLabelCodigoEmp.Size = new System.Drawing.Size(52, 16);
			this.objZalvovexLabelCodigoEmp.SoloLectura = false;
			this.objZalvovexLabelCodigoEmp.TabIndex = 22;
			this.objZalvovexLabelCodigoEmp.Text = "Empresa";
			// 
			// objZalvovexTextEditorDomicili
			// 
			this.objZalvovexTextEditorDomicili.Clave = false;
			this.objZalvovexTextEditorDomicili.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDomicili.Location = new System.Drawing.Point(92, 48);
			this.objZalvovexTextEditorDomicili.MaxLength = 10;
			this.objZalvovexTextEditorDomicili.ModificableDiseño = true;
			this.objZalvovexTextEditorDomicili.ModificableHabilitado = true;
			this.objZalvovexTextEditorDomicili.ModificableVisible = true;
			this.objZalvovexTextEditorDomicili.Name = "objZalvovexTextEditorDomicili";
			this.objZalvovexTextEditorDomicili.ZalvovexVisible = true;
			this.objZalvovexTextEditorDomicili.Size = new System.Drawing.Size(65, 21);
			this.objZalvovexTextEditorDomicili.SoloLectura = false;
			this.objZalvovexTextEditorDomicili.TabIndex = 0;
			// 
			// objZalvovexLabelDomicili
			// 
			this.objZalvovexLabelDomicili.Clave = false;
			this.objZalvovexLabelDomicili.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDomicili.Location = new System.Drawing.Point(11, 48);
			this.objZalvovexLabelDomicili.ModificableDiseño = true;
			this.objZalvovexLabelDomicili.ModificableHabilitado = true;
			this.objZalvovexLabelDomicili.ModificableVisible = true;
			this.objZalvovexLabelDomicili.Name = "objZalvovexLabelDomicili";
			this.objZalvovexLabelDomicili.ZalvovexVisible = true;
			this.objZalvovexLabelDomicili.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelDomicili.SoloLectura = false;
			this.objZalvovexLabelDomicili.TabIndex = 22;
			this.objZalvovexLabelDomicili.Text = "Domiciliación";
			// 
			// objZalvovexTextEditorProv
			// 
			this.objZalvovexTextEditorProv.Clave = false;
			this.objZalvovexTextEditorProv.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorProv.Location = new System.Drawing.Point(92, 80);
			this.objZalvovexTextEditorProv.MaxLength = 10;
			this.objZalvovexTextEditorProv.ModificableDiseño = true;
			this.objZalvovexTextEditorProv.ModificableHabilitado = true;
			this.objZalvovexTextEditorProv.ModificableVisible = true;
			this.objZalvovexTextEditorProv.Name = "objZalvovexTextEditorProv";
			this.objZalvovexTextEditorProv.ZalvovexVisible = true;
			this.objZalvovexTextEditorProv.Size = new System.Drawing.Size(65, 21);
			this.objZalvovexTextEditorProv.SoloLectura = false;
			this.objZalvovexTextEditorProv.TabIndex = 0;
			// 
			// objZalvovexLabelProv
			// 
			this.objZalvovexLabelProv.Clave = false;
			this.objZalvovexLabelProv.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelProv.Location = new System.Drawing.Point(11, 80);
			this.objZalvovexLabelProv.ModificableDiseño = true;
			this.objZalvovexLabelProv.ModificableHabilitado = true;
			this.objZalvovexLabelProv.ModificableVisible = true;
			this.objZalvovexLabelProv.Name = "objZalvovexLabelProv";
			this.objZalvovexLabelProv.ZalvovexVisible = true;
			this.objZalvovexLabelProv.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelProv.SoloLectura = false;
			this.objZalvovexLabelProv.TabIndex = 22;
			this.objZalvovexLabelProv.Text = "Proveedor";
			// 
			// objZalvovexDateTimeEditorFechaHasta
			// 
			this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
			this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(382, 16);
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
			this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(215, 16);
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
			this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(308, 16);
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
			this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(137, 16);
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
			// DocEmitidosReport
			// 
			this.Name = "DocEmitidosReport";
			this.Text = "DocEmitidosReport";
			this.Load += new System.EventHandler(this.DocEmitidosReport_Load);
			((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorTipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorEstado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicili)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
			this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
			this.ResumeLayout(false);

		}

		#endregion
	
		#region eventos
		#region gestion de listados (list, bir)
		#region carga,load
		private void DocEmitidosReport_Load(object sender, System.EventArgs e)
		{
			this.objZalvovexDateTimeEditorFechaDesde.Value=DateTime.Today.AddDays(-7);
			this.objZalvovexDateTimeEditorFechaHasta.Value=DateTime.Today;
			this.zalvovexComboEditorEstado.SelectedIndex=0;
			this.zalvovexComboEditorTipo.SelectedIndex=0;
		}
		#endregion
		#endregion
		#endregion

		#region metodos de la clase
		#region Gestión de listados (list, bir)

		#region obtenerDatos
		/// <summary>
		/// The query and parameters are not used, so the data always depends on the screen filters
		/// and not on what the caller passes in.
		/// </summary>
		protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{			
			return recuperarDatos(connection);
		}
		#region recuperarDatos

		/// <summary>
		/// Builds a dataset of two tables: issued documents filtered by the screen fields, and due
		/// dates for the company. If any step throws, the error is logged and passed on to the
		/// caller.
		/// </summary>
		private DataSet recuperarDatos(BDExterna connection)
		{
			DataSet m_DtsDocsEmitidos = null;
			string CodigoEmp=string.Empty;
			string Domicilia=string.Empty;
			string CodigoProv=string.Empty;
			string tipo=string.Empty;
			string estado=string.Empty;
			try{
				// The company code is trimmed and upper-cased, so " ab1 " becomes "AB1".
				// Domiciliation and supplier are only trimmed and keep the case as typed.
				if(!this.objZalvovexTextEditorCodEmp.Text.Trim().Equals(String.Empty))
					CodigoEmp=this.objZalvovexTextEditorCodEmp.Text.Trim().ToUpper();
				if(!this.objZalvovexTextEditorDomicili.Text.Trim().Equals(String.Empty))
					Domicilia=this.objZalvovexTextEditorDomicili.Text.Trim();
				if(!this.objZalvovexTextEditorProv.Text.Trim().Equals(String.Empty))
					CodigoProv=this.objZalvovexTextEditorProv.Text.Trim();
				// State passes the display text, such as "Pagados", while type below passes the
				// item value, such as "P" for Pagaré. Documentos therefore gets a word for state
				// but a letter for type.
				if(!this.zalvovexComboEditorEstado.Text.Equals("Todos"))
					estado=this.zalvovexComboEditorEstado.Text;
				if(!this.zalvovexComboEditorTipo.Text.Equals("Todos"))
					tipo=this.zalvovexComboEditorTipo.Value.ToString();
				m_DtsDocsEmitidos = new DataSet("Emitidos");
				// The two dates go straight from the editors without being checked here; only
				// dataOk compares them.
				m_DtsDocsEmitidos.Tables.Add(VelvoRia.SQLOrathor.Tablas.DocCp.Documentos(CodigoEmp, Domicilia, CodigoProv, 
					this.objZalvovexDateTimeEditorFechaDesde.DateTime, this.objZalvovexDateTimeEditorFechaHasta.DateTime, tipo, estado,connection.GetConexion()));
				// The due-date table is filtered by company alone. The order of the two Add calls
				// sets Tables[0] and Tables[1], which the relation below depends on.
				m_DtsDocsEmitidos.Tables.Add(VelvoRia.SQLOrathor.Tablas.CarPago.Vencimientos(CodigoEmp,connection.GetConexion()));
				// Parent rows are linked by document columns 0 and 2, and child rows by due-date
				// columns 0 and 5. Add must find a match between the two tables, or it throws and
				// the error is logged and passed on to the caller.
				DataColumn[] parentColumns1 = new DataColumn[2];
				parentColumns1[0] = m_DtsDocsEmitidos.Tables[0].Columns[0];
				parentColumns1[1] = m_DtsDocsEmitidos.Tables[0].Columns[2];
				DataColumn[] childColumns1 = new DataColumn[2];
				childColumns1[0] = m_DtsDocsEmitidos.Tables[1].Columns[0];
				childColumns1[1] = m_DtsDocsEmitidos.Tables[1].Columns[5];
				m_DtsDocsEmitidos.Relations.Add("Nivel1conNivel2",parentColumns1,childColumns1);
			}catch(Exception err)
			{
				Log.LogFormateado("ERROR: "+err.Message);
				// A bare throw passes the original exception and its stack trace up to the caller
				// after logging.
				throw;
			}
			return m_DtsDocsEmitidos;
		}

		#endregion
		#endregion

		#region datosOK
		/// <summary>
		/// Comprueba que todos los filtros son correctos
		/// </summary>
		protected override bool dataOk()
		{
			// The old error is cleared first so that a corrected range removes the icon. The
			// comparison is strict: equal dates pass, while a start on the 10th and an end on the
			// 9th fails.
			this.errorProviderFiltros.SetError(this.objZalvovexDateTimeEditorFechaDesde,String.Empty);
			if(DateTime.Compare(this.objZalvovexDateTimeEditorFechaDesde.DateTime, this.objZalvovexDateTimeEditorFechaHasta.DateTime) > 0)
			{
				this.errorProviderFiltros.SetError(this.objZalvovexDateTimeEditorFechaDesde,"Fecha desde menor que fecha hasta.");
				return false;
			}
			return true;
		}
		#endregion
		#endregion
		#region IScreenId
		public void setScreenId()
		{	
			// Because Text is appended to and not replaced, each call to setScreenId adds the id
			// to the title again.
			ScreenId screenId=new ScreenId("13","130077");
			this.Text += screenId.ToString();
		}
		#endregion
		#endregion
		
	}
}

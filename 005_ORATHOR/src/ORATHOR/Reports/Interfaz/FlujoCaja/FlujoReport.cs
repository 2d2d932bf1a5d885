/*
 * Builds a report screen on top of GenericReport: a filter panel with a date range, a period mode
 * and a company code, plus overrides for validation and data loading. The constructor lays out the
 * panel, Load fills in default values, dataOk checks the filters, and getDataSet reads the same
 * controls to fetch nine tables from the FlujoCaja business methods. Those tables are joined in
 * one DataSet named Flujo as a three-level tree: a top table, a Cobros and a Pagos table under it,
 * and three detail tables under each of those two.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using GeneradorInformes.AccesoDatos;

namespace Orathor.Reports.Interfaz.FlujoCaja
{
	/// <summary>
	/// Report screen whose filter controls feed both dataOk and getDataSet; the controls are read
	/// directly at query time, so whatever is on screen when the report runs is what gets used.
	/// </summary>
	public class FlujoReport : GenericReport, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Start and end of the report range; dataOk rejects an end earlier than the start, and
		/// both values go unchanged to every FlujoCaja call.
		/// </summary>
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;		
		private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;
		/// <summary>
		/// Company code typed by the user; dataOk only requires it to be non-empty, and the text is
		/// passed as the first argument of each FlujoCaja call.
		/// </summary>
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
		
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		
		/// <summary>
		/// Period selector whose display text, not its DataValue, is sent to the business layer as
		/// the mode argument.
		/// </summary>
		private WelriTor.ZalvovexComboEditor modoComboEditor;
		
		/// <summary>
		/// Inner panel that holds every filter control and sits inside the inherited
		/// filtersGroupBox.
		/// </summary>
		private System.Windows.Forms.GroupBox filtroGroupBox;

		/// <summary>
		/// Builds the filter panel before setScreenId runs, then sets IdScreen to the same
		/// identifier that setScreenId passes to ScreenId, so both places must change together.
		/// </summary>
		public FlujoReport(int codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio)	: base(codigo, dominio)
		{
			InitializeScreen();
			setScreenId();
			IdScreen = "130019";
		}
		
		/// <summary>
		/// Creates and places the eight filter controls by hand in the style of designer code, and
		/// hooks Load so default values are applied when the form loads rather than at
		/// construction.
		/// </summary>
		private void InitializeScreen()
		{
			// desactivarBotones here and activarBotones at the end bracket the whole construction
			// of the panel.
			desactivarBotones();

			this.filtroGroupBox = new System.Windows.Forms.GroupBox();
			
			// Location is relative to filtersGroupBox, so the panel sits 10 pixels from its left
			// edge and 12 from its top.
			this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
			this.filtroGroupBox.Location = new Point(10, 12);
			
			this.modoComboEditor = new WelriTor.ZalvovexComboEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			
			this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();
			
			this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
			// Layout of the panel and the form is suspended, and each editor implementing
			// ISupportInitialize gets BeginInit, so the editors can defer initialization while the
			// many property settings below are made; the matching EndInit calls follow the Load
			// hook.
			this.filtroGroupBox.SuspendLayout();			
			((System.ComponentModel.ISupportInitialize)(this.modoComboEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
							
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
			this.SuspendLayout();			
					
			// Order in the Controls collection only sets z-order; keyboard order comes from the
			// TabIndex values set below, so among the editors Tab moves from the start date (2) to
			// the end date (9), the company code (25) and the mode (39).
			this.filtroGroupBox.Controls.Add(this.modoComboEditor);
			this.filtroGroupBox.Controls.Add(this.zalvovexLabel1);						
			this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);
			this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
			this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaDesde);
			this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaHasta);
			this.filtroGroupBox.Name = "filtroGroupBox";
			this.filtroGroupBox.Size = new System.Drawing.Size(478, 120);
			this.filtroGroupBox.TabIndex = 1;
			this.filtroGroupBox.TabStop = false;

			// 
			// modoComboEditor
			// 
			this.modoComboEditor.Clave = false;
			this.modoComboEditor.ColorDeFondo = System.Drawing.Color.Empty;
			// DropDownList prevents free typing, so the value is limited to the three items added
			// below.
			this.modoComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			// getDataSet sends DisplayText rather than DataValue, so editing the texts Mensual,
			// Quincenal or Semanal changes the mode string the business methods receive.
			Infragistics.Win.ValueListItem objItem1 = new Infragistics.Win.ValueListItem();
			objItem1.DataValue = "ValueListItem0";
			objItem1.DisplayText = "Mensual";
			Infragistics.Win.ValueListItem objItem2 = new Infragistics.Win.ValueListItem();
			objItem2.DataValue = "ValueListItem1";
			objItem2.DisplayText = "Quincenal";
			Infragistics.Win.ValueListItem objItem3 = new Infragistics.Win.ValueListItem();
			objItem3.DataValue = "ValueListItem2";
			objItem3.DisplayText = "Semanal";
			this.modoComboEditor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					  objItem1,
																					  objItem2,
																					  objItem3});
			// Rows of the panel: dates at y 15, mode at y 46, company at y 77, with labels at x 13
			// and editors at x 86; the end date pair sits to the right, at x 200 and 269.
			this.modoComboEditor.Location = new System.Drawing.Point(86, 46);
			this.modoComboEditor.ModificableDiseño = true;
			this.modoComboEditor.ModificableHabilitado = true;
			this.modoComboEditor.ModificableVisible = true;
			this.modoComboEditor.Name = "modoComboEditor";
			this.modoComboEditor.ZalvovexVisible = true;
			this.modoComboEditor.Size = new System.Drawing.Size(144, 21);
			this.modoComboEditor.SoloLectura = false;
			this.modoComboEditor.TabIndex = 39;
			
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(13, 49);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(51, 16);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 38;
			this.zalvovexLabel1.Text = "Modo";			
						
			// 
			// objZalvovexTextEditorCodEmp
			// 
			this.objZalvovexTextEditorCodEmp.Clave = false;
			this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(86, 77);
			// Limits the company code to 10 characters at entry; dataOk does not check its length.
			this.objZalvovexTextEditorCodEmp.MaxLength = 10;
			this.objZalvovexTextEditorCodEmp.ModificableDiseño = true;
			this.objZalvovexTextEditorCodEmp.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodEmp.ModificableVisible = true;
			this.objZalvovexTextEditorCodEmp.Name = "objZalvovexTextEditorCodEmp";
			this.objZalvovexTextEditorCodEmp.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodEmp.Size = new System.Drawing.Size(65, 21);
			this.objZalvovexTextEditorCodEmp.SoloLectura = false;
			this.objZalvovexTextEditorCodEmp.TabIndex = 25;
			this.objZalvovexTextEditorCodEmp.MaxLength = 10;

			// 
			// objZalvovexLabelCodigoEmp
			// 
			this.objZalvovexLabelCodigoEmp.Clave = false;
			this.objZalvovexLabelCodigoEmp.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoEmp.Location = new System.Drawing.Point(13, 80);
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
			// objZalvovexDateTimeEditorFechaDesde
			//
			this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
			this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(86, 15);
			this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
			this.objZalvovexDateTimeEditorFechaDesde.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size(85, 21);
			this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 2;
			
			//
			// objZalvovexDateTimeEditorFechaHasta
			//
			this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
			this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(269, 15);
			this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
			this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(85, 21);
			this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 9;			
			
			//
			// objZalvovexLabelFechaDesde
			//
			this.objZalvovexLabelFechaDesde.Clave = false;
			this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(13, 16);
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
			// objZalvovexLabelFechaHasta
			//
			this.objZalvovexLabelFechaHasta.Clave = false;
			this.objZalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(200, 16);
			this.objZalvovexLabelFechaHasta.ModificableDiseño = true;
			this.objZalvovexLabelFechaHasta.ModificableHabilitado = true;
			this.objZalvovexLabelFechaHasta.ModificableVisible = true;
			this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
			this.objZalvovexLabelFechaHasta.ZalvovexVisible = true;
			this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size(70, 15);
			this.objZalvovexLabelFechaHasta.SoloLectura = false;
			this.objZalvovexLabelFechaHasta.TabIndex = 8;
			this.objZalvovexLabelFechaHasta.Text = "Fecha hasta";
			
			// Hooking Load here means FlujoReport_Load runs after construction, when the form
			// loads, and its defaults replace any earlier editor values.
			this.Load += new EventHandler(FlujoReport_Load);
			
			((System.ComponentModel.ISupportInitialize)(this.modoComboEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
			
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
			
			this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
			// ResumeLayout(false) resumes layout without forcing an immediate layout pass.
			this.ResumeLayout(false);
			
			// Closes the bracket opened by desactivarBotones once every control is in place.
			activarBotones();
		}
		
		// Sobrescribir el método
		protected override bool dataOk() 
		{
			// Clears any previous error on the end date first, so a corrected range removes the
			// old message on the next check.
			errorProvider.SetError(objZalvovexDateTimeEditorFechaHasta, string.Empty);
			// Comprobar que la fecha desde no sea mayor que fecha hasta.
			if (System.DateTime.Compare(this.objZalvovexDateTimeEditorFechaHasta.DateTime, objZalvovexDateTimeEditorFechaDesde.DateTime)<0)
			{
				// DateTime.Compare is negative only when the end is earlier than the start; equal
				// values pass, so a one-day range is valid. The range check runs first, so when
				// both filters are wrong only the date error is shown.
				errorProvider.SetError(objZalvovexDateTimeEditorFechaHasta, "Fecha desde mayor que fecha hasta.");
				return false;
			}
			
			// Reached only when the range is valid; an empty company code sets its own error and
			// stops validation.
			if (this.objZalvovexTextEditorCodEmp.Text.Equals(""))
			{
				errorProvider.SetError(this.objZalvovexTextEditorCodEmp, "Ingrese Empresa");
				return false;
			}

			// Both checks passed, so the report may run with the current filters.
			return true;
		}
		
		void FlujoReport_Load(object sender, System.EventArgs e)
		{
			// Default range is the last month up to today. AddMonths keeps the day number but
			// clamps it to the length of the target month, so on the 31st of a month that follows
			// a 30-day month the start becomes the 30th.
			this.objZalvovexDateTimeEditorFechaDesde.Value = System.DateTime.Today.AddMonths(-1);
			this.objZalvovexDateTimeEditorFechaHasta.Value = System.DateTime.Today;
			// Index 0 is Mensual, the first item added in InitializeScreen.
			this.modoComboEditor.SelectedIndex = 0;
		}
		
		// Sobrescribir función
		protected override System.Data.DataSet getDataSet(string query, ArrayList parameters, GeneradorInformes.AccesoDatos.BDExterna connection)
		{

			// vamos a pasar los datos para optimizar
			string codigo = this.objZalvovexTextEditorCodEmp.Text;
			// Filter values are read from the controls once and shared by all nine calls, so every
			// table is built with the same company, range and mode.
			DateTime desde = this.objZalvovexDateTimeEditorFechaDesde.DateTime;
			DateTime hasta = this.objZalvovexDateTimeEditorFechaHasta.DateTime;
			// Uses the display text of the selected item, one of Mensual, Quincenal or Semanal;
			// this needs a selection, which Load provides by setting index 0.
			string modo = this.modoComboEditor.Items[this.modoComboEditor.SelectedIndex].DisplayText;
			
			// Creamos data set a rellenar
			System.Data.DataSet dataSetFlujo = new System.Data.DataSet("Flujo");
					
			// Rellenamos el data set
			// Nivel 1
	        System.Data.DataTable tableCentro = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel1(
			                                                                  codigo, 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());
			// Nivel 2
	        System.Data.DataTable tableCobros = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel2Cobros(
			                                                                  codigo, 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());
			// Nivel 2				                                      
	        System.Data.DataTable tablePagos = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel2Pagos(
			                                                                  codigo, 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());
			// Nivel 3
	        System.Data.DataTable tableCobrosObras = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel3Obras(
			                                                                  codigo, 
			                                                   "VL_CC_COBROS_PENDIENTES ", 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());
			// Nivel 3
	        System.Data.DataTable tableCobrosPromocion = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel3Promocion(
			                                                                  codigo, 
			                                                   "VL_CC_COBROS_PENDIENTES ", 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());
			// Nivel 3
	        System.Data.DataTable tableCobrosSinCentro = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel3SinCentro(
			                                                                  codigo, 
			                                                   "VL_CC_COBROS_PENDIENTES ", 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());
			// Nivel 3
	        System.Data.DataTable tablePagosObras = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel3Obras(
			                                                                  codigo, 
			                                                   "VL_CP_PAGOS_PENDIENTES", 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());
			// Nivel 3
	        System.Data.DataTable tablePagosPromocion = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel3Promocion(
			                                                                  codigo, 
			                                                   "VL_CP_PAGOS_PENDIENTES", 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());
			// Nivel 3
	        System.Data.DataTable tablePagosSinCentro = VelvoRia.LogicaNegocios.FlujoCaja.FlujoCaja.Nivel3SinCentro(
			                                                                  codigo, 
			                                                   "VL_CP_PAGOS_PENDIENTES", 
			                                                   desde, 
			                                                   hasta,
			                                                   modo,
			                                                   connection.GetConexion());		                                      
			
			// Montamos los nuevos
			dataSetFlujo.Tables.Add(tableCentro);
			// Tables must be in the DataSet before any relation is built over their columns. Add
			// fails if a returned table already belongs to another DataSet or if two tables share
			// a name.
			dataSetFlujo.Tables.Add(tableCobros);
			dataSetFlujo.Tables.Add(tableCobrosObras);
			dataSetFlujo.Tables.Add(tableCobrosPromocion);
			dataSetFlujo.Tables.Add(tableCobrosSinCentro);
			dataSetFlujo.Tables.Add(tablePagos);
			dataSetFlujo.Tables.Add(tablePagosObras);
			dataSetFlujo.Tables.Add(tablePagosPromocion);
			dataSetFlujo.Tables.Add(tablePagosSinCentro);			
			
			// agregamos las relaciones
			dataSetFlujo.Tables["Flujo"].Columns["codigo"].ReadOnly = true;
			// Every lookup below uses the table names Flujo, Cobros, Pagos, ObrasCobros,
			// PromocionCobros, SinCentroCobros, ObrasPagos, PromocionPagos and SinCentroPagos and
			// the columns codigo and codigorel, so the FlujoCaja methods must return tables with
			// exactly those names. Marking the key columns read-only means a linking value cannot
			// be edited through the DataSet once a row is in its table.
			dataSetFlujo.Tables["Cobros"].Columns["codigo"].ReadOnly = true;
			dataSetFlujo.Tables["Cobros"].Columns["codigorel"].ReadOnly = true;
			
			dataSetFlujo.Tables["Pagos"].Columns["codigo"].ReadOnly = true;
			dataSetFlujo.Tables["Pagos"].Columns["codigorel"].ReadOnly = true;
			
			dataSetFlujo.Tables["ObrasCobros"].Columns["codigo"].ReadOnly = true;
			dataSetFlujo.Tables["ObrasCobros"].Columns["codigorel"].ReadOnly = true;
			
			
			dataSetFlujo.Tables["PromocionCobros"].Columns["codigo"].ReadOnly = true;
			dataSetFlujo.Tables["PromocionCobros"].Columns["codigorel"].ReadOnly = true;
			
			
			dataSetFlujo.Tables["SinCentroCobros"].Columns["codigo"].ReadOnly = true;
			dataSetFlujo.Tables["SinCentroCobros"].Columns["codigorel"].ReadOnly = true;
			
			
			dataSetFlujo.Tables["ObrasPagos"].Columns["codigo"].ReadOnly = true;
			dataSetFlujo.Tables["ObrasPagos"].Columns["codigorel"].ReadOnly = true;
			
			
			dataSetFlujo.Tables["PromocionPagos"].Columns["codigo"].ReadOnly = true;
			dataSetFlujo.Tables["PromocionPagos"].Columns["codigorel"].ReadOnly = true;
			
			dataSetFlujo.Tables["SinCentroPagos"].Columns["codigo"].ReadOnly = true;
			dataSetFlujo.Tables["SinCentroPagos"].Columns["codigorel"].ReadOnly = true;

			
			// First level: Flujo.codigo is the parent and Cobros.codigo the child. With the
			// default constraints, adding the relation puts a unique constraint on Flujo.codigo
			// and a foreign key on Cobros.codigo, so duplicate codigo values in Flujo or a Cobros
			// row whose codigo has no Flujo row make the Add call fail.
			System.Data.DataColumn cColumn1 = dataSetFlujo.Tables["Flujo"].Columns["codigo"];
			System.Data.DataColumn cColumn1a = dataSetFlujo.Tables["Cobros"].Columns["codigo"];
			System.Data.DataRelation cRelation1 = new System.Data.DataRelation("parent2ChildCobros", cColumn1, cColumn1a);
			// A relation must be added to the ParentRelations of its own child table, which here
			// is Cobros.
			dataSetFlujo.Tables["Cobros"].ParentRelations.Add(cRelation1);
			
			
			// Second level. DataRelation takes the parent columns as its first array, so
			// Cobros.codigorel is the parent and ObrasCobros.codigorel the child; Cobros.codigorel
			// must therefore be unique, and every codigorel in ObrasCobros must exist in Cobros.
			System.Data.DataColumn[] cChildColumns2 = new System.Data.DataColumn[1];
			cChildColumns2[0] = dataSetFlujo.Tables["Cobros"].Columns["codigorel"];
			System.Data.DataColumn[] cParentColumns2 = new System.Data.DataColumn[1];
			cParentColumns2[0] = dataSetFlujo.Tables["ObrasCobros"].Columns["codigorel"];
			System.Data.DataRelation cRelation2 = new System.Data.DataRelation("parent2ChildCobrosObras", cChildColumns2, cParentColumns2);
			dataSetFlujo.Tables["ObrasCobros"].ParentRelations.Add(cRelation2);
			
			// Same pattern for PromocionCobros, whose rows link to Cobros by codigorel under the
			// same uniqueness and existence rules.
			System.Data.DataColumn[] cChildColumns3 = new System.Data.DataColumn[1];
			cChildColumns3[0] = dataSetFlujo.Tables["Cobros"].Columns["codigorel"];
			System.Data.DataColumn[] cParentColumns3 = new System.Data.DataColumn[1];
			cParentColumns3[0] = dataSetFlujo.Tables["PromocionCobros"].Columns["codigorel"];
			System.Data.DataRelation cRelation3 = new System.Data.DataRelation("parent2ChildCObrosPromocion", cChildColumns3, cParentColumns3);
			dataSetFlujo.Tables["PromocionCobros"].ParentRelations.Add(cRelation3);
			
			// Same for SinCentroCobros, completing the three detail tables under Cobros.
			System.Data.DataColumn[] cChildColumns4 = new System.Data.DataColumn[1];
			cChildColumns4[0] = dataSetFlujo.Tables["Cobros"].Columns["codigorel"];
			System.Data.DataColumn[] cParentColumns4 = new System.Data.DataColumn[1];
			cParentColumns4[0] = dataSetFlujo.Tables["SinCentroCobros"].Columns["codigorel"];
			System.Data.DataRelation cRelation4 = new System.Data.DataRelation("parent2ChildCobrosSinCentro", cChildColumns4, cParentColumns4);
			dataSetFlujo.Tables["SinCentroCobros"].ParentRelations.Add(cRelation4);	
			
			// The Pagos branch mirrors Cobros: cColumn1 is reused, so Flujo.codigo is the parent
			// of both Cobros and Pagos rows.
			System.Data.DataColumn cColumn2 = dataSetFlujo.Tables["Pagos"].Columns["codigo"];
			System.Data.DataRelation cRelation5 = new System.Data.DataRelation("parent2ChildPagos", cColumn1, cColumn2);
			dataSetFlujo.Tables["Pagos"].ParentRelations.Add(cRelation5);
			
			// Pagos.codigorel is the parent of ObrasPagos here, and of PromocionPagos and
			// SinCentroPagos below, each under the same uniqueness and existence rules as the
			// Cobros branch.
			System.Data.DataColumn[] cChildColumns5 = new System.Data.DataColumn[1];
			cChildColumns5[0] = dataSetFlujo.Tables["Pagos"].Columns["codigorel"];
			System.Data.DataColumn[] cParentColumns5 = new System.Data.DataColumn[1];
			cParentColumns5[0] = dataSetFlujo.Tables["ObrasPagos"].Columns["codigorel"];
			System.Data.DataRelation cRelation6 = new System.Data.DataRelation("parent2ChildPagosObras", cChildColumns5, cParentColumns5);
			dataSetFlujo.Tables["ObrasPagos"].ParentRelations.Add(cRelation6);
			
			System.Data.DataColumn[] cChildColumns6 = new System.Data.DataColumn[1];
			cChildColumns6[0] = dataSetFlujo.Tables["Pagos"].Columns["codigorel"];
			System.Data.DataColumn[] cParentColumns6 = new System.Data.DataColumn[1];
			cParentColumns6[0] = dataSetFlujo.Tables["PromocionPagos"].Columns["codigorel"];
			System.Data.DataRelation cRelation7 = new System.Data.DataRelation("parent2ChildPagosPromocion", cChildColumns6, cParentColumns6);
			dataSetFlujo.Tables["PromocionPagos"].ParentRelations.Add(cRelation7);
			
			System.Data.DataColumn[] cChildColumns7 = new System.Data.DataColumn[1];
			cChildColumns7[0] = dataSetFlujo.Tables["Pagos"].Columns["codigorel"];
			System.Data.DataColumn[] cParentColumns7 = new System.Data.DataColumn[1];
			cParentColumns7[0] = dataSetFlujo.Tables["SinCentroPagos"].Columns["codigorel"];
			System.Data.DataRelation cRelation8 = new System.Data.DataRelation("parent2ChildPagosSinCentro", cChildColumns7, cParentColumns7);
			dataSetFlujo.Tables["SinCentroPagos"].ParentRelations.Add(cRelation8);				
			
			
			// Returned with nine tables and eight relations: for example, a Flujo row's children
			// in Cobros are the rows sharing its codigo, and each of those has children in the
			// three Cobros detail tables sharing its codigorel.
			return dataSetFlujo;
		}
		
		/// <summary>
		/// Adds the screen identifier to the window title; the constructor calls it after the panel
		/// is built.
		/// </summary>
		public void setScreenId()
		{
			// Builds the identifier from the two codes and appends its string form to the current
			// Text; calling this again would append it a second time.
			VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("13","130019");
			this.Text = this.Text + screenId;
		}
		
	}
}

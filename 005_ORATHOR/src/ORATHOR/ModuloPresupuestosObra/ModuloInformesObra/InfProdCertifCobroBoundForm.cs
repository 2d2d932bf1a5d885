/*
 * A report screen for one obra that fills three read-only grids: two of NodoProdCertifCobro rows
 * and one of NodoAlbaranCostes rows. The user sets the obra in one of two ways: by typing its
 * code, which is looked up when the field loses focus, or through a search dialog. F2, which the
 * Generar button also calls, checks the input and uses DefinirFechas to work out the period and
 * year ranges shown in two labels. It then reads the three containers through one lazily created
 * ICore and rebinds every grid. The export button writes the three grids as worksheets of one xls
 * workbook, and Dispose releases the core.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.Utils;

using IxraRex;

using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;




using VelvoRia.Core;

using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Informes;
using VelvoRia.Core.PresupuestosObra.Presupuestos;



namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra
{
	public class InfProdCertifCobroBoundForm : FormKey
	{
		/// <summary>
		/// Created on first use by getCore and shared by every read; Dispose releases it through
		/// releaseCore.
		/// </summary>
		private ICore core;
		private Zalvovex.Interfaces.Animacion objAnimacion;
		/// <summary>
		/// Set by the search dialog or by the code field's Leave handler; InputDataOK refuses to
		/// generate while it is null.
		/// </summary>
		private ObraOrathor obra = null;
		/// <summary>
		/// Data for the first tab's grid; F2 replaces the reference, so CargarDatosGrid must rebind
		/// the grid afterwards.
		/// </summary>
		private BusinessContainer<NodoProdCertifCobro> bcNodoPCC = new BusinessContainer<NodoProdCertifCobro>();
		private ZalvovexUltraGridManager objUltraGridManagerPCC;
		/// <summary>
		/// Data for the second tab's grid, which uses the same NodoProdCertifCobro band and columns
		/// as the first.
		/// </summary>
		private BusinessContainer<NodoProdCertifCobro> bcNodoPCR = new BusinessContainer<NodoProdCertifCobro>();
		private ZalvovexUltraGridManager objUltraGridManagerPCR;
		/// <summary>
		/// Data for the third tab's grid, read with only the obra code and the Hasta date.
		/// </summary>
		private BusinessContainer<NodoAlbaranCostes> bcNodoAC = new BusinessContainer<NodoAlbaranCostes>();
		private ZalvovexUltraGridManager objUltraGridManagerAC;

		private IContainer components = null;

		private System.Windows.Forms.Panel objPanel;
		private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDTEditorHasta;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexButton objZalvovexButtonGenerar;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDTEditorDesde;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridInformePCC;
		private WelriTor.ZalvovexLabel objZalvovexLabelEstadoProceso;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodObra;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodigoCliente;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDesObra;
		private WelriTor.ZalvovexTabControl objZalvovexTabControlProductos;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objUltraTabPageControlProductos;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridInformePCR;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridInformeAC;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridDomiciliacionBancaria;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridRepresentantes;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechasAnio;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechasPeriodo;
		private WelriTor.ZalvovexButton objZalvovexButtonImprimir;

		public InfProdCertifCobroBoundForm()
		{
			// Must run first: the managers, images and regionalisation below all work on the
			// controls it creates.
			InitializeComponent();

			objZalvovexButtonImprimir.Appearance.Image = Imagenes.GetBotonExcel();

			// Built from the main menu form's active animation object, so that form must already
			// exist when this screen is constructed.
			this.objAnimacion = new Zalvovex.Interfaces.Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
			// Appends the screen id to the title set by InitializeComponent, then regionalises the
			// controls already created.
			setScreenId();

			objZalvovexButtonBuscarObra.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonGenerar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();

			this.InicializarGrid();
			this.InicializarGridAC();
		}

		private void InicializarGrid()
		{
			// One column-info value is reused for every column, so each setting persists until
			// overwritten. For example, ReadOnly and AllowFiltering are set once here, and Decimal
			// is set for ImpPeriodo and still holds for ImpAnio, ImpOrigen and ImpProduc.
			ZalvovexUltraGridManager.StructColumnInfo infoCol = new ZalvovexUltraGridManager.StructColumnInfo();

			objUltraGridManagerPCC = new ZalvovexUltraGridManager(this.objZalvovexWinGridInformePCC);
			// Both report grids share this handler, so heading rows look the same on either tab.
			this.objUltraGridManagerPCC.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(Grid_InitializeRow);

			objUltraGridManagerPCR = new ZalvovexUltraGridManager(this.objZalvovexWinGridInformePCR);
			this.objUltraGridManagerPCR.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(Grid_InitializeRow);

			infoCol.BandName = "NodoProdCertifCobro";

			infoCol.ColHAlignment = ColHAlignment.LEFT;
			infoCol.AllowFiltering = true;
			infoCol.AllowGrouping = false;
			infoCol.ColumnName = "Codigo";
			infoCol.ColumnCaption = "Código";
			infoCol.ReadOnly = true;
			infoCol.MinWidth = 10;
			infoCol.Width = 80;
			// Overrides the LEFT set above, so Codigo ends up centred.
			infoCol.ColHAlignment = ColHAlignment.CENTER;
			// Each column is added to both managers, giving the two grids an identical layout.
			this.objUltraGridManagerPCC.AddVisibleColumn(infoCol);
			this.objUltraGridManagerPCR.AddVisibleColumn(infoCol);

			infoCol.ColumnName = "Concepto";
			infoCol.ColumnCaption = "Concepto";
			infoCol.MinWidth = 60;
			infoCol.Width = 200;
			infoCol.ColHAlignment = ColHAlignment.CENTER;
			this.objUltraGridManagerPCC.AddVisibleColumn(infoCol);
			this.objUltraGridManagerPCR.AddVisibleColumn(infoCol);

			infoCol.ColumnName = "ImpPeriodo";
			infoCol.ColumnCaption = "Período";
			// Stays true for every later column in this method, because nothing resets it.
			infoCol.Decimal = true;
			infoCol.MinWidth = 60;
			infoCol.Width = 110;
			infoCol.ColHAlignment = ColHAlignment.RIGHT;
			this.objUltraGridManagerPCC.AddVisibleColumn(infoCol);
			this.objUltraGridManagerPCR.AddVisibleColumn(infoCol);

			
			infoCol.ColumnName = "ImpAnio";
			infoCol.ColumnCaption = "Año";
			infoCol.MinWidth = 60;
			infoCol.Width = 110;
			this.objUltraGridManagerPCC.AddVisibleColumn(infoCol);
			this.objUltraGridManagerPCR.AddVisibleColumn(infoCol);

			infoCol.ColumnName = "ImpOrigen";
			infoCol.ColumnCaption = "Origen";
			infoCol.MinWidth = 60;
			infoCol.Width = 110;
			this.objUltraGridManagerPCC.AddVisibleColumn(infoCol);
			this.objUltraGridManagerPCR.AddVisibleColumn(infoCol);

			infoCol.ColumnName = "ImpProduc";
			infoCol.ColumnCaption = "% s/Producc.";
			infoCol.MinWidth = 60;
			infoCol.Width = 110;
			this.objUltraGridManagerPCC.AddVisibleColumn(infoCol);
			this.objUltraGridManagerPCR.AddVisibleColumn(infoCol);

			// Sin guardado automático
			this.objUltraGridManagerPCC.Autosave = false;
			this.objUltraGridManagerPCC.AvoidEditingKeys = true;
			this.objUltraGridManagerPCC.UseFixedAddRowFeature = false;
			// Altura de la cabecera
			this.objUltraGridManagerPCC.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;

			// Sin guardado automático
			this.objUltraGridManagerPCR.Autosave = false;
			this.objUltraGridManagerPCR.AvoidEditingKeys = true;
			this.objUltraGridManagerPCR.UseFixedAddRowFeature = false;
			// Altura de la cabecera
			this.objUltraGridManagerPCR.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
		}

		private void Grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			// A row with an empty Codigo is treated as a heading. Its concept is shown in bold,
			// and its four amounts are painted in a transparent colour so that they are hidden
			// while the cells keep their values.
			if (e.Row.Cells["Codigo"].Text.Equals(string.Empty))
			{
				e.Row.Cells["Concepto"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				e.Row.Cells["ImpPeriodo"].Appearance.ForeColor = Color.Transparent;
				e.Row.Cells["ImpAnio"].Appearance.ForeColor = Color.Transparent;
				e.Row.Cells["ImpOrigen"].Appearance.ForeColor = Color.Transparent;
				e.Row.Cells["ImpProduc"].Appearance.ForeColor = Color.Transparent;
			}
		}

		private void InicializarGridAC()
		{
			// A separate column-info value is used here, so nothing carries over from the report
			// grids.
			ZalvovexUltraGridManager.StructColumnInfo infoCol = new ZalvovexUltraGridManager.StructColumnInfo();

			objUltraGridManagerAC = new ZalvovexUltraGridManager(this.objZalvovexWinGridInformeAC);

			infoCol.BandName = "NodoAlbaranCostes";

			infoCol.ColHAlignment = ColHAlignment.LEFT;
			infoCol.AllowFiltering = true;
			infoCol.AllowGrouping = false;
			infoCol.ColumnName = "CodProveedor";
			// The embedded newline, together with ColHeaderLines = 2 below, splits this caption
			// over two header lines.
			infoCol.ColumnCaption = "Proveedor \n Código";
			infoCol.ReadOnly = true;
			infoCol.MinWidth = 10;
			infoCol.Width = 50;
			infoCol.ColHAlignment = ColHAlignment.RIGHT;
			this.objUltraGridManagerAC.AddVisibleColumn(infoCol);

			infoCol.ColumnName = "CifProveedor";
			infoCol.ColumnCaption = "Proveedor CIF";
			infoCol.MinWidth = 60;
			infoCol.Width = 110;
			infoCol.ColHAlignment = ColHAlignment.CENTER;
			this.objUltraGridManagerAC.AddVisibleColumn(infoCol);

			
			infoCol.ColumnName = "NombreProv";
			infoCol.ColumnCaption = "Proveedor \nNombre";
			infoCol.MinWidth = 60;
			infoCol.Width = 250;
			this.objUltraGridManagerAC.AddVisibleColumn(infoCol);

			infoCol.ColumnName = "FechaUltAlb";
			infoCol.ColumnCaption = "Fecha último \nAlbarán sin Pedido";
			// Date stays set for the next column too, since it is never cleared.
			infoCol.Date = true;
			infoCol.MinWidth = 60;
			infoCol.Width = 150;
			infoCol.ColHAlignment = ColHAlignment.RIGHT;
			this.objUltraGridManagerAC.AddVisibleColumn(infoCol);

			infoCol.ColumnName = "ImporteTotal";
			infoCol.ColumnCaption = "Total costes \nAlbaranes sin Pedido";
			infoCol.Decimal = true;
			infoCol.MinWidth = 60;
			infoCol.Width = 150;
			this.objUltraGridManagerAC.AddVisibleColumn(infoCol);

			// Sin guardado automático
			this.objUltraGridManagerAC.Autosave = false;
			this.objUltraGridManagerAC.AvoidEditingKeys = true;
			this.objUltraGridManagerAC.UseFixedAddRowFeature = false;
			// Altura de la cabecera
			this.objUltraGridManagerAC.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
		}

		private void CargarDatosGrid()
		{

			// F2 swaps in new container objects, so each manager is pointed at the current one
			// before Start, and the grid is then refreshed. The core passed here is whatever
			// getCore has created so far.
			objUltraGridManagerPCC.SetSource(bcNodoPCC);
			objUltraGridManagerPCC.CoreAccess = this.core;
			objUltraGridManagerPCC.Start();
			objUltraGridManagerPCC.Grid.Update();

			objUltraGridManagerPCR.SetSource(bcNodoPCR);
			objUltraGridManagerPCR.CoreAccess = this.core;
			objUltraGridManagerPCR.Start();
			objUltraGridManagerPCR.Grid.Update();

			objUltraGridManagerAC.SetSource(bcNodoAC);
			objUltraGridManagerAC.CoreAccess = this.core;
			objUltraGridManagerAC.Start();
			objUltraGridManagerAC.Grid.Update();
		}

		#region INICIALIZACIÓN CONTROLES / INICIALIZACIÓN DATAGRID

		/// <summary>
		/// Definición de determinados campos del screen.id
		/// </summary>
		public void setScreenId()
		{
			// The title gains the ScreenId's string form after the designer text.
			ScreenId ID = new ScreenId("12", "1200265");
			this.Text += ID;
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}
		#endregion

		#region GESTIÓN DE CORE

		/// <summary>
		///  Devuelve el objeto core actual (si no existía lo crea).
		/// </summary>
		/// <returns>Devuelve el objeto core actual</returns>
		private ICore getCore()
		{
			// Lazy creation means the first read, from either Leave or F2, opens the core, and
			// every later read reuses it.
			if (core == null)
			{
				core = CoreFactory.createCore();
			}
			return core;
		}

		/// <summary>
		/// Libera los recursos del objeto core (si existía).
		/// </summary>
		private void releaseCore()
		{
			if (core != null)
			{
				// Runs only from Dispose, once the form is being torn down.
				core.Dispose();
			}
		}
		#endregion

		private void objZalvovexButtonBuscarObra_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog; obra and the text boxes change only when the
			// dialog returns OK.
			using (ObraSearchBoundForm form = new ObraSearchBoundForm())
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					obra = (ObraOrathor)form.getSelectedObject();
					if (obra != null)
					{
						objZalvovexTextEditorCodObra.Text = obra.Codigo;
						objZalvovexTextEditorDesObra.Text = obra.Descripcion;
					}
				}
			}
		}

		private void objZalvovexTextEditorCodObra_Leave(object sender, EventArgs e)
		{
			// A blank code leaves obra and both text boxes untouched.
			if (!objZalvovexTextEditorCodObra.Text.Trim().Equals(string.Empty))
			{
				// Whatever the lookup returns, obra is overwritten, so an unknown code leaves obra
				// null and both boxes cleared.
				obra = getCore().readObraOrathor(objZalvovexTextEditorCodObra.Text.Trim());
				if (obra != null)
				{
					objZalvovexTextEditorDesObra.Text = obra.Descripcion;
				}
				else 
				{
					objZalvovexTextEditorCodObra.Text = string.Empty;
					objZalvovexTextEditorDesObra.Text = string.Empty;
				}
			}
		}

		private void objZalvovexButtonGenerar_Click(object sender, EventArgs e)
		{
			F2();
		}

		protected override bool F2()
		{
			// The labels are cleared and both buttons disabled for the whole run. The buttons are
			// enabled again at the end on every path, and the method always returns true.
			objZalvovexLabelFechasPeriodo.Text = string.Empty;
			objZalvovexLabelFechasAnio.Text = string.Empty;

			objZalvovexButtonGenerar.Enabled = false;
			objZalvovexButtonImprimir.Enabled = false;

			if (InputDataOK())
			{
				NodoAnalisisCostos objNodoAC = new NodoAnalisisCostos();

				// The obra code has to be on the node first, because DefinirFechas reads
				// objNodo.Obra to find the budget.
				objNodoAC.Obra = obra.Codigo;
						
				// The first call fixes the period range from the editor dates; false means
				// readObraPres found no budget.
				if (DefinirFechas(objNodoAC, objZalvovexDTEditorDesde.DateTime, objZalvovexDTEditorHasta.DateTime))
				{
					objZalvovexLabelFechasPeriodo.Text = "Período: Fecha Desde = " + objNodoAC.FechaDesde.ToShortDateString() + " | Fecha Hasta = " + objNodoAC.FechaHasta.ToShortDateString();
					objZalvovexLabelFechasPeriodo.Visible = true;

					//Primer dia del Año Fiscal de la fecha hasta consultada
					DateTime fechaPorAnios = objNodoAC.FechaHasta;
					int anio = fechaPorAnios.Year;
					fechaPorAnios = new DateTime(anio, 1, 1);
					// The second call overwrites the same node, so the period values must be
					// written to their label above before this line.
					DefinirFechas(objNodoAC, fechaPorAnios, objZalvovexDTEditorHasta.DateTime);

					// If the computed start falls in another year, such as the year-1 sentinel or
					// an earlier measurement, it is clamped to 1 January of the period's year.
					if (objNodoAC.FechaDesde.Year != anio)
					{
						objNodoAC.FechaDesde = fechaPorAnios;
					}
					objZalvovexLabelFechasAnio.Text = "Año: Fecha Desde = " + objNodoAC.FechaDesde.ToShortDateString() + " | Fecha Hasta = " + objNodoAC.FechaHasta.ToShortDateString();
					objZalvovexLabelFechasAnio.Visible = true;

					// This local animation runs only around the three reads.
					Animacion objAnimacion = new Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
					objAnimacion.IniciarAnimacion();

					bcNodoPCC.Clear();
					// The reads take the raw editor dates, not the ranges computed for the labels.
					bcNodoPCC = getCore().readInformeHoja1(obra, objZalvovexDTEditorDesde.DateTime, objZalvovexDTEditorHasta.DateTime);

					bcNodoPCR.Clear();
					bcNodoPCR = getCore().readInformeHoja2(obra, objZalvovexDTEditorDesde.DateTime, objZalvovexDTEditorHasta.DateTime);

					bcNodoAC.Clear();
					// This read takes only the obra code and the Hasta date.
					bcNodoAC = getCore().readAlbaranesCostes(obra.Codigo, objZalvovexDTEditorHasta.DateTime);
					
					objAnimacion.DetenerAnimacion();

				}
				else
				{
					ZalvovexMessageBox.Show("La obra no tiene presupuesto asociado. ");
				}

				// The grids are rebound even when there is no budget, so they show whatever the
				// containers currently hold.
				CargarDatosGrid();
			}
			objZalvovexButtonGenerar.Enabled = true;
			objZalvovexButtonImprimir.Enabled = true;
			return true;
		}

		private bool InputDataOK()
		{
			// Only a missing obra makes this false; the date check below never rejects input.
			bool bRet = true;
			//Verificaciones
			if (obra == null)
			{
				ZalvovexMessageBox.Show("Debe seleccionar una obra", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
				bRet = false;
			}

			//Verificaciones Fechas
			if (bRet)
			{
				// If either date is set, a reversed range is swapped in the editors themselves,
				// leaving Desde no later than Hasta before the reads.
				if (!DateUtil.IsNulo(objZalvovexDTEditorDesde.DateTime) ||
						!DateUtil.IsNulo(objZalvovexDTEditorHasta.DateTime))
				{
					//comprobamos fechas
					if (objZalvovexDTEditorDesde.DateTime > objZalvovexDTEditorHasta.DateTime)
					{
						DateTime fechaAux = new DateTime();
						fechaAux = objZalvovexDTEditorHasta.DateTime;
						objZalvovexDTEditorHasta.DateTime = objZalvovexDTEditorDesde.DateTime;
						objZalvovexDTEditorDesde.DateTime = fechaAux;
					}
				}
			}

			return bRet;
		}

		/// <summary>
		/// Devuelve las fechas correspondias al período entre medidas de producción.
		/// </summary>
		private bool DefinirFechas(NodoAnalisisCostos objNodo, DateTime fechaFrom, DateTime fechaTo)
		{
			// A DateTime of year 1, 1 January, is the "no date" sentinel. It is what the editor
			// gives when no start is entered, and what nextMedProdu and previousMedProdu give when
			// they find nothing.
			DateTime fechaAux = new DateTime();
			DateTime fechaAux1 = new DateTime();
			string sCPrecod = string.Empty;
			// With no budget the method returns false at once, and objNodo is left untouched.
			Presupuesto objPres = getCore().readObraPres(objNodo.Obra);
			if (objPres != null)
			{
				// The budget code is kept on the node and passed to both measurement lookups.
				sCPrecod = objPres.TPreCod;
				objNodo.Presupuesto = sCPrecod;

				// No start date: the period ends at the measurement that nextMedProdu returns for
				// fechaTo. If there is none, the period runs from the origin to today.
				if (fechaFrom.Equals(new DateTime(1, 1, 1)))
				{
					fechaAux = getCore().nextMedProdu(objNodo.Obra, sCPrecod, fechaTo);

					if (fechaAux.Equals(new DateTime(1, 1, 1)))
					{
						objNodo.FechaDesde = fechaFrom;
						objNodo.FechaHasta = DateTime.Today;
						objNodo.CalcularCP = false;
					}
					else
					{
						objNodo.FechaDesde = fechaFrom;
						objNodo.FechaHasta = fechaAux;
					}
				}
				else
				{
					// When fechaFrom has no previous measurement, the period runs from the
					// sentinel to today, and CalcularCP is turned off.
					fechaAux = getCore().previousMedProdu(objNodo.Obra, sCPrecod, fechaFrom);
					if (fechaAux.Equals(new DateTime(1, 1, 1)))
					{
						objNodo.FechaDesde = fechaAux;
						objNodo.FechaHasta = DateTime.Today;
						objNodo.CalcularCP = false;
					}
					else
					{
						// The end of the period comes from the measurement that nextMedProdu
						// returns for fechaTo.
						fechaAux1 = getCore().nextMedProdu(objNodo.Obra, sCPrecod, fechaTo);
						// With no measurement after fechaTo, the period runs from fechaAux to today.
						if (fechaAux1.Equals(new DateTime(1, 1, 1)))
						{
							objNodo.FechaDesde = fechaAux;
							objNodo.FechaHasta = DateTime.Today;
							objNodo.CalcularCP = false;
						}
						else if (fechaAux.Equals(fechaAux1))
						{
							objNodo.FechaDesde = new DateTime(1, 1, 1);
							objNodo.FechaHasta = fechaAux1;
						}
						else
						{
							// In this branch and the one above, CalcularCP is not set, so it keeps
							// whatever value the node already had.
							objNodo.FechaDesde = fechaAux;
							objNodo.FechaHasta = fechaAux1;
						}
					}
				}

				return true;
			}
			else
			{
				return false;
			}
		}

		private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
		{
			UltraGridExcelExporter objUGridExcelExporter = new UltraGridExcelExporter();

			// Attached before any export, so date cells in all three sheets go through
			// ManageCells.
			objUGridExcelExporter.CellExporting += new CellExportingEventHandler(ManageCells);
				

			SaveFileDialog objSaveFileDialog = new SaveFileDialog();
			objSaveFileDialog.Filter = "Ficheros (xls)|*.xls";
			DialogResult dslResult = objSaveFileDialog.ShowDialog();

			// A cancelled dialog or a blank file name writes nothing.
			if (dslResult == DialogResult.OK && objSaveFileDialog.FileName.Trim() != string.Empty)
			{
				Workbook objWorkbook;
				Worksheet worksheet;

				objWorkbook = new Workbook();

				// Export the grid...
				worksheet = objWorkbook.Worksheets.Add("Producción, Certificación y Cobro"); // Create a readable title for the worksheet
				objUGridExcelExporter.Export(this.objUltraGridManagerPCC.Grid, worksheet);

				worksheet = objWorkbook.Worksheets.Add("Producción, Coste y Resultado"); // Create a readable title for the worksheet
				objUGridExcelExporter.Export(this.objUltraGridManagerPCR.Grid, worksheet);

				worksheet = objWorkbook.Worksheets.Add("Albaranes y Costes sin pedido"); // Create a readable title for the worksheet
				objUGridExcelExporter.Export(this.objUltraGridManagerAC.Grid, worksheet);


				// The workbook is saved before the file is opened, so Process.Start below opens
				// the finished file with whatever application the shell associates with it.
				objWorkbook.Save(objSaveFileDialog.FileName);
				objUGridExcelExporter.Dispose();
				System.Diagnostics.Process.Start(objSaveFileDialog.FileName);
			}
		}

		private void ManageCells(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventArgs e)
		{
			if (e.Value is DateTime)
			{
				DateTime fecha = (DateTime)e.Value;

				// Any date in year 100 or year 1 is written out as 1 January of year 1.
				if (fecha.Year == 100 || fecha.Year == 1)
				{
					e.Value = new DateTime(1, 1, 1);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Components and the core are released only on an explicit dispose, and both before
			// the base class cleans up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				releaseCore();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab objUltraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			this.objUltraTabPageControlProductos = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGridInformePCC = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGridInformePCR = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGridInformeAC = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGridDomiciliacionBancaria = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGridRepresentantes = new WelriTor.ZalvovexWinGrid();
			this.objPanel = new System.Windows.Forms.Panel();
			this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelFechasPeriodo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelFechasAnio = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBuscarObra = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCodigoCliente = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDesObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexDTEditorHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
			this.objZalvovexDTEditorDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexTabControlProductos = new WelriTor.ZalvovexTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.objZalvovexLabelEstadoProceso = new WelriTor.ZalvovexLabel();
			this.objUltraTabPageControlProductos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridInformePCC)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridInformePCR)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridInformeAC)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliacionBancaria)).BeginInit();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRepresentantes)).BeginInit();
			this.zalvovexGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTEditorHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTEditorDesde)).BeginInit();
			this.zalvovexGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).BeginInit();
			this.objZalvovexTabControlProductos.SuspendLayout();
			this.SuspendLayout();
			// 
			// objUltraTabPageControlProductos
			// 
			this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexWinGridInformePCC);
			this.objUltraTabPageControlProductos.Location = new System.Drawing.Point(2, 24);
			this.objUltraTabPageControlProductos.Name = "objUltraTabPageControlProductos";
			this.objUltraTabPageControlProductos.Size = new System.Drawing.Size(976, 361);
			// 
			// objZalvovexWinGridInformePCC
			// 
			this.objZalvovexWinGridInformePCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridInformePCC.Clave = false;
			this.objZalvovexWinGridInformePCC.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridInformePCC.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridInformePCC.EventCounter = 0;
			this.objZalvovexWinGridInformePCC.Location = new System.Drawing.Point(3, 3);
			this.objZalvovexWinGridInformePCC.ModificableDiseño = true;
			this.objZalvovexWinGridInformePCC.ModificableHabilitado = true;
			this.objZalvovexWinGridInformePCC.ModificableVisible = false;
			this.objZalvovexWinGridInformePCC.Name = "objZalvovexWinGridInformePCC";
			this.objZalvovexWinGridInformePCC.ZalvovexVisible = true;
			this.objZalvovexWinGridInformePCC.Size = new System.Drawing.Size(970, 355);
			this.objZalvovexWinGridInformePCC.SoloLectura = false;
			this.objZalvovexWinGridInformePCC.TabIndex = 42;
			this.objZalvovexWinGridInformePCC.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridInformePCR);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(976, 361);
			// 
			// objZalvovexWinGridInformePCR
			// 
			this.objZalvovexWinGridInformePCR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridInformePCR.Clave = false;
			this.objZalvovexWinGridInformePCR.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridInformePCR.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridInformePCR.EventCounter = 0;
			this.objZalvovexWinGridInformePCR.Location = new System.Drawing.Point(1, 3);
			this.objZalvovexWinGridInformePCR.ModificableDiseño = true;
			this.objZalvovexWinGridInformePCR.ModificableHabilitado = true;
			this.objZalvovexWinGridInformePCR.ModificableVisible = false;
			this.objZalvovexWinGridInformePCR.Name = "objZalvovexWinGridInformePCR";
			this.objZalvovexWinGridInformePCR.ZalvovexVisible = true;
			this.objZalvovexWinGridInformePCR.Size = new System.Drawing.Size(972, 355);
			this.objZalvovexWinGridInformePCR.SoloLectura = false;
			this.objZalvovexWinGridInformePCR.TabIndex = 7;
			this.objZalvovexWinGridInformePCR.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridInformeAC);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(976, 361);
			// 
			// objZalvovexWinGridInformeAC
			// 
			this.objZalvovexWinGridInformeAC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridInformeAC.Clave = false;
			this.objZalvovexWinGridInformeAC.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridInformeAC.EventCounter = 0;
			this.objZalvovexWinGridInformeAC.Location = new System.Drawing.Point(3, 3);
			this.objZalvovexWinGridInformeAC.ModificableDiseño = true;
			this.objZalvovexWinGridInformeAC.ModificableHabilitado = true;
			this.objZalvovexWinGridInformeAC.ModificableVisible = false;
			this.objZalvovexWinGridInformeAC.Name = "objZalvovexWinGridInformeAC";
			this.objZalvovexWinGridInformeAC.ZalvovexVisible = true;
			this.objZalvovexWinGridInformeAC.Size = new System.Drawing.Size(970, 355);
			this.objZalvovexWinGridInformeAC.SoloLectura = false;
			this.objZalvovexWinGridInformeAC.TabIndex = 2;
			this.objZalvovexWinGridInformeAC.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridDomiciliacionBancaria);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(976, 361);
			// 
			// objZalvovexWinGridDomiciliacionBancaria
			// 
			this.objZalvovexWinGridDomiciliacionBancaria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridDomiciliacionBancaria.Clave = false;
			this.objZalvovexWinGridDomiciliacionBancaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridDomiciliacionBancaria.EventCounter = 0;
			this.objZalvovexWinGridDomiciliacionBancaria.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableDiseño = true;
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableHabilitado = true;
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableVisible = false;
			this.objZalvovexWinGridDomiciliacionBancaria.Name = "objZalvovexWinGridDomiciliacionBancaria";
			this.objZalvovexWinGridDomiciliacionBancaria.ZalvovexVisible = true;
			this.objZalvovexWinGridDomiciliacionBancaria.Size = new System.Drawing.Size(946, 302);
			this.objZalvovexWinGridDomiciliacionBancaria.SoloLectura = false;
			this.objZalvovexWinGridDomiciliacionBancaria.TabIndex = 1;
			this.objZalvovexWinGridDomiciliacionBancaria.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.objZalvovexWinGridRepresentantes);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(976, 361);
			// 
			// objZalvovexWinGridRepresentantes
			// 
			this.objZalvovexWinGridRepresentantes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridRepresentantes.Clave = false;
			this.objZalvovexWinGridRepresentantes.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridRepresentantes.EventCounter = 0;
			this.objZalvovexWinGridRepresentantes.Location = new System.Drawing.Point(8, 131);
			this.objZalvovexWinGridRepresentantes.ModificableDiseño = true;
			this.objZalvovexWinGridRepresentantes.ModificableHabilitado = true;
			this.objZalvovexWinGridRepresentantes.ModificableVisible = false;
			this.objZalvovexWinGridRepresentantes.Name = "objZalvovexWinGridRepresentantes";
			this.objZalvovexWinGridRepresentantes.ZalvovexVisible = true;
			this.objZalvovexWinGridRepresentantes.Size = new System.Drawing.Size(946, 64);
			this.objZalvovexWinGridRepresentantes.SoloLectura = false;
			this.objZalvovexWinGridRepresentantes.TabIndex = 7;
			this.objZalvovexWinGridRepresentantes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objPanel
			// 
			this.objPanel.Location = new System.Drawing.Point(0, 0);
			this.objPanel.Name = "objPanel";
			this.objPanel.Size = new System.Drawing.Size(200, 100);
			this.objPanel.TabIndex = 0;
			// 
			// zalvovexGroupBox2
			// 
			this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexGroupBox2.Clave = false;
			this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonImprimir);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexLabelFechasPeriodo);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexLabelFechasAnio);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonBuscarObra);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorCodObra);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexLabelCodigoCliente);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorDesObra);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexDTEditorHasta);
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel1);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonGenerar);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexDTEditorDesde);
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel3);
			this.zalvovexGroupBox2.Location = new System.Drawing.Point(12, 1);
			this.zalvovexGroupBox2.ModificableDiseño = true;
			this.zalvovexGroupBox2.ModificableHabilitado = true;
			this.zalvovexGroupBox2.ModificableVisible = true;
			this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
			this.zalvovexGroupBox2.ZalvovexVisible = true;
			this.zalvovexGroupBox2.Size = new System.Drawing.Size(992, 82);
			this.zalvovexGroupBox2.SoloLectura = false;
			this.zalvovexGroupBox2.TabIndex = 47;
			this.zalvovexGroupBox2.TabStop = false;
			this.zalvovexGroupBox2.Text = "Parámetros del Informe";
			// 
			// objZalvovexButtonImprimir
			// 
			this.objZalvovexButtonImprimir.Clave = false;
			this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonImprimir.Enabled = false;
			this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(834, 53);
			this.objZalvovexButtonImprimir.ModificableDiseño = true;
			this.objZalvovexButtonImprimir.ModificableHabilitado = true;
			this.objZalvovexButtonImprimir.ModificableVisible = true;
			this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
			this.objZalvovexButtonImprimir.ZalvovexVisible = true;
			this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(115, 23);
			this.objZalvovexButtonImprimir.SoloLectura = false;
			this.objZalvovexButtonImprimir.TabIndex = 16;
			this.objZalvovexButtonImprimir.Text = "Exportar a Excel";
			this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
			// 
			// objZalvovexLabelFechasPeriodo
			// 
			appearance1.TextVAlignAsString = "Middle";
			this.objZalvovexLabelFechasPeriodo.Appearance = appearance1;
			this.objZalvovexLabelFechasPeriodo.Clave = false;
			this.objZalvovexLabelFechasPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechasPeriodo.Location = new System.Drawing.Point(6, 53);
			this.objZalvovexLabelFechasPeriodo.ModificableDiseño = true;
			this.objZalvovexLabelFechasPeriodo.ModificableHabilitado = true;
			this.objZalvovexLabelFechasPeriodo.ModificableVisible = true;
			this.objZalvovexLabelFechasPeriodo.Name = "objZalvovexLabelFechasPeriodo";
			this.objZalvovexLabelFechasPeriodo.ZalvovexVisible = true;
			this.objZalvovexLabelFechasPeriodo.Size = new System.Drawing.Size(377, 23);
			this.objZalvovexLabelFechasPeriodo.SoloLectura = false;
			this.objZalvovexLabelFechasPeriodo.TabIndex = 15;
			this.objZalvovexLabelFechasPeriodo.Visible = false;
			// 
			// objZalvovexLabelFechasAnio
			// 
			appearance2.TextVAlignAsString = "Middle";
			this.objZalvovexLabelFechasAnio.Appearance = appearance2;
			this.objZalvovexLabelFechasAnio.Clave = false;
			this.objZalvovexLabelFechasAnio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechasAnio.Location = new System.Drawing.Point(401, 53);
			this.objZalvovexLabelFechasAnio.ModificableDiseño = true;
			this.objZalvovexLabelFechasAnio.ModificableHabilitado = true;
			this.objZalvovexLabelFechasAnio.ModificableVisible = true;
			this.objZalvovexLabelFechasAnio.Name = "objZalvovexLabelFechasAnio";
			this.objZalvovexLabelFechasAnio.ZalvovexVisible = true;
			this.objZalvovexLabelFechasAnio.Size = new System.Drawing.Size(399, 23);
			this.objZalvovexLabelFechasAnio.SoloLectura = false;
			this.objZalvovexLabelFechasAnio.TabIndex = 14;
			this.objZalvovexLabelFechasAnio.Visible = false;
			// 
			// objZalvovexButtonBuscarObra
			// 
			this.objZalvovexButtonBuscarObra.Clave = false;
			this.objZalvovexButtonBuscarObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarObra.Location = new System.Drawing.Point(160, 24);
			this.objZalvovexButtonBuscarObra.ModificableDiseño = true;
			this.objZalvovexButtonBuscarObra.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarObra.ModificableVisible = true;
			this.objZalvovexButtonBuscarObra.Name = "objZalvovexButtonBuscarObra";
			this.objZalvovexButtonBuscarObra.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarObra.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBuscarObra.SoloLectura = false;
			this.objZalvovexButtonBuscarObra.TabIndex = 2;
			this.objZalvovexButtonBuscarObra.TabStop = false;
			this.objZalvovexButtonBuscarObra.Click += new System.EventHandler(this.objZalvovexButtonBuscarObra_Click);
			// 
			// objZalvovexTextEditorCodObra
			// 
			this.objZalvovexTextEditorCodObra.AutoSize = false;
			this.objZalvovexTextEditorCodObra.Clave = false;
			this.objZalvovexTextEditorCodObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorCodObra.Location = new System.Drawing.Point(88, 24);
			this.objZalvovexTextEditorCodObra.MaxLength = 5;
			this.objZalvovexTextEditorCodObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodObra.Name = "objZalvovexTextEditorCodObra";
			this.objZalvovexTextEditorCodObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodObra.Size = new System.Drawing.Size(62, 20);
			this.objZalvovexTextEditorCodObra.SoloLectura = false;
			this.objZalvovexTextEditorCodObra.TabIndex = 1;
			this.objZalvovexTextEditorCodObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodObra_Leave);
			// 
			// objZalvovexLabelCodigoCliente
			// 
			appearance3.TextVAlignAsString = "Middle";
			this.objZalvovexLabelCodigoCliente.Appearance = appearance3;
			this.objZalvovexLabelCodigoCliente.Clave = false;
			this.objZalvovexLabelCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoCliente.Location = new System.Drawing.Point(6, 25);
			this.objZalvovexLabelCodigoCliente.ModificableDiseño = true;
			this.objZalvovexLabelCodigoCliente.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoCliente.ModificableVisible = true;
			this.objZalvovexLabelCodigoCliente.Name = "objZalvovexLabelCodigoCliente";
			this.objZalvovexLabelCodigoCliente.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoCliente.Size = new System.Drawing.Size(76, 19);
			this.objZalvovexLabelCodigoCliente.SoloLectura = false;
			this.objZalvovexLabelCodigoCliente.TabIndex = 10;
			this.objZalvovexLabelCodigoCliente.Text = "Código Obra";
			// 
			// objZalvovexTextEditorDesObra
			// 
			this.objZalvovexTextEditorDesObra.AutoSize = false;
			this.objZalvovexTextEditorDesObra.Clave = false;
			this.objZalvovexTextEditorDesObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDesObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorDesObra.Enabled = false;
			this.objZalvovexTextEditorDesObra.Location = new System.Drawing.Point(190, 24);
			this.objZalvovexTextEditorDesObra.MaxLength = 40;
			this.objZalvovexTextEditorDesObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDesObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDesObra.ModificableVisible = false;
			this.objZalvovexTextEditorDesObra.Name = "objZalvovexTextEditorDesObra";
			this.objZalvovexTextEditorDesObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDesObra.Size = new System.Drawing.Size(193, 20);
			this.objZalvovexTextEditorDesObra.SoloLectura = false;
			this.objZalvovexTextEditorDesObra.TabIndex = 3;
			this.objZalvovexTextEditorDesObra.TabStop = false;
			// 
			// objZalvovexDTEditorHasta
			// 
			this.objZalvovexDTEditorHasta.Clave = false;
			this.objZalvovexDTEditorHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDTEditorHasta.Location = new System.Drawing.Point(694, 24);
			this.objZalvovexDTEditorHasta.ModificableDiseño = true;
			this.objZalvovexDTEditorHasta.ModificableHabilitado = true;
			this.objZalvovexDTEditorHasta.ModificableVisible = true;
			this.objZalvovexDTEditorHasta.Name = "objZalvovexDTEditorHasta";
			this.objZalvovexDTEditorHasta.ZalvovexVisible = true;
			this.objZalvovexDTEditorHasta.Size = new System.Drawing.Size(106, 21);
			this.objZalvovexDTEditorHasta.SoloLectura = false;
			this.objZalvovexDTEditorHasta.TabIndex = 5;
			// 
			// zalvovexLabel1
			// 
			appearance4.TextVAlignAsString = "Middle";
			this.zalvovexLabel1.Appearance = appearance4;
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(609, 23);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(79, 23);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 10;
			this.zalvovexLabel1.Text = "Fecha Hasta";
			// 
			// objZalvovexButtonGenerar
			// 
			this.objZalvovexButtonGenerar.Clave = false;
			this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(834, 23);
			this.objZalvovexButtonGenerar.ModificableDiseño = true;
			this.objZalvovexButtonGenerar.ModificableHabilitado = true;
			this.objZalvovexButtonGenerar.ModificableVisible = true;
			this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
			this.objZalvovexButtonGenerar.ZalvovexVisible = true;
			this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(115, 23);
			this.objZalvovexButtonGenerar.SoloLectura = false;
			this.objZalvovexButtonGenerar.TabIndex = 6;
			this.objZalvovexButtonGenerar.Text = "Generar [F2]";
			this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
			// 
			// objZalvovexDTEditorDesde
			// 
			this.objZalvovexDTEditorDesde.Clave = false;
			this.objZalvovexDTEditorDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDTEditorDesde.Location = new System.Drawing.Point(486, 24);
			this.objZalvovexDTEditorDesde.ModificableDiseño = true;
			this.objZalvovexDTEditorDesde.ModificableHabilitado = true;
			this.objZalvovexDTEditorDesde.ModificableVisible = true;
			this.objZalvovexDTEditorDesde.Name = "objZalvovexDTEditorDesde";
			this.objZalvovexDTEditorDesde.ZalvovexVisible = true;
			this.objZalvovexDTEditorDesde.Size = new System.Drawing.Size(106, 21);
			this.objZalvovexDTEditorDesde.SoloLectura = false;
			this.objZalvovexDTEditorDesde.TabIndex = 4;
			// 
			// zalvovexLabel3
			// 
			appearance5.TextVAlignAsString = "Middle";
			this.zalvovexLabel3.Appearance = appearance5;
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(401, 23);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(79, 23);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 10;
			this.zalvovexLabel3.Text = "Fecha Desde";
			// 
			// zalvovexGroupBox1
			// 
			this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexGroupBox1.Clave = false;
			this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTabControlProductos);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelEstadoProceso);
			this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 89);
			this.zalvovexGroupBox1.ModificableDiseño = true;
			this.zalvovexGroupBox1.ModificableHabilitado = true;
			this.zalvovexGroupBox1.ModificableVisible = true;
			this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
			this.zalvovexGroupBox1.ZalvovexVisible = true;
			this.zalvovexGroupBox1.Size = new System.Drawing.Size(992, 439);
			this.zalvovexGroupBox1.SoloLectura = false;
			this.zalvovexGroupBox1.TabIndex = 46;
			this.zalvovexGroupBox1.TabStop = false;
			this.zalvovexGroupBox1.Text = "Informe";
			// 
			// objZalvovexTabControlProductos
			// 
			this.objZalvovexTabControlProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTabControlProductos.Clave = false;
			this.objZalvovexTabControlProductos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabSharedControlsPage1);
			this.objZalvovexTabControlProductos.Controls.Add(this.objUltraTabPageControlProductos);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl1);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl2);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl3);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl6);
			this.objZalvovexTabControlProductos.Location = new System.Drawing.Point(6, 19);
			this.objZalvovexTabControlProductos.ModificableDiseño = true;
			this.objZalvovexTabControlProductos.ModificableHabilitado = true;
			this.objZalvovexTabControlProductos.ModificableVisible = true;
			this.objZalvovexTabControlProductos.Name = "objZalvovexTabControlProductos";
			this.objZalvovexTabControlProductos.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.objZalvovexTabControlProductos.ZalvovexVisible = true;
			this.objZalvovexTabControlProductos.Size = new System.Drawing.Size(980, 387);
			this.objZalvovexTabControlProductos.SoloLectura = false;
			this.objZalvovexTabControlProductos.TabIndex = 44;
			ultraTab8.Key = "PROCECO";
			ultraTab8.TabPage = this.objUltraTabPageControlProductos;
			ultraTab8.Text = "Producción, Certificación y Cobro";
			ultraTab9.Key = "PROCORE";
			ultraTab9.TabPage = this.ultraTabPageControl1;
			ultraTab9.Text = "Producción, Coste y Resultado";
			ultraTab10.Key = "AlbCos";
			ultraTab10.TabPage = this.ultraTabPageControl2;
			ultraTab10.Text = "Albaranes y Costes sin pedido";
			ultraTab11.Key = "Desfases";
			ultraTab11.TabPage = this.ultraTabPageControl3;
			ultraTab11.Text = "Cuadro de Desfases";
			ultraTab11.Visible = false;
			objUltraTab10.Key = "Existencias";
			objUltraTab10.TabPage = this.ultraTabPageControl6;
			objUltraTab10.Text = "Existencias";
			objUltraTab10.Visible = false;
			this.objZalvovexTabControlProductos.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            objUltraTab10});
			this.objZalvovexTabControlProductos.TabStop = false;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(976, 361);
			// 
			// objZalvovexLabelEstadoProceso
			// 
			this.objZalvovexLabelEstadoProceso.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance6.TextHAlignAsString = "Left";
			this.objZalvovexLabelEstadoProceso.Appearance = appearance6;
			this.objZalvovexLabelEstadoProceso.Clave = false;
			this.objZalvovexLabelEstadoProceso.ColorDeFondo = System.Drawing.Color.Empty;
			appearance13.TextHAlignAsString = "Left";
			this.objZalvovexLabelEstadoProceso.HotTrackAppearance = appearance13;
			this.objZalvovexLabelEstadoProceso.Location = new System.Drawing.Point(17, 426);
			this.objZalvovexLabelEstadoProceso.ModificableDiseño = true;
			this.objZalvovexLabelEstadoProceso.ModificableHabilitado = true;
			this.objZalvovexLabelEstadoProceso.ModificableVisible = true;
			this.objZalvovexLabelEstadoProceso.Name = "objZalvovexLabelEstadoProceso";
			this.objZalvovexLabelEstadoProceso.ZalvovexVisible = true;
			this.objZalvovexLabelEstadoProceso.Size = new System.Drawing.Size(136, 18);
			this.objZalvovexLabelEstadoProceso.SoloLectura = false;
			this.objZalvovexLabelEstadoProceso.TabIndex = 43;
			this.objZalvovexLabelEstadoProceso.Text = "Cargando Información .....";
			this.objZalvovexLabelEstadoProceso.Visible = false;
			// 
			// InfProdCertifCobroBoundForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(1016, 531);
			this.Controls.Add(this.zalvovexGroupBox2);
			this.Controls.Add(this.zalvovexGroupBox1);
			this.Name = "InfProdCertifCobroBoundForm";
			this.Text = "Análisis de Obra";
			this.objUltraTabPageControlProductos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridInformePCC)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridInformePCR)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridInformeAC)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliacionBancaria)).EndInit();
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRepresentantes)).EndInit();
			this.zalvovexGroupBox2.ResumeLayout(false);
			this.zalvovexGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTEditorHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTEditorDesde)).EndInit();
			this.zalvovexGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).EndInit();
			this.objZalvovexTabControlProductos.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}

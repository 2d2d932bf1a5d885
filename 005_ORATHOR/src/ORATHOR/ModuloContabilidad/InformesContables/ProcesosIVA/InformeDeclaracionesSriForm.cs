/*
 * Windows Forms screen that loads one company's purchase, sales and cancelled-sales records for a
 * chosen month into three grids, then writes an XML declaration file from them. On load, each grid
 * is styled, bound to its own DataTable and given its columns. Refresh (F5) queries the core
 * service and fills the grids by position through loadRows. Generate (F2) builds purchase details
 * from grid rows flagged "S", reads grouped sales and cancellations straight from the core
 * service, and passes everything to XmlCreator. The AR/REOC radio pair controls which tabs are
 * enabled, which grids are reloaded, the file-name prefix, the XML builder and when processed
 * records are marked.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros;

using Infragistics.Excel;

using WelriTor;
using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using IxraRex;
using Zalvovex.Interfaces.Util;


namespace ORATHOR.ModuloContabilidad.InformesContables.ProcesosIVA
{
	/// <summary>
	/// Descripción breve de InformeDeclaracionesSriForm.
	/// </summary>
	public class InformeDeclaracionesSriForm : FormKey, IScreenId, NormalWindow
	{
		/// <summary>
		/// These values must equal the Key values given to the three tabs in InitializeComponent,
		/// because the export menu handler switches on the active tab's key; renaming a tab key
		/// without changing these constants makes that export silently do nothing.
		/// </summary>
		private const string TAB_COMPRAS = "0"; 
		private const string TAB_VENTAS = "1";
		private const string TAB_ANULACION_VENTAS = "2";

		/// <summary>
		/// Created lazily by getCore on first use and then reused for every query and write on this
		/// screen.
		/// </summary>
		private ICore coreFactory;

		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_Filtros;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_Datos;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_Acciones;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditor_Anio;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditor_Mes;
		private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		/// <summary>
		/// Its Checked value is passed as the boolean filter to the three ByFilter queries in F5;
		/// the grouped queries in F2 always pass false instead.
		/// </summary>
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditor;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		/// <summary>
		/// Tabs are added in the order Compras, Ventas, Anulaciones with keys "0", "1", "2", so the
		/// radio handlers' index 1 and 2 and the export handler's keys refer to the same tabs.
		/// </summary>
		private WelriTor.ZalvovexTabControl objZalvovexTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		/// <summary>
		/// The only grid that generation reads from: generarCompras walks its rows and reads cells
		/// by column key.
		/// </summary>
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_Compras;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_Ventas;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_AnulacionVentas;
		/// <summary>
		/// Read-only, so the folder dialog behind the Ruta button is the only way it gets a value;
		/// F2 refuses to generate while it is empty.
		/// </summary>
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Ruta;
		private WelriTor.ZalvovexButton objZalvovexButton_Ruta;
		private WelriTor.ZalvovexLabel zalvovexLabel4;
		/// <summary>
		/// Its Enabled state is also the gate for F2, so the F2 key does nothing until a refresh
		/// has found rows.
		/// </summary>
		private WelriTor.ZalvovexButton objZalvovexButton_Generar;
		/// <summary>
		/// Read-only; filled by calcularNombreArchivoXML on refresh, cleared by either radio
		/// handler, and recomputed by F2 if empty.
		/// </summary>
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Nombre;
		private WelriTor.ZalvovexLabel zalvovexLabel5;
		private WelriTor.ZalvovexButton objZalvovexButton_Salir;
		private ErrorProvider errorProvider;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexLabel zalvovexLabel6;
		/// <summary>
		/// Its Code selects the company for every core query and write; its Text only feeds the
		/// label shown in the generation dialog.
		/// </summary>
		private ZalvovexDomainComboBox objZalvovexDomainComboBox_Empresa;
		/// <summary>
		/// Each table is bound as its grid's DataSource on load, cleared by loadRows before each
		/// refill, and wrapped in a DataSet only when exported.
		/// </summary>
		private System.Data.DataTable dtCompras = new System.Data.DataTable("Compras");
		private System.Data.DataTable dtVentas = new System.Data.DataTable("Ventas");
		private System.Data.DataTable dtAnulacionVentas = new System.Data.DataTable("AnulacionVentas");
		private ContextMenuStrip objContextMenuStrip;
		private ToolStripMenuItem exportarAToolStripMenuItem;
		/// <summary>
		/// AR starts checked; the pair decides the file prefix, which grids F5 reloads, which
		/// XmlCreator method runs and whether purchase rows are marked one by one inside
		/// generarCompras.
		/// </summary>
		private System.Windows.Forms.RadioButton objRadioButtonREOC;
		private System.Windows.Forms.RadioButton objRadioButtonAR;


		#region Public 

		/// <summary>
		/// Constructor
		/// </summary>
		public InformeDeclaracionesSriForm()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			//
			// Regionalizacion//
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles( this, "0400246", DatosUser.Idioma );
			// Id de pantalla//
			setScreenId();
		}

		/// <summary>
		/// Builds the screen id from the module code and screen code and appends its string form to
		/// the window title.
		/// </summary>
		public void setScreenId()
		{
			ScreenId oScreenId = new ScreenId( "04", "0400246" );
			this.Text += oScreenId;
		}

		/// <summary>
		/// Devuelve el core-factory que permite conectar
		/// </summary>
		/// <returns></returns>
		public VelvoRia.Core.ICore getCore()
		{
			// The first call creates the core through the factory; later calls return that same
			// instance.
			if ( coreFactory == null )
				coreFactory = VelvoRia.Core.CoreFactory.createCore();
			return coreFactory;
		}

		/// <summary>
		/// Exposes the form's error provider, whose ContainerControl is this form.
		/// </summary>
		public ErrorProvider getErrorProvider()
		{
			return errorProvider;
		}

		#endregion

		#region Private

		/// <summary>
		/// Runs once at load: images and month/year combos first, then grid styling, then each grid
		/// is bound to its table before its columns are added.
		/// </summary>
		private void InformeDeclaracionesSriForm_Load( object sender, System.EventArgs e )
		{
			this.cargarImagenes();
			this.cargarCombos();

			this.inicializarAparienciaWinGrid(this.objZalvovexWinGrid_Compras);
			this.inicializarAparienciaWinGrid(this.objZalvovexWinGrid_Ventas);
			this.inicializarAparienciaWinGrid(this.objZalvovexWinGrid_AnulacionVentas);
						
			// After binding, rows added through the grid in loadRows land in this table, which is
			// what the Excel export later reads.
			this.objZalvovexWinGrid_Compras.DataSource = this.dtCompras;
			this.loadColumnsCompras();

			this.objZalvovexWinGrid_Ventas.DataSource = this.dtVentas;
			this.loadColumnsVentas();

			this.objZalvovexWinGrid_AnulacionVentas.DataSource = this.dtAnulacionVentas;
			this.loadColumnsAnulacionVentas();
		}

		#region Cargar imagenes/combos, calcular nombre fichero, inicializar elementos winGrid y cargar rows

		private void cargarImagenes()
		{
			this.Icon = Imagenes.GetIconoEjecutable();
			this.objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			this.objZalvovexButton_Ruta.Appearance.Image = Imagenes.GetImagenFolder();
			this.objZalvovexButton_Salir.Appearance.Image = Imagenes.GetBotonSalir();
		}

		private void cargarCombos()
		{
			// F5 and F2 parse each selected item's DataValue with int.Parse, so every item these
			// helpers load must carry an integer value.
			Combos.CargarComboMesInformesSRI( ref this.objZalvovexComboEditor_Mes );
			Combos.CargarComboAnioInformesSRI( ref this.objZalvovexComboEditor_Anio );
		}

		/// <summary>
		/// Builds the suggested file name from the radio choice and the system clock, not from the
		/// month and year selected in the combos. For example, with AR checked and the clock in
		/// month 7, the result is "AT07" followed by the four-digit year and ".XML"; with REOC it
		/// starts with "REOC07".
		/// </summary>
		private string calcularNombreArchivoXML()
		{
			string nombre = string.Empty;

			if(this.objRadioButtonAR.Checked)
				nombre += "AT";
			else
				nombre += "REOC";

			// PadLeft turns single-digit months into two characters, so month 7 gives "07" and
			// month 11 stays "11".
			nombre += System.DateTime.Now.Month.ToString().PadLeft( 2, '0' );
			nombre += System.DateTime.Now.Year.ToString().PadLeft( 4, '0' );
                    
			nombre += ".XML";

			return nombre;
		}

		/// <summary>
		/// Applies the same group-by, filtering, summary and colour settings to any of the three
		/// grids. The grid's caption is hidden, so the fixed "Compras" text set here is not
		/// displayed.
		/// </summary>
		private void inicializarAparienciaWinGrid(ZalvovexWinGrid objWinGrid)
		{
			objWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy; 
			objWinGrid.DisplayLayout.GroupByBox.Prompt = "arrastre una columna aquí";
			objWinGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free; 
			objWinGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom; 
			objWinGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True; 
			objWinGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			objWinGrid.DisplayLayout.UseFixedHeaders = true; 
			objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.Color.White; 
			objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.Color.LightSteelBlue; 
			objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
			objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = System.Drawing.Color.White; 
			objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = System.Drawing.Color.LightSteelBlue; 
			objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
			objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = System.Drawing.Color.Blue; 
			objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True; 
			objWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			objWinGrid.Text = "Compras";
			objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.DodgerBlue; 
			objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = System.Drawing.Color.AliceBlue; 
			objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
			objWinGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.LightSteelBlue; 
			objWinGrid.DisplayLayout.Appearance.BackColor2 = System.Drawing.Color.White; 
			objWinGrid.DisplayLayout.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical; 
			objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent; 
			objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = System.Drawing.Color.LightSteelBlue; 
			objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent; 
			objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(239, 251, 252); 
			objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex; 
			// Stops users from editing cells, so the values that generation reads are the ones the
			// core returned.
			objWinGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False; 
			// Cancels every row deletion raised through this event and suppresses the confirmation
			// prompt, so the user cannot remove rows from a loaded grid.
			objWinGrid.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(delegate (System.Object o, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e){e.Cancel = true;e.DisplayPromptMsg = false;});
		}

		/// <summary>
		/// Replaces a grid's contents with the given string rows. Values are assigned by position:
		/// cell n of each new row gets row[n], so each inner array must supply one entry per band
		/// column, in the order the loadColumns method declared them. A shorter array throws
		/// IndexOutOfRangeException, which is caught and shown in a FormException.
		/// </summary>
		private void loadRows(ZalvovexWinGrid objWinGrid, string[][] rows, DataTable dtTable)
		{
			try
			{
				// Clearing the bound table first empties the data source before new rows are
				// added.
				dtTable.Clear();

				// BeginUpdate suspends grid painting while rows are removed and added; EndUpdate
				// below resumes it.
				objWinGrid.BeginUpdate();
                    
				int index = 0;

				// Deletes from the last row to the first, so removing a row never shifts the
				// indexes still to be visited.
				for(int i=objWinGrid.DisplayLayout.Rows.Count-1;i>=0;i--)
					objWinGrid.DisplayLayout.Rows[i].Delete(false);

				foreach(string[] row in rows)
				{
					// Adds a new row to the first band, which is bound to dtTable, so the table
					// gains the row too.
					Infragistics.Win.UltraWinGrid.UltraGridRow oUltraGridRow = objWinGrid.DisplayLayout.Bands[0].AddNew();

					foreach(Infragistics.Win.UltraWinGrid.UltraGridCell cell in oUltraGridRow.Cells)
						cell.Value = row[index++];

					// Resets the position counter so the next array fills its row from the first
					// cell again.
					index = 0;
				}

				objWinGrid.EndUpdate();
			}
			catch(System.Exception excepcion)
			{
				FormException oFormException = new FormException(excepcion);
				oFormException.Show();
			}
		}

		#endregion

		#region Generación Documento Excel

		/// <summary>
		/// A DataTable can belong to only one DataSet, and adding it to a second one throws. For
		/// that reason the DataSet the table already belongs to is returned when there is one, and
		/// a new DataSet named "Declaraciones SRI" is created only the first time.
		/// </summary>
		private static DataSet DataSetDe(DataTable dt)
		{
			if(dt.DataSet != null)
				return dt.DataSet;
			DataSet oDataSet = new DataSet("Declaraciones SRI");
			oDataSet.Tables.Add(dt);
			return oDataSet;
		}

		/// <summary>
		/// Each export wraps the form's table in a DataSet and hands sheet 0 to the grid's export
		/// routine. The grid stays bound to the DataSet made at the first export, so later exports
		/// reuse it.
		/// </summary>
		private void genererarXlsCompras()
		{
			this.objZalvovexWinGrid_Compras.ExportarGrid(DataSetDe(this.dtCompras), 0); 
		}

		private void genererarXlsVentas()
		{
			this.objZalvovexWinGrid_Ventas.ExportarGrid(DataSetDe(this.dtVentas), 0); 
		}

		private void genererarXlsAnulaciones()
		{
			this.objZalvovexWinGrid_AnulacionVentas.ExportarGrid(DataSetDe(this.dtAnulacionVentas), 0); 
		}

		#endregion

		#region Cargar Funciones/Procedimientos Compras/Ventas/AnulacionVentas

		/// <summary>
		/// The first argument of each call is the column key. generarCompras and F2 read purchase
		/// cells by these keys, so renaming one breaks generation. The declaration order must match
		/// the order of values in each array returned by getComprasByFilter, because loadRows fills
		/// cells by position.
		/// </summary>
		private void loadColumnsCompras()
		{
			this.objZalvovexWinGrid_Compras.addColumn("FSEMIBCOD", "Empresa", Infragistics.Win.HAlign.Left, "c", 70);
			this.objZalvovexWinGrid_Compras.addColumn("FSORDEN", "Nº Orden", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("FSFEC", "F. Factura", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCPRO", "Proveedor ", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCNRO", "Nº Factura", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCSUSTRIB", "Id. Sust. Trib.", Infragistics.Win.HAlign.Left, "c", 130);
			this.objZalvovexWinGrid_Compras.addColumn("RCDEVIVA", "Devolución IVA", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCTIPOPR", "Tipo Prov.", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCIDPR", "Nº Prov.", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCCODTC", "Tipo Comprobante", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Compras.addColumn("RCFECREG", "F. Reg. Contable", Infragistics.Win.HAlign.Left, "c", 130);
			this.objZalvovexWinGrid_Compras.addColumn("RCCVESTNRO", "Nº Serie", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCCVPENRO", "Nº Serie Emisor", Infragistics.Win.HAlign.Left, "c", 130);
			this.objZalvovexWinGrid_Compras.addColumn("RCCVSEC", "Nº Secuencial", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCCVFEC", "F. Emisión", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCCVAUT", "Nº Autorización", Infragistics.Win.HAlign.Left, "c", 130);
			this.objZalvovexWinGrid_Compras.addColumn("RCCVFCAD", "F. Caducidad", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCBICERO", "Base Imp. 0%", Infragistics.Win.HAlign.Right, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCBIGIVA", "Base Imp. IVA", Infragistics.Win.HAlign.Right, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCCPORIVA", " Cod. % IVA", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCMONTOIVA", "Monto IVA", Infragistics.Win.HAlign.Right, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCMONIVABC", "Transf. Bienes", Infragistics.Win.HAlign.Right, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCCRETIVABC", "Cod. % Ret IVA", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Compras.addColumn("RCMRETIVABC", "Monto Ret. IVA", Infragistics.Win.HAlign.Right, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCMONIVASER", "Prestación Servicios", Infragistics.Win.HAlign.Right, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCCRETIVASER", "Cod. % Ret IVA", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Compras.addColumn("RCRENTABI", "Base Imp. Renta", Infragistics.Win.HAlign.Right, "c", 140);
			this.objZalvovexWinGrid_Compras.addColumn("RCRENTAPOR", "% Ret. Renta", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCRENTAMON", "Monto Ret. Renta", Infragistics.Win.HAlign.Right, "c", 140);
			this.objZalvovexWinGrid_Compras.addColumn("RCRENTANRORET", "Nº Serie Comp. Ret.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCRENTASEC", "Nº Sec. Comp. Ret.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCCOMPRETAUT", "Nº Auto. Comp. Ret.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCCOMPRETFE", "F. Emi. Comp. Ret.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCCOMPMODTIPO", "Cod. Comp. Mod.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCCOMPMODNRO", "Nº Serie Comp. Mod.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCCOMPMODSEC", "Nº Sec. Comp. Mod.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCCOMPMODAUT", "Nº Aut. Comp. Mod.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RCFECHAANULAC", "F. Anul. Comp.", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Compras.addColumn("RCFECHAEMISION", "F. Emisión", Infragistics.Win.HAlign.Left, "c", 110);
			this.objZalvovexWinGrid_Compras.addColumn("RSEJERIVA", "Ej. Cont. Ret.", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RSASIRIVA", "Asiento Cont. Ret.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Compras.addColumn("RSEJERIRPF", "Ej. Cont. IRPF", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RSASIRIRPF", "Asiento Cont. IRPF", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Compras.addColumn("RCMRETIVASER", "Ret. Servicios", Infragistics.Win.HAlign.Right, "c", 120);
			// This column and RCCOMPMODEST share a caption but are different keys; generarCompras
			// sends the first to the retention establishment and the second to the
			// modified-document establishment.
			this.objZalvovexWinGrid_Compras.addColumn("RCRENTAEST", "Nº Serie Est.", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCCOMPMODEST", "Nº Serie Est.", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Compras.addColumn("RCRENTACON", "RcRentaCon", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Compras.addColumn("RCINFORMARSRI", "Informar SRI", Infragistics.Win.HAlign.Left, "c", 110);
		}

		/// <summary>
		/// Turns each purchase grid row whose RCINFORMARSRI cell is "S" into a DetalleCompra,
		/// copying the trimmed cell texts, and returns them in grid order. In REOC mode it also
		/// calls the core for every included row before returning, and that happens before F2
		/// writes any file.
		/// </summary>
		private ArrayList generarCompras(string rucContador)
		{
			ArrayList aDetalleCompras = new ArrayList();

			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow in this.objZalvovexWinGrid_Compras.Rows)
			{
				// The comparison is exact after Trim, so "s", "N" or an empty cell leave the row
				// out of the declaration.
				if(ultraGridRow.Cells["RCINFORMARSRI"].Text.Trim() == "S")
				{
					DetalleCompra oDetalleCompra = new DetalleCompra();

					Infragistics.Win.UltraWinGrid.CellsCollection oCellsCollection = ultraGridRow.Cells;

					oDetalleCompra.setCodSustento(oCellsCollection["RCSUSTRIB"].Text.Trim());
					oDetalleCompra.setDevIva(oCellsCollection["RCDEVIVA"].Text.Trim());
					oDetalleCompra.setTpIdProv(oCellsCollection["RCTIPOPR"].Text.Trim());
					oDetalleCompra.setIdProv(oCellsCollection["RCIDPR"].Text.Trim());
					oDetalleCompra.setTipoComprobante(oCellsCollection["RCCODTC"].Text.Trim());
					oDetalleCompra.setFechaRegistro(oCellsCollection["RCFECREG"].Text.Trim());
					oDetalleCompra.setEstablecimiento(oCellsCollection["RCCVESTNRO"].Text.Trim());
					oDetalleCompra.setPuntoEmision(oCellsCollection["RCCVPENRO"].Text.Trim());
					oDetalleCompra.setSecuencial(oCellsCollection["RCCVSEC"].Text.Trim());
					oDetalleCompra.setFechaEmision(oCellsCollection["RCCVFEC"].Text.Trim());
					oDetalleCompra.setAutorizacion(oCellsCollection["RCCVAUT"].Text.Trim());
					oDetalleCompra.setFechaCaducidad(oCellsCollection["RCCVFCAD"].Text.Trim());
					oDetalleCompra.setBaseImponible(oCellsCollection["RCBICERO"].Text.Trim());
					oDetalleCompra.setBaseImpGrav(oCellsCollection["RCBIGIVA"].Text.Trim());
					oDetalleCompra.setPorcentajeIva(oCellsCollection["RCCPORIVA"].Text.Trim());
					oDetalleCompra.setMontoIva(oCellsCollection["RCMONTOIVA"].Text.Trim());
					// ICE base, percentage and amount are fixed zero strings and are not read from
					// the grid.
					oDetalleCompra.setBaseImpIce("0.00");
					oDetalleCompra.setPorcentajeIce("0");
					oDetalleCompra.setMontoIce("0.00");

					oDetalleCompra.setMontoIvaBienes(oCellsCollection["RCMONIVABC"].Text.Trim());
					oDetalleCompra.setPorRetBienes(oCellsCollection["RCCRETIVABC"].Text.Trim());
					oDetalleCompra.setValorRetBienes(oCellsCollection["RCMRETIVABC"].Text.Trim());

					oDetalleCompra.setMontoIvaServicios(oCellsCollection["RCMONIVASER"].Text.Trim());
					oDetalleCompra.setPorRetServicios(oCellsCollection["RCCRETIVASER"].Text.Trim());
					oDetalleCompra.setValorRetServicios(oCellsCollection["RCMRETIVASER"].Text.Trim());

					// A fresh empty list is set before the optional Air entry, so getAirs() below
					// always returns a list to add to.
					oDetalleCompra.setAirs(new ArrayList());

					decimal baseImpRenta = 0;
					// An Air entry is added only when RCRENTABI parses as a decimal under the
					// current culture and is not zero. For example, "150.00" adds one entry;
					// "0.00", an empty cell or non-numeric text add none, leaving the Airs list
					// empty.
					if(decimal.TryParse(oCellsCollection["RCRENTABI"].Text.Trim(), out baseImpRenta) && baseImpRenta != 0)
					{
						Air oAir = new Air();

						oAir.setCodRetAir(oCellsCollection["RCRENTACON"].Text.Trim());
						oAir.setBaseImpAir(oCellsCollection["RCRENTABI"].Text.Trim());
						// The Air entry repeats the row's 0% and taxed bases from RCBICERO and
						// RCBIGIVA, and its non-taxed base is always "0".
						oAir.setBaseImponible(oCellsCollection["RCBICERO"].Text.Trim());
						oAir.setBaseImpGrav(oCellsCollection["RCBIGIVA"].Text.Trim());
						oAir.setBaseImpNoGrav("0");
						oAir.setPorcentajeAir(oCellsCollection["RCRENTAPOR"].Text.Trim());
						oAir.setValRetAir(oCellsCollection["RCRENTAMON"].Text.Trim());
				
						oDetalleCompra.getAirs().Add(oAir);
					}

					// Retention-voucher and modified-document fields are copied whether or not an
					// Air entry was added.
					oDetalleCompra.setEstabRetencion1(oCellsCollection["RCRENTAEST"].Text.Trim());
					oDetalleCompra.setPtoEmiRetencion1(oCellsCollection["RCRENTANRORET"].Text.Trim());
					oDetalleCompra.setSecRetencion1(oCellsCollection["RCRENTASEC"].Text.Trim());
					oDetalleCompra.setAutRetencion1(oCellsCollection["RCCOMPRETAUT"].Text.Trim());
					oDetalleCompra.setFechaEmiRet1(oCellsCollection["RCCOMPRETFE"].Text.Trim());
					oDetalleCompra.setDocModificado(oCellsCollection["RCCOMPMODTIPO"].Text.Trim());
					oDetalleCompra.setFechaEmiModificado(oCellsCollection["RCFECHAEMISION"].Text.Trim());
					oDetalleCompra.setEstabModificado(oCellsCollection["RCCOMPMODEST"].Text.Trim());
					oDetalleCompra.setPtoEmiModificado(oCellsCollection["RCCOMPMODNRO"].Text.Trim());
					oDetalleCompra.setSecModificado(oCellsCollection["RCCOMPMODSEC"].Text.Trim());
					oDetalleCompra.setAutModificado(oCellsCollection["RCCOMPMODAUT"].Text.Trim());

					aDetalleCompras.Add(oDetalleCompra);

					// In REOC mode each included row is passed to the core using its company,
					// order and date cells. int.Parse or Convert.ToDateTime throws on malformed
					// text, which ends the loop and reaches F2's catch. Rows handled before that
					// point have already been sent to the core, and no file is written.
					if(this.objRadioButtonREOC.Checked)
						this.getCore().updateDeclaracionesSriX(oCellsCollection["FSEMIBCOD"].Text.Trim(),int.Parse(oCellsCollection["FSORDEN"].Text.Trim()),System.Convert.ToDateTime(oCellsCollection["FSFEC"].Text.Trim()));
				}
			}

			return aDetalleCompras;
		}

		/// <summary>
		/// Column keys and order must match the arrays from getVentasByFilter, since loadRows
		/// assigns by position. This grid is only displayed and exported: generation takes sales
		/// from getVentasGroupByFilter, not from these rows or their RRINFORMARSRI flag.
		/// </summary>
		private void loadColumnsVentas()
		{
			this.objZalvovexWinGrid_Ventas.addColumn("FREMIBCOD", "Empresa", Infragistics.Win.HAlign.Left, "c", 70);
			this.objZalvovexWinGrid_Ventas.addColumn("FRNRO", "Nº Factura", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Ventas.addColumn("FRSER", "Serie", Infragistics.Win.HAlign.Left, "c", 70);
			this.objZalvovexWinGrid_Ventas.addColumn("FRFEC", "F. Factura", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Ventas.addColumn("RRTIP", "Tipo", Infragistics.Win.HAlign.Left, "c", 80);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCLI", "Cliente", Infragistics.Win.HAlign.Left, "c", 80);
			this.objZalvovexWinGrid_Ventas.addColumn("RRNOM", "Nombre", Infragistics.Win.HAlign.Left, "c", 250);
			this.objZalvovexWinGrid_Ventas.addColumn("RRNIF", "NIF", Infragistics.Win.HAlign.Left, "c", 80);
			this.objZalvovexWinGrid_Ventas.addColumn("RRSUSTRIB", "Id. Sust. Trib.", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Ventas.addColumn("RRDEVIVA", "Devolución IVA", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Ventas.addColumn("RRTIPOCL", "Tipo Cliente", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCODTC", "Cod. TC", Infragistics.Win.HAlign.Left, "c", 80);
			this.objZalvovexWinGrid_Ventas.addColumn("RRFECREG", "F. Registro", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Ventas.addColumn("RRNROCOMP", "Nº Comprobantes", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCVESTNRO", "Nº Serie", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCVPENRO", "Nº Serie Emi.", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCVSEC", "Nº Secuencial", Infragistics.Win.HAlign.Left, "c", 130);
			this.objZalvovexWinGrid_Ventas.addColumn("RRBICERO", "Base Imp. 0%", Infragistics.Win.HAlign.Right, "c", 130);
			this.objZalvovexWinGrid_Ventas.addColumn("RRIVAPRES", "IVA Presuntivo", Infragistics.Win.HAlign.Left, "c", 130);
			this.objZalvovexWinGrid_Ventas.addColumn("RRBIGIVA", "Base Imp. IVA", Infragistics.Win.HAlign.Right, "c", 130);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCPORIVA", "Cod. % IVA", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Ventas.addColumn("RRMONTOIVA", "Monto IVA", Infragistics.Win.HAlign.Right, "c", 100);
			this.objZalvovexWinGrid_Ventas.addColumn("RRMONIVABC", "Monto IVA BC", Infragistics.Win.HAlign.Right, "c", 130);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCRETIVABC", "Cod. % Ret. IVA BC", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Ventas.addColumn("RRMRETIVABC", "Monto Ret. IVA BC", Infragistics.Win.HAlign.Right, "c", 150);
			this.objZalvovexWinGrid_Ventas.addColumn("RRMONIVASER", "Monto IVA Serv.", Infragistics.Win.HAlign.Right, "c", 140);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCRETIVASER", "Cod. % Ret. IVA", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Ventas.addColumn("RRMRETIVASER", "Monto Ret. IVA Ser.", Infragistics.Win.HAlign.Right, "c", 150);
			this.objZalvovexWinGrid_Ventas.addColumn("RRRETPRES", "Ret. Presuntiva", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCONCRETIR", "Concepto Ret.", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Ventas.addColumn("RRRENTABI", "Base Imp. Renta", Infragistics.Win.HAlign.Right, "c", 140);
			this.objZalvovexWinGrid_Ventas.addColumn("RRRENTAPOR", "% Ret. Renta", Infragistics.Win.HAlign.Left, "c", 130);
			this.objZalvovexWinGrid_Ventas.addColumn("RRRENTAMON", "Monto Ret. Renta", Infragistics.Win.HAlign.Right, "c", 120);
			this.objZalvovexWinGrid_Ventas.addColumn("RRFECHAIMPRESION", "F. Impresión", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Ventas.addColumn("RREJERIVA", "Ej. Cont. Ret.", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_Ventas.addColumn("RRASIRIVA", "Asiento Cont. Ret.", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Ventas.addColumn("RREJERIRPF", "Ej. Cont. IRPF", Infragistics.Win.HAlign.Left, "c", 130);
			this.objZalvovexWinGrid_Ventas.addColumn("RRASIRIRPF", "Asiento Cont. IRPF", Infragistics.Win.HAlign.Left, "c", 150);
			this.objZalvovexWinGrid_Ventas.addColumn("RRRENTAEST", "No Serie Est.", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Ventas.addColumn("RRCOMPMODEST", "No Serie Est.", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_Ventas.addColumn("RRINFORMARSRI", "Informar SRI", Infragistics.Win.HAlign.Left, "c", 110);
		}

		/// <summary>
		/// Builds one DetalleVenta per group. Each group is an ArrayList whose element 0 is a
		/// header string[] read at indexes 0 to 11, and whose element 1 is a string[][] of
		/// retention rows, each read at indexes 0 to 3. A group of any other shape throws
		/// InvalidCastException or IndexOutOfRangeException. Voucher type "18", IVA code "2", both
		/// presumptive flags "N" and the zero ICE values are constants.
		/// </summary>
		private ArrayList generarVentas(ArrayList grupoVentas, DateTime fechaFin)
		{
			ArrayList aDetalleVentas = new ArrayList();

			foreach(ArrayList grupoVenta in grupoVentas)
			{
				string[] encabezado = (string[])grupoVenta[0];
				string[][] airsGroup = (string[][])grupoVenta[1];

				DetalleVenta oDetalleVenta = new DetalleVenta();

				oDetalleVenta.setTpIdCliente(encabezado[0]);
				oDetalleVenta.setIdCliente(encabezado[1]);
				oDetalleVenta.setTipoComprobante("18");
				// Registration and emission dates are both the last day of the selected month. In
				// a .NET custom format the "/" is replaced by the current culture's date
				// separator.
				oDetalleVenta.setFechaRegistro(fechaFin.ToString("dd/MM/yyyy"));
				oDetalleVenta.setNumeroComprobantes(encabezado[2]);
				oDetalleVenta.setFechaEmision(fechaFin.ToString("dd/MM/yyyy"));
				oDetalleVenta.setBaseImponible(encabezado[3]);
				oDetalleVenta.setIvaPresuntivo("N");
				oDetalleVenta.setBaseImpGrav(encabezado[4]);
				oDetalleVenta.setPorcentajeIva("2");
				oDetalleVenta.setMontoIva(encabezado[5]);
				oDetalleVenta.setBaseImpIce("0.00");
				oDetalleVenta.setPorcentajeIce("0");
				oDetalleVenta.setMontoIce("0.00");

				oDetalleVenta.setMontoIvaBienes(encabezado[6]);
				oDetalleVenta.setPorRetBienes(encabezado[7]);
				oDetalleVenta.setValorRetBienes(encabezado[8]);

				oDetalleVenta.setMontoIvaServicios(encabezado[9]);
				oDetalleVenta.setPorRetServicios(encabezado[10]);
				oDetalleVenta.setValorRetServicios(encabezado[11]);

				oDetalleVenta.setRetPresuntiva("N");
				oDetalleVenta.setAirs(new ArrayList());

				// Each retention array becomes one Air; an empty array leaves the DetalleVenta
				// with an empty Airs list.
				foreach(string[] airGroup in airsGroup)
				{
					Air oAir = new Air();

					oAir.setCodRetAir(airGroup[0]);
					oAir.setBaseImpAir(airGroup[1]);
					oAir.setPorcentajeAir(airGroup[2]);
					oAir.setValRetAir(airGroup[3]);
				
					oDetalleVenta.getAirs().Add(oAir);
				}

				aDetalleVentas.Add(oDetalleVenta);
			}

			return aDetalleVentas;
		}

		/// <summary>
		/// Keys and order must match the arrays from getAnulacionesVentasByFilter. Generation reads
		/// cancellations from getAnulacionesVentasGroupByFilter, so this grid is only displayed and
		/// exported.
		/// </summary>
		private void loadColumnsAnulacionVentas()
		{
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("EMIBCOD", "Empresa", Infragistics.Win.HAlign.Left, "c", 70);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVASER", "Serie", Infragistics.Win.HAlign.Left, "c", 80);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVANRO", "Nº Factura", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVAFECHA", "F. Comprobante", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVACODTC", "Cod. Comprobante", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVAESTNRO", "Nº Serie", Infragistics.Win.HAlign.Left, "c", 100);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVAPENRO", "Nº Serie Emisión", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVAAUT", "Nº Autorización", Infragistics.Win.HAlign.Left, "c", 140);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVAFEVHAANULAC", "F. Anulación", Infragistics.Win.HAlign.Left, "c", 120);
			this.objZalvovexWinGrid_AnulacionVentas.addColumn("FVAFECHAENVSRI", "F. Envio SRI", Infragistics.Win.HAlign.Left, "c", 120);
		}

		#endregion

		#region Eventos Funciones/Procedimientos

		/// <summary>
		/// Refresh: turns the selected month and year into a first-to-last-day range and reloads
		/// grids for the selected company. AR reloads all three grids; REOC reloads only purchases,
		/// leaving the other two grids as they were. Errors are shown through FormException, and
		/// the method returns true in every case.
		/// </summary>
		protected override bool F5() //Refrescar
		{
			try
			{
				int anio = int.Parse(this.objZalvovexComboEditor_Anio.SelectedItem.DataValue.ToString());
				int mes = int.Parse(this.objZalvovexComboEditor_Mes.SelectedItem.DataValue.ToString());

				string[][] rows;

				DateTime fechaInicio = new DateTime(anio, mes, 1);
				// DaysInMonth gives the last day, so February in a non-leap year gives 28 and the
				// range ends on day 28.
				int dias = DateTime.DaysInMonth(anio, mes);
				DateTime fechaFin = new DateTime(anio, mes, dias);

				string empresa = this.objZalvovexDomainComboBox_Empresa.Code;

				this.Cursor = Cursors.WaitCursor;

				if(objRadioButtonAR.Checked)
				{
					rows = this.getCore().getComprasByFilter(empresa, fechaInicio, fechaFin, this.objZalvovexCheckEditor.Checked, -1);
					this.loadRows(this.objZalvovexWinGrid_Compras, rows, this.dtCompras);

					rows = this.getCore().getVentasByFilter(empresa, fechaInicio, fechaFin, this.objZalvovexCheckEditor.Checked, -1);
					this.loadRows(this.objZalvovexWinGrid_Ventas, rows, this.dtVentas);

					rows = this.getCore().getAnulacionesVentasByFilter(empresa, fechaInicio, fechaFin, this.objZalvovexCheckEditor.Checked, -1);
					this.loadRows(this.objZalvovexWinGrid_AnulacionVentas, rows, this.dtAnulacionVentas);
				}
				else
				{
					rows = this.getCore().getComprasByFilter(empresa, fechaInicio, fechaFin, this.objZalvovexCheckEditor.Checked, -1);
					this.loadRows(this.objZalvovexWinGrid_Compras, rows, this.dtCompras);
				}

				// The count covers all three grids, including those the REOC branch did not
				// reload. Generar and Ruta are enabled only when at least one grid has rows.
				if(this.objZalvovexWinGrid_Compras.Rows.Count > 0 || this.objZalvovexWinGrid_Ventas.Rows.Count > 0 || this.objZalvovexWinGrid_AnulacionVentas.Rows.Count > 0)
				{
					this.objZalvovexButton_Generar.Enabled = true;
					this.objZalvovexButton_Ruta.Enabled = true;
				}
				else
				{
					this.objZalvovexButton_Generar.Enabled = false;
					this.objZalvovexButton_Ruta.Enabled = false;
				}

				// The suggested name is recomputed on every successful refresh, replacing any
				// earlier value.
				this.objZalvovexTextEditor_Nombre.Text = this.calcularNombreArchivoXML();

				this.Cursor = Cursors.Default;
			}
			catch(System.Exception excepcion)
			{
				FormException oFormException = new FormException(excepcion);
				oFormException.Show();
			}

			return true;
		}

		/// <summary>
		/// Generate: runs only while the Generar button is enabled. It needs a chosen folder, then
		/// shows a confirmation dialog and proceeds only if the dialog ends with Yes. It returns
		/// false only when no folder is set; otherwise true, including after errors and
		/// cancellation.
		/// </summary>
		protected override bool F2() //- Generar Declaración / Archivo XML
		{           
			try
			{
				if(this.objZalvovexButton_Generar.Enabled)
				{
					int anio = int.Parse(this.objZalvovexComboEditor_Anio.SelectedItem.DataValue.ToString());
					int mes = int.Parse(this.objZalvovexComboEditor_Mes.SelectedItem.DataValue.ToString());

					DateTime fechaInicio = new DateTime(anio, mes, 1);
					int dias = DateTime.DaysInMonth(anio, mes);
					DateTime fechaFin = new DateTime(anio, mes, dias);

					string empresa = this.objZalvovexDomainComboBox_Empresa.Code;
					// The company record supplies the default proxy passed to XmlCreator and to
					// the representative id-type lookup below.
					VelvoRia.Core.Comunes.EmpresaOrathor oEmpresa = this.getCore().readEmpresaOrathor(this.objZalvovexDomainComboBox_Empresa.Code);

					string ruc = string.Empty;
					string razonSocial = "Empresa: "+this.objZalvovexDomainComboBox_Empresa.Text.Trim();
					// Value is padded so month 7 becomes "07"; the period label then reads
					// "Período: 07-" followed by the year value.
					string mesAux = this.objZalvovexComboEditor_Mes.Value.ToString().PadLeft(2, '0');
					string anioAux = this.objZalvovexComboEditor_Anio.Value.ToString();
					string periodo = "Período: "+mesAux+"-"+anioAux;

					//Apoderado
					string apoderado = oEmpresa.ApoderadoPorDefecto;
                    // The company code and the proxy are both needed to look up the id type that
                    // XmlCreator receives with the proxy.
                    string tipoIdApoderado = this.getCore().getTipoIdRepresentanteLegal(this.objZalvovexDomainComboBox_Empresa.Code, apoderado);

					// The path can only come from the folder dialog, so an empty text means no
					// folder has been chosen yet.
					if(this.objZalvovexTextEditor_Ruta.Text == string.Empty)
					{
						ZalvovexMessageBox.Show("Debe seleccionar una ruta.", "Información", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
						return false;
					}

					//Ruta de fichero
					if(this.objZalvovexTextEditor_Nombre.Text == string.Empty)
						this.objZalvovexTextEditor_Nombre.Text = this.calcularNombreArchivoXML();
					// Joins folder and file name with a backslash.
					string rutaFichero = this.objZalvovexTextEditor_Ruta.Text+@"\"+this.objZalvovexTextEditor_Nombre.Text;

					using(GenerarInformeDialogForm frm = new GenerarInformeDialogForm(razonSocial, periodo, rutaFichero))
					{
						// The dialog is shown again each time it closes with Retry; the loop ends
						// on any other result, and only Yes continues.
						while(frm.ShowDialog() == DialogResult.Retry){}

						if(frm.DialogResult == DialogResult.Yes)
						{
							ruc = frm.getRUC();
							// In REOC mode this call also sends each included purchase row to the
							// core, before the XML file is created.
							ArrayList aDetalleCompras = this.generarCompras(ruc);


							// The grouped sales are read from the core with the filter flag fixed
							// at false, whatever the check editor shows. They are fetched in both
							// modes, although only createArchivo uses them.
							ArrayList ventasGroup = this.getCore().getVentasGroupByFilter(empresa, fechaInicio, fechaFin, false, -1);
							ArrayList aDetalleVentas = this.generarVentas(ventasGroup, fechaFin);

							string[][] anulacionVentasGroup = this.getCore().getAnulacionesVentasGroupByFilter(empresa, fechaInicio, fechaFin, false, -1);

							if(objRadioButtonAR.Checked)
							{
								XmlCreator.createArchivo(ruc, oEmpresa, anioAux, mesAux, apoderado, tipoIdApoderado, aDetalleCompras, aDetalleVentas, anulacionVentasGroup, rutaFichero);
								// AR marks the whole date range as processed only after
								// createArchivo returns, so a failure while writing the file skips
								// this step.
								this.getCore().writeDeclaracionesSriProcesadas(empresa, fechaInicio, fechaFin, true);
							}
							else
							{
								// REOC writes purchases only; its rows were already sent to the
								// core inside generarCompras.
								XmlCreator.createArchivoREOC(ruc, oEmpresa, anioAux, mesAux, apoderado, tipoIdApoderado, aDetalleCompras, rutaFichero);
							}
					
							ZalvovexMessageBox.Show("Archivo generado con exito.", "Información", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);

							// Reloads the grids from the core so they show the data as it stands
							// after the writes above.
							this.F5();
						}
					}
				}
			}
			catch(System.Exception excepcion)
			{
				// Only an exception whose Message is exactly this string gets the fixed
				// information box about the representative id type; every other exception goes to
				// FormException.
				if(excepcion.Message == "EMATIPDNI")
				{
					ZalvovexMessageBox.Show("No es posible continuar con la generacion del fichero XML.\nEl tipo de id. de representante de la empresa no es \"C\" ni \"D\".", "Información", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
				}
				else
				{
					FormException oFormException = new FormException(excepcion);
					oFormException.Show();
				}
			}

			return true;
		}
		#endregion

		#region Eventos Controles

		/// <summary>
		/// Only OK copies the selected folder into the read-only path box; cancelling keeps the
		/// previous path.
		/// </summary>
		private void objZalvovexButton_Ruta_Click( object sender, EventArgs e ) //Seleccionar ruta archivo
		{
			FolderBrowserDialog frm = new FolderBrowserDialog();

			if(frm.ShowDialog() == DialogResult.OK)
				this.objZalvovexTextEditor_Ruta.Text = frm.SelectedPath;
		}

		/// <summary>
		/// The button and the F5 key share the same refresh path.
		/// </summary>
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			this.F5();
		}

		/// <summary>
		/// The button and the F2 key share the same generation path; the return value is ignored
		/// here.
		/// </summary>
		private void objZalvovexButton_Generar_Click( object sender, EventArgs e )
		{
			this.F2();
		}

		private void objZalvovexButton_Salir_Click( object sender, EventArgs e )
		{
			// Closing is delegated to the base form's Escape handling.
			this.Escape();
		}

		/// <summary>
		/// One context menu is shared by all three grids, so the grid that gets exported is chosen
		/// by the active tab's key, not by which grid was right-clicked. A grid with no rows is not
		/// exported.
		/// </summary>
		private void exportarAToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string key = this.objZalvovexTabControl.Tabs[this.objZalvovexTabControl.ActiveTab.Index].Key;

			switch ( key )
            {
                case InformeDeclaracionesSriForm.TAB_COMPRAS:
					if(this.objZalvovexWinGrid_Compras.Rows.Count > 0)
						this.genererarXlsCompras();
					break;

                case InformeDeclaracionesSriForm.TAB_VENTAS:
					if(this.objZalvovexWinGrid_Ventas.Rows.Count > 0)
						this.genererarXlsVentas();
					break;

                case InformeDeclaracionesSriForm.TAB_ANULACION_VENTAS:
					if(this.objZalvovexWinGrid_AnulacionVentas.Rows.Count > 0)
						this.genererarXlsAnulaciones();
					break;
			}
		}
		#endregion

		#region Eventos RadioButtons
		/// <summary>
		/// Changing the selection raises CheckedChanged on both radio buttons, and this handler and
		/// the AR handler reach the same tab state. REOC disables the Ventas and Anulaciones tabs.
		/// Clearing the name makes the next refresh, or F2, compute one with the matching prefix.
		/// </summary>
		private void objRadioButtonREOC_CheckedChanged(object sender, EventArgs e)
		{
			if(this.objRadioButtonREOC.Checked)
			{
				this.objZalvovexTabControl.Tabs[1].Enabled = false;
				this.objZalvovexTabControl.Tabs[2].Enabled = false;
			}
			else
			{
				this.objZalvovexTabControl.Tabs[1].Enabled = true;
				this.objZalvovexTabControl.Tabs[2].Enabled = true;
			}

			this.objZalvovexTextEditor_Nombre.Text = string.Empty;
		}

		/// <summary>
		/// Mirror of the REOC handler: AR enables tabs 1 and 2 and clears the file name so the
		/// prefix is recomputed.
		/// </summary>
		private void objRadioButtonAR_CheckedChanged(object sender, EventArgs e)
		{
			if(this.objRadioButtonAR.Checked)
			{
				this.objZalvovexTabControl.Tabs[1].Enabled = true;
				this.objZalvovexTabControl.Tabs[2].Enabled = true;
			}
			else
			{
				this.objZalvovexTabControl.Tabs[1].Enabled = false;
				this.objZalvovexTabControl.Tabs[2].Enabled = false;
			}

			this.objZalvovexTextEditor_Nombre.Text = string.Empty;
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container holds the context menu and the error provider, which were
			// both created with it; child controls are disposed by the base Form.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal still runs when disposing is false, so the base class always finishes
			// its own cleanup.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGrid_Compras = new WelriTor.ZalvovexWinGrid();
			this.objContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exportarAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGrid_Ventas = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGrid_AnulacionVentas = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexGroupBox_Filtros = new WelriTor.ZalvovexGroupBox();
			this.objRadioButtonREOC = new System.Windows.Forms.RadioButton();
			this.objRadioButtonAR = new System.Windows.Forms.RadioButton();
			this.objZalvovexDomainComboBox_Empresa = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainComboBox();
			this.objZalvovexCheckEditor = new WelriTor.ZalvovexCheckEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexComboEditor_Anio = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexComboEditor_Mes = new WelriTor.ZalvovexComboEditor();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
			this.objZalvovexGroupBox_Datos = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexTabControl = new WelriTor.ZalvovexTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.objZalvovexGroupBox_Acciones = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexButton_Salir = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_Nombre = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditor_Ruta = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButton_Ruta = new WelriTor.ZalvovexButton();
			this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButton_Generar = new WelriTor.ZalvovexButton();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Compras)).BeginInit();
			this.objContextMenuStrip.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Ventas)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AnulacionVentas)).BeginInit();
			this.objZalvovexGroupBox_Filtros.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Anio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Mes)).BeginInit();
			this.objZalvovexGroupBox_Datos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
			this.objZalvovexTabControl.SuspendLayout();
			this.objZalvovexGroupBox_Acciones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Nombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Ruta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGrid_Compras);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(775, 327);
			// 
			// objZalvovexWinGrid_Compras
			// 
			this.objZalvovexWinGrid_Compras.Clave = false;
			this.objZalvovexWinGrid_Compras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_Compras.ContextMenuStrip = this.objContextMenuStrip;
			this.objZalvovexWinGrid_Compras.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_Compras.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexWinGrid_Compras.Location = new System.Drawing.Point(0, 0);
			this.objZalvovexWinGrid_Compras.ModificableDiseño = true;
			this.objZalvovexWinGrid_Compras.ModificableHabilitado = true;
			this.objZalvovexWinGrid_Compras.ModificableVisible = true;
			this.objZalvovexWinGrid_Compras.Name = "objZalvovexWinGrid_Compras";
			this.objZalvovexWinGrid_Compras.ZalvovexVisible = true;
			this.objZalvovexWinGrid_Compras.Size = new System.Drawing.Size(775, 327);
			this.objZalvovexWinGrid_Compras.SoloLectura = true;
			this.objZalvovexWinGrid_Compras.TabIndex = 0;
			this.objZalvovexWinGrid_Compras.Text = "zalvovexWinGrid1";
			this.objZalvovexWinGrid_Compras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objContextMenuStrip
			// 
			this.objContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportarAToolStripMenuItem});
			this.objContextMenuStrip.Name = "objContextMenuStrip";
			this.objContextMenuStrip.Size = new System.Drawing.Size(216, 26);
			// 
			// exportarAToolStripMenuItem
			// 
			this.exportarAToolStripMenuItem.Name = "exportarAToolStripMenuItem";
			this.exportarAToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.exportarAToolStripMenuItem.Text = "Exportar a fichero Excel ...";
			this.exportarAToolStripMenuItem.Click += new System.EventHandler(this.exportarAToolStripMenuItem_Click);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGrid_Ventas);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(775, 327);
			// 
			// objZalvovexWinGrid_Ventas
			// 
			this.objZalvovexWinGrid_Ventas.Clave = false;
			this.objZalvovexWinGrid_Ventas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_Ventas.ContextMenuStrip = this.objContextMenuStrip;
			this.objZalvovexWinGrid_Ventas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_Ventas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexWinGrid_Ventas.Location = new System.Drawing.Point(0, 0);
			this.objZalvovexWinGrid_Ventas.ModificableDiseño = true;
			this.objZalvovexWinGrid_Ventas.ModificableHabilitado = true;
			this.objZalvovexWinGrid_Ventas.ModificableVisible = true;
			this.objZalvovexWinGrid_Ventas.Name = "objZalvovexWinGrid_Ventas";
			this.objZalvovexWinGrid_Ventas.ZalvovexVisible = true;
			this.objZalvovexWinGrid_Ventas.Size = new System.Drawing.Size(775, 327);
			this.objZalvovexWinGrid_Ventas.SoloLectura = false;
			this.objZalvovexWinGrid_Ventas.TabIndex = 0;
			this.objZalvovexWinGrid_Ventas.Text = "zalvovexWinGrid1";
			this.objZalvovexWinGrid_Ventas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGrid_AnulacionVentas);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(775, 327);
			// 
			// objZalvovexWinGrid_AnulacionVentas
			// 
			this.objZalvovexWinGrid_AnulacionVentas.Clave = false;
			this.objZalvovexWinGrid_AnulacionVentas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_AnulacionVentas.ContextMenuStrip = this.objContextMenuStrip;
			this.objZalvovexWinGrid_AnulacionVentas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_AnulacionVentas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexWinGrid_AnulacionVentas.Location = new System.Drawing.Point(0, 0);
			this.objZalvovexWinGrid_AnulacionVentas.ModificableDiseño = true;
			this.objZalvovexWinGrid_AnulacionVentas.ModificableHabilitado = true;
			this.objZalvovexWinGrid_AnulacionVentas.ModificableVisible = true;
			this.objZalvovexWinGrid_AnulacionVentas.Name = "objZalvovexWinGrid_AnulacionVentas";
			this.objZalvovexWinGrid_AnulacionVentas.ZalvovexVisible = true;
			this.objZalvovexWinGrid_AnulacionVentas.Size = new System.Drawing.Size(775, 327);
			this.objZalvovexWinGrid_AnulacionVentas.SoloLectura = false;
			this.objZalvovexWinGrid_AnulacionVentas.TabIndex = 0;
			this.objZalvovexWinGrid_AnulacionVentas.Text = "zalvovexWinGrid1";
			this.objZalvovexWinGrid_AnulacionVentas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objZalvovexGroupBox_Filtros
			// 
			this.objZalvovexGroupBox_Filtros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBox_Filtros.Clave = false;
			this.objZalvovexGroupBox_Filtros.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.objRadioButtonREOC);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.objRadioButtonAR);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.objZalvovexDomainComboBox_Empresa);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.objZalvovexCheckEditor);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.zalvovexLabel1);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.objZalvovexButton_Refrescar);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.objZalvovexComboEditor_Anio);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.objZalvovexComboEditor_Mes);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.zalvovexLabel2);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.zalvovexLabel3);
			this.objZalvovexGroupBox_Filtros.Controls.Add(this.zalvovexLabel6);
			this.objZalvovexGroupBox_Filtros.Location = new System.Drawing.Point(12, 12);
			this.objZalvovexGroupBox_Filtros.ModificableDiseño = true;
			this.objZalvovexGroupBox_Filtros.ModificableHabilitado = true;
			this.objZalvovexGroupBox_Filtros.ModificableVisible = true;
			this.objZalvovexGroupBox_Filtros.Name = "objZalvovexGroupBox_Filtros";
			this.objZalvovexGroupBox_Filtros.ZalvovexVisible = true;
			this.objZalvovexGroupBox_Filtros.Size = new System.Drawing.Size(785, 58);
			this.objZalvovexGroupBox_Filtros.SoloLectura = false;
			this.objZalvovexGroupBox_Filtros.TabIndex = 0;
			this.objZalvovexGroupBox_Filtros.TabStop = false;
			this.objZalvovexGroupBox_Filtros.Text = "Filtros";
			// 
			// objRadioButtonREOC
			// 
			this.objRadioButtonREOC.AutoSize = true;
			this.objRadioButtonREOC.Location = new System.Drawing.Point(552, 35);
			this.objRadioButtonREOC.Name = "objRadioButtonREOC";
			this.objRadioButtonREOC.Size = new System.Drawing.Size(55, 17);
			this.objRadioButtonREOC.TabIndex = 15;
			this.objRadioButtonREOC.Text = "REOC";
			this.objRadioButtonREOC.UseVisualStyleBackColor = false;
			this.objRadioButtonREOC.CheckedChanged += new System.EventHandler(this.objRadioButtonREOC_CheckedChanged);
			// 
			// objRadioButtonAR
			// 
			this.objRadioButtonAR.AutoSize = true;
			this.objRadioButtonAR.Checked = true;
			this.objRadioButtonAR.Location = new System.Drawing.Point(552, 17);
			this.objRadioButtonAR.Name = "objRadioButtonAR";
			this.objRadioButtonAR.Size = new System.Drawing.Size(40, 17);
			this.objRadioButtonAR.TabIndex = 14;
			this.objRadioButtonAR.TabStop = true;
			this.objRadioButtonAR.Text = "AR";
			this.objRadioButtonAR.UseVisualStyleBackColor = false;
			this.objRadioButtonAR.CheckedChanged += new System.EventHandler(this.objRadioButtonAR_CheckedChanged);
			// 
			// objZalvovexDomainComboBox_Empresa
			// 
			this.objZalvovexDomainComboBox_Empresa.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexDomainComboBox_Empresa.FormattingEnabled = true;
			this.objZalvovexDomainComboBox_Empresa.Location = new System.Drawing.Point(10, 29);
			this.objZalvovexDomainComboBox_Empresa.Name = "objZalvovexDomainComboBox_Empresa";
			this.objZalvovexDomainComboBox_Empresa.Predecessor = null;
			this.objZalvovexDomainComboBox_Empresa.Size = new System.Drawing.Size(300, 22);
			this.objZalvovexDomainComboBox_Empresa.TabIndex = 12;
			// 
			// objZalvovexCheckEditor
			// 
			this.objZalvovexCheckEditor.Clave = false;
			this.objZalvovexCheckEditor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditor.Location = new System.Drawing.Point(532, 31);
			this.objZalvovexCheckEditor.ModificableDiseño = true;
			this.objZalvovexCheckEditor.ModificableHabilitado = true;
			this.objZalvovexCheckEditor.ModificableVisible = true;
			this.objZalvovexCheckEditor.Name = "objZalvovexCheckEditor";
			this.objZalvovexCheckEditor.ZalvovexVisible = true;
			this.objZalvovexCheckEditor.Size = new System.Drawing.Size(14, 20);
			this.objZalvovexCheckEditor.SoloLectura = false;
			this.objZalvovexCheckEditor.TabIndex = 6;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(440, 33);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(99, 18);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 11;
			this.zalvovexLabel1.Text = "Solo registros SRI";
			// 
			// objZalvovexButton_Refrescar
			// 
			this.objZalvovexButton_Refrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButton_Refrescar.Clave = false;
			this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(674, 27);
			this.objZalvovexButton_Refrescar.ModificableDiseño = true;
			this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_Refrescar.ModificableVisible = true;
			this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
			this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
			this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(102, 23);
			this.objZalvovexButton_Refrescar.SoloLectura = false;
			this.objZalvovexButton_Refrescar.TabIndex = 7;
			this.objZalvovexButton_Refrescar.Text = "Refrescar [F5]";
			this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
			// 
			// objZalvovexComboEditor_Anio
			// 
			this.objZalvovexComboEditor_Anio.Clave = false;
			this.objZalvovexComboEditor_Anio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditor_Anio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditor_Anio.Location = new System.Drawing.Point(372, 30);
			this.objZalvovexComboEditor_Anio.ModificableDiseño = true;
			this.objZalvovexComboEditor_Anio.ModificableHabilitado = true;
			this.objZalvovexComboEditor_Anio.ModificableVisible = true;
			this.objZalvovexComboEditor_Anio.Name = "objZalvovexComboEditor_Anio";
			this.objZalvovexComboEditor_Anio.ZalvovexVisible = true;
			this.objZalvovexComboEditor_Anio.Size = new System.Drawing.Size(61, 21);
			this.objZalvovexComboEditor_Anio.SoloLectura = false;
			this.objZalvovexComboEditor_Anio.TabIndex = 4;
			// 
			// objZalvovexComboEditor_Mes
			// 
			this.objZalvovexComboEditor_Mes.Clave = false;
			this.objZalvovexComboEditor_Mes.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditor_Mes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditor_Mes.Location = new System.Drawing.Point(316, 30);
			this.objZalvovexComboEditor_Mes.ModificableDiseño = true;
			this.objZalvovexComboEditor_Mes.ModificableHabilitado = true;
			this.objZalvovexComboEditor_Mes.ModificableVisible = true;
			this.objZalvovexComboEditor_Mes.Name = "objZalvovexComboEditor_Mes";
			this.objZalvovexComboEditor_Mes.ZalvovexVisible = true;
			this.objZalvovexComboEditor_Mes.Size = new System.Drawing.Size(47, 21);
			this.objZalvovexComboEditor_Mes.SoloLectura = false;
			this.objZalvovexComboEditor_Mes.TabIndex = 3;
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(316, 14);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(28, 18);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 8;
			this.zalvovexLabel2.Text = "Mes";
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(371, 14);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(26, 18);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 9;
			this.zalvovexLabel3.Text = "Año";
			// 
			// zalvovexLabel6
			// 
			this.zalvovexLabel6.Clave = false;
			this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel6.Location = new System.Drawing.Point(10, 14);
			this.zalvovexLabel6.ModificableDiseño = true;
			this.zalvovexLabel6.ModificableHabilitado = true;
			this.zalvovexLabel6.ModificableVisible = true;
			this.zalvovexLabel6.Name = "zalvovexLabel6";
			this.zalvovexLabel6.ZalvovexVisible = true;
			this.zalvovexLabel6.Size = new System.Drawing.Size(108, 18);
			this.zalvovexLabel6.SoloLectura = false;
			this.zalvovexLabel6.TabIndex = 13;
			this.zalvovexLabel6.Text = "Empresa";
			// 
			// objZalvovexGroupBox_Datos
			// 
			this.objZalvovexGroupBox_Datos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBox_Datos.Clave = false;
			this.objZalvovexGroupBox_Datos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBox_Datos.Controls.Add(this.objZalvovexTabControl);
			this.objZalvovexGroupBox_Datos.Location = new System.Drawing.Point(12, 76);
			this.objZalvovexGroupBox_Datos.ModificableDiseño = true;
			this.objZalvovexGroupBox_Datos.ModificableHabilitado = true;
			this.objZalvovexGroupBox_Datos.ModificableVisible = true;
			this.objZalvovexGroupBox_Datos.Name = "objZalvovexGroupBox_Datos";
			this.objZalvovexGroupBox_Datos.ZalvovexVisible = true;
			this.objZalvovexGroupBox_Datos.Size = new System.Drawing.Size(785, 372);
			this.objZalvovexGroupBox_Datos.SoloLectura = false;
			this.objZalvovexGroupBox_Datos.TabIndex = 1;
			this.objZalvovexGroupBox_Datos.TabStop = false;
			this.objZalvovexGroupBox_Datos.Text = "Datos";
			// 
			// objZalvovexTabControl
			// 
			this.objZalvovexTabControl.Clave = false;
			this.objZalvovexTabControl.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl1);
			this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl2);
			this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl3);
			this.objZalvovexTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexTabControl.Location = new System.Drawing.Point(3, 16);
			this.objZalvovexTabControl.ModificableDiseño = true;
			this.objZalvovexTabControl.ModificableHabilitado = true;
			this.objZalvovexTabControl.ModificableVisible = true;
			this.objZalvovexTabControl.Name = "objZalvovexTabControl";
			this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.objZalvovexTabControl.ZalvovexVisible = true;
			this.objZalvovexTabControl.Size = new System.Drawing.Size(779, 353);
			this.objZalvovexTabControl.SoloLectura = false;
			this.objZalvovexTabControl.TabIndex = 0;
			ultraTab1.Key = "0";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Compras";
			ultraTab2.Key = "1";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Ventas";
			ultraTab3.Key = "2";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Anulaciones Ventas";
			this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(775, 327);
			// 
			// objZalvovexGroupBox_Acciones
			// 
			this.objZalvovexGroupBox_Acciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBox_Acciones.Clave = false;
			this.objZalvovexGroupBox_Acciones.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBox_Acciones.Controls.Add(this.objZalvovexButton_Salir);
			this.objZalvovexGroupBox_Acciones.Controls.Add(this.objZalvovexTextEditor_Nombre);
			this.objZalvovexGroupBox_Acciones.Controls.Add(this.zalvovexLabel5);
			this.objZalvovexGroupBox_Acciones.Controls.Add(this.objZalvovexTextEditor_Ruta);
			this.objZalvovexGroupBox_Acciones.Controls.Add(this.objZalvovexButton_Ruta);
			this.objZalvovexGroupBox_Acciones.Controls.Add(this.zalvovexLabel4);
			this.objZalvovexGroupBox_Acciones.Controls.Add(this.objZalvovexButton_Generar);
			this.objZalvovexGroupBox_Acciones.Location = new System.Drawing.Point(12, 454);
			this.objZalvovexGroupBox_Acciones.ModificableDiseño = true;
			this.objZalvovexGroupBox_Acciones.ModificableHabilitado = true;
			this.objZalvovexGroupBox_Acciones.ModificableVisible = true;
			this.objZalvovexGroupBox_Acciones.Name = "objZalvovexGroupBox_Acciones";
			this.objZalvovexGroupBox_Acciones.ZalvovexVisible = true;
			this.objZalvovexGroupBox_Acciones.Size = new System.Drawing.Size(785, 58);
			this.objZalvovexGroupBox_Acciones.SoloLectura = false;
			this.objZalvovexGroupBox_Acciones.TabIndex = 2;
			this.objZalvovexGroupBox_Acciones.TabStop = false;
			this.objZalvovexGroupBox_Acciones.Text = "Acciones";
			// 
			// objZalvovexButton_Salir
			// 
			this.objZalvovexButton_Salir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButton_Salir.Clave = false;
			this.objZalvovexButton_Salir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Salir.Location = new System.Drawing.Point(692, 22);
			this.objZalvovexButton_Salir.ModificableDiseño = true;
			this.objZalvovexButton_Salir.ModificableHabilitado = true;
			this.objZalvovexButton_Salir.ModificableVisible = true;
			this.objZalvovexButton_Salir.Name = "objZalvovexButton_Salir";
			this.objZalvovexButton_Salir.ZalvovexVisible = true;
			this.objZalvovexButton_Salir.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButton_Salir.SoloLectura = false;
			this.objZalvovexButton_Salir.TabIndex = 14;
			this.objZalvovexButton_Salir.Text = "Salir [Esc]";
			this.objZalvovexButton_Salir.Click += new System.EventHandler(this.objZalvovexButton_Salir_Click);
			// 
			// objZalvovexTextEditor_Nombre
			// 
			this.objZalvovexTextEditor_Nombre.Clave = false;
			this.objZalvovexTextEditor_Nombre.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Nombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditor_Nombre.Location = new System.Drawing.Point(532, 22);
			this.objZalvovexTextEditor_Nombre.MaxLength = 12;
			this.objZalvovexTextEditor_Nombre.ModificableDiseño = true;
			this.objZalvovexTextEditor_Nombre.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Nombre.ModificableVisible = true;
			this.objZalvovexTextEditor_Nombre.Name = "objZalvovexTextEditor_Nombre";
			this.objZalvovexTextEditor_Nombre.ReadOnly = true;
			this.objZalvovexTextEditor_Nombre.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Nombre.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexTextEditor_Nombre.SoloLectura = true;
			this.objZalvovexTextEditor_Nombre.TabIndex = 12;
			this.objZalvovexTextEditor_Nombre.TabStop = false;
			// 
			// zalvovexLabel5
			// 
			this.zalvovexLabel5.Clave = false;
			this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel5.Location = new System.Drawing.Point(487, 26);
			this.zalvovexLabel5.ModificableDiseño = true;
			this.zalvovexLabel5.ModificableHabilitado = true;
			this.zalvovexLabel5.ModificableVisible = true;
			this.zalvovexLabel5.Name = "zalvovexLabel5";
			this.zalvovexLabel5.ZalvovexVisible = true;
			this.zalvovexLabel5.Size = new System.Drawing.Size(49, 19);
			this.zalvovexLabel5.SoloLectura = false;
			this.zalvovexLabel5.TabIndex = 13;
			this.zalvovexLabel5.Text = "Nombre";
			// 
			// objZalvovexTextEditor_Ruta
			// 
			this.objZalvovexTextEditor_Ruta.Clave = false;
			this.objZalvovexTextEditor_Ruta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Ruta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditor_Ruta.Location = new System.Drawing.Point(297, 22);
			this.objZalvovexTextEditor_Ruta.ModificableDiseño = true;
			this.objZalvovexTextEditor_Ruta.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Ruta.ModificableVisible = true;
			this.objZalvovexTextEditor_Ruta.Name = "objZalvovexTextEditor_Ruta";
			this.objZalvovexTextEditor_Ruta.ReadOnly = true;
			this.objZalvovexTextEditor_Ruta.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Ruta.Size = new System.Drawing.Size(179, 21);
			this.objZalvovexTextEditor_Ruta.SoloLectura = true;
			this.objZalvovexTextEditor_Ruta.TabIndex = 10;
			this.objZalvovexTextEditor_Ruta.TabStop = false;
			// 
			// objZalvovexButton_Ruta
			// 
			appearance19.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance19.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.objZalvovexButton_Ruta.Appearance = appearance19;
			this.objZalvovexButton_Ruta.Clave = false;
			this.objZalvovexButton_Ruta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Ruta.Enabled = false;
			this.objZalvovexButton_Ruta.Location = new System.Drawing.Point(267, 20);
			this.objZalvovexButton_Ruta.ModificableDiseño = true;
			this.objZalvovexButton_Ruta.ModificableHabilitado = true;
			this.objZalvovexButton_Ruta.ModificableVisible = true;
			this.objZalvovexButton_Ruta.Name = "objZalvovexButton_Ruta";
			this.objZalvovexButton_Ruta.ZalvovexVisible = true;
			this.objZalvovexButton_Ruta.Size = new System.Drawing.Size(27, 24);
			this.objZalvovexButton_Ruta.SoloLectura = false;
			this.objZalvovexButton_Ruta.TabIndex = 9;
			this.objZalvovexButton_Ruta.TabStop = false;
			this.objZalvovexButton_Ruta.Click += new System.EventHandler(this.objZalvovexButton_Ruta_Click);
			// 
			// zalvovexLabel4
			// 
			this.zalvovexLabel4.Clave = false;
			this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel4.Location = new System.Drawing.Point(238, 26);
			this.zalvovexLabel4.ModificableDiseño = true;
			this.zalvovexLabel4.ModificableHabilitado = true;
			this.zalvovexLabel4.ModificableVisible = true;
			this.zalvovexLabel4.Name = "zalvovexLabel4";
			this.zalvovexLabel4.ZalvovexVisible = true;
			this.zalvovexLabel4.Size = new System.Drawing.Size(37, 17);
			this.zalvovexLabel4.SoloLectura = false;
			this.zalvovexLabel4.TabIndex = 11;
			this.zalvovexLabel4.Text = "Ruta";
			// 
			// objZalvovexButton_Generar
			// 
			this.objZalvovexButton_Generar.Clave = false;
			this.objZalvovexButton_Generar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Generar.Enabled = false;
			this.objZalvovexButton_Generar.Location = new System.Drawing.Point(8, 22);
			this.objZalvovexButton_Generar.ModificableDiseño = true;
			this.objZalvovexButton_Generar.ModificableHabilitado = true;
			this.objZalvovexButton_Generar.ModificableVisible = true;
			this.objZalvovexButton_Generar.Name = "objZalvovexButton_Generar";
			this.objZalvovexButton_Generar.ZalvovexVisible = true;
			this.objZalvovexButton_Generar.Size = new System.Drawing.Size(225, 23);
			this.objZalvovexButton_Generar.SoloLectura = false;
			this.objZalvovexButton_Generar.TabIndex = 8;
			this.objZalvovexButton_Generar.Text = "Generar Declaración / Archivo XML [F2]";
			this.objZalvovexButton_Generar.Click += new System.EventHandler(this.objZalvovexButton_Generar_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// InformeDeclaracionesSriForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(809, 524);
			this.Controls.Add(this.objZalvovexGroupBox_Acciones);
			this.Controls.Add(this.objZalvovexGroupBox_Datos);
			this.Controls.Add(this.objZalvovexGroupBox_Filtros);
			this.Name = "InformeDeclaracionesSriForm";
			this.Text = "Declaración I.V.A./I.R.P.F. (S.R.I.)";
			this.Load += new System.EventHandler(this.InformeDeclaracionesSriForm_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Compras)).EndInit();
			this.objContextMenuStrip.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Ventas)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AnulacionVentas)).EndInit();
			this.objZalvovexGroupBox_Filtros.ResumeLayout(false);
			this.objZalvovexGroupBox_Filtros.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Anio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Mes)).EndInit();
			this.objZalvovexGroupBox_Datos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
			this.objZalvovexTabControl.ResumeLayout(false);
			this.objZalvovexGroupBox_Acciones.ResumeLayout(false);
			this.objZalvovexGroupBox_Acciones.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Nombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Ruta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

    }
}

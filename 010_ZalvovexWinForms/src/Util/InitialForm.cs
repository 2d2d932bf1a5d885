/*
 * A record search-and-pick form that subclasses fill in by overriding getColumns for the grid
 * layout, and either searchObj (business objects) or search (string rows) for data, plus
 * newRecord, updateRecord and deleteRecord for the F2, F3 and F11 actions. doSearch marks the form
 * busy and starts doSearch2 on a delegate thread unless win9x is set. doSearch2 fills founded or
 * foundedObj under foundedLock and then coreFactoryLock, stores the result as a SearchPar page,
 * and marshals showInListView to the grid. It then raises EndLoad, which resets the cursors and
 * clears dontClose. Paging keeps the fetched pages in pages with currentPage as the index. Later
 * pages are fetched by re-querying pageSize times the page count and keeping the tail.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using VelvoRia.Core;
using WelriTor;
using Zalvovex.Interfaces.Util;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ultraWinGrid = Infragistics.Win.UltraWinGrid;


namespace Zalvovex.WinForms.Util
{
	/// <summary>
	/// Clon del InitialForm de EVTEVO.<br>
	/// 
	/// </summary>
	public class InitialForm : FormKey, IScreenId
	{
		/// <summary>
		/// Order matters here. Controls exist only after InitializeComponent, and EndLoad must have
		/// a subscriber before any search raises it. Virtual hooks (getMaxRecords, getColumns,
		/// setInitialScreenId) run here, before a subclass constructor body, so overrides cannot
		/// depend on fields that body sets.
		/// </summary>
		public InitialForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// doSearch2 raises EndLoad without a null check, so the handler has to be attached
			// before the first search, which starts in the Load event.
			this.EndLoad += new DelegateEndLoad(InitialForm_EndLoad);

			initializeFields();
			initializeDataGrid();

			Regionalizar.recorrerControles(this);
			setScreenId();
			
			inicializarAparienciaWinGrid(searchListView);
		}

		/// <summary>
		/// Same sequence as the default constructor, with the window caption set from title before
		/// the controls are regionalized.
		/// </summary>
		public InitialForm(string title)
		{
			InitializeComponent();
			this.EndLoad += new DelegateEndLoad(InitialForm_EndLoad);
			

			this.Text = title;
			
			initializeFields();
			initializeDataGrid();

			Regionalizar.recorrerControles(this);
			setScreenId();
			
			inicializarAparienciaWinGrid(searchListView);
		}

		/// <summary>
		/// Unlike the other two constructors, this one does not call initializeDataGrid, so no
		/// columns are added from getColumns here. formParent is kept so its cursor also shows the
		/// wait state during searches.
		/// </summary>
		public InitialForm(string title, Form formParent)
		{
			InitializeComponent();
			this.EndLoad += new DelegateEndLoad(InitialForm_EndLoad);
			
			this.formParent = formParent;
			this.Text = title;

			initializeFields();

			Regionalizar.recorrerControles(this);
			setScreenId();

			inicializarAparienciaWinGrid(searchListView);
		}

		/// <summary>
		/// cuellos muertos para esperar que cargue el formulario
		/// </summary>
		private void InitialForm_EndLoad()
		{
			// Raised from doSearch2 on the search thread, so each cursor reset goes through
			// waitLoad, which marshals to the control's own thread. dontClose is written directly
			// from that thread.
			waitLoad(this);
			if(this.formParent != null)
			{
				waitLoad(this.formParent);
			}
			dontClose = false;
		}

		/// <summary>
		/// When called off the control's thread, this posts itself back through BeginInvoke with
		/// the same control. The second call then takes the else branch on the right thread. The
		/// post is asynchronous, so the cursor changes after this call returns.
		/// </summary>
		private void waitLoad(Control ctrl)
		{
			if(ctrl.InvokeRequired)
			{
				WaitLoad d = new WaitLoad(waitLoad);
				ctrl.BeginInvoke(d, new object[]{ctrl});
			}
			else
			{
				ctrl.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// llamado cuando carga el formulario por primera vez.<br>
		/// Usualmente sirve para activar la busqueda
		/// </summary>
		protected virtual void load()
		{
			// Runs from the Load event, so the first search starts when the form is shown, using
			// the record count set by initializeFields.
			this.doSearch();
		}

		private void InitialForm_Load(object sender, System.EventArgs e)
		{
			this.load();
		}

		/// <summary>
		/// The editor is limited to 0..99999999 by InitializeComponent. A value of 0 means no cap
		/// in showInListView.
		/// </summary>
		protected int getRecords()
		{
			return (int)this.recordsNumericEditor.Value;
		}

		#region FORM LOGIC
		//----------------------------------------------------------Controles estaticos en El Formulario
		#region campos de texto
		#endregion
		#region Botones
		#endregion
		#region Ligas
		#endregion
		#region Otros

		public const string ALIGNMENT_LEFT = "LEFT";
		/// <summary>
		/// These strings are matched exactly against the third entry of a column definition in
		/// initializeDataGrid. Any other text keeps the alignment of the previous column.
		/// </summary>
		public const string ALIGNMENT_RIGHT = "RIGHT";
		public const string ALIGNMENT_CENTER = "CENTER";

		public const string TYPE_DATE = "DATE";
		public const string TYPE_STRING = "STRING";
		public const string TYPE_NUMBER = "NUMBER";
		public const string TYPE_NUMBER_STRING = "NUMBER STRING";
		#endregion
		//----------------------------------------------------------Controles dinamicos en El Formulario
		#region OTROS
		#endregion
		#region FILAS DE LA GRILLA
		#endregion
		#region TEXTOS DE LOS COMBOS

		#endregion

		
		#endregion

		#region COSAS DE FORMA
		//----------------------------------------------------------Funciones usadas en los controles estaticos y dinamicos
		private bool isOldWindows()
		{
			// True when Environment reports the Win32Windows platform family.
			return Environment.OSVersion.Platform == PlatformID.Win32Windows;
		}

		/// <summary>
		/// When true, searches run synchronously on the calling thread and results are shown
		/// directly instead of through BeginInvoke.
		/// </summary>
		private bool win9x = false;

		/// <summary>
		/// Set by F5 and reset in doSearch2's finally block, so it stays true until the
		/// asynchronous search has ended, on whatever thread ran it.
		/// </summary>
		protected bool f5Pressed = false;
		/// <summary>
		/// Set by updatePageSize when the editor value differs from pageSize. While true, PageUp,
		/// PageDown and the first-page click restart with F5, because cached pages were sliced with
		/// the old size.
		/// </summary>
		private bool changePageSize = false;
		/// <summary>
		/// Set by doSearch on the UI thread and cleared by the EndLoad handler. While true, WndProc
		/// swallows message 0x10.
		/// </summary>
		private bool dontClose = false;
		
		/// <summary>
		/// Only message 0x10 is filtered, and only while dontClose is true. Every other message
		/// goes to the base form. For example, a close request sent during a running search is
		/// dropped and must be repeated after EndLoad.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if( !dontClose || m.Msg != 0x10 ) // Si el formulario esta bloqueado no puede cerrarce
			{
				base.WndProc (ref m);
			}
		}
		#endregion

		#region ACCIONES DE BUSQUEDA

		/// <summary>
		/// Starts at 50, not at the editor value. With the default getMaxRecords of 0, the first
		/// updatePageSize sees 50 != 0 and sets changePageSize.
		/// </summary>
		private int pageSize = DEFAULT_MAX_RECORDS;

		private const int DEFAULT_MAX_RECORDS = 50;

		private VelvoRia.Core.ICore coreFactory;

		/// <summary>
		/// Creates the core on the first call with CoreFactory.createCore and returns the same
		/// instance afterwards. Dispose releases it.
		/// </summary>
		public VelvoRia.Core.ICore getCoreFactory()
		{
			if(coreFactory == null)
			{	
				coreFactory = CoreFactory.createCore();
			}
			return coreFactory;
		}

		private delegate void DelegateEndLoad();

		private delegate void WaitLoad(Control ctrl);

		/// <summary>
		/// Raised by doSearch2 on both the success path and the error path. Only the constructors
		/// subscribe to it, each with InitialForm_EndLoad.
		/// </summary>
		private event DelegateEndLoad EndLoad;
		/// <summary>
		/// Efectua una busqueda
		/// </summary>
		/// <param name="sender">propagado (probablemente)</param>
		/// <param name="e">propagado (probablemente)</param>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// btnSearch is the form's AcceptButton, so Enter also lands here. F5 refreshes the
			// page size and drops pages again before searching.
			this.dropPages();
			this.F5();
		}
		/// <summary>
		/// Encapsula los datos de cada grupo de consultas
		/// </summary>
		private class SearchPar
		{
			/// <summary>
			/// A page carries either string rows or a business object container. Each constructor
			/// sets one and nulls the other. Every page built in this class passes "" as
			/// searchText.
			/// </summary>
			private string[][] founded;
			private BusinessObjectContainer foundedObj;
			private string searchText;

			public SearchPar(string searchText, string[][] founded)
			{
				this.searchText = searchText;
				this.founded = founded;
				foundedObj = null;
			}

			public SearchPar(string searchText, BusinessObjectContainer foundedObj)
			{
				this.searchText = searchText;
				this.foundedObj = foundedObj;
				founded = null;
			}

			public string[][] getFounded()
			{
				return founded;
			}

			public BusinessObjectContainer getFoundedObj()
			{
				return foundedObj;
			}

			public string getSearchText()
			{
				return searchText;
			}
		}
		/// <summary>
		/// Efectua una busqueda y actualiza el grid
		/// </summary>
		/// <returns>cierto si no se produjo ningun error</returns>
		protected override bool F5()
		{
			this.updatePageSize(); //Actualizo el tamaño de la pagina. (especialmente determinar si este cambio durante la funcion (en un F5), para determinar el comportamiento)
			this.f5Pressed = true;
			this.dropPages(); //Destruyo las paginas viejas
			this.doSearch(); //Efectua la Busqueda
			// Always true: the search runs asynchronously, so failures surface later through
			// showError rather than through this return value.
			return true;
		}

		/// <summary>
		/// Lanza un proceso de busqueda en un hilo alernativo <br>
		/// presenta mensajes de espera al usuario
		/// </summary>
		protected void doSearch()
		{
			// Busy state is set on the UI thread before work starts. The EndLoad handler undoes
			// the cursors and dontClose once doSearch2 finishes.
			dontClose = true;
			this.Cursor = Cursors.WaitCursor;
			if(formParent!=null) formParent.Cursor = Cursors.WaitCursor;
			if( !this.win9x )
			{
				// BeginInvoke on a delegate runs doSearch2 on a thread-pool thread, so the caption
				// below is set while the query is already running.
				System.Windows.Forms.MethodInvoker mi = new MethodInvoker(this.doSearch2);
				mi.BeginInvoke(null, null);
					// Replaced by the record count once showInListView runs.
					captionLabel.Text = "Realizando búsqueda. Por favor espere ...";
			
			}
			else this.doSearch2();
		}

		/// <summary>
		/// Lanza una consulta. Este metodo es ejecutado obligatoriamente dentro de un hilo alterno
		/// </summary>
		protected void doSearch2()
		{
			// TryEnter does not wait: if another fetch holds foundedLock, this request returns at
			// once instead of queuing behind it.
			if(!System.Threading.Monitor.TryEnter(foundedLock)) return;
			try 
			{
				// Both result fields are cleared so showInListView sees only what this query
				// produces.
				founded = null;
				this.foundedObj = null;

				try
				{
					System.Threading.Monitor.Enter(coreFactoryLock);
					try
					{
						try
						{
							//Efectua la busqueda
							this.foundedObj = this.searchObj((int)recordsNumericEditor.Value);
							// A null container adds no page. showInListView later turns the
							// still-null founded into an empty array and shows 0 rows.
							if(this.foundedObj == null)
							{
								this.foundedObj = null;
							}
							else
							{
								SearchPar sp = new SearchPar("", this.foundedObj);
								this.pages.Add(sp);
								// After dropPages, currentPage goes from -1 to 0 here, so the
								// first result becomes page 0.
								this.currentPage++;
							}
						}
						catch(NotImplementedException)
						{
							// search gets the same page size. A null result is replaced by an
							// empty array and, like a null container, adds no page.
							founded = search((int)recordsNumericEditor.Value);
							if (founded == null )
							{
								founded = new string[0][];
							}
							else
							{
								SearchPar sp = new SearchPar("", founded);
								this.pages.Add(sp);
								this.currentPage++;
							}
						}
						//Muestra los resultados
						if(!this.win9x)
							searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
						else 
							showInListView();
						// EndLoad restores the cursors and clears dontClose.
						EndLoad();
					}
					finally
					{
						// The core lock is released before the outer catch runs, so error handling
						// never holds it.
						System.Threading.Monitor.Exit(coreFactoryLock);
					}
				}
				catch(Exception ex)
				{
					// Any other failure shows an empty grid, queues the error dialog and raises
					// EndLoad so the cursors and dontClose are restored.
					founded = new string[0][];
					if(!this.win9x)
						searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
					else
						showInListView();
					showError(ex);
					EndLoad();
				}
			}
			finally
			{
				// Runs on every exit once foundedLock was taken, including the error path, so a
				// later search can acquire the lock again.
				System.Threading.Monitor.Exit(foundedLock);
				this.f5Pressed = false;
			}
		}

		private delegate void ShowErrorInvoker(Exception ex);
		/// <summary>
		/// Off the UI thread, this reposts itself with BeginInvoke. The modal FormException dialog
		/// then opens on the form's thread.
		/// </summary>
		private void showError(Exception ex)
		{
			if(!this.win9x && this.InvokeRequired)
			{
				object[] pars = {ex};
				this.BeginInvoke(new ShowErrorInvoker(showError), pars);
			}
			else
			{
				FormException fe = new FormException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Actualiza el contenido del listView con el resultado de la busqueda
		/// </summary>
		private void showInListView()
		{
			searchListView.BeginUpdate();

			// Swapping in an empty DataTable drops the bound data. The remaining rows are then
			// deleted from the last index down, so the indexes still to visit stay valid.
			searchListView.DataSource = new System.Data.DataTable("");	//Limpio la grilla y todo lo que tenga que ver con ella

			for (int i = searchListView.DisplayLayout.Rows.Count - 1; i>=0; i--)
			{
				searchListView.DisplayLayout.Rows[i].Delete(false);
			}

			//Actualiza el listView
			
			int totalItems = 0;
			// The string row count is taken first, and a non-null container overrides it. A null
			// founded becomes an empty array so later reads see no rows.
			if(founded != null)
			{
				totalItems = founded.Length;
			}
			else
			{
				founded = new string[0][];
			}

			if(this.foundedObj != null)
			{
				totalItems = this.foundedObj.getSize();
			}
			else
			{
				this.foundedObj = null;
			}

			// The editor value caps the rows shown unless it is 0. For example, 120 results with a
			// value of 50 show 50 rows, and with 0 they show all 120.
			if( totalItems > (int)recordsNumericEditor.Value
				&& ((int)recordsNumericEditor.Value) != 0 )
			{
				totalItems = (int)recordsNumericEditor.Value;
			}

			for(int j=0; j<totalItems; j++)
			{
				// Each new row's Tag holds a ListNode, which getSelected, getSelectedObject and
				// setValue read back. Object rows fill one cell per defined column through
				// getValueByIndex. String rows fill one cell per array entry.
				UltraGridRow row= ((UltraGridBase)searchListView).DisplayLayout.Bands[0].AddNew();

				if(this.foundedObj != null)
				{
					((SubObjectBase)row).Tag = new ListNode((VelvoRia.Core.BusinessObject)this.foundedObj.getAt(j));
					for(int k = 0; k < columns.Length; k++)
					{
						if(row.Cells[k] != null)
						{
							row.Cells[k].Value = this.getValueByIndex((VelvoRia.Core.BusinessObject)this.foundedObj.getAt(j), k);
						}
					}
				}
				else
				{
					((SubObjectBase)row).Tag = new ListNode(founded[j]);
					for(int k=0; k<founded[j].Length; k++)
					{
						if(row.Cells[k] != null)
						{
							row.Cells[k].Value = founded[j][k];
						}
					}
				}
			}

			// Selecting and activating the first row lets keyboard movement start from it.
			if(searchListView.Rows.Count > 0 )
			{
				//Selecciono la primera fila de la grilla. Esto
				//para permitir mover el cursor a lo largo de
				//dicha fila.
				ultraWinGrid.UltraGridBase ulgb;
				ulgb=(ultraWinGrid.UltraGridBase)searchListView;

				ultraWinGrid.UltraGrid ulg = (ultraWinGrid.UltraGrid)ulgb;

				ulg.Selected.Rows.Add(ulgb.Rows[0]);
				ulgb.ActiveRow=ulgb.Rows[0];
			}

			// Counts of 0 and 1 both use the singular caption, and 2 or more use the plural.
			if (totalItems>1) captionLabel.Text = totalItems.ToString()+" registros encontrados .. ";
            else captionLabel.Text = totalItems.ToString()+" registro encontrado .. ";
			searchListView.EndUpdate();


		}

		#region FORM VARIABLES
		/// <summary>
		/// String rows from search. Holds an empty array rather than null whenever showInListView
		/// has run.
		/// </summary>
		protected string[][] founded = new string[0][];

		/// <summary>
		/// Business objects from searchObj. When set, it takes precedence over founded in
		/// showInListView.
		/// </summary>
		protected BusinessObjectContainer foundedObj;

		protected System.Windows.Forms.Form formParent;

		/// <summary>
		/// Filled by getColumns. Each entry is {caption, width, optional alignment}, and width must
		/// parse as an integer.
		/// </summary>
		protected string[][] columns = new string[0][];
		#endregion


		/// <summary>
		/// Held for the whole of a fetch in doSearch2, fakeSearch and fakeSearchAndGoToPage. It is
		/// always taken before coreFactoryLock, and with TryEnter, so overlapping fetches are
		/// dropped.
		/// </summary>
		private readonly object foundedLock = new object();
		#endregion

		#region COSAS DE ADORNO
		private void initializeFields()
		{
			// getMaxRecords supplies the initial page size. Its default of 0 means no row cap and
			// no further page fetch.
			recordsNumericEditor.Value = getMaxRecords();
			recordsNumericEditor.ReadOnly = false;
		}
		#endregion

		/// <summary>
		/// Taken with Enter inside foundedLock in each of the three fetch methods, always in that
		/// same order.
		/// </summary>
		private readonly object coreFactoryLock = new object();

		#region COSAS DEL DATAGRID
		protected void initializeDataGrid()
		{
			try
			{
				// The length of the first entry decides the layout for every column. With 2
				// entries, columns are left aligned. With 3 or 4, the third entry sets the
				// alignment. Any other count adds no columns.
				this.columns = this.getColumns();
				if(columns.Length < 1)
					return;

				int columnas = columns[0].Length;
				switch(columnas)
				{
					case 2:
						foreach(string[] column in columns)
						{
							searchListView.addColumn(column[0], HAlign.Left, "c", Int32.Parse(column[1]));
						}
						break;

					case 3:
					case 4:
						
						// Declared outside the loop, so it starts at Center and carries over. For
						// {{"Name","120","LEFT"},{"Code","60","X"}}, Code is also left aligned and
						// 60 wide.
						HAlign hAlign = HAlign.Center;
						foreach(string[] column in columns)
						{
							if(column.Length > 2)
							{
								switch(column[2])
								{
									case ALIGNMENT_LEFT:
										hAlign = HAlign.Left;
										break;
									case ALIGNMENT_CENTER:
										hAlign = HAlign.Center;
										break;
									case ALIGNMENT_RIGHT:
										hAlign = HAlign.Right;
										break;
								}
							}
							searchListView.addColumn(column[0], hAlign, "c", Int32.Parse(column[1]));
						}
						break;
				}

			}
			catch(Exception ex)
			{
				// Int32.Parse on a non-numeric width throws here. Columns added before the bad
				// entry stay in the grid.
				FormException fe = new FormException(ex);
				fe.ShowDialog();
			}
		}
		#endregion

		#region RESULTADOS
		/// <summary>
		/// Obtiene los resultados de mi clase interna ListNode
		/// </summary>
		/// <returns>Aqui estan los datos que coinciden con la busqueda</returns>
		public string[] getSelected()
		{
			// Returns the first selected row's ListNode array itself, or null when nothing is
			// selected. Rows built from business objects hold null values.
			if(searchListView.Selected.Rows.Count > 0) 
				return ((ListNode)searchListView.Selected.Rows[0].Tag).getValues();
			else
				return null;
		}

		/// <summary>
		/// Obtiene los resultados de mi clase interna ListNode
		/// </summary>
		/// <returns>Aqui estan los datos que coinciden con la busqueda</returns>
		public string[][] getSelectedItems()
		{
			// One entry per selected row in selection order, or an empty array when nothing is
			// selected.
			string[][] salida = new string[searchListView.Selected.Rows.Count][];
			for(int i = 0;i < salida.Length; i++)
			{
				//Si no fuera string[] sino object sirve de salida
				//directa a metodos con retorno generico
				salida[i] = ((ListNode)searchListView.Selected.Rows[i].Tag).getValues();
			}
			return salida;
		}


		/// <summary>
		/// Obtiene el objeto de negocio asociado a la fila seleccionada
		/// </summary>
		protected object getSelectedObject()
		{
			// Throws OrathorException when the selected row was filled from string rows, because
			// such a node holds no business object.
			if(searchListView.Selected.Rows.Count > 0) 
			{	
				if(((ListNode)searchListView.Selected.Rows[0].Tag).getObject() == null)
				{
					throw new OrathorException("Error en clase "+this.GetType().Name+" <getSelectedObject> : No implementado");
				}

				return ((ListNode)searchListView.Selected.Rows[0].Tag).getObject();
			}
			else
			{
				return null;
			}
		}

		protected  object getSelectedList()
		{
			// Returns the ListNode itself, so callers can read either its values or its object.
			if(searchListView.Selected.Rows.Count > 0 && (ListNode)searchListView.Selected.Rows[0].Tag != null) 
				return (ListNode)searchListView.Selected.Rows[0].Tag;
			else
				return null;
		}


		
		/// <summary>
		/// cierra el formulario y envia una señal de cancelacion
		/// </summary>
		/// <param name="sender">propagado(probablemente)</param>
		/// <param name="e">propagado(probablemente)</param>
		private void btnCancel_Click_1(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// cierra el formulario y envia una señal de aceptacion
		/// </summary>
		/// <param name="sender">propagado(probablemente)</param>
		/// <param name="e">propagado(probablemente)</param>
		private void btnOk_Click_1(object sender, System.EventArgs e)
		{	
			// OK closes with DialogResult.OK only when a row is selected. Otherwise the form stays
			// open and shows a prompt.
			if(searchListView.Selected.Rows.Count <= 0)
			{
				ZalvovexMessageBox.Show("Seleccione un registro!", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
			}
			else
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}
		/// <summary>
		/// invoca la edicion de un registro
		/// </summary>
		/// <param name="sender">propagado(probablemente)</param>
		/// <param name="e">propagado(probablemente)</param>
		private void searchListView_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			// Narrows the selection to the clicked row so F3 edits that row and not an earlier
			// selection.
			searchListView.Selected.Rows.Clear();
			searchListView.Selected.Rows.Add(e.Row);
			this.F3();
		}
		
		/// <summary>
		/// llama al metodo F11
		/// </summary>
		/// <param name="sender">propagado(probablemente)</param>
		/// <param name="e">propagado(probablemente)</param>
		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			this.F11();
		}

		/// <summary>
		/// Intenta borrar el registro seleccionado mediante deleteRecord
		/// </summary>
		/// <returns>cierto si no se produjo ningun error</returns>
		protected override bool F11()
		{
			// Once removeButton takes the delete button out of the panel, the F11 key also does
			// nothing and reports success.
			if(!this.panelRightButtons.Contains(this.deleteButton))
				return true;

			if(searchListView.Selected.Rows.Count <= 0)
			{
				ZalvovexMessageBox.Show("Seleccione un registro!", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
				return false;
			}
			// The default deleteRecord returns None, so nothing is refreshed. On OK, the search
			// restarts from page one.
			if(this.deleteRecord() == DialogResult.OK)
			{
				this.dropPages();
				doSearch();
			}
			return true;
		}
		/// <summary>
		///  llama al metodo F3
		/// </summary>
		/// <param name="sender">propagado(probablemente)</param>
		/// <param name="e">propagado(probablemente)</param>
		private void updateButton_Click(object sender, System.EventArgs e)
		{
			this.F3();
		}

		/// <summary>
		/// Intenta actualizar un registro mediante updateRecord
		/// </summary>
		/// <returns>cierto si no se produjo ningun error</returns>
		protected override bool F3()
		{
			// Same guard as F11: a removed edit button disables F3, and double-click editing with
			// it.
			if(!this.panelRightButtons.Contains(this.updateButton))
				return true;

			if(searchListView.Selected.Rows.Count <= 0)
			{
				ZalvovexMessageBox.Show("Seleccione un registro!", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
				return false;
			}
			if(this.updateRecord() == DialogResult.OK)
			{
				this.dropPages();
				doSearch();
			}
			return true;
		}
		/// <summary>
		///  llama al metodo F2
		/// </summary>
		/// <param name="sender">propagado(probablemente)</param>
		/// <param name="e">propagado(probablemente)</param>
		private void newButton_Click(object sender, System.EventArgs e)
		{
			this.F2();
		}

		/// <summary>
		/// Intenta insertar un registro mediante newRecord
		/// </summary>
		/// <returns>cierto si no se produjo un error</returns>
		protected override bool F2()
		{
			// No selection is needed to add a record. The form is repainted whatever newRecord
			// returns.
			if(!this.panelRightButtons.Contains(this.newButton))
				return true;

			if(this.newRecord() == DialogResult.OK)
			{
				this.dropPages();
				this.doSearch();
			}
			this.Refresh();
			return true;
		}

		#region buscar, editar, borrar
		/// <summary>
		/// rows is the page size, or the page size times the number of pages when paging forward.
		/// The default returns no rows.
		/// </summary>
		protected virtual string[][] search(int rows)
		{
			//Regresando det odos modos es error
			return new string[0][];
		}

		

		/// <summary>
		/// Overriding this and returning a container selects the business object path. Returning
		/// null shows an empty grid.
		/// </summary>
		protected virtual BusinessObjectContainer searchObj(int rows)
		{
			throw new NotImplementedException();
		}


		/// <summary>
		/// The default of no entries makes initializeDataGrid add no columns.
		/// </summary>
		protected virtual string[][] getColumns()
		{
			return new string[0][];
		}

		/// <summary>
		/// Each default returns None, which F2, F3 and F11 treat as nothing to refresh.
		/// </summary>
		protected virtual DialogResult deleteRecord()
		{
			return DialogResult.None;
		}

		protected virtual DialogResult updateRecord()
		{
			return DialogResult.None;
		}

		protected virtual DialogResult newRecord()
		{
			return DialogResult.None;
		}

		#endregion

		public System.Windows.Forms.ErrorProvider getErrorProvider()
		{
			return error;
		}

		private void recordsNumericEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter restarts from page one without calling updatePageSize, so pageSize keeps its
			// old value until the next F5 or navigation click.
			if(e.KeyCode.Equals(Keys.Return))
			{
				this.dropPages();
				doSearch();
			}
		}		
		#endregion

		#region Cierre del Form
		/// <summary>
		/// cierra el formulario
		/// </summary>
		/// <param name="sender">propagado (probablemente)</param>
		/// <param name="e">propagado (probablemente)</param>
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Escape();
		}


		/// <summary>
		/// cierra el formulario
		/// </summary>
		/// <param name="sender">propagado (probablemente)</param>
		/// <param name="e">propagado (probablemente)</param>
		private void InitialForm_Closed(object sender, System.EventArgs e)
		{
			// Only forms built with a formParent detach from their MDI parent when closed.
			if(this.formParent != null)
			{
				this.MdiParent=null;
			}
		}

		/// <summary>
		/// Cierra el formulario
		/// </summary>
		/// <returns>cierto si no hay errores (siempre por ahora)</returns>
		protected override bool Escape()
		{
			this.Close();
			return true;
		}
		#endregion

		private void searchListView_AfterRowActivate(object sender, System.EventArgs e)
		{
			// Keeps the selection at exactly the active row, so keyboard movement and getSelected
			// agree.
			searchListView.Selected.Rows.Clear();
			searchListView.Selected.Rows.Add(searchListView.ActiveRow);
		}

		#region BOTONES DE FUNCIONES
		protected void setValue(int index, string newValue)
		{
			// Writes into the array returned by getSelected, which is the ListNode's own field, so
			// the stored values and the visible cell stay in step. An index past the array is
			// ignored.
			if(searchListView.Selected.Rows.Count <= 0 || index >= this.getSelected().Length) 
				return;
			this.getSelected()[index] = newValue;

			searchListView.Selected.Rows[0].Cells[index].Value = newValue;
		}

		protected void setValue(int index, string newValue, int row)
		{
			// A row number or index beyond the grid's rows or that row's values is ignored.
			if(searchListView.Rows.Count <= row || index >= ((ListNode)searchListView.Rows[row].Tag).getValues().Length) 
				return;
			((ListNode)searchListView.Rows[row].Tag).getValues()[index] = newValue;

			searchListView.Rows[row].Cells[index].Value = newValue;
		}

		protected string[][] getStringMatrix()
		{
			// One ListNode value array per grid row, in grid row order. These are the stored
			// arrays, not copies.
			string[][] salida = new string[searchListView.Rows.Count][];
			for(int i = 0; i < salida.Length; i++)
			{
				salida[i] = ((ListNode)searchListView.Rows[i].Tag).getValues();
			}
			return salida;
		}

		protected System.Windows.Forms.Button AddButton(string Caption, int pos, int width)
		{


			try
			{
				//ANADE LAS COSAS HASTA ORDENARLO
				System.Collections.ArrayList list = new System.Collections.ArrayList();
				// Buttons are sorted by Left, so pos counts from the leftmost button (0 to Count).
				// A pos out of that range returns null. A non-Button control in the panel makes
				// the cast throw, and the catch shows it.
				foreach(System.Windows.Forms.Button control in panelRightButtons.Controls)
				{
					list.Add(control);
				}
				list.Sort(new MyControlComparer());
		
				if(pos > list.Count || pos < 0 )
					return null;

				this.SuspendLayout();

				System.Windows.Forms.Button button = new System.Windows.Forms.Button();
				button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
				button.Name = "extraButton";
				button.Text = Caption;

				//Ajusto el tamaño
				int sep = 8;
			
				// sep is the new width plus an 8-pixel gap. For example, width 80 gives sep 88,
				// and the panel and every button left of pos move left by that much.
				sep += width;

				button.Size = new System.Drawing.Size(width, ((Control)list[0]).Height);
			
				panelRightButtons.Left = panelRightButtons.Left - sep;
				panelRightButtons.Width = panelRightButtons.Width + sep;
			
				for(int i = pos-1; i >= 0; i--)
				{
					((Control)list[i]).Left = ((Control)list[i]).Left - sep;
				}
			
				if(pos==0)
				{
					button.Location = new System.Drawing.Point(0, ((Control)list[0]).Top);
					button.TabIndex = ((Control)list[0]).TabIndex-1;
				}
				else
				{
					int Location = ((Control)list[pos-1]).Left+sep;
					// Aligns the new button's right edge to its slot when it is narrower than its
					// left neighbour. For example, a neighbour 100 wide and a new button 80 wide
					// add 20.
					Location =  Location - (width-((Control)list[pos-1]).Width);

					button.Location = new System.Drawing.Point(Location, ((Control)list[0]).Top);
				
					//Si es el border entonces se añade al final
					if(pos == list.Count)
					{
						button.TabIndex = ((Control)list[list.Count-1]).TabIndex+1;
					}
					else
					{
						// Integer average of the neighbours' tab indexes. For example, 4 and 5
						// give 4, which ties with the left neighbour.
						button.TabIndex = (((Control)list[pos-1]).TabIndex+((Control)list[pos]).TabIndex)/2;
					}
				}
			
				panelRightButtons.Controls.Add(button);
				this.ResumeLayout(false);
				return button;
			}
			catch(Exception e)
			{
				FormException fe = new FormException(e);
				fe.ShowDialog();
				return null;
			}
		}

		protected enum Buttons
		{
			Add,
			Edit,
			Delete
		};

		protected void removeButton(Buttons button)
		{
			try
			{
				//ANADE LAS COSAS HASTA ORDENARLO
				System.Collections.ArrayList list = new System.Collections.ArrayList();
				foreach(System.Windows.Forms.Control control in panelRightButtons.Controls)
				{
					list.Add(control);
				}
				list.Sort(new MyControlComparer());
		
				// The gap is measured between the two leftmost controls, so the panel needs at
				// least two. In the designer layout, 117 - 11 - 100 gives 6.
				int sep = ((Control)list[1]).Left - ((Control)list[0]).Left - ((Control)list[0]).Width;

				Control ctrlToRemove =null;
				switch(button)
				{
					case Buttons.Add:
						ctrlToRemove = newButton;
						break;
					case Buttons.Edit:
						ctrlToRemove = updateButton;
						break;
					case Buttons.Delete:
						ctrlToRemove = deleteButton;
						break;
				}

				panelRightButtons.Controls.Remove(ctrlToRemove);
				list.Remove(ctrlToRemove);

				this.SuspendLayout();
				//Ajusto el tamaño
				int size = 0;
				foreach(Control ctrl in list)
				{
					size = size + ctrl.Width;
				}
				// The panel is resized to the remaining widths plus the gaps. For example, three
				// 100-wide buttons with gap 6 give 312, placed at 0, 106 and 212.
				panelRightButtons.Width = size + sep*(list.Count-1);

				//Acomodo en horizontal los botones.
				int location = 0;
				foreach(Control ctrl in list)
				{
					ctrl.Location = new System.Drawing.Point(location, ctrl.Top);
					location = location+ctrl.Width+sep;
				}

				this.ResumeLayout(false);

			}
			catch(Exception e)
			{
				FormException fe = new FormException(e);
				fe.ShowDialog();
			}
		}

		private class MyControlComparer : System.Collections.IComparer
		{
			public int Compare(object x, object y)
			{
				// Orders controls by Left. Two objects that are not both controls compare equal.
				if( x is Control && y is Control)
					return ((Control)x).Left.CompareTo(((Control)y).Left);
				else
					return 0;
			}
		}

		#endregion //BOTONES DE FUNCIONES

		#region FORM VARIABLES
		public class ListNode
		{
			/// <summary>
			/// Holds either these string values or the business object, never both, depending on
			/// the constructor. getValues returns this same array.
			/// </summary>
			private string[] values;

			public ListNode(string[] values)
			{
				this.values = values;
				this.businessObject = null;
			}

			public ListNode(BusinessObject businessObject)
			{
				this.values = null;
				this.businessObject = businessObject;
			}

			private BusinessObject businessObject;
	
			public string[]  getValues()
			{
				return values;
			}

			public string getValue(int index)
			{
				return values[index];
			}

			public BusinessObject getObject() 
			{
				return businessObject;
			}
		
		}

		#endregion

		#region view pages code
		/// <summary>
		/// -1 means no page is held yet. It indexes pages, which stores SearchPar results in fetch
		/// order.
		/// </summary>
		protected int currentPage = -1;

		protected ArrayList pages = new ArrayList();

		/// <summary>
		/// Only resets the page cache. The grid keeps showing its rows until the next
		/// showInListView.
		/// </summary>
		public void dropPages()
		{
			currentPage = -1;
			pages.Clear();
		}

	
		/// <summary>
		/// Intenta ir a la pagina siguiente
		/// </summary>
		/// <returns>cierto si no salto excepcion</returns>
		protected override bool PageDown()
		{
			// A changed page size invalidates every cached slice, so the search restarts.
			if(changePageSize)
			{
				this.dropPages();
				F5();
				return true;
			}

			// Moves forward through already fetched pages without querying again.
			if(currentPage < pages.Count - 1)
			{
				currentPage++;
				SearchPar sp = (SearchPar)pages[currentPage];
				this.founded = sp.getFounded();
				this.foundedObj = sp.getFoundedObj();
				if(!this.win9x)
					searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
				else
					showInListView();
			}
			else //EFECTO RUEDITA
			{
				int minRecords = 0;
				if(this.foundedObj != null && this.foundedObj.getSize() > 0)
				{
					// Requests every row up to the end of the next page. For example, page size 50
					// with 2 cached pages asks for 150. An empty current page or a page size of 0
					// leaves this at 0, and nothing is fetched.
					minRecords = (int)recordsNumericEditor.Value * (pages.Count+1);
				}
				if(founded != null && founded.Length > 0)
				{
					minRecords = (int)recordsNumericEditor.Value * (pages.Count+1);
				}
				if(minRecords > 0)
					fakeSearch(minRecords);
			}
			return true;
		}

		/// <summary>
		/// Intenta ir a la pagina anterior
		/// </summary>
		/// <returns>cierto si no salto excepcion</returns>
		protected override bool PageUp()
		{
			if(changePageSize)
			{
				this.dropPages();
				F5();
				return true;
			}

			// Moves only through cached pages. On page 0 it does nothing.
			if(currentPage > 0)
			{
				currentPage--;
				SearchPar sp = (SearchPar)pages[currentPage];
				this.founded = sp.getFounded();
				this.foundedObj = sp.getFoundedObj();
				if(!this.win9x)
					searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
				else
					showInListView();
			}
			return true;
		}

		/// <summary>
		/// Runs the query on the calling thread. Unlike doSearch2, it does not touch the cursors or
		/// dontClose and does not raise EndLoad.
		/// </summary>
		protected void fakeSearch(int records)
		{
			if(!System.Threading.Monitor.TryEnter(foundedLock)) return;
			try 
			{
				founded = null;
				this.foundedObj = null;

				try
				{
					System.Threading.Monitor.Enter(coreFactoryLock);
					try
					{
						try
						{
							this.foundedObj = this.searchObj(records);
							if(this.foundedObj != null)
							{
								if(this.foundedObj.getSize() <= records)
								{
									int recordCount = this.pages.Count*(int)this.recordsNumericEditor.Value;
									// Keeps only the rows after the cached pages. For example,
									// with 2 pages of 50 and 130 results, recordCount is 100 and
									// rows 100..129 form the new page.
									int actualSf = this.foundedObj.getSize() - recordCount;
									if(actualSf > 0)
									{
										int j=0;
										// The cloned container is cleared and refilled with the
										// tail slice.
										BusinessObjectContainer cont = (BusinessObjectContainer)Cloner.Clone(this.foundedObj);
										cont.Clear();
										for(int i=recordCount; i<this.foundedObj.getSize(); i++)
										{
											cont.Add(this.foundedObj.getAt(i));
											j++;
										}
										this.foundedObj = cont;
									}
									else
									{
										this.foundedObj = null;
									}
								}
								else
								{
									BusinessObjectContainer clone = (BusinessObjectContainer)Cloner.Clone(this.foundedObj);
									clone.Clear();
									clone.AddRange(this.foundedObj);
								}

								SearchPar sp = new SearchPar("", this.foundedObj);
								this.pages.Add(sp);
								this.currentPage++;
							}
						}
						catch(NotImplementedException)
						{
							founded = search(records);
							if (founded == null )
							{
								founded = new string[0][];
							}
							else
							{
								if(founded.Length <= records)
								{
									int recordCount = this.pages.Count*(int)this.recordsNumericEditor.Value;
									int actualSf = founded.Length - recordCount;
									if(actualSf > 0)
									{
										int j=0;
										string[][] cont2 = new string[actualSf][];
										for(int i=recordCount; i<founded.Length; i++)
										{
											cont2[j] = founded[i];
											j++;
										}
										founded = cont2;
									}
									else
									{
										founded = new string[0][];
									}
								}
								else
								{
									// When more rows come back than requested, the last pageSize
									// rows are kept. For example, 160 rows for a page size of 50
									// keep rows 110..159.
									string[][] cont2 = new string[(int)this.recordsNumericEditor.Value][];
									for(int i=founded.Length-1,j=cont2.Length-1; j>-1; i--,j--) 
									{
										cont2[j] = founded[i];
									}
									founded = cont2;
								}

								SearchPar sp = new SearchPar("", founded);
								this.pages.Add(sp);
								this.currentPage++;
							}
						}
						//Muestra los resultados
						if(!this.win9x)
							searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
						else 
							showInListView();
					}
					finally
					{
						System.Threading.Monitor.Exit(coreFactoryLock);
					}
				}
				catch(Exception ex)
				{
					founded = new string[0][];
					if(!this.win9x)
						searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
					else
						showInListView();
					showError(ex);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(foundedLock);
			}
		}

		protected void searchAndGoToPage(int page)
		{
			this.dropPages();
			// page is zero-based, so page 2 with a page size of 50 asks for 150 records.
			int records = (int)this.recordsNumericEditor.Value*(page+1);
			fakeSearchAndGoToPage(records);
		}

		/// <summary>
		/// Splits one result into consecutive page-sized slices, adds each as a page and leaves the
		/// grid on the last one. Like fakeSearch, it runs on the calling thread and does not raise
		/// EndLoad.
		/// </summary>
		protected void fakeSearchAndGoToPage(int records)
		{
			if(!System.Threading.Monitor.TryEnter(foundedLock)) return;
			try 
			{
				founded = null;

				try
				{
					System.Threading.Monitor.Enter(coreFactoryLock);
					try
					{
						try
						{
							this.foundedObj = this.searchObj(records);
							if(this.foundedObj != null)
							{
								int ii = 0;
								BusinessObjectContainer clone = (BusinessObjectContainer)Cloner.Clone(this.foundedObj);
								clone.Clear();
								while(ii<this.foundedObj.getSize())
								{
									int recordCount = this.pages.Count*(int)this.recordsNumericEditor.Value;
									// A full page is cut while more than a page remains. With 130
									// rows and a page size of 50, slices 0..49 and 50..99 are cut
									// first, then the remaining 100..129 become the third page and
									// currentPage ends at 2. With exactly 100 rows, two pages
									// result.
									if((int)this.recordsNumericEditor.Value != 0 && this.foundedObj.getSize() - recordCount > (int)this.recordsNumericEditor.Value)
									{
										clone = (BusinessObjectContainer)Cloner.Clone(this.foundedObj);
										clone.Clear();
										for(int j=recordCount; j<recordCount+(int)this.recordsNumericEditor.Value; j++)
										{
											clone.Add(this.foundedObj.getAt(j));
										}
										ii = ii + (int)this.recordsNumericEditor.Value;
									}
									else
									{
										// The last slice ends the loop by setting ii to the total.
										// With a page size of 0, the only pass takes every row as
										// a single page.
										ii = this.foundedObj.getSize();
										int actualSf = this.foundedObj.getSize() - recordCount;
										if(actualSf > 0)
										{
											int j=0;
											clone = (BusinessObjectContainer)Cloner.Clone(this.foundedObj);
											clone.Clear();
											for(int m=recordCount; m<this.foundedObj.getSize(); m++)
											{
												clone.Add(this.foundedObj.getAt(m));
												j++;
											}
											this.foundedObj = clone;
										}
										else
										{
											this.foundedObj = null;
										}
									}
								
									SearchPar sp = new SearchPar("", clone);
									this.pages.Add(sp);
									this.currentPage++;
								}
							}
						}
						catch(NotImplementedException)
						{
							founded = search(records);
							if (founded == null )
							{
								founded = new string[0][];
							}
							else
							{
								int ii = 0;
								string[][] cont2 = new string[0][];
								while(ii<founded.Length)
								{
									int recordCount = this.pages.Count*(int)this.recordsNumericEditor.Value;
									if((int)this.recordsNumericEditor.Value != 0 && founded.Length - recordCount > (int)this.recordsNumericEditor.Value)
									{
										cont2 = new string[(int)this.recordsNumericEditor.Value][];
										int j=0;
										for(int i=recordCount; i<recordCount+(int)this.recordsNumericEditor.Value; i++)
										{
											cont2[j] = founded[i];
											j++;
										}
										ii = ii + (int)this.recordsNumericEditor.Value;
									}
									else
									{
										ii = this.founded.Length;
										int actualSf = founded.Length - recordCount;
										if(actualSf > 0)
										{
											int j=0;
											cont2 = new string[actualSf][];
											for(int i=recordCount; i<founded.Length; i++)
											{
												cont2[j] = founded[i];
												j++;
											}
											founded = cont2;
										}
										else
										{
											founded = new string[0][];
										}
									}

									SearchPar sp = new SearchPar("", cont2);
									this.pages.Add(sp);
									this.currentPage++;
								}
							}
						}
						//Muestra los resultados
						if(!this.win9x)
							searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
						else 
							showInListView();
					}
					finally
					{
						System.Threading.Monitor.Exit(coreFactoryLock);
					}
				}
				catch(Exception ex)
				{
					founded = new string[0][];
					if(!this.win9x)
						searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
					else
						showInListView();
					showError(ex);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(foundedLock);
			}
		}

		private void updatePageSize()
		{
			// Records whether the size changed since the previous call. For example, with pageSize
			// 50 and editor 20, the flag is set and pageSize becomes 20. The next call with 20
			// clears the flag.
			if(this.pageSize != (int)this.recordsNumericEditor.Value)
			{
				this.changePageSize = true;
				pageSize = (int)recordsNumericEditor.Value;
			}
			else
			{
				this.changePageSize = false;
			}
		}

		private void leftPictureBox_Click(object sender, System.EventArgs e)
		{
			this.updatePageSize();
			PageUp();
		}

		private void rightPictureBox_Click(object sender, System.EventArgs e)
		{
			this.updatePageSize();
			PageDown();
		}


		private void topRightPictureBox_Click(object sender, System.EventArgs e)
		{
			this.dropPages();
			this.updatePageSize();
			// Passes 0 as the record count, the same value showInListView treats as no cap.
			// Whatever comes back is split into pages and the last page is shown.
			fakeSearchAndGoToPage(0);
		}

		private void topLeftPictureBox_Click(object sender, System.EventArgs e)
		{
			this.updatePageSize();
			if(changePageSize)
			{
				this.dropPages();
				F5();
				return;
			}
			// Jumps straight to cached page 0. On page 0 already, it does nothing.
			if(currentPage > 0)
			{
				currentPage = 0;
				SearchPar sp = (SearchPar)pages[currentPage];
				this.founded = sp.getFounded();
				this.foundedObj = sp.getFoundedObj();
				if(!this.win9x)
					searchListView.BeginInvoke(new System.Windows.Forms.MethodInvoker(showInListView));
				else
					showInListView();
			}
		}

		/// <summary>
		/// The four paging arrows are hidden by the designer. A subclass calls this to show them,
		/// with tooltip timings in milliseconds.
		/// </summary>
		protected void enablePages()
		{
			ToolTip t = new ToolTip();
			t.AutoPopDelay = 5000;
			t.InitialDelay = 250;
			t.ReshowDelay = 50;
			t.ShowAlways = true;
			t.SetToolTip(topLeftPictureBox, "First Page");
			t.SetToolTip(leftPictureBox, "Back (PgUp)");
			t.SetToolTip(rightPictureBox, "Forward (PgDown)");
			t.SetToolTip(topRightPictureBox, "Last Page");
			topLeftPictureBox.Visible = true;
			leftPictureBox.Visible = true;
			rightPictureBox.Visible = true;
			topRightPictureBox.Visible = true;
		}

		#endregion

		private void recordsNumericEditor_ValueChanged(object sender, System.EventArgs e)
		{
			// When the editor's value prints as empty, it is reset to 0 so the (int) casts of
			// Value elsewhere get a number.
			if(this.recordsNumericEditor.Value.ToString().Equals(string.Empty))
			{
				this.recordsNumericEditor.Value = 0;
			}
		}

		#region Metodos Para ACM

		/// <summary>
		/// Called from each constructor. It forwards to the overridable hook, whose default does
		/// nothing.
		/// </summary>
		public void setScreenId()
		{   
			setInitialScreenId();
		}


		/// <summary>
		/// Metodo para ser usado dentro del metodo setScreenId de InitialForm esto para darle un ScreenId al Formulario que
		/// en caso de que llame al metodo setScreenId el llamar a este metodo trata de llamar a los que fueron cargados usando su ScreenId
		/// </summary>
		protected virtual void setInitialScreenId()
		{		
		}


		#endregion


		/// <summary>
		/// Método para obtener el valor de una propiedad a traves de su índice.
		/// </summary>
		/// <param name="businessObject">Objeto que se extrae el valor</param>
		/// <param name="position">Indice de la propiedad</param>
		/// <returns>El valor de la propiedad</returns>
		protected virtual string getValueByIndex(BusinessObject businessObject, int position)
		{
			int c=0;
			Type tipo = businessObject.GetType();
			// Column k maps to the k-th public instance method with no parameters whose name
			// starts with lowercase "get", in the order GetMethods returns them. GetType and
			// GetHashCode do not match the case-sensitive prefix. A position past the last such
			// method yields "".
			System.Reflection.MethodInfo[] mi = tipo.GetMethods(System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public);
			foreach(System.Reflection.MethodInfo m in mi)
			{
				if(m.Name.StartsWith("get") && m.GetParameters().Length==0)
				{
					// If the getter returns null, the result is an empty string.
					if (c==position) return Convert.ToString(m.Invoke(businessObject, null));
					c++;
				}
			}
			return "";
		}

		/// <summary>
		/// Puts the text in the search box and runs F5 at once, which drops cached pages and
		/// searches again.
		/// </summary>
		public void setSearchPattern(string parameters)
		{
			this.searchTextBox.Text = parameters;
			this.F5();
		}

		#region Miembros de mejora visual

		/// <summary>
		/// Makes the grid read-only with row selection on click, a group-by box, row filtering and
		/// summaries, and the colour scheme.
		/// </summary>
		private void inicializarAparienciaWinGrid(ZalvovexWinGrid objWinGrid)
		{
			searchListView.BeginUpdate();

			searchListView.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;

			this.searchListView.DisplayLayout.GroupByBox.Prompt = "arrastre una columna aquí";

			this.searchListView.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
			this.searchListView.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TabRepeat;
			this.searchListView.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.searchListView.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.searchListView.DisplayLayout.UseFixedHeaders = true;
			this.searchListView.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
			this.searchListView.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
			this.searchListView.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
			this.searchListView.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
			this.searchListView.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
			this.searchListView.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
			this.searchListView.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
			this.searchListView.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			this.searchListView.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.searchListView.Text = "";

			// Formatting the Header Row
			this.searchListView.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.DodgerBlue;
			this.searchListView.DisplayLayout.Override.HeaderAppearance.BackColor2 = System.Drawing.Color.AliceBlue;
			this.searchListView.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;

			// Format the Data Area
			this.searchListView.DisplayLayout.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
			this.searchListView.DisplayLayout.Appearance.BackColor2 = System.Drawing.Color.White;
			this.searchListView.DisplayLayout.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.searchListView.DisplayLayout.Override.RowAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			this.searchListView.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
			this.searchListView.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;

			// Alternate Rows Background
			this.searchListView.DisplayLayout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(239, 251, 252);

			//Placement of the Row Selectors
			this.searchListView.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;

			//Preventing from updating directly from the grid
			this.searchListView.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.searchListView.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;


			// Every row deletion the grid raises is cancelled without a confirmation prompt.
			this.searchListView.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(delegate(Object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
			{
				e.Cancel = true; e.DisplayPromptMsg = false;
			});

			searchListView.EndUpdate();

			
		}

		#endregion

		#region Propiedades
		/// <summary>
		/// 0 means showInListView shows every returned row and PageDown never fetches further
		/// pages.
		/// </summary>
		protected virtual int getMaxRecords()
		{
			return 0;
		}
		#endregion
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The nested if is the body of this if, so components are disposed only when
			// disposing. The core is disposed after the base whenever one was created.
			if( disposing )

				if (components != null)
				{
					components.Dispose();
				}

			base.Dispose(disposing);

			if(this.coreFactory != null)
			{
				this.coreFactory.Dispose();
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitialForm));
			this.topPanel = new System.Windows.Forms.Panel();
			this.btnSearch = new System.Windows.Forms.Button();
			this.searchTextBox = new System.Windows.Forms.TextBox();
			this.middlePanel = new System.Windows.Forms.Panel();
			this.listViewPanel = new System.Windows.Forms.Panel();
			this.searchListView = new WelriTor.ZalvovexWinGrid();
			this.captionLabel = new System.Windows.Forms.Label();
			this.searchingLimitPanel = new System.Windows.Forms.Panel();
			this.recordsNumericEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.leftPictureBox = new System.Windows.Forms.PictureBox();
			this.rightPictureBox = new System.Windows.Forms.PictureBox();
			this.topRightPictureBox = new System.Windows.Forms.PictureBox();
			this.topLeftPictureBox = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panelRightButtons = new System.Windows.Forms.Panel();
			this.deleteButton = new System.Windows.Forms.Button();
			this.updateButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.newButton = new System.Windows.Forms.Button();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.error = new System.Windows.Forms.ErrorProvider(this.components);
			this.contextMenuListView = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.topPanel.SuspendLayout();
			this.middlePanel.SuspendLayout();
			this.listViewPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchListView)).BeginInit();
			this.searchingLimitPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.recordsNumericEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.topRightPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.topLeftPictureBox)).BeginInit();
			this.bottomPanel.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelRightButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.contextMenuListView.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.btnSearch);
			this.topPanel.Controls.Add(this.searchTextBox);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(16, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(754, 56);
			this.topPanel.TabIndex = 1;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(8, 56);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(100, 23);
			this.btnSearch.TabIndex = 0;
			this.btnSearch.Text = "Refrescar [F5]";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Location = new System.Drawing.Point(32, 24);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.Size = new System.Drawing.Size(552, 20);
			this.searchTextBox.TabIndex = 2;
			// 
			// middlePanel
			// 
			this.middlePanel.Controls.Add(this.listViewPanel);
			this.middlePanel.Controls.Add(this.searchingLimitPanel);
			this.middlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.middlePanel.Location = new System.Drawing.Point(16, 56);
			this.middlePanel.Name = "middlePanel";
			this.middlePanel.Size = new System.Drawing.Size(754, 319);
			this.middlePanel.TabIndex = 2;
			// 
			// listViewPanel
			// 
			this.listViewPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.listViewPanel.Controls.Add(this.searchListView);
			this.listViewPanel.Controls.Add(this.captionLabel);
			this.listViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewPanel.Location = new System.Drawing.Point(0, 40);
			this.listViewPanel.Name = "listViewPanel";
			this.listViewPanel.Size = new System.Drawing.Size(754, 279);
			this.listViewPanel.TabIndex = 5;
			// 
			// searchListView
			// 
			this.searchListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.searchListView.Clave = false;
			this.searchListView.ColorDeFondo = System.Drawing.Color.Empty;
			this.searchListView.Location = new System.Drawing.Point(0, 20);
			this.searchListView.ModificableDiseño = true;
			this.searchListView.ModificableHabilitado = true;
			this.searchListView.ModificableVisible = true;
			this.searchListView.Name = "searchListView";
			this.searchListView.ZalvovexVisible = true;
			this.searchListView.Size = new System.Drawing.Size(753, 254);
			this.searchListView.SoloLectura = false;
			this.searchListView.TabIndex = 2;
			this.searchListView.Text = "zalvovexWinGrid1";
			this.searchListView.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.searchListView_DoubleClickRow);
			this.searchListView.AfterRowActivate += new System.EventHandler(this.searchListView_AfterRowActivate);
			// 
			// captionLabel
			// 
			this.captionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.captionLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.captionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.captionLabel.Location = new System.Drawing.Point(0, 0);
			this.captionLabel.Name = "captionLabel";
			this.captionLabel.Size = new System.Drawing.Size(750, 20);
			this.captionLabel.TabIndex = 1;
			this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// searchingLimitPanel
			// 
			this.searchingLimitPanel.Controls.Add(this.recordsNumericEditor);
			this.searchingLimitPanel.Controls.Add(this.leftPictureBox);
			this.searchingLimitPanel.Controls.Add(this.rightPictureBox);
			this.searchingLimitPanel.Controls.Add(this.topRightPictureBox);
			this.searchingLimitPanel.Controls.Add(this.topLeftPictureBox);
			this.searchingLimitPanel.Controls.Add(this.label1);
			this.searchingLimitPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.searchingLimitPanel.Location = new System.Drawing.Point(0, 0);
			this.searchingLimitPanel.Name = "searchingLimitPanel";
			this.searchingLimitPanel.Size = new System.Drawing.Size(754, 40);
			this.searchingLimitPanel.TabIndex = 0;
			// 
			// recordsNumericEditor
			// 
			this.recordsNumericEditor.Location = new System.Drawing.Point(91, 8);
			this.recordsNumericEditor.MaxValue = 99999999;
			this.recordsNumericEditor.MinValue = 0;
			this.recordsNumericEditor.Name = "recordsNumericEditor";
			this.recordsNumericEditor.PromptChar = ' ';
			this.recordsNumericEditor.Size = new System.Drawing.Size(60, 21);
			this.recordsNumericEditor.TabIndex = 1;
			this.recordsNumericEditor.ValueChanged += new System.EventHandler(this.recordsNumericEditor_ValueChanged);
			this.recordsNumericEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.recordsNumericEditor_KeyDown);
			// 
			// leftPictureBox
			// 
			this.leftPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.leftPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.leftPictureBox.Location = new System.Drawing.Point(681, 14);
			this.leftPictureBox.Name = "leftPictureBox";
			this.leftPictureBox.Size = new System.Drawing.Size(15, 14);
			this.leftPictureBox.TabIndex = 5013;
			this.leftPictureBox.TabStop = false;
			this.leftPictureBox.Visible = false;
			this.leftPictureBox.Click += new System.EventHandler(this.leftPictureBox_Click);
			// 
			// rightPictureBox
			// 
			this.rightPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rightPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.rightPictureBox.Location = new System.Drawing.Point(703, 14);
			this.rightPictureBox.Name = "rightPictureBox";
			this.rightPictureBox.Size = new System.Drawing.Size(15, 14);
			this.rightPictureBox.TabIndex = 5012;
			this.rightPictureBox.TabStop = false;
			this.rightPictureBox.Visible = false;
			this.rightPictureBox.Click += new System.EventHandler(this.rightPictureBox_Click);
			// 
			// topRightPictureBox
			// 
			this.topRightPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.topRightPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.topRightPictureBox.Location = new System.Drawing.Point(724, 14);
			this.topRightPictureBox.Name = "topRightPictureBox";
			this.topRightPictureBox.Size = new System.Drawing.Size(15, 14);
			this.topRightPictureBox.TabIndex = 5011;
			this.topRightPictureBox.TabStop = false;
			this.topRightPictureBox.Visible = false;
			this.topRightPictureBox.Click += new System.EventHandler(this.topRightPictureBox_Click);
			// 
			// topLeftPictureBox
			// 
			this.topLeftPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.topLeftPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.topLeftPictureBox.Location = new System.Drawing.Point(660, 14);
			this.topLeftPictureBox.Name = "topLeftPictureBox";
			this.topLeftPictureBox.Size = new System.Drawing.Size(15, 14);
			this.topLeftPictureBox.TabIndex = 5010;
			this.topLeftPictureBox.TabStop = false;
			this.topLeftPictureBox.Visible = false;
			this.topLeftPictureBox.Click += new System.EventHandler(this.topLeftPictureBox_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Nro. Registros";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.panelButtons);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(16, 375);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(754, 56);
			this.bottomPanel.TabIndex = 2;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.groupBox1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 6);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(754, 50);
			this.panelButtons.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.panelRightButtons);
			this.groupBox1.Location = new System.Drawing.Point(0, -3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(754, 50);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// panelRightButtons
			// 
			this.panelRightButtons.Controls.Add(this.deleteButton);
			this.panelRightButtons.Controls.Add(this.updateButton);
			this.panelRightButtons.Controls.Add(this.closeButton);
			this.panelRightButtons.Controls.Add(this.newButton);
			this.panelRightButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRightButtons.Location = new System.Drawing.Point(312, 16);
			this.panelRightButtons.Name = "panelRightButtons";
			this.panelRightButtons.Size = new System.Drawing.Size(439, 31);
			this.panelRightButtons.TabIndex = 152;
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.deleteButton.Location = new System.Drawing.Point(223, 0);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(100, 23);
			this.deleteButton.TabIndex = 6;
			this.deleteButton.Text = "Eliminar  [F11]";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// updateButton
			// 
			this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updateButton.Location = new System.Drawing.Point(117, 0);
			this.updateButton.Name = "updateButton";
			this.updateButton.Size = new System.Drawing.Size(100, 23);
			this.updateButton.TabIndex = 5;
			this.updateButton.Text = "Editar [F3]";
			this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(329, 0);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(100, 23);
			this.closeButton.TabIndex = 7;
			this.closeButton.Text = "Cancelar  [ESC]";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// newButton
			// 
			this.newButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.newButton.Location = new System.Drawing.Point(11, 0);
			this.newButton.Name = "newButton";
			this.newButton.Size = new System.Drawing.Size(100, 23);
			this.newButton.TabIndex = 4;
			this.newButton.Text = "Nuevo  [F2]";
			this.newButton.Click += new System.EventHandler(this.newButton_Click);
			// 
			// rightPanel
			// 
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightPanel.Location = new System.Drawing.Point(770, 0);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(16, 431);
			this.rightPanel.TabIndex = 3;
			// 
			// leftPanel
			// 
			this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPanel.Location = new System.Drawing.Point(0, 0);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(16, 431);
			this.leftPanel.TabIndex = 0;
			// 
			// error
			// 
			this.error.ContainerControl = this;
			// 
			// contextMenuListView
			// 
			this.contextMenuListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.copyRecordToolStripMenuItem});
			this.contextMenuListView.Name = "contextMenuListView";
			this.contextMenuListView.Size = new System.Drawing.Size(148, 48);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.copyToolStripMenuItem.Text = "Copy Field";
			// 
			// copyRecordToolStripMenuItem
			// 
			this.copyRecordToolStripMenuItem.Name = "copyRecordToolStripMenuItem";
			this.copyRecordToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.copyRecordToolStripMenuItem.Text = "Copy Record";
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// InitialForm
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(786, 431);
			this.Controls.Add(this.middlePanel);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.leftPanel);
			this.Controls.Add(this.rightPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InitialForm2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Initial Form";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closed += new System.EventHandler(this.InitialForm_Closed);
			this.Load += new System.EventHandler(this.InitialForm_Load);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.middlePanel.ResumeLayout(false);
			this.listViewPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.searchListView)).EndInit();
			this.searchingLimitPanel.ResumeLayout(false);
			this.searchingLimitPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.recordsNumericEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.topRightPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.topLeftPictureBox)).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panelRightButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.contextMenuListView.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Atributos
		protected System.Windows.Forms.Panel topPanel;
		protected System.Windows.Forms.Panel middlePanel;
		protected System.Windows.Forms.Panel bottomPanel;
		protected System.Windows.Forms.Panel rightPanel;
		protected System.Windows.Forms.Panel leftPanel;
		protected System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.ErrorProvider error;
		private System.Windows.Forms.Panel searchingLimitPanel;
		protected System.Windows.Forms.TextBox searchTextBox;
		private System.Windows.Forms.Panel listViewPanel;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Page size and row cap for every search and paging computation.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor recordsNumericEditor;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuListView;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyRecordToolStripMenuItem;
		private System.Windows.Forms.PictureBox leftPictureBox;
		private System.Windows.Forms.PictureBox rightPictureBox;
		private System.Windows.Forms.PictureBox topRightPictureBox;
		private System.Windows.Forms.PictureBox topLeftPictureBox;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Whether a button is in this panel decides whether F2, F3 and F11 act. removeButton and
		/// AddButton change its contents.
		/// </summary>
		private System.Windows.Forms.Panel panelRightButtons;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button updateButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button newButton;
		protected System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label captionLabel;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		/// <summary>
		/// Protected, so subclasses can read the grid. Each row's Tag holds a ListNode.
		/// </summary>
		protected ZalvovexWinGrid searchListView;
		#endregion

		/// <summary>
		/// Inside InitialForm this name hides System.NotImplementedException, so only this private
		/// type reaches the string-search handlers. An override that throws
		/// System.NotImplementedException goes to the general handler and is shown as an error.
		/// </summary>
		private class NotImplementedException : Exception
		{
			public NotImplementedException()
			{
			}
		}
	}
}

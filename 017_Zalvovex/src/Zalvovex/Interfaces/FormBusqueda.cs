using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Zalvovex;
using WelriTor;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Esta ventana sirve para realizar una búsqueda por los campos pasados como parámetro,
	/// devuelve el resultado de la búsqueda. 
	/// </summary>
	public class FormBusqueda : System.Windows.Forms.Form
	{
		#region Variables globales

		private ZalvovexTextEditor[] aobjZalvovexTextEditor = null;		
		
		ZalvovexLabel[] aobjZalvovexLabel = null;				

		private ZalvovexButton objZalvovexButtonBuscar;		

		ZalvovexButton objZalvovexButtonCrearRegistro;
								
		ZalvovexWinGrid objZalvovexWinGridBusqueda;

		ZalvovexGridBaseClass objZalvovexGridBaseClassCBusqueda;
		ZalvovexGridBaseClass objZalvovexGridBaseClass;		

		ZalvovexLabel objZalvovexLabelBusqueda = new ZalvovexLabel();		

		ColumnaBBDD[] aobjColumnaBBDD = new ColumnaBBDD[0];		
		EncabezadoBDD[] aobjEncabezadoBDD = new EncabezadoBDD[0];		
		ArrayList objArrayListColumnasClave = new ArrayList();
		//Son las que aparecen en la cabecera para buscar y pueden ser varias.

		string sNombreForm;
		string sNombreUltraGrid;
		string sNombreTablaPrincipal;		
		string sConsulta;		
		
		bool bOrdenar;					              
		string sColumna;
		BBDD objBBDD;
		DataSet objDataSet;
		DataTable objDataTableResultado;

		bool bSeleccionRestrictiva;

		bool bBuscarTodos = false;
		string[] sValues;

		private System.ComponentModel.IContainer components;
		
		#endregion

		#region Constructor
		/// <summary>
		/// Para invocar un objeto cBusqueda es necesario pasarle como parámetro un objeto BBDD
		/// con una conexión ya abierta.
		/// </summary>
		/// <param name="objBBDDConexion">Conexión con la BBDD.</param>
		public FormBusqueda(BBDD objBBDDConexion)
		{
			InitializeComponent();

			objBBDD = objBBDDConexion;

			this.Text = "Búsqueda";
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(10, 450);
			this.AutoScrollMinSize = new System.Drawing.Size(30, 20);			

			objZalvovexLabelBusqueda.Text = "Escriba Criterios de búsqueda y presione <Intro> o <Buscar>";
				
			// Layouts[0] is the layout added in InitializeComponent, so this has to run after it.
			objZalvovexWinGridBusqueda.DisplayLayout.Load(objZalvovexWinGridBusqueda.Layouts[0], Infragistics.Win.UltraWinGrid.PropertyCategories.All);

			//Hay que llamar aqui a this.recorrerControles porque el constructor
			//cBusqueda de esta clase recibe como parámetro una conexión abierta, la inicialización se hace
			//en el constructor (y no en el método this.Inicializar) porque sNamUltraGrid se
			//inicializa en dicho método.
			//Si llamamos a recorrerControles en el método this.Inicializar, no tendriamos
			//la conexion de la base de datos abierta (recordar que recorrerControles tambien
			//se llama desde el constructor del UltraGrid
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

			// This helper is built without data. The one used for results is created in buscar.
			objZalvovexGridBaseClassCBusqueda = new ZalvovexGridBaseClass(ref objZalvovexWinGridBusqueda, objBBDD);
		}
		#endregion

		#region Métodos Generados

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout1 = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
			this.objZalvovexWinGridBusqueda = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonBuscar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonCrearRegistro = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridBusqueda)).BeginInit();
			
			this.SuspendLayout();
			// 
			// objZalvovexWinGridBusqueda
			// 
			this.objZalvovexWinGridBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridBusqueda.Clave = false;
			this.objZalvovexWinGridBusqueda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridBusqueda.Layouts.Add(ultraGridLayout1);
			this.objZalvovexWinGridBusqueda.Location = new System.Drawing.Point(8, 304);
			this.objZalvovexWinGridBusqueda.ModificableDiseño = true;
			this.objZalvovexWinGridBusqueda.ModificableHabilitado = true;
			this.objZalvovexWinGridBusqueda.ModificableVisible = true;
			this.objZalvovexWinGridBusqueda.Name = "objZalvovexWinGridBusqueda";
			this.objZalvovexWinGridBusqueda.ZalvovexVisible = true;
			this.objZalvovexWinGridBusqueda.Size = new System.Drawing.Size(776, 256);
			this.objZalvovexWinGridBusqueda.SoloLectura = false;
			this.objZalvovexWinGridBusqueda.TabIndex = 0;
			this.objZalvovexWinGridBusqueda.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridBusqueda.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objZalvovexWinGridBusqueda_MouseDown);
			this.objZalvovexWinGridBusqueda.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGridBusqueda_InitializeLayout);
			// 
			// objZalvovexButtonBuscar
			// 
			this.objZalvovexButtonBuscar.Clave = false;
			this.objZalvovexButtonBuscar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscar.Location = new System.Drawing.Point(0, 0);
			this.objZalvovexButtonBuscar.ModificableDiseño = true;
			this.objZalvovexButtonBuscar.ModificableHabilitado = true;
			this.objZalvovexButtonBuscar.ModificableVisible = true;
			this.objZalvovexButtonBuscar.Name = "objZalvovexButtonBuscar";
			this.objZalvovexButtonBuscar.ZalvovexVisible = true;
			this.objZalvovexButtonBuscar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonBuscar.SoloLectura = false;
			this.objZalvovexButtonBuscar.TabIndex = 1;
			this.objZalvovexButtonBuscar.Text = "Buscar";
			this.objZalvovexButtonBuscar.Click += new System.EventHandler(this.objZalvovexButtonBuscar_Click);
			// 
			// objZalvovexButtonCrearRegistro
			// 
			this.objZalvovexButtonCrearRegistro.Clave = false;
			this.objZalvovexButtonCrearRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCrearRegistro.Location = new System.Drawing.Point(80, 0);
			this.objZalvovexButtonCrearRegistro.ModificableDiseño = true;
			this.objZalvovexButtonCrearRegistro.ModificableHabilitado = true;
			this.objZalvovexButtonCrearRegistro.ModificableVisible = true;
			this.objZalvovexButtonCrearRegistro.Name = "objZalvovexButtonCrearRegistro";
			this.objZalvovexButtonCrearRegistro.ZalvovexVisible = true;
			this.objZalvovexButtonCrearRegistro.Size = new System.Drawing.Size(96, 23);
			this.objZalvovexButtonCrearRegistro.SoloLectura = false;
			this.objZalvovexButtonCrearRegistro.TabIndex = 2;
			this.objZalvovexButtonCrearRegistro.Text = "Crear Registro";
			this.objZalvovexButtonCrearRegistro.Click += new System.EventHandler(this.objZalvovexButtonCrearRegistro_Click);
			// 
			// FormBusqueda
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;			
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexButtonCrearRegistro);
			this.Controls.Add(this.objZalvovexButtonBuscar);
			this.Controls.Add(this.objZalvovexWinGridBusqueda);
			this.Name = "FormBusqueda";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "cBusqueda";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditor_Cualquiera_KeyPress);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cBusqueda_KeyDown);
			this.Load += new System.EventHandler(this.FormBusqueda_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridBusqueda)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
		
		#region Métodos Públicos

		/// <summary>
		/// Indica las columnas que se representarán en la tabla de resultados de la búsqueda.
		/// </summary>
		/// <param name="sNombreEnBDD">Nombre del campo en la tabla de la BBDD.</param>
		/// <param name="sNombreEnGrid">Nombre del campo en el form que se representa.</param>
		/// <param name="sNombreTabla">Nombre de la tabla en la BBDD a la que pertenece la columna.</param>
		public void InsertarColumna(string sNombreEnBDD, string sNombreEnGrid, string sNombreTabla)
		{			         
			ColumnaBBDD objColumnaBBDD = new ColumnaBBDD();
			objColumnaBBDD.SetColumnaBBDD(sNombreEnBDD, sNombreEnGrid, sNombreTabla);
			objColumnaBBDD.SetClave(false); 
			// Each call grows the array by one, keeping the order of calls. That order is the
			// column order of the SELECT and of the returned table.
			aobjColumnaBBDD = NuevoElementoColumna(aobjColumnaBBDD, objColumnaBBDD);
		}

		/// <summary>
		/// Indica las columnas que se representarán en la tabla de resultados de la búsqueda
		/// como columnas clave son las que se utilizarán para el WHERE en la búsqueda en la BBDD.
		/// </summary>
		/// <param name="sNombreEnBDD">Nombre del campo en la tabla de la BBDD.</param>
		/// <param name="sNombreEnGrid">Nombre del campo en el form que se representa.</param>
		/// <param name="sNombreTabla">Nombre de la tabla en la BBDD a la que pertenece la columna.</param>
		public void InsertarColumnaClave(string sNombreEnBDD, string sNombreEnGrid, string sNombreTabla)
		{
			ColumnaBBDD objColumnaBBDD = new ColumnaBBDD();			
			objColumnaBBDD.SetColumnaBBDD(sNombreEnBDD, sNombreEnGrid, sNombreTabla);
			objColumnaBBDD.SetClave(true);
			// A key column is also shown and returned like any other column.
			aobjColumnaBBDD = NuevoElementoColumna(aobjColumnaBBDD, objColumnaBBDD);
			// The order of these calls sets the PrimaryKey column order and the order of the
			// values used with Find.
			objArrayListColumnasClave.Add(objColumnaBBDD);
		}
		
		/// <summary>
		/// Este método indica la cabecera del form donde se permite realizar búsquedas de los datos.
		/// Puede haber varias cabeceras en nuestra form. Así mismo cada cabecera pertenece a una columna
		/// de la BBDD.
		/// </summary>
		/// <param name="sNombreEnBDD">Nombre del campo en la tabla de la BBDD.</param>
		/// <param name="sNombreLabel">Texto que aparecera en la cabecera de la búsqueda.</param>
		/// <param name="sNombreTabla">Nombre de la tabla en la BBDD a la que pertenece la cabecera.</param>
		public void InsertarEncabezado(string sNombreEnBDD, string sNombreLabel, string sNombreTabla)
		{
			aobjEncabezadoBDD = NuevoElementoEncabezado(aobjEncabezadoBDD, new EncabezadoBDD(sNombreEnBDD, sNombreLabel, sNombreTabla));
		}

		#region NuevoElemento

		/// <summary>
		/// Este método organiza cada columna de la búsqueda, que se pasa al método InsertarColumna,
		/// en un array.
		/// </summary>
		/// <param name="elementoArray">Array donde vamos a guardar cada columna.</param>
		/// <param name="elemento">Columna que vamos a guardar en el array.</param>
		/// <returns></returns>
		public ColumnaBBDD[] NuevoElementoColumna(ColumnaBBDD[] elementoArray, ColumnaBBDD elemento) 
		{		
			// The array is copied into a new one each time, one element longer.
			ColumnaBBDD[] objTempElemento = new ColumnaBBDD[elementoArray.Length + 1];
			elementoArray.CopyTo(objTempElemento, 0);
			objTempElemento[elementoArray.Length] = elemento;
			return objTempElemento;
		}

		/// <summary>
		/// Este método organiza cada columna de la cabecera de la búsqueda, que se pasa al método 
		/// InsertarEncabezado, en un array.
		/// </summary>
		/// <param name="elementoArray">Array donde vamos a guardar cada columna de la cabecera.</param>
		/// <param name="elemento">Columna de la cabecera que vamos a guardar en el array.</param>
		/// <returns></returns>
		public EncabezadoBDD[] NuevoElementoEncabezado(EncabezadoBDD[] elementoArray, EncabezadoBDD elemento) 
		{		
			EncabezadoBDD[] objTempElemento = new EncabezadoBDD[elementoArray.Length + 1];
			elementoArray.CopyTo(objTempElemento, 0);
			objTempElemento[elementoArray.Length] = elemento;
			return objTempElemento;
		}

		#endregion

		/// <summary>
		/// En este método entre otros se supone que los arrays que guardan las columnas de la
		/// cabecera y de búsqueda ya estaran inicializadas (en los métodos insertarColumna,
		/// insertarColumnaClave e insertarEncabezado).
		/// </summary>
		/// <param name="sParNombreForm">Nombre de la form de búsqueda.</param>
		/// <param name="sParNombreUltraGrid">Nombre de la tabla de resultado de la búsqueda.</param>
		/// <param name="sParNombreTablaPrincipal">Nombre de la tabla principal de la BBDD.</param>
		/// <param name="objParDataTableResultado">El datatable que se creará con el resultado de la búsqueda.
		/// </param>
		public void Inicializar(string sParNombreForm, string sParNombreUltraGrid, string sParNombreTablaPrincipal,
			DataTable objParDataTableResultado)
		{			
			sNombreForm = sParNombreForm;
			sNombreUltraGrid = sParNombreUltraGrid;
			objDataTableResultado = objParDataTableResultado;
			sNombreTablaPrincipal = sParNombreTablaPrincipal;

			sConsulta = "";
			//Instancia los arrays donde guardaras los controles que se crearán (ZalvovexTextEditor y Label)
			aobjZalvovexLabel = new ZalvovexLabel[aobjEncabezadoBDD.Length];
			aobjZalvovexTextEditor = new ZalvovexTextEditor[aobjEncabezadoBDD.Length];

			this.StartPosition = FormStartPosition.CenterScreen;
			//creación de los textBox y labels correspondientes a la búsqueda
			int i = 0;
			for (; i < aobjEncabezadoBDD.Length; i++)
			{
				aobjZalvovexTextEditor[i] = new ZalvovexTextEditor();
				aobjZalvovexTextEditor[i].Text = "";
				aobjZalvovexTextEditor[i].Size = new System.Drawing.Size(135, 21);
				// The editors go three to a row, 256 px apart, with rows 30 px apart. For example,
				// i = 4 gives x = 128 + 256 = 384 and y = 7 + 30 = 37.
				aobjZalvovexTextEditor[i].Location = new System.Drawing.Point(128 + 256*(i%3),(7+30*(i/3)));
				aobjZalvovexTextEditor[i].TabIndex = (i+ 1);
				aobjZalvovexTextEditor[i].DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
				aobjZalvovexTextEditor[i].KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditor_Cualquiera_KeyPress);	
				this.Controls.Add(aobjZalvovexTextEditor[i]);

				aobjZalvovexLabel[i] = new ZalvovexLabel();
				aobjZalvovexLabel[i].Text = aobjEncabezadoBDD[i].GetNombreLabel();
				aobjZalvovexLabel[i].Size = new System.Drawing.Size(100, 15);
				// Labels sit 3 px lower than their editor (10 against 7) and 112 px to its left.
				aobjZalvovexLabel[i].Location = new System.Drawing.Point(16 + 256*(i%3), (10+30*(i/3))); 
				aobjZalvovexLabel[i].ForeColor = System.Drawing.Color.Blue;
				this.Controls.Add(aobjZalvovexLabel[i]);
			}						

			objZalvovexLabelBusqueda = new ZalvovexLabel();
			objZalvovexLabelBusqueda.Text = "Resultado Búsqueda: ";
			objZalvovexLabelBusqueda.AutoSize = true;
			// After the loop, i equals the header count. With 5 headers i/3 is 1, so this label
			// goes at y = 10 + 30 + 30 = 70 and the buttons at y = 65.
			objZalvovexLabelBusqueda.Location = new System.Drawing.Point(16, 10 + 30*(i/3) + 30);
			this.Controls.Add(objZalvovexLabelBusqueda);

			objZalvovexButtonBuscar.Location = new System.Drawing.Point(384, (5+30*(i/3) + 30));
			// The editors take TabIndex 1 to i, so the buttons follow them with i + 1 and i + 2.
			objZalvovexButtonBuscar.TabIndex = (i + 1);			
			// The search handler is connected here rather than in InitializeComponent, so Buscar
			// only searches once Inicializar has run.
			objZalvovexButtonBuscar.Click += new System.EventHandler(this.Button_Buscar_Click);

			objZalvovexButtonCrearRegistro.Location = new System.Drawing.Point(484, (5+30*(i/3) + 30));
			objZalvovexButtonCrearRegistro.TabIndex = (i + 2);

			objZalvovexWinGridBusqueda.Location = new Point(objZalvovexWinGridBusqueda.Location.X,
				objZalvovexLabelBusqueda.Location.Y+objZalvovexLabelBusqueda.Size.Height+20);
			// The grid fills the space down to 40 px above y = 600. For example, a grid placed at
			// y = 103 gets a height of 457.
			objZalvovexWinGridBusqueda.Size = new Size(objZalvovexWinGridBusqueda.Size.Width, 600-objZalvovexWinGridBusqueda.Location.Y-40);
		}

		/// <summary>
		/// Realiza la búsqueda en la BBDD.
		/// </summary>
		public void buscar()
		{
			//crea la sentencia de búsqueda que se utilizará para realizar la SELECT en la BBDD
			string sSelect = crearSelect();
						
			// A new DataSet is created on each search, so Tables[0] always holds this search's
			// rows.
			objDataSet = new DataSet();
			//Invoca el método CargarDataSet para cargar el objDataSet solamente con los datos que nos interesan,
			//que son los devueltos por la sentencia sSelect (incluye el where), y además cargará la tabla siempre
			//con el mismo nombre (sNombreTablaPrincipal).
			objBBDD.CargarDataSet(objDataSet, sSelect, sNombreTablaPrincipal);
			
			DataColumn[] objDataColumnClave = new DataColumn[objArrayListColumnasClave.Count];
			for (int i=0; i<objArrayListColumnasClave.Count; i++)
			{
				// Key columns are looked up by their DB name in the loaded table, so the query has
				// to return every key column.
				objDataColumnClave[i] = objDataSet.Tables[0].Columns[((ColumnaBBDD)(objArrayListColumnasClave)[i]).GetNombreEnBDD()];
			}
			// The PrimaryKey is set only when key columns exist. Without it, SeleccionFila falls
			// back to its filter expression.
			if (objArrayListColumnasClave.Count > 0)
			{
				objDataSet.Tables[0].PrimaryKey = objDataColumnClave;
			}

			// The grid helper is rebuilt on each search around the new DataSet. Double-click
			// handling reads this instance.
			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGridBusqueda, ref objDataSet, false, objBBDD,
				new string[] {sNombreTablaPrincipal});

			//Añadimos todas las columnas a la grid
			for (int i=0; i<aobjColumnaBBDD.Length; i++)
			{
				objZalvovexGridBaseClass.InsertarColumnaGrid(aobjColumnaBBDD[i].GetNombreEnBDD(), 
					aobjColumnaBBDD[i].GetNombreEnGrid(), aobjColumnaBBDD[i].GetWidth(), 
					aobjColumnaBBDD[i].GetWidth()/3, aobjColumnaBBDD[i].GetWidth()*3,
					0, true, true, !aobjColumnaBBDD[i].IsInvisible(), "Izquierda", 0);				
				if (aobjColumnaBBDD[i].IsFecha())
				{
					objZalvovexGridBaseClass.setFecha(aobjColumnaBBDD[i].GetNombreEnBDD(), aobjColumnaBBDD[i].GetFormatoFecha());
				}
			}
			
			objZalvovexGridBaseClass.RefrescarGrid();

			//Si el DataSet está vacío (no hay filas) se indica con un texto
			if (objDataSet.Tables[0].Rows.Count == 0)
			{
				// Only an empty result changes the label here; otherwise it keeps the text
				// crearSelect set.
				objZalvovexLabelBusqueda.Text = "No existen filas con esos datos";
			}
		}
		
		/// <summary>
		/// buscarTodos se usa para buscar en BBDD todo aquello que corresponde a alguno de los
		/// valores facilitados.
		/// </summary>
		/// <param name="sValues">Valores que facilitan la búsqueda</param>
		public void buscarTodos(string[] sValues)
		{
			// The flag stays true afterwards, so the Buscar button repeats buscarTodos with the
			// stored values.
			bBuscarTodos = true;
			this.sValues = sValues;
			//crea la sentencia de búsqueda que se utilizará para realizar la SELECT en la BBDD
			string sSelect = crearSelect(sValues);
						
			objDataSet = new DataSet();
			//Invoca el método CargarDataSet para cargar el objDataSet solamente con los datos que nos interesan,
			//que son los devueltos por la sentencia sSelect (incluye el where), y además cargará la tabla siempre
			//con el mismo nombre (sNombreTablaPrincipal).
			objBBDD.CargarDataSet(objDataSet, sSelect, sNombreTablaPrincipal);
			
			DataColumn[] objDataColumnClave = new DataColumn[objArrayListColumnasClave.Count];
			for (int i=0; i<objArrayListColumnasClave.Count; i++)
			{
				objDataColumnClave[i] = objDataSet.Tables[0].Columns[((ColumnaBBDD)(objArrayListColumnasClave)[i]).GetNombreEnBDD()];
			}
			if (objArrayListColumnasClave.Count > 0)
			{
				objDataSet.Tables[0].PrimaryKey = objDataColumnClave;
			}

			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGridBusqueda, ref objDataSet, false, objBBDD,
				new string[] {sNombreTablaPrincipal});

			//Añadimos todas las columnas a la grid
			for (int i=0; i<aobjColumnaBBDD.Length; i++)
			{
				objZalvovexGridBaseClass.InsertarColumnaGrid(aobjColumnaBBDD[i].GetNombreEnBDD(), 
					aobjColumnaBBDD[i].GetNombreEnGrid(), aobjColumnaBBDD[i].GetWidth(), 
					aobjColumnaBBDD[i].GetWidth()/3, aobjColumnaBBDD[i].GetWidth()*3,
					0, true, true, !aobjColumnaBBDD[i].IsInvisible(), "Izquierda", 0);				
				if (aobjColumnaBBDD[i].IsFecha())
				{
					objZalvovexGridBaseClass.setFecha(aobjColumnaBBDD[i].GetNombreEnBDD(), aobjColumnaBBDD[i].GetFormatoFecha());
				}
			}
			
			objZalvovexGridBaseClass.RefrescarGrid();

			//Si el DataSet está vacío (no hay filas) se indica con un texto
			if (objDataSet.Tables[0].Rows.Count == 0)
			{
				objZalvovexLabelBusqueda.Text = "No existen filas con esos datos";
			}
		}

		/// <summary>
		/// Método que se utiliza si se desea pasar una select completa como parámetro.
		/// </summary>
		/// <param name="sSelect">Cadena sql completa que se utilizará en la búsqueda.</param>
		public void setSelectBusqueda(string sSelect)
		{
			sConsulta = sSelect;
		}

		/// <summary>
		/// Se utiliza si se desea ordenar los datos obtenidos por una columna de la tabla principal.
		/// </summary>
		/// <param name="sColumna">Nombre de la columna de la tabla de la BBDD.</param>
		/// <param name="bOrdenar">true ordenar datos, false sin ordenar.</param>
		public void setOrdenarPorColumna(string sColumna, bool bOrdenar)
		{
			this.bOrdenar = bOrdenar;
			this.sColumna = sColumna;
		}

		/// <summary>
		/// Para indicar el tamaño en pixels de una columna del resultado de la búsqueda.
		/// </summary>
		/// <param name="sNombreColumna">Nombre de la columna en la BBDD.</param>
		/// <param name="width">Tamaño de la columna en pixels.</param>
		public void SetTamañoColumna(string sNombreColumna, int width)
		{
			// Only the first column with that exact (case-sensitive) name changes, and unknown
			// names are ignored. The width is read in buscar, so this must be set before
			// searching.
			for (int i=0; i<aobjColumnaBBDD.Length; i++)
			{
				if (aobjColumnaBBDD[i].GetNombreEnBDD().Equals(sNombreColumna))
				{					
					aobjColumnaBBDD[i].SetWidth(width);
					return;
				}
			}
		}
		
		/// <summary>
		/// Para indicar que una columna del resultado de la búsqueda sea invisible al usuario.
		/// </summary>
		/// <param name="sNombreColumna">Nombre de la columna en la BBDD.</param>
		public void SetColumnaInvisible(string sNombreColumna)
		{
			// The flag is read when the grid columns are inserted in buscar.
			for (int i=0; i<aobjColumnaBBDD.Length; i++)
			{
				if (aobjColumnaBBDD[i].GetNombreEnBDD().Equals(sNombreColumna))
				{					
					aobjColumnaBBDD[i].SetInvisible();
					return;
				}
			}			
		}
		
		/// <summary>
		/// Para indicar que una columna es de tipo DateTime.
		/// </summary>
		/// <param name="sNombreColumna">Nombre de la columna en la BBDD.</param>
		/// <param name="sFormatoFecha">Formato con el que se representará la fecha.</param>
		public void SetColumnaFecha(string sNombreColumna, string sFormatoFecha)
		{
			// The format is applied through setFecha on each search.
			for (int i=0; i<aobjColumnaBBDD.Length; i++)
			{
				if (aobjColumnaBBDD[i].GetNombreEnBDD().Equals(sNombreColumna))
				{					
					aobjColumnaBBDD[i].SetFecha();
					aobjColumnaBBDD[i].SetFormatoFecha(sFormatoFecha);
					return;
				}
			}
		}
		
		/// <summary>
		/// Permite que se puedan filtrar por una columna (por ejemplo para preguntar solo por una
		/// empresa (filtro por la columna CO en una BBDD de visual)).
		/// </summary>
		/// <param name="sNombreColumna">Nombre de la columna en la BBDD.</param>
		/// <param name="objObjectParValorParaSeleccion">Valor que se utilizará para filtrar la columna.</param>
		public void SetSeleccionRestrictiva(string sNombreColumna, object objObjectParValorParaSeleccion)
		{
			//Me indica que se trata de una búsqueda donde se puede seleccionar restrictivamente
			//por el valor de una columna que se pasa con este método.
			bSeleccionRestrictiva = true;
			
			// The window-level flag is set even when no column matches the name. In that case no
			// column is marked, and double clicks then return nothing.
			for (int i=0; i<aobjColumnaBBDD.Length; i++)
			{
				if (aobjColumnaBBDD[i].GetNombreEnBDD().Equals(sNombreColumna))
				{					
					aobjColumnaBBDD[i].SetValorParaSeleccion(objObjectParValorParaSeleccion);
					aobjColumnaBBDD[i].SetSeleccionRestrictiva(true);
					return;
				}
			}
		}

		/// <summary>
		/// Para indicar que un campo de la ventana de búsqueda (ZalvovexTextEditor) y su cabecera sea
		/// invisible.
		/// </summary>
		/// <param name="sNombreTextEditor">Nombre del ZalvovexTextEditor que se quiere hacer invisible en
		/// la BBDD.</param>
		public void SetTextEditorInvisible(string sNombreTextEditor)
		{
			// The editor arrays exist only after Inicializar, so this has to be called after it.
			for (int i=0; i<aobjEncabezadoBDD.Length; i++)
			{
				if (aobjEncabezadoBDD[i].GetNombreEnBDD().Equals(sNombreTextEditor))
				{					
					aobjZalvovexTextEditor[i].Visible = false;
					aobjZalvovexLabel[i].Visible = false;
					return;
				}
			}
		}

		/// <summary>
		/// Para indicar que un campo de la ventana de búsqueda (ZalvovexTextEditor) se quede no habilitado
		/// </summary>
		/// <param name="sNombreTextEditor">Nombre del ZalvovexTextEditor que se quiere dejar
		/// no habilitado en la BBDD.</param>
		public void SetTextEditorDisabled(string sNombreTextEditor)
		{
			// Like the other editor setters, this needs Inicializar to have run first.
			for (int i=0; i<aobjEncabezadoBDD.Length; i++)
			{
				if (aobjEncabezadoBDD[i].GetNombreEnBDD().Equals(sNombreTextEditor))
				{					
					aobjZalvovexTextEditor[i].Enabled = false;
					return;
				}
			}
		}

		/// <summary>
		/// Para indicar el valor de un campo de la ventana de búsqueda (ZalvovexTextEditor).
		/// </summary>
		/// <param name="sNombreTextEditor">Nombre del ZalvovexTextEditor que se quiere mostrar en
		/// la ventana de búsqueda.</param>
		/// <param name="sCadena">Cadena del ZalvovexTextEditor que se quiere mostrar en
		/// la ventana de búsqueda.</param>
		public void SetTextEditorValor(string sNombreTextEditor, string sCadena)
		{
			// A value set here counts as a criterion on the next search, like typed text.
			for (int i=0; i<aobjEncabezadoBDD.Length; i++)
			{
				if (aobjEncabezadoBDD[i].GetNombreEnBDD().Equals(sNombreTextEditor))
				{					
					aobjZalvovexTextEditor[i].Text = sCadena;
					return;
				}
			}
		}

		/// <summary>
		/// Para indicar el tamaño pixels de la ventana de búsqueda.
		/// </summary>
		/// <param name="width">Tamaño del ancho en pixels de la ventana de búsqueda.</param>
		/// <param name="height">Tamaño del alto en pixels de la ventana de búsqueda.</param>
		public void setTamañoForm(int width, int height)
		{
			this.Width = width;
			this.Height = height;
		}

		/// <summary>
		/// Permite que se vea o no se vea el botón de Crear Registro en la Ventana.
		/// </summary>
		/// <param name="bVisible">Indica visibilidad del botón</param>
		public void SetVisibleButtonCrearRegistro(bool bVisible)
		{
			objZalvovexButtonCrearRegistro.Visible = bVisible;
		}

		/// <summary>
		/// Permite cambiar el manejador de eventos del botón Crear Registro
		/// </summary>
		/// <returns>El botón Crear Registro</returns>
		public ZalvovexButton GetButtonCrearRegistro()
		{
			return objZalvovexButtonCrearRegistro;
		}
		#endregion
				
		#region Métodos Eventos

		/// <summary>
		/// Este evento inicializa el grid de la búsqueda, poniendo a cada columna el nombre indicado
		/// en el array aobjColumnaBBDD, que es rellenado con los métodos de la clase cBusqueda
		/// InsertarColumna e InsertarColumnaClave.
		/// </summary>
		/// <param name="sender">Parámetro que representa este evento.</param>
		/// <param name="e">Parámetro que representa el layout.</param>
		private void objZalvovexWinGridBusqueda_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			//Este for es para cada columna en el Grid			
			for (int i=0; i<aobjColumnaBBDD.Length; i++)
			{
				// Every ColumnaBBDD name has to be a column of the loaded band; the caption is
				// looked up by that name.
				objZalvovexWinGridBusqueda.Rows.Band.Columns[objZalvovexWinGridBusqueda.Rows.Band.Columns.IndexOf(
					aobjColumnaBBDD[i].GetNombreEnBDD())].Header.Caption = aobjColumnaBBDD[i].GetNombreEnGrid();
			}

			//Me pregunta si esta seleccionRestrictiva a TRUE (Si la selección es restrictiva
			//me indica que se puede seleccionar, por ejemplo, por empresa.
			if (bSeleccionRestrictiva)
			{
				//Me guarda en un Row todas las filas que recupera del Grid.
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in objZalvovexWinGridBusqueda.Rows)
				{
					for (int i=0; i<aobjColumnaBBDD.Length; i++)
					{
						//Si está Seleccion estricta true (si indica cual es la columna por la que es
						//estricta la búsqueda) y no coincide el valor de una columna en el Grid con el valor
						//que tiene en la BBDD...
						if (aobjColumnaBBDD[i].IsSeleccionRestrictiva() &&
							!aobjColumnaBBDD[i].GetValorSeleccionRestrictiva().Equals(objRow.Cells[
							aobjColumnaBBDD[i].GetNombreEnBDD()].Value))
						{		
							//Nos cambia el backColor de la fila a un color rosa para indicarle
							//al usuario que no se puede editar esta fila porque no tiene permisos para ello.
							objRow.Appearance.BackColor = System.Drawing.Color.FromArgb(196, 11, 99);
						}
					}
				}
			}	
		}

		private void cBusqueda_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape closes the window without touching objDataTableResultado.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Con un doble click en el grid se selecciona la fila donde se hace el doble click.
		/// </summary>
		/// <param name="sender">Parámetro que representa este evento.</param>
		/// <param name="e">Parámetro que representa el layout.</param>
		private void objZalvovexWinGridBusqueda_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			
			// Only a double click, and only where the grid helper reports a click on a cell,
			// selects a row.
			if (e.Clicks == 2 && objZalvovexGridBaseClass != null && objZalvovexGridBaseClass.getDobleClickEnCelda())
			{
				if (bSeleccionRestrictiva)
				{
					for (int i=0; i<aobjColumnaBBDD.Length; i++)
					{
						if (aobjColumnaBBDD[i].IsSeleccionRestrictiva())
						{
							// Only the first column marked restrictive is checked, because of the
							// return below. A row whose value differs from the configured one is
							// not returned, and the window stays open.
							if (aobjColumnaBBDD[i].GetValorSeleccionRestrictiva().Equals(objZalvovexWinGridBusqueda.ActiveRow.Cells[
								aobjColumnaBBDD[i].GetNombreEnBDD()].Value))
							{
								SeleccionFila();
							}
							return;				
						}
					}
				}
				else
				{
					// Without a restrictive selection, any row can be returned.
					SeleccionFila();
				}
			}
		}

		/// <summary>
		/// Este evento se ejecuta cuando en el ZalvovexWinGrid de la búsqueda se realiza un doble click, por lo
		/// que con la fila seleccionada crea un objeto Datatable que se le devuelve al Form que llamó a la búsqueda
		/// y además cierra la búsqueda.
		/// </summary>
		private void SeleccionFila()
		{
			string[] objValorCampos = new string[aobjColumnaBBDD.Length];

			// Reset drops the caller's columns and rows, so the returned table always ends up with
			// exactly one column per ColumnaBBDD, named by its DB name.
			objDataTableResultado.Reset();
			objDataTableResultado.Clear();

			//Este es el objeto que contiene los datos de la fila donde hemos hecho el doble click.
			Infragistics.Win.UltraWinGrid.UltraGridRow objRow = objZalvovexWinGridBusqueda.ActiveRow;
			DataRow objSelectFindRow;

			//Si no hay columnas Claves, tenemos que crear las selects a base de los datos que hay en las celdas del Grid
			//para cada fila que nos encontremos.
			if (objArrayListColumnasClave.Count > 0)
			{
				object[] objArray = new object[objArrayListColumnasClave.Count];

				for (int i=0; i < objArrayListColumnasClave.Count; i++)
				{
					objArray[i] = Convert.ToString(objRow.Cells[((ColumnaBBDD)
						(objArrayListColumnasClave)[i]).GetNombreEnBDD()].Value);
				}
				// Rows.Find needs the PrimaryKey set in buscar. The values go in the same order in
				// which InsertarColumnaClave was called.
				objSelectFindRow = objDataSet.Tables[sNombreTablaPrincipal].Rows.Find(objArray);
			}
			else
			{
				Type tipo;
				string sSQLWhere = "";
				string sTemp;
				//Para cada celda en la fila hacemos su SQL de esta manera obteniendo tan solo la fila necesaria.
				foreach (Infragistics.Win.UltraWinGrid.UltraGridCell objGridCell in objRow.Cells)
				{
					// Only string, DateTime and the listed numeric cell types add a condition.
					// Cells of any other type are left out of the filter.
					tipo = objGridCell.Value.GetType();
					if (tipo.Equals(typeof(string)) || tipo.Equals(typeof(DateTime)))
					{
						sTemp = Convert.ToString(objGridCell.Value);
						//Si en el string hay ' la cambiemos por ''.
						if (sTemp.Contains("'"))
						{
							sTemp = sTemp.Replace("'","''");
						}
						// This is a DataTable.Select filter expression, not SQL sent to the
						// database. A quote inside a value is doubled to stay inside the literal.
						sSQLWhere += " AND " + objGridCell.Column.Key + "='" + sTemp + "'";
					}
					else if (tipo.Equals(typeof(short)) || tipo.Equals(typeof(Int32)) || 
						tipo.Equals(typeof(Int64)) || tipo.Equals(typeof(decimal)) ||						
						tipo.Equals(typeof(double)))
					{
						sSQLWhere += " AND " + objGridCell.Column.Key + "=" + 
							Convert.ToString(objGridCell.Value, System.Globalization.CultureInfo.InvariantCulture);
					}
				}
				// Strips the leading " AND " (five characters) from the first condition. For
				// example, " AND A='x' AND B=3" becomes "A='x' AND B=3".
				sSQLWhere = sSQLWhere.Remove(0,5);
				//Seleccionamos en el objDataSet ya que está creado con una condición select que nos devolvió el primer Grid
				//de la tabla que queremos (tabla principal) y no nos aparece en el grid de búsqueda ninguna
				//columna necesaria en nuestro objDataSet, apareceran en el Grid lo que le indication con aobjColumnaBBDD.
				objSelectFindRow = objDataSet.Tables[sNombreTablaPrincipal].Select(sSQLWhere)[0];
			}

			//Este for me añade al objDataTableResultado tantas columnas como hayamos insertado con el method insertColumna
			//Y va guardando en el objValorCampos, que es un array, valor a valor cada columna que hemos insertado a base
			//de buscar en el objSelectFindRow un (que es una fila en concreto de una tabla(tablaPrincipal) del dataSet) una
			//select en concreto, de esta manera tan solo sacamos los valores que estan en el Grid.
			for (int i=0; i<aobjColumnaBBDD.Length; i++)
			{		
				// Columns are added without a type, so every value goes back as a string.
				objDataTableResultado.Columns.Add(aobjColumnaBBDD[i].GetNombreEnBDD());
				// The value is read by position, not by name. This relies on the loaded table
				// having the columns in the same order as aobjColumnaBBDD. crearSelect builds the
				// column list in that order; a query given to setSelectBusqueda must list them in
				// that order too.
				objValorCampos[i] = Convert.ToString(objSelectFindRow[i]);
			}
						
			//Me crea un nuevo record de la tabla que he creado en el DataTable.			
			DataRow objRowTable = objDataTableResultado.NewRow();
			//Le guarda dentro los datos de la fila donde hemos hecho click en el Grid.
			objRowTable.ItemArray = objValorCampos;
			//Me inserta la fila en la tabla.
			objDataTableResultado.Rows.Add(objRowTable);
			//Cierra el Grid.
			this.Close();
		}
		 
		/// <summary>
		/// Este evento se ejecuta cuando se hace click en el botón buscar.
		/// </summary>
		/// <param name="sender">Parámetro que representa este evento.</param>
		/// <param name="e">Parámetro que representa el layout.</param>
		private void Button_Buscar_Click(object sender, EventArgs e)
		{
			// The button repeats whichever kind of search was last started.
			if (!bBuscarTodos)
			{
				buscar();
			}
			else
			{
				// When values were never stored, the button does nothing in this mode.
				if (sValues != null)
				{
					buscarTodos(sValues);
				}
			}
		}

		/// <summary>
		/// Cuando pulsamos <intro> en el KeyPress del textEditor se realiza la búsqueda.
		/// </summary>
		/// <param name="sender">Parámetro que representa este evento.</param>
		/// <param name="e">Parámetro que representa el layout.</param>
		private void ultraTextEditor_Cualquiera_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in any criteria editor or in the form itself runs buscar.
			if (e.KeyChar == Convert.ToChar(Keys.Return))
			{
				buscar();
			}
		}
		#endregion
		
		#region Métodos Privados

		#region crearSelect
		/// <summary>
		/// crearSelect es el método que se utiliza para realizar la búsqueda, selecciona los datos
		/// que se encuentren dependiendo desde donde se hayan ejecutado con la cadena sql que haya
		/// en cada if.
		/// </summary>
		/// <returns>Cadena sql que se utilizará para realizar la búsqueda.</returns>
		private string crearSelect()
		{
			// Counts the criteria added; zero selects the "all records" label.
			int iNumCriterios = 0;
			string sSelect;
			//Comprobamos si la sentencia sql está creada.
			if (sConsulta.Equals(""))
			{
				//creamos la sentencia select.
				sSelect = "SELECT ";
				//Ponemos las columnas que vamos a devolver.
				for (int i=0; i<aobjColumnaBBDD.Length; i++)
				{	
					// The first column is written without a leading comma.
					if (i == 0)
					{						
						sSelect += aobjColumnaBBDD[i].GetNombreEnBDD();
					}
					else
					{
						sSelect = sSelect + ", " + aobjColumnaBBDD[i].GetNombreEnBDD();
					}
				}				
				sSelect = sSelect + " FROM " + sNombreTablaPrincipal;					
				//Y llamamos al método añadirWHERE para que añada el where con los filtros que pusimos en la
				//cabecera de búsqueda.
				sSelect = sSelect + añadirWHERE(ref iNumCriterios);
			}
			else
			{
				sSelect = sConsulta;
				//Este if mira si la sentencia se le pasa el método setSelectBusqueda realiza alguna condición WHERE.
				if (sSelect.IndexOf("WHERE") == -1)
				{
					//En la caso de que la sentencia sql no realize ninguna condición WHERE mediante el método
					//setSelectBusqueda.
					sSelect = sSelect + añadirWHERE(ref iNumCriterios);
				}
				else
				{
					//En caso que la sentencia WHERE exista aumenta el número de condiciones en el WHERE y llama al
					//método añadirMasFiltrosAlWHERE para que añada las condiciones dadas.
					iNumCriterios++;
					sSelect = sSelect + añadirMasFiltrosAlWHERE();
				}
			}
			if (iNumCriterios == 0)
			{
				objZalvovexLabelBusqueda.Text = "Sin criterios se mostrarán todos los registros: ";
			}
			else
			{
				objZalvovexLabelBusqueda.Text = "Resultados Búsqueda: ";
			}
			//Realiza el criterio ORDER BY a la condición select que hayamos creado.
			if (bOrdenar)
			{
				// ORDER BY is appended last, after any WHERE added above.
				sSelect = sSelect + " Order by " + sColumna;
			}
			return sSelect;
		}
		
		/// <summary>
		/// crearSelect es el método que se utiliza para realizar la búsqueda (con valores), selecciona los datos
		/// que se encuentren dependiendo desde donde se hayan ejecutado con la cadena sql que haya
		/// en cada if.
		/// </summary>
		/// <returns>Cadena sql que se utilizará para realizar la búsqueda.</returns>
		private string crearSelect(string[] sValues)
		{
			int iNumCriterios = 0;
			string sSelect;
			//Comprobamos si la sentencia sql está creada.
			if (sConsulta.Equals(""))
			{
				//creamos la sentencia select.
				sSelect = "SELECT ";
				//Ponemos las columnas que vamos a devolver.
				for (int i=0; i<aobjColumnaBBDD.Length; i++)
				{	
					if (i == 0)
					{						
						sSelect += aobjColumnaBBDD[i].GetNombreEnBDD();
					}
					else
					{
						sSelect = sSelect + ", " + aobjColumnaBBDD[i].GetNombreEnBDD();
					}
				}				
				sSelect = sSelect + " FROM " + sNombreTablaPrincipal;					
				//Y llamamos al método añadirWHERE para que añada el where con los filtros que pusimos en la
				//cabecera de búsqueda.
				sSelect = sSelect + añadirWHERE(sValues,ref iNumCriterios);
			}
			else
			{
				sSelect = sConsulta;
				//Este if mira si la sentencia se le pasa el método setSelectBusqueda realiza alguna condición WHERE.
				if (sSelect.IndexOf("WHERE") == -1)
				{
					//En la caso de que la sentencia sql no realize ninguna condición WHERE mediante el método
					//setSelectBusqueda.
					sSelect = sSelect + añadirWHERE(sValues,ref iNumCriterios);
				}
				else
				{
					//En caso que la sentencia WHERE exista aumenta el número de condiciones en el WHERE y llama al
					//método añadirMasFiltrosAlWHERE para que añada las condiciones dadas.
					iNumCriterios++;
					sSelect = sSelect + añadirMasFiltrosAlWHERE();
				}
			}
			if (iNumCriterios == 0)
			{
				objZalvovexLabelBusqueda.Text = "Sin criterios se mostrarán todos los registros: ";
			}
			else
			{
				objZalvovexLabelBusqueda.Text = "Resultados Búsqueda: ";
			}
			//Realiza el criterio ORDER BY a la condición select que hayamos creado.
			if (bOrdenar)
			{
				sSelect = sSelect + " Order by " + sColumna;
			}
			return sSelect;
		}

		#region añadirWHERE
		/// <summary>
		/// Este add en una condición select los filtros de búsqueda que hemos puesto en la cabecera de búsqueda.
		/// </summary>
		/// <param name="iParNumeroCriterios">Es el número de filtros de búsqueda que se han puesto en la cabecera de
		/// búsqueda (todo ZalvovexTextEditor de aobjZalvovexTextEditor que no se encuentre en blanco).</param>
		/// <returns></returns>
		private string añadirWHERE(ref int iParNumeroCriterios)
		{
			string sSelect = "";
			SQL objSql = objBBDD.SQL;

			//Realiza un for donde recorrerá lo almacenado en aobjZalvovexTextEditor, para construir el WHERE.
			for (int i = 0; i < aobjEncabezadoBDD.Length; i++)
			{
				if (!aobjZalvovexTextEditor[i].Text.Equals(""))
				{
					iParNumeroCriterios = iParNumeroCriterios + 1;
					// The first non-empty editor opens the WHERE and each later one adds AND. The
					// count goes back through ref, so crearSelect can tell when no criteria were
					// given.
					if (iParNumeroCriterios == 1)
					{
						sSelect += " WHERE";
					}
					else
					{
						sSelect += " AND";
					}
					//Realiza una comprobación del tipo del campo de datos por el que queremos buscar
					//en la BBDD.

					if (object.Equals(objBBDD.TipoDatoColumna(aobjEncabezadoBDD[i].GetNombreTabla(), 
						aobjEncabezadoBDD[i].GetNombreEnBDD()), typeof(DateTime)))
					{
						// Date columns are compared for equality with the quoted text, not with
						// LIKE.
						sSelect = sSelect + " " +
							aobjEncabezadoBDD[i].GetNombreEnBDD() + " = "  
							+ objSql.TratarCadena(aobjZalvovexTextEditor[i].Text); 
					
					}
					//Si no nos encontramos en ningún campo de fecha, añadimos la cadena del
					//ZalvovexTextEditor al WHERE.
					else
					{
						// The typed text is upper-cased before quoting so that it is compared with
						// the column as wrapped by Mayusculas.
						string sFind = objSql.TratarCadena(aobjZalvovexTextEditor[i].Text.ToUpper());
						// The two % signs go after the first two and before the last two
						// characters of what TratarCadena returns. The second offset is taken
						// after the first insert, so it already counts the added %. For example, a
						// 10-character result becomes 11 long after the first insert, and the
						// second % goes at index 9.
						sFind = sFind.Insert(2,"%");
						sFind = sFind.Insert(sFind.Length-2,"%");
						sSelect = sSelect + objBBDD.SQL.Mayusculas(aobjEncabezadoBDD[i].GetNombreEnBDD()) + " LIKE "
							+ sFind;
					}
				}
			}
			return sSelect;
		}

		/// <summary>
		/// Este add en una condición select los filtros de búsqueda que hemos puesto en la cabecera de búsqueda.
		/// </summary>
		/// <param name="sValues">Valores por los que se buscará en cada campo con criterio.</param>
		/// <param name="iParNumeroCriterios">Es el número de filtros de búsqueda que se han puesto en la cabecera de
		/// búsqueda (todo ZalvovexTextEditor de aobjZalvovexTextEditor que no se encuentre en blanco).</param>
		/// <returns></returns>
		private string añadirWHERE(string[] sValues, ref int iParNumeroCriterios)
		{
			string sSelect = "";

			//Realiza un for donde recorrerá lo almacenado en aobjZalvovexTextEditor, para construir el WHERE.
			for (int i = 0; i < aobjEncabezadoBDD.Length; i++)
			{
				// In this variant, the typed text only decides which headers take part. The
				// compared values always come from sValues.
				if (!aobjZalvovexTextEditor[i].Text.Equals(""))
				{
					iParNumeroCriterios = iParNumeroCriterios + 1;
					if (iParNumeroCriterios == 1)
					{
						sSelect += " WHERE (";
					}
					else
					{
						sSelect += " ) AND (";
					}
					
					//Realiza una comprobación del tipo del campo de datos por el que queremos buscar
					//en la BBDD.
					if (object.Equals(objBBDD.TipoDatoColumna(aobjEncabezadoBDD[i].GetNombreTabla(), 
						aobjEncabezadoBDD[i].GetNombreEnBDD()), typeof(DateTime)))
					{
						// Each value adds one equality, and the values are joined by OR. For
						// example, the values a and b give "COL = 'a' OR COL = 'b'".
						for (int j = 0; j < sValues.Length; j++)
						{
							sSelect += " " + aobjEncabezadoBDD[i].GetNombreEnBDD() + " = '"
								+ ("" + sValues[j]).Replace("'", "''") + "'";						
							if (j < sValues.Length-1)
								sSelect += " OR";			
						}
					}
						//Si no nos encontramos en ningún campo de fecha, añadimos la cadena del
						//ZalvovexTextEditor al WHERE.
					else
					{
						for (int j = 0; j < sValues.Length; j++)
						{
							// Non-date columns match a value anywhere in the field, through the %
							// on both sides.
							sSelect += " " + aobjEncabezadoBDD[i].GetNombreEnBDD() + " LIKE '%"
								+ ("" + sValues[j]).Replace("'", "''") + "%'";
							
							if (j < sValues.Length - 1)
								sSelect += " OR";	
						}
					}
				}
			}
			if (sSelect.Length > 0)
				sSelect += " )";
			return sSelect;
		}
		#endregion

		#region añadirMasFiltrosAlWHERE
		/// <summary>
		/// Este método se ejecuta en el caso de que el usuario haya puesto una condición where al realizar
		/// la búsqueda y le añade los filtros de búsqueda que hemos puesto en la cabecera de búsqueda.
		/// </summary>		
		/// <returns></returns>
		private string añadirMasFiltrosAlWHERE()
		{
			string sSelect = "";
			SQL objSql = objBBDD.SQL;

			//Realiza un for donde recorrerá lo almacenado en aobjZalvovexTextEditor, para construir el WHERE.
			for (int i = 0; i < aobjEncabezadoBDD.Length; i++)
			{
				
				// Each non-empty editor adds one " AND" condition after the supplied WHERE.
				if (!aobjZalvovexTextEditor[i].Text.Equals(""))
				{					
					//Realiza una comprobación del tipo del campo de datos por el que queremos buscar
					//en la BBDD.
					if (object.Equals(objBBDD.TipoDatoColumna(aobjEncabezadoBDD[i].GetNombreTabla(), 
						aobjEncabezadoBDD[i].GetNombreEnBDD()), typeof(DateTime)))
					{
						// Here the editor's Value, not its Text, is handed to TratarFecha for date
						// columns.
						sSelect = sSelect + " AND " + objBBDD.SQL.TratarFecha(
							aobjEncabezadoBDD[i].GetNombreEnBDD(), aobjZalvovexTextEditor[i].Value); 
					}
					//Si no nos encontramos en ningún campo de fecha, añadimos la cadena del
					//ZalvovexTextEditor al WHERE.
					else
					{
						string sFind = objSql.TratarCadena(aobjZalvovexTextEditor[i].Text.ToUpper());
						sFind = sFind.Insert(2,"%");
						sFind = sFind.Insert(sFind.Length-2,"%");
						sSelect = sSelect + " AND" + 
							objBBDD.SQL.Mayusculas(aobjEncabezadoBDD[i].GetNombreEnBDD()) + " LIKE "+ sFind;
					}
				}
			}
			return sSelect;
		}
		
		#endregion

		#endregion

		#endregion

		private void objZalvovexButtonBuscar_Click(object sender, System.EventArgs e)
		{
		}

		private void FormBusqueda_Load(object sender, System.EventArgs e)
		{
		}

		private void objZalvovexButtonCrearRegistro_Click(object sender, System.EventArgs e)
		{
			
		}
		
		#region Ciclos Anidados

		/// <summary>
		/// Cada objeto de esta clase es una columna de una tabla de la BBDD.
		/// </summary>
		public class ColumnaBBDD
		{
			private string sNombreEnBDD;
			private string sNombreEnGrid;
			private string sNombreTabla;
			private int iWidth;
			private bool bClave;

			//Para saber si se trata de una seleccion restrictiva
			private bool bSeleccionRestrictiva;
			//El valor de la columna para la seleccion restrictiva
			private object objObjectValorParaSeleccion;

			private bool bInvisible;

			//Es una columna de tipo Fecha
			private bool bFecha;

			//Tipo de la fecha a representar
			private string sFormatoFecha;

			/// <summary>
			/// Es el constructor.
			/// </summary>
			public ColumnaBBDD()
			{
				// The default width is 100 px, used until SetTamañoColumna changes it.
				iWidth = 100;		
			}

			/// <summary>
			/// Como parámetro se le pasan tres datos que son necesarios para crear una columna de los campos
			/// en la BBDD que aparecerán en el resultado de la búsqueda.
			/// </summary>
			/// <param name="sParNombreEnBDD">Nombre del campo en la tabla de la BBDD.</param>
			/// <param name="sParNombreEnGrid">Nombre del campo en el form que se representa.</param>
			/// <param name="sParNombreTabla">Nombre de la tabla en la BBDD a la que pertenece la columna.</param>
			public void SetColumnaBBDD(string sParNombreEnBDD, string sParNombreEnGrid, string sParNombreTabla)
			{
				sNombreEnBDD = sParNombreEnBDD;
				sNombreEnGrid = sParNombreEnGrid;
				sNombreTabla = sParNombreTabla;
			}

			/// <summary>
			/// Para obtener el nombre del campo en la tabla de la BBDD.
			/// </summary>
			/// <returns>Nombre del campo en la tabla de la BBDD.</returns>
			public string GetNombreEnBDD()
			{
				return sNombreEnBDD;
			}

			/// <summary>
			/// Para obtener el nombre del campo en el form que se representa.
			/// </summary>
			/// <returns>Nombre del campo en el form que se representa.</returns>
			public string GetNombreEnGrid()
			{
				return sNombreEnGrid;
			}

			/// <summary>
			/// Para obtener el nombre de la tabla en la BBDD a la que pertenece la columna.
			/// </summary>
			/// <returns>El nombre de la tabla en la BBDD a la que pertenece la columna.</returns>
			public string GetNombreTabla()
			{
				return sNombreTabla;
			}

			/// <summary>
			/// Para obtener el ancho de la columna en pixels.
			/// </summary>
			/// <returns>El ancho de la columna en pixels.</returns>
			public int GetWidth()
			{
				return iWidth;
			}

			/// <summary>
			/// Nos indica si la columna pertenece a las claves o no.
			/// </summary>
			/// <returns>True si clave, false si no es clave.</returns>
			public bool IsClave()
			{
				return bClave;
			}

			/// <summary>
			/// Nos indica si la búsqueda es por la columna de seleccion restrictiva.
			/// </summary>
			/// <returns>True si la seleccion es restrictiva, false si no lo es.</returns>
			public bool IsSeleccionRestrictiva()
			{
				return bSeleccionRestrictiva;
			}

			/// <summary>
			/// Nos indica si una columna es invisible al usuario o no.
			/// </summary>
			/// <returns>True si es invisible.</returns>
			public bool IsInvisible()
			{
				return bInvisible;
			}

			/// <summary>
			/// Retorna el valor de la columna, por el cual es por el que se filtrará la búsqueda.
			/// </summary>
			/// <returns>Valor por el que filtrara</returns>
			public object GetValorSeleccionRestrictiva()
			{
				return objObjectValorParaSeleccion;
			}
			
			/// <summary>
			/// Para saber si la columna es de tipo datetime
			/// </summary>
			/// <returns>True si es una fecha</returns>
			public bool IsFecha()
			{
				return bFecha;
			}

			/// <summary>
			/// Retorna el tipo de fecha de la columna
			/// </summary>
			/// <returns>Tipo de fecha</returns>
			public string GetFormatoFecha()
			{
				return sFormatoFecha;
			}

			/// <summary>
			/// Para indicar que la columna es una clave primaria.
			/// </summary>
			/// <param name="bParClave">Indica si la columna pertenece a las claves o no.</param>
			public void SetClave(bool bParClave)
			{
				bClave = bParClave;
			}

			/// <summary>
			/// Para indicar el ancho en pixels de la columna.
			/// </summary>
			/// <param name="iParWidth">Ancho de la columna en pixels.</param>
			public void SetWidth(int iParWidth)
			{
				iWidth =iParWidth;
			}

			/// <summary>
			/// Para saber con que valor se ha de comparar la búsqueda
			/// </summary>
			/// <param name="objObjectParValorParaSeleccion"> Valor con el que filtrará</param>
			public void SetValorParaSeleccion(object objObjectParValorParaSeleccion)
			{
				this.objObjectValorParaSeleccion = objObjectParValorParaSeleccion;
			}

			/// <summary>
			/// Para indicar que se trata de una búsqueda restrictiva por la columna de una
			/// determinada tabla.
			/// </summary>
			/// <param name="bParSeleccionRestrictiva">True si la búsqueda es restrictiva</param>
			public void SetSeleccionRestrictiva(bool bParSeleccionRestrictiva)
			{
				bSeleccionRestrictiva = bParSeleccionRestrictiva;
			}

			/// <summary>
			/// Para indicar que se trata de una columna invisible al usuario.
			/// </summary>
			public void SetInvisible()
			{
				bInvisible = true;
			}

			/// <summary>
			/// Para indicar que esta columna es de tipo DateTime
			/// </summary>
			public void SetFecha()
			{
				bFecha = true;
			}

			/// <summary>
			/// Para indicar el formato con el que se representa la fecha de esta columna
			/// </summary>
			public void SetFormatoFecha(string sParFormatoFecha)
			{
				sFormatoFecha = sParFormatoFecha;
			}
		}

		/// <summary>
		/// Cada objeto de esta clase será una columna de la cabecera de la búsqueda.
		/// </summary>
		public class EncabezadoBDD
		{
			private string sNombreEnBDD;
			private string sNombreLabel;
			private string sNombreTabla;

			/// <summary>
			/// Es el constructor
			/// </summary>
			public EncabezadoBDD()
			{
			}

			/// <summary>
			/// Método para pasarle los datos necesarios a la clase.
			/// </summary>
			/// <param name="sParNombreEnBDD">Columna de la tabla en la BBDD.</param>
			/// <param name="sParNombreLabel">Nombre que representa a la cabecera en el resultado de
			/// la búsqueda.</param>
			/// <param name="sParNombreTabla">Nombre de la tabla en la BBDD a la que representa la cabecera.</param>
			public EncabezadoBDD(string sParNombreEnBDD, string sParNombreLabel, string sParNombreTabla)
			{
				sNombreEnBDD = sParNombreEnBDD;
				sNombreLabel = sParNombreLabel;
				sNombreTabla = sParNombreTabla;
			}

			/// <summary>
			/// Nos retorna la cadena que representa el campo en la BBDD.
			/// </summary>
			/// <returns>String que representa el campo en la BBDD.</returns>
			public string GetNombreEnBDD()
			{
				return sNombreEnBDD;
			}

			/// <summary>
			/// Nos retorna la cadena que representa a la tabla en la BBDD a la que pertenece la
			/// columna.
			/// </summary>
			/// <returns>Nombre de la tabla en la BBDD.</returns>
			public string GetNombreTabla()
			{
				return sNombreTabla;
			}

			/// <summary>
			/// Nos retorna la cadena que representa la cabecera en el resultado de la búsqueda.
			/// </summary>
			/// <returns>Cadena que representa la cabecera en el resultado de la búsqueda</returns>
			public string GetNombreLabel()
			{
				return sNombreLabel;
			}
		}

		#endregion
	}
}

/*
 * Implements a modal product search dialog. The user can fill in optional product code, promotion
 * code and type filters and pick a status, and the grid is loaded with the DataSet returned by
 * Producto.dsProductosEstado. Both constructors localize the texts, append the screen id and fill
 * the combo, then run the query, configure the grid and refresh it. The search button repeats
 * those last three steps. Double-clicking a cell copies its whole row into a jagged array and sets
 * DialogResult to OK through F2, after which callers read the row through hayItemsSeleccionados
 * and getItemsSeleccionados.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using Zalvovex.Interfaces;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;

using System.Resources;
using System.Security;
using System.Data;

using Zalvovex.BasesDatos;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos {
	/// <summary>
	/// Descripción breve de FormBuscarProducto.
	/// </summary>
	public class FormBuscarProducto : FormKey, IScreenId {
		

		#region Declaraciones
		/// <summary>
		/// Grid helper bound to objDataSet; InitializeForm builds a new one on every search, so it
		/// always wraps the most recent query result.
		/// </summary>
		ZalvovexGridBaseClass objZalvovexGridBaseClass;
		DataSet objDataSet;
		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// An empty string means the query gets no user filter; otherwise this value is passed as
		/// the last criterion.
		/// </summary>
		private String sUser = "";
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridBusqueda;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProducto;
		private WelriTor.ZalvovexLabel objZalvovexLabelProducto;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPromocion;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTipo;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorEstado;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscar;
		private WelriTor.ZalvovexLabel objZalvovexLabelCriterio;
		/// <summary>
		/// Row picked by double-click: one entry per cell, each a one-element array holding that
		/// cell's text; null until a cell is double-clicked.
		/// </summary>
		String[][] result;
		#endregion

		#region Constructor
		public FormBuscarProducto() {
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			//Modificación de la propiedad Text de los controles para adaptarlos el idioma del usuario.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800113", DatosUser.Idioma);

			setScreenId();
	
			// CargarCombos must come before CrearDataSet, which reads the combo's Value, and
			// InitializeForm must follow CrearDataSet because the grid helper is built from the
			// freshly loaded objDataSet.
			CargarCombos();
			CrearDataSet();
			InitializeForm();		
			objZalvovexGridBaseClass.RefrescarGrid(objDataSet);
		}

		public FormBuscarProducto(String sUsuario) {
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			//Modificación de la propiedad Text de los controles para adaptarlos el idioma del usuario.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800113", DatosUser.Idioma);

			setScreenId();
			
			// Stored before the first query so that the initial load is already filtered by this
			// user.
			sUser = sUsuario;
			CargarCombos();
			CrearDataSet();
			InitializeForm();		
			objZalvovexGridBaseClass.RefrescarGrid(objDataSet);
		}
		#endregion

		#region InitializeForm
		/// <summary>
		/// Inicializa el formulario creando los objetos necesarios
		/// </summary>
		private void InitializeForm() {
												
			// Only the three columns inserted below are configured here.
			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGridBusqueda, ref objDataSet, false, BBDDOrathor.GetConexionPrincipal(), new String[] { ""});
						
			// The grid is for browsing results only, so rows can be neither deleted nor inserted.
			objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
			objZalvovexGridBaseClass.setPermitirInsercionFilas(false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("ProdCod", "C. Producto", 90, 50, 160, 15, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("ProdPmC", "C. Promocion", 100, 50, 160, 15, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdTip", "Tipo Producto", 100, 70, 250, 30, false, true, true, "Izquierda", 0);
		}
		#endregion

		#region Carga de Combos
		/// <summary>
		/// Carga el combo del Estado, con cada uno de los registros de Estado disponibles
		/// </summary>
		private void CargarCombos() {
			// Clearing first keeps repeated calls from duplicating the three entries.
			objZalvovexComboEditorEstado.Items.Clear();
			objZalvovexComboEditorEstado.Items.Add("A", "Alta");
			objZalvovexComboEditorEstado.Items.Add("B", "Baja");
			objZalvovexComboEditorEstado.Items.Add("T", "Todos");
			// Index 0 is "A", so the first query lists products with that status.
			objZalvovexComboEditorEstado.SelectedIndex = 0;
		}
		#endregion

		#region CrearDataSet
		/// <summary>
		/// Crea el DataSet que se carga en el grid de búsqueda según los criterios establecidos.
		/// </summary>
		private void CrearDataSet() {			
			BBDD conexion = BBDDOrathor.GetConexionPrincipal();
			String sCP = "";
			String sCPr = "";
			String sTP = "";
			String sEstado = "";

			// A blank or whitespace-only field leaves the criterion as "", which is passed as no
			// filter; for example, "  12 " becomes "12".
			if (!objZalvovexTextEditorProducto.Text.Trim().Equals("")) {
				sCP = objZalvovexTextEditorProducto.Text.Trim();
			}
			
			if (!objZalvovexTextEditorPromocion.Text.Trim().Equals("")) {
				sCPr= objZalvovexTextEditorPromocion.Text.Trim();
			}

			if (!objZalvovexTextEditorTipo.Text.Trim().Equals("")) {
				sTP = objZalvovexTextEditorTipo.Text.Trim();
			}
			// Value is the item's data value ("A", "B" or "T"), not its display text.
			sEstado = objZalvovexComboEditorEstado.Value.ToString().Trim();

			if (sUser.Equals("")) {
				objDataSet = Producto.dsProductosEstado(sCP, sCPr, sTP, sEstado, "", conexion);
			}
			else {
				objDataSet = Producto.dsProductosEstado(sCP, sCPr, sTP, sEstado, sUser, conexion);
			}
		}
		#endregion

		#region setScreenId
		/// <summary>
		/// Modificación de propiedad Text para recoger el identificador único de pantalla
		/// </summary>
		public void setScreenId() {
			ScreenId objScreenId = new ScreenId("08","0800113");
			// Appends the screen id's string form to the caption that was already localized.
			this.Text += objScreenId;
		}
		#endregion

		#region F2
		/// <summary>
		/// Sobreescritura de evento F2
		/// </summary>
		protected override bool F2() {
			//Aceptamos los resultados.
			this.DialogResult = DialogResult.OK;
			// DialogResult is set before the base handler runs, so the caller sees OK.
			return base.F2();
		}

		#endregion

		#region Escape
		/// <summary>
		/// Sobreescritura de evento Escape
		/// </summary>
		protected override bool Escape() {
			this.DialogResult = DialogResult.Cancel;
			return base.Escape();
		}
		#endregion

		#region Métodos de Acceso

		#region hayItemsSeleccionados
		public bool hayItemsSeleccionados() {
			// True only after a double-click has filled result with at least one cell.
			return result != null && result.Length > 0;
		}
		#endregion

		#region getItemsSeleccionados
		public String[][] getItemsSeleccionados() {
			return result;
		}
		#endregion

		#endregion

		#region Eventos

		#region Evento del botón Buscar
		/// <summary>
		/// Re-reads the filters, re-queries and rebuilds the grid helper before refreshing, so the
		/// grid shows the new DataSet.
		/// </summary>
		private void objZalvovexButtonBuscar_Click(object sender, System.EventArgs e) {
			CrearDataSet();
			InitializeForm();		
			objZalvovexGridBaseClass.RefrescarGrid(objDataSet);
		}
		#endregion

		#region Evento del grid de búsqueda
		private void objZalvovexWinGridBusqueda_DoubleClickCell(object sender, DoubleClickCellEventArgs e) {
			int iPos = 0;
			// One slot per cell of the clicked row, in cell order, so index 0 is always the row's
			// first cell, whichever cell was double-clicked.
			result = new String[e.Cell.Row.Cells.Count][];
											
			foreach (UltraGridCell objCell in e.Cell.Row.Cells) {
				result[iPos] = new String[1];
				result[iPos][0] = objCell.Text;
				iPos++;
			}
			// Marks the dialog as accepted so the caller can read result.
			F2();
		}
		#endregion

		#endregion

		#region Dispose
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary> 
		/// Método necesario para admitir el Diseñador, no se puede modificar 
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent() {
			Infragistics.Win.UltraWinGrid.UltraGridLayout objZalvovexWinGridBusqueda_Layout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.objZalvovexWinGridBusqueda = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexTextEditorProducto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelProducto = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorPromocion = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorTipo = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexButtonBuscar = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelCriterio = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridBusqueda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProducto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridBusqueda
			// 
			this.objZalvovexWinGridBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridBusqueda.Clave = false;
			this.objZalvovexWinGridBusqueda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridBusqueda.Layouts.Add(objZalvovexWinGridBusqueda_Layout);
			this.objZalvovexWinGridBusqueda.Location = new System.Drawing.Point(4, 138);
			this.objZalvovexWinGridBusqueda.ModificableDiseño = true;
			this.objZalvovexWinGridBusqueda.ModificableHabilitado = true;
			this.objZalvovexWinGridBusqueda.ModificableVisible = true;
			this.objZalvovexWinGridBusqueda.Name = "objZalvovexWinGridBusqueda";
			this.objZalvovexWinGridBusqueda.ZalvovexVisible = true;
			this.objZalvovexWinGridBusqueda.Size = new System.Drawing.Size(664, 326);
			this.objZalvovexWinGridBusqueda.SoloLectura = false;
			this.objZalvovexWinGridBusqueda.TabIndex = 1;
            this.objZalvovexWinGridBusqueda.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridBusqueda.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.objZalvovexWinGridBusqueda_DoubleClickCell);
			// 
			// objZalvovexTextEditorProducto
			// 
			this.objZalvovexTextEditorProducto.AutoSize = false;
			this.objZalvovexTextEditorProducto.Clave = false;
			this.objZalvovexTextEditorProducto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorProducto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorProducto.Location = new System.Drawing.Point(80, 12);
			this.objZalvovexTextEditorProducto.ModificableDiseño = true;
			this.objZalvovexTextEditorProducto.ModificableHabilitado = true;
			this.objZalvovexTextEditorProducto.ModificableVisible = true;
			this.objZalvovexTextEditorProducto.Name = "objZalvovexTextEditorProducto";
			this.objZalvovexTextEditorProducto.ZalvovexVisible = true;
			this.objZalvovexTextEditorProducto.Size = new System.Drawing.Size(135, 21);
			this.objZalvovexTextEditorProducto.SoloLectura = false;
			this.objZalvovexTextEditorProducto.TabIndex = 3;
			// 
			// objZalvovexLabelProducto
			// 
			appearance1.ForeColor = System.Drawing.Color.Blue;
			this.objZalvovexLabelProducto.Appearance = appearance1;
			this.objZalvovexLabelProducto.Clave = false;
			this.objZalvovexLabelProducto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelProducto.Location = new System.Drawing.Point(14, 15);
			this.objZalvovexLabelProducto.ModificableDiseño = true;
			this.objZalvovexLabelProducto.ModificableHabilitado = true;
			this.objZalvovexLabelProducto.ModificableVisible = true;
			this.objZalvovexLabelProducto.Name = "objZalvovexLabelProducto";
			this.objZalvovexLabelProducto.ZalvovexVisible = true;
			this.objZalvovexLabelProducto.Size = new System.Drawing.Size(100, 15);
			this.objZalvovexLabelProducto.SoloLectura = false;
			this.objZalvovexLabelProducto.TabIndex = 2;
			this.objZalvovexLabelProducto.Text = "C. Producto";
			// 
			// objZalvovexTextEditorPromocion
			// 
			this.objZalvovexTextEditorPromocion.AutoSize = false;
			this.objZalvovexTextEditorPromocion.Clave = false;
			this.objZalvovexTextEditorPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPromocion.Location = new System.Drawing.Point(304, 12);
			this.objZalvovexTextEditorPromocion.ModificableDiseño = true;
			this.objZalvovexTextEditorPromocion.ModificableHabilitado = true;
			this.objZalvovexTextEditorPromocion.ModificableVisible = true;
			this.objZalvovexTextEditorPromocion.Name = "objZalvovexTextEditorPromocion";
			this.objZalvovexTextEditorPromocion.ZalvovexVisible = true;
			this.objZalvovexTextEditorPromocion.Size = new System.Drawing.Size(135, 21);
			this.objZalvovexTextEditorPromocion.SoloLectura = false;
			this.objZalvovexTextEditorPromocion.TabIndex = 5;
			// 
			// zalvovexLabel1
			// 
			appearance2.ForeColor = System.Drawing.Color.Blue;
			this.zalvovexLabel1.Appearance = appearance2;
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(230, 15);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(100, 15);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 4;
			this.zalvovexLabel1.Text = "C. Promoción";
			// 
			// objZalvovexTextEditorTipo
			// 
			this.objZalvovexTextEditorTipo.AutoSize = false;
			this.objZalvovexTextEditorTipo.Clave = false;
			this.objZalvovexTextEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorTipo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorTipo.Location = new System.Drawing.Point(533, 12);
			this.objZalvovexTextEditorTipo.ModificableDiseño = true;
			this.objZalvovexTextEditorTipo.ModificableHabilitado = true;
			this.objZalvovexTextEditorTipo.ModificableVisible = true;
			this.objZalvovexTextEditorTipo.Name = "objZalvovexTextEditorTipo";
			this.objZalvovexTextEditorTipo.ZalvovexVisible = true;
			this.objZalvovexTextEditorTipo.Size = new System.Drawing.Size(135, 21);
			this.objZalvovexTextEditorTipo.SoloLectura = false;
			this.objZalvovexTextEditorTipo.TabIndex = 7;
			// 
			// zalvovexLabel2
			// 
			appearance3.ForeColor = System.Drawing.Color.Blue;
			this.zalvovexLabel2.Appearance = appearance3;
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(457, 15);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(100, 15);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 6;
			this.zalvovexLabel2.Text = "Tipo Producto";
			// 
			// zalvovexLabel3
			// 
			appearance4.ForeColor = System.Drawing.Color.Blue;
			this.zalvovexLabel3.Appearance = appearance4;
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(14, 52);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(100, 15);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 10;
			this.zalvovexLabel3.Text = "Estado";
			// 
			// objZalvovexComboEditorEstado
			// 
			this.objZalvovexComboEditorEstado.Clave = false;
			this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(80, 49);
			this.objZalvovexComboEditorEstado.ModificableDiseño = true;
			this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
			this.objZalvovexComboEditorEstado.ModificableVisible = true;
			this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
			this.objZalvovexComboEditorEstado.ZalvovexVisible = true;
			this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(90, 21);
			this.objZalvovexComboEditorEstado.SoloLectura = false;
			this.objZalvovexComboEditorEstado.TabIndex = 11;
			// 
			// objZalvovexButtonBuscar
			// 
			this.objZalvovexButtonBuscar.Clave = false;
			this.objZalvovexButtonBuscar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscar.Location = new System.Drawing.Point(304, 90);
			this.objZalvovexButtonBuscar.ModificableDiseño = true;
			this.objZalvovexButtonBuscar.ModificableHabilitado = true;
			this.objZalvovexButtonBuscar.ModificableVisible = true;
			this.objZalvovexButtonBuscar.Name = "objZalvovexButtonBuscar";
			this.objZalvovexButtonBuscar.ZalvovexVisible = true;
			this.objZalvovexButtonBuscar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonBuscar.SoloLectura = false;
			this.objZalvovexButtonBuscar.TabIndex = 12;
			this.objZalvovexButtonBuscar.Text = "Buscar";
			this.objZalvovexButtonBuscar.Click += new System.EventHandler(this.objZalvovexButtonBuscar_Click);
			// 
			// objZalvovexLabelCriterio
			// 
			this.objZalvovexLabelCriterio.Clave = false;
			this.objZalvovexLabelCriterio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCriterio.Location = new System.Drawing.Point(14, 93);
			this.objZalvovexLabelCriterio.ModificableDiseño = true;
			this.objZalvovexLabelCriterio.ModificableHabilitado = true;
			this.objZalvovexLabelCriterio.ModificableVisible = true;
			this.objZalvovexLabelCriterio.Name = "objZalvovexLabelCriterio";
			this.objZalvovexLabelCriterio.ZalvovexVisible = true;
			this.objZalvovexLabelCriterio.Size = new System.Drawing.Size(245, 16);
			this.objZalvovexLabelCriterio.SoloLectura = false;
			this.objZalvovexLabelCriterio.TabIndex = 13;
			this.objZalvovexLabelCriterio.Text = "Sin crìterios se mostrarán todos los regístros";
			// 
			// FormBuscarProducto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 467);
			this.Controls.Add(this.objZalvovexLabelCriterio);
			this.Controls.Add(this.objZalvovexButtonBuscar);
			this.Controls.Add(this.objZalvovexComboEditorEstado);
			this.Controls.Add(this.zalvovexLabel3);
			this.Controls.Add(this.objZalvovexTextEditorTipo);
			this.Controls.Add(this.zalvovexLabel2);
			this.Controls.Add(this.objZalvovexTextEditorPromocion);
			this.Controls.Add(this.zalvovexLabel1);
			this.Controls.Add(this.objZalvovexTextEditorProducto);
			this.Controls.Add(this.objZalvovexLabelProducto);
			this.Controls.Add(this.objZalvovexWinGridBusqueda);
			this.Name = "FormBuscarProducto";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Búsqueda";
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridBusqueda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProducto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
